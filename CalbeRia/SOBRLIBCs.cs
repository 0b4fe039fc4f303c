using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalbeRia
{
    /// <summary>
    /// SOBR解析用IFクラス
    /// (このクラスはHEADERファイルから作成しています)
    /// </summary>
    public class SOBRLIBCs
    {
        /// <summary>
        /// Status and error values are single-bit flags, so one status word can carry several at
        /// once. Test them with a bitwise AND, not equality. For example, 0x50000000 is SOBR_ERROR
        /// together with SOBR_DATA_READING.
        /// </summary>
        public class Def
        {
            /// <summary>API結果：無エラー</summary>
            public const uint SOBR_OK = 0x00000000;
            /// <summary> API結果：受信オーバーランエラー</summary>
            public const uint SOBR_RECV_OVERRUN = 0x00000001;
            /// <summary>API結果：データ格納オーバーランエラー</summary>
            public const uint SOBR_BUFF_OVERRUN = 0x00000002;
            /// <summary>API結果：パリティエラー</summary>
            public const uint SOBR_PARITY_ERR = 0x00000004;
            /// <summary>API結果：フレーミングエラー</summary>
            public const uint SOBR_FRAME_ERR = 0x00000008;
            /// <summary>API結果：データブレーク受信</summary>
            public const uint SOBR_BREAK = 0x00000010;
            /// <summary>API結果：送信要求キューフル</summary>
            public const uint SOBR_SEND_FULL = 0x00000100;
            /// <summary>API結果：通信エラー</summary>
            public const uint SOBR_IO_ERROR = 0x00000400;
            /// <summary>API結果：モードエラー</summary>
            public const uint SOBR_MDOE_ERROR = 0x00008000;
            /// <summary>API結果：データ受信中状態</summary>
            public const uint SOBR_DATA_READING = 0x10000000;
            /// <summary>API結果：送信エラー状態</summary>
            public const uint SOBR_SEND_ERR = 0x20000000;
            /// <summary>API結果：エラー受信状態（いずれかのエラーを含む）</summary>
            public const uint SOBR_ERROR = 0x40000000;
            /// <summary>API結果：受信バッファフル</summary>
            public const uint SOBR_BUFF_FULL = 0x80000000;
            /// <summary>SOBRReceive()戻り値：受信データなし</summary>
            public const byte RECV_NODATA = 0x00;
            /// <summary>SOBRReceive()戻り値：正常</summary>
            public const byte RECV_NORMAL = 0x01;
            /// <summary>SOBRReceive()戻り値：エラー</summary>
            public const byte RECV_ERROR = 0xFF;
            /// <summary>受信データ検出メッセージ値</summary>
            public const uint WM_SOBR_RECEIVING = 0x0950;
        }
        /// <summary>
        /// Each wrapper calls the native export, catches any exception, and returns false, or
        /// RECV_ERROR and SOBR_IO_ERROR from SOBRReceive and SOBRStatus. A missing sobrlib.dll or a
        /// missing entry point therefore gives one of those plus a message box instead of an
        /// exception. Callers cannot tell that case from a normal false.
        /// </summary>
        public class Api
        {
            /// <summary>
            /// SOBR解析用IF初期化処理
            /// イベント通知受付モードで動作します
            /// </summary>
            /// <param name="hwnd">ハンドル</param>
            /// <returns>
            /// true  = 正常
            /// false = エラー
            /// 初期化に失敗した場合、send受信の監視を行うスレッドは起動されません。
            /// </returns>
            public static bool SOBROpen(IntPtr hwnd)
            {
                // This stays false if the call throws, so a missing library reads the same as a
                // failed open.
                bool bRet = false;
                try
                {
                    // The window handle is the target for WM_SOBR_RECEIVING posts. Event
                    // notification starts enabled after this call, so the handle must stay valid
                    // until notification is turned off.
                    bRet = dllApi.SOBROpen(hwnd);
                }
                catch (Exception ex)
                {
                    // The text argument comes first and the caption second, so the exception
                    // message is shown as the dialog title.
                    MessageBox.Show("Info SOBROpen() \n sobrlib.dll Nothing", ex.Message);
                }
                finally
                {
                    // This runs on success and on failure alike. It pumps pending window messages
                    // before returning, so a handler for WM_SOBR_RECEIVING or other UI events can
                    // run inside this call. Every wrapper below does the same.
                    System.Windows.Forms.Application.DoEvents();
                }
                return bRet;
            }
            /// <summary>
            /// SOBR解析用IF終了処理
            /// </summary>
            /// <returns>
            /// true  = 正常
            /// false = エラー
            /// </returns>
            public static bool SOBRClose()
            {
                // Turn event notification off with SOBRSetEventNotification(false) before this
                // call, as the native contract requires.
                bool bRet = false;
                try
                {
                    // Call order matters: SOBRSetEventNotification(false) first, then this close.
                    bRet = dllApi.SOBRClose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Info SOBRClose() \n sobrlib.dll Nothing", ex.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                return bRet;
            }
            /// <summary>
            /// 送信要求関数
            /// ※処理完了まで復帰しない。送信モードはブロッキングモードして使用してください。
            /// </summary>
            /// <param name="pData">送信データ文字列</param>
            /// <returns>
            /// true  = 正常
            /// false = エラー
            /// </returns>
            public static bool SOBR9650Send(byte[] pData)
            {
                bool bRet = false;
                try
                {
                    // This returns only when the native send has finished, so the UI thread is
                    // blocked for the whole transfer. The message pump runs only afterwards.
                    bRet = dllApi.SOBR9650Send(pData);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Info SOBR9650Send() \n sobrlib.dll Nothing", ex.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                return bRet;
            }
            /// <summary>
            /// 非同期送信要求関数
            /// ※処理完了前に復帰してしまうので注意してください。
            /// </summary>
            /// <param name="pDataBuf">送信データ文字列</param>
            /// <returns>
            /// true  = 正常
            /// false = エラー
            /// </returns>
            public static bool SOBR9656Send(byte[] pDataBuf)
            {
                bool bRet = false;
                try
                {
                    // This may return before transmission completes. A true result means the
                    // request was accepted, not that the data was sent.
                    bRet = dllApi.SOBR9656Send(pDataBuf);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Info SOBR9656Send() \n sobrlib.dll Nothing", ex.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                return bRet;
            }
            /// <summary>
            /// 受信要求関数
            /// イベント通知を有効にして受信モードで動作していると、
            /// 受信データ検出時にWM_SOBR_RECEIVINGがポストされます。
            /// </summary>
            /// <param name="pDataBuf">受信データ文字列</param>
            /// <returns>
            /// RECV_NODATA  = 受信データなし
            /// RECV_NORMAL  = 正常
            /// RECV_ERROR   = エラー
            /// </returns>
            public static byte SOBRReceive(byte[] pDataBuf)
            {
                // Stays RECV_ERROR when the call throws, so a missing library does not look like
                // "no data".
                byte bRet = Def.RECV_ERROR;
                try
                {
                    // The result is one of RECV_NODATA (0x00), RECV_NORMAL (0x01) or RECV_ERROR
                    // (0xFF). The native code writes into the caller's array, so the caller sizes
                    // it.
                    bRet = dllApi.SOBRReceive(pDataBuf);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Info SOBRReceive() \n sobrlib.dll Nothing", ex.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                return bRet;
            }
            /// <summary>
            /// SOBR状態通知関数
            /// SOBRAPIはのSOBRStatus()は収集状況を確認するためのAPIですが、ソフトウェアの動作状況はAPI動作結果を元に
            ///判断する必要があります。製品ではデータ受信中(SOBR_DATA_READING)のみを使用目的としていおりSOBR状態通知
            ///では、バッファにデータがあるかどうかを返却値で返却するように機能修正しています。
            /// </summary>
            /// <param name="Size">受信データサイズ</param>
            /// <returns>
            /// SOBR_BUFF_FULL        = 受信バッファフル
            /// SOBR_ERROR            = エラー受信状態（いずれかのエラーを含む）
            /// SOBR_SEND_ERR         = 送信エラー状態
            /// SOBR_DATA_READING     = データ受信中状態
            /// SOBR_MDOE_ERROR       = モードエラー
            /// SOBR_IO_ERROR         = API結果：通信エラー
            /// SOBR_SEND_FULL        = 送信要求キューフル
            /// SOBR_BREAK            = データブレーク受信
            /// SOBR_FRAME_ERR        = フレーミングエラー
            /// SOBR_BUFF_OVERRUN     = データ格納オーバーランエラー
            /// SOBR_RECV_OVERRUN     = 受信オーバーランエラー
            /// SOBR_PARITY_ERR       = パリティエラー
            /// SOBR_OK               = 無エラー
            /// </returns>
            public static uint SOBRStatus(ref byte Size)
            {
                // Stays SOBR_IO_ERROR when the call throws, so a missing library does not report
                // "no error". Size then keeps whatever value the caller passed in.
                uint unRet = Def.SOBR_IO_ERROR;
                try
                {
                    // Size is a byte, so the reported receive size is limited to 0-255. It is
                    // written back through the ref argument.
                    unRet = dllApi.SOBRStatus(ref Size);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Info SOBRStatus() \n sobrlib.dll Nothing", ex.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                return unRet;
            }
            /// <summary>
            /// SOBRバッファクリア関数
            /// 受信バッファの内容をクリアしエラー状態も初期化します
            /// </summary>
            /// <returns>
            /// true:正常
            /// false:エラー
            /// </returns>
            public static bool SOBRClear()
            {
                bool bRet = false;
                try
                {
                    // This also resets the error state, so read any flags you need with SOBRStatus
                    // before calling it.
                    bRet = dllApi.SOBRClear();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Info SOBRClear() \n sobrlib.dll Nothing", ex.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                return bRet;
            }
            /// <summary>
            /// SOBRイベント通知状態設定関数
            /// イベント通知受付の可否を設定します。
            /// 不要になったらかならず受付を禁止(FALSE)にしてください
            /// SOBROpen()を実行すると自動的に通知受付可として動作するので
            /// SOBRClose実行前にかならずFLASEを指定してください
            /// </summary>
            /// <param name="bEnable">TRUE:受付可，FALSE:受付不可</param>
            /// <returns>
            /// true:正常
            /// false:エラー
            /// </returns>
            public static bool SOBRSetEventNotification(bool bEnable)
            {
                bool bRet = false;
                try
                {
                    // Pass false before SOBRClose, because SOBROpen turns notification on
                    // automatically.
                    bRet = dllApi.SOBRSetEventNotification(bEnable);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Info SOBRSetEventNotification() \n sobrlib.dll Nothing", ex.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                return bRet;
            }
            /// <summary>
            /// SOBRイベント通知状態取得関数
            /// API.DLLの状態調査用
            /// </summary>
            /// <returns>
            /// true:通知受付可
            /// false:通知受付不可
            /// </returns>
            public static bool SOBRGetEventNotification()
            {
                bool bRet = false;
                try
                {
                    // This result is meant for checking the library's state. A missing library
                    // also reports false, the same as "notification off".
                    bRet = dllApi.SOBRGetEventNotification();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Info SOBRGetEventNotification() \n sobrlib.dll Nothing", ex.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                return bRet;
            }
        }
        /// <summary>
        /// SOBR解析用IF APIクラス
        /// </summary>
        private class dllApi
        {
            /// <summary>
            /// SOBR解析用IF初期化処理
            /// イベント通知受付モードで動作します
            /// </summary>
            /// <param name="hwnd">ハンドル</param>
            /// <returns>
            /// true  = 正常
            /// false = エラー
            /// 初期化に失敗した場合、send受信の監視を行うスレッドは起動されません。
            /// </returns>
            [DllImport("sobrlib.dll")]
            public static extern bool SOBROpen(IntPtr hwnd);
            /// <summary>
            /// SOBR解析用IF終了処理
            /// </summary>
            /// <returns>
            /// true  = 正常
            /// false = エラー
            /// </returns>
            [DllImport("sobrlib.dll")]
            public static extern bool SOBRClose();
            /// <summary>
            /// 送信要求関数
            /// ※処理完了まで復帰しない。送信モードはブロッキングモードして使用してください。
            /// </summary>
            /// <param name="pData">送信データ文字列</param>
            /// <returns>
            /// true  = 正常
            /// false = エラー
            /// </returns>
            [DllImport("sobrlib.dll")]
            public static extern bool SOBR9650Send(byte[] pData);
            /// <summary>
            /// 非同期送信要求関数
            /// ※処理完了前に復帰してしまうので注意してください。
            /// </summary>
            /// <param name="pDataBuf">送信データ文字列</param>
            /// <returns>
            /// true  = 正常
            /// false = エラー
            /// </returns>
            [DllImport("sobrlib.dll")]
            public static extern bool SOBR9656Send(byte[] pDataBuf);

            /// <summary>
            /// 受信要求関数
            /// イベント通知を有効にして受信モードで動作していると、
            /// 受信データ検出時にWM_SOBR_RECEIVINGがポストされます。
            /// </summary>
            /// <param name="pDataBuf">受信データ文字列</param>
            /// <returns>
            /// RECV_NODATA  = NO
            /// RECV_NORMAL  = OK
            /// RECV_ERROR   = エラー
            /// </returns>
            [DllImport("sobrlib.dll")]
            public static extern byte SOBRReceive(byte[] pDataBuf);

            /// <summary>
            /// SOBR状態通知関数
            /// SOBRAPIはのSOBRStatus()は収集状況を確認するためのAPIですが、ソフトウェアの動作状況はAPI動作結果を元に
            ///判断する必要があります。製品ではデータ受信中(SOBR_DATA_READING)のみを使用目的としていおりSOBR状態通知
            ///では、バッファにデータがあるかどうかを返却値で返却するように機能修正しています。
            /// </summary>
            /// <param name="Size">受信データサイズ</param>
            /// <returns>
            /// SOBR_BUFF_FULL        = 受信バッファフル
            /// SOBR_ERROR            = エラー受信状態（いずれかのエラーを含む）
            /// SOBR_SEND_ERR         = 送信エラー状態
            /// SOBR_DATA_READING     = データ受信中状態
            /// SOBR_MDOE_ERROR       = モードエラー
            /// SOBR_IO_ERROR         = API結果：通信エラー
            /// SOBR_SEND_FULL        = 送信要求キューフル
            /// SOBR_BREAK            = データブレーク受信
            /// SOBR_FRAME_ERR        = フレーミングエラー
            /// SOBR_BUFF_OVERRUN     = データ格納オーバーランエラー
            /// SOBR_RECV_OVERRUN     = 受信オーバーランエラー
            /// SOBR_PARITY_ERR       = パリティエラー
            /// SOBR_OK               = 無エラー
            /// </returns>
            [DllImport("sobrlib.dll")]
            public static extern uint SOBRStatus(ref byte Size);
            /// <summary>
            /// SOBRバッファクリア関数
            /// 受信バッファの内容をクリアしエラー状態も初期化します
            /// </summary>
            /// <returns>
            /// true:正常
            /// false:エラー
            /// </returns>
            [DllImport("sobrlib.dll")]
            public static extern bool SOBRClear();
            /// <summary>
            /// SOBRイベント通知状態設定関数
            /// イベント通知受付の可否を設定します。
            /// 不要になったらかならず受付を禁止(FALSE)にしてください
            /// SOBROpen()を実行すると自動的に通知受付可として動作するので
            /// SOBRClose実行前にかならずFLASEを指定してください
            /// </summary>
            /// <param name="bEnable">TRUE:受付可，FALSE:受付不可</param>
            /// <returns>
            /// true:正常
            /// false:エラー
            /// </returns>
            [DllImport("sobrlib.dll")]
            public static extern bool SOBRSetEventNotification(bool bEnable);
            /// <summary>
            /// SOBRイベント通知状態取得関数
            /// API.DLLの状態調査用
            /// </summary>
            /// <returns>
            /// true:通知受付可
            /// false:通知受付不可
            /// </returns>
            [DllImport("sobrlib.dll")]
            public static extern bool SOBRGetEventNotification();
        }
    }
}
