/*
 * Gives a .NET program access to the native functions of DirectClb.dll, along with the constants
 * those functions take and return. Callers use the static methods of the nested Api class. Each
 * method forwards its arguments unchanged to a matching private dllApi extern and hands back that
 * call's result. The nested Def class holds the bit masks, single-choice codes and key codes that
 * callers put into those arguments. Nothing is stored on the managed side between calls, so every
 * value a Get method reports comes straight from its native call.
 */
using System;
using System.Runtime.InteropServices;

namespace CalbeRia
{
    /// <summary>
    /// Entry point for the terminal's system library. All members live in the nested Def and Api
    /// classes as constants and static methods, so an instance of this class carries no state.
    /// </summary>
    public class ClbSysCs
    {
        /// <summary>
        /// Nothing needs setting up here, because every call goes through the static Api methods.
        /// </summary>
        public ClbSysCs()
        {
        }

        /// <summary>
        /// Constants passed to and returned by the Api methods. The groups follow the comment above
        /// each one. Within a group, values that are separate bits can be ORed together; values
        /// that count up in steps are single choices and must not be combined.
        /// </summary>
        public class Def
        {
            /*CLBSet/GetBootableButtons*/
            public const uint CLB_BUTTON_LEFTTRIGGER = 0x1000;
            /// <summary>
            /// The four button values are single bits, so they can be ORed into one mask. For
            /// example, CLB_BUTTON_LEFTTRIGGER | CLB_BUTTON_ARRIVAL gives 0x1200 and names two
            /// buttons at once. Test one button with (mask &amp; CLB_BUTTON_IOBOX) != 0 rather than
            /// with ==, because the mask may hold others.
            /// </summary>
            public const uint CLB_BUTTON_RIGHTTRIGGER = 0x0800;
            public const uint CLB_BUTTON_IOBOX = 0x0400;
            public const uint CLB_BUTTON_ARRIVAL = 0x0200;
            /// <summary>
            /// CLB_BUTTON_NONE is zero, so sending it clears every button bit. ANDing any mask with
            /// it also yields zero, so check for it with mask == CLB_BUTTON_NONE, not with a bit
            /// test.
            /// </summary>
            public const uint CLB_BUTTON_NONE = 0x0000;

            /// <summary>
            /// DEFAULT has the same value as CLB_BUTTON_IOBOX (0x0400), so a mask read back from
            /// CLBGetBootableButtons cannot show which of the two names was used to set it.
            /// </summary>
            public const uint CLB_BUTTON_DEFAULT = CLB_BUTTON_IOBOX;

            /*CLBSet/GetWakeOnModules*/
            public const uint CLB_WAKEON_SERIAL14PIN = 0x0010;
            /// <summary>
            /// The wake values use bits 4 to 6 and can be ORed. For example, CLB_WAKEON_SERIAL14PIN
            /// | CLB_WAKEON_BLUETOOTH gives 0x0050. They do not overlap the button bits, but they
            /// go to a different call and are not mixed with them.
            /// </summary>
            public const uint CLB_WAKEON_MCR = 0x0020;
            public const uint CLB_WAKEON_BLUETOOTH = 0x0040;

            /*CLBUpdateLED*/
            public const uint CLB_LED_OFF = 0x00;
            /// <summary>
            /// The LED values count from 0 to 3 and are passed as one mode. CLB_LED_ORANGE (0x03)
            /// has the same bits as CLB_LED_GREEN | CLB_LED_RED, so a test such as (mode &amp;
            /// CLB_LED_RED) != 0 is true for both red and orange. Compare modes with == instead.
            /// </summary>
            public const uint CLB_LED_GREEN = 0x01;
            public const uint CLB_LED_RED = 0x02;
            public const uint CLB_LED_ORANGE = 0x03;

            /* CLBSetInputChangeButtons, CLBSetKeyLock */
            public const uint CLB_BUTTON_NORMAL = 0x0000;
            /// <summary>
            /// CLB_BUTTON_NORMAL is 0x0000, the same value as CLB_BUTTON_NONE in the
            /// bootable-button group. Of the two calls named above, only CLBSetInputChangeButtons
            /// takes a uint; CLBSetKeyLock takes a bool. So these numbered values reach the library
            /// only through CLBSetInputChangeButtons.
            /// </summary>
            public const uint CLB_BUTTON_LOCK_NUM = 0x0001;
            public const uint CLB_BUTTON_LOCK_HIRA = 0x0002;
            public const uint CLB_BUTTON_LOCK_KANA = 0x0003;
            public const uint CLB_BUTTON_LOCK_ALPHA = 0x0004;
            public const uint CLB_BUTTON_LOCK_ALPHAS = 0x0005;

