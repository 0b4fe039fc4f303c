/*
 * Wraps the native functions exported by sobrlib.dll for managed callers. A private nested class
 * holds the P/Invoke declarations, and each public static method forwards its arguments unchanged
 * and returns the native result as is. No state is kept on the managed side. Because every import
 * sets SetLastError, a caller can read the native error with Marshal.GetLastWin32Error immediately
 * after a failed call.
 */
using System.Runtime.InteropServices;
namespace SOBRLIBVB
{
    public class Api
    {
        /// <summary>
        /// ExactSpelling binds each import to the exact export name, so no A or W suffixed variant
        /// is searched; CharSet.Ansi has no effect here because no parameter is a string.
        /// </summary>
        private class dllApi
        {
            [DllImport("sobrlib.dll", EntryPoint = "SOBROpen", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern bool SOBROpen(System.IntPtr hwnd);
            [DllImport("sobrlib.dll", EntryPoint = "SOBRClose", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern bool SOBRClose();
            [DllImport("sobrlib.dll", EntryPoint = "SOBR9650Send", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern bool SOBR9650Send(byte[] pData);
            [DllImport("sobrlib.dll", EntryPoint = "SOBR9656Send", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern bool SOBR9656Send(byte[] pDataBuf);
            [DllImport("sobrlib.dll", EntryPoint = "SOBRReceive", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern byte SOBRReceive(byte[] pDataBuf);
            [DllImport("sobrlib.dll", EntryPoint = "SOBRStatus", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern int SOBRStatus(ref byte Size);
            [DllImport("sobrlib.dll", EntryPoint = "SOBRClear", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern bool SOBRClear();
            [DllImport("sobrlib.dll", EntryPoint = "SOBRSetEventNotification", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern bool SOBRSetEventNotification(bool bEnable);
            [DllImport("sobrlib.dll", EntryPoint = "SOBRGetEventNotification", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
            public static extern bool SOBRGetEventNotification();
        } // class dllApi

        public static bool SOBROpen(System.IntPtr hwnd)
        {
            return dllApi.SOBROpen(hwnd);
        }

        public static bool SOBRClose()
        {
            return dllApi.SOBRClose();
        }

        public static bool SOBR9650Send(byte[] pData)
        {
            return dllApi.SOBR9650Send(pData);
        }

        public static bool SOBR9656Send(byte[] pDataBuf)
        {
            return dllApi.SOBR9656Send(pDataBuf);
        }

        public static byte SOBRReceive(byte[] pDataBuf)
        {
            return dllApi.SOBRReceive(pDataBuf);
        }

        public static int SOBRStatus(ref byte Size)
        {
            return dllApi.SOBRStatus(ref Size);
        }

        public static bool SOBRClear()
        {
            return dllApi.SOBRClear();
        }

        public static bool SOBRSetEventNotification(bool bEnable)
        {
            return dllApi.SOBRSetEventNotification(bEnable);
        }

        public static bool SOBRGetEventNotification()
        {
            return dllApi.SOBRGetEventNotification();
        }
    }
}
