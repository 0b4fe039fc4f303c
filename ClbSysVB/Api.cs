using System.Runtime.InteropServices;		// DLL呼び出し使用

namespace ClbSysVB
{
    /// <summary>
    /// API説明クラス
    /// </summary>
    public class Api
    {

        #region "API定義"
        /// <summary>
        /// These are raw P/Invoke declarations into the native DirectClb library. Each public
        /// wrapper below forwards to one of them unchanged. SetLastError = true lets
        /// Marshal.GetLastWin32Error report the cause when a call returns false. ExactSpelling =
        /// true makes the runtime look up the names exactly as written, with no A/W suffix.
        /// </summary>
        private class dllApi
        {
            // 以下DLLのエントリーポイントの定義
            // 使用する場合は全てのDLLのエントリーポイントをここに定義する

            // 端末設定

            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetBootableButtons(int dwBootableButtons);
            /// <summary>
            /// The out-value is written through the ref. Initialise it before the call, because the
            /// code here does not reset it when the function returns false.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetBootableButtons(ref int pdwBootableButtons);
            /// <summary>
            /// Takes a bit mask of CLB_WAKEON_ values. For example, CLB_WAKEON_MCR |
            /// CLB_WAKEON_BLUETOOTH = 0x60.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetWakeOnModules(int dwWakeOnModules);
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetWakeOnModules(ref int pdwWakeOnModules);

            /// <summary>
            /// Both times are in seconds, and -1 (Def.INFINIT) disables that timer. See the ranges
            /// on the public wrapper.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetOffMaskTime(int dwKey, int dwCard);
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetOffMaskTime(ref int pdwKey, ref int pdwCard);
            /// <summary>
            /// Declared void, so there is no result to check.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern void CLBPowerOff();
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBDisablePowerOff();
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBEnablePowerOff();
            /// <summary>
            /// The bool return is the state itself, so false can mean either "off" or a failed
            /// call.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetPowerOff();
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBAPODisable();
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBAPOEnable();
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBAPOGet();
            /// <summary>
            /// Declared void. Code after this call may not run if the device resets right away.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern void CLBSoftReset();
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetIndicator(int dwLedMode, int dwTime, int dwOnTime, int dwOffTime);
            /// <summary>
            /// Returns the LED state as an int. Compare it with the CLB_LED_ values and not as a
            /// success flag.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern int CLBGetIndicator();
            /// <summary>
            /// Returns a status code from 0 to 4, as listed on the public wrapper. It is not a
            /// bool, and 0 means charging is complete.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern int CLBCheckCharger(int time_out);

            // カード抜差し防止

            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBCardDetectDisable(int socket);
            /// <summary>
            /// socket is a slot number (0 or 1). It is not a Def.TYPE_ value, even though both
            /// happen to use 0 and 1.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBCardDetectEnable(int socket);
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBCardDetectGet(int socket);

            // キーボード制御

            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetFnButtons(bool bFnButtons);
            /// <summary>
            /// Like the other parameterless Get functions returning bool, the return is the setting
            /// itself, so a failed call looks the same as "disabled".
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetFnButtons();
            /// <summary>
            /// Takes a CLB_BUTTON_ input mode value (CLB_BUTTON_NORMAL to CLB_BUTTON_LOCK_ALPHAS),
            /// which is a single value and not a bit mask.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetInputChangeButtons(int dwInputChangeButtons);
            /// <summary>
            /// Returns the mode value directly.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern int CLBGetInputChangeButtons();
            /// <summary>
            /// The C# bool is marshalled as a 4-byte Win32 BOOL by default.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetKeyLock(bool bKeyLock);
            /// <summary>
            /// The return value is the current lock state.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetKeyLock();

            // 速度モード

            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetCPUMode(int dwMode);
            /// <summary>
            /// Expects CLB_CPUMODE_LOW (0x200) or CLB_CPUMODE_HIGH (0x400), written through the
            /// ref.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetCPUMode(ref int pdwMode);

