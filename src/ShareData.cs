namespace Q1
{
    /// <summary>
    /// State shared by every window and ProgramThread: the radio's memory image and the settings
    /// the transfer needs. Addresses are split into a high (H) and a low (L) byte.
    /// </summary>
    public static class ShareData
    {
        /// <summary>
        /// True shows English texts, false Chinese ones.
        /// </summary>
        public static bool English = true;

        /// <summary>
        /// The radio's whole memory; a read covers 0-1023. Channel n's 16-byte record starts at
        /// 16 + n * 16.
        /// </summary>
        public static byte[] DataList = new byte[0x400];

        // Bytes per read frame and per write frame.
        public const byte cnReadFrameSize = 0x40;
        public const byte cnWriteFrameSize = 0x10;

        // The password frame is requested at cnPasswordStartH, cnPasswordStartL - '0' (704); its six
        // bytes stand at cnPassword (752), offset 52 of that frame.
        public const byte cnPasswordStartH = 0x02;
        public const byte cnPasswordStartL = 0xF0;
        public const int cnPassword = 0x2F0;

        // Two-byte scan bitmap, one bit per channel.
        public const byte cnScanListStartH = 0x01;
        public const byte cnScanListStartL = 0xF0;
        // Main settings (TOT, squelch, keys, VOX ...), offsets up to +43.
        public const byte cnMainSetStartH = 0x02;
        public const byte cnMainSetStartL = 0x00;
        // Model information, read from the radio and never written back.
        public const byte cnModelInformationStartH = 0x03;
        public const byte cnModelInformationStartL = 0x00;

        // Frequency range in MHz that an entered frequency is clamped to.
        public static double RadioFreqLow = 136;
        public static double RadioFreqHigh = 480;

        // Sent first to open a session with the radio.
        public const string cnConnectHead = "PROGRAM";
        // Opens a radio whatever password it holds.
        public const string cnManagerPassword = "888888";

        /// <summary>
        /// Last error of the transfer, reported when it fails.
        /// </summary>
        public static string ErrorInfo = "";
        public static string CommPort = "COM1";
        // When set, the next write stores NewAdminPassword (empty clears it) as the radio's password.
        public static bool WriteAdminPassword = false;
        public static string NewAdminPassword = "";
    }
}
