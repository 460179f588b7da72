/*
 * Edits one device through four tabs: connection, channels, dry contacts, and the dry contact
 * groups with their control targets. All tabs read from and write to one shared NewBusRCU model,
 * oMHRCU. In direct mode (CsConst.MyEditMode == 1), a tab change, the Read button or a group
 * choice passes a 9-byte request to FrmDownloadShow, and a read redraws the page when that dialog
 * closes. Grid edits go back into the model and set isSave on the edited item. The isRead flag
 * stops redraws from writing back into the model, and isLoad stops a cbGroup change made by code
 * from starting a read of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public class FrmNewBusRCU : Form
    {
        /// <summary>
        /// Full device name from the caller. The text before the first backslash is
        /// "subnet-device", which the constructor and tsbDown_Click split on '-'.
        /// </summary>
        private String myDevName = null;
        /// <summary>
        /// Sent as two request bytes, high then low, so an index of 300 goes out as 1 and 44.
        /// </summary>
        public int mintIDIndex = -1;
        /// <summary>
        /// Parsed from the device name. It is the first byte of every request and the subnet that
        /// the ON-column command goes to.
        /// </summary>
        private byte SubNetID;
        private byte DevID;
        /// <summary>
        /// Passed to the targets view, the mode list loader and the parameter helpers, and sent as
        /// two request bytes, high then low.
        /// </summary>
        private int MyintDeviceType;
        private NetworkInForm networkinfo;
        private Connetion conn;
        /// <summary>
        /// True while a show or list method fills a grid. The CellValueChanged handlers return at
        /// once when it is set, so filling neither writes into oMHRCU nor sets isSave.
        /// </summary>
        bool isRead = false;
        /// <summary>
        /// True during Load and while the selection and radio handlers set cbGroup by code, so
        /// cbGroup_SelectedIndexChanged starts no read for those changes.
        /// </summary>
        bool isLoad = false;
        /// <summary>
        /// The constructor that takes a device replaces this with a view built for the device type.
        /// The parameterless constructor keeps this instance, which is never added to pnlTarget.
        /// </summary>
        TargetsView myTagetsView = new TargetsView();
        /// <summary>
        /// One time editor shared by every delay cell on the dry contact tab. dgvKey_CellClick
        /// places it over a cell, and setAllVisible(false) hides it before reads and clicks.
        /// </summary>
        private TimeText txtDryDelay = new TimeText(":");
        /// <summary>
        /// Replaced by the constructor argument. MyRead2UpFlags on it decides whether a tab change
        /// reads from the device or only redraws.
        /// </summary>
        NewBusRCU oMHRCU = new NewBusRCU();
        /// <summary>
        /// Page number 1 to 4 of the selected tab, set by setActivePage. It is sent as request byte
        /// 4 and, minus one, indexes MyRead2UpFlags. It stays 0 until setActivePage first runs.
        /// </summary>
        int MyActivePage = 0;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Panel panel2;
        private Button btnRef;
        private Button btnSaveAndClose;
        private Button btnSave;
        private TabControl tabControl;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private DataGridView DgChns;
        private DataGridView dgvKey;
        private Label lbChooseGroup;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private GroupBox grp2;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.Panel panel3;
        private ComboBox cbGroup;
        private Splitter splitter1;
        private GroupBox grp1;
        private DataGridView dgvGroup;
        private TabPage tabPage1;
        private System.Windows.Forms.Panel pnConn;
        private System.Windows.Forms.Panel grpNet;
        private DataGridViewTextBoxColumn clChn1;
        private DataGridViewTextBoxColumn clChn2;
        private DataGridViewComboBoxColumn clChn3;
        private DataGridViewTextBoxColumn clChn4;
        private DataGridViewTextBoxColumn clChn5;
        private DataGridViewCheckBoxColumn cl7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlList1;
        private RadioButton rb2;
        private RadioButton rb1;
        private Button btn2;
        private Button btn1;
        private DataGridViewTextBoxColumn clK1;
        private DataGridViewTextBoxColumn clK2;
        private DataGridViewComboBoxColumn clK3;
        private DataGridViewTextBoxColumn clStatus;
        private DataGridViewTextBoxColumn Delay;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewComboBoxColumn1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private IContainer components = null;
        /// <summary>
        /// Ten row colours for the ID cells of dry contacts from index 24 on, one colour per block
        /// of six. Row 24 moves intColor to 1, so rows 24 to 29 are LightBlue and rows 30 to 35
        /// LightCyan. After LightGray the index wraps to 0, so LightCoral appears only from the
        /// tenth block on. Rows 0 to 23 keep the default colour.
        /// </summary>
        Color[] colorAry = new Color[] { Color.LightCoral, Color.LightBlue, Color.LightCyan, Color.LightPink, Color.LightGoldenrodYellow, Color.LightSkyBlue, Color.LightSalmon, Color.LightGreen, Color.SteelBlue, Color.LightGray };


        /// <summary>
        /// Builds the controls only. myDevName stays null and oMHRCU stays the default instance.
        /// </summary>
        public FrmNewBusRCU()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the shared model and the device name. For the name "1-20\\Room", strDevName is
        /// "1-20", so SubNetID is 1 and DevID is 20. A part that is not a number from 0 to 255
        /// makes Convert.ToByte throw, and the form is not built.
        /// </summary>
        public FrmNewBusRCU(NewBusRCU myMHRCU, string strName, int intDIndex, int intDeviceType)
        {
            InitializeComponent();
            myDevName = strName;
            mintIDIndex = intDIndex;
            String strDevName = strName.Split('\\')[0].ToString();
            MyintDeviceType = intDeviceType;
            oMHRCU = myMHRCU;
            this.SubNetID = Convert.ToByte(strDevName.Split('-')[0]);
            this.DevID = Convert.ToByte(strDevName.Split('-')[1]);
            this.Text = strName;

            // The targets grid edits the group picked in cbGroup. Its insert control is hidden,
            // and its CellValueChanged event goes to dgvTarget_CellValueChanged so that edits
            // reach that group's targets.
            myTagetsView = new TargetsView(MyintDeviceType, 16);
            myTagetsView.setInsertVisble(false);
            pnlTarget.Controls.Clear();
            myTagetsView.Dock = DockStyle.Fill;
            myTagetsView.dgvTarget.CellValueChanged += new DataGridViewCellEventHandler(dgvTarget_CellValueChanged);
            pnlTarget.Controls.Add(myTagetsView);

            //自定义控件 
            txtDryDelay.UserControlTextChanged += new TimeText.TextChangedEventHandler(txtDryDelay_TextChanged);
            // The editor is a child of dgvKey so that it can sit over a delay cell.
            dgvKey.Controls.Add(txtDryDelay);
        }

        /// <summary>
        /// Turns the editor's integer text into a ':' time string and writes it into the current
        /// dgvKey cell. That write goes through dgvKey_CellValueChanged, which stores ONDelay or
        /// OFFDelay. Nothing is written while the editor is hidden, and parse errors are swallowed.
        /// </summary>
        private void txtDryDelay_TextChanged(object sender, EventArgs e)
        {
            if (oMHRCU == null) return;
            if (oMHRCU.MSKeys == null) return;
            if (dgvKey.CurrentRow.Index < 0) return;
            if (dgvKey.CurrentCell.RowIndex < 0 || dgvKey.CurrentCell.ColumnIndex < 0) return;
            if (dgvKey.CurrentRow == null)
                return;
            try
            {
                if (txtDryDelay.Visible)
                {
                    string value = HDLPF.GetStringFromTime(int.Parse(txtDryDelay.UserControlText.ToString()), ":");
                    dgvKey[dgvKey.CurrentCell.ColumnIndex, dgvKey.CurrentCell.RowIndex].Value = value;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Tag 0 is a read, either from the device or, when not in direct mode, a redraw from the
        /// model.
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        /// <summary>
        /// Tag 1 is a write. tsbDown_Click copies the tag into CsConst.MyUpload2Down for the
        /// transfer dialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }

        /// <summary>
        /// In direct mode ShowDialog blocks until the transfer dialog closes, so the form closes
        /// only after the write has finished.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            btnSave_Click(null, null);
            Close();
        }

        /// <summary>
        /// isLoad is set so that setting cbGroup.SelectedIndex to 0 does not start a read before
        /// the form is shown. clK3 is filled for the device type, and item 0 of clK3 is the mode
        /// that has delays and an off group on the other tabs. cbGroup gets the text "1" to "180",
        /// so item index plus one is the group number.
        /// </summary>
        private void FrmNewBusRCU_Load(object sender, EventArgs e)
        {
            isLoad = true;
            loadNetWorkAndConn();
            clChn3.Items.Clear();
            for (int i = 0; i < 3; i++)
            {
                // Three channel type texts from the INI file. The item index is the LoadType
                // stored on a channel, so only 0, 1 and 2 have texts.
                clChn3.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0329" + i.ToString(), ""));
            }

            RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(clK3,MyintDeviceType);
            cbGroup.Items.Clear();
            for (int i = 1; i <= 180; i++)
            {
                cbGroup.Items.Add(i.ToString());
            }
            cbGroup.SelectedIndex = 0;
            isLoad = false;
        }

        /// <summary>
        /// Fills the connection tab only in direct mode. Otherwise both panels stay empty.
        /// </summary>
        private void loadNetWorkAndConn()
        {
            if (CsConst.MyEditMode == 1)//直连
            {
                grpNet.Controls.Clear();
                networkinfo = new NetworkInForm(SubNetID, DevID, MyintDeviceType);
                grpNet.Controls.Add(networkinfo);
                networkinfo.Dock = DockStyle.Fill;

                conn = new Connetion(SubNetID, DevID, MyintDeviceType);
                pnConn.Controls.Add(conn);
                conn.Dock = DockStyle.Fill;
                conn.BringToFront();
            }
        }

        #region--------Page function------------
        /// <summary>
        /// A tab that matches none of the four leaves MyActivePage unchanged.
        /// </summary>
        private void setActivePage()
        {
            if (tabControl.SelectedTab == tabPage1)
                MyActivePage = 1;
            else if (tabControl.SelectedTab == tabPage2)
                MyActivePage = 2;
            else if (tabControl.SelectedTab == tabPage3)
                MyActivePage = 3;
            else if (tabControl.SelectedTab == tabPage4)
                MyActivePage = 4;
        }

        /// <summary>
        /// The bottom buttons are hidden on the connection tab. On the targets tab the contact list
        /// is filled first, and its combo sync runs under isRead, so it starts no extra read.
        /// </summary>
        private void tab232_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlBottom.Visible = (tabControl.SelectedTab != tabPage1);
            setActivePage();
            if (tabControl.SelectedTab == tabPage4)
            {
                getGroupList();
            }
            // A false flag means the page has not been loaded, so it is read. A true flag only
            // redraws from the model. The connection tab uses index 0.
            if (!oMHRCU.MyRead2UpFlags[MyActivePage-1])
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }

        /// <summary>
        /// The tab handler is called once by hand so that the first tab's read or redraw happens as
        /// the form appears.
        /// </summary>
        private void FrmNewBusRCU_Shown(object sender, EventArgs e)
        {
            tab232_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Hides the delay editor first, so that it is not left over a row that the read replaces.
        /// </summary>
        private void tsbDown_Click(Byte bytTag)
        {
            setAllVisible(false);
            #region-----直连下载上传------------
            if (CsConst.MyEditMode == 1)
            {
                // The request list is replaced, not appended to, so the dialog sees only this
                // request.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                string strDevName = myDevName;
                string strName = strDevName.Split('\\')[0].ToString();
                byte subID = byte.Parse(strName.Split('-')[0]);
                byte devI = byte.Parse(strName.Split('-')[1]);
                int intGroup = 1;
                int intPart = 1;
                // Only the targets tab sends a real group, cbGroup index plus one. Other tabs, or
                // no selection, send group 1, and the part byte is always 1.
                if (tabControl.SelectedTab == tabPage4)
                {
                    if (cbGroup.SelectedIndex >= 0)
                        intGroup = cbGroup.SelectedIndex + 1;
                }

                // Byte layout: subnet, device, type high, type low, page, index high, index low,
                // group, part. Device type 4660 gives 18 and 52, and group item 4 on the targets
                // tab gives 5.
                byte[] data1 = new byte[] { SubNetID, DevID, (byte)(MyintDeviceType / 256), (byte)(MyintDeviceType % 256), (byte)MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), Convert.ToByte(intGroup), Convert.ToByte(intPart) };
                CsConst.MyUPload2DownLists.Add(data1);

                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow frm = new FrmDownloadShow();
                // Only a read redraws, after the dialog closes. A write leaves the grids as they
                // are.
                if (CsConst.MyUpload2Down == 0)
                    frm.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                frm.ShowDialog();
            }
            //-------------------工程文件------------------
            else
            {
                // Without direct mode a read only redraws the page from the model, and a write
                // does nothing here.
                if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
            }
            #endregion
        }

        /// <summary>
        /// The delay editor is the only control this switches.
        /// </summary>
        private void setAllVisible(bool TF)
        {
            txtDryDelay.Visible = TF;
        }
        #endregion

        #region--------Read or write page------
        /// <summary>
        /// Its signature fits FormClosing, so it serves both as the download dialog's closing hook
        /// and as a direct call with nulls. The connection tab redraws nothing.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (tabControl.SelectedTab == tabPage2)//通道
                {
                    showPage2();
                }
                else if (tabControl.SelectedTab == tabPage3)//干接点
                {
                    showPage3();
                }
                else if (tabControl.SelectedTab == tabPage4)//Targets
                {
                    showPage4();
                }
                // Setting TopMost briefly brings the form back in front after the modal dialog.
                // Clearing it again keeps the form from staying above other windows.
                this.TopMost = true;
                this.WindowState = FormWindowState.Normal;
                this.BringToFront();
                this.Activate();
                this.TopMost = false;
            }
            catch { }
        }
        /// <summary>
        /// Draws one row per channel: number, remark, type text, the two time columns and an
        /// unticked ON box.
        /// </summary>
        private void showPage2()
        {
            try
            {
                DgChns.Rows.Clear();
                isRead = true;
                for (int i = 0; i < oMHRCU.myChannel.Count; i++)
                {
                    NewBusRCU.Channel MyChn = oMHRCU.myChannel[i];
                    string strChnMode = clChn3.Items[0].ToString(); ;
                    // A LoadType with no type text falls back to item 0's text.
                    if (MyChn.LoadType < clChn3.Items.Count) strChnMode = clChn3.Items[MyChn.LoadType].ToString();
                    string strValue1 = CsConst.mstrInvalid;
                    string strValue2 = CsConst.mstrInvalid;
                    // AutoClose is shown in the column that fits the type, and the other column
                    // holds the invalid marker. LoadType 2 with AutoClose 30 gives the invalid
                    // marker and "30". Type 0 shows the marker in both columns, and
                    // DgChns_RowsAdded locks the marker cells.
                    if (MyChn.LoadType == 1)
                    {
                        strValue1 = MyChn.AutoClose.ToString();
                    }
                    else if (MyChn.LoadType == 2)
                    {
                        strValue2 = MyChn.AutoClose.ToString();
                    }
                    object[] objDg = { MyChn.ID.ToString(), MyChn.Remark, strChnMode, strValue1, strValue2, false };
                    DgChns.Rows.Add(objDg);
                }
            }
            catch { }
            isRead = false;
        }

        /// <summary>
        /// Fills the contact list on the targets tab with ID, remark, mode, on group and off group.
        /// It then shows the on/off radio panel when the current row uses mode item 0.
        /// </summary>
        private void getGroupList()
        {
            try
            {
                isRead = true;
                dgvGroup.Rows.Clear();
                int intColor = 0;
                for (int i = 0; i < oMHRCU.MSKeys.Count; i++)
                {
                    NewBusRCU.myDryContact MyC = oMHRCU.MSKeys[i];
                    string strID = MyC.ID.ToString();
                    // Rows 0 to 23 are labelled with INI text, a hyphen and the contact ID. Later
                    // rows share one INI label per block of six: row 30 gives (30 - 24) / 6 = 1,
                    // formatted "01", which makes the key "03201".
                    if (i >= 24)
                    {
                        strID = CsConst.mstrINIDefault.IniReadValue("public", "032" + ((i - 24) / 6).ToString("D2"), "");
                    }
                    else
                    {
                        strID = CsConst.mstrINIDefault.IniReadValue("public", "03220", "") + "-" + MyC.ID.ToString();
                    }
                    
                    string strValue1 = clK3.Items[0].ToString();
                    if (MyC.Mode < clK3.Items.Count) strValue1 = clK3.Items[MyC.Mode].ToString();
                    string strValue2 = MyC.ONGroup.ToString();
                    string strValue3 = CsConst.mstrInvalid;
                    // Only mode item 0 has an off group. Other modes show the invalid marker,
                    // which dgvGroup_RowsAdded locks.
                    if (strValue1 == clK3.Items[0].ToString())
                    {
                        strValue3 = MyC.OFFGroup.ToString();
                    }
                    object[] objDg = { strID, MyC.Remark, strValue1, strValue2, strValue3 };
                    dgvGroup.Rows.Add(objDg);

                    if (i >= 24)
                    {
                        if ((i - 24) % 6 == 0)
                        {
                            intColor++;
                            if (intColor >= colorAry.Length) intColor = 0;
                        }
                        dgvGroup[0, dgvGroup.RowCount - 1].Style.BackColor = colorAry[intColor];
                    }
                }

                // Needs a current row. With none, the exception ends the method in the catch, so
                // the combo sync below is skipped and isRead is still cleared.
                if (dgvGroup[2, dgvGroup.CurrentRow.Index].Value.ToString() == clK3.Items[0].ToString())
                {
                    rb1.Checked = true;
                    pnlList1.Visible = true;
                    
                }

                if (dgvGroup.RowCount > 0 && dgvGroup.CurrentRow != null && dgvGroup.CurrentRow.Index >= 0)
                {
                    // Syncs the group combo to the selected contact's on group. The group number
                    // is matched as text; a contact without one (0, or above 180) keeps the group
                    // chosen, which the page's read and the on/off group buttons take.
                    int intGroup = cbGroup.Items.IndexOf(dgvGroup[3, dgvGroup.CurrentRow.Index].Value.ToString());
                    if (intGroup >= 0) cbGroup.SelectedIndex = intGroup;
                }
                
            }
            catch
            {

            }
            isRead = false;
        }

        /// <summary>
        /// Draws the dry contact tab with the same ID labels and colours as the contact list. The
        /// two delays appear as ':' time strings only for mode item 0, and the invalid marker
        /// otherwise.
        /// </summary>
        private void showPage3()
        {
            try
            {
                dgvKey.Rows.Clear();
                isRead = true;
                int intColor = 0;
                for (int i = 0; i < oMHRCU.MSKeys.Count; i++)
                {
                    NewBusRCU.myDryContact MyC = oMHRCU.MSKeys[i];
                    string strID = MyC.ID.ToString();
                    if (i >= 24)
                    {
                        strID = CsConst.mstrINIDefault.IniReadValue("public", "032" + ((i - 24) / 6).ToString("D2"), "");
                    }
                    else
                    {
                        strID = CsConst.mstrINIDefault.IniReadValue("public", "03220", "") + "-" + MyC.ID.ToString();
                    }
                    string strValue1 = clK3.Items[0].ToString();
                    if (MyC.Mode < clK3.Items.Count) strValue1 = clK3.Items[MyC.Mode].ToString();
                    string strValue2 = CsConst.mstrInvalid;
                    string strValue3 = CsConst.mstrInvalid;
                    if (strValue1 == clK3.Items[0].ToString())
                    {
                        strValue2 = HDLPF.GetStringFromTime(MyC.ONDelay, ":");
                        strValue3 = HDLPF.GetStringFromTime(MyC.OFFDelay, ":");
                    }
                    object[] objDg = { strID, MyC.Remark, strValue1, strValue2, strValue3 }; 
                    dgvKey.Rows.Add(objDg);

                    if (i >= 24)
                    {
                        if ((i-24)%6 == 0)
                        {
                            intColor++;
                            if (intColor >= colorAry.Length) intColor = 0;
                        }
                        dgvKey[0, dgvKey.RowCount - 1].Style.BackColor = colorAry[intColor];
                    }
                }
            }
            catch { }
            isRead = false;
        }

        /// <summary>
        /// Draws the targets of the group picked in cbGroup. If the contact list is empty it is
        /// filled first, the same way getGroupList does but without the radio and combo sync.
        /// </summary>
        private void showPage4()
        {
            try
            {
                setAllVisible(false);
                myTagetsView.dgvTarget.Rows.Clear();
                isRead = true;
                if (dgvGroup.RowCount <= 0)
                {
                    int intColor = 0;
                    for (int i = 0; i < oMHRCU.MSKeys.Count; i++)
                    {
                        NewBusRCU.myDryContact MyC = oMHRCU.MSKeys[i];
                        string strID = MyC.ID.ToString();
                        if (i >= 24)
                        {
                            strID = CsConst.mstrINIDefault.IniReadValue("public", "032" + ((i - 24) / 6).ToString("D2"), "");
                        }
                        else
                        {
                            strID = CsConst.mstrINIDefault.IniReadValue("public", "03220", "") + "-" + MyC.ID.ToString();
                        }
                        
                        string strValue1 = clK3.Items[0].ToString();
                        if (MyC.Mode < clK3.Items.Count) strValue1 = clK3.Items[MyC.Mode].ToString();
                        string strValue2 = MyC.ONGroup.ToString();
                        string strValue3 = CsConst.mstrInvalid;
                        if (strValue1 == clK3.Items[0].ToString())
                        {
                            strValue3 = MyC.OFFGroup.ToString();
                        }
                        object[] objDg = { strID, MyC.Remark, strValue1, strValue2, strValue3 };
                        dgvGroup.Rows.Add(objDg);

                        if (i >= 24)
                        {
                            if ((i - 24) % 6 == 0)
                            {
                                intColor++;
                                if (intColor >= colorAry.Length) intColor = 0;
                            }
                            dgvGroup[0, dgvGroup.RowCount - 1].Style.BackColor = colorAry[intColor];
                        }
                    }
                }
                if (cbGroup.SelectedIndex >= 0)
                {

                    NewBusRCU.myGroup oMyGp = null;
                    // With two groups of the same ID this loop keeps the last one, while
                    // dgvTarget_CellValueChanged stops at the first.
                    for (int i = 0; i < oMHRCU.myGroupList.Count; i++)
                    {
                        if (oMHRCU.myGroupList[i].ID == Convert.ToByte(cbGroup.SelectedIndex + 1))
                        {
                            oMyGp = oMHRCU.myGroupList[i];
                        }
                    }

                    // A missing group, or a group with no targets, leaves the targets grid empty.
                    if (oMyGp != null && oMyGp.myTarget != null && oMyGp.myTarget.Count > 0)
                    {
                        for (int i = 0; i < oMyGp.myTarget.Count; i++)
                        {
                            UVCMD.ControlTargets myTagetRow = oMyGp.myTarget[i];

                            string strFunName = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(myTagetRow.Type));
                            string word1 = "0";
                            string word2 = "0";
                            string word3 = "0";
                            string word4 = "0";
                            word1 = myTagetRow.Param1.ToString();
                            word2 = myTagetRow.Param2.ToString();
                            word3 = myTagetRow.Param3.ToString();
                            word4 = myTagetRow.Param4.ToString();
                            // SetParams turns the stored function name and the four number strings
                            // into display text for this device type. The row's column order, ID,
                            // subnet, device, function and then four parameters, is the one
                            // dgvTarget_CellValueChanged reads back.
                            RENVETOSysPF.SetParams(ref strFunName, ref word1, ref word2,ref word3, ref word4,MyintDeviceType);
                            object[] objT = { myTagetRow.ID.ToString(), myTagetRow.SubnetID.ToString(), myTagetRow.DeviceID.ToString(), strFunName, word1, word2, word3, word4 };
                            myTagetsView.dgvTarget.Rows.Add(objT);
                        }
                    }
                }
            }
            catch { }
            isRead = false;
        }

        #endregion

        #region------Channel logic--------------
        /// <summary>
        /// Stores an edit to a channel row in the model.
        /// </summary>
        private void DgChns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (DgChns.RowCount <= 0) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if (DgChns[e.ColumnIndex, e.RowIndex].Value == null) DgChns[e.ColumnIndex, e.RowIndex].Value = "";
                // A cell holding the invalid marker becomes read-only and is not stored.
                DgChns[e.ColumnIndex, e.RowIndex].ReadOnly = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid;
                if (DgChns[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid) return;
                // Copies the new value into the same column of every selected row that does not
                // hold the invalid marker, so several channels can be set at once.
                for (int i = 0; i < DgChns.SelectedRows.Count; i++)
                {
                    if (DgChns.SelectedRows[i].Cells[e.ColumnIndex].Value.ToString() != CsConst.mstrInvalid)
                        DgChns.SelectedRows[i].Cells[e.ColumnIndex].Value = DgChns[e.ColumnIndex, e.RowIndex].Value;
                }

                if (e.ColumnIndex == 1)
                {
                    oMHRCU.myChannel[e.RowIndex].Remark = DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
                else if (e.ColumnIndex == 2)
                {
                    // The type is the item index of the chosen text. Text not in the list gives
                    // -1, Convert.ToByte throws, and the catch leaves the channel unchanged.
                    oMHRCU.myChannel[e.RowIndex].LoadType = Convert.ToByte(clChn3.Items.IndexOf(DgChns[e.ColumnIndex, e.RowIndex].Value.ToString()));

                    // The time value moves to the column that fits the new type, and the other
                    // column gets the invalid marker, which its own change event locks. Type 0
                    // leaves both cells as they were.
                    if (oMHRCU.myChannel[e.RowIndex].LoadType == 1)
                    {
                        DgChns[4, e.RowIndex].Value = CsConst.mstrInvalid;
                        DgChns[3, e.RowIndex].Value = oMHRCU.myChannel[e.RowIndex].AutoClose.ToString();
                    }
                    else if (oMHRCU.myChannel[e.RowIndex].LoadType == 2)
                    {
                        DgChns[3, e.RowIndex].Value = CsConst.mstrInvalid;
                        DgChns[4, e.RowIndex].Value = oMHRCU.myChannel[e.RowIndex].AutoClose.ToString();
                    }
                }
                else if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                {
                    // The entered seconds go through HDLPF.IsNumStringMode with bounds 2 and 3600,
                    // the same range the column headers show.
                    oMHRCU.myChannel[e.RowIndex].AutoClose = Convert.ToInt32(HDLPF.IsNumStringMode(DgChns[e.ColumnIndex, e.RowIndex].Value.ToString(), 2, 3600));
                }
                else if (e.ColumnIndex == 5)
                {
                    // The ON box sends a command at once and does not touch the model. Ticking row
                    // 0 sends 1, 100, 0, 0, and unticking it sends 1, 0, 0, 0.
                    byte[] data = new byte[4];
                    data[0] = (byte)(e.RowIndex + 1);
                    if (DgChns[5, e.RowIndex].Value.ToString().ToLower() == "true")
                        data[1] = 100;
                    else
                        data[1] = 0;
                    data[2] = 0;
                    data[3] = 0;
                    CsConst.mySends.AddBufToSndList(data, 49, SubNetID, DevID, false, false, false, false, oMHRCU.DevicestrIP);
                }

                // Only remark, type and time edits mark the channel for saving.
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2 || e.ColumnIndex == 3 || e.ColumnIndex == 4)
                    oMHRCU.myChannel[e.RowIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// Commits combo box and check box edits as soon as they change, so CellValueChanged fires
        /// without the user leaving the cell.
        /// </summary>
        private void DgChns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DgChns.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DgChns_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mono never raises CurrentCellDirtyStateChanged: the ON box's tick is ended on its
            // own click, so it sends that click's state.
            if (e.ColumnIndex == 5) DgChns.EndEdit();
        }
        #endregion
        #region----------Key-----------
        /// <summary>
        /// Stores an edit to a dry contact row. Unlike the channel grid, it copies the value into
        /// every selected row without checking for the invalid marker.
        /// </summary>
        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (dgvKey.RowCount <= 0) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null) dgvKey[e.ColumnIndex, e.RowIndex].Value = "";
                dgvKey[e.ColumnIndex, e.RowIndex].ReadOnly = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid;
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid) return;
                for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                {
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvKey[e.ColumnIndex, e.RowIndex].Value;
                }

                if (e.ColumnIndex == 1)
                {
                    oMHRCU.MSKeys[e.RowIndex].Remark = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
                else if (e.ColumnIndex == 2)
                {
                    // Mode item 0 brings back the stored delays as time strings. Any other mode
                    // puts the invalid marker in both delay cells. A text not in the list throws,
                    // and the catch leaves the contact unchanged.
                    oMHRCU.MSKeys[e.RowIndex].Mode = Convert.ToByte(clK3.Items.IndexOf(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString()));
                    if (oMHRCU.MSKeys[e.RowIndex].Mode == 0)
                    {
                        string strONDelay = HDLPF.GetStringFromTime(oMHRCU.MSKeys[e.RowIndex].ONDelay, ":");
                        string strOFFDelay = HDLPF.GetStringFromTime(oMHRCU.MSKeys[e.RowIndex].OFFDelay, ":");
                        dgvKey[3, e.RowIndex].Value = strONDelay;
                        dgvKey[4, e.RowIndex].Value = strOFFDelay;
                    }
                    else
                    {
                        dgvKey[3, e.RowIndex].Value = CsConst.mstrInvalid;
                        dgvKey[4, e.RowIndex].Value = CsConst.mstrInvalid;
                    }
                }
                else if (e.ColumnIndex == 3)
                {
                    // Delay text in "mm:ss" form is turned back into an integer through
                    // HDLPF.GetTimeIntegerFromString with ':' as the separator.
                    int intDelay = HDLPF.GetTimeIntegerFromString(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString(), ':');
                    oMHRCU.MSKeys[e.RowIndex].ONDelay = intDelay;
                }
                else if (e.ColumnIndex == 4)
                {
                    int intDelay = HDLPF.GetTimeIntegerFromString(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString(), ':');
                    oMHRCU.MSKeys[e.RowIndex].OFFDelay = intDelay;
                }
                // Any stored column, remark, mode or delay, marks the contact for saving.
                oMHRCU.MSKeys[e.RowIndex].isSave = true;
            }
            catch
            { }
        }

        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion

        #region-----Targets-------
        /// <summary>
        /// A group picked by the user starts a read of that group's targets. Changes made while
        /// filling or syncing are skipped by the flag checks, and the editor is hidden either way.
        /// </summary>
        private void cbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                setAllVisible(false);
                if (isRead) return;
                if (isLoad) return;
                if (cbGroup.SelectedIndex < 0) return;

                tsbDown_Click(0);
            }
            catch { }
        }

        /// <summary>
        /// Commits a pending edit in the targets grid so that its value change fires at once.
        /// </summary>
        private void dgvTarget_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            myTagetsView.dgvTarget.CommitEdit(DataGridViewDataErrorContexts.Commit);

        }

        /// <summary>
        /// Rebuilds the edited target from its grid row. The bytes are filled in order: ID,
        /// function type from its text, subnet, device, and then four parameters from
        /// GetParamValue.
        /// </summary>
        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (myTagetsView.dgvTarget.RowCount <= 0) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if (myTagetsView.dgvTarget[e.ColumnIndex, e.RowIndex].Value == null) myTagetsView.dgvTarget[e.ColumnIndex, e.RowIndex].Value = "";

                NewBusRCU.myGroup oMyGp = null;
                for (int i = 0; i < oMHRCU.myGroupList.Count; i++)
                {
                    if (oMHRCU.myGroupList[i].ID == Convert.ToByte(cbGroup.SelectedIndex + 1))
                    {
                        oMyGp = oMHRCU.myGroupList[i];
                        break;
                    }
                }

                // The row index is used as the target index, which relies on showPage4 adding
                // targets in list order.
                if (oMyGp != null)
                {
                    byte[] bytParams = new byte[8];
                    // All conversions run before any field is assigned, so a cell that is not a
                    // number throws and leaves the target unchanged.
                    bytParams[0] = Convert.ToByte(myTagetsView.dgvTarget[0, e.RowIndex].Value.ToString());
                    bytParams[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, e.RowIndex].Value.ToString()));
                    bytParams[2] = Convert.ToByte(myTagetsView.dgvTarget[1, e.RowIndex].Value.ToString());
                    bytParams[3] = Convert.ToByte(myTagetsView.dgvTarget[2, e.RowIndex].Value.ToString());
                    string strParams1 = myTagetsView.dgvTarget[4, e.RowIndex].Value.ToString();
                    string strParams2 = myTagetsView.dgvTarget[5, e.RowIndex].Value.ToString();
                    string strParams3 = myTagetsView.dgvTarget[6, e.RowIndex].Value.ToString();
                    string strParams4 = myTagetsView.dgvTarget[7, e.RowIndex].Value.ToString();

                    // Text from the first "(" onward is dropped, so "12(text)" becomes "12".
                    if (strParams1.Contains("(")) strParams1 = strParams1.Split('(')[0].ToString();
                    if (strParams2.Contains("(")) strParams2 = strParams2.Split('(')[0].ToString();
                    if (strParams3.Contains("(")) strParams3 = strParams3.Split('(')[0].ToString();
                    if (strParams4.Contains("(")) strParams4 = strParams4.Split('(')[0].ToString();

                    RENVETOSysPF.GetParamValue(bytParams[1], strParams1, strParams2,strParams3, strParams4,ref bytParams[4], ref bytParams[5],ref bytParams[6], ref bytParams[7]);

                    oMyGp.myTarget[e.RowIndex].Type = bytParams[1];
                    oMyGp.myTarget[e.RowIndex].SubnetID = bytParams[2];
                    oMyGp.myTarget[e.RowIndex].DeviceID = bytParams[3];
                    oMyGp.myTarget[e.RowIndex].Param1 = bytParams[4];
                    oMyGp.myTarget[e.RowIndex].Param2 = bytParams[5];
                    oMyGp.myTarget[e.RowIndex].Param3 = bytParams[6];
                    oMyGp.myTarget[e.RowIndex].Param4 = bytParams[7];
                    oMyGp.myTarget[e.RowIndex].isSave = true;
                }
            }
            catch { }
        }
        #endregion

        #region-----New dry contact group--------
        /// <summary>
        /// Stores on group and off group edits from the contact list. The other three columns are
        /// read-only in the designer.
        /// </summary>
        private void dgvGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (dgvGroup.RowCount <= 0) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if (dgvGroup[e.ColumnIndex, e.RowIndex].Value == null) dgvGroup[e.ColumnIndex, e.RowIndex].Value = "";
                dgvGroup[e.ColumnIndex, e.RowIndex].ReadOnly = dgvGroup[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid;
                if (dgvGroup[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid) return;

                
                 if (e.ColumnIndex == 3)
                {
                    // isSave is set before the conversion, so it stays set even when the text
                    // fails to convert. Values pass through HDLPF.IsNumStringMode with bounds 0
                    // and 255.
                    oMHRCU.MSKeys[e.RowIndex].isSave = true;
                    oMHRCU.MSKeys[e.RowIndex].ONGroup = Convert.ToByte(HDLPF.IsNumStringMode(dgvGroup[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255));
                }
                else if (e.ColumnIndex == 4)
                {
                    oMHRCU.MSKeys[e.RowIndex].isSave = true;
                    oMHRCU.MSKeys[e.RowIndex].OFFGroup = Convert.ToByte(HDLPF.IsNumStringMode(dgvGroup[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255));
                }
               
              
            }
            catch
            { }
        }

        /// <summary>
        /// Commits each keystroke-level change at once, as the other grids do.
        /// </summary>
        private void dgvGroup_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvGroup.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }


        #endregion

        /// <summary>
        /// Locks the time cells that hold the invalid marker when a channel row is added. Rows are
        /// added while isRead is set, which makes the value handler return before it can lock them.
        /// </summary>
        private void DgChns_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                for (int i= 3;i<= 4;i++)
                    if (DgChns[i, e.RowIndex].Value.ToString() == CsConst.mstrInvalid) DgChns[i, e.RowIndex].ReadOnly = true;
            }
            catch { }
        }

        /// <summary>
        /// Hides the editor, then loads a delay cell's time into it. It passes the editor, the cell
        /// position and the grid to RENVETOSysPF.addcontrols. Later text changes come back through
        /// txtDryDelay_TextChanged.
        /// </summary>
        private void dgvKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllVisible(false);
                if (e.ColumnIndex == 3 || e.ColumnIndex == 4)
                {
                    txtDryDelay.UserControlText = HDLPF.GetTimeFromString(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString(), ':');
                    RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtDryDelay, dgvKey);
                }
            }
            catch { } 
        }

        /// <summary>
        /// Follows the selected contact with cbGroup and then reads that group. A failed guard
        /// returns before the read, so an empty grid, no current row, filling or syncing start
        /// nothing.
        /// </summary>
        private void dgvGroup_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvGroup.RowCount <= 0) return;
                if (dgvGroup.CurrentRow == null) return;
                if (dgvGroup.CurrentRow.Index < 0) return;
                if (isLoad) return;
                if (isRead) return;
                // isLoad keeps each cbGroup change and the radio change from starting reads of
                // their own. A single read is made at the end.
                isLoad = true;
                pnlList1.Visible = false;
                String strType = dgvGroup[2, dgvGroup.CurrentRow.Index].Value.ToString();
                // The panel was just hidden, so a mode item 0 row always gets the panel back with
                // On group checked, and the previous radio choice is dropped.
                if (strType == clK3.Items[0].ToString())
                {
                    if (!pnlList1.Visible)
                    {
                        rb1.Checked = true;
                        pnlList1.Visible = true;
                    }
                }
                if (pnlList1.Visible)
                {
                    if (rb1.Checked)
                        cbGroup.SelectedIndex = cbGroup.Items.IndexOf(dgvGroup[3, dgvGroup.CurrentRow.Index].Value);
                    else if (rb2.Checked)
                        cbGroup.SelectedIndex = cbGroup.Items.IndexOf(dgvGroup[4, dgvGroup.CurrentRow.Index].Value);
                }
                else
                {
                    cbGroup.SelectedIndex = cbGroup.Items.IndexOf(dgvGroup[3, dgvGroup.CurrentRow.Index].Value);
                }
            }
            catch { }
            // Runs after the try as well as after an exception, but not after one of the early
            // returns.
            isLoad = false;
            tsbDown_Click(0);
        }

        /// <summary>
        /// Only rb1 is wired. Because the two radio buttons share a panel, picking either one
        /// changes rb1 and runs this handler.
        /// </summary>
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (isLoad) return;
                isLoad = true;
                // Points the combo at the current row's on or off group. Off group "5" selects
                // item 4.
                if (rb1.Checked)
                {
                    cbGroup.SelectedIndex = cbGroup.Items.IndexOf(dgvGroup[3, dgvGroup.CurrentRow.Index].Value);
                }
                else if (rb2.Checked)
                {
                    cbGroup.SelectedIndex = cbGroup.Items.IndexOf(dgvGroup[4, dgvGroup.CurrentRow.Index].Value);
                }
            }
            catch { }
            // isLoad is cleared first, so the direct call to cbGroup_SelectedIndexChanged makes
            // exactly one read for the new group, unless isRead is set.
            isLoad = false;
            cbGroup_SelectedIndexChanged(null, null);
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbGroup.SelectedIndex < 0) return;
                // Writes the picked group number into the row's on group cell, and
                // dgvGroup_CellValueChanged stores it as ONGroup. Item 4 writes "5".
                dgvGroup[3, dgvGroup.CurrentRow.Index].Value = (cbGroup.SelectedIndex + 1).ToString();
            }
            catch { }
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbGroup.SelectedIndex < 0) return;
                // A value set by code is not blocked by ReadOnly, so this also fills an off group
                // cell that held the invalid marker. The value handler then unlocks the cell and
                // stores OFFGroup.
                dgvGroup[4, dgvGroup.CurrentRow.Index].Value = (cbGroup.SelectedIndex + 1).ToString();
            }
            catch { }
        }

        /// <summary>
        /// Locks a new row's off group cell when the mode has no off group.
        /// </summary>
        private void dgvGroup_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (dgvGroup[4, e.RowIndex].Value.ToString() == CsConst.mstrInvalid) dgvGroup[4, e.RowIndex].ReadOnly = true;
            }
            catch { }
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the tabs and wires the events used above. The column order set here is what the
        /// handlers' numeric column indices refer to. The radio panel starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnRef = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnConn = new System.Windows.Forms.Panel();
            this.grpNet = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.DgChns = new System.Windows.Forms.DataGridView();
            this.clChn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clChn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clChn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clChn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clChn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.clK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.lbChooseGroup = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvGroup = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlList1 = new System.Windows.Forms.Panel();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.pnlBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgChns)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.grp2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.grp1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            this.pnlList1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnRef);
            this.pnlBottom.Controls.Add(this.btnSaveAndClose);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 645);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1004, 36);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnRef
            // 
            this.btnRef.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef.Location = new System.Drawing.Point(247, 4);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(140, 28);
            this.btnRef.TabIndex = 23;
            this.btnRef.Text = "Read";
            this.btnRef.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new System.Drawing.Point(618, 4);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(140, 28);
            this.btnSaveAndClose.TabIndex = 22;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave.Location = new System.Drawing.Point(437, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 28);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1004, 645);
            this.panel2.TabIndex = 1;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1004, 645);
            this.tabControl.TabIndex = 46;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tab232_SelectedIndexChanged);
            // 
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.pnConn);
            this.tabPage1.Controls.Add(this.grpNet);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(996, 617);
            this.tabPage1.TabIndex = 10;
            this.tabPage1.Text = "Connection";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnConn
            // 
            this.pnConn.Dock = DockStyle.Fill;
            this.pnConn.Location = new System.Drawing.Point(281, 3);
            this.pnConn.Name = "pnConn";
            this.pnConn.Size = new System.Drawing.Size(712, 611);
            this.pnConn.TabIndex = 1;
            // 
            // grpNet
            // 
            this.grpNet.Dock = DockStyle.Left;
            this.grpNet.Location = new System.Drawing.Point(3, 3);
            this.grpNet.Name = "grpNet";
            this.grpNet.Size = new System.Drawing.Size(278, 611);
            this.grpNet.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.DgChns);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(996, 617);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Channel";
            // 
            // DgChns
            // 
            this.DgChns.AllowUserToAddRows = false;
            this.DgChns.AllowUserToDeleteRows = false;
            this.DgChns.AllowUserToResizeRows = false;
            this.DgChns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DgChns.BackgroundColor = System.Drawing.Color.White;
            this.DgChns.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgChns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DgChns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgChns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clChn1,
            this.clChn2,
            this.clChn3,
            this.clChn4,
            this.clChn5,
            this.cl7});
            this.DgChns.Dock = DockStyle.Fill;
            this.DgChns.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DgChns.EnableHeadersVisualStyles = false;
            this.DgChns.Location = new System.Drawing.Point(0, 0);
            this.DgChns.Name = "DgChns";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgChns.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgChns.RowHeadersVisible = false;
            this.DgChns.RowHeadersWidth = 10;
            this.DgChns.RowTemplate.Height = 23;
            this.DgChns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgChns.Size = new System.Drawing.Size(996, 617);
            this.DgChns.TabIndex = 10;
            this.DgChns.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgChns_CellValueChanged);
            this.DgChns.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgChns_CurrentCellDirtyStateChanged);
            this.DgChns.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgChns_CellContentClick);
            this.DgChns.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DgChns_RowsAdded);
            // 
            // clChn1
            // 
            this.clChn1.FillWeight = 45.1974F;
            this.clChn1.HeaderText = "Chn No.";
            this.clChn1.Name = "clChn1";
            this.clChn1.ReadOnly = true;
            this.clChn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clChn2
            // 
            dataGridViewCellStyle3.NullValue = "\"\"";
            this.clChn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.clChn2.FillWeight = 113.3359F;
            this.clChn2.HeaderText = "Name";
            this.clChn2.MaxInputLength = 20;
            this.clChn2.Name = "clChn2";
            this.clChn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clChn3
            // 
            this.clChn3.FillWeight = 97.81975F;
            this.clChn3.HeaderText = "Type";
            this.clChn3.Name = "clChn3";
            this.clChn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clChn4
            // 
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = "0";
            this.clChn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.clChn4.FillWeight = 112.821F;
            this.clChn4.HeaderText = "Stair light off delay(2-3600S)";
            this.clChn4.Name = "clChn4";
            this.clChn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clChn5
            // 
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = "0";
            this.clChn5.DefaultCellStyle = dataGridViewCellStyle5;
            this.clChn5.FillWeight = 123.3166F;
            this.clChn5.HeaderText = "Curtain running time(2-3600S)";
            this.clChn5.Name = "clChn5";
            this.clChn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl7
            // 
            this.cl7.FillWeight = 68.52207F;
            this.cl7.HeaderText = "ON";
            this.cl7.Name = "cl7";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.dgvKey);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(996, 617);
            this.tabPage3.TabIndex = 8;
            this.tabPage3.Text = "Dry contact";
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.AllowUserToResizeRows = false;
            this.dgvKey.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clK1,
            this.clK2,
            this.clK3,
            this.clStatus,
            this.Delay});
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvKey.EnableHeadersVisualStyles = false;
            this.dgvKey.Location = new System.Drawing.Point(3, 3);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKey.Size = new System.Drawing.Size(990, 611);
            this.dgvKey.TabIndex = 65;
            this.dgvKey.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellClick);
            this.dgvKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellValueChanged);
            this.dgvKey.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKey_CurrentCellDirtyStateChanged);
            // 
            // clK1
            // 
            this.clK1.FillWeight = 91.18542F;
            this.clK1.HeaderText = "ID";
            this.clK1.Name = "clK1";
            this.clK1.ReadOnly = true;
            this.clK1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK2
            // 
            this.clK2.FillWeight = 102.7542F;
            this.clK2.HeaderText = "Remark";
            this.clK2.MaxInputLength = 20;
            this.clK2.Name = "clK2";
            this.clK2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK3
            // 
            this.clK3.FillWeight = 101.6648F;
            this.clK3.HeaderText = "Mode";
            this.clK3.Name = "clK3";
            this.clK3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clStatus
            // 
            this.clStatus.FillWeight = 102.7429F;
            this.clStatus.HeaderText = "On Delay(mm:ss)";
            this.clStatus.Name = "clStatus";
            // 
            // Delay
            // 
            this.Delay.FillWeight = 101.6527F;
            this.Delay.HeaderText = "Off Delay(mm:ss)";
            this.Delay.Name = "Delay";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.panel7);
            this.tabPage4.Controls.Add(this.splitter1);
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(996, 617);
            this.tabPage4.TabIndex = 9;
            this.tabPage4.Text = "Targets setting";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.grp2);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(442, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(551, 611);
            this.panel7.TabIndex = 5;
            // 
            // grp2
            // 
            this.grp2.Controls.Add(this.pnlTarget);
            this.grp2.Controls.Add(this.panel3);
            this.grp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp2.Location = new System.Drawing.Point(0, 0);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(551, 611);
            this.grp2.TabIndex = 2;
            this.grp2.TabStop = false;
            this.grp2.Text = "Group list";
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(3, 94);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(545, 514);
            this.pnlTarget.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn2);
            this.panel3.Controls.Add(this.btn1);
            this.panel3.Controls.Add(this.cbGroup);
            this.panel3.Controls.Add(this.lbChooseGroup);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(545, 74);
            this.panel3.TabIndex = 1;
            // 
            // btn2
            // 
            this.btn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn2.Location = new System.Drawing.Point(331, 42);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(198, 26);
            this.btn2.TabIndex = 3;
            this.btn2.Text = "Use as off group";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // btn1
            // 
            this.btn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn1.Location = new System.Drawing.Point(331, 8);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(198, 26);
            this.btn1.TabIndex = 2;
            this.btn1.Text = "Use as on group";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // cbGroup
            // 
            this.cbGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroup.FormattingEnabled = true;
            this.cbGroup.Location = new System.Drawing.Point(102, 8);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(191, 23);
            this.cbGroup.TabIndex = 1;
            this.cbGroup.SelectedIndexChanged += new System.EventHandler(this.cbGroup_SelectedIndexChanged);
            // 
            // lbChooseGroup
            // 
            this.lbChooseGroup.AutoSize = true;
            this.lbChooseGroup.Location = new System.Drawing.Point(8, 11);
            this.lbChooseGroup.Name = "lbChooseGroup";
            this.lbChooseGroup.Size = new System.Drawing.Size(88, 17);
            this.lbChooseGroup.TabIndex = 0;
            this.lbChooseGroup.Text = "Choose group:";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.Location = new System.Drawing.Point(438, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 611);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.grp1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(435, 611);
            this.panel5.TabIndex = 2;
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.panel1);
            this.grp1.Controls.Add(this.pnlList1);
            this.grp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp1.Location = new System.Drawing.Point(0, 0);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(435, 611);
            this.grp1.TabIndex = 0;
            this.grp1.TabStop = false;
            this.grp1.Text = "Dry contact list";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvGroup);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(429, 553);
            this.panel1.TabIndex = 68;
            // 
            // dgvGroup
            //            
            this.dgvGroup.AllowUserToAddRows = false;
            this.dgvGroup.AllowUserToDeleteRows = false;
            this.dgvGroup.AllowUserToResizeRows = false;
            this.dgvGroup.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGroup.BackgroundColor = System.Drawing.Color.White;
            this.dgvGroup.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewComboBoxColumn1,
            this.Column1,
            this.Column2});
            this.dgvGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvGroup.EnableHeadersVisualStyles = false;
            this.dgvGroup.Location = new System.Drawing.Point(0, 0);
            this.dgvGroup.MultiSelect = false;
            this.dgvGroup.Name = "dgvGroup";
            this.dgvGroup.RowHeadersVisible = false;
            this.dgvGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroup.Size = new System.Drawing.Size(429, 553);
            this.dgvGroup.TabIndex = 66;
            this.dgvGroup.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGroup_CellValueChanged);
            this.dgvGroup.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvGroup_CurrentCellDirtyStateChanged);
            this.dgvGroup.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvGroup_RowsAdded);
            this.dgvGroup.SelectionChanged += new System.EventHandler(this.dgvGroup_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 117.3709F;
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 141.4217F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Remark";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.FillWeight = 108.7669F;
            this.dataGridViewComboBoxColumn1.HeaderText = "Mode";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.ReadOnly = true;
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 69.20187F;
            this.Column1.HeaderText = "On group";
            this.Column1.MaxInputLength = 3;
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 63.23862F;
            this.Column2.HeaderText = "Off group";
            this.Column2.MaxInputLength = 3;
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlList1
            // 
            this.pnlList1.Controls.Add(this.rb2);
            this.pnlList1.Controls.Add(this.rb1);
            this.pnlList1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlList1.Location = new System.Drawing.Point(3, 20);
            this.pnlList1.Name = "pnlList1";
            this.pnlList1.Size = new System.Drawing.Size(429, 35);
            this.pnlList1.TabIndex = 67;
            this.pnlList1.Visible = false;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(134, 7);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(79, 21);
            this.rb2.TabIndex = 1;
            this.rb2.TabStop = true;
            this.rb2.Text = "Off group";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(12, 7);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(78, 21);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "On group";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // FrmNewBusRCU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 681);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmNewBusRCU";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewBusRCU";
            this.Load += new System.EventHandler(this.FrmNewBusRCU_Load);
            this.Shown += new System.EventHandler(this.FrmNewBusRCU_Shown);
            this.pnlBottom.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgChns)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.grp2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            this.pnlList1.ResumeLayout(false);
            this.pnlList1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
