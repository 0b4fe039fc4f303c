using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CalbeRia
{
    /// <summary>
    /// Static wrapper over prnlib.dll. Every public method forwards to the native entry point of
    /// the same name and returns its uint result code, which is compared against the Def constants.
    /// </summary>
    public class PRNLIBCs
    {
       //****************************************************************************
       // PRNLIB
       //***************************************************************************
       // 共通定義
       public class Def
       {
          /// <summary>
          /// Result codes returned by the Api methods and by PRNGetLastError. The hex codes listed
          /// in the Api method docs map onto these values, for example 0x0A is 10
          /// (PRN_HARDWARE_ERROR) and 0x11 is 17 (PRN_FEEDKEY_ERROR).
          /// </summary>
          public const uint PRN_NORMAL = 0;
          /// <summary>
          /// PRN_NOTOPEN (1) and PRN_NOTFOUND (4) are separate values. PRNClose documents 0x04 for
          /// "not opened", so compare against the number a given call lists rather than assuming
          /// from the name.
          /// </summary>
          public const uint PRN_NOTOPEN = 1;
          public const uint PRN_DRIVER_NOTEXIST = 2;
          public const uint PRN_ALREADY_OPEN = 3;
          public const uint PRN_NOTFOUND = 4;
          public const uint PRN_NOTCHANGE = 5;
          public const uint PRN_FILE_NOTEXIST = 6;
          public const uint PRN_FILEFORMAT_ERROR = 7;
          public const uint PRN_FILEOPEN_ERROR = 8;
          /// <summary>
          /// Text, image, barcode, bitmap, paper width and property calls all list 9 as their
          /// response to a rejected argument. The wrappers pass arguments through unchecked, so
          /// this code is the only range check a caller gets.
          /// </summary>
          public const uint PRN_PARAMETER_ERROR = 9;
          //シリアル通信エラー
          public const uint PRN_HARDWARE_ERROR = 10;
          //プラテンオープン
          public const uint PRN_PLATEN_OPEN = 11;
          //ペーパーエンド
          public const uint PRN_PAPER_END = 12;
          //ブラックマーク最適値発生
          public const uint PRN_VDETP_OCCURRED = 13;
          //サスペンド発生
          public const uint PRN_SUSPEND_OCCURRED = 14;
          //ヘッド温度エラー（20秒経過）
          public const uint PRN_HEADTEMP_ERROR = 15;
          //オートローディング開始検出
          public const uint PRN_AUTOLOADING = 16;
          //紙送りボタン
          public const uint PRN_FEEDKEY_ERROR = 17;
       }


       //****************************************************************************
       // 共通API
       //***************************************************************************
       public class Api
       {
          /// <summary>
          /// プリンタをオープンします。
          /// プリンタのハンドルを取得し、デバイスコンテキストも
          /// 取得します。状態のポーリングが開始され、プリンタステータス
          /// を監視をはじめます。
          /// </summary>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x08 ファイルのオープンに失敗しました</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          ///   <LI>0x0B プラテンオープンエラー</LI>
          ///   <LI>0x0C ペーパーエンド</LI>
          ///   <LI>0x0D ブラックマーク最適待ち</LI>
          ///   <LI>0x0E サスペンド処理中</LI>
          ///   <LI>0x0F ヘッド温度エラー</LI>
          ///   <LI>0x10 オートローディング有効中</LI>
          ///   <LI>0x11 紙送りボタン複数回押し</LI>
          /// </UL>
          /// </returns>
          public static uint PRNOpen()
          {
             // The result starts at PRN_DRIVER_NOTEXIST. If the native call throws, this value is
             // returned unchanged after the message box, so a missing library or entry point is not
             // read as a normal end. The same pattern applies to every wrapper below.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             // A missing prnlib.dll or a missing export surfaces here as DllNotFoundException or
             // EntryPointNotFoundException on the first call, not at load time.
             try
             {
                // Per the native docs, opening starts status polling. Open before any print,
                // status or settings call, and pair it with PRNClose. Calling it twice documents
                // PRN_ALREADY_OPEN (3).
                ret = dllApi.PRNOpen();
             }
             catch (Exception ex)
             {
                // MessageBox.Show blocks the calling thread until the user dismisses it. A call
                // made off the UI thread still shows a box and still waits.
                MessageBox.Show(ex.ToString(), "Info PRNOpen()");
             }

             return ret;
          }

          /// <summary>
          /// プリンタをクローズします。
          /// プリンタハンドルを開放して、プリンタを使用不可能な
          /// 状態にします。
          /// </summary>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x02 プリンタドライバがインストールされていません</LI>
          ///   <LI>0x04 オープンが行われていない</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNClose()
          {
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                // Releases the printer handle. After this, print calls are documented to fail
                // until PRNOpen succeeds again. Returns 4 if no open was done.
                ret = dllApi.PRNClose();
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info PRNClose()");
             }

             return ret;
          }

          /// <summary>
          /// プリンタ初期化
          /// 行整定位置のリセットとマーカーリセットを行います。
          /// </summary>
          /// <returns></returns>
          public static uint PRNInitializePrinter()
          {
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                // Resets the line position and the marker. PRNCheckMarker's optimum search starts
                // over from this reset.
                ret = dllApi.PRNInitializePrinter();
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info PRNInitializePrinter()");
             }

             return ret;
          }

          /// <summary>
          /// スクリーンイメージを印字
          /// </summary>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNPrintScreen()
          {
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                // Prints the current screen image. Only 0 and 0x0A are documented returns.
                ret = dllApi.PRNPrintScreen();
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info PRNPrintScreen()");
             }

             return ret;
          }

          /// <summary>
          /// 指定されたウィンドウコントロールを印字
          /// </summary>
          /// <param name="hClientWindow">印字をおこうコントロールのウィンドウハンドル</param>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNPrintWindow(IntPtr hClientWindow)
          {
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                // The handle must belong to a live window or control, for example Control.Handle.
                // It is passed as a raw IntPtr with no lifetime tracking, so the control must not
                // be disposed before this returns.
                ret = dllApi.PRNPrintWindow(hClientWindow);
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info PRNPrintWindow()");
             }

             return ret;
          }

          /// <summary>
          /// テキストデータを印字
          /// </summary>
          /// <param name="dwLength">文字列長</param>
          /// <param name="szTextData">印字データ格納領域へのポインタ(NULL終端文字列)</param>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x09 パラメータエラー</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNTextOut(uint dwLength, string szTextData)
          {
             // dwLength is sent alongside the string and is never derived from szTextData here.
             // The caller must keep the two consistent. The default DllImport marshalling passes
             // the string as a null-terminated ANSI copy, so the length should count ANSI bytes,
             // not UTF-16 chars.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                // A mismatch between dwLength and the string is reported by the library as 9, not
                // thrown.
                ret = dllApi.PRNTextOut(dwLength, szTextData);
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNTextOut()");
             }

             return ret;
          }

          /// <summary>
          /// イメージデータを印字
          /// </summary>
          /// <param name="dwWidth">イメージデータの水平サイズ</param>
          /// <param name="dwHeight">イメージデータの垂直サイズ</param>
          /// <param name="dwFeedLength">印字完了時の紙送り量</param>
          /// <param name="pbyImageData">印字データ格納領域へのポインタ</param>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x09 パラメータエラー</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNImageOut(uint dwWidth, uint dwHeight, uint dwFeedLength, Byte[] pbyImageData)
          {
             // Width, height and feed length are passed unchanged. The byte array is pinned for
             // the call only, so it must already hold the full image for the given width and
             // height. Too short an array is not checked on this side.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                // dwFeedLength is the paper feed after the image finishes, in the printer's units.
                ret = dllApi.PRNImageOut(dwWidth, dwHeight, dwFeedLength, pbyImageData);
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNImageOut()");
             }

             return ret;
          }

          /// <summary>
          /// バーコードイメージを印字
          /// </summary>
          /// <param name="dwCode">バーコードタイプ</param>
          /// <param name="dwHeight">バーコードの高さ(0:自動、0以外[dot])</param>
          /// <param name="dwCheckDigit">チェックディジットの有無</param>
          /// <param name="dwFont">文字フォント</param>
          /// <param name="dwLeftMargin">左余白位置</param>
          /// <param name="dwDirection">印字方向</param>
          /// <param name="dwLength">バーコードデータ長</param>
          /// <param name="szBarcodeData">印字データ格納領域へのポインタ(NULL 終端文字列)</param>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x09 パラメータエラー</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNBarcodeOut(uint dwCode, uint dwHeight, uint dwCheckDigit, uint dwFont, uint dwLeftMargin, uint dwDirection, uint dwLength, string szBarcodeData)
          {
             // dwHeight 0 asks the library for an automatic height. Any other value is dots. As
             // with PRNTextOut, dwLength is not checked against szBarcodeData.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                ret = dllApi.PRNBarcodeOut(dwCode, dwHeight, dwCheckDigit, dwFont, dwLeftMargin, dwDirection, dwLength, szBarcodeData);
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNBarcodeOut()");
             }

             return ret;
          }

          /// <summary>
          /// ビットマップファイルを印字
          /// </summary>
          /// <param name="szFilename">ビットマップデータのファイル名(NULL 終端文字列)</param>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x06 画像ファイルが存在しません</LI>
          ///   <LI>0x07 画像ファイルのフォーマットが正しくありません</LI>
          ///   <LI>0x09 パラメータエラー</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNBMPOut(string szFilename)
          {
             // The file name is marshalled as an ANSI string. A missing file returns 6 and a bad
             // format returns 7; neither throws.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                ret = dllApi.PRNBMPOut(szFilename);
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNBMPOut()");
             }

             return ret;
          }

          /// <summary>
          /// マーカーチェック
          /// </summary>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x09 パラメータエラー</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          /// <remarks>
          /// マーカーリセット後、レシート1枚印字する毎に実行することで
          /// マーカーの最適値を求めます。
          /// </remarks>
          public static uint PRNCheckMarker()
          {
             // Run once after each receipt following a marker reset (PRNInitializePrinter) so the
             // library can converge on the marker optimum. A result of 13 (PRN_VDETP_OCCURRED) is
             // listed as the optimum having been reached.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                ret = dllApi.PRNCheckMarker();
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNCheckMarker()");
             }

             return ret;
          }

          /// <summary>
          /// プリンタステータスを取得
          /// </summary>
          /// <returns>
          /// <UL>
          ///   <LI>bit0(0x01) : 紙有りビット　　　　0:有り　1:無し</LI>
          ///   <LI>bit1(0x02) : プラテン開閉ビット　0:閉　　1:開</LI>
          ///   <LI>bit2(0x04) : 予備</LI>
          ///   <LI>bit3(0x08) : 予備</LI>
          ///   <LI>bit4(0x10) : 通信エラー　　　　　0:なし　1:あり</LI>
          ///   <LI>bit5(0x20) : サスペンド状態　　　0:なし　1:あり</LI>
          ///   <LI>bit6(0x40) : ヘッド温度　　　　　0:正常　1:異常</LI>
          ///   <LI>bit7(0x80) : 予備</LI>
          /// </UL>
          /// </returns>
          public static uint PRNGetStatus()
          {
             // The result is a bit mask, not a Def code. For example, 0x03 means no paper (bit0)
             // and platen open (bit1), and 0x50 means a communication error (bit4) plus head
             // temperature abnormal (bit6). Bits 2, 3 and 7 are reserved. A thrown call returns
             // 0x10, the communication error bit, so it does not read as "all normal".
             uint ret = 0x10;

             try
             {
                ret = dllApi.PRNGetStatus();
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNGetStatus()");
             }

             return ret;
          }

          /// <summary>
          /// ラストエラーを取得
          /// </summary>
          /// <returns>直前に行われた印刷処理の終了コード</returns>
          public static uint PRNGetLastError()
          {
             // Returns the end code of the previous print operation, using the Def values.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                ret = dllApi.PRNGetLastError();
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNGetLastError()");
             }

             return ret;
          }

          /// <summary>
          /// 用紙幅をセット
          /// </summary>
          /// <param name="dwWidth">用紙幅[dot]</param>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x09 パラメータエラー</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNSetPaperWidth(uint dwWidth)
          {
             // Width is in dots. Out-of-range values return 9.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                ret = dllApi.PRNSetPaperWidth(dwWidth);
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNSetPaperWidth()");
             }

             return ret;
          }

          /// <summary>
          /// 用紙幅を取得
          /// </summary>
          /// <param name="dwWidth">用紙幅格納領域へのポインタ[dot]</param>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///    <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNGetPaperWidth(ref uint dwWidth)
          {
             // The native side writes the width into dwWidth only through the ref. Check for a 0
             // result before using the value.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                ret = dllApi.PRNGetPaperWidth(ref dwWidth);
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNGetPaperWidth()");
             }

             return ret;
          }

          /// <summary>
          /// プリンタ明細を指定
          /// </summary>
          /// <param name="dwPaperType">用紙タイプ(無=0/黒線付き=1)</param>
          /// <param name="dwDepth">濃度(横倍角濃度 1-15)</param>
          /// <param name="dwSpeed">印字速度(1-15)</param>
          /// <param name="dwAutoloading">オートローディング機能(ON/OFF)</param>
          /// <param name="dwAutolodingLength">オートローディング印字量[dot]</param>
          /// <param name="dwPreHeat">印字準備完了時間(1-255)[sec]</param>
          /// <param name="dwPrintContinuation">連続印字の有無</param>
          /// <returns>
          /// <UL>
          ///   <LI>0x00 正常終了</LI>
          ///   <LI>0x09 パラメータエラー</LI>
          ///   <LI>0x0A シリアル通信エラー</LI>
          /// </UL>
          /// </returns>
          public static uint PRNSetPrinterProperty(uint dwPaperType,
                                                   uint dwDepth,
                                                   uint dwSpeed,
                                                   uint dwAutoloading,
                                                   uint dwAutolodingLength,
                                                   uint dwPreHeat,
                                                   uint dwPrintContinuation)
          {
             // Documented ranges: depth 1-15, speed 1-15, pre-heat 1-255 seconds, paper type 0
             // (plain) or 1 (black-marked). Values outside these are passed through and left to
             // the library to reject with 9.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                // The argument order must match the native signature exactly. All seven parameters
                // are uint, so a swap compiles silently.
                ret = dllApi.PRNSetPrinterProperty(dwPaperType,
                                                   dwDepth,
                                                   dwSpeed,
                                                   dwAutoloading,
                                                   dwAutolodingLength,
                                                   dwPreHeat,
                                                   dwPrintContinuation);
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNSetPrinterProperty()");
             }

             return ret;
          }

          /// <summary>
          /// プリンタ明細を取得
          /// </summary>
          /// <param name="pdwPaperType">用紙タイプ格納領域へのポインタ(無=0/黒線付き=1)</param>
          /// <param name="pdwDepth">濃度格納領域へのポインタ(1-15)</param>
          /// <param name="pdwSpeed">印字速度格納領域へのポインタ(1-15)</param>
          /// <param name="pdwAutoloading">オートローディング機能格納領域へのポインタ(ON/OFF)</param>
          /// <param name="pdwAutolodingLength">オートローディング印字量格納領域へのポインタ[dot]</param>
          /// <param name="pdwPreHeat">印字準備完了時間格納領域へのポインタ(1-255)[sec]</param>
          /// <param name="pdwPrintContinuation">連続印字の有無格納領域へのポインタ</param>
          /// <returns></returns>
          public static uint PRNGetPrinterProperty(ref uint pdwPaperType,
                                                   ref uint pdwDepth,
                                                   ref uint pdwSpeed,
                                                   ref uint pdwAutoloading,
                                                   ref uint pdwAutolodingLength,
                                                   ref uint pdwPreHeat,
                                                   ref uint pdwPrintContinuation)
          {
             // All seven values are written back through the refs in the same order as
             // PRNSetPrinterProperty takes them. Trust them only when the result is 0.
             uint ret = Def.PRN_DRIVER_NOTEXIST;

             try
             {
                ret = dllApi.PRNGetPrinterProperty(ref pdwPaperType,
                                                   ref pdwDepth,
                                                   ref pdwSpeed,
                                                   ref pdwAutoloading,
                                                   ref pdwAutolodingLength,
                                                   ref pdwPreHeat,
                                                   ref pdwPrintContinuation);
             }
             catch (Exception ex)
             {
                MessageBox.Show(ex.ToString(), "Info dllApi.PRNGetPrinterProperty()");
             }

             return ret;
          }
       }


       /// <summary>
       /// プリンタライブラリ(PRNLIB)制御
       /// </summary>
       private class dllApi
       {
          /// <summary>
          /// プリンタをオープンします。
          /// プリンタのハンドルを取得し、デバイスコンテキストも
          /// 取得します。状態のポーリングが開始され、プリンタステータス
          /// を監視をはじめます。
          /// </summary>
          [DllImport("prnlib.dll")]
          public static extern uint PRNOpen();

          /// <summary>
          /// プリンタをクローズします。
          /// プリンタハンドルを開放して、プリンタを使用不可能な
          /// 状態にします。
          /// </summary>
          [DllImport("prnlib.dll")]
          public static extern uint PRNClose();

          /// <summary>
          /// プリンタ初期化
          /// 行整定位置のリセットとマーカーリセットを行います。
          /// </summary>
          [DllImport("prnlib.dll")]
          public static extern uint PRNInitializePrinter();

          /// <summary>
          /// スクリーンイメージを印字
          /// </summary>
          [DllImport("prnlib.dll")]
          public static extern uint PRNPrintScreen();

          /// <summary>
          /// 指定されたウィンドウコントロールを印字
          /// </summary>
          /// <param name="hClientWindow">印字をおこうコントロールのウィンドウハンドル</param>
          [DllImport("prnlib.dll")]
          public static extern uint PRNPrintWindow(IntPtr hClientWindow);

          /// <summary>
          /// テキストデータを印字
          /// </summary>
          /// <param name="dwLength">文字列長</param>
          /// <param name="szTextData">印字データ格納領域へのポインタ(NULL終端文字列)</param>
          [DllImport("prnlib.dll")]
          public static extern uint PRNTextOut(uint dwLength, string szTextData);

          /// <summary>
          /// イメージデータを印字
          /// </summary>
          /// <param name="dwWidth">イメージデータの水平サイズ</param>
          /// <param name="dwHeight">イメージデータの垂直サイズ</param>
          /// <param name="dwFeedLength">印字完了時の紙送り量</param>
          /// <param name="pbyImageData">印字データ格納領域へのポインタ</param>
          [DllImport("prnlib.dll")]
          public static extern uint PRNImageOut(uint dwWidth, uint dwHeight, uint dwFeedLength, Byte[] pbyImageData);

          /// <summary>
          /// バーコードイメージを印字
          /// </summary>
          /// <param name="dwCode">バーコードタイプ</param>
          /// <param name="dwHeight">バーコードの高さ(0:自動、0以外[dot])</param>
          /// <param name="dwCheckDigit">チェックディジットの有無</param>
          /// <param name="dwFont">文字フォント</param>
          /// <param name="dwLeftMargin">左余白位置</param>
          /// <param name="dwDirection">印字方向</param>
          /// <param name="dwLength">バーコードデータ長</param>
          /// <param name="szBarcodeData">印字データ格納領域へのポインタ(NULL 終端文字列)</param>
          [DllImport("prnlib.dll")]
          public static extern uint PRNBarcodeOut(uint dwCode, uint dwHeight, uint dwCheckDigit, uint dwFont, uint dwLeftMargin, uint dwDirection, uint dwLength, string szBarcodeData);

          /// <summary>
          /// ビットマップファイルを印字
          /// </summary>
          /// <param name="szFilename">ビットマップデータのファイル名(NULL 終端文字列)</param>
          [DllImport("prnlib.dll")]
          public static extern uint PRNBMPOut(string szFilename);

          /// <summary>
          /// マーカーチェック
          /// </summary>
          /// <remarks>
          /// マーカーリセット後、レシート1枚印字する毎に実行することで
          /// マーカーの最適値を求めます。
          /// </remarks>
          [DllImport("prnlib.dll")]
          public static extern uint PRNCheckMarker();

          /// <summary>
          /// プリンタステータスを取得
          /// </summary>
          /// <returns>
          /// プリンタステータス bit0(紙有りビット　0:有り 1:無し)
          ///                    bit1(プラテン開閉ビット 0:閉 1:開)
          ///                    bit2(予備)
          ///                    bit3(予備)
          ///                    bit4(通信エラー 0:なし 1:あり)
          ///                    bit5(サスペンド状態 0:なし 1:あり)
          ///                    bit6(ヘッド温度 0:正常 1:異常)
          ///                    bit7(予備)
          /// </returns>
          [DllImport("prnlib.dll")]
          public static extern uint PRNGetStatus();

          /// <summary>
          /// ラストエラーを取得
          /// </summary>
          /// <returns>直前に行われた印刷処理の終了コード</returns>
          [DllImport("prnlib.dll")]
          public static extern uint PRNGetLastError();

          /// <summary>
          /// 用紙幅をセット
          /// </summary>
          /// <param name="dwWidth">用紙幅[dot]</param>
          [DllImport("prnlib.dll")]
          public static extern uint PRNSetPaperWidth(uint dwWidth);

          /// <summary>
          /// 用紙幅を取得
          /// </summary>
          /// <param name="pdwWidth">用紙幅格納領域へのポインタ[dot]</param>
          [DllImport("prnlib.dll")]
          public static extern uint PRNGetPaperWidth(ref uint pdwWidth);

          /// <summary>
          /// プリンタ明細を指定
          /// </summary>
          /// <param name="dwPaperType">用紙タイプ(無=0/黒線付き=1)</param>
          /// <param name="dwDepth">濃度(横倍角濃度 1-15)</param>
          /// <param name="dwSpeed">印字速度(1-15)</param>
          /// <param name="dwAutoloading">オートローディング機能(ON/OFF)</param>
          /// <param name="dwAutolodingLength">オートローディング印字量[dot]</param>
          /// <param name="dwPreHeat">印字準備完了時間(1-255)[sec]</param>
          /// <param name="dwPrintContinuation">連続印字の有無</param>
          [DllImport("prnlib.dll")]
          public static extern uint PRNSetPrinterProperty(uint dwPaperType,
                                                   uint dwDepth,
                                                   uint dwSpeed,
                                                   uint dwAutoloading,
                                                   uint dwAutolodingLength,
                                                   uint dwPreHeat,
                                                   uint dwPrintContinuation);

          /// <summary>
          /// プリンタ明細を取得
          /// </summary>
          /// <param name="pdwPaperType">用紙タイプ格納領域へのポインタ(無=0/黒線付き=1)</param>
          /// <param name="pdwDepth">濃度格納領域へのポインタ(1-15)</param>
          /// <param name="pdwSpeed">印字速度格納領域へのポインタ(1-15)</param>
          /// <param name="pdwAutoloading">オートローディング機能格納領域へのポインタ(ON/OFF)</param>
          /// <param name="pdwAutolodingLength">オートローディング印字量格納領域へのポインタ[dot]</param>
          /// <param name="pdwPreHeat">印字準備完了時間格納領域へのポインタ(1-255)[sec]</param>
          /// <param name="pdwPrintContinuation">連続印字の有無格納領域へのポインタ</param>
          /// <returns></returns>
          [DllImport("prnlib.dll")]
          public static extern uint PRNGetPrinterProperty(ref uint pdwPaperType,
                                                   ref uint pdwDepth,
                                                   ref uint pdwSpeed,
                                                   ref uint pdwAutoloading,
                                                   ref uint pdwAutolodingLength,
                                                   ref uint pdwPreHeat,
                                                   ref uint pdwPrintContinuation);
        }
    }
}
