using System;

namespace Shared
{
    /// <summary>
    /// Base of the Shared device classes: the bus address of one device channel, its kind and the
    /// fields the app files carry. Serialized with the binary formatter and to JSON.
    /// </summary>
    [Serializable]
    public class Common
    {
        public string Name = "";
        public byte SubnetID;
        public byte DeviceID;
        public byte LoopID;
        public DeviceType Type;
        /// <summary>
        /// Display name of the device kind, one of SimpleControl.R.MyInternationalizationString.
        /// </summary>
        public string DeviceTextID = "";
        public byte BigClass;
        private byte minClass;
        /// <summary>
        /// Small class of the device; LightDimming reports its own for DALI modules.
        /// </summary>
        public virtual byte MinClass
        {
            get { return minClass; }
            set { minClass = value; }
        }
        /// <summary>
        /// Free parameters; a global scene keeps a target's type and its four parameters here.
        /// </summary>
        public byte obj1;
        public byte obj2;
        public byte obj3;
        public byte obj4;
        public byte obj5;
        /// <summary>
        /// File name the device was saved under on the gateway.
        /// </summary>
        public string SavePath = "";
        public int ID;

        public Common()
        {
        }

        /// <summary>
        /// Subnet, device and loop joined by '_', e.g. "1_20_3".
        /// </summary>
        public string CommonLoopID
        {
            get
            {
                return SubnetID.ToString() + "_" + DeviceID.ToString() + "_" + LoopID.ToString();
            }
        }
    }
}