            /* CLBSetCPUMode */
            public const uint CLB_CPUMODE_LOW = 0x0200;
            /// <summary>
            /// CLB_CPUMODE_LOW and CLB_CPUMODE_HIGH are 0x0200 and 0x0400, the same numbers as
            /// CLB_BUTTON_ARRIVAL and CLB_BUTTON_IOBOX. They are plain uint constants, so the
            /// compiler accepts a constant from the wrong group. Check by name which group is
            /// passed to CLBSetCPUMode.
            /// </summary>
            public const uint CLB_CPUMODE_HIGH = 0x0400;

            /*CLBGetModuleFunc*/
            public const uint TYPE_PCMCIA = 0;
            /// <summary>
            /// These are socket indices, not bits, so each call selects one socket. Disabling
            /// detection on both needs two calls to CLBCardDetectDisable, one with TYPE_PCMCIA and
            /// one with TYPE_CF.
            /// </summary>
            public const uint TYPE_CF = 1;

            /*Wait*/
            public const uint INFINITE = 0xFFFFFFFF;


            //キーID
            public const int CLB_KEY_ID_LEFT = 0x01;
            /// <summary>
            /// The key IDs are ints, matching the int KeyId parameter of the user-define-key calls.
            /// They run from 0x01 to 0x12, and all lie below 0x30, where the VK_ codes start, so a
            /// key ID is never mistaken for a VK_ value.
            /// </summary>
            public const int CLB_KEY_ID_RIGHT = 0x02;
            public const int CLB_KEY_ID_HYPHEN = 0x03;
            public const int CLB_KEY_ID_7 = 0x04;
            public const int CLB_KEY_ID_4 = 0x05;
            public const int CLB_KEY_ID_1 = 0x06;
            public const int CLB_KEY_ID_0 = 0x07;
            public const int CLB_KEY_ID_8 = 0x08;
            public const int CLB_KEY_ID_5 = 0x09;
            public const int CLB_KEY_ID_2 = 0x0a;
            /// <summary>
            /// CLB_KEY_ID_000 and CLB_KEY_ID_00 share 0x0b, so both names refer to the same key.
            /// They cannot both appear as case labels in one switch statement.
            /// </summary>
            public const int CLB_KEY_ID_000 = 0x0b;
            public const int CLB_KEY_ID_00 = 0x0b;
            public const int CLB_KEY_ID_9 = 0x0c;
            public const int CLB_KEY_ID_6 = 0x0d;
            public const int CLB_KEY_ID_3 = 0x0e;
            public const int CLB_KEY_ID_PERIOD = 0x0f;
            public const int CLB_KEY_ID_C = 0x10;
            public const int CLB_KEY_ID_BS = 0x11;
            public const int CLB_KEY_ID_ENT = 0x12;
            /// <summary>
            /// After 0x12 the numbering jumps to 0x1c and 0x1d. A loop from 0x01 to 0x12 reaches
            /// every other key ID but misses these two. A loop up to 0x1d also passes 0x13 to 0x1b,
            /// which no constant here names.
            /// </summary>
            public const int CLB_KEY_ID_RTR = 0x1c;
            public const int CLB_KEY_ID_LTR = 0x1d;

            //物理キー
            public const byte VK_0 = 0x30;
            /// <summary>
            /// The VK_ digits 0x30 to 0x39 equal the ASCII codes of the characters '0' to '9', so
            /// VK_0 + n gives the code for digit n. For example, VK_0 + 7 is 0x37, which is VK_7.
            /// The sum is an int and needs a cast back to byte.
            /// </summary>
            public const byte VK_1 = 0x31;
            public const byte VK_2 = 0x32;
            public const byte VK_3 = 0x33;
            public const byte VK_4 = 0x34;
            public const byte VK_5 = 0x35;
            public const byte VK_6 = 0x36;
            public const byte VK_7 = 0x37;
            public const byte VK_8 = 0x38;
            public const byte VK_9 = 0x39;
            /// <summary>
            /// The letters run from 0x41 to 0x5A, the ASCII codes of 'A' to 'Z', so (byte)('A' + 3)
            /// equals VK_D. The values 0x3A to 0x40 between digits and letters have no VK_ name
            /// here.
            /// </summary>
            public const byte VK_A = 0x41;
            public const byte VK_B = 0x42;
            public const byte VK_C = 0x43;
            public const byte VK_D = 0x44;
            public const byte VK_E = 0x45;
            public const byte VK_F = 0x46;
            public const byte VK_G = 0x47;
            public const byte VK_H = 0x48;
            public const byte VK_I = 0x49;
            public const byte VK_J = 0x4A;
            public const byte VK_K = 0x4B;
            public const byte VK_L = 0x4C;
            public const byte VK_M = 0x4D;
            public const byte VK_N = 0x4E;
            public const byte VK_O = 0x4F;
            public const byte VK_P = 0x50;
            public const byte VK_Q = 0x51;
            public const byte VK_R = 0x52;
            public const byte VK_S = 0x53;
            public const byte VK_T = 0x54;
            public const byte VK_U = 0x55;
            public const byte VK_V = 0x56;
            public const byte VK_W = 0x57;
            public const byte VK_X = 0x58;
            public const byte VK_Y = 0x59;
            public const byte VK_Z = 0x5A;


