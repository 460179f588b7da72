namespace ZalteRo
{
    /// <summary>
    /// Read opcodes of the new-bus RCU (NewBusRCU). Each is the read beside the write NewBusRCU
    /// sends for the same data: channel 0x3335, key 0xD220, scene target 0xE002.
    /// </summary>
    public static class GDCMD
    {
        /// <summary>Read one channel: remark, load type, auto-close time.</summary>
        public const int NOT_OnRead_Channe_Revis = 0x3333;
        /// <summary>Read one dry-contact key: remark, mode, delays, groups.</summary>
        public const int NOT_OnRead_Keys_Revis = 0xD21E;
        /// <summary>Read one target of a scene (group).</summary>
        public const int NOT_OnRead_Senco_Revis = 0xE000;
    }
}
