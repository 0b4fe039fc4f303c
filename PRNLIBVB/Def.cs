namespace PRNLIBVB
{
	/// <summary>
	/// Result codes shared by every Api call and by PRNGetLastError. Values run 0 to 17 with zero
	/// meaning success, so callers should compare against these names rather than treat any nonzero
	/// value as one generic failure.
	/// </summary>
	public class Def
	//' 名前: Def
	//' 機能: 汎用プリンタ付属ライブラリエラー番号定義モジュール
	//' 作成: 2016 年  6月 23日 
	//' 更新：
	//'        DLL 仕様変更【バーコード印字向上 】による更新
	//'          付属ライブラリ関数　： PRNBarcodeOut
	//'          対応日　　　　　　　： 2016 年 8月  1 日 
	//'-------------------------------------------
	{
		//' 正常終了
		public const int PRN_NORMAL = 0;
		//' プリンタがオープンしていない
		public const int PRN_NOTOPEN = 1;
		//' プリンタドライバがインストールされていない
		public const int PRN_DRIVER_NOTEXIST = 2;
		//' 既にプリンタがオープンしている
		public const int PRN_ALREADY_OPEN = 3;
		//' プリンタが見つからない
		public const int PRN_NOTFOUND = 4;
		//' 状態変化なし(フィードキーは押されている)
		public const int PRN_NOTCHANGE = 5;
		//' 副走査ファイルが存在しない
		public const int PRN_FILE_NOTEXIST = 6;
		//' 副走査ファイルフォーマットエラー
		public const int PRN_FILEFORMAT_ERROR = 7;
		//' 副走査ファイルオープンエラー
		public const int PRN_FILEOPEN_ERROR = 8;
		//' パラメータエラー
		public const int PRN_PARAMETER_ERROR = 9;
		//' プリンタハードウエアエラー
		public const int PRN_HARDWARE_ERROR = 10;
		//' プラテンオープンエラー
		public const int PRN_PLATEN_OPEN = 11;
		//' 用紙切れ
		public const int PRN_PAPER_END = 12;
		//' ヘッド抵抗値異常 (VDET エラー
		public const int PRN_VDETP_OCCURRED = 13;
		//' サスペンド検出
		public const int PRN_SUSPEND_OCCURRED = 14;
		//' ヘッド温度異常
		public const int PRN_HEADTEMP_ERROR = 15;
		//' 挿入
		public const int PRN_AUTOLOADING = 16;
		//' フィードキームが押されていないため状態が変化しない。
		public const int PRN_FEEDKEY_ERROR = 17;
	}
}
