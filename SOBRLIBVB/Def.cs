/*
 * Holds the library's numeric constants: status values with one bit per condition, so several can
 * be combined and tested with a bitwise AND, plus receive result bytes and a window message
 * number.
 */
namespace SOBRLIBVB
{
    public class Def
    {
        public const int SOBR_OK = 0x00000000;
        public const int SOBR_RECV_OVERRUN = 0x00000001;
        public const int SOBR_BUFF_OVERRUN = 0x00000002;
        public const int SOBR_PARITY_ERR = 0x00000004;
        public const int SOBR_FRAME_ERR = 0x00000008;
        public const int SOBR_BREAK = 0x00000010;
        public const int SOBR_SEND_FULL = 0x00000100;
        public const int SOBR_IO_ERROR = 0x00000400;
        public const int SOBR_MDOE_ERROR = 0x00008000;
        public const int SOBR_DATA_READING = 0x10000000;
        public const int SOBR_SEND_ERR = 0x20000000;
        public const int SOBR_ERROR = 0x40000000;
        /// <summary>
        /// The unchecked cast is required because 0x80000000 exceeds int.MaxValue; it becomes
        /// int.MinValue, the sign bit.
        /// </summary>
        public const int SOBR_BUFF_FULL = unchecked((int)0x80000000);
        public const byte RECV_NODATA = 0;
        public const byte RECV_NORMAL = 1;
        public const byte RECV_ERROR = 0xFF;
        public const int WM_SOBR_RECEIVING = 0x0950;
    }
}