            // 画面回転

            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSet180Rotate(bool bRotate);
            /// <summary>
            /// The return value is the rotation state itself.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGet180Rotate();

            // ID

            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetDeviceIDCode([Out] char[] pdwDevID);
            /// <summary>
            /// The char array is filled in by the native side. With CharSet.Ansi, each element is
            /// passed as a single byte, and the caller must allocate the array (4 elements, as the
            /// wrapper notes).
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetUserIDCode(ref short pdwUserID);

            // LED制御

            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBPrepareLED(int dwLedMode, int dwTime, int dwOnTime, int dwOffTime);
            /// <summary>
            /// Applies a pattern staged by CLBPrepareLED, so CLBPrepareLED must be called first.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBUpdateLED(int dwLedMode);

            // ユーザー定義キー

            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetUserDefineKey(int KeyId, int[] UserDefineKeyBuf);
            /// <summary>
            /// The buffer array is passed by pointer. Its length is not sent, so the caller must
            /// supply at least 7 ints, matching the layout documented on the public wrapper.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetUserDefineKey(int KeyId, int[] UserDefineKeyBuf);
            /// <summary>
            /// Restores the default assignment for this key id.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBDeleteUserDefineKey(int KeyId);
            /// <summary>
            /// Same 7-int buffer rule as the user-defined key calls.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetDefaultKey(int KeyId, int[] DefaultKeyBuf);
            /// <summary>
            /// True means user-defined key mode and false means default mode.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetUserDefineKeyState();
            /// <summary>
            /// The native side can switch this state back on by itself when a card is inserted; see
            /// the wrapper notes.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetUserDefineKeyState(bool State);
            /// <summary>
            /// Reports whether inserting a card switches the user-defined key state.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBGetResetUserDefineKeyState();
            /// <summary>
            /// Enables or disables that card-triggered switch.
            /// </summary>
            [DllImport("DirectClb", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true)]
            public static extern bool CLBSetResetUserDefineKeyState(bool State);
        }
        #endregion

        #region "API実装"

