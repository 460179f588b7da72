/*
 * Lists devices whose types are in the two RENVETO type lists, keeps discovering devices while the
 * form is open, and lets the user read, edit, save or reset the network settings of a selected
 * HotelModule. Load fills the grid and myHotelListObject from CsConst.myOnlines, and Shown starts
 * a BackgroundWorker. The worker re-broadcasts a search request, drains
 * UDPReceive.receiveSeachBufferForHotel and records each new reply in CsConst.myOnlines,
 * CsConst.myHostLists, the list and, through Invoke, the grid. isStartSearch is the loop's only
 * stop signal; the stop button, chb1 and form closing clear it. Clicking a row puts the matching
 * HotelModule in tmpHotelHost, which the refresh, save and reset buttons act on. The sort combo
 * reorders myHotelListObject and rebuilds the grid, tinting runs of equal IP or MAC.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Linq;
using System.Net.Sockets;
namespace ZalteRo
{
    public partial class FrmHotelList : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance of the form; tmSearch_Click replaces it with a
        /// new worker only when a search actually starts.
        /// </summary>
        private static BackgroundWorker SearchDevices = null;

        /// <summary>
        /// Signature of ThreadFunction, used with Invoke so that a row found on the worker thread
        /// is added on the grid's own thread.
        /// </summary>
        private delegate void FlushClient(object[] tmp1);

        private delegate void FlushClient2(int index, object[] tmp1);

        /// <summary>
        /// Loop condition of calculationWorker_DoWork. tmSearch_Click and the restart branch of
        /// btnStop_Click set it; the stop branch, chb1 and form closing clear it.
        /// </summary>
        private bool isStartSearch = false;

        /// <summary>
        /// hotel host module reference
        /// </summary>
        private HotelModule tmpHotelHost = null;

        /// <summary>
        /// Ten tints handed out in turn to runs of rows with equal IP or MAC after a sort; the
        /// index wraps back to the first colour after the tenth.
        /// </summary>
        Color[] colorAry = new Color[] { 
            Color.LightCoral,
            Color.LightBlue,
            Color.LightCyan,
            Color.LightPink,
            Color.LightGoldenrodYellow, 
            Color.LightSkyBlue,  
            Color.LightSalmon, 
            Color.LightGreen,
            Color.SteelBlue,
            Color.LightGray
          };

        /// <summary>
        /// Master copy of the row arrays in grid column order: image, subnet, device, room, IP,
        /// floor, building, version, MAC and index text. A sort reorders this list and rebuilds the
        /// grid from it, so every row appended to the grid must also be added here.
        /// </summary>
        List<Object[]> myHotelListObject = new List<object[]>();

        public FrmHotelList()
        {
            InitializeComponent();
        }

        private void FrmHoteMain_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            this.Text = CsConst.softwareverson;

            // The four sort options come from INI keys 02610 to 02613 in that order. Their
            // positions must match the branches of cbSort_SelectedIndexChanged: 0 subnet and
            // device, 1 room text, 2 IP, 3 MAC.
            cbSort.Items.Clear();
            for (int i = 0; i < 4; i++)
                cbSort.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0261" + i.ToString(), ""));
            // Assigning the index raises SelectedIndexChanged even though the combo is disabled.
            // On the first load the handler sorts an empty list and clears the grid, so the rows
            // added below appear in CsConst.myOnlines order.
            cbSort.SelectedIndex = 2;

            // Reset before refilling so that a repeated load does not duplicate entries.
            myHotelListObject = new List<Object[]>();
            dgOnline.Rows.Clear();
            for (int i = 0; i < CsConst.myOnlines.Count; i++)
            {
                DevOnLine tmp1 = CsConst.myOnlines[i];
                // Only these device types are shown; other entries stay in CsConst.myOnlines but
                // never reach the grid from here.
                if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(tmp1.DeviceType) ||
                    HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(tmp1.DeviceType))
                {
                    // Floor and Building are fixed at 1 and hidden. The last cell holds the index
                    // as text because later code reads it back with Convert.ToInt32.
                    Object[] obj = new Object[] { ZalteRo.Properties.Resources.OK, tmp1.bytSub, tmp1.bytDev, tmp1.strRoomNum,
                                                  tmp1.strIP, 1, 1, tmp1.strVersion, tmp1.MAC,tmp1.intDIndex.ToString()};
                    dgOnline.Rows.Add(obj);

                    myHotelListObject.Add(obj);
                }
            }
        }

        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {

            }
            catch
            {
            }
        }

        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {

            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on a pool thread for as long as the search lasts. Each pass may re-send the
        /// broadcast and handles at most one queued reply. A new device is added to the shared
        /// lists and the grid, and a known one is only marked online. Any exception ends the loop
        /// silently.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                DateTime dataTime1 = DateTime.Now;
                DateTime dataTime2 = DateTime.Now;
                bool ExecFlag = false;
                // Numbering continues from the highest existing intDIndex, so devices found now
                // come after the known ones; with an empty list the first new device gets 1.
                int searchIndex = 0;
                if (CsConst.myOnlines.Count > 0)
                    searchIndex = CsConst.myOnlines.Max(x => x.intDIndex);

                while (isStartSearch)
                {
                    if (!ExecFlag)
                    {
                        ExecFlag = true;

                        dataTime2 = DateTime.Now;
                        // Re-sends the broadcast when RENVETOSysPF.Compare reports more than 3000
                        // between now and the last send, then restarts the interval from now.
                        if (RENVETOSysPF.Compare(dataTime2, dataTime1) > 3000)
                        {
                            dataTime1 = DateTime.Now;
                            CsConst.mySends.AddBufToSndList2(null, 0x2049, 0xff, 0xff, false);
                        }

                        if (UDPReceive.receiveSeachBufferForHotel.Count > 0)
                        {
                            // Takes one reply from the shared queue, which tmSearch_Click clears
                            // before it sends a request.
                            byte[] vData = UDPReceive.receiveSeachBufferForHotel.Dequeue().arayTmp;//導出來
                            // Only replies with the expected values in bytes 21 and 22 and at
                            // least 75 bytes are parsed; the version field ends at byte 74.
                            if (vData[21] == 32 && vData[22] == 74 && vData.Length >= 75)
                            {
                                DevOnLine tmpOnline = new DevOnLine();
                                byte[] tmpArray1 = new byte[20];
                                byte[] tmpArray2 = new byte[22];
                                // Layout read here: bytes 0 to 3 IP, 17 subnet, 18 device, 19 and
                                // 20 type, 25 to 32 MAC, 33 to 52 room text, 53 to 74 version.
                                tmpOnline.strIP = vData[0] + "." + vData[1] + "." + vData[2] + "." + vData[3];
                                tmpOnline.bytSub = vData[17];
                                tmpOnline.bytDev = vData[18];
                                // The type's high byte comes first, so bytes 0x01 and 0x2C give
                                // 256 + 44 = 300.
                                tmpOnline.DeviceType = vData[19] * 256 + vData[20];
                                tmpOnline.isOnline = true;
                                // Eight bytes as two-digit uppercase hex joined by dots.
                                // dgOnline_CellClick and the MAC sort both parse this form back.
                                tmpOnline.MAC = vData[25].ToString("X2") + "." + vData[26].ToString("X2") + "." + vData[27].ToString("X2") + "." + vData[28].ToString("X2") + "." + vData[29].ToString("X2") + "." + vData[30].ToString("X2") + "." + vData[31].ToString("X2") + "." + vData[32].ToString("X2");
                                Array.Copy(vData, 33, tmpArray1, 0, 20);
                                tmpOnline.strRoomNum = HDLPF.Byte2String(tmpArray1);
                                // Combines subnet, device and room (for example 1-20\101) and is
                                // one of the keys of the duplicate check below.
                                tmpOnline.DevName = tmpOnline.bytSub + "-" + tmpOnline.bytDev + "\\" + tmpOnline.strRoomNum;
                                Array.Copy(vData, 53, tmpArray2, 0, 22);
                                tmpOnline.strVersion = HDLPF.Byte2String(tmpArray2);

                                // A reply that matches an entry on name, subnet, device, type and
                                // MAC only marks that entry online. A change in any of these, such
                                // as a new room text, makes the reply a new device with a new
                                // index.
                                bool isAddNewDevice = true;
                                if (CsConst.myOnlines.Count > 0)
                                {
                                    foreach (DevOnLine p in CsConst.myOnlines)
                                    {
                                        if (tmpOnline.DevName == p.DevName &&
                                            tmpOnline.bytSub == p.bytSub &&
                                            tmpOnline.bytDev == p.bytDev &&
                                            tmpOnline.DeviceType == p.DeviceType &&
                                            tmpOnline.MAC == p.MAC)
                                        {
                                            p.isOnline = true;
                                            isAddNewDevice = false;
                                            break;
                                        }
                                    }
                                }

                                if (isAddNewDevice)
                                {
                                    // The new device takes the next index, joins the global list,
                                    // gets default settings and a host module record, then goes
                                    // into myHotelListObject and the grid.
                                    searchIndex++;
                                    tmpOnline.intDIndex = searchIndex;
                                    CsConst.myOnlines.Add(tmpOnline);
                                    RENVETOSysPF.AddItsDefaultSettings(tmpOnline.DeviceType, tmpOnline.intDIndex, tmpOnline.DevName, tmpOnline.strIP, tmpOnline.MAC);
                                    AddSearchInformationToHotelHostList(tmpOnline.intDIndex, tmpOnline.DevName, vData);

                                    Object[] obj = new Object[] { ZalteRo.Properties.Resources.OK, tmpOnline.bytSub, tmpOnline.bytDev, 
                                        tmpOnline.strRoomNum, tmpOnline.strIP, 1, 1, tmpOnline.strVersion, tmpOnline.MAC, tmpOnline.intDIndex.ToString()};
                                    myHotelListObject.Add(obj);
                                    // This runs on the worker thread, so the row is added through
                                    // Invoke, which waits until the grid's thread has added it.
                                    if (dgOnline.InvokeRequired)
                                    {
                                        FlushClient fc = new FlushClient(ThreadFunction);
                                        this.dgOnline.Invoke(fc, new object[] { obj });
                                    }
                                    else
                                    {
                                        dgOnline.Rows.Add(obj);
                                    }
                                }
                            }
                        }

                        ExecFlag = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Finds the HotelModule with the given DIndex, creating it (and CsConst.myHostLists when
        /// that is null) if there is none, then overwrites its addressing fields from the reply.
        /// Array.Copy writes into the module's existing arrays, so those arrays must already be
        /// long enough. Any exception is swallowed and can leave the module partly updated.
        /// </summary>
        private void AddSearchInformationToHotelHostList(int dIndex,string strDevName, byte[] receiveData)
        {
            try
            {
                HotelModule findHostModule = null;
                if (CsConst.myHostLists != null)
                {
                    foreach (HotelModule p in CsConst.myHostLists)
                    {
                        if (p.DIndex == dIndex)
                        {
                            findHostModule = p;
                            break;
                        }
                    }
                }

                if (CsConst.myHostLists == null || findHostModule == null)
                {
                    findHostModule = new HotelModule();
                    findHostModule.DIndex = dIndex;
                    findHostModule.Devname = strDevName;
                    if (CsConst.myHostLists == null)
                        CsConst.myHostLists = new List<HotelModule>();
                    CsConst.myHostLists.Add(findHostModule);
                }

                //refresh ip address.
                findHostModule.bSubNetId = receiveData[17];
                findHostModule.bDeviceId = receiveData[18];
                Array.Copy(receiveData, 0, findHostModule.IpAddress, 0, 4);
                Array.Copy(receiveData, 39, findHostModule.RouteIp, 0, 4);
                Array.Copy(receiveData, 39, findHostModule.IpMac, 0, 6);
                byte[] tmp = new byte[20];
                // Remark is the 20 bytes from 45 to 64, decoded by HDLPF.Byte2String; the mask
                // follows at 65 to 68.
                Array.Copy(receiveData, 45, tmp, 0, 20);
                findHostModule.sRemark = HDLPF.Byte2String(tmp);

                //read its valid ip address
                Array.Copy(receiveData, 65, findHostModule.MaskIp, 0, 4);
            }
            catch
            {
            }
        }

        /// <summary>
        /// dgview  control
        /// </summary>
        /// <param name="obj"></param>
        private void ThreadFunction(Object[] obj)
        {
            dgOnline.Rows.Add(obj);
        }

        private void ThreadFunction2(int index, Object[] obj)
        {
            dgOnline.Rows.Insert(index, obj);
        }

        private void tbOption_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch
            {
            }
        }

        private void UpdateFormVisibleAccordinglyMode(object sender, FormClosingEventArgs e)
        {
            try
            {

            }
            catch
            {
            }
        }

        /// <summary>
        /// Clearing the flag ends the worker loop at its next check; nothing waits for the worker
        /// to finish.
        /// </summary>
        private void FrmHoteMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            isStartSearch = false;
        }

        private void FrmHoteMain_Shown(object sender, EventArgs e)
        {
            // Starts a search as soon as the form is displayed, as choosing Search from the grid's
            // context menu does.
            tmSearch_Click(tbFast, null);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing until a clicked row has matched a host module.
                if (tmpHotelHost == null)
                    return;

                tmpHotelHost.ResetHotelHostModule();
            }
            catch
            {
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (tmpHotelHost == null)
                    return;

                // Reads fresh settings from the device into tmpHotelHost, then copies them into
                // the edit boxes.
                tmpHotelHost.ReadNetWorkInformation();
                DisplayNetworkInformation();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the IP, mask, route and room boxes from tmpHotelHost, with byte arrays turned into
        /// dotted text by RENVETOSysPF.ByteArrayToString. A failure partway leaves the boxes filled
        /// so far updated.
        /// </summary>
        private void DisplayNetworkInformation()
        {
            if (tmpHotelHost == null)
            {
                return;
            }

            try
            {
                IpAddress.UserControlText = RENVETOSysPF.ByteArrayToString(tmpHotelHost.IpAddress.ToList());
                MaskIp.UserControlText = RENVETOSysPF.ByteArrayToString(tmpHotelHost.MaskIp.ToList());
                RouteIp.UserControlText = RENVETOSysPF.ByteArrayToString(tmpHotelHost.RouteIp.ToList());
                tbRoom.Text = tmpHotelHost.sRemark;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reverse of DisplayNetworkInformation: parses each box's dotted text into a byte array
        /// split on '.' and stores it in tmpHotelHost in place of the old array, with the room text
        /// as sRemark.
        /// </summary>
        private void UpdateNetworkInformationToStruct()
        {
            if (tmpHotelHost == null)
            {
                return;
            }

            try
            {
                //update ip address.
                tmpHotelHost.IpAddress = RENVETOSysPF.StringToByteArray(IpAddress.UserControlText.ToString(), '.');
                tmpHotelHost.MaskIp = RENVETOSysPF.StringToByteArray(MaskIp.UserControlText.ToString(), '.');
                tmpHotelHost.RouteIp = RENVETOSysPF.StringToByteArray(RouteIp.UserControlText.ToString(), '.');
                tmpHotelHost.sRemark = tbRoom.Text;
            }
            catch
            {
            }
        }

        private void dgOnline_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgOnline.SelectedRows == null)
                return;

            // With no host modules there is nothing to select, and tmpHotelHost keeps its earlier
            // value.
            if (CsConst.myHostLists == null)
                return;

            //选中的哪行
            int currentRowIndex = e.RowIndex;

            // A header click gives row index -1. The cell reads below then throw before
            // tmpHotelHost is touched, so the catch keeps the earlier selection.
            try
            {
                // Cells are read by column position. If no host module matches the index,
                // tmpHotelHost is left empty.
                byte subId = Convert.ToByte(dgOnline[1, currentRowIndex].Value.ToString());
                byte devId = Convert.ToByte(dgOnline[2, currentRowIndex].Value.ToString());
                string sRmk = dgOnline[3, currentRowIndex].Value.ToString();
                int dIndex = Convert.ToInt32(dgOnline[9, currentRowIndex].Value.ToString());
                string mac = dgOnline[8, currentRowIndex].Value.ToString();

                //refresh current selected hotel host module.
                tmpHotelHost = null;
                foreach (HotelModule p in CsConst.myHostLists)
                {
                    if (p.DIndex == dIndex)
                    {
                        tmpHotelHost = p;
                        break;
                    }
                }

                if (tmpHotelHost != null)
                {
                    // Rebuilds the machine code from the MAC text, one byte per dot-separated hex
                    // pair; 00.1A.2B.3C.4D.5E.6F.70 gives eight bytes.
                    List<string> tmpList = mac.Split('.').ToList();
                    List<byte> serialRomList = new List<byte>();
                    foreach (string hex in tmpList)
                    {
                        serialRomList.Add(Convert.ToByte(hex, 16));
                    }

                    // The grid's values overwrite the module's subnet, device and remark, so the
                    // edit boxes match what the list shows.
                    tmpHotelHost.bSubNetId = subId;
                    tmpHotelHost.bDeviceId = devId;
                    tmpHotelHost.sRemark = sRmk;
                    tmpHotelHost.sMachineCode = serialRomList.ToArray();

                    // Settings are read from the device only while isReadNetworInfo is false;
                    // later clicks show the stored values.
                    if (!tmpHotelHost.isReadNetworInfo)
                        tmpHotelHost.ReadNetWorkInformation();
                    DisplayNetworkInformation();
                }
            }
            catch
            {
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Turns off the re-sort that btnStop_Click performs while isFirstSotr is set.
                // Otherwise the call below would clear and refill the grid and move CurrentRow off
                // the row being saved.
                if (isFirstSotr)
                    isFirstSotr = false;

                // btnStop_Click toggles on its Tag: a running search is stopped, but a stopped one
                // starts again.
                btnStop_Click(btnStop, null);

                if (tmpHotelHost == null)
                    return;

                // The index comes from the hidden last column of the current row and is read
                // before the device is written.
                int dIndex = Convert.ToInt32(dgOnline[9, dgOnline.CurrentRow.Index].Value.ToString());

                UpdateNetworkInformationToStruct();

                // The global list and the grid change only when ModifyNetWorkInformation returns
                // true.
                if (tmpHotelHost.ModifyNetWorkInformation())
                {
                    string oldip = "";
                    for (int i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        if (CsConst.myOnlines[i].intDIndex == dIndex)
                        {
                            oldip = CsConst.myOnlines[i].strIP;
                            CsConst.myOnlines[i].strIP = IpAddress.UserControlText.ToString();
                            break;
                        }
                    }

                    if (oldip != "")
                    {
                        for (int i = 0; i < CsConst.myOnlines.Count; i++)
                        {
                            if (CsConst.myOnlines[i].strIP == oldip)
                            {
                                CsConst.myOnlines[i].strIP = IpAddress.UserControlText.ToString();
                            }
                        }
                    }

                    // The room and IP cells take the new values, and the row returns to the window
                    // colour, which drops any tint from an IP or MAC sort.
                    dgOnline[3, dgOnline.CurrentRow.Index].Value = tbRoom.Text.ToString();
                    dgOnline[4, dgOnline.CurrentRow.Index].Value = IpAddress.UserControlText.ToString();
                    dgOnline.Rows[dgOnline.CurrentRow.Index].DefaultCellStyle.BackColor = SystemColors.Window;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each call clears the reply queue and broadcasts a request at once, and disables sorting.
        /// A new worker starts only when no search is running.
        /// </summary>
        private void tmSearch_Click(object sender, EventArgs e)
        {
            btnStop.Enabled = true;
            cbSort.Enabled = false;
            UDPReceive.receiveSeachBufferForHotel.Clear();
            CsConst.mySends.AddBufToSndList2(null, 0x2049, 0xff, 0xff, false);

            // A running worker picks up the replies to this broadcast, so no second worker is
            // started.
            if (isStartSearch)
                return;

            isStartSearch = true;
            SearchDevices = new BackgroundWorker();
            SearchDevices.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
            SearchDevices.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            SearchDevices.WorkerReportsProgress = true;
            SearchDevices.WorkerSupportsCancellation = true;
            SearchDevices.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            SearchDevices.RunWorkerAsync();
        }

        /// <summary>
        /// Keeps the count label equal to the grid's row count; RowsRemoved below does the same.
        /// </summary>
        private void dgOnline_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                lbCountValue.Text = dgOnline.RowCount.ToString();
            }
            catch
            {
            }
        }

        private void dgOnline_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            lbCountValue.Text = dgOnline.RowCount.ToString();
        }

        /// <summary>
        /// Sorts myHotelListObject by the chosen key and rebuilds the grid from it. If a comparison
        /// throws, for example on an IP without four numeric parts, the catch skips the rebuild and
        /// the grid is left as it was.
        /// </summary>
        private void cbSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbSort.SelectedIndex == 0)
                {
                    // Compares the subnet first, then the device, both as integers, so 2-10 sorts
                    // after 2-9.
                    myHotelListObject.Sort(delegate(object[] p1, object[] p2)
                    {
                        int result = 0;
                        int p1Value1 = Convert.ToInt32(p1[1].ToString());
                        int p2Value1 = Convert.ToInt32(p2[1].ToString());
                        if (p1Value1 == p2Value1)
                        {
                            p1Value1 = Convert.ToInt32(p1[2].ToString());
                            p2Value1 = Convert.ToInt32(p2[2].ToString());
                            if (p1Value1 == p2Value1) result = 0;
                            else if (p1Value1 > p2Value1) result = 1;
                            else if (p1Value1 < p2Value1) result = -1;
                        }
                        else if (p1Value1 > p2Value1) result = 1;
                        else if (p1Value1 < p2Value1) result = -1;
                        return result;
                    });
                }
                else if (cbSort.SelectedIndex == 1)
                {
                    // Plain string comparison of the room text, so "101" sorts before "20".
                    myHotelListObject.Sort(
                            delegate(object[] p1, object[] p2)
                            {
                                int r = string.Compare(p1[3].ToString(), p2[3].ToString());
                                return r;
                            });
                }
                else if (cbSort.SelectedIndex == 2)
                {
                    myHotelListObject.Sort(delegate(object[] p1, object[] p2)
                    {
                        int result = 0;
                        string p1Value1 = p1[4].ToString();
                        string p2Value1 = p2[4].ToString();

                        // Commas are read as dots before the split, and each of the four parts
                        // must parse as an integer.
                        p1Value1 = p1Value1.Replace(",", ".");
                        p2Value1 = p2Value1.Replace(",", ".");

                        string[] p10 = p1Value1.Split('.');
                        string[] p20 = p2Value1.Split('.');

                        p1Value1 = Convert.ToInt32(p10[0]).ToString("X2") + Convert.ToInt32(p10[1]).ToString("X2") + Convert.ToInt32(p10[2]).ToString("X2") + Convert.ToInt32(p10[3]).ToString("X2");
                        p2Value1 = Convert.ToInt32(p20[0]).ToString("X2") + Convert.ToInt32(p20[1]).ToString("X2") + Convert.ToInt32(p20[2]).ToString("X2") + Convert.ToInt32(p20[3]).ToString("X2");

                        long l1 = Convert.ToInt64(p1Value1, 16);
                        long l2 = Convert.ToInt64(p2Value1, 16);

                        if (l1 == l2) result = 0;
                        else if (l1 > l2) result = 1;
                        else if (l1 < l2) result = -1;
                        return result;
                    });
                }
                else if (cbSort.SelectedIndex == 3)
                {
                    myHotelListObject.Sort(delegate(object[] p1, object[] p2)
                    {
                        int result = 0;
                        string p1Value1 = p1[8].ToString();
                        string p2Value1 = p2[8].ToString();

                        // Removing the separators leaves 16 hex digits for the eight-byte MAC,
                        // which fit in UInt64; 00.00.00.00.00.00.01.00 gives 256.
                        p1Value1 = p1Value1.Replace(",", "");
                        p1Value1 = p1Value1.Replace(".", "");
                        p2Value1 = p2Value1.Replace(",", "");
                        p2Value1 = p2Value1.Replace(".", "");

                        UInt64 l1 = Convert.ToUInt64(p1Value1, 16);
                        UInt64 l2 = Convert.ToUInt64(p2Value1, 16);

                        if (l1 == l2) result = 0;
                        else if (l1 > l2) result = 1;
                        else if (l1 < l2) result = -1;
                        return result;
                    });
                }

                // i walks colorAry and x walks the sorted list. i keeps its value across rows so
                // that each run gets the next colour.
                dgOnline.Rows.Clear();
                for (int i = 0, x = 0; x < myHotelListObject.Count; ++x)
                {
                    dgOnline.Rows.Add(myHotelListObject[x]);
                    if (cbSort.SelectedIndex == 2)
                    {
                        if (dgOnline.RowCount < 2)
                            continue;

                        // A row whose IP equals the row above joins a tint run. With IPs A, A, A,
                        // B, C, C, rows 0 to 2 get LightCoral, row 3 stays plain and rows 4 and 5
                        // get LightBlue.
                        if (dgOnline[4, dgOnline.RowCount - 1].Value.ToString() == dgOnline[4, dgOnline.RowCount - 2].Value.ToString())
                        {
                            // An unset back colour is Color.Empty, whose R, G and B are 0. So the
                            // row above has no tint yet, and a new run starts with the next
                            // colour.
                            if (dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.R == 0
                                && dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.G == 0
                                && dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.B == 0)
                            {
                                dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor = colorAry[i];
                                dgOnline.Rows[dgOnline.RowCount - 1].DefaultCellStyle.BackColor = colorAry[i];
                                ++i;
                                if (i >= colorAry.Length) i = 0;
                            }
                            else
                            {
                                // The row above is already tinted, so the run continues in its
                                // colour.
                                dgOnline.Rows[dgOnline.RowCount - 1].DefaultCellStyle.BackColor = dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor;
                            }
                        }
                    }
                    else if (cbSort.SelectedIndex == 3)
                    {
                        if (dgOnline.RowCount < 2)
                            continue;

                        // Same run tinting as for IP, keyed on the MAC column.
                        if (dgOnline[8, dgOnline.RowCount - 1].Value.ToString() == dgOnline[8, dgOnline.RowCount - 2].Value.ToString())
                        {
                            if (dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.R == 0
                                && dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.G == 0
                                && dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor.B == 0)
                            {
                                dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor = colorAry[i];
                                dgOnline.Rows[dgOnline.RowCount - 1].DefaultCellStyle.BackColor = colorAry[i];
                                ++i;
                                if (i >= colorAry.Length) i = 0;
                            }
                            else
                            {
                                dgOnline.Rows[dgOnline.RowCount - 1].DefaultCellStyle.BackColor = dgOnline.Rows[dgOnline.RowCount - 2].DefaultCellStyle.BackColor;
                            }
                        }
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Tag holds the state: 0 while searching, 1 while stopped. The designer sets it to the
        /// string "0" and this code stores ints; Convert.ToInt32 accepts both.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32((sender as Button).Tag) == 0)
                {
                    isStartSearch = false;
                    // After a stop the button shows the text of INI key 99364, and after a restart
                    // that of key 99365.
                    btnStop.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99364");
                    (sender as Button).Tag = 1;
                }
                else if (Convert.ToInt32((sender as Button).Tag) == 1)
                {
                    // Restarts through tmSearch_Click, which also works with a null sender: it
                    // clears the queue, broadcasts, and starts a worker if none is running.
                    tmSearch_Click(null, null);
                    isStartSearch = true;
                    btnStop.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99365");
                    (sender as Button).Tag = 0;
                }

                // The sort combo is enabled only in the stopped state.
                cbSort.Enabled = Convert.ToInt32((sender as Button).Tag) == 1;

                // Until the first save, every stop or restart re-sorts with the current option and
                // rebuilds the grid.
                if (isFirstSotr)
                    cbSort_SelectedIndexChanged(null, null);
            }
            catch
            {
            }
        }

        private void chb1_CheckedChanged(object sender, EventArgs e)
        {
            lb1.Visible = chb1.Checked;
            sysMaskIP.Visible = chb1.Checked;
            btnStart.Visible = chb1.Checked;

            if (chb1.Checked)
            {
                // Disables the device list area and the network edit panel, and forces the stopped
                // state with Tag 1, so the stop button's next click restarts the search.
                P3.Enabled = false;
                P5.Enabled = false;

                isStartSearch = false;
                btnStop.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99364");
                btnStop.Tag = 1;
            }
            else 
            {

            }
        }

        /// <summary>
        /// True until the first save; while it is set, btnStop_Click re-sorts after every toggle.
        /// </summary>
        private bool isFirstSotr = true;
        
        /// <summary>
        /// Sets CsConst.MyUpload2Down to 17 and opens FrmDownloadShow modally with the mask text
        /// from sysMaskIP; the button is visible only while chb1 is checked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CsConst.MyUpload2Down = 17;
            FrmDownloadShow f = new FrmDownloadShow(sysMaskIP.UserControlText);
            f.ShowDialog();
        }
    }
}
