using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Floor-heating module (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType), edited by
    /// frmFH: one heating channel per output of the device type, each with its remark (the
    /// channel remark on the bus).
    /// </summary>
    [Serializable]
    public class FloorHeating : RenvetoDeviceBackupAndRestore
    {
        [Serializable]
        public class HeatingChannel
        {
            public int ID;
            public string strRemark = "";
        }

        public int DIndex;
        public string DeviceName;
        public List<HeatingChannel> myHeating = new List<HeatingChannel>();

        /// <summary>Gives the module its channels for offline editing.</summary>
        public void ReadDefaultInfo(int intDeviceType)
        {
            this.intDeviceType = intDeviceType;
            if (myHeating == null) myHeating = new List<HeatingChannel>();
            int count = Math.Max(1, DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType));
            for (int i = 1; i <= count; i++)
            {
                if (myHeating.Where(x => x.ID == i).Count() == 0)
                    myHeating.Add(new HeatingChannel { ID = i, strRemark = "" });
            }
            myHeating = myHeating.OrderBy(x => x.ID).ToList();
        }

        /// <summary>Reads the remark of every channel. False at the first failure.</summary>
        public bool DownloadFloorHeatingFrmDevice(byte bytSubID, byte bytDevID, int intDeviceType)
        {
            ReadDefaultInfo(intDeviceType);
            foreach (HeatingChannel ch in myHeating)
            {
                string strRemark = ZoneSceneCommands.ReadChannelRemark(bytSubID, bytDevID, intDeviceType, DevicestrIP, ch.ID);
                if (strRemark == null) return false;
                ch.strRemark = strRemark;
            }
            return true;
        }

        /// <summary>Writes the remark of every channel. False at the first failure.</summary>
        public bool UploadFloorHeatingToDevice(byte bytSubID, byte bytDevID, int intDeviceType)
        {
            if (myHeating == null) return false;
            foreach (HeatingChannel ch in myHeating)
            {
                if (!ZoneSceneCommands.WriteChannelRemark(bytSubID, bytDevID, intDeviceType, DevicestrIP, ch.ID, ch.strRemark)) return false;
            }
            return true;
        }
    }
}