        /// <summary>
        /// 起動可能キー状況を設定
        /// </summary>
        /// <param name="dwBootableButtons">起動可能キー状況</param>
        public static bool CLBSetBootableButtons(int dwBootableButtons)
        {
            // Pass a bit mask of CLB_BUTTON_ trigger values, or CLB_BUTTON_NONE (0) to disable
            // every boot key.
            return dllApi.CLBSetBootableButtons(dwBootableButtons);
        }
        /// <summary>
        /// 起動可能キー状況を取得
        /// </summary>
        /// <param name="pdwBootableButtons">起動可能キー状況を返す領域のポインタ</param>
        public static bool CLBGetBootableButtons(ref int pdwBootableButtons)
        {
            // On failure the ref value is left as whatever the native side wrote, if anything.
            return dllApi.CLBGetBootableButtons(ref pdwBootableButtons);

        }
        /// <summary>
        /// 起動可能周辺状況を設定
        /// </summary>
        /// <param name="dwWakeOnModules">起動可能周辺状況</param>
        public static bool CLBSetWakeOnModules(int dwWakeOnModules)
        {
            // For example, CLB_WAKEON_SERIAL14PIN | CLB_WAKEON_MCR = 0x30.
            return dllApi.CLBSetWakeOnModules(dwWakeOnModules);
        }
        /// <summary>
        /// 起動可能周辺状況を取得
        /// </summary>
        /// <param name="pdwWakeOnModules">起動可能周辺状況を返す領域のポインタ</param>
        public static bool CLBGetWakeOnModules(ref int pdwWakeOnModules)
        {
            // The result is a bit mask. Test each CLB_WAKEON_ bit with &.
            return dllApi.CLBGetWakeOnModules(ref pdwWakeOnModules);
        }
        /// <summary>
        /// キー及びカードの無操作時間を設定
        /// </summary>
        /// <param name="dwKey">キー操作終了時から動作停止までの時間（5-30秒）５秒～（－１：無効）</param>
        /// <param name="dwCard">カード変化時から動作停止までの時間（0-180秒）０秒～１８０秒（－１：無効）</param>
        public static bool CLBSetOffMaskTime(int dwKey, int dwCard)
        {
            // dwKey is 5 to 30 and dwCard is 0 to 180, or -1 (Def.INFINIT) for either. The wrapper
            // checks neither range and leaves validation to the native side.
            return dllApi.CLBSetOffMaskTime(dwKey, dwCard);
        }
        /// <summary>
        /// キー及びカードの無操作時間を取得
        /// </summary>
        /// <param name="pdwKey">キー操作終了時から動作停止までの時間（5-30秒）を返す領域のポインタ</param>
        /// <param name="pdwCard">カード変化時から動作停止までの時間（0-180秒）を返す領域のポインタ</param>
        public static bool CLBGetOffMaskTime(ref int pdwKey, ref int pdwCard)
        {
            // Both refs receive seconds, or -1 when that timer is disabled.
            return dllApi.CLBGetOffMaskTime(ref pdwKey, ref pdwCard);
        }
        /// <summary>
        /// 電源OFF
        /// </summary>
        public static void CLBPowerOff()
        {
            // Nothing here reports whether the power-off request took effect.
            dllApi.CLBPowerOff();
        }
        /// <summary>
        /// AC/PCカードの状態からのOFFを無効化
        /// </summary>
        public static bool CLBDisablePowerOff()
        {
            // The matching re-enable call is CLBEnablePowerOff.
            return dllApi.CLBDisablePowerOff();
        }
        /// <summary>
        /// AC/PCカードの状態からのOFF有効化
        /// </summary>
        public static bool CLBEnablePowerOff()
        {
            return dllApi.CLBEnablePowerOff();
        }
        /// <summary>
        /// PowerOff状態を獲得する
        /// </summary>
        public static bool CLBGetPowerOff()
        {
            // The return value is the setting, not a success flag.
            return dllApi.CLBGetPowerOff();
        }
        /// <summary>
        /// PDAの状況からのオートパワーオフ無効化
        /// </summary>
        public static bool CLBAPODisable()
        {
            // The matching re-enable call is CLBAPOEnable.
            return dllApi.CLBAPODisable();
        }
        /// <summary>
        /// PDAの状況からのオートパワーオフ有効化
        /// </summary>
        public static bool CLBAPOEnable()
        {
            return dllApi.CLBAPOEnable();
        }
        /// <summary>
        /// オートパワーオフの状態を取得
        /// </summary>
        public static bool CLBAPOGet()
        {
            // The return value is the setting, not a success flag.
            return dllApi.CLBAPOGet();
        }
        /// <summary>
        /// ソフトウェアリセット
        /// </summary>
        public static void CLBSoftReset()
        {
            // Nothing is returned. Save any state before calling this.
            dllApi.CLBSoftReset();
        }
        /// <summary>
        /// LED点灯状態の設定
        /// </summary>
        /// <param name="dwLedMode">LEDの点灯の状態</param>
        /// <param name="dwTime">点灯の表示時間（-1 or 0-90秒）-1:無限</param>
        /// <param name="dwOnTime">点灯の間隔（1s->-1:0.5sパルス）（1-10）（0:点灯なし）</param>
        /// <param name="dwOffTime">消灯の間隔（1s->-1:0.5sパルス）（1-10）（0:最後消灯）</param>
        public static bool CLBSetIndicator(int dwLedMode, int dwTime, int dwOnTime, int dwOffTime)
        {
            // dwTime is -1 (infinite) or 0 to 90 seconds. dwOnTime and dwOffTime are 1 to 10,
            // where 0 means "never lit" or "stay off at the end", and -1 gives a 0.5 s pulse. For
            // example, (CLB_LED_RED, 10, 1, 1) would blink red for 10 s. dwLedMode takes a
            // CLB_LED_ value.
            return dllApi.CLBSetIndicator(dwLedMode, dwTime, dwOnTime, dwOffTime);
        }
        /// <summary>
        /// LED点灯状態の取得
        /// </summary>
        public static int CLBGetIndicator()
        {
            // Returns a CLB_LED_ value such as CLB_LED_ORANGE (0x03).
            return dllApi.CLBGetIndicator();
        }
        /// <summary>
        /// 充電完了チェック
        /// </summary>
        /// <param name="time_out">充電中の最大待ち時間（分）</param>
        /// <returns>
        /// 0 : 充電完了(充電LED消灯)
        /// 1 : 充電未完了(充電LED点灯)
        /// 2＝ルーレット中(短時間チェック)
        /// 3 : time_out待ち時間エラ？－(１信号線エラー)
        /// 4 : Charge level is check error(__CHAR_3)
        /// </returns>
        public static int CLBCheckCharger(int time_out)
        {
            // time_out is in minutes, and the call may block for up to that long while waiting.
            // The return is a status code (0 means complete), so do not treat it as a bool.
            return dllApi.CLBCheckCharger(time_out);
        }
        /// <summary>
        /// PCカード抜差し防止
        /// </summary>
        /// <param name="socket">ソケット番号（0or1)</param>
        public static bool CLBCardDetectDisable(int socket)
        {
            // Only socket 0 or 1 is valid, per the parameter note. Undo this with
            // CLBCardDetectEnable on the same socket.
            return dllApi.CLBCardDetectDisable(socket);
        }
        /// <summary>
        /// PCカード抜差し防止解除
        /// </summary>
        /// <param name="socket">ソケット番号（0or1)</param>
        public static bool CLBCardDetectEnable(int socket)
        {
            return dllApi.CLBCardDetectEnable(socket);
        }
        /// <summary>
        /// PCカード検出状態の取得
        /// </summary>
        /// <param name="socket">ソケット番号（0or1)</param>
        public static bool CLBCardDetectGet(int socket)
        {
            // The return value is the detection state for that socket.
            return dllApi.CLBCardDetectGet(socket);
        }
        /// <summary>
        /// Fキー機能の有効化
        /// </summary>
        /// <param name="bFnButtons">Fキー機能を有効状態にするか否か</param>
        public static bool CLBSetFnButtons(bool bFnButtons)
        {
            return dllApi.CLBSetFnButtons(bFnButtons);
        }
        /// <summary>
        /// Fキー機能の有効状態取得
        /// </summary>
        public static bool CLBGetFnButtons()
        {
            return dllApi.CLBGetFnButtons();
        }
        /// <summary>
        /// 入力を切り替えるキーを指定
        /// </summary>
        /// <param name="dwInputChangeButtons">入力切替キーを有効にするか</param>
        public static bool CLBSetInputChangeButtons(int dwInputChangeButtons)
        {
            // Pass one CLB_BUTTON_ input mode value, such as CLB_BUTTON_LOCK_KANA (0x03).
            return dllApi.CLBSetInputChangeButtons(dwInputChangeButtons);
        }
        /// <summary>
        /// 入力切替キー設定の取得
        /// </summary>
        public static int CLBGetInputChangeButtons()
        {
            // Returns the mode value directly.
            return dllApi.CLBGetInputChangeButtons();
        }
        /// <summary>
        /// キーロックの有効化
        /// </summary>
        /// <param name="bKeyLock">キーロック状態</param>
        public static bool CLBSetKeyLock(bool bKeyLock)
        {
            // Undo this by passing false.
            return dllApi.CLBSetKeyLock(bKeyLock);
        }
        /// <summary>
        /// キーロック状態の取得
        /// </summary>
        public static bool CLBGetKeyLock()
        {
            return dllApi.CLBGetKeyLock();
        }
        /// <summary>
        ///  CPU動作モードを切り替え 3500
        /// </summary>
        /// <param name="dwMode">CPU動作モード
        /// 低速 CANよりバージョンアップされた場合はCLB_CPUMODE_LOWになります。
        /// 高速 CANよりバージョンアップされた場合はCLB_CPUMODE_LOWから切り替え可能になります。</param>
        public static bool CLBSetCPUMode(int dwMode)
        {
            // Pass CLB_CPUMODE_LOW (0x200) or CLB_CPUMODE_HIGH (0x400). Per the constants' notes,
            // whether HIGH is available depends on the device.
            return dllApi.CLBSetCPUMode(dwMode);
        }
        /// <summary>
        /// CPU動作モードを取得
        /// </summary>
        /// <param name="pdwMode">CPU動作モードを返す領域のポインタ</param>
        public static bool CLBGetCPUMode(ref int pdwMode)
        {
            // Compare the result with the CLB_CPUMODE_ values.
            return dllApi.CLBGetCPUMode(ref pdwMode);
        }
        /// <summary>
        /// 180°回転
        /// </summary>
        /// <param name="bRotate">３５００及び４５００BRではゲームモードとして使用できます。</param>
        public static bool CLBSet180Rotate(bool bRotate)
        {
            // true rotates the screen 180 degrees and false restores it.
            return dllApi.CLBSet180Rotate(bRotate);
        }
        /// <summary>
        /// 回転の状態を取得
        /// </summary>
        public static bool CLBGet180Rotate()
        {
            return dllApi.CLBGet180Rotate();
        }
        /// <summary>
        /// デバイスIDの取得
        /// </summary>
        /// <param name="pdwDevID[4]">文字配列が戻り値としてかえってくる（"５"）等</param>
        public static bool CLBGetDeviceIDCode(char[] pdwDevID)
        {
            // The caller must allocate the array (4 chars per the doc tag), and the native side
            // writes into it. The array is passed as is.
            return dllApi.CLBGetDeviceIDCode(pdwDevID);
        }
        /// <summary>
        /// ユーザーIDの取得
        /// </summary>
        /// <param name="pdwUserID">ID</param>
        public static bool CLBGetUserIDCode(ref short pdwUserID)
        {
            // The ID is 16 bits and is written through the ref.
            return dllApi.CLBGetUserIDCode(ref pdwUserID);
        }
        /// <summary>
        /// Lモード時の LED点灯状態を設定
        /// </summary>
        /// <param name="dwLedMode">LED点灯の設定</param>
        /// <param name="dwTime">点灯の表示時間（-1 or 0-90秒）-1:無限</param>
        /// <param name="dwOnTime">点灯の間隔（1s->-1:0.5sパルス）（1-10）（0:点灯なし）</param>
        /// <param name="dwOffTime">消灯の間隔（1s->-1:0.5sパルス）（1-10）（0:最後消灯）</param>
        public static bool CLBPrepareLED(int dwLedMode, int dwTime, int dwOnTime, int dwOffTime)
        {
            // This only stages the pattern. Nothing changes until CLBUpdateLED is called. The
            // ranges are the same as for CLBSetIndicator.
            return dllApi.CLBPrepareLED(dwLedMode, dwTime, dwOnTime, dwOffTime);
        }
        /// <summary>
        /// CLBPrepareLEDで準備したLED点灯状態を反映
        /// </summary>
        /// <param name="dwLedMode">LED点灯の設定</param>
        public static bool CLBUpdateLED(int dwLedMode)
        {
            // Call this after CLBPrepareLED. dwLedMode selects which staged setting to apply.
            return dllApi.CLBUpdateLED(dwLedMode);
        }

