using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Curtain module with several curtain channels (CurtainDeviceType.NormalCurtainG1DeviceType),
    /// edited by frmCurtain. Each curtain drives two relay outputs, so curtain k has the id
    /// (k - 1) * 2 + 1: its remark is the channel remark of that output, its run time the setup
    /// of curtain k (BasicCurtain).
    /// </summary>
    [Serializable]
    public class CurtainModule : RenvetoDeviceBackupAndRestore
    {
        public int DIndex;
        public string DeviceName;
        public List<BasicCurtain> Curtains = new List<BasicCurtain>();

        /// <summary>Curtain count: half the output count of the device type, at least one.</summary>
        public static int CurtainCount(int intDeviceType)
        {
            return Math.Max(1, DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType) / 2);
        }

        /// <summary>Gives the module its curtains, named by number, for offline editing.</summary>
        public void ReadDefaultInfo(int intDeviceType)
        {
            intDeviceType = intDeviceType == 0 ? this.intDeviceType : intDeviceType;
            this.intDeviceType = intDeviceType;
            if (Curtains == null) Curtains = new List<BasicCurtain>();
            for (int k = 1; k <= CurtainCount(intDeviceType); k++)
            {
                if (Curtains.Where(x => x.id == (k - 1) * 2 + 1).Count() == 0)
                    Curtains.Add(new BasicCurtain { id = (k - 1) * 2 + 1, remark = "Curtain" + k.ToString() });
            }
        }

        /// <summary>Reads the remark and run time of every curtain. False at the first failure.</summary>
        public bool DownloadCurtainModuleFrmDevice(byte bytSubID, byte bytDevID, int intDeviceType)
        {
            ReadDefaultInfo(intDeviceType);
            for (int k = 1; k <= Curtains.Count; k++)
            {
                BasicCurtain oCur = Curtains[k - 1];
                string strRemark = ZoneSceneCommands.ReadChannelRemark(bytSubID, bytDevID, intDeviceType, DevicestrIP, oCur.id);
                if (strRemark == null) return false;
                oCur.remark = strRemark;
                if (!oCur.ReadCurtainSetupInformation(bytSubID, bytDevID, (byte)((oCur.id + 1) / 2), intDeviceType)) return false;
            }
            return true;
        }

        /// <summary>Writes the remark and run time of every curtain. False at the first failure.</summary>
        public bool UploadCurtainModuleToDevice(byte bytSubID, byte bytDevID, int intDeviceType)
        {
            if (Curtains == null) return false;
            foreach (BasicCurtain oCur in Curtains)
            {
                if (!ZoneSceneCommands.WriteChannelRemark(bytSubID, bytDevID, intDeviceType, DevicestrIP, oCur.id, oCur.remark)) return false;
                if (!oCur.ModifyCurtainSetupInformation(bytSubID, bytDevID, (byte)((oCur.id + 1) / 2), intDeviceType)) return false;
            }
            return true;
        }
    }
}
