/*
 * Uploads and downloads the curtain settings of a wireless MS04 variant, delegating the device
 * exchange to a single BasicCurtain object. Both directions parse the "ID1-ID2\name" device string
 * and run only after the shared base-class transfer succeeds.
 */
using System;

namespace ZalteRo
{
    [Serializable]
    public class MS04GenerationOneCurtain : MS04
    {
        /// <summary>
        /// A single curtain object rather than a list; ReadDefaultInfo creates it only when it is
        /// null.
        /// </summary>
        internal BasicCurtain Chans;
        //===================================================================
        public override void ReadDefaultInfo()
        {
            base.ReadDefaultInfo();
            if (Chans == null) Chans = new BasicCurtain();
        }

        //========================================================
        public void UploadMS04GenerationOneCurtain(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            // Throws if strDevName lacks a backslash or if an ID part does not fit in a byte.
            string strRenvetoDev = strDevName.Split('\\')[1].Trim();
            string devIDstr = strDevName.Split('\\')[0].Trim();
            byte devID1 = byte.Parse(devIDstr.Split('-')[0].ToString());
            byte devID2 = byte.Parse(devIDstr.Split('-')[1].ToString());


            if (!UploadMS04ToDevice(strDevName, intDeviceType, intActivePage, 0, 0)) return;

            // Curtain setup is written only for page 0 or 8, and MyRead2UpFlags[1] is marked after
            // the call returns.
            if (intActivePage == 0 || intActivePage == 8)
            {
                Chans.ModifyCurtainSetupInformation(devID1, devID2, 1, intDeviceType);
                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
        }


        //========================================================
        public void DownLoadMS04GenerationOneCurtain(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            if (strDevName == null) return;

            string strRenvetoDev = strDevName.Split('\\')[1].Trim();
            string devIDstr = strDevName.Split('\\')[0].Trim();
            byte devID1 = byte.Parse(devIDstr.Split('-')[0].ToString());
            byte devID2 = byte.Parse(devIDstr.Split('-')[1].ToString());

            if (!DownLoadInformationFrmDevice(strDevName, intDeviceType, intActivePage, 0, 0)) return;

            // Download ignores intActivePage: the curtain object is always replaced and re-read,
            // and then flag 0 is marked.
            Chans = new BasicCurtain();
            Chans.ReadCurtainSetupInformation(devID1, devID2, 1, intDeviceType);


            MyRead2UpFlags[0] = true;
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100, null);
            else return;
        }
    }
}
