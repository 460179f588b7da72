using System;
using System.Linq;

namespace ZalteRo
{
    /// <summary>Remark texts of devices and channels, as the remark columns of the grids show them.</summary>
    public static class RenvetoDeviceBackupAndRestoreHelper
    {
        /// <summary>
        /// The name of a device. RemarkMode 1 puts the address in front ("subnet-device\name");
        /// isShowAddress adds it when the device has no name; isShowModel adds the model in brackets.
        /// </summary>
        public static string GetDeviceRemark(RenvetoDeviceBackupAndRestore Device, int RemarkMode, bool isShowAddress, bool isShowModel)
        {
            if (Device == null) return "";
            string strName = Device.myDeviceName;
            if (String.IsNullOrEmpty(strName)) strName = Device.remark;
            if (String.IsNullOrEmpty(strName)) strName = Device.strRemark;
            if (String.IsNullOrEmpty(strName) && Device is Dimmer) strName = ((Dimmer)Device).DeviceName;
            if (strName == null) strName = "";
            string strAddress = Device.bytSubnetID.ToString() + "-" + Device.bytDeviceID.ToString();
            string strRemark = strName;
            if (RemarkMode == 1 || (isShowAddress && strName == ""))
                strRemark = strName == "" ? strAddress : strAddress + "\\" + strName;
            if (isShowModel && !String.IsNullOrEmpty(Device.strModel))
                strRemark += "(" + Device.strModel + ")";
            return strRemark;
        }

        /// <summary>
        /// The remark of one dimmer channel: the channel's own remark, or the device remark with
        /// the channel number when the channel has none.
        /// </summary>
        public static string GetDeviceDimmerChannelRemark(Dimmer Device, int RemarkMode, bool isShowAddress, bool isShowModel, byte ChannelID)
        {
            if (Device == null) return "";
            Dimmer.Channel chn = Device.Chans == null ? null : Device.Chans.Where(P => P.ID == ChannelID).FirstOrDefault();
            if (chn != null && !String.IsNullOrEmpty(chn.Remark)) return chn.Remark;
            return GetDeviceRemark(Device, RemarkMode, isShowAddress, isShowModel) + " CH" + ChannelID.ToString();
        }
    }
}
