using System;

namespace ZalteRo
{
    ////通道的目标属性
    /// <summary>
    /// The bus channel a panel page stands for: whether it is linked, the subnet/device of the
    /// module, the module's large/small type and its channel (bytes 4-9 of the 0x2F04 item 0x08/0x04).
    /// </summary>
    [Serializable]
    public class CommonChannelPropetie
    {
        public Byte Enable;
        public Byte SubnetID;
        public Byte DeviceID;
        public Byte LargeType;
        public Byte SmallType;
        public Byte Channel;
    }
}
