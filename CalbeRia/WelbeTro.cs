/*
 * Wraps the native BCD decimal arithmetic library DirectBCD.dll for managed callers. Each Api
 * method flattens its BCD_DATA operands into 14-byte arrays with inCall.bcdToArray and passes them
 * to the matching dllApi import. It then rebuilds the caller-supplied output object from the array
 * the DLL filled, using inCall.arrayToBcd. The packed layout is one exponent byte, then one byte
 * with the leading digit in its high nibble and a sign flag in its low nibble, then twelve
 * mantissa bytes. The wrapper keeps no state of its own, and the rounding mode from bcd_accuracy
 * is handed straight to the DLL.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CalbeRia
{
	public class WelbeTro
	{
		/// <summary>
		/// Among these constants, only BCD_PLUS and BCD_MINUS are read by the conversion code
		/// below, as the values stored in BCD_DATA.sign.
		/// </summary>
		public class Def
		{

			public const int BCD_PLUS = 1;	// 正数
			public const int BCD_MINUS = -1;// 負数

			/* エラーの種類 */
			public const int BCD_NOERROR   = 0;	// エラーなし
			public const int BCD_PARAERR   = 1;	// 引数のエラー
			public const int BCD_OVERFLOW  = 13;// オーバーフロー(上限は＋９９９９Ｅ１２７)
			public const int BCD_MATHERR   = 14;// 例外処理(カレント数値を0に設定)
			public const int BCD_DOMAIN    = 16;// log -5 または -5^0.5のとき発生
			public const int BCD_STRERR    = 32;// 文字列に"e"混入時発生
			public const int BCD_VALUERR   = 33;// ０で除算しようとした時に発生

			/* bcdのサイズ */
			public const int BCD_SINGLE = 8;	// 計算精度＋－９４７Ｅ３０
			public const int BCD_DOUBLE = 14;	// 計算精度＋－９９９９Ｅ１２７

			/* 丸めモード */
			public const int R_UP = 1;			// 切り上げ
			public const int R_DOWN = 2;		// 切り捨て
			public const int R_4DOWN5UP = 3;	// 四捨五入
		}

		public class Api
		{
			/// <summary>
			/// Size of every native operand buffer: one exponent byte, one sign-and-leading-digit
			/// byte and twelve mantissa bytes, matching the offsets inCall writes and reads.
			/// </summary>
			private const int BCDDATA_SIZE = 14;

			/// <summary>
			/// Each arithmetic wrapper has this shape. Operands go into fresh arrays, the DLL
			/// writes into a separate output array, and only then is the output object overwritten,
			/// so passing one BCD_DATA as both input and output is harmless. The object passed in
			/// as output is returned, not a new one, and a null output throws inside arrayToBcd.
			/// </summary>
			public static BCD_DATA bcd_abs(BCD_DATA valueX, BCD_DATA absolute)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayAbsolute = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_abs(bArrayX, bArrayAbsolute);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayAbsolute, absolute);

				return absolute;
			}

			/// <summary>
			/// Two-operand form of the same pattern: valueX and valueY are packed in that order,
			/// and the IntPtr the import returns is dropped.
			/// </summary>
			public static BCD_DATA bcd_add(BCD_DATA valueX, BCD_DATA valueY, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayY = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);
				inCall.bcdToArray(valueY, bArrayY);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_add(bArrayX, bArrayY, bArrayResult );

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			public static BCD_DATA bcd_add2(BCD_DATA valueX, BCD_DATA valueY, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayY = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);
				inCall.bcdToArray(valueY, bArrayY);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_add2(bArrayX, bArrayY, bArrayResult );

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			/// <summary>
			/// The string gets an explicit NUL appended so the DLL receives a terminated ASCII
			/// buffer. Encoding.ASCII turns non-ASCII characters into '?', and a null str yields
			/// only the terminator because string concatenation treats null as empty.
			/// </summary>
			public static void bcd_atobcd(string str, BCD_DATA result)
			{
				byte[] bArrayResult = new byte[BCDDATA_SIZE];
			
				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_atobcd(Encoding.ASCII.GetBytes(str + "\0"), bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

			}

			public static void bcd_bcdtoa(BCD_DATA valueX, ref string restring, int strsize)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				// One byte more than the strsize the DLL is told about, leaving room for a
				// terminator after a full-length result.
				byte[] bArrayRestring = new byte[strsize + 1];
				int i = 0;

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_bcdtoa(bArrayX, bArrayRestring, strsize);

				/* 文字列の長さを取得 */
				for (i = 0; i < strsize; i++)
				{
					// Stops at the first NUL: setting strsize to its index also ends the loop,
					// since the next test i < strsize fails. For example, with strsize 20 and a
					// buffer holding "-1.5" then NUL, the NUL at index 4 sets strsize to 4. If no
					// NUL appears in the first strsize bytes, the whole length is kept.
					if (bArrayRestring[i] == '\0')
					{	
						strsize = i;
					}
				}
				
				// Decodes only the bytes before the terminator; with strsize 0 the loop never runs
				// and restring becomes empty.
				restring = Encoding.ASCII.GetString(bArrayRestring, 0, strsize);
			}

			public static BCD_DATA bcd_div(BCD_DATA valueX, BCD_DATA valueY, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayY = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);
				inCall.bcdToArray(valueY, bArrayY);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_div(bArrayX, bArrayY, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			public static BCD_DATA bcd_div2(BCD_DATA valueX, BCD_DATA valueY, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayY = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);
				inCall.bcdToArray(valueY, bArrayY);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_div2(bArrayX, bArrayY, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			public static BCD_DATA bcd_log10(BCD_DATA valueX, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_log10(bArrayX, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			public static int bcd_matherr(bcd_exception except)
			{
				// No byte conversion here: the runtime marshals the bcd_exception object from its
				// field layout, and the DLL's int is returned unchanged.
				return WelbeTro.dllApi.bcd_matherr(except);
			}

			public static BCD_DATA bcd_modfint(BCD_DATA valueX, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_modfint(bArrayX, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			public static BCD_DATA bcd_modflow(BCD_DATA valueX, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_modflow(bArrayX, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			/// <summary>
			/// The copy goes through the DLL rather than managed code, so dst receives whatever the
			/// DLL writes after the pack-and-unpack round trip; dst is the object returned.
			/// </summary>
			public static BCD_DATA bcd_mov(BCD_DATA src, BCD_DATA dst)
			{
				byte[] bArraySrc = new byte[BCDDATA_SIZE];
				byte[] bArrayDst = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(src, bArraySrc);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_mov(bArraySrc, bArrayDst);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayDst, dst);

				return dst;
			}

			public static BCD_DATA bcd_mul(BCD_DATA valueX, BCD_DATA valueY, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayY = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);
				inCall.bcdToArray(valueY, bArrayY);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_mul(bArrayX, bArrayY, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			public static BCD_DATA bcd_mul2(BCD_DATA valueX, BCD_DATA valueY, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayY = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);
				inCall.bcdToArray(valueY, bArrayY);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_mul2(bArrayX, bArrayY, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			public static BCD_DATA bcd_pow(BCD_DATA valueX, BCD_DATA valueY, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayY = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);
				inCall.bcdToArray(valueY, bArrayY);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_pow(bArrayX, bArrayY, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			public static int bcd_sign(BCD_DATA valueX)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);

				// Unlike the other wrappers, this one returns the DLL's int directly and fills no
				// output object; valueX is only read.
				return WelbeTro.dllApi.bcd_sign(bArrayX);
			}

			public static BCD_DATA bcd_sub(BCD_DATA valueX, BCD_DATA valueY, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayY = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);
				inCall.bcdToArray(valueY, bArrayY);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_sub(bArrayX, bArrayY, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			public static BCD_DATA bcd_sub2(BCD_DATA valueX, BCD_DATA valueY, BCD_DATA result)
			{
				byte[] bArrayX = new byte[BCDDATA_SIZE];
				byte[] bArrayY = new byte[BCDDATA_SIZE];
				byte[] bArrayResult = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);
				inCall.bcdToArray(valueY, bArrayY);

				/* 関数呼び出し */
				WelbeTro.dllApi.bcd_sub2(bArrayX, bArrayY, bArrayResult);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayResult, result);

				return result;
			}

			/// <summary>
			/// エラー発生時の丸め方式を指定する関数
			/// </summary>
			/// <param name="mode">
			/// R_UP:切り上げ
			/// R_DOWN:切り捨て
			/// R_4DOWN5UP:4捨5入
			/// </param>
			public static void bcd_accuracy(int mode)
			{
				// The mode is forwarded without any check, so values other than R_UP, R_DOWN or
				// R_4DOWN5UP also reach the library.
				WelbeTro.dllApi.bcd_accuracy(mode);
			}

			/// <summary>
			/// 指定された丸め方式によって、指定された桁数を丸める
			/// </summary>
			/// <param name="valueX">扱う数値($ｱﾄﾞﾚｽ渡し可能)</param>
			/// <param name="keta">丸める桁</param>
			/// <param name="mode">
			/// R_UP:切り上げ
			/// R_DOWN:切り捨て
			/// R_4DOWN5UP:4捨5入
			/// </param>
			public static BCD_DATA bcd_round(BCD_DATA valueX, int keta, int mode)
			{
				// Rounding works in place: the same array is the DLL's input and output. The
				// rounded bytes are written back into valueX itself, which is then returned, so
				// the caller's operand changes.
				byte[] bArrayX = new byte[BCDDATA_SIZE];

				/* 構造体BCD_DATAからバイト配列に転送 */
				inCall.bcdToArray(valueX, bArrayX);

				WelbeTro.dllApi.bcd_round(bArrayX, keta, mode);

				/* バイト配列から構造体BCD_DATAに転送 */
				inCall.arrayToBcd(bArrayX, valueX);

				return valueX;
			}
		}

		/// <summary>
		/// DLLの内部で、構造体、配列、バイト配列の相互変換を行うクラス
		/// </summary>
		private class inCall
		{
			/// <summary>
			/// Keeps only the low eight bits when an int field is packed into one byte.
			/// </summary>
			private const int BYTE_MASKS = 0xFF;

			/* 正負を表すフラグ */
			private const byte POSITIVESIGN = 0x1;
			/// <summary>
			/// bcdToArray writes 0x1 for a sign equal to 1 and 0xF for any other sign. arrayToBcd
			/// treats only a low nibble of exactly 0xF as negative.
			/// </summary>
			private const byte NEGATIVESIGN = 0xF;
			/// <summary>
			/// Mantissa length in bytes; the packed array holds it at offsets 2 to 13.
			/// </summary>
			private const int  BCDKASU_MAX = 12;

			/// <summary>
			/// 構造体を配列にして、さらにバイトに変換する関数
			/// </summary>
			/// <param name="bcd">構造体クラス</param>
			/// <param name="bArray">配列の戻り値</param>
			public static void bcdToArray(BCD_DATA bcd, byte[] bArray)
			{
				/* 指数部を格納 */
				bArray[0] = (byte)(bcd.exp & BYTE_MASKS);

				/* 正負部を格納 */
				int work = (BYTE_MASKS & bcd.seisu);
				// The exponent above keeps only its low byte, so -3 is stored as 0xFD and values
				// outside -128..127 wrap. seisu moves into the high nibble by multiplying by 16:
				// seisu 5 gives 0x50, and with sign -1 the byte becomes 0x5F. A seisu above 15
				// loses bits in the byte cast, so 17 * 16 = 272 becomes 0x10.
				if (work == 0)
				{
					bArray[1] = 0x00;
				}
				else
				{
					work *= 16;
					bArray[1] = (byte)work;
				}
				// The comparison is against the byte 0x1, which equals Def.BCD_PLUS, so a sign of
				// 0 or any value other than 1 is packed as negative.
				if (bcd.sign == POSITIVESIGN)
				{
					bArray[1] |= POSITIVESIGN;
				}
				else
				{
					bArray[1] |= NEGATIVESIGN;
				}

				/* 仮数部を格納 */
				int	 indexNum, j;

				// Copies at most twelve mantissa bytes and zero-fills the rest, so a shorter kasu
				// is padded and bytes past index 11 are ignored; a null kasu throws here.
				indexNum = bcd.kasu.Length;
				j = 2;
				for (int i = 0; i < BCDKASU_MAX; i++)
				{
					if( i < indexNum){
						bArray[j] = bcd.kasu[i];
					}
					else{
						bArray[j] = 0;
					}	
					j++;
				}
			}  

			/// <summary>
			/// バイトを配列にして、さらに構造体に変換する関数
			/// </summary>
			/// <param name="bArray">バイト配列</param>
			/// <param name="bcd">構造体クラスの戻り値</param>
			public static void arrayToBcd(byte[] bArray, BCD_DATA bcd)
			{
				/* 指数部を構造体に格納 */
				if((bArray[0] & 0x80) == 0x80){
					// Sign-extends the exponent byte, since -128 has every bit from bit 7 upward
					// set. For example, 0xFD becomes -3, so exponents from -128 to 127 survive a
					// pack-and-unpack round trip.
					bcd.exp = -128;
					bcd.exp |= bArray[0];
				}
				else{
					bcd.exp = bArray[0];
				}
			   
				/* 正負部を格納 */
				byte work = bArray[1];
				// Integer division by 16 keeps only the high nibble as the leading digit, so 0x5F
				// gives seisu 5.
				work /= 16;
				bcd.seisu = work;
				work = bArray[1];
				// Only a low nibble of exactly 0xF reads as negative; 0x1 or any other nibble
				// yields BCD_PLUS.
				if ((work & NEGATIVESIGN) == NEGATIVESIGN)
				{
					bcd.sign = Def.BCD_MINUS;
				}
				else
				{
					bcd.sign = Def.BCD_PLUS;
				}

				/* 仮数部を格納 */
				byte[] kasu = new byte[BCDKASU_MAX];
				for (int i = 0, j = 2; i < BCDKASU_MAX; i++)
				{
					kasu[i] = bArray[j];
					j++;
				}
				// A new array replaces kasu, so an array the caller still holds from before is
				// left unmodified, and kasu always ends up exactly twelve bytes long.
				bcd.kasu = kasu;
			}
		}

		/// <summary>
		/// DLLの関数API用　クラス
		/// DirectBCD.dll
		/// </summary>
		private class dllApi
		{
			/// <summary>
			/// The runtime passes each managed byte array as a pointer to its first element. The
			/// DLL reads operands from these arrays and writes results into them, which is why
			/// every Api method supplies pre-sized 14-byte buffers.
			/// </summary>
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_abs(byte[] valueX, byte[] absolute);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_add(byte[] valueX, byte[] valueY, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_add2(byte[] valueX, byte[] valueY, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern void bcd_atobcd(byte[] str, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern void bcd_bcdtoa(byte[] valueX, byte[] restring, int strsize);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_div(byte[] valueX, byte[] valueY, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_div2(byte[] valueX, byte[] valueY, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_log10(byte[] valueX, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern int bcd_matherr(bcd_exception except);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_modfint(byte[] valueX, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_modflow(byte[] valueX, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_mov(byte[] src, byte[] dst);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_mul(byte[] valueX, byte[] valueY, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_mul2(byte[] valueX, byte[] valueY, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_pow(byte[] valueX, byte[] valueY, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern int bcd_sign(byte[] valueX);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_sub(byte[] valueX, byte[] valueY, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_sub2(byte[] valueX, byte[] valueY, byte[] result);
			[DllImport("DirectBCD.dll")]
			public static extern void bcd_accuracy(int mode);
			[DllImport("DirectBCD.dll")]
			public static extern IntPtr bcd_round(byte[] valueX, int keta, int mode);
		}

		/// <summary>
		/// Managed form of a BCD number. It is not passed to the DLL directly but always converted
		/// by inCall, so its declared layout does not shape the native bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class BCD_DATA
		{
			public int exp = 0;              // 指数部
			public int sign = Def.BCD_PLUS;  // 符号　1：＋，－1：－
			public byte seisu = 0;           // 整数部1桁目
			public byte[] kasu = new byte[12];         // 整数部2桁目～11桁目
		}

		/// <summary>
		/// The only class handed to the DLL as a structure, by bcd_matherr. arg1 and arg2 are raw
		/// pointers, so whatever they point at must stay valid while the DLL uses it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class bcd_exception
		{
			public int type = 0;			// 例外の種類
			public string name = null;		// 関数名
			public IntPtr arg1 = IntPtr.Zero;		// 入力値１:$アドレス(バイトポインタ)を渡す
			public IntPtr arg2 = IntPtr.Zero;		// 入力値２:$アドレス(バイトポインタ)を渡す
		}
	}
}