            //仮想キー
            public const byte WCH_A = 0x33;
            /// <summary>
            /// The WCH_ bytes are not ordered by their names, and many of them equal VK_ values.
            /// For example, WCH_A is 0x33, which is VK_3, and WCH_KA is 0x54, which is VK_T. A byte
            /// taken from a key buffer therefore cannot be placed in one table or the other by its
            /// value alone.
            /// </summary>
            public const byte WCH_I = 0x45;
            public const byte WCH_U = 0x34;
            public const byte WCH_E = 0x35;
            public const byte WCH_O = 0x36;

            public const byte WCH_KA = 0x54;
            public const byte WCH_KI = 0x47;
            public const byte WCH_KU = 0x48;
            /// <summary>
            /// WCH_KE, like several other WCH_ values such as 0xbb to 0xbf, 0xdd and 0xe2, lies
            /// above 0x5A. These values are outside the range any VK_ constant here covers. Range
            /// checks written for the VK_ letters would reject them.
            /// </summary>
            public const byte WCH_KE = 0xde;
            public const byte WCH_KO = 0x42;

            public const byte WCH_SA = 0x58;
            public const byte WCH_SI = 0x44;
            public const byte WCH_SU = 0x52;
            public const byte WCH_SE = 0x50;
            public const byte WCH_SO = 0x43;

            public const byte WCH_TA = 0x51;
            public const byte WCH_TI = 0x41;
            public const byte WCH_TU = 0x5a;
            public const byte WCH_TE = 0x57;
            public const byte WCH_TO = 0x53;

            public const byte WCH_NA = 0x55;
            public const byte WCH_NI = 0x49;
            public const byte WCH_NU = 0x31;
            public const byte WCH_NE = 0xbc;
            public const byte WCH_NO = 0x4b;

            public const byte WCH_HA = 0x46;
            public const byte WCH_HI = 0x56;
            public const byte WCH_HU = 0x32;
            public const byte WCH_HE = 0xbb;
            public const byte WCH_HO = 0xbd;

            public const byte WCH_MA = 0x4a;
            public const byte WCH_MI = 0x4e;
            public const byte WCH_MU = 0xdd;
            public const byte WCH_ME = 0xbf;
            public const byte WCH_MO = 0x4d;

            public const byte WCH_YA = 0x37;
            public const byte WCH_YU = 0x38;
            public const byte WCH_YO = 0x39;

            public const byte WCH_RA = 0x4f;
            public const byte WCH_RI = 0x4c;
            public const byte WCH_RU = 0xbe;
            public const byte WCH_RE = 0xba;
            public const byte WCH_RO = 0xe2;

            public const byte WCH_WA = 0x30;
            /// <summary>
            /// Every WCH_ and VK_ constant is a byte, so it fits in the low eight bits of a uint
            /// key entry and leaves the bits above free for the VF_ flags.
            /// </summary>
            public const byte WCH_NN = 0x59;

            //仮想キー定数（修飾キー）
            public const uint VF_PAGE = 0x00000100;
            public const uint VF_NO_FIX_PAGE = 0x00000200;
            public const uint VF_KANA = 0x00000400;
            public const uint VF_SHIFT = 0x00000800;
            public const uint VF_CONTROL = 0x00001000;
            public const uint VF_MENU = 0x00002000;
            public const uint VF_NO_KEY_UP = 0x00004000;
            /// <summary>
            /// VF_NOP_CLICK at bit 16 is the highest VF_ flag. With the KEYBD_DEVICE_ flags at bits
            /// 24 and 25, no constant here uses bits 17 to 23.
            /// </summary>
            public const uint VF_NOP = 0x00008000;
            public const uint VF_NOP_CLICK = 0x00010000;


            /// <summary>
            /// These two flags use bits 24 and 25, above every VF_ flag, so they can be ORed into
            /// the same value without collision.
            /// </summary>
            public const uint KEYBD_DEVICE_SILENT = 0x01000000;
            public const uint KEYBD_DEVICE_SILENT_REPEAT = 0x02000000;
        }

