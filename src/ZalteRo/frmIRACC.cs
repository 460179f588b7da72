/*
 * Edits an air-conditioner gateway's settings, either live against the device (CsConst.MyEditMode
 * 1) or against data already in memory (mode 0). The left panel reads and writes one AC unit's
 * live state with two bus commands, 0x1908 and 0x190a. The tabs show the gateway's unit table
 * (myAC) or its ID-to-AC-number map (aryZhongHong). Bulk reads and writes of those arrays all pass
 * through tsbDown_Click, which queues a request header in CsConst and opens FrmDownloadShow; after
 * a read, the dialog's closing repaints the current tab. Grid edits are copied into every selected
 * row, and the isRead flag silences these handlers while code fills the controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices; //引用DllImport方法命名空间

namespace ZalteRo
{
    public partial class frmIRACC : Form
    {
        /// <summary>
        /// Holds the data both tabs display and edit: myAC, aryZhongHong, Count, MyRead2UpFlags and
        /// DevicestrIP.
        /// </summary>
        IRACC myAcGateway = null;
        string myDevName = null;
        /// <summary>
        /// Goes into bytes 5 and 6 of the request header that tsbDown_Click builds, high byte
        /// first.
        /// </summary>
        public int mintIDIndex = -1;
        /// <summary>
        /// Decides which tabs survive loading, and fills bytes 2 and 3 of the request header.
        /// </summary>
        private int mintDeviceType = -1;
        public bool blnIsFirstLoading = true;
        /// <summary>
        /// Set to 1 for the unit-table tab or 2 for the ID map tab. It is sent as header byte 4 and
        /// picks the MyRead2UpFlags slot, which is MyActivePage - 1.
        /// </summary>
        private int MyActivePage = 0;
        /// <summary>
        /// While true, the grid and scroll-bar change handlers return at once, so filling controls
        /// from device data is not treated as user edits.
        /// </summary>
        bool isRead = false;

        /// <summary>
        /// A floating drop-down of 0 to 4 that is laid over column 3 of dgvAC (valid ID count) when
        /// a row is clicked. It is rebuilt in Load.
        /// </summary>
        ComboBox cbValidCount = new ComboBox();


        //Initial
        public frmIRACC()
        {
            InitializeComponent();
        }


        /// <summary>
        /// strName must begin with "subnet-device" before the first backslash. For "1-25\Hall",
        /// SubNetID becomes 1 and DeviceID 25. A part that is missing or over 255 throws here,
        /// before the form is shown.
        /// </summary>
        public frmIRACC(IRACC myrs232, string strName, int intDIndex, int intDeviceType)
        {
            InitializeComponent();

            myAcGateway = myrs232;
            myDevName = strName;
            mintIDIndex = intDIndex;
            this.Text = strName;

            mintDeviceType = intDeviceType;
            string strDeviceID = strName.Split('\\')[0].ToString();
            this.SubNetID = System.Convert.ToByte(strDeviceID.Split('-')[0]);
            this.DeviceID = System.Convert.ToByte(strDeviceID.Split('-')[1]);

            this.Text = strName;
            tsl3.Text = strName;
        }

        /// <summary>
        /// Everything runs in one try. An exception stops the remaining steps silently, so a
        /// failing INI read would also leave the tab removal undone.
        /// </summary>
        private void frmRS232_Load(object sender, EventArgs e)
        {
            try
            {
                //AC NO
                cbACNO.Items.Clear();
                // AC numbers are 1-based: item index i holds the number i + 1, and the read and
                // save code adds or subtracts 1 to convert.
                for (int i = 1; i <= 64; i++)
                    cbACNO.Items.Add(i.ToString());

                //power
                cbPower.Items.Clear();
                cbPower.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""));
                cbPower.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00035", ""));

                //fanSpeed
                cbSpeed.Items.Clear();
                for (int i = 0; i < 4; i++)
                    cbSpeed.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i.ToString(), ""));

                cbMode.Items.Clear();
                for (int i = 0; i < 5; i++)
                    cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i.ToString(), ""));

                //cbValidCount
                cbValidCount = new ComboBox();
                cbValidCount.DropDownStyle = ComboBoxStyle.DropDownList;
                cbValidCount.Items.Clear();
                for (int i = 0; i <= 4; i++)
                    cbValidCount.Items.Add(i.ToString());
                // Picking a value writes it into column 3 of the current row, which raises
                // dgvAC_CellValueChanged and spreads the value to the other selected rows.
                cbValidCount.SelectedIndexChanged += new System.EventHandler(cbValidCount_SelectedIndexChanged);
                dgvAC.Controls.Add(cbValidCount);



                if (CsConst.MyEditMode == 1)
                 {
                     pnlNet.Controls.Clear();
                     networkinfo = new NetworkInForm(SubNetID, DeviceID,mintDeviceType);
                     pnlNet.Controls.Add(networkinfo);
                     networkinfo.Dock = DockStyle.Fill;
                 }

                if (CsConst.MyEditMode == 0) //Local Memory Edit Mode
                {
                    pnlLeft.Visible = false;
                }


                // Keeps only the tabs whose device-type list contains mintDeviceType. If both tabs
                // are removed, SelectedTab is null and the display switch throws.
                if (!IraccDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(mintDeviceType)) tab232.TabPages.Remove(tabPage2);
                if (!IraccDeviceTypeList.HDLIRAccDeviceType2.Contains(mintDeviceType)) tab232.TabPages.Remove(tabACsetting);


                cbValidCount.Visible = false;

                

            }
            catch
            {
                
            }

        }

        private void iraccID_TextChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// nIndex is the row that dgvAC_CellClick last positioned the combo over, because clicking
        /// a cell also makes its row current.
        /// </summary>
        private void cbValidCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int nIndex = dgvAC.CurrentRow.Index;
                dgvAC[3, nIndex].Value = cbValidCount.Text;
            }
            catch { }
        }

        //Up or Down Status
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                cbValidCount.Visible = false;


                if (CsConst.MyEditMode == 1)   // Setting mode
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // A fresh list is made on each call, so the dialog sees only this form's
                    // single request.
                    CsConst.MyUPload2DownLists = new List<byte[]>();

                    string strDeviceID = myDevName.Split('\\')[0].ToString();
                    byte SubNetID = byte.Parse(strDeviceID.Split('-')[0]);
                    byte DeviceID = byte.Parse(strDeviceID.Split('-')[1]);
                    int intme =1;

                    int intTotalPage = 1;


                    // txtCount is held to digits and the range 1 to 64 by its KeyPress and Leave
                    // handlers, so the byte conversion normally succeeds. Header byte 7 tells the
                    // read how many AC entries to cover.
                    intTotalPage = System.Convert.ToByte(txtCount.Text);

                    {
                        // The nine-byte header is laid out as subnet, device, device type (high,
                        // low), page, ID index (high, low), count, 1. For example, device type
                        // 1234 gives bytes 4 and 210, and ID index 300 gives 1 and 44.
                        byte[] aryBufUDP = new byte[] { SubNetID, DeviceID, (byte)(mintDeviceType / 256), (byte)(mintDeviceType % 256),
                                                                     (byte)(MyActivePage), (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), (byte)(intTotalPage), (byte)(intme) };

                        CsConst.MyUPload2DownLists.Add(aryBufUDP);
                    }

                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow fs = new FrmDownloadShow();
                    // The handler is attached only for reads, so the grid is rebuilt from the
                    // newly downloaded data when the dialog closes. After a write the grid keeps
                    // what the user typed.
                    if (bytTag == 0) fs.FormClosing += UpdateDisplayInformationAccordingly;
                    fs.ShowDialog();

                }
                else
                {
                    if (bytTag == 0) { UpdateDisplayInformationAccordingly(null, null); }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Its signature matches FormClosingEventHandler so it can follow the download dialog, and
        /// other callers pass nulls. It switches on the selected tab's Name.
        /// </summary>
        private void  UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            switch (tab232.SelectedTab.Name)
            {
                case "tabACsetting":
                    DisplayACInfo();
                    break;
                case "tabPage2":
                    showZhongACInfo();
                    break;
                default:
                    break;
            }
        }

        private void showZhongACInfo()
        {
            try
            {
                dgvZhongHong.Rows.Clear();
                
                // Count is shown before the array check, so the label updates even when there are
                // no ID entries.
                lbAcCountValue.Text = myAcGateway.Count.ToString();

                if (myAcGateway.aryZhongHong == null || myAcGateway.aryZhongHong.Length == 0) return;
                // aryZhongHong is flat triples of subnet, device and AC number, and integer
                // division drops any incomplete final triple. For {1, 25, 3} the row shows 1,
                // "1-25", 3.
                for (int i = 0; i < myAcGateway.aryZhongHong.Length/3; i++)
                {
                    string strID = myAcGateway.aryZhongHong[i * 3 + 0].ToString() + "-" + myAcGateway.aryZhongHong[i * 3+1].ToString(); ;
                    string aAcNo = myAcGateway.aryZhongHong[i * 3 + 2].ToString();
                    // RowCount is read before the add, which gives the 1-based index of the new
                    // row.
                    object[] vDatagrid = { dgvZhongHong.RowCount + 1,strID, aAcNo };
                    dgvZhongHong.Rows.Add(vDatagrid);
                }
            }
            catch
            {}
        }

        private void DisplayACInfo()
        {
            try
            {
                dgvAC.Rows.Clear();

                if (myAcGateway == null) return;
                if (myAcGateway.myAC == null) return;

                // Set only after the null checks. Reset after the catch, so a failing row cannot
                // leave edit handling switched off.
                isRead = true;

                //host count
                 lbCurCountValue.Text = myAcGateway.Count.ToString();

                 for (int i = 0; i < myAcGateway.myAC.Count; i++)
                 {
                    // Each myAC entry needs at least 30 bytes: remark in bytes 0-19, AC number at
                    // 20, valid ID count at 21, then four little-endian 16-bit IDs in bytes 22-29.
                    byte[] aryRemark = new byte[20];
                    Array.Copy(myAcGateway.myAC[i], 0, aryRemark, 0, 20);
                    string aRemark = HDLPF.Byte2String(aryRemark);

                    // Low byte first: bytes 52 and 18 give 52 + 18*256 = 4660.
                    string aRc1 = (myAcGateway.myAC[i][22] + myAcGateway.myAC[i][23] * 256).ToString();
                    string aRc2 = (myAcGateway.myAC[i][24] + myAcGateway.myAC[i][25] * 256).ToString();
                    string aRc3 = (myAcGateway.myAC[i][26] + myAcGateway.myAC[i][27] * 256).ToString();
                    string aRc4 = (myAcGateway.myAC[i][28] + myAcGateway.myAC[i][29] * 256).ToString();
                    object[] vDatagrid = { (i+1).ToString(), aRemark,myAcGateway.myAC[i][20].ToString(),myAcGateway.myAC[i][21].ToString()
                                        ,aRc1.ToString(),aRc2.ToString(),aRc3.ToString(),aRc4.ToString() };
                    dgvAC.Rows.Add(vDatagrid);
                }
            }
            catch
            {}

            isRead = false;
        }

        private void tmRead_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }


        /// <summary>
        /// First reads the live state of the selected AC unit, then runs the tab handler, which
        /// downloads the table for the current page if it has not been read yet or otherwise just
        /// displays it.
        /// </summary>
        private void frmRS232_Shown(object sender, EventArgs e)
        {
            btnRead_Click(null, null);
            tab232_SelectedIndexChanged(null, null);

        }

        private void btnSave1_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }

        private void btnRef8_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void btnSave8_Click(object sender, EventArgs e)
        {
            try
            {
                if (tab232.SelectedTab == tabACsetting)
                {
                    // Rows map by position to myAC entries, so the grid must hold no more rows
                    // than myAC has entries. Each row is written as it is parsed, so if a later
                    // row throws, earlier rows stay changed and no upload follows.
                    for (int i = 0; i < dgvAC.Rows.Count; i++)
                    {
                        #region
                        string sr = "";
                        sr = dgvAC[1, i].Value.ToString();
                        byte[] aryRemark0 = HDLUDP.StringToByte(sr.Trim());
                        // Longer remarks are cut to 20 bytes. Shorter ones are zero-padded to 20,
                        // so the old remark's leftover bytes are overwritten.
                        if (aryRemark0.Length > 20)
                            Array.Copy(aryRemark0, 0, myAcGateway.myAC[i], 0, 20);
                        else
                        {
                            byte[] aryRemark = new byte[20];
                            Array.Copy(aryRemark0, 0, aryRemark, 0, aryRemark0.Length);
                            Array.Copy(aryRemark, 0, myAcGateway.myAC[i], 0, aryRemark.Length);
                        }
                        sr = dgvAC[2, i].Value.ToString();
                        // AC number is passed through HDLPF.IsNumStringMode with the range 1-127,
                        // and each ID with 0-65535, before parsing.
                        sr = HDLPF.IsNumStringMode(sr, 1, 127);
                        myAcGateway.myAC[i][20] = byte.Parse(sr);
                        myAcGateway.myAC[i][21] = System.Convert.ToByte(dgvAC[3, i].Value.ToString());
                        sr = dgvAC[4, i].Value.ToString();
                        sr = HDLPF.IsNumStringMode(sr, 0, 65535);
                        int num = System.Convert.ToInt32(sr);
                        // This is the reverse of DisplayACInfo: 4660 is stored as 4660 % 256 = 52
                        // at the even byte and 4660 / 256 = 18 at the odd one.
                        myAcGateway.myAC[i][22] = System.Convert.ToByte(num % 256);
                        myAcGateway.myAC[i][23] = System.Convert.ToByte(num / 256);
                        sr = dgvAC[5, i].Value.ToString();
                        sr = HDLPF.IsNumStringMode(sr, 0, 65535);
                        num = System.Convert.ToInt32(sr);
                        myAcGateway.myAC[i][24] = System.Convert.ToByte(num % 256);
                        myAcGateway.myAC[i][25] = System.Convert.ToByte(num / 256);
                        sr = dgvAC[6, i].Value.ToString();
                        sr = HDLPF.IsNumStringMode(sr, 0, 65535);
                        num = System.Convert.ToInt32(sr);
                        myAcGateway.myAC[i][26] = System.Convert.ToByte(num % 256);
                        myAcGateway.myAC[i][27] = System.Convert.ToByte(num / 256);
                        sr = dgvAC[7, i].Value.ToString();
                        sr = HDLPF.IsNumStringMode(sr, 0, 65535);
                        num = System.Convert.ToInt32(sr);
                        myAcGateway.myAC[i][28] = System.Convert.ToByte(num % 256);
                        myAcGateway.myAC[i][29] = System.Convert.ToByte(num / 256);
                        #endregion
                    }
                }
                else if (tab232.SelectedTab == tabPage2)
                {
                    if (dgvZhongHong.RowCount > 0)
                    {
                        // The array is rebuilt with exactly three bytes per grid row. The ID text
                        // must be "subnet-device" with both parts within 0-255.
                        myAcGateway.aryZhongHong = new byte[dgvZhongHong.RowCount*3];
                        for (int i = 0; i < dgvZhongHong.RowCount; i++)
                        {
                            string strID = dgvZhongHong[1, i].Value.ToString();
                            string iAc = dgvZhongHong[2, i].Value.ToString();
                            iAc = HDLPF.IsNumStringMode(iAc, 0, 255);

                            myAcGateway.aryZhongHong[i * 3 ] = System.Convert.ToByte(strID.Split('-')[0].ToString());
                            myAcGateway.aryZhongHong[i * 3 + 1] = System.Convert.ToByte(strID.Split('-')[1].ToString());
                            myAcGateway.aryZhongHong[i * 3 + 2] = System.Convert.ToByte(iAc);
                        }
                    }
                    else
                        return;
                }
            }
            catch
            { return; }
            // This runs only when every cell converted; a parse failure above returns before
            // anything is written.
            tsbDown_Click(1);
        }

        /// <summary>
        /// Saving runs first, but the close happens even when the save returned early. The form
        /// must sit in a Panel whose parent is a Form; otherwise the cast fails, the exception is
        /// swallowed and nothing closes.
        /// </summary>
        private void btnSaveAndClose8_Click(object sender, EventArgs e)
        {
            try
            {
                 btnSave8_Click(null, null);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch
            { }
        }

        private void dgvAC_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (myAcGateway == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                // Rows that are not selected are skipped. The edited value is copied into the same
                // column of every selected row, so one edit fills a multi-row selection.
                if (dgvAC.SelectedRows.Count == 0)
                    return;
                if (isRead) return;

                // modify the same column data of other selected rows
                // to the same value as in the modified row
                if (dgvAC[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvAC[e.ColumnIndex, e.RowIndex].Value = "";
                for (int i = 0; i < dgvAC.SelectedRows.Count; i++)
                {
                    dgvAC.SelectedRows[i].Cells[e.ColumnIndex].Value =
                      dgvAC[e.ColumnIndex, e.RowIndex].Value;
                }

            }
            catch { }
        }

        /// <summary>
        /// Commits each change at once, so CellValueChanged fires while the cell is still being
        /// edited rather than only when it loses focus.
        /// </summary>
        private void dgvAC_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvAC.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    // Keeps the scroll-bar handler from updating labels while the ranges and
                    // values below are changed. The labels are refreshed once after the catch.
                    isRead = true;
                    byte[] aryBuf = new byte[1];
                    if (cbACNO.SelectedIndex < 0) cbACNO.SelectedIndex = 0;
                    aryBuf[0] = System.Convert.ToByte(cbACNO.SelectedIndex + 1);
                    // The payload is the 1-based AC number. The reply bytes are read from
                    // CsConst.myReceiveTmp.myRevBuf only when the send reports success.
                    if (CsConst.mySends.AddBufToSndList(aryBuf, 0x1908, SubNetID, DeviceID, false, true, true, false, myAcGateway.DevicestrIP))
                    {
                        // A reported number of 0 sets index -1, which the fallback at the end
                        // turns back into index 0.
                        if (CsConst.myReceiveTmp.myRevBuf[25] <= cbACNO.Items.Count)
                            cbACNO.SelectedIndex = CsConst.myReceiveTmp.myRevBuf[25] - 1;
                      //温度类型
                        if (CsConst.myReceiveTmp.myRevBuf[26] == 0)
                        {
                            lbTempTypeValue.Text = "C";
                            for (int i = 1; i <= 4; i++)
                            {
                                HScrollBar hs = (this.Controls.Find("sbHeatTemp" + i.ToString(), true)[0] as HScrollBar);
                                hs.Minimum = 0;
                                hs.Maximum = 30;
                            }
                        }
                        else if (CsConst.myReceiveTmp.myRevBuf[26] == 1)
                        {
                            lbTempTypeValue.Text = "F";
                            for (int i = 1; i <= 4; i++)
                            {
                                HScrollBar hs = (this.Controls.Find("sbHeatTemp" + i.ToString(), true)[0] as HScrollBar);
                                hs.Minimum = 32;
                                hs.Maximum = 86;
                            }
                        }
                        lbCurTempValue.Text = CsConst.myReceiveTmp.myRevBuf[27].ToString() + " " + lbTempTypeValue.Text;
                        // Set points outside the current range are ignored, because assigning them
                        // to a scroll bar would throw and abandon the rest of the reply.
                        if (sbHeatTemp1.Minimum <= CsConst.myReceiveTmp.myRevBuf[28] && CsConst.myReceiveTmp.myRevBuf[28] <= sbHeatTemp1.Maximum)
                            sbHeatTemp1.Value = CsConst.myReceiveTmp.myRevBuf[28];
                        if (sbHeatTemp2.Minimum <= CsConst.myReceiveTmp.myRevBuf[29] && CsConst.myReceiveTmp.myRevBuf[29] <= sbHeatTemp2.Maximum)
                            sbHeatTemp2.Value = CsConst.myReceiveTmp.myRevBuf[29];
                        if (sbHeatTemp3.Minimum <= CsConst.myReceiveTmp.myRevBuf[30] && CsConst.myReceiveTmp.myRevBuf[30] <= sbHeatTemp3.Maximum)
                            sbHeatTemp3.Value = CsConst.myReceiveTmp.myRevBuf[30];
                        if (sbHeatTemp4.Minimum <= CsConst.myReceiveTmp.myRevBuf[31] && CsConst.myReceiveTmp.myRevBuf[31] <= sbHeatTemp4.Maximum)
                            sbHeatTemp4.Value = CsConst.myReceiveTmp.myRevBuf[31];
                        // Only 1 selects power item 1; every other value selects item 0.
                        if (CsConst.myReceiveTmp.myRevBuf[33] == 1)
                            cbPower.SelectedIndex = 1;
                        else
                            cbPower.SelectedIndex = 0;
                        if (CsConst.myReceiveTmp.myRevBuf[34] < cbMode.Items.Count)
                            cbMode.SelectedIndex = CsConst.myReceiveTmp.myRevBuf[34];
                        if (CsConst.myReceiveTmp.myRevBuf[35] < cbSpeed.Items.Count)
                            cbSpeed.SelectedIndex = CsConst.myReceiveTmp.myRevBuf[35];

                        if (cbACNO.SelectedIndex < 0) cbACNO.SelectedIndex = 0;
                        if (cbMode.SelectedIndex < 0) cbMode.SelectedIndex = 0;
                        if (cbSpeed.SelectedIndex < 0) cbSpeed.SelectedIndex = 0;
                    }
                }
            }
            catch
            { }
            isRead = false;
            Cursor.Current = Cursors.Default;

            // Runs after isRead is cleared, so all four labels show the final values even when
            // nothing was read.
            sbHeatTemp1_ValueChanged(sbHeatTemp1, null);
            sbHeatTemp1_ValueChanged(sbHeatTemp2, null);
            sbHeatTemp1_ValueChanged(sbHeatTemp3, null);
            sbHeatTemp1_ValueChanged(sbHeatTemp4, null);

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    // Bytes 2 and 12 are never assigned and are sent as 0.
                    byte[] aryBuf = new byte[13];
                    aryBuf[0] = System.Convert.ToByte(cbACNO.SelectedIndex + 1);
                    if(lbTempTypeValue.Text=="C")
                        aryBuf[1] = 0;
                    else if(lbTempTypeValue.Text=="F")
                        aryBuf[1] = 1;

                    aryBuf[3] = System.Convert.ToByte(sbHeatTemp1.Value);
                    aryBuf[4] = System.Convert.ToByte(sbHeatTemp2.Value);
                    aryBuf[5] = System.Convert.ToByte(sbHeatTemp3.Value);
                    aryBuf[6] = System.Convert.ToByte(sbHeatTemp4.Value);
                    // Combines the high four bits of the mode index with the low four bits of the
                    // speed index.
                    aryBuf[7] = System.Convert.ToByte((cbMode.SelectedIndex & 0xf0) + (cbSpeed.SelectedIndex & 0x0f));

                    aryBuf[8] = System.Convert.ToByte(cbPower.SelectedIndex);
                    aryBuf[9] = System.Convert.ToByte(cbMode.SelectedIndex);
                    aryBuf[10] = System.Convert.ToByte(cbSpeed.SelectedIndex);
                    // Byte 11 repeats the set point of the selected mode's bar. For mode index 4,
                    // no bar is copied and the byte stays 0.
                    if(cbMode.SelectedIndex==0)
                        aryBuf[11] = System.Convert.ToByte(sbHeatTemp1.Value);
                    else if(cbMode.SelectedIndex==1)
                        aryBuf[11] = System.Convert.ToByte(sbHeatTemp2.Value);
                    else if(cbMode.SelectedIndex==2)
                        aryBuf[11] = System.Convert.ToByte(sbHeatTemp3.Value);
                    else if(cbMode.SelectedIndex==3)
                        aryBuf[11] = System.Convert.ToByte(sbHeatTemp4.Value);
                    CsConst.mySends.AddBufToSndList(aryBuf, 0x190a, SubNetID, DeviceID, false, true, true, false, myAcGateway.DevicestrIP);



                  
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Shared by all four bars: the Tag "1" to "4" picks the matching label. Bar 3 at value 24
        /// in Celsius shows "24C" in lbHeatTempValue3.
        /// </summary>
        private void sbHeatTemp1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                int iCount=Convert.ToInt32((sender as HScrollBar).Tag);
                Label lbship = (this.Controls.Find("lbHeatTempValue" + iCount.ToString(), true)[0] as Label);
                lbship.Text = (sender as HScrollBar).Value.ToString() + lbTempTypeValue.Text;
            }
            catch
            {}
        }

        private void txtCount_Leave(object sender, EventArgs e)
        {
            try
            {
                int maxValue = 64;
                // Runs the count through HDLPF.IsNumStringMode with the range 1-64, the same
                // limits as the label, and then puts the caret at the end of the text.
                txtCount.Text = HDLPF.IsNumStringMode(txtCount.Text, 1, maxValue);
                txtCount.SelectionStart = txtCount.Text.Length;
            }
            catch
            { }
        }

        private void txtCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits and backspace (char 8).
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == (char)8) e.Handled = false;
            else e.Handled = true;
        }

        /// <summary>
        /// Places cbValidCount over column 3 of the clicked row and selects the row's current
        /// value, or item 0 if it is not in the list. A header click has RowIndex -1, and the
        /// exception is swallowed.
        /// </summary>
        private void dgvAC_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                cbValidCount.Visible = false;
                RENVETOSysPF.addcontrols(3, e.RowIndex, cbValidCount, dgvAC);
                cbValidCount.SelectedIndex = cbValidCount.Items.IndexOf(dgvAC[3, e.RowIndex].Value.ToString());
                if (cbValidCount.Items.Count > 0 && cbValidCount.SelectedIndex < 0) cbValidCount.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Scrolling or a header-height change would leave the floating combo over the wrong cell,
        /// so it is hidden.
        /// </summary>
        private void dgvAC_Scroll(object sender, ScrollEventArgs e)
        {
            cbValidCount.Visible = false;
        }

        private void btnACCount_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void dgvAC_ColumnHeadersHeightChanged(object sender, EventArgs e)
        {
            cbValidCount.Visible = false;
        }

        private void tab232_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab232.SelectedTab == tabACsetting) MyActivePage = 1;
            else if (tab232.SelectedTab == tabPage2) MyActivePage = 2;

            // MyRead2UpFlags is indexed by page minus one. An unread page triggers a device read,
            // and a page already read is redrawn from memory.
            if (!myAcGateway.MyRead2UpFlags[MyActivePage-1])
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }

        private void dgvZhongHong_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (myAcGateway == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgvZhongHong.SelectedRows.Count == 0)
                    return;
                if (isRead) return;

                // modify the same column data of other selected rows
                // to the same value as in the modified row
                if (dgvZhongHong[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvZhongHong[e.ColumnIndex, e.RowIndex].Value = "";
                // Same bulk edit as dgvAC: the changed value is copied into the same column of
                // every selected row.
                for (int i = 0; i < dgvZhongHong.SelectedRows.Count; i++)
                {
                    dgvZhongHong.SelectedRows[i].Cells[e.ColumnIndex].Value =
                      dgvZhongHong[e.ColumnIndex, e.RowIndex].Value;
                }

            }
            catch { }
        }

        private void dgvZhongHong_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvZhongHong.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
