/*
 * Wraps the native card reader library MCRLib.dll in static C# methods that report failures
 * without throwing. Def holds the status values that MCRGetStatus and a read can return, and the
 * track codes passed to MCRSelectTrack. Each Api method forwards to a matching private extern in
 * MCRLib. Any exception is caught and shown in a message box, and Application.DoEvents then pumps
 * the window message queue. A failed call therefore returns false, or MCR_DATA_ERROR for the
 * status getter, instead of raising, so callers must check return values.
 */
using System;

/* -------------------------------------------

  MCRLibCs.cs

  ------------------------------------------- */
namespace CalbeRia
{
    //  MCRライブラリのクラス定義
    //
    public class MCRLibCs
    {

        #region 定義

        /**
         *  MCRLibクラスのDef集計クラスの定義
         */
        public class Def
        {
            //  磁気読込み戻り値[MCRRead]
            public const uint MCR_NO_DATA = 0x00000000; //  データなし(試行中)
            /// <summary>
            /// The error values from MCR_DATA_SUCCESS through MCR_PACKET_LCR_ERR, plus
            /// MCR_AUTO_TIMER_OFF, are each a single distinct bit, so a value holding several of
            /// them can be tested one flag at a time with a bitwise AND.
            /// </summary>
            public const uint MCR_DATA_SUCCESS = 0x00000001; //  読み込み成功
            public const uint MCR_BUFFER_FULL_ERR = 0x00000004; //  バッファフルエラー
            public const uint MCR_DATASHORT_ERR = 0x00000008; //  異常データを受信、データが短すぎる
            public const uint MCR_DATA_ERR1 = 0x00000010; //  異常データを受信、電源エラー
            public const uint MCR_DATA_ERR2 = 0x00000020; //  異常データを受信、他のエラー
            public const uint MCR_PULSE_ERR1 = 0x00000040; //  磁気カードの速度の急激な変化によるエラー
            public const uint MCR_PULSE_ERR2 = 0x00000080; //  磁気カードの速度の急激な変化によるエラー
            public const uint MCR_TIMEOUT_ERR = 0x00000100; //  読み込みタイムアウトエラー
            public const uint MCR_CARDSPEED_ERR1 = 0x00000200; //  カードの搬送速度すぎるエラー
            public const uint MCR_CARDSPEED_ERR2 = 0x00000400; //  カードの搬送速度すぎるエラー
            public const uint MCR_PARITY_ERR = 0x00000800; //  パリティエラー
            public const uint MCR_STX_NOTFOUND = 0x00001000; //  ＳＴＸ文字なし
            public const uint MCR_ETX_NOTFOUND = 0x00002000; //  ＥＴＸ文字なし
            public const uint MCR_PACKET_LCR_ERR = 0x00004000; //  パケットＬＣＲエラー
            /// <summary>
            /// MCR_NO_DATA is zero, so AND cannot detect it; compare for equality instead.
            /// </summary>
            public const uint MCR_AUTO_TIMER_OFF = 0x00100000; //  自動パワーオフON、タイマー停止
            /// <summary>
            /// All 32 bits are set here, so an AND test against any flag above would also match
            /// this value; compare against MCR_DATA_ERROR by equality before testing individual
            /// bits.
            /// </summary>
            public const uint MCR_DATA_ERROR = 0xFFFFFFFF;  //  その他のエラー

            //  使用するトラック
            public const uint ALL_TRACK = 0x00; //  presets
            /// <summary>
            /// The track codes form a plain sequence from 0 to 6, not bit flags: JIS2_TRACK is 3,
            /// yet it does not mean ISO1 plus ISO2.
            /// </summary>
            public const uint ISO1_TRACK = 0x01; //  single track
            /// <summary>
            /// Shares the value 1 with ISO1_TRACK, so MCRSelectTrack receives the same code for
            /// either name.
            /// </summary>
            public const uint ISO3_TRACK = 0x01; //  single track
            public const uint ISO2_TRACK = 0x02; //  single track
            public const uint JIS2_TRACK = 0x03; //  single track
            public const uint ISO1_ISO2_TRACK = 0x04; //  dual track
            /// <summary>
            /// Shares 4 with ISO1_ISO2_TRACK, and ISO3_JIS2_TRACK below shares 5 with
            /// ISO1_JIS2_TRACK in the same way.
            /// </summary>
            public const uint ISO3_ISO2_TRACK = 0x04; //  dual track
            public const uint ISO1_JIS2_TRACK = 0x05; //  dual track
            public const uint ISO3_JIS2_TRACK = 0x05; //  dual track
            public const uint ISO2_JIS2_TRACK = 0x06; //  dual track
        }