        /// <summary>
        /// Public wrappers around the native calls. Each one catches every exception, including the
        /// one raised when DirectClb.dll or an entry point cannot be loaded. It then shows a
        /// message box and returns a default (false or 0), so callers never see the exception. The
        /// default cannot be told apart from a genuine false or 0 returned by the library.
        /// </summary>
        public class Api
        {
            /// <summary>
            /// Sends a mask ORed from the CLB_BUTTON_ bits. For example, CLB_BUTTON_LEFTTRIGGER |
            /// CLB_BUTTON_RIGHTTRIGGER sends 0x1800. The result is the native bool, or false when
            /// the call threw.
            /// </summary>
            public static bool CLBSetBootableButtons(uint dwBootableButtons)
            {
                // The variable starts at false so that the catch path returns false without
                // assigning it. Every bool wrapper below follows the same pattern.
                bool bRet = false;

                try
                {
                    // DllImport binds on the first call, so a missing library shows up here and
                    // not at startup. Because nothing is remembered after a failure, every later
                    // call shows the box again.
                    bRet = dllApi.CLBSetBootableButtons(dwBootableButtons);
                }
                catch (System.Exception msg)
                {
                    // The first argument to MessageBox.Show is the text and the second is the
                    // caption, so the exception message appears as the title. Show blocks until
                    // the user closes the box, so it must run where a modal dialog is acceptable.
                    System.Windows.Forms.MessageBox.Show("Info CLBSetBootableButtons() \n DirectClb.dll Nothing",msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// C# requires a ref argument to be assigned before the call, so callers often start it
            /// at CLB_BUTTON_NONE. After a false return that zero can remain and look like a mask
            /// with no buttons set.
            /// </summary>
            public static bool CLBGetBootableButtons(ref uint pdwBootableButtons)
            {
                bool bRet = false;

                try
                {
                    // If the call throws, pdwBootableButtons keeps whatever value the caller
                    // passed in. Check the return value before trusting it.
                    bRet = dllApi.CLBGetBootableButtons(ref pdwBootableButtons);
                }
                catch (System.Exception msg)
                {
                    // Each catch puts its own method name in the text, so the box shows which
                    // wrapper failed even though all of them catch in the same way.
                    System.Windows.Forms.MessageBox.Show("Info CLBGetBootableButtons() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;

            }

            /// <summary>
            /// Sends the CLB_WAKEON_ mask as it is. For example, CLB_WAKEON_MCR |
            /// CLB_WAKEON_BLUETOOTH sends 0x0060, and sending 0 sets no wake bits.
            /// </summary>
            public static bool CLBSetWakeOnModules(uint dwWakeOnModules)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBSetWakeOnModules(dwWakeOnModules);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetWakeOnModules() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// The value written back can hold several CLB_WAKEON_ bits, so test each with &amp;
            /// rather than comparing the whole value with one constant.
            /// </summary>
            public static bool CLBGetWakeOnModules(ref uint pdwWakeOnModules)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBGetWakeOnModules(ref pdwWakeOnModules);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetWakeOnModules() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Pairs with CLBGetOffMaskTime, which returns the same two values in the same order:
            /// the key value first, then the card value.
            /// </summary>
            public static bool CLBSetOffMaskTime(uint dwKey, uint dwCard)
            {
                bool bRet = false;

                try
                {
                    // The meaning and units of the two values are decided by the native library.
                    // This wrapper passes them through unchanged.
                    bRet = dllApi.CLBSetOffMaskTime(dwKey, dwCard);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetOffMaskTime() \n DirectClb.dll Nothing", msg.Message);
                }


                return bRet;
            }

            /// <summary>
            /// One native call fills both outputs. If it throws, neither changes, so only a true
            /// return shows that both hold values from the library.
            /// </summary>
            public static bool CLBGetOffMaskTime(ref uint pdwKey, ref uint pdwCard)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBGetOffMaskTime(ref pdwKey, ref pdwCard);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetOffMaskTime() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Code placed after a call to this method may not run if the power-off takes effect
            /// before the native call returns.
            /// </summary>
            public static void CLBPowerOff()
            {
                try
                {
                    // The native call returns nothing, so a caller cannot tell whether the
                    // power-off was accepted. The only failure it can see is the message box.
                    dllApi.CLBPowerOff();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBPowerOff() \n DirectClb.dll Nothing", msg.Message);
                }

                return;
            }

            /// <summary>
            /// Disable, Enable and Get form a set. Each returns the native bool, with false also
            /// standing for a call that threw.
            /// </summary>
            public static bool CLBDisablePowerOff()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBDisablePowerOff();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBDisablePowerOff() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBEnablePowerOff()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBEnablePowerOff();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBEnablePowerOff() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// A false here may be the library's answer or the catch default, so it cannot by
            /// itself be read as the current power-off setting.
            /// </summary>
            public static bool CLBGetPowerOff()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBGetPowerOff();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetPowerOff() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// The APO calls follow the same Disable, Enable and Get pattern as the power-off calls
            /// above, each forwarding straight to its extern.
            /// </summary>
            public static bool CLBAPODisable()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBAPODisable();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBAPODisable() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBAPOEnable()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBAPOEnable();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBAPOEnable() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// As with CLBGetPowerOff, false is both a possible answer and the value returned after
            /// an exception.
            /// </summary>
            public static bool CLBAPOGet()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBAPOGet();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBAPOGet() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Takes no argument and returns nothing, so a box is the only failure a caller can
            /// observe.
            /// </summary>
            public static void CLBSoftReset()
            {
                try
                {
                    // Like CLBPowerOff, this gives no result. Any code after the call may not run
                    // if the reset takes effect.
                    dllApi.CLBSoftReset();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSoftReset() \n DirectClb.dll Nothing", msg.Message);
                }

                return;
            }

            /// <summary>
            /// The first argument takes a CLB_LED_ value. The three time values are forwarded
            /// unchanged, and the native library sets their units.
            /// </summary>
            public static bool CLBSetIndicator(uint dwLedMode, uint dwTime, uint dwOnTime, uint dwOffTime)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBSetIndicator(dwLedMode, dwTime, dwOnTime, dwOffTime);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetIndicator() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Compare the returned mode with the CLB_LED_ values using ==, since orange shares its
            /// bits with green and red.
            /// </summary>
            public static uint CLBGetIndicator()
            {
                uint dwRet = 0;

                try
                {
                    // On failure this returns 0, which is also CLB_LED_OFF. A failed read
                    // therefore looks like the LED being off.
                    dwRet = dllApi.CLBGetIndicator();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetIndicator() \n DirectClb.dll Nothing", msg.Message);
                }

                return dwRet;
            }

            /// <summary>
            /// The int result is passed back as the native side gives it, so any sign or range it
            /// uses reaches the caller unchanged. Only a thrown call replaces it with 0.
            /// </summary>
            public static int CLBCheckCharger(uint time_out)
            {
                // The result of 0 on failure cannot be told apart from a native result of 0.
                int iRet = 0;
                try
                {
                    iRet = dllApi.CLBCheckCharger(time_out);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBCheckCharger() \n DirectClb.dll Nothing", msg.Message);
                }

                return iRet;
            }

            /// <summary>
            /// Disable, Enable and Get each act on the single socket given, either TYPE_PCMCIA or
            /// TYPE_CF.
            /// </summary>
            public static bool CLBCardDetectDisable(uint socket)
            {
                bool bRet = false;

                try
                {
                    // The socket values TYPE_PCMCIA (0) and TYPE_CF (1) in Def are the ones listed
                    // for these calls.
                    bRet = dllApi.CLBCardDetectDisable(socket);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBCardDetectDisable() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBCardDetectEnable(uint socket)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBCardDetectEnable(socket);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBCardDetectEnable() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Returns the native bool for that one socket. A false can also mean the call threw,
            /// so it does not prove detection is off.
            /// </summary>
            public static bool CLBCardDetectGet(uint socket)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBCardDetectGet(socket);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBCardDetectGet() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// The bool is forwarded as it is. CLBGetFnButtons reads the setting back through its
            /// own native call.
            /// </summary>
            public static bool CLBSetFnButtons(bool bFnButtons)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBSetFnButtons(bFnButtons);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetFnButtons() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBGetFnButtons()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBGetFnButtons();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetFnButtons() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Takes one value from the CLB_BUTTON_NORMAL to CLB_BUTTON_LOCK_ALPHAS group, 0 to 5.
            /// These values count up, so ORing two of them gives another member, not both. For
            /// example, CLB_BUTTON_LOCK_NUM | CLB_BUTTON_LOCK_HIRA gives 3, which is
            /// CLB_BUTTON_LOCK_KANA.
            /// </summary>
            public static bool CLBSetInputChangeButtons(uint dwInputChangeButtons)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBSetInputChangeButtons(dwInputChangeButtons);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetInputChangeButtons() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static uint CLBGetInputChangeButtons()
            {
                // Starting from CLB_BUTTON_NORMAL means a failed call reports normal input mode,
                // not an error value.
                uint dwRet = Def.CLB_BUTTON_NORMAL;

                try
                {
                    dwRet = dllApi.CLBGetInputChangeButtons();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetInputChangeButtons() \n DirectClb.dll Nothing", msg.Message);
                }

                return dwRet;
            }

            /// <summary>
            /// Takes a bool, not one of the CLB_BUTTON_LOCK_ values. Those values go through
            /// CLBSetInputChangeButtons instead.
            /// </summary>
            public static bool CLBSetKeyLock(bool bKeyLock)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBSetKeyLock(bKeyLock);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetKeyLock() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Returns the key-lock bool, with false also standing for a failed call.
            /// </summary>
            public static bool CLBGetKeyLock()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBGetKeyLock();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetKeyLock() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Pass exactly one of CLB_CPUMODE_LOW or CLB_CPUMODE_HIGH. ORing them gives 0x0600,
            /// which names neither mode.
            /// </summary>
            public static bool CLBSetCPUMode(uint dwMode)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBSetCPUMode(dwMode);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetCPUMode() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBGetCPUMode(ref uint pdwMode)
            {
                bool bRet = false;

                try
                {
                    // On failure pdwMode is left unchanged, so start it at a value that is not
                    // CLB_CPUMODE_LOW or CLB_CPUMODE_HIGH to detect that nothing was read.
                    bRet = dllApi.CLBGetCPUMode(ref pdwMode);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetCPUMode() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// The bool is forwarded as it is. CLBGet180Rotate reads the setting back separately.
            /// </summary>
            public static bool CLBSet180Rotate(bool bRotate)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBSet180Rotate(bRotate);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSet180Rotate() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBGet180Rotate()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBGet180Rotate();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGet180Rotate() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// The extern marks the array [Out], so the marshaller copies what the native side
            /// writes back into this same array once the call returns.
            /// </summary>
            public static bool CLBGetDeviceIDCode(char[] pdwDevID)
            {
                bool bRet = false;

                try
                {
                    // The native side writes into the caller's array. The caller must size it for
                    // what the library writes. .NET chars are two bytes each.
                    bRet = dllApi.CLBGetDeviceIDCode(pdwDevID);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetDeviceIDCode() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBGetUserIDCode(ref ushort pdwUserID)
            {
                bool bRet = false;

                try
                {
                    // On failure pdwUserID keeps the caller's value.
                    bRet = dllApi.CLBGetUserIDCode(ref pdwUserID);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetUserIDCode() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Takes the same four arguments as CLBSetIndicator. The LED mode uses the CLB_LED_
            /// values.
            /// </summary>
            public static bool CLBPrepareLED(uint dwLedMode, uint dwTime, uint dwOnTime, uint dwOffTime)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBPrepareLED(dwLedMode, dwTime, dwOnTime, dwOffTime);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBPrepareLED() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Takes only the mode, one of the CLB_LED_ values. This wrapper calls the native side
            /// on its own and does not check whether CLBPrepareLED ran first, so any required order
            /// is up to the caller.
            /// </summary>
            public static bool CLBUpdateLED(uint dwLedMode)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBUpdateLED(dwLedMode);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBUpdateLED() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBGetUserDefineKey(int KeyId, uint[] UserDefineKeyBuf)
            {
                bool bRet = false;

                try
                {
                    // The buffer is owned and sized by the caller, and the native side fills it
                    // for the given KeyId from the CLB_KEY_ID_ list. A null array is passed
                    // through as it is.
                    bRet = dllApi.CLBGetUserDefineKey(KeyId, UserDefineKeyBuf);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetUserDefineKey() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBSetUserDefineKey(int KeyId, uint[] UserDefineKeyBuf)
            {
                bool bRet = false;

                try
                {
                    // The array's contents are sent to the native side for KeyId. Each entry can
                    // combine a key code with VF_ flags.
                    bRet = dllApi.CLBSetUserDefineKey(KeyId, UserDefineKeyBuf);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetUserDefineKey() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Takes only the key ID, from the CLB_KEY_ID_ list, and no buffer. A later
            /// CLBGetDefaultKey still reads the default assignment for that ID.
            /// </summary>
            public static bool CLBDeleteUserDefineKey(int KeyId)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBDeleteUserDefineKey(KeyId);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBDeleteUserDefineKey() \n DirectClb.dll Nothing", msg.Message);
                }


                return bRet;
            }

            public static bool CLBGetDefaultKey(int KeyId, uint[] DefaultKeyBuf)
            {
                bool bRet = false;

                try
                {
                    // Fills the caller's buffer with the key's default assignment, using the same
                    // layout as CLBGetUserDefineKey.
                    bRet = dllApi.CLBGetDefaultKey(KeyId, DefaultKeyBuf);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetDefaultKey() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// Get and Set user-define-key state form a pair of bool calls, both returning the
            /// native result or false after an exception.
            /// </summary>
            public static bool CLBGetUserDefineKeyState()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBGetUserDefineKeyState();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetUserDefineKeyState() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBSetUserDefineKeyState(bool State)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBSetUserDefineKeyState(State);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetUserDefineKeyState() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            /// <summary>
            /// The reset-state pair below mirrors the one above, forwarding its bool to separate
            /// native entry points.
            /// </summary>
            public static bool CLBGetResetUserDefineKeyState()
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBGetResetUserDefineKeyState();
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBGetResetUserDefineKeyState() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }

            public static bool CLBSetResetUserDefineKeyState(bool State)
            {
                bool bRet = false;

                try
                {
                    bRet = dllApi.CLBSetResetUserDefineKeyState(State);
                }
                catch (System.Exception msg)
                {
                    System.Windows.Forms.MessageBox.Show("Info CLBSetResetUserDefineKeyState() \n DirectClb.dll Nothing", msg.Message);
                }

                return bRet;
            }
        }

        /// <summary>
        /// Private, so native calls can only be reached through Api and its exception handling.
        /// Every import binds to DirectClb.dll by export name.
        /// </summary>
        private class dllApi
        {
            /// <summary>
            /// DllImportAttribute and DllImport are the same attribute, since C# lets the Attribute
            /// suffix be dropped. Setting EntryPoint explicitly keeps the binding on the export
            /// name even if the C# method is renamed.
            /// </summary>
            [DllImportAttribute("DirectClb.dll", EntryPoint = "CLBSetBootableButtons")]
            public static extern bool CLBSetBootableButtons(uint dwBootableButtons);

            [DllImportAttribute("DirectClb.dll", EntryPoint = "CLBGetBootableButtons")]
            public static extern bool CLBGetBootableButtons(ref uint pdwBootableButtons);

            [DllImport("DirectClb.dll", EntryPoint = "CLBSetWakeOnModules")]
            public static extern bool CLBSetWakeOnModules(uint dwWakeOnModules);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetWakeOnModules")]
            public static extern bool CLBGetWakeOnModules(ref uint pdwWakeOnModules);

            [DllImport("DirectClb.dll", EntryPoint = "CLBSetOffMaskTime")]
            public static extern bool CLBSetOffMaskTime(uint dwKey, uint dwCard);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetOffMaskTime")]
            public static extern bool CLBGetOffMaskTime(ref uint pdwKey, ref uint pdwCard);

            /// <summary>
            /// A void extern has no result to marshal, which is why CLBPowerOff and CLBSoftReset in
            /// Api cannot report success.
            /// </summary>
            [DllImport("DirectClb.dll", EntryPoint = "CLBPowerOff")]
            public static extern void CLBPowerOff();

            [DllImport("DirectClb.dll", EntryPoint = "CLBDisablePowerOff")]
            public static extern bool CLBDisablePowerOff();

            [DllImport("DirectClb.dll", EntryPoint = "CLBEnablePowerOff")]
            public static extern bool CLBEnablePowerOff();

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetPowerOff")]
            public static extern bool CLBGetPowerOff();

            [DllImport("DirectClb.dll", EntryPoint = "CLBAPODisable")]
            public static extern bool CLBAPODisable();

            [DllImport("DirectClb.dll", EntryPoint = "CLBAPOEnable")]
            public static extern bool CLBAPOEnable();

            [DllImport("DirectClb.dll", EntryPoint = "CLBAPOGet")]
            public static extern bool CLBAPOGet();

            [DllImport("DirectClb.dll", EntryPoint = "CLBSoftReset")]
            public static extern void CLBSoftReset();

            [DllImport("DirectClb.dll", EntryPoint = "CLBSetIndicator")]
            public static extern bool CLBSetIndicator(uint dwLedMode, uint dwTime, uint dwOnTime, uint dwOffTime);

            /// <summary>
            /// Returns a uint by value, so no marshalling of the result is involved beyond the
            /// return register.
            /// </summary>
            [DllImport("DirectClb.dll", EntryPoint = "CLBGetIndicator")]
            public static extern uint CLBGetIndicator();

            /// <summary>
            /// This is the only extern that returns an int. Its Api wrapper keeps the int type, so
            /// negative results survive.
            /// </summary>
            [DllImport("DirectClb.dll", EntryPoint = "CLBCheckCharger")]
            public static extern int CLBCheckCharger(uint time_out);

            [DllImport("DirectClb.dll", EntryPoint = "CLBCardDetectDisable")]
            public static extern bool CLBCardDetectDisable(uint socket);

            [DllImport("DirectClb.dll", EntryPoint = "CLBCardDetectEnable")]
            public static extern bool CLBCardDetectEnable(uint socket);

            [DllImport("DirectClb.dll", EntryPoint = "CLBCardDetectGet")]
            public static extern bool CLBCardDetectGet(uint socket);

            /// <summary>
            /// By default a bool parameter or return is marshalled as a four-byte Win32 BOOL. Every
            /// bool in these imports is handled that way because none sets MarshalAs.
            /// </summary>
            [DllImport("DirectClb.dll", EntryPoint = "CLBSetFnButtons")]
            public static extern bool CLBSetFnButtons(bool bFnButtons);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetFnButtons")]
            public static extern bool CLBGetFnButtons();

            [DllImport("DirectClb.dll", EntryPoint = "CLBSetInputChangeButtons")]
            public static extern bool CLBSetInputChangeButtons(uint dwInputChangeButtons);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetInputChangeButtons")]
            public static extern uint CLBGetInputChangeButtons();

            [DllImport("DirectClb.dll", EntryPoint = "CLBSetKeyLock")]
            public static extern bool CLBSetKeyLock(bool bKeyLock);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetKeyLock")]
            public static extern bool CLBGetKeyLock();

            [DllImport("DirectClb.dll", EntryPoint = "CLBSetCPUMode")]
            public static extern bool CLBSetCPUMode(uint dwMode);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetCPUMode")]
            public static extern bool CLBGetCPUMode(ref uint pdwMode);

            [DllImport("DirectClb.dll", EntryPoint = "CLBSet180Rotate")]
            public static extern bool CLBSet180Rotate(bool bRotate);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGet180Rotate")]
            public static extern bool CLBGet180Rotate();

            /// <summary>
            /// [Out] tells the marshaller to copy the array's contents back after the call. Without
            /// it, changes made by the native side to a converted array would not reach the caller.
            /// </summary>
            [DllImport("DirectClb.dll", EntryPoint = "CLBGetDeviceIDCode")]
            public static extern bool CLBGetDeviceIDCode([Out] char[] pdwDevID);

            /// <summary>
            /// ref ushort passes the address of a 16-bit value, so the native side writes two bytes
            /// into the caller's variable.
            /// </summary>
            [DllImport("DirectClb.dll", EntryPoint = "CLBGetUserIDCode")]
            public static extern bool CLBGetUserIDCode(ref ushort pdwUserID);

            [DllImport("DirectClb.dll", EntryPoint = "CLBPrepareLED")]
            public static extern bool CLBPrepareLED(uint dwLedMode, uint dwTime, uint dwOnTime, uint dwOffTime);

            [DllImport("DirectClb.dll", EntryPoint = "CLBUpdateLED")]
            public static extern bool CLBUpdateLED(uint dwLedMode);

            /// <summary>
            /// A uint[] is blittable, so the marshaller pins it and passes a pointer to its first
            /// element. What the native side writes lands directly in the caller's array without
            /// [Out].
            /// </summary>
            [DllImport("DirectClb.dll", EntryPoint = "CLBGetUserDefineKey")]
            public static extern bool CLBGetUserDefineKey(int KeyId, uint[] UserDefineKeyBuf);

            /// <summary>
            /// The same pinned pointer is used here, so the native side reads the caller's entries
            /// in place for the given key ID.
            /// </summary>
            [DllImport("DirectClb.dll", EntryPoint = "CLBSetUserDefineKey")]
            public static extern bool CLBSetUserDefineKey(int KeyId, uint[] UserDefineKeyBuf);

            [DllImport("DirectClb.dll", EntryPoint = "CLBDeleteUserDefineKey")]
            public static extern bool CLBDeleteUserDefineKey(int KeyId);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetDefaultKey")]
            public static extern bool CLBGetDefaultKey(int KeyId, uint[] DefaultKeyBuf);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetUserDefineKeyState")]
            public static extern bool CLBGetUserDefineKeyState();

            [DllImport("DirectClb.dll", EntryPoint = "CLBSetUserDefineKeyState")]
            public static extern bool CLBSetUserDefineKeyState(bool State);

            [DllImport("DirectClb.dll", EntryPoint = "CLBGetResetUserDefineKeyState")]
            public static extern bool CLBGetResetUserDefineKeyState();

            /// <summary>
            /// This is the last import. Each extern here has exactly one Api wrapper above that
            /// calls it.
            /// </summary>
            [DllImport("DirectClb.dll", EntryPoint = "CLBSetResetUserDefineKeyState")]
            public static extern bool CLBSetResetUserDefineKeyState(bool State);
        }
    }
}
