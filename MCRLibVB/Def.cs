/*
 * Integer constants for use with the library calls: plain result codes, single-bit error flags and
 * track selectors.
 */
namespace MCRLibVB {
  public class Def {
    public const int MCR_NO_DATA = 0;
    public const int MCR_DATA_SUCCESS = 1;

    /// <summary>
    /// Each error value is a distinct bit, so a combined value splits back uniquely; for example,
    /// 0x0000000C is MCR_BUFFER_FULL_ERR (0x4) plus MCR_DATASHORT_ERR (0x8), tested with a bitwise
    /// AND.
    /// </summary>
    public const int MCR_BUFFER_FULL_ERR = 0x00000004;
    public const int MCR_DATASHORT_ERR = 0x00000008;
    public const int MCR_DATA_ERR1 = 0x00000010;
    public const int MCR_DATA_ERR2 = 0x00000020;
    public const int MCR_PULSE_ERR1 = 0x00000040;
    public const int MCR_PULSE_ERR2 = 0x00000080;
    public const int MCR_TIMEOUT_ERR = 0x00000100;
    public const int MCR_CARDSPEED_ERR1 = 0x00000200;
    public const int MCR_CARDSPEED_ERR2 = 0x00000400;
    public const int MCR_PARITY_ERR = 0x00000800;
    public const int MCR_STX_NOTFOUND = 0x00001000;
    public const int MCR_ETX_NOTFOUND = 0x00002000;
    public const int MCR_PACKET_LCR_ERR = 0x00004000;

    public const int MCR_AUTO_TIMER_OFF = 0x00100000;

    public const int MCR_DATA_ERROR = -1;

    public const int ALL_TRACK = 0;
    public const int ISO1_TRACK = 1;
    /// <summary>
    /// The ISO3 names reuse the ISO1 values 1, 4 and 5, so code receiving one of these numbers
    /// cannot tell which name was meant.
    /// </summary>
    public const int ISO3_TRACK = 1;
    public const int ISO2_TRACK = 2;
    public const int JIS2_TRACK = 3;
    public const int ISO1_ISO2_TRACK = 4;
    public const int ISO3_ISO2_TRACK = 4;
    public const int ISO1_JIS2_TRACK = 5;
    public const int ISO3_JIS2_TRACK = 5;
    public const int ISO2_JIS2_TRACK = 6;
  }
}
