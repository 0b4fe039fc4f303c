using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace PRNLIBVB
{
	/// <summary>
	/// Static pass-through to the native prnlib library. Each method returns the driver's code
	/// unchanged, to be compared with the constants in Def; nothing here throws on a failure code.
	/// </summary>
	public class Api
	//' 名前： PRNLib.dll アクセスモジュール
	//' 機能： 汎用プリンタ付属ライブラリ API ラッパー出力モジュール
	//' 作成： 2016 年  6 月 23 日 
	//'-------------------------------------------
	{
		//' DLLとして作る必要はありません。
		//' そのまま、このプロジェクトに組み込んでしまってください。
		public static int PRNOpen()
		{
			return dllApi.PRNOpen();
		}

		public static int PRNClose()
		{
			return dllApi.PRNClose();
		}

		public static int PRNInitializePrinter()
		{
			return dllApi.PRNInitializePrinter();
		}

		public static int PRNPrintScreen()
		{
			return dllApi.PRNPrintScreen();
		}

		public static int PRNPrintWindow(IntPtr hWindow)
		{
			// The handle is passed as-is; it must refer to a live window while the call runs.
			return dllApi.PRNPrintWindow(hWindow);
		}

		public static int PRNTextOut(int dwLength, string szTextData)
		{
			// The string goes by reference as a VB-style buffer, so the native side may write into
			// it; the wrapper takes a copy of the argument, so any change stays inside this call.
			// dwLength is passed separately and is not checked against the string length here.
			return dllApi.PRNTextOut(dwLength, ref szTextData);
		}

		public static int PRNImageOut(int dwWidth, int dwHeight, int dwFeedLength, byte[] pbyImageData)
		{
			// The image array is handed to native code with no length check; per the note on the
			// import it must be allocated at least as large as the width, or the driver may read
			// past its end.
			return dllApi.PRNImageOut(dwWidth, dwHeight, dwFeedLength, pbyImageData);
		}

		public static int PRNBarcodeOut(int dwCode, int dwHeight, int dwCheckDigit, int dwFont, int dwLeftMargin, int dwDirection, int dwLength, string szBarcodeData)
		{
			// Same by-reference buffer marshalling as PRNTextOut. Code, check digit, font and
			// direction are passed through as raw integers with no range check, so invalid values
			// only come back as a result code.
			return dllApi.PRNBarcodeOut(dwCode, dwHeight, dwCheckDigit, dwFont, dwLeftMargin, dwDirection, dwLength, ref szBarcodeData);
		}

		public static int PRNBMPOut(string szFilename)
		{
			// The file name is marshalled as an ANSI by-reference buffer, so characters outside
			// the system code page may not reach the driver intact.
			return dllApi.PRNBMPOut(ref szFilename);
		}

		public static int PRNCheckMarker()
		{
			return dllApi.PRNCheckMarker();
		}

		public static int PRNGetStatus()
		{
			// Status values are hardware states such as cover open or paper end, a different set
			// from the Def result codes, so they should not be matched against those names without
			// checking.
			return dllApi.PRNGetStatus();
		}

		public static int PRNGetLastError()
		{
			// Returns the driver's stored error, not the Win32 last error, and is the way to learn
			// why an earlier call failed.
			return dllApi.PRNGetLastError();
		}

		public static int PRNSetPaperWidth(int dwWidth)
		{
			return dllApi.PRNSetPaperWidth(dwWidth);
		}

		public static int PRNGetPaperWidth(ref int dwWidth)
		{
			// dwWidth is written by the driver; read it only when the call returns PRN_NORMAL.
			return dllApi.PRNGetPaperWidth(ref dwWidth);
		}

		public static int PRNSetPrinterProperty(int dwPaperType, int dwDepth, int dwSpeed, int dwAutoloading, int dwAutolodingLength, int dwPreHeat, int dwPrintContinuation)
		{
			return dllApi.PRNSetPrinterProperty(dwPaperType, dwDepth, dwSpeed, dwAutoloading, dwAutolodingLength, dwPreHeat, dwPrintContinuation);
		}

		public static int PRNGetPrinterProperty(ref int pdwPaperType, ref int pdwDepth, ref int pdwSpeed, ref int pdwAutoloading, ref int pdwAutolodingLength, ref int pdwPreHeat, ref int pdwPrintContinuation)
		{
			// All seven values are outputs filled by the driver, in the same order as
			// PRNSetPrinterProperty takes them, so a read value can be written back in the same
			// position.
			return dllApi.PRNGetPrinterProperty(ref pdwPaperType, ref pdwDepth, ref pdwSpeed, ref pdwAutoloading, ref pdwAutolodingLength, ref pdwPreHeat, ref pdwPrintContinuation);
		}

		/// <summary>
		/// Raw imports. ExactSpelling stops the runtime from probing A or W suffixed names, so the
		/// export names must match exactly. SetLastError keeps the Win32 error for
		/// Marshal.GetLastWin32Error, which is separate from the driver's own PRNGetLastError code.
		/// </summary>
		private class dllApi
		{
			//' 名前： PRNOpen
			//' 機能： プリンタオープン操作

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNOpen();
			//' 名前： PRNClose
			//' 機能： プリンタクローズ操作

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNClose();
			//' 名前： PRNInitializePrinter
			//' 機能： プリンタ用紙端部移動操作
			//'       (NickClose 状態からのみ再生動作)

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNInitializePrinter();
			//' 名前： PRNPrintScreen
			//' 機能： スクリーン印刷
			//'       システムイメージ１枚印刷する。

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNPrintScreen();
			//' 名前： PRNPrintWindow
			//' 機能： ウィンドウ印刷
			//'       hClientWindow で指定されたウィンドウを印刷する。

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNPrintWindow(IntPtr hClientWindow);
			//' 名前： PRNTextOut
			//' 機能：	テキスト印刷

			//' 戻り値：常時	　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNTextOut(int dwLength, [MarshalAs(UnmanagedType.VBByRefStr)] ref string szTextData);
			//' 名前： PRNImageOut
			//' 機能：	画像印刷

			//' 戻り値：常時	　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNImageOut(int dwWidth, int dwHeight, int dwFeedLength, byte[] pbyImageData);
			//* pbyImageData の配列はWidth以上で確保すること
			//' 名前： PRNBarcodeOut
			//' 機能：	バーコード印刷

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNBarcodeOut(int dwCode, int dwHeight, int dwCheckDigit, int dwFont, int dwLeftMargin, int dwDirection, int dwLength, [MarshalAs(UnmanagedType.VBByRefStr)] ref string szBarcodeData);
			//' 名前： PRNBMPOut
			//' 機能：	BMP ファイル出力

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNBMPOut([MarshalAs(UnmanagedType.VBByRefStr)] ref string szFilename);
			//' 名前： PRNCheckMarker
			//' 機能： マーカー検出コネクタ端子状態取得

			//' 戻り値：常時　　　　動作 (MarkerNormal)
			//'         待機 (MarkerNone)
			//'         障害（Def の定義を参照してください）
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNCheckMarker();
			//' 名前： PRNGetStatus
			//' 機能： プリンタ状態取得

			//' 戻り値：PRN_NORMAL　　　　　　　 　　プリンタは正常。
			//' 　　　　PRN_NICKOPEN　　　　　　　   トップカバーが開けられている。      
			//' 　　　　PRN_END　　　　　　　　　　　用紙切れ。
			//' 　　　　PRN_HEADUP　　　　　　　　　 ヘッド抵抗値異常(VDET エラー）。
			//' 　　　　PRN_SUSPEND　　　　　　　　  プリンタはサスペンドモードです。
			//' 　　　　PRN_HEAD_HIGH　　　　　　　  ヘッド温度が最高温度を超えている。
			//' 　　　　PRN_HEAD_LOW　　　　　　　　ヘッド温度が最低温度以下になっている。
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNGetStatus();
			//' 名前： PRNGetLastError
			//' 機能： プリンタの最後のエラー状態取得

			//' 戻り値：PRN_NORMAL　　　　　　　　成功
			//' 　　　　　　PRN_NOTOPEN　　　　プリンタがオープンしていない
			//' 　　　　　　PRN_DRIVER_NOTEXIST　　ドライバが存在しない
			//' 　　　　　　PRN_ALREADY_OPEN　　既にプリンタがオープンしている
			//' 　　　　　　PRN_NOTFOUND　　　　プリンタが見つからない
			//' 　　　　　　PRN_NOTCHANGE　　　　状態変化(なし（フィードキー）
			//' 　　　　　　PRN_FILE_NOTEXIST　　副走査ファイルが存在しない
			//' 　　　　　　PRN_FILEFORMAT_ERROR　副走査ファイルフォーマットエラー
			//' 　　　　　　PRN_FILEOPEN_ERROR　　副走査ファイルオープンエラー
			//' 　　　　　　PRN_PARAMETER_ERROR　　パラメータエラー
			//' 　　　　　　PRN_HARDWARE_ERROR　　システムエラー
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNGetLastError();
			//' 名前： PRNSetPaperWidth
			//' 機能：	印刷物ページ幅設定

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNSetPaperWidth(int dwWidth);
			//' 名前： PRNGetPaperWidth
			//' 機能：	印刷物ページ幅取得

			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNGetPaperWidth(ref int dwWidth);
			//' 名前： PRNSetPrinterProperty
			//' 機能：	プリンタ制御パラメ−タ設定


			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNSetPrinterProperty(int dwPaperType, int dwDepth, int dwSpeed, int dwAutoloading, int dwAutolodingLength, int dwPreHeat, int dwPrintContinuation);
			//' 名前： PRNGetPrinterProperty
			//' 機能：	プリンタ制御パラメ−タ取得


			//' 戻り値：常時　　　　成功 (NormalEnd)
			//'         障害 (Def の定義を参照してください)
			[DllImport("prnlib", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int PRNGetPrinterProperty(ref int pdwPaperType, ref int pdwDepth, ref int pdwSpeed, ref int pdwAutoloading, ref int pdwAutolodingLength, ref int pdwPreHeat, ref int pdwPrintContinuation);
		}

	}
}
