using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// The modes of the download dialog that work on what its constructor was given rather than on
    /// CsConst.MyUPload2DownLists:
    ///   11  (scene objects, cloud info): the objects marked isNewAdd are bound to their scene on
    ///       the cloud; CsConst.UploadRENVETOCloundResult tells whether any was bound;
    ///   12  (files, safe names, gateway, subnet, device): the device files are put into the
    ///       advanced gateway's device list and written to it;
    ///   15  (gateway, subnet, device): the gateway's logic files marked isNeedDelete are deleted;
    ///   17  (mask text): every hotel host of the online list gets that mask, its other network
    ///       settings read from it first (CsConst.myHostLists keeps the modules).
    /// </summary>
    public partial class FrmDownloadShow
    {
        /// <summary>The cloud call that binds a device to a scene (as FrmRENVETOClound saves a scene's objects).</summary>
        private const string strBindDeviceToSceneURL = "https://developer.cloud.example/api/BindDeviceToScene";

        /// <summary>Runs the job of a mode listed above; false when the mode is not one of them.</summary>
        private bool RunGivenJob(int mode)
        {
            switch (mode)
            {
                case 11:
                    if (myArgs != null && myArgs.Length == 2)
                        BindDevicesToCloudScene(myArgs[0] as List<ElriTia.SceneObjectiveRes>, myArgs[1] as ElriTia.CloudInfo);
                    return true;
                case 12:
                    if (myArgs != null && myArgs.Length == 5 && myArgs[2] is AdvanceGateway)
                        ImportFilesToGateway(myArgs[0] as List<string>, myArgs[1] as List<string>, (AdvanceGateway)myArgs[2], (byte)myArgs[3], (byte)myArgs[4]);
                    return true;
                case 15:
                    if (myArgs != null && myArgs.Length == 3 && myObj is AdvanceGateway)
                        ((AdvanceGateway)myObj).DeleteFile((byte)myArgs[1], (byte)myArgs[2], 3);
                    return true;
                case 17:
                    ModifyHotelHostsMask(myObj as string);
                    return true;
            }
            return false;
        }

        private void BindDevicesToCloudScene(List<ElriTia.SceneObjectiveRes> objects, ElriTia.CloudInfo cloud)
        {
            CsConst.UploadRENVETOCloundResult = false;
            if (objects == null || cloud == null) return;
            List<ElriTia.SceneObjectiveRes> toBind = objects.Where(p => p != null && p.isNewAdd).ToList();
            for (int i = 0; i < toBind.Count && !isCancelled; i++)
            {
                string strJson = Newtonsoft.Json.JsonConvert.SerializeObject(toBind[i]);
                if (!HTTPTransfer.PostMothsRENVETOCound(strBindDeviceToSceneURL, strJson, true, cloud)) break;
                toBind[i].isNewAdd = false;
                CsConst.UploadRENVETOCloundResult = true;
                Report((i + 1) * 100 / toBind.Count);
            }
        }

        private bool ImportFilesToGateway(List<string> strFiles, List<string> strSafeFiles, AdvanceGateway gateway, byte bytSubnetID, byte bytDeviceID)
        {
            if (strFiles == null) return false;
            bool isAny = false;
            for (int i = 0; i < strFiles.Count; i++)
            {
                try
                {
                    AdvanceGateway.UIDInfo info = AdvanceGateway.ReadDataFromJsonFile(File.ReadAllText(strFiles[i]));
                    // The file's own uid names it on the gateway; a file without one takes its name.
                    string strName = (strSafeFiles != null && i < strSafeFiles.Count) ? strSafeFiles[i] : Path.GetFileName(strFiles[i]);
                    info.strUID = info.uid != 0 ? info.uid.ToString("X8") : Path.GetFileNameWithoutExtension(strName);
                    if (info.FileTypeValue != AdvanceGateway.FileTye.FileDevice) continue;
                    info.strFileName = info.strUID + ".json";
                    if (info.objects == null) info.objects = new List<AdvanceGateway.UIDObjectInfo>();
                    info.isSave = true;
                    gateway.deviceLists.fileNameList.RemoveAll(p => p.myUIDInfo != null && p.myUIDInfo.strUID == info.strUID);
                    gateway.deviceLists.fileNameList.Add(new AdvanceGateway.DeviceFileInfo { myUIDInfo = info });
                    isAny = true;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }
            }
            return isAny && gateway.UploadFile(bytSubnetID, bytDeviceID, 1);
        }

        private void ModifyHotelHostsMask(string strMask)
        {
            if (string.IsNullOrEmpty(strMask) || CsConst.myOnlines == null) return;
            byte[] arayMask = RENVETOSysPF.StringToByteArray(strMask, '.');
            if (arayMask == null || arayMask.Length != 4) return;
            if (CsConst.myHostLists == null) CsConst.myHostLists = new List<HotelModule>();
            List<DevOnLine> hosts = CsConst.myOnlines.Where(p => HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(p.DeviceType)
                                                              || HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(p.DeviceType)).ToList();
            for (int i = 0; i < hosts.Count && !isCancelled; i++)
            {
                DevOnLine online = hosts[i];
                HotelModule oHost = CsConst.myHostLists.FirstOrDefault(p => p.DIndex == online.intDIndex);
                if (oHost == null)
                {
                    oHost = new HotelModule { DIndex = online.intDIndex, Devname = online.DevName };
                    CsConst.myHostLists.Add(oHost);
                }
                oHost.bSubNetId = online.bytSub;
                oHost.bDeviceId = online.bytDev;
                if (!string.IsNullOrEmpty(online.strIP)) oHost.DevicestrIP = online.strIP;
                // The MAC text of the search ("02.00. … .0A") is the module's machine code.
                if (!string.IsNullOrEmpty(online.MAC))
                    oHost.sMachineCode = online.MAC.Split('.').Select(h => Convert.ToByte(h, 16)).ToArray();
                if (oHost.ReadNetWorkInformation(false))
                {
                    oHost.MaskIp = (byte[])arayMask.Clone();
                    oHost.ModifyNetWorkInformation(false);
                }
                Report((i + 1) * 100 / hosts.Count);
            }
        }
    }
}