        /**
         *  MCRLibクラスのApi集計クラスの定義
         */
        public class Api
        {
            /*
             *  MCR初期化関数
             */
            public static bool MCROpen(IntPtr hWnd)
            {
                // Starts false so that a thrown exception leaves false as the result.
                bool bRet = false;

                try
                {
                    // hWnd is forwarded unchanged.
                    bRet = MCRLib.MCROpen(hWnd);
                }
                catch (Exception e)
                {
                    // Any failure, such as a missing library or entry point, is caught here. The
                    // box shows the exception text as its caption, and the method then returns
                    // false as if the open had failed.
                    System.Windows.Forms.MessageBox.Show("Info MCROpen() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    // Runs after success and after a caught exception alike. DoEvents can dispatch
                    // other queued UI events, including re-entrant calls into these wrappers,
                    // before this method returns.
                    System.Windows.Forms.Application.DoEvents();


                }

                // false covers both a native refusal and a caught exception; the only difference
                // is the message box.
                return (bRet);
            }


            /*
             *  MCR終了関数
             */
            public static bool MCRClose()
            {
                bool bRet = false;

                try
                {
                    // Forwarded with no argument; the return is the native result unless the call
                    // throws.
                    bRet = MCRLib.MCRClose();
                }
                catch (Exception e)
                {
                    // Unlike MCROpen, nothing reopens or resets state here; the caller only sees
                    // false after the box is closed.
                    System.Windows.Forms.MessageBox.Show("Info MCRClose() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();


                }

                return (bRet);
            }


            /*
             *  MCR読込み関数
             *         （出力するトラック数が不明の為）オーバロードする
             */
            public static bool MCRRead(byte[] DataJIS2, byte[] DataISO1, byte[] DataISO2, IntPtr DataReserved, ref UInt32 StatusJIS2, ref UInt32 StatusISO1, ref UInt32 StatusISO2, IntPtr StatusReserved)
            {
                // False unless the native read itself returns true.
                bool bRet = false;
                // There are seven MCRRead overloads, one for each non-empty set of the three
                // tracks (2^3 − 1 = 7). The caller picks tracks by passing IntPtr in place of the
                // buffer and status of each track to skip.
                try
                {
                    // All three tracks are read. Whatever the caller passes for DataReserved and
                    // StatusReserved is ignored, and IntPtr.Zero goes to the native side. byte[]
                    // is blittable, so the marshaler passes a pointer into the caller's array and
                    // the native writes land there; each buffer must be large enough for its
                    // track.
                    bRet = MCRLib.MCRRead(DataJIS2, DataISO1, DataISO2, IntPtr.Zero, ref StatusJIS2, ref StatusISO1, ref StatusISO2, IntPtr.Zero);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRRead() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();

                }

                // If the call threw, the ref status variables keep whatever the caller put in
                // them, so check this result before reading them.
                return (bRet);
            }

            /*
             *  MCR読込み関数
             *         （出力するトラック数が不明の為）オーバロードする
             */
            public static bool MCRRead(IntPtr DataJIS2, byte[] DataISO1, byte[] DataISO2, IntPtr DataReserved, IntPtr StatusJIS2, ref UInt32 StatusISO1, ref UInt32 StatusISO2, IntPtr StatusReserved)
            {
                bool bRet = false;
                try
                {
                    // Reads ISO1 and ISO2 only. The JIS2 buffer and status are sent as null
                    // pointers, whatever IntPtr values the caller passed.
                    bRet = MCRLib.MCRRead(IntPtr.Zero, DataISO1, DataISO2, IntPtr.Zero, IntPtr.Zero, ref StatusISO1, ref StatusISO2, IntPtr.Zero);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRRead() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();

                }

                return (bRet);
            }
            /*
             *  MCR読込み関数
             *         （出力するトラック数が不明の為）オーバロードする
             */
            public static bool MCRRead(byte[] DataJIS2, IntPtr DataISO1, byte[] DataISO2, IntPtr DataReserved, ref UInt32 StatusJIS2, IntPtr StatusISO1, ref UInt32 StatusISO2, IntPtr StatusReserved)
            {
                bool bRet = false;
                try
                {
                    // Reads JIS2 and ISO2; both ISO1 arguments become null pointers.
                    bRet = MCRLib.MCRRead(DataJIS2, IntPtr.Zero, DataISO2, IntPtr.Zero, ref StatusJIS2, IntPtr.Zero, ref StatusISO2, IntPtr.Zero);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRRead() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();

                }

                return (bRet);
            }
            /*
             *  MCR読込み関数
             *         （出力するトラック数が不明の為）オーバロードする
             */
            public static bool MCRRead(byte[] DataJIS2, byte[] DataISO1, IntPtr DataISO2, IntPtr DataReserved, ref UInt32 StatusJIS2, ref UInt32 StatusISO1, IntPtr StatusISO2, IntPtr StatusReserved)
            {
                bool bRet = false;
                try
                {
                    // Reads JIS2 and ISO1; the ISO2 buffer and status become null pointers.
                    bRet = MCRLib.MCRRead(DataJIS2, DataISO1, IntPtr.Zero, IntPtr.Zero, ref StatusJIS2, ref StatusISO1, IntPtr.Zero, IntPtr.Zero);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRRead() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();

                }

                return (bRet);
            }
            /*
             *  MCR読込み関数
             *         （出力するトラック数が不明の為）オーバロードする
             */
            public static bool MCRRead(IntPtr DataJIS2, IntPtr DataISO1, byte[] DataISO2, IntPtr DataReserved, IntPtr StatusJIS2, IntPtr StatusISO1, ref UInt32 StatusISO2, IntPtr StatusReserved)
            {
                bool bRet = false;
                try
                {
                    // Reads only ISO2. Five of the eight native arguments are IntPtr.Zero: the
                    // JIS2 and ISO1 pairs and both reserved slots.
                    bRet = MCRLib.MCRRead(IntPtr.Zero, IntPtr.Zero, DataISO2, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, ref StatusISO2, IntPtr.Zero);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRRead() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();

                }

                return (bRet);
            }
            /*
             *  MCR読込み関数
             *         （出力するトラック数が不明の為）オーバロードする
             */
            public static bool MCRRead(IntPtr DataJIS2, byte[] DataISO1, IntPtr DataISO2, IntPtr DataReserved, IntPtr StatusJIS2, ref UInt32 StatusISO1, IntPtr StatusISO2, IntPtr StatusReserved)
            {
                bool bRet = false;
                try
                {
                    // Reads only ISO1; the JIS2 and ISO2 pairs and both reserved slots are zeroed.
                    bRet = MCRLib.MCRRead(IntPtr.Zero, DataISO1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, ref StatusISO1, IntPtr.Zero, IntPtr.Zero);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRRead() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();

                }

                return (bRet);
            }
            /*
             *  MCR読込み関数
             *         （出力するトラック数が不明の為）オーバロードする
             */
            public static bool MCRRead(byte[] DataJIS2, IntPtr DataISO1, IntPtr DataISO2, IntPtr DataReserved, ref UInt32 StatusJIS2, IntPtr StatusISO1, IntPtr StatusISO2, IntPtr StatusReserved)
            {
                bool bRet = false;
                try
                {
                    // Reads only JIS2; the ISO1 and ISO2 pairs and both reserved slots are zeroed.
                    bRet = MCRLib.MCRRead(DataJIS2, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, ref StatusJIS2, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRRead() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();

                }

                return (bRet);
            }


            /*
             *  MCRトラック選択関数
             */
            public static bool MCRSelectTrack(uint dwTargetTrack)
            {
                bool bRet = false;

                try
                {
                    // The code is passed through without a range check, so a value such as 7 that
                    // matches no Def track constant still reaches the native library.
                    bRet = MCRLib.MCRSelectTrack(dwTargetTrack);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRSelectTrack() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();


                }

                return (bRet);
            }


            /*
             *  MCRイベント通知設定関数
             */
            public static bool  MCRSetEventNotification(bool bEnable)
            {
                bool bRet = false;

                try
                {
                    // The extern declares bool with no MarshalAs attribute, so the default
                    // P/Invoke marshaling sends it as a 4-byte Win32 BOOL (0 or 1).
                    bRet = MCRLib.MCRSetEventNotification(bEnable);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRSetEventNotification() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();


                }

                return (bRet);
            }


            /*
             *  MCRイベント通知取得関数
             */
            public static bool MCRGetEventNotification()
            {
                bool bRet = false;

                try
                {
                    // A caught exception also yields false, so false here cannot be read as
                    // "notification disabled" without also knowing that no message box appeared.
                    bRet = MCRLib.MCRGetEventNotification();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRGetEventNotification() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();


                }

                return (bRet);
            }


            /*
             *  MCRステータス取得
             */
            public static UInt32 MCRGetStatus()
            {
                // Stays MCR_DATA_ERROR when the call throws, so a missing library does not look
                // like a read still in progress.
                UInt32 dwRet = Def.MCR_DATA_ERROR;

                try
                {
                    // The native result replaces the MCR_DATA_ERROR default only if the call
                    // returns normally.
                    dwRet = MCRLib.MCRGetStatus();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRGetStatus() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();

                }

                // Apply the bit tests from Def to this value only after ruling out MCR_DATA_ERROR,
                // because that value has every bit set.
                return (dwRet);
            }

            //  自動パワーオフ

            /* MCR自動パワーオフ設定
             *
             */
            public static bool MCRSetAutoPowerOff(UInt32 dwTime)
            {
                bool bRet = false;

                try
                {
                    // dwTime is forwarded unchanged, with no range check in this wrapper.
                    bRet = MCRLib.MCRSetAutoPowerOff(dwTime);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRSetAutoPowerOff() \n MCRLibCs.dll Nothing", e.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                return (bRet);
            }

            /*MCR自動パワーオフ取得
            *
            */
            public static void MCRGetAutoPowerOff(ref UInt32 dwTime)
            {
                try
                {
                    // The native side writes through the ref argument. If the call throws, dwTime
                    // keeps the caller's value, so setting it to a sentinel first shows whether it
                    // was filled.
                    MCRLib.MCRGetAutoPowerOff(ref dwTime);
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRGetAutoPowerOff() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();

                }

                // There is no return value, so a failure is visible only through the message box.
                return;
            }


            /*
             *  MCR自動パワーオフ後再開
             */
            public static void MCRResume()
            {
                try
                {
                    // Like MCRGetAutoPowerOff, this returns nothing, so a caller cannot tell from
                    // code whether the resume call ran.
                    MCRLib.MCRResume();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRResume() \n MCRLibCs.dll Nothing", e.Message);

                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();
                }

                return;
            }

            /*
             *  MCRDummyInterrupt関数
             */
            public static bool MCRDummyInterrupt()
            {
                bool bRet = false;

                try
                {
                    // Forwarded with no arguments; the result is false on a caught exception.
                    bRet = MCRLib.MCRDummyInterrupt();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Info MCRDummyInterrupt() \n MCRLibCs.dll Nothing", e.Message);
                }
                finally
                {
                    System.Windows.Forms.Application.DoEvents();


                }

                return (bRet);
            }
        }


        #endregion


        #region private メソッド

        /**
         * MCRLibラップクラス
         */
        private class MCRLib
        {

            /*
             *  MCR初期化関数
             */
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern bool MCROpen(IntPtr hWnd);


            /*
             *  MCR終了関数
             */
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern bool MCRClose();


            /*
             *  MCR読込み関数
             *         （出力するトラック数が不明の為）オーバロードする
             */
            [System.Runtime.InteropServices.DllImport("MCRLib.dll", EntryPoint = "MCRRead")]
            public static extern bool MCRRead(byte[] DataJIS2, byte[] DataISO1, byte[] DataISO2, IntPtr Reserve, ref UInt32 StatusJIS2, ref UInt32 StatusISO1, ref UInt32 StatusISO2, IntPtr StatusReserve);

            /// <summary>
            /// EntryPoint binds this overload and the six after it to the one native MCRRead
            /// export. Each IntPtr slot carries a raw pointer where the first overload passes an
            /// array or a ref address. No CallingConvention is given, so the platform default
            /// (Winapi) applies to every extern here.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("MCRLib.dll", EntryPoint = "MCRRead")]
            public static extern bool MCRRead(IntPtr DataJIS2, byte[] DataISO1, byte[] DataISO2, IntPtr Reserve, IntPtr StatusJIS2, ref UInt32 StatusISO1, ref UInt32 StatusISO2, IntPtr StatusReserve);

            [System.Runtime.InteropServices.DllImport("MCRLib.dll", EntryPoint = "MCRRead")]
            public static extern bool MCRRead(byte[] DataJIS2, IntPtr DataISO1, byte[] DataISO2, IntPtr Reserve, ref UInt32 StatusJIS2, IntPtr StatusISO1, ref UInt32 StatusISO2, IntPtr StatusReserve);

            [System.Runtime.InteropServices.DllImport("MCRLib.dll", EntryPoint = "MCRRead")]
            public static extern bool MCRRead(byte[] DataJIS2, byte[] DataISO1, IntPtr DataISO2, IntPtr Reserve, ref UInt32 StatusJIS2, ref UInt32 StatusISO1, IntPtr StatusISO2, IntPtr StatusReserve);

            [System.Runtime.InteropServices.DllImport("MCRLib.dll", EntryPoint = "MCRRead")]
            public static extern bool MCRRead(IntPtr DataJIS2, IntPtr DataISO1, byte[] DataISO2, IntPtr Reserve, IntPtr StatusJIS2, IntPtr StatusISO1, ref UInt32 StatusISO2, IntPtr StatusReserve);

            [System.Runtime.InteropServices.DllImport("MCRLib.dll", EntryPoint = "MCRRead")]
            public static extern bool MCRRead(IntPtr DataJIS2, byte[] DataISO1, IntPtr DataISO2, IntPtr Reserve, IntPtr StatusJIS2, ref UInt32 StatusISO1, IntPtr StatusISO2, IntPtr StatusReserve);

            [System.Runtime.InteropServices.DllImport("MCRLib.dll", EntryPoint = "MCRRead")]
            public static extern bool MCRRead(byte[] DataJIS2, IntPtr DataISO1, IntPtr DataISO2, IntPtr Reserve, ref UInt32 StatusJIS2, IntPtr StatusISO1, IntPtr StatusISO2, IntPtr StatusReserve);

            /*
             *  MCRトラック選択関数
             */
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern bool MCRSelectTrack(UInt32 dwTargetTrack);

            /*
             *  MCRイベント通知設定関数
             */
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern bool MCRSetEventNotification(bool bEnable);

            /*
             *  MCRイベント通知取得関数
             */
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern bool MCRGetEventNotification();

            /*
             *  MCRステータス取得
             */
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern UInt32 MCRGetStatus();

            //  自動パワーオフ
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern bool MCRSetAutoPowerOff(UInt32 dwTime);
            /// <summary>
            /// ref UInt32 is marshaled as a pointer to a 32-bit value that the native function
            /// writes into.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern void MCRGetAutoPowerOff(ref UInt32 dwTime);

            /*
             *  MCR自動パワーオフ後再開
             */
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern void MCRResume();

            /*
             *  MCRDummyInterrupt関数
             */
            [System.Runtime.InteropServices.DllImport("MCRLib.dll")]
            public static extern bool MCRDummyInterrupt();
        }

        #endregion
    }
}
