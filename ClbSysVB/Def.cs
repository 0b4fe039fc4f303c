namespace ClbSysVB
{
    /// <summary>
    /// Constant values passed to and compared with results from the native DirectClb functions
    /// wrapped in Api. Several groups share numeric values, so a constant only has meaning for the
    /// function that takes it. For example, 0x200 is both CLB_BUTTON_ARRIVAL and CLB_CPUMODE_LOW,
    /// and 0x01 is both CLB_LED_GREEN and CLB_BUTTON_LOCK_NUM.
    /// </summary>
    public class Def
    {

        // --- for API ---
        /// <summary>
        /// 起動可能キー      全てのキー立ち上げ可       
        /// </summary>
        public const int CLB_BUTTON_LEFTTRIGGER = 0x0001000;
        /// <summary>
        /// 起動可能キー      全てのキー立ち上げ可       
        /// </summary>
        public const int CLB_BUTTON_RIGHTTRIGGER = 0x000800;
        /// <summary>
        /// 起動可能キー      左シフトキー+ファンクションキー立ち上げ可
        /// </summary>
        public const int CLB_BUTTON_IOBOX = 0x0000400;//左
        /// <summary>
        /// 起動可能キー      左トリガーボタンのみ
        /// </summary>
        public const int CLB_BUTTON_ARRIVAL = 0x0000200;//右
        /// <summary>
        /// 起動可能キーを全て無効
        /// </summary>
        public const int CLB_BUTTON_NONE = 0;
        /// <summary>
        /// デフォルトに戻す
        /// </summary>
        public const int CLB_BUTTON_DEFAULT = CLB_BUTTON_IOBOX;//左


        /// <summary>
        /// Serial14PIN
        /// </summary>
        public const int CLB_WAKEON_SERIAL14PIN = 0x0010;
        /// <summary>
        /// MCRデコーダ
        /// </summary>
        public const int CLB_WAKEON_MCR = 0x0020;
        /// <summary>
        /// Bluetooth モジュール
        /// </summary>
        public const int CLB_WAKEON_BLUETOOTH = 0x0040;
        /// <summary>
        /// LED消灯  
        /// </summary>
        public const int CLB_LED_OFF = 0x00;
        /// <summary>
        /// LED点灯  
        /// </summary>
        public const int CLB_LED_GREEN = 0x01;
        /// <summary>
        /// LED点灯  
        /// </summary>
        public const int CLB_LED_RED = 0x02;
        /// <summary>
        /// LED点灯  
        /// </summary>
        public const int CLB_LED_ORANGE = 0x03;
        /// <summary>
        /// 通常動作モード
        /// </summary>
        public const int CLB_BUTTON_NORMAL = 0x00;
        /// <summary>
        /// テンキー入力モード
        /// </summary>
        public const int CLB_BUTTON_LOCK_NUM = 0x01;
        /// <summary>
        /// ひらがな入力モード
        /// </summary>
        public const int CLB_BUTTON_LOCK_HIRA = 0x02;
        /// <summary>
        /// カタカナ入力モード
        /// </summary>
        public const int CLB_BUTTON_LOCK_KANA = 0x03;
        /// <summary>
        /// 半角英数入力モード
        /// </summary>
        public const int CLB_BUTTON_LOCK_ALPHA = 0x04;
        /// <summary>
        /// 全角英数入力モード
        /// </summary>
        public const int CLB_BUTTON_LOCK_ALPHAS = 0x05;
        /// <summary>
        /// 低速 CANよりバージョンアップされた場合はCLB_CPUMODE_LOWになります。
        /// </summary>
        public const int CLB_CPUMODE_LOW = 0x200;
        /// <summary>
        /// 高速 CANよりバージョンアップされた場合はCLB_CPUMODE_LOWから切り替え可能になります。
        /// </summary>
        public const int CLB_CPUMODE_HIGH = 0x400;

        //カードタイプ
        public const int TYPE_PCMCIA = 0;       //PC Card
        /// <summary>
        /// Card type values are plain indices, not bit flags, so they cannot be ORed together.
        /// </summary>
        public const int TYPE_CF = 1;       //CF Card

        //時間
        public const int INFINIT = -1;       //無限

        //キー関連
        /* 
         * KeyId
         * 
            1：テンキー左矢印キー
            2：テンキー右矢印キー
            3：テンキーハイフンキー
            4：テンキー7キー
            5：テンキー4キー
            6：テンキー1キー
            7：テンキー0キー
            8：テンキー8キー
            9：テンキー5キー
            10：テンキー2キー
            11：テンキー000キー
            12：テンキー9キー
            13：テンキー6キー
            14：テンキー3キー
            15：テンキードットキー
            16：テンキークリアキー
            17：テンキーバックスペースキー
            18：テンキーエンターキー
            28：右トリガーボタン
            29：左トリガーボタン
         */
        /// <summary>
        /// テンキー左矢印キー
        /// </summary>
        public const int CLB_KEY_ID_LEFT = 1;
        /// <summary>
        /// テンキー右矢印キー
        /// </summary>
        public const int CLB_KEY_ID_RIGHT = 2;
        /// <summary>
        /// テンキーハイフンキー
        /// </summary>
        public const int CLB_KEY_ID_HYPHEN = 3;
        /// <summary>
        /// テンキー7キー
        /// </summary>
        public const int CLB_KEY_ID_7 = 4;
        /// <summary>
        /// テンキー4キー
        /// </summary>
        public const int CLB_KEY_ID_4 = 5;
        /// <summary>
        /// テンキー1キー
        /// </summary>
        public const int CLB_KEY_ID_1 = 6;
        /// <summary>
        /// テンキー0キー
        /// </summary>
        public const int CLB_KEY_ID_0 = 7;
        /// <summary>
        /// テンキー8キー
        /// </summary>
        public const int CLB_KEY_ID_8 = 8;
        /// <summary>
        /// テンキー5キー
        /// </summary>
        public const int CLB_KEY_ID_5 = 9;
        /// <summary>
        /// テンキー2キー
        /// </summary>
        public const int CLB_KEY_ID_2 = 10;
        /// <summary>
        /// テンキー000キー
        /// </summary>
        public const int CLB_KEY_ID_000 = 11;
        /// <summary>
        /// テンキー00キー
        /// </summary>
        public const int CLB_KEY_ID_00 = 11;
        /// <summary>
        /// テンキー9キー
        /// </summary>
        public const int CLB_KEY_ID_9 = 12;
        /// <summary>
        /// テンキー6キー
        /// </summary>
        public const int CLB_KEY_ID_6 = 13;
        /// <summary>
        /// テンキー3キー
        /// </summary>
        public const int CLB_KEY_ID_3 = 14;
        /// <summary>
        /// テンキードットキー
        /// </summary>
        public const int CLB_KEY_ID_PERIOD = 15;
        /// <summary>
        /// テンキークリアキー
        /// </summary>
        public const int CLB_KEY_ID_C = 16;
        /// <summary>
        /// テンキーBSボタン
        /// </summary>
        public const int CLB_KEY_ID_BS = 17;
        /// <summary>
        /// テンキーENTキー
        /// </summary>
        public const int CLB_KEY_ID_ENT = 18;
        /// <summary>
        /// 右トリガーボタン
        /// </summary>
        public const int CLB_KEY_ID_RTR = 28;
        /// <summary>
        /// 左トリガーボタン
        /// </summary>
        public const int CLB_KEY_ID_LTR = 29;



        /// <summary>
        /// Windowsの0キー
        /// </summary>
        public const byte VK_0 = 0x30;
        /// <summary>
        /// Windowsの1キー
        /// </summary>
        public const byte VK_1 = 0x31;
        /// <summary>
        /// Windowsの2キー
        /// </summary>
        public const byte VK_2 = 0x32;
        /// <summary>
        /// Windowsの3キー
        /// </summary>
        public const byte VK_3 = 0x33;
        /// <summary>
        /// Windowsの4キー
        /// </summary>
        public const byte VK_4 = 0x34;
        /// <summary>
        /// Windowsの5キー
        /// </summary>
        public const byte VK_5 = 0x35;
        /// <summary>
        /// Windowsの6キー
        /// </summary>
        public const byte VK_6 = 0x36;
        /// <summary>
        /// Windowsの7キー
        /// </summary>
        public const byte VK_7 = 0x37;
        /// <summary>
        /// Windowsの8キー
        /// </summary>
        public const byte VK_8 = 0x38;
        /// <summary>
        /// Windowsの9キー
        /// </summary>
        public const byte VK_9 = 0x39;
        /// <summary>
        /// Windowsのaキー
        /// </summary>
        public const byte VK_A = 0x41;
        /// <summary>
        /// Windowsのbキー
        /// </summary>
        public const byte VK_B = 0x42;
        /// <summary>
        /// Windowsのcキー
        /// </summary>
        public const byte VK_C = 0x43;
        /// <summary>
        /// Windowsのdキー
        /// </summary>
        public const byte VK_D = 0x44;
        /// <summary>
        /// Windowsのeキー
        /// </summary>
        public const byte VK_E = 0x45;
        /// <summary>
        /// Windowsのfキー
        /// </summary>
        public const byte VK_F = 0x46;
        /// <summary>
        /// Windowsのgキー
        /// </summary>
        public const byte VK_G = 0x47;
        /// <summary>
        /// Windowsのhキー
        /// </summary>
        public const byte VK_H = 0x48;
        /// <summary>
        /// Windowsのiキー
        /// </summary>
        public const byte VK_I = 0x49;
        /// <summary>
        /// Windowsのjキー
        /// </summary>
        public const byte VK_J = 0x4A;
        /// <summary>
        /// Windowsのkキー
        /// </summary>
        public const byte VK_K = 0x4B;
        /// <summary>
        /// Windowsのlキー
        /// </summary>
        public const byte VK_L = 0x4C;
        /// <summary>
        /// Windowsのmキー
        /// </summary>
        public const byte VK_M = 0x4D;
        /// <summary>
        /// Windowsのnキー
        /// </summary>
        public const byte VK_N = 0x4E;
        /// <summary>
        /// Windowsのoキー
        /// </summary>
        public const byte VK_O = 0x4F;
        /// <summary>
        /// Windowsのpキー
        /// </summary>
        public const byte VK_P = 0x50;
        /// <summary>
        /// Windowsのqキー
        /// </summary>
        public const byte VK_Q = 0x51;
        /// <summary>
        /// Windowsのrキー
        /// </summary>
        public const byte VK_R = 0x52;
        /// <summary>
        /// Windowsのsキー
        /// </summary>
        public const byte VK_S = 0x53;
        /// <summary>
        /// Windowsのtキー
        /// </summary>
        public const byte VK_T = 0x54;
        /// <summary>
        /// Windowsのuキー
        /// </summary>
        public const byte VK_U = 0x55;
        /// <summary>
        /// Windowsのvキー
        /// </summary>
        public const byte VK_V = 0x56;
        /// <summary>
        /// Windowsのwキー
        /// </summary>
        public const byte VK_W = 0x57;
        /// <summary>
        /// Windowsのxキー
        /// </summary>
        public const byte VK_X = 0x58;
        /// <summary>
        /// Windowsのyキー
        /// </summary>
        public const byte VK_Y = 0x59;

        /// <summary>
        /// Windowsのzキー
        /// </summary>
        public const byte VK_Z = 0x5A;


        // T-Engineのキーコード

        /// <summary>
        /// ｱ
        /// </summary>
        public const byte WCH_A = (0x33);
        /// <summary>
        /// ｲ
        /// </summary>
        public const byte WCH_I = (0x45);
        /// <summary>
        /// ｳ
        /// </summary>
        public const byte WCH_U = (0x34);
        /// <summary>
        /// ｴ
        /// </summary>
        public const byte WCH_E = (0x35);
        /// <summary>
        /// ｵ
        /// </summary>
        public const byte WCH_O = (0x36);
        /// <summary>
        /// ｶ
        /// </summary>
        public const byte WCH_KA = (0x54);
        /// <summary>
        /// ｷ
        /// </summary>
        public const byte WCH_KI = (0x47);
        /// <summary>
        /// ｸ
        /// </summary>
        public const byte WCH_KU = (0x48);
        /// <summary>
        /// ｹ
        /// </summary>
        public const byte WCH_KE = (0xDE);
        /// <summary>
        /// ｺ
        /// </summary>
        public const byte WCH_KO = (0x42);
        /// <summary>
        /// ｻ
        /// </summary>
        public const byte WCH_SA = (0x58);
        /// <summary>
        /// ｼ
        /// </summary>
        public const byte WCH_SI = (0x44);
        /// <summary>
        /// ｽ
        /// </summary>
        public const byte WCH_SU = (0x52);
        /// <summary>
        /// ｾ
        /// </summary>
        public const byte WCH_SE = (0x50);
        /// <summary>
        /// ｿ
        /// </summary>
        public const byte WCH_SO = (0x43);
        /// <summary>
        /// ﾀ
        /// </summary>
        public const byte WCH_TA = (0x51);
        /// <summary>
        /// ﾁ
        /// </summary>
        public const byte WCH_TI = (0x41);
        /// <summary>
        /// ﾂ
        /// </summary>
        public const byte WCH_TU = (0x5A);
        /// <summary>
        /// ﾃ
        /// </summary>
        public const byte WCH_TE = (0x57);
        /// <summary>
        /// ﾄ
        /// </summary>
        public const byte WCH_TO = (0x53);
        /// <summary>
        /// ﾅ
        /// </summary>
        public const byte WCH_NA = (0x55);
        /// <summary>
        /// ﾆ
        /// </summary>
        public const byte WCH_NI = (0x49);
        /// <summary>
        /// ﾇ
        /// </summary>
        public const byte WCH_NU = (0x31);
        /// <summary>
        /// ﾈ
        /// </summary>
        public const byte WCH_NE = (0xBC);
        /// <summary>
        /// ﾉ
        /// </summary>
        public const byte WCH_NO = (0x4B);
        /// <summary>
        /// ﾊ
        /// </summary>
        public const byte WCH_HA = (0x46);
        /// <summary>
        /// ﾋ
        /// </summary>
        public const byte WCH_HI = (0x56);
        /// <summary>
        /// ﾌ
        /// </summary>
        public const byte WCH_HU = (0x32);
        /// <summary>
        /// ﾍ
        /// </summary>
        public const byte WCH_HE = (0xBB);
        /// <summary>
        /// ﾎ
        /// </summary>
        public const byte WCH_HO = (0xBD);
        /// <summary>
        /// ﾏ
        /// </summary>
        public const byte WCH_MA = (0x4A);
        /// <summary>
        /// ﾐ
        /// </summary>
        public const byte WCH_MI = (0x4E);
        /// <summary>
        /// ﾑ
        /// </summary>
        public const byte WCH_MU = (0xDD);
        /// <summary>
        /// ﾒ
        /// </summary>
        public const byte WCH_ME = (0xBF);
        /// <summary>
        /// ﾓ
        /// </summary>
        public const byte WCH_MO = (0x4D);
        /// <summary>
        /// ﾔ
        /// </summary>
        public const byte WCH_YA = (0x37);
        /// <summary>
        /// ﾕ
        /// </summary>
        public const byte WCH_YU = (0x38);
        /// <summary>
        /// ﾖ
        /// </summary>
        public const byte WCH_YO = (0x39);
        /// <summary>
        /// ﾗ
        /// </summary>
        public const byte WCH_RA = (0x4F);
        /// <summary>
        /// ﾘ
        /// </summary>
        public const byte WCH_RI = (0x4C);
        /// <summary>
        /// ﾙ
        /// </summary>
        public const byte WCH_RU = (0xBE);
        /// <summary>
        /// ﾚ
        /// </summary>
        public const byte WCH_RE = (0xBA);
        /// <summary>
        /// ﾛ
        /// </summary>
        public const byte WCH_RO = (0xE2);
        /// <summary>
        /// ﾜ
        /// </summary>
        public const byte WCH_WA = (0x30);
        /// <summary>
        /// ﾝ
        /// </summary>
        public const byte WCH_NN = (0x59);


        // T-Engineのキーコード(拡張)

        public const int VF_PAGE = 0x100;
        /// <summary>
        /// The VF_ values are single bits from 0x100 upward, above the byte-sized key codes defined
        /// earlier. They can be ORed onto a key code without clobbering it, for example VF_SHIFT |
        /// VK_A gives 0x841.
        /// </summary>
        public const int VF_NO_FIX_PAGE = 0x200;
        /// <summary>
        /// This is the same bit as CLB_CPUMODE_HIGH (0x400), but the two belong to unrelated APIs
        /// and must not be mixed.
        /// </summary>
        public const int VF_KANA = 0x400;
        /// <summary>
        /// 0x800 also equals CLB_BUTTON_RIGHTTRIGGER, so the value alone does not say which group
        /// it came from.
        /// </summary>
        public const int VF_SHIFT = 0x800;
        /// <summary>
        /// 0x1000 also equals CLB_BUTTON_LEFTTRIGGER. Whether a value is a key flag or a
        /// bootable-button bit depends on the call it is passed to.
        /// </summary>
        public const int VF_CONTROL = 0x1000;
        /// <summary>
        /// Each flag is one bit, so any combination stays distinct. For example, VF_SHIFT |
        /// VF_CONTROL = 0x1800.
        /// </summary>
        public const int VF_MENU = 0x2000;
        /// <summary>
        /// This is the highest flag that still fits in 16 bits, together with VF_NOP (0x8000).
        /// </summary>
        public const int VF_NO_KEY_UP = 0x4000;
        public const int VF_NOP = 0x8000;
        /// <summary>
        /// From this flag on, values need more than 16 bits, so they must be carried in an int and
        /// not in a short or a byte.
        /// </summary>
        public const int VF_NOP_CLICK = 0x10000;
        /// <summary>
        /// The KEYBD_DEVICE_ values sit in bits 24 and 25, well above the VF_ range, so they can be
        /// combined with a key code and VF_ flags in one int.
        /// </summary>
        public const int KEYBD_DEVICE_SILENT = 0x1000000;
        /// <summary>
        /// Adding 1 to KEYBD_DEVICE_SILENT would give this value, so combine these with | and not
        /// +, or a repeated flag will carry into the next bit.
        /// </summary>
        public const int KEYBD_DEVICE_SILENT_REPEAT = 0x2000000;

    }
}