        // ユーザー定義キー
        /// <summary>
        /// ユーザー定義キーを取得する
        /// </summary>
        /// <param name="KeyId">キーＩＤ</param>
        /// <param name="UserDefineKeyBuf[7]">取得したユーザー定義キーの格納先</param>
        /// <remarks>
        /// CASE 1 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー押下状態
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = 0
        /// UserDefineKeyBuf[4] = 0
        /// CASE 2 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー押下状態
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = 0
        /// CASE 3 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー押下状態
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = キーコード３
        /// CASE 4 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = 2048　※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[2] = ＰＣのキーコード　　
        /// UserDefineKeyBuf[3] = 0
        /// UserDefineKeyBuf[4] = 0
        /// UserDefineKeyBuf[5] = 0
        /// UserDefineKeyBuf[6] = 0
        /// </remarks>
        public static bool CLBGetUserDefineKey(int KeyId, int[] UserDefineKeyBuf)
        {
            // The buffer needs 7 ints. The native function is not told the length, so a shorter
            // array lets it write past the end. Element 0 echoes the key id, and value 2048 in a
            // modifier slot marks a PC (PS/2) key code.
            return dllApi.CLBGetUserDefineKey(KeyId, UserDefineKeyBuf);
        }
        /// <summary>
        /// ユーザー定義キーを設定する
        /// </summary>
        /// <param name="KeyId">キーＩＤ</param>
        /// <param name="UserDefineKeyBuf[7]">設定するユーザー定義キー</param>
        /// <remarks>
        /// CASE 1 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー押下状態
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = 0
        /// UserDefineKeyBuf[4] = 0
        /// CASE 2 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー押下状態
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = 0
        /// CASE 3 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー押下状態
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = キーコード３
        /// CASE 4 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = 2048　※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[2] = ＰＣのキーコード　　
        /// UserDefineKeyBuf[3] = 0
        /// UserDefineKeyBuf[4] = 0
        /// UserDefineKeyBuf[5] = 0
        /// UserDefineKeyBuf[6] = 0
        /// CASE 5 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー,押下状態,+フラグ
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = 2048　※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[5] = ＰＣのキーコード　　
        /// UserDefineKeyBuf[6] = 0
        /// CASE 6-1 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Func_Asisnキー押下状態(常時ON）,押下状態,+フラグ
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = 2048　※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[5] = ＰＣのキーコード　　
        /// UserDefineKeyBuf[6] = 0
        /// CASE 6-2 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Func_Asisnキー押下状態(常時OFF）,押下状態,+フラグ
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = 2048　※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[5] = ＰＣのキーコード　　
        /// UserDefineKeyBuf[6] = 0
        /// CASE 6-3 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Func_Asisnキー押下状態(押下回数偶数回の時OFF、
        ///　　                             奇数回の時ON）,押下状態,+フラグ
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = 2048　※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[5] = ＰＣのキーコード　　
        /// UserDefineKeyBuf[6] = 0
        /// CASE 7-1 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー,押下状態,+フラグ
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = Func_Asisnキー押下状態(常時ON)
        /// UserDefineKeyBuf[5] = 2048　※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[6] = ＰＣのキーコード　
        /// CASE 7-2 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー,押下状態,+フラグ
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = Func_Asisnキー押下状態(常時OFF)
        /// UserDefineKeyBuf[5] = 2048　※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[6] = ＰＣのキーコード　
        /// CASE 7-3 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = Shift,Ctrl,Alt,ESCキー,押下状態,+フラグ
        /// UserDefineKeyBuf[2] = キーコード
        /// UserDefineKeyBuf[3] = キーコード２
        /// UserDefineKeyBuf[4] = Func_Asisnキー押下状態(押下回数偶数回の時OFF、
        ///　　                               奇数回の時ON)
        /// UserDefineKeyBuf[5] = 2048　※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[6] = ＰＣのキーコード　
        /// CASE 8-1 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = 2048 ＋  Func_Asisnキー押下状態(常時ON)
        ///※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[2] = ＰＣのキーコード　
        /// UserDefineKeyBuf[3] = 0
        /// UserDefineKeyBuf[4] = 0
        /// CASE 8-2 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = 2048 ＋  Func_Asisnキー押下状態(常時OFF)
        ///※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[2] = ＰＣのキーコード　
        /// UserDefineKeyBuf[3] = 0
        /// UserDefineKeyBuf[4] = 0
        /// CASE 8-3 :
        /// UserDefineKeyBuf[0] = キーＩＤ
        /// UserDefineKeyBuf[1] = 2048 ＋  Func_Asisnキー押下状態(押下回数偶数回の時OFF、
        ///　　                               奇数回の時ON）
        ///※PS/2キーボードのみの機能です。（USB未対応、ファンクションキー等含む）
        /// UserDefineKeyBuf[2] = ＰＣのキーコード　
        /// UserDefineKeyBuf[3] = 0
        /// UserDefineKeyBuf[4] = 0
        /// </remarks>
        public static bool CLBSetUserDefineKey(int KeyId, int[] UserDefineKeyBuf)
        {
            // Build the 7-int buffer using one of the layouts above, with unused slots set to 0
            // and element 0 equal to KeyId. For example, CASE 1 for CLB_KEY_ID_1 sending 'A' would
            // be {6, 0, Def.VK_A, 0, 0, 0, 0}.
            return dllApi.CLBSetUserDefineKey(KeyId, UserDefineKeyBuf);
        }
        /// <summary>
        /// ユーザー定義キーを削除し、デフォルトに戻す。
        /// </summary>
        /// <param name="KeyId">キーＩＤ</param>
        public static bool CLBDeleteUserDefineKey(int KeyId)
        {
            // Afterwards CLBGetDefaultKey reflects what this key produces.
            return dllApi.CLBDeleteUserDefineKey(KeyId);
        }
        /// <summary>
        /// デフォルトのキー割り当てを返す。
        /// </summary>
        /// <param name="KeyId">キーＩＤ</param>
        /// <param name="UserDefineKeyBuf[7]">デフォルトのキー定義を格納する領域</param>
        /// <remarks>
        /// DefaultKeyBuf[0] = キーＩＤ
        /// DefaultKeyBuf[1] = ０固定
        /// DefaultKeyBuf[2] = キーコード
        /// DefaultKeyBuf[3] = キーコード２
        /// DefaultKeyBuf[4] = キーコード３
        /// </remarks>
        public static bool CLBGetDefaultKey(int KeyId, int[] DefaultKeyBuf)
        {
            // This also needs a caller-allocated 7-int buffer. Slot 1 is always 0 in the default
            // layout.
            return dllApi.CLBGetDefaultKey(KeyId, DefaultKeyBuf);
        }
        /// <summary>
        /// ユーザー定義キーの状態を返す。
        /// </summary>
        /// <returns>
        /// 0  ： デフォルトモード
        /// !0 ： ユーザー定義モード
        /// </returns>
        public static bool CLBGetUserDefineKeyState()
        {
            // The return combines state and success, since false also means default mode.
            return dllApi.CLBGetUserDefineKeyState();
        }
        /// <summary>
        /// ユーザー定義キーの状態を設定。
        /// （PCMCIAカードを挿入、（別の物に差し替え含む）したら）ON（１）の状態に切り替わる）
        /// </summary>
        /// <param name="State">状態  0 or 1</param>
        public static bool CLBSetUserDefineKeyState(bool State)
        {
            // Inserting or swapping a PCMCIA card can turn this back on, depending on
            // CLBSetResetUserDefineKeyState.
            return dllApi.CLBSetUserDefineKeyState(State);
        }
        /// <summary>
        /// ユーザー定義キーのカード挿入によりLOW→Hi有効設定状態を返す
        /// </summary>
        /// <returns>
        /// 0 : 切り替え無し
        /// 1 : 切り替え有り
        /// </returns>
        public static bool CLBGetResetUserDefineKeyState()
        {
            // true means card insertion switches the user-defined key state on.
            return dllApi.CLBGetResetUserDefineKeyState();
        }
        /// <summary>
        /// ユーザー定義キーのカード挿入による切り替えを設定
        /// </summary>
        /// <param name="State">
        /// 0 : 切り替え無し
        /// 1 : 切り替えを行う
        /// </param>
        public static bool CLBSetResetUserDefineKeyState(bool State)
        {
            // false disables the switch-on by card insertion.
            return dllApi.CLBSetResetUserDefineKeyState(State);
        }


        #endregion
    }
}
