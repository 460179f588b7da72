using System;

namespace ZalteRo
{
    ////第三方RS232通道
    /// <summary>
    /// A third-party RS232 page of a four-inch touch panel (large type 20, small type 1): remark
    /// (item 0x00), baud rate (0x01), third-party address (0x02), output levels (0x03) and the
    /// target channel (0x04). Each item pairs a Show flag (the panel has it) with an isSave flag.
    /// </summary>
    [Serializable]
    public class CommonRS232 : CommonPropetie
    {
        [Serializable]
        public class RS232Mode
        {
            public int Baudrate;
        }

        [Serializable]
        public class ThirdPartAddress
        {
            /// <summary>1 enabled, 0 not.</summary>
            public Byte Type;
            public Byte Length = 4;
            /// <summary>The address bytes as two-digit hex text.</summary>
            public string[] TheThirdPartAddress = new string[] { "00", "00", "00", "00" };
        }

        public RS232Mode Rs232mode = new RS232Mode();
        public Boolean ShowRs232mode = false;
        public Boolean isSaveRs232mode = false;

        public ThirdPartAddress theThirdPartAddress = new ThirdPartAddress();
        public Boolean showTheThirdPartAddress = false;
        public Boolean isSavedTheThirdPartAddress = false;

        /// <summary>
        /// The output levels; setting them sets LevelCount to their number.
        /// </summary>
        public Byte[] LevelOutput
        {
            get { return _LevelOutput; }
            set
            {
                _LevelOutput = value ?? new byte[0];
                LevelCount = (byte)_LevelOutput.Length;
            }
        }
        public Byte LevelCount;
        public Boolean showLevelOutput = false;
        public Boolean isSaveLevelOutput = false;

        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        public Boolean isSaveChannelPropetie = false;

        byte[] _LevelOutput = new byte[0];

        public CommonRS232()
        {
            aryRemark = new byte[20];
        }
    }
}
