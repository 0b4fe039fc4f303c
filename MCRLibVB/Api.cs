/*
 * Exposes the native MCRLib functions to managed code through a private nested class of P/Invoke
 * declarations and public static methods that forward to them one to one. No state is kept on the
 * managed side, so any order of calls the library needs is up to the caller. Reading is split into
 * seven overloads, one for each non-empty choice among the three data tracks. A track the caller
 * leaves out reaches the native side as a null pointer rather than a buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace MCRLibVB {
	public class Api {
		/// <summary>
		/// Holds the raw extern declarations and is private, so callers reach the library only
		/// through the public wrappers below. ExactSpelling makes the runtime look up each export
		/// by the exact name given, without trying A or W suffixes. SetLastError lets
		/// Marshal.GetLastWin32Error report the native error code on the same thread after a failed
		/// call.
		/// </summary>
		private class dllApi {
			/// <summary>
			/// The bool return uses the default Win32 BOOL marshalling, a four-byte value in which
			/// any non-zero result maps to true.
			/// </summary>
			[DllImport("MCRLib", EntryPoint = "MCROpen", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCROpen(IntPtr hWnd);

			[DllImport("MCRLib", EntryPoint = "MCRClose", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRClose();

			/// <summary>
			/// All seven MCRRead declarations bind to the same native export and differ only in
			/// which track arguments are typed as arrays. With CharSet.Ansi each char element
			/// crosses as one ANSI byte, and [Out] copies what the native side wrote back into the
			/// caller's array, whose length the caller chooses. Each matching status is a ref int,
			/// so the native side writes that track's result straight into the caller's variable.
			/// </summary>
			[DllImport("MCRLib", EntryPoint = "MCRRead", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRRead([Out] char[] DataJIS2, [Out] char[] DataISO1, [Out] char[] DataISO2, IntPtr DataReserved,
			                           ref int StatusJIS2, ref int StatusISO1, ref int StatusISO2, IntPtr StatusReserved);

			/// <summary>
			/// Three tracks give 2^3 - 1 = 7 non-empty subsets, hence seven declarations; here JIS2
			/// is left out, so both its data and its status go as IntPtr.
			/// </summary>
			[DllImport("MCRLib", EntryPoint = "MCRRead", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRRead(IntPtr DataJIS2,                   [Out] char[] DataISO1, [Out] char[] DataISO2, IntPtr DataReserved,
			                           IntPtr StatusJIS2,    ref int StatusISO1, ref int StatusISO2, IntPtr StatusReserved);

			[DllImport("MCRLib", EntryPoint = "MCRRead", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRRead([Out] char[] DataJIS2,    IntPtr DataISO1,          [Out] char[] DataISO2, IntPtr DataReserved,
			                           ref int StatusJIS2, IntPtr StatusISO1,    ref int StatusISO2, IntPtr StatusReserved);

			[DllImport("MCRLib", EntryPoint = "MCRRead", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRRead([Out] char[] DataJIS2,    [Out] char[] DataISO1,          IntPtr DataISO2, IntPtr DataReserved,
			                           ref int StatusJIS2, ref int StatusISO1,    IntPtr StatusISO2, IntPtr StatusReserved);

			[DllImport("MCRLib", EntryPoint = "MCRRead", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRRead(IntPtr DataJIS2,    IntPtr DataISO1,          [Out] char[] DataISO2, IntPtr DataReserved, 
			                           IntPtr StatusJIS2,    IntPtr StatusISO1,    ref int StatusISO2, IntPtr StatusReserved);

			[DllImport("MCRLib", EntryPoint = "MCRRead", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRRead(IntPtr DataJIS2,    [Out] char[] DataISO1,          IntPtr DataISO2, IntPtr DataReserved,
			                           IntPtr StatusJIS2,    ref int StatusISO1,    IntPtr StatusISO2, IntPtr StatusReserved);

			[DllImport("MCRLib", EntryPoint = "MCRRead", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRRead([Out] char[] DataJIS2,    IntPtr DataISO1,          IntPtr DataISO2, IntPtr DataReserved,
			                           ref int StatusJIS2, IntPtr StatusISO1,    IntPtr StatusISO2, IntPtr StatusReserved);

			[DllImport("MCRLib", EntryPoint = "MCRSelectTrack", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRSelectTrack(int dwTargetTrack);

			[DllImport("MCRLib", EntryPoint = "MCRSetEventNotification", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRSetEventNotification(bool bEnable);

			[DllImport("MCRLib", EntryPoint = "MCRGetEventNotification", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRGetEventNotification();

			[DllImport("MCRLib", EntryPoint = "MCRGetStatus", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern int MCRGetStatus();

			[DllImport("MCRLib", EntryPoint = "MCRSetAutoPowerOff", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRSetAutoPowerOff(int dwTime);

			/// <summary>
			/// Returns nothing, so the value comes back only through the ref argument, which is
			/// marshalled both in and out.
			/// </summary>
			[DllImport("MCRLib", EntryPoint = "MCRGetAutoPowerOff", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern void MCRGetAutoPowerOff(ref int dwTime);

			[DllImport("MCRLib", EntryPoint = "MCRResume", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern void MCRResume();
			[DllImport("MCRLib", EntryPoint = "MCRDummyInterrupt", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
			public static extern bool MCRDummyInterrupt();
		}


		/// <summary>
		/// Every member is static, so an instance carries no state.
		/// </summary>
		public Api() { }


		public static bool MCROpen(IntPtr hWnd) {
			return dllApi.MCROpen(hWnd);
		}

		public static bool MCRClose() {
			return dllApi.MCRClose();
		}

		/// <summary>
		/// In this and every other MCRRead wrapper, DataReserved and StatusReserved are accepted
		/// but ignored, and IntPtr.Zero is passed in their place.
		/// </summary>
		public static bool MCRRead(char[] DataJIS2, char[] DataISO1, char[] DataISO2, IntPtr DataReserved,
		                    ref int StatusJIS2, ref int StatusISO1, ref int StatusISO2, IntPtr StatusReserved) {
			return dllApi.MCRRead(DataJIS2, DataISO1, DataISO2, IntPtr.Zero,
			                      ref StatusJIS2, ref StatusISO1, ref StatusISO2, IntPtr.Zero);
		}

		/// <summary>
		/// The IntPtr arguments for a skipped track are ignored as well. Whatever the caller
		/// passes, IntPtr.Zero reaches the native side, so leaving out a track always means a null
		/// buffer and a null status pointer. The compiler picks this overload when the caller
		/// supplies IntPtr values for JIS2.
		/// </summary>
		public static bool MCRRead(IntPtr DataJIS2, char[] DataISO1, char[] DataISO2, IntPtr DataReserved,
		                    IntPtr StatusJIS2, ref int StatusISO1, ref int StatusISO2, IntPtr StatusReserved) {
			return dllApi.MCRRead(IntPtr.Zero, DataISO1, DataISO2, IntPtr.Zero,
			                      IntPtr.Zero, ref StatusISO1, ref StatusISO2, IntPtr.Zero);
		}

		public static bool MCRRead(char[] DataJIS2, IntPtr DataISO1, char[] DataISO2, IntPtr DataReserved,
		                    ref int StatusJIS2, IntPtr StatusISO1, ref int StatusISO2, IntPtr StatusReserved) {
			return dllApi.MCRRead(DataJIS2, IntPtr.Zero, DataISO2, IntPtr.Zero,
			                      ref StatusJIS2, IntPtr.Zero, ref StatusISO2, IntPtr.Zero);
		}

		public static bool MCRRead(char[] DataJIS2, char[] DataISO1, IntPtr DataISO2, IntPtr DataReserved,
		                    ref int StatusJIS2, ref int StatusISO1, IntPtr StatusISO2, IntPtr StatusReserved) {
			return dllApi.MCRRead(DataJIS2, DataISO1, IntPtr.Zero, IntPtr.Zero,
			                      ref StatusJIS2, ref StatusISO1, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// Only the ISO2 buffer and status are live here; a caller who wants a single track picks
		/// the overload in which that track alone is an array.
		/// </summary>
		public static bool MCRRead(IntPtr DataJIS2, IntPtr DataISO1, char[] DataISO2, IntPtr DataReserved, 
		                    IntPtr StatusJIS2, IntPtr StatusISO1, ref int StatusISO2, IntPtr StatusReserved) {
			return dllApi.MCRRead(IntPtr.Zero, IntPtr.Zero, DataISO2, IntPtr.Zero,
			                      IntPtr.Zero, IntPtr.Zero, ref StatusISO2, IntPtr.Zero);
		}

		public static bool MCRRead(IntPtr DataJIS2, char[] DataISO1, IntPtr DataISO2, IntPtr DataReserved,
		                    IntPtr StatusJIS2, ref int StatusISO1, IntPtr StatusISO2, IntPtr StatusReserved) {
			return dllApi.MCRRead(IntPtr.Zero, DataISO1, IntPtr.Zero, IntPtr.Zero,
			                      IntPtr.Zero, ref StatusISO1, IntPtr.Zero, IntPtr.Zero);
		}

		public static bool MCRRead(char[] DataJIS2, IntPtr DataISO1, IntPtr DataISO2, IntPtr DataReserved,
		                    ref int StatusJIS2, IntPtr StatusISO1, IntPtr StatusISO2, IntPtr StatusReserved) {
			return dllApi.MCRRead(DataJIS2, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero,
			                      ref StatusJIS2, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
		}

		public static bool MCRSelectTrack(int dwTargetTrack) {
			return dllApi.MCRSelectTrack(dwTargetTrack);
		}

		public static bool MCRSetEventNotification(bool bEnable) {
			return dllApi.MCRSetEventNotification(bEnable);
		}

		public static bool MCRGetEventNotification() {
			return dllApi.MCRGetEventNotification();
		}

		public static int MCRGetStatus() {
			return dllApi.MCRGetStatus();
		}

		public static bool MCRSetAutoPowerOff(int dwTime) {
			return dllApi.MCRSetAutoPowerOff(dwTime);
		}

		public static void MCRGetAutoPowerOff(ref int dwTime) {
			dllApi.MCRGetAutoPowerOff(ref dwTime);
		}

		public static void MCRResume() {
			dllApi.MCRResume();
		}

		public static bool MCRDummyInterrupt()
		{
			return dllApi.MCRDummyInterrupt();
		}
	}
}
