/*
 * Reads an energy device's settings through a fixed series of reads, returning false as soon as
 * any read fails. It reports rising progress to a shared background worker along the way. The
 * device address comes from a name shaped "subnet-device\description". CompareArray tests two
 * boolean arrays for equal length and contents.
 */
using System;

namespace  ZalteRo
{
    public partial class EnergyModule : RenvetoDeviceBackupAndRestore
    {
        public string DeviceName;
        public int DIndex;

        public void ReadDefaultInfo() { }
        public Boolean DownloadConfig(int DeviceType, String DevName, int intActivePage)
        {

            // The name must contain a backslash; for example "1-20\Meter" gives description
            // "Meter", subnet 1 and device 20.
            String DevDescription = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();

            // byte.Parse throws if either part is not a number from 0 to 255.
            byte subNetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte DeviceID = byte.Parse(DevName.Split('-')[1].ToString());

            // In backup mode the device's own remark replaces the description, and DeviceName is
            // rebuilt as "subnet-device\remark".
            if (CsConst.isBackUp)
            {
                if (!RENVETOSysPF.ReadDeviceMainRemark(subNetID, DeviceID, ref DevName))
                {
                    return false;
                }
                else
                {
                    DeviceName = subNetID.ToString() + "-" + DeviceID.ToString() + "\\" + DevName;
                }
            }
            
            LoadChanneltoEnergyStruct();

            // intActivePage counts from 1, so page 1 is sent as index 0; page 0 would wrap to 255
            // under the unchecked byte cast.
            if (!ReadBaudRate((byte)(intActivePage - 1), subNetID, DeviceID)) return false;
            if (!ReadPollingTime((byte)(intActivePage - 1), subNetID, DeviceID)) return false;
            // Progress is reported only while a worker exists and is busy.
            if (CsConst.calculationWorker !=null &&  CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);

            if (!ReadChannelEnable(subNetID, DeviceID)) return false;
            if (CsConst.calculationWorker !=null &&  CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5);

            if (!ReadModBusParam((byte)(intActivePage - 1), subNetID, DeviceID)) return false;
            if (CsConst.calculationWorker !=null &&  CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);

            if (!ReadAlarmPreset((byte)(intActivePage - 1), subNetID, DeviceID)) return false;
            if (!ReadAlarmTargetEnable((byte)(intActivePage - 1), subNetID, DeviceID)) return false;
            if (CsConst.calculationWorker !=null &&  CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);

            loadTargetBoolArray(0);
            if (CsConst.calculationWorker !=null &&  CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70);

            if (!ReadTargetInfo((byte)(intActivePage - 1), subNetID, DeviceID)) return false;
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            
            return true;
        }            

        /// <summary>
        /// Two empty arrays compare equal; a null argument throws when its Length is read.
        /// </summary>
        public Boolean CompareArray(Boolean[] bt1, Boolean[] bt2)
        {
            int bt1len = bt1.Length;
            int bt2len = bt2.Length;

            if(bt1len != bt2len)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < bt1len; i++)
                {
                    if (bt1[i] != bt2[i]) return false;
                }
                return true;
            }
        }
    }
}
