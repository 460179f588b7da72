/*
 * Downloads a six-port gateway's port settings and filter slots into two lists, and uploads them
 * again. Both directions take the device address from a name of the form "subnet-device\label" and
 * call the per-port read and write methods of SinglePortGateway. Page 1 covers port enables and
 * start and end device numbers, page 2 covers filters, and page 0 means both. Progress goes
 * through CsConst.calculationWorker. During a download, a missing or idle worker stops the read
 * early and leaves that page's MyRead2UpFlags entry unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class SixPortGateway : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Matched against intOFFlineDeviceIndex in CsConst.myOFFlineData to find this device's
        /// type.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Format "subnet-device\label": "1-20\Gateway" gives subnet 1 and device 20; a backup
        /// rebuilds it from the name read off the device.
        /// </summary>
        public string DeviceName;
        /// <summary>
        /// Page 1 data: one entry per port from 0 to x - 1, with the enable and device-number
        /// fields filled.
        /// </summary>
        public List<SinglePortGateway> mySinglePortGateway = null;
        /// <summary>
        /// Page 2 data: one entry per port, using only bPort and myFilterInfo.
        /// </summary>
        public List<SinglePortGateway> myFilterInfos = null;

        /// <summary>
        /// Only index 0 (page 1) and index 1 (page 2) are set, and only after that page's download
        /// completes.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];

        /// <summary>
        /// 读取设备信息
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (mySinglePortGateway == null) { mySinglePortGateway = new List<SinglePortGateway>(); }
            if (myFilterInfos == null) { myFilterInfos = new List<SinglePortGateway>(); }

            // Only in edit mode 0 is the device type looked up and a full download made; the first
            // offline entry with a matching index wins.
            if (CsConst.MyEditMode == 0)
            {
                int devicetype = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == this.DIndex)
                    {
                        devicetype = CsConst.myOFFlineData[i].intDeviceType; break;
                    }
                }
                if (devicetype != 0)
                {
                    // Sets the shared backup flag, which makes the download read the device name
                    // and rebuild every port's filters rather than only port num3. With num1 and
                    // num2 both 0, only filter 1 of each port is read.
                    CsConst.isBackUp = true;
                    this.DownLoadSixPortGatewayInfosToBuffer(this.DeviceName, devicetype, 0, 0, 0, 0);
                    // Called after the download, so the object passed in already holds the values
                    // just read.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, this.DeviceName, this.DIndex,
                        true, false, false, devicetype);
                }
            }
        }

        /// <summary>
        /// 从设备上下载到临时缓冲区
        /// </summary>
        /// <param name="strDevName"></param>
        /// <param name="intDeviceType"></param>
        /// <param name="intActivePage"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <param name="num3"></param>
        public void DownLoadSixPortGatewayInfosToBuffer(string strDevName, int intDeviceType, int intActivePage,
            int num1, int num2, int num3)
        {
            // Splits off the label. A name without a backslash throws here, and byte.Parse below
            // throws for non-numeric or out-of-range parts, because this method has no try block.
            string strlab6 = strDevName.Split('\\')[1].Trim();
            strDevName = strDevName.Split('\\')[0].Trim();

            byte subnetid = byte.Parse(strDevName.Split('-')[0].ToString());
            byte deviceid = byte.Parse(strDevName.Split('-')[1].ToString());

            // x bounds the page-1 port loop and is the divisor for all progress values.
            int x = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);

            if (CsConst.isBackUp)
            {
                // Reads the device name with a null payload; its 20 bytes start at response offset
                // 25. If this read fails, nothing else is downloaded.
                if (CsConst.mySends.AddBufToSndList(null, 0x000E,
                    subnetid, deviceid, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    byte[] MyName = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        MyName[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    this.DeviceName = subnetid + "-" + deviceid + "\\" + HDLPF.Byte2String(MyName);
                    HDLUDP.TimeBetwnNext(20);
                }
                else return;
            }
            if (intActivePage == 0 || intActivePage == 1)
            {
                mySinglePortGateway = new List<SinglePortGateway>();
                for (byte b = 0; b < x; b++)
                {
                    SinglePortGateway my2 = new SinglePortGateway();
                    my2.bPort = b;
                    my2.ReadPortAndFilterEnable(subnetid, deviceid, b, intDeviceType, DevicestrIP);
                    my2.ReadStartAndEndDevicesNumber(subnetid, deviceid, b, intDeviceType, DevicestrIP);
                    mySinglePortGateway.Add(my2);

                    // Progress runs from 0 to 100 across the ports: with x = 6, after port 2 it
                    // reports (3 * 100) / 6 = 50. A missing or idle worker ends the download here.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(((b + 1) * 100) / x);
                    else return;
                }
                this.MyRead2UpFlags[0] = true;
            }
            if (intActivePage == 0 || intActivePage == 2)
            {
                // During a backup the list is rebuilt. Otherwise the port read replaces its entry
                // in the existing list.
                if (CsConst.isBackUp || myFilterInfos == null) { myFilterInfos = new List<SinglePortGateway>(); }

                // Loops over six ports regardless of x; outside a backup, only port num3 is read.
                for (byte b1 = 0; b1 < 6; b1++)
                {
                    if ((CsConst.isBackUp || b1 == num3))
                    {
                        SinglePortGateway my3 = new SinglePortGateway();
                        my3.bPort = b1;
                        my3.myFilterInfo = new List<SinglePortGateway.FilterInfo>();
                        // Filter numbers run from num1 + 1 to num2 + 1, so num1 = 0 and num2 = 3
                        // read filters 1 to 4.
                        for (int i = num1 + 1; i < num2 + 2; i++)
                        {
                            SinglePortGateway.FilterInfo my4 = new SinglePortGateway.FilterInfo();
                            my4.ReadPortFilterInfo(subnetid, deviceid, my3.bPort, (byte)i, intDeviceType, DevicestrIP);
                            my3.myFilterInfo.Add(my4);

                            // Progress depends on the port, not the filter, so it stays constant
                            // while one port's filters are read. Returning here leaves that port's
                            // previous entry in place.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(((my3.bPort + 1) * 100) / x);
                            else return;
                        }
                        // Removing and then appending moves a re-read port to the end of the list.
                        myFilterInfos.RemoveAll(p => p.bPort == b1);
                        myFilterInfos.Add(my3);
                    }
                }
                this.MyRead2UpFlags[1] = true;
            }
        }
        
        /// <summary>
        /// 设置设备信息
        /// </summary>
        /// <param name="strDevName"></param>
        /// <param name="intDeviceType"></param>
        /// <param name="intActivePage"></param>
        /// <returns></returns>
        public bool UploadSixPortGatewayInfosToDevice(string strDevName, int intDeviceType,int intActivePage)
        {
            // b counts the entries of mySinglePortGateway in list order, and this count is what
            // gets sent as the port number.
            byte b = 0;
            string strlab6 = strDevName.Split('\\')[1].Trim();
            strDevName = strDevName.Split('\\')[0].Trim();

            byte subnetid = byte.Parse(strDevName.Split('-')[0].ToString());
            byte deviceid = byte.Parse(strDevName.Split('-')[1].ToString());

            int x = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);

            if (intActivePage == 0 || intActivePage == 1)
            {
                if (mySinglePortGateway != null)
                {
                    foreach (SinglePortGateway o in mySinglePortGateway)
                    {
                        if (intActivePage == 0 || intActivePage == 1)
                        {
                            // Entries whose bPort is x or more are skipped, but b still advances
                            // at the bottom of the loop.
                            if (o.bPort < x)
                            {
                                o.ModifyPortAndFilterEnable(subnetid, deviceid, b, intDeviceType, this.DevicestrIP);
                                o.ModifyStartAndEndDevicesNumber(subnetid, deviceid, b, intDeviceType, DevicestrIP);
                                // Page 1 uses the progress range 0 to 50: with x = 6, the sixth
                                // entry reports (6 * 50) / 6 = 50.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(((b + 1) * 50) / x);
                            }
                        }
                        b++;
                    }
                }
            }

            if (intActivePage == 0 || intActivePage == 2)
            {
                // Each stored filter is written with the filter number the device reported when it
                // was read; ports with no filters send nothing.
                for (int n = 0; n < myFilterInfos.Count; n++)
                {
                    if (myFilterInfos[n].myFilterInfo != null && myFilterInfos[n].myFilterInfo.Count != 0)
                    {
                        for (int i = 0; i < myFilterInfos[n].myFilterInfo.Count; i++)
                        {
                            myFilterInfos[n].myFilterInfo[i].ModifyPortFilterInfo(subnetid,
                                deviceid, myFilterInfos[n].bPort, intDeviceType, DevicestrIP);
                        }
                    }

                    // Page 2 adds up to 40 on top of 50: with x = 6, the sixth port reports (6 *
                    // 40) / 6 + 50 = 90. Unlike the download, an idle worker does not stop the
                    // upload.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(((n + 1) * 40) / x + 50);
                }
            }

            // Closes the progress range at 100.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
    }
}
