/*
 * Edits one Vingcard device held in myVingcard on two tabs: lock timing and status, and per-button
 * name and mode. The constructor takes the subnet and device id from the part of the name before
 * the first backslash. Reading and writing both go through tbDown_Click, which in edit mode 1
 * queues one descriptor for FrmDownloadShow; after a read, the active tab is redrawn from the
 * model when that dialog closes. While controls are being filled, isDealing is true so that their
 * change handlers do not write back into the model. Button names and modes are edited through a
 * text box and a combo box laid over grid cells, and Save copies the grid back into PanelKey
 * before writing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmVingcard : Form
    {
        /// <summary>
        /// Device model that every tab reads from and writes to; the transfer dialog works on it
        /// through the queued descriptor.
        /// </summary>
        Vingcard myVingcard = null;
        string myDevName = null;
        /// <summary>
        /// Sent as high and low bytes in the transfer descriptor, and matched against
        /// FrmPanelKeyTarget.DIndex to reuse an open targets window.
        /// </summary>
        public int mintIDIndex = -1;
        /// <summary>
        /// Split into high and low bytes in the descriptor and passed on to FrmPanelKeyTarget.
        /// </summary>
        int MyintDeviceType = -1;

        public FrmVingcard()
        {
            InitializeComponent();
        }
        public FrmVingcard(Vingcard myvingcard, string strName,int intDIndex,int intDeviceTyp)
        {
            InitializeComponent();

            myVingcard = myvingcard;
            myDevName = strName;
            mintIDIndex = intDIndex;

            #region 通道号，子网，设备ID

            // Example: "1-23\Lock" gives "1-23", so SubNetID is 1 and DevID is 23. A prefix
            // without '-' throws on index [1], and a part above 255 makes Convert.ToByte throw.
            string[] chanl1 = strName.Split('\\');
            string tstr = chanl1[0].ToString();

            this.MyintDeviceType = intDeviceTyp;
            this.SubNetID = Convert.ToByte(tstr.Split('-')[0]);
            this.DevID = Convert.ToByte(tstr.Split('-')[1]);
            tsl3.Text = strName;
            this.Text = strName;
 
            #endregion 

        }
        /// <summary>
        /// Address of this device, used both in the transfer descriptor and by the lock status
        /// command.
        /// </summary>
        byte SubNetID, DevID;

        /// <summary>
        /// Callers pass 0 to read the device and redraw the form, and 1 to write after Save.
        /// </summary>
        private void tbDown_Click(byte bytTag)
        {
            // Only edit mode 1 talks to the device. In any other mode a read just redraws from the
            // model in memory, and a write does nothing.
            if (CsConst.MyEditMode == 1)
            {
                CsConst.MyUPload2DownLists = new List<byte[]>();
                string[] arraymode11 = myDevName.Split('\\');
                string str2 = arraymode11[0].ToString();
                string[] dompc = str2.Split('-');
                byte subnetid = byte.Parse(dompc[0]);
                byte deviceid = byte.Parse(dompc[1]);
                // Layout: subnet, device, type high, type low, active page, index high, index low.
                // Example: type 0x1234 gives 0x12, 0x34, and mintIDIndex 300 gives 1, 44.
                byte[] byt ={ SubNetID, DevID, (byte)(MyintDeviceType / 0x100), (byte)(MyintDeviceType % 0x100), (byte)MyActivePage, (byte)(mintIDIndex / 0x100), (byte)(mintIDIndex % 0x100) };
                // The list is recreated on each call, so only this one descriptor is queued.
                CsConst.MyUPload2DownLists.Add(byt);
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow dlg3 = new FrmDownloadShow();
                // Only reads hook the dialog's closing, so the form is redrawn once the data has
                // arrived. Writes leave the display as it is.
                if (bytTag == 0)
                    dlg3.FormClosing += UpdateDisplayInformationAccordingly;
                dlg3.ShowDialog();
            }
            else
            {
                if (bytTag == 0)
                    UpdateDisplayInformationAccordingly(null, null);
            }
        }
        /// <summary>
        /// Picks the panel by the TabPage Name string, so renaming a tab page in the designer
        /// silently stops it from being redrawn.
        /// </summary>
        void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)//根据页面，操作刷新界面
        {
            switch (tab.SelectedTab.Name)
            {
                case "tabBasic"://Basic Parameters
                    showBasicInfo();
                    break;
                case "tabKeys"://Button Set
                    ShowKeysInformationPanel();
                    break;
            }
            Cursor.Current = Cursors.Default;
            // Setting TopMost true and then false lifts the window above the others without
            // leaving it pinned on top.
            this.TopMost = true;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            this.TopMost = false;
        }
        /// <summary>
        /// True while code fills controls. Leave, CheckedChanged, CellValueChanged and tab change
        /// handlers return early, or only update enable state, so filling the controls is not taken
        /// as user edits.
        /// </summary>
        bool isDealing = false;
        public void ShowKeysInformationPanel()
        {
            try
            {
                if (this.myVingcard == null)
                    return;
                if (this.myVingcard.PanelKey == null)
                    return;
                this.isDealing = true;
                // Hides the overlay editors so they do not stay over rows that are about to be
                // replaced.
                setAllVisible(false);
                dgvKey.Rows.Clear();
                for (int i = 0; i < myVingcard.PanelKey.Count; i++)
                {
                    RENVETOButton tbtn = myVingcard.PanelKey[i];
                    string strTest = CsConst.mstrInvalid;
                    // The INI key is "000" plus the mode in two digits, so Mode 3 reads "00003". A
                    // text not in the combo falls back to Items[0], which Load fills with mode 0's
                    // text, so Load must run first.
                    string strMode = CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + tbtn.Mode.ToString("D2"), "");
                    if (!cbKeyType.Items.Contains(strMode))
                        strMode = cbKeyType.Items[0].ToString();
                    string strID = (dgvKey.RowCount + 1).ToString();
                    // For row 0 this gives "1-" followed by the INI text stored under "01540".
                    strID = (i + 1).ToString() + "-" + CsConst.mstrINIDefault.IniReadValue("Public", "0154" + i.ToString(), "");
                    // Five values, one per column: ID, Name, Mode, the hidden OFF Delay, and the
                    // hidden Test column.
                    object[] row1 = { strID, tbtn.Remark, strMode, strTest,"Test" };
                    int Rownum = dgvKey.Rows.Add(row1);
                }
            }
            catch { }
            this.isDealing = false;
        }
        private void showBasicInfo()
        {
            try
            {
                this.isDealing = true;
                // isDealing is true here, so the CheckedChanged handler only updates enable state
                // and does not write bytSelecte back.
                this.chbCycle.Checked = myVingcard.bytSelecte == 1 ? true : false;
                this.txtTime.Text = myVingcard.bytTime.ToString();
                this.txtCycle.Text = myVingcard.bytCycle.ToString();
                // Called directly because assigning Checked its current value raises no
                // CheckedChanged, which would leave the cycle controls' enable state stale.
                chbCycle_CheckedChanged(null, null);
                this.dgvHistory.Rows.Clear();
                // One row per arayLockStatus entry 0 to 6. Rows 0, 1 and 2 to 6 each use their own
                // pair of texts for 1 and 0. Any other value, such as the 0xFF set after a failed
                // refresh, keeps the default text under "01376".
                for (int i = 0; i < 7; i++)
                {
                    string stem = CsConst.mstrINIDefault.IniReadValue("Public", "01376", "");
                    if (i == 0)
                    {
                        if (myVingcard.arayLockStatus[0] == 1)
                            stem = CsConst.mstrINIDefault.IniReadValue("Public", "01370", "");
                        else if (myVingcard.arayLockStatus[0] == 0)
                            stem = CsConst.mstrINIDefault.IniReadValue("Public", "01371", "");
                    }
                    else if (i == 1)
                    {
                        if (myVingcard.arayLockStatus[1] == 1)
                            stem = CsConst.mstrINIDefault.IniReadValue("Public", "01372", "");
                        else if (myVingcard.arayLockStatus[1] == 0)
                            stem = CsConst.mstrINIDefault.IniReadValue("Public", "01373", "");
                    }
                    else
                    {
                        if (myVingcard.arayLockStatus[i] == 1)
                            stem = CsConst.mstrINIDefault.IniReadValue("Public", "01374", "");
                        else if (myVingcard.arayLockStatus[i] == 0)
                            stem = CsConst.mstrINIDefault.IniReadValue("Public", "01375", "");
                    }
                    // Running row number, the name stored under "0135" plus the index, and the
                    // state text.
                    Object[] row1 = { dgvHistory.RowCount + 1,CsConst.mstrINIDefault.IniReadValue("Public", "0135" + i.ToString(), ""),
                      stem};
                    dgvHistory.Rows.Add(row1);
                }

            }
            catch { }
            this.isDealing = false;
        }
        private void txtTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by both text boxes: only digits and backspace (char 8) get through.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8) e.Handled = false; else e.Handled = true;
        }

        private void FrmVingcard_Load(object sender, EventArgs e)
        {
            // The overlay editors become child controls of the grid so RENVETOSysPF.addcontrols
            // can position them over cells.
            dgvKey.Controls.Add(txtKeyRemark);
            dgvKey.Controls.Add(cbKeyType);
            cbKeyType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbKeyType.Items.Clear();
            // Mode order in the list is 0, 2, 3, 1, 4, 5, 7. Save maps the text back to a number,
            // so this order only affects how the list is shown.
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00002", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00003", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00007", ""));
            // Handlers are attached after the items are added, so filling the list raises no
            // writes into the grid.
            cbKeyType.SelectedIndexChanged += cbKeyType_SelectedIndexChanged;
            txtKeyRemark.TextChanged += txtKeyRemark_TextChanged;

            cbType.Items.Clear();
            cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "01380", ""));
            cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "01381", ""));
            // Selects the first type so btnRefresh always has a command byte to send.
            cbType.SelectedIndex = 0;
        }

        private void FrmVingcard_Shown(object sender, EventArgs e)
        {
            // Page 1 is set before the first read, so the descriptor asks for the basic page.
            MyActivePage = 1;
            tbDown_Click(0);
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            tbDown_Click(0);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the key tab needs copying back. Basic values already reached the model through
            // Leave and CheckedChanged, and both tabs end in a write with tag 1.
            if (tab.SelectedTab == tabKeys)//tabKey
            {
                // Row i maps to PanelKey[i] in the order ShowKeysInformationPanel filled the grid.
                // Each row's delay comes from hidden column 3 through HDLPF.GetTimeFromString with
                // ':' as separator.
                for (int i = 0; i < dgvKey.RowCount; i++)
                {

                    //name
                    if (dgvKey[1, i].Value == null)
                        dgvKey[1, i].Value = "";
                    myVingcard.PanelKey[i].Remark = dgvKey[1, i].Value.ToString();


                    //mode
                    string strMode = dgvKey[2, i].Value.ToString();
                    // The text is compared against the same INI texts Load put in the combo. A
                    // text matching none of them leaves the previous Mode in place.
                    if (strMode == CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""))
                        myVingcard.PanelKey[i].Mode = 0;
                    else if (strMode == CsConst.mstrINIDefault.IniReadValue("keyMode", "00002", ""))
                        myVingcard.PanelKey[i].Mode = 2;
                    else if (strMode == CsConst.mstrINIDefault.IniReadValue("keyMode", "00003", ""))
                        myVingcard.PanelKey[i].Mode = 3;
                    else if (strMode == CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""))
                        myVingcard.PanelKey[i].Mode = 1;
                    else if (strMode == CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", ""))
                        myVingcard.PanelKey[i].Mode = 4;
                    else if (strMode == CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", ""))
                        myVingcard.PanelKey[i].Mode = 5;
                    else if (strMode == CsConst.mstrINIDefault.IniReadValue("keyMode", "00007", ""))
                        myVingcard.PanelKey[i].Mode = 7;

                    //delay
                    myVingcard.PanelKey[i].Delay =
                        Convert.ToInt32(HDLPF.GetTimeFromString(dgvKey[3, i].Value.ToString(), ':'));
                }
            }
            // Sends the write whatever tab is active.
            tbDown_Click(1);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves, then closes the Form that holds the Panel this form sits in. Any
                // exception, including a missing Panel or Form parent, is swallowed.
                btnSave_Click(null, null);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch { }
        }
        #region 查询状态循环时间 --------------
        private void txtCycle_Leave(object sender, EventArgs e)
        {
            if (isDealing)
                return;
            // HDLPF.IsNumStringMode keeps the text within 1 to 254 before it is converted to a
            // byte for bytCycle.
            this.txtCycle.Text = HDLPF.IsNumStringMode(this.txtCycle.Text, 1, 254);
            // Moves the caret to the end after the text may have been replaced.
            this.txtCycle.SelectionStart = this.txtCycle.TextLength;
            myVingcard.bytCycle = Convert.ToByte(this.txtCycle.Text);
        }
        #endregion

        #region 开锁时间 ----------------
        private void txtTime_Leave(object sender, EventArgs e)
        {
            if (isDealing)
                return;
            // Clamped to 1 to 254 by the same helper before being stored in bytTime.
            this.txtTime.Text = HDLPF.IsNumStringMode(this.txtTime.Text, 1, 254);
            this.txtTime.SelectionStart = this.txtTime.TextLength;
            myVingcard.bytTime = Convert.ToByte(this.txtTime.Text);
        }
        #endregion

        private void chbCycle_CheckedChanged(object sender, EventArgs e)
        {
            // Enable state always follows the box. The model flag changes only outside isDealing.
            lbCycle.Enabled = chbCycle.Checked;
            txtCycle.Enabled = chbCycle.Checked;
            lb2.Enabled = chbCycle.Checked;
            if (isDealing)
                return;
            if (chbCycle.Checked)
                myVingcard.bytSelecte = 1;
            else
                myVingcard.bytSelecte = 0;

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99448", ""),
                "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.OK)
                {
                    // The third byte comes from the refresh type: index 0 sends 32, index 1 sends
                    // 48, and anything else leaves 0.
                    byte[] vs = new byte[3] { 0x21, 0x58, 0 };
                    if (cbType.SelectedIndex == 0)
                        vs[2] = 32;
                    else if (cbType.SelectedIndex == 1)
                        vs[2] = 48;
                    // Queued with opcode 22296 for SubNetID/DevID at the device IP. The result of
                    // the call does not change what follows.
                    if (CsConst.mySends.AddBufToSndList(vs, 22296, this.SubNetID, this.DevID, false, false, false, false, this.myVingcard.DevicestrIP))
                    {
                        ;
                    }

                    // The form stays disabled until RunWorkerCompleted, so no second request can
                    // start while one is waiting.
                    this.Enabled = false;
                    // Cleared before the worker starts, so the worker waits for a new reply and
                    // not an old success.
                    CsConst.isReadVingcardLockStatusSucess = false;
                    MyBackGroup = new BackgroundWorker();
                    MyBackGroup.DoWork += calculationWorker_DoWork2;
                    MyBackGroup.ProgressChanged += calculationWorker_ProgressChanged2;
                    MyBackGroup.WorkerReportsProgress = true;
                    MyBackGroup.RunWorkerCompleted += calculationWorker_RunWorkerCompleted2;
                    MyBackGroup.RunWorkerAsync();
                    MyBackGroup.WorkerSupportsCancellation = true;
                }

            }
            catch { }
            Cursor.Current = Cursors.Default;
        }
        BackgroundWorker MyBackGroup;
        /// <summary>
        /// Runs on the UI thread. On success the whole page is read again. On failure all seven
        /// statuses become 0xFF, so each row shows its default text.
        /// </summary>
        void calculationWorker_RunWorkerCompleted2(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.Enabled = true;
                if (CsConst.isReadVingcardLockStatusSucess)
                {
                    tbDown_Click(0);

                }
                else
                {
                    DialogResult result = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public",
                        "01376", ""),
                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    for (int i = 0; i < 7; i++)
                        this.myVingcard.arayLockStatus[i] = 0xFF;
                    showBasicInfo();
                }
            }
            catch { }
        }
        void calculationWorker_ProgressChanged2(object sender, ProgressChangedEventArgs e)
        {
            try
            { }
            catch { }
        }

        /// <summary>
        /// Loops on the worker thread until the success flag turns true, or RENVETOSysPF.Compare2
        /// of now and the start time goes over 1*60*1000, which is the timeout.
        /// </summary>
        void calculationWorker_DoWork2(object sender, DoWorkEventArgs e)
        {
            try
            {
                DateTime dt = DateTime.Now;
                DateTime timeNow = DateTime.Now;
                while (!CsConst.isReadVingcardLockStatusSucess)
                {
                    timeNow = DateTime.Now;
                    if (RENVETOSysPF.Compare2(timeNow, dt) > 1 * 60 * 1000)//超时
                    {
                        return;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Brings forward an open FrmPanelKeyTarget whose DIndex equals mintIDIndex. Otherwise it
        /// opens a new one for the key grid's current row.
        /// </summary>
        private void btnTargets_Click(object sender, EventArgs e)
        {
            Form frmOld = null;
            bool have = true;
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == "FrmPanelKeyTarget")
                {
                    if ((form as FrmPanelKeyTarget).DIndex == mintIDIndex)
                    {
                        frmOld = form;
                        frmOld.TopMost = true;
                        frmOld.WindowState = FormWindowState.Normal;
                        frmOld.Activate();
                        frmOld.TopMost = false;
                        have = false;
                        break;
                    }
                }
            }
            if (have)
            {
                FrmPanelKeyTarget frm2 = new FrmPanelKeyTarget(myDevName, myVingcard, 0, dgvKey.CurrentRow.Index
                    , MyintDeviceType, 0);
                frm2.Show();
            }
        }

        private void dgvKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Hides the editors first, so clicking a header row leaves none showing.
                setAllVisible(false);
                if (e.RowIndex >= 0)
                {
                    // Setting the text raises TextChanged, which writes the same value back into
                    // the current row.
                    txtKeyRemark.Text = dgvKey[1, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(1, e.RowIndex, txtKeyRemark, dgvKey);
                    cbKeyType.Text = dgvKey[2, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(2, e.RowIndex, cbKeyType, dgvKey);
                }
                // Writes the combo text into the current row's Mode cell even after a header
                // click, as long as a current row exists.
                cbKeyType_SelectedIndexChanged(null, null);
            }
            catch { }
        }
        /// <summary>
        /// The two overlay editors are created once for the form and reused for every row.
        /// </summary>
        TextBox txtKeyRemark = new TextBox();
        ComboBox cbKeyType = new ComboBox();



        /// <summary>
        /// Copies the overlay text into the Name cell of the current row. CellValueChanged then
        /// copies it on to the other selected rows.
        /// </summary>
        private void txtKeyRemark_TextChanged(object sender, EventArgs e)
        {
            if (dgvKey.CurrentRow.Index < 0)
                return;
            if (!(dgvKey.RowCount > 0))
                return;
            int rowi = dgvKey.CurrentRow.Index;
            if (txtKeyRemark.Text == null)
                txtKeyRemark.Text = "";
            dgvKey[1, rowi].Value = txtKeyRemark.Text;
        }
        /// <summary>
        /// Copies the chosen mode text into column 2 of the current row.
        /// </summary>
        private void cbKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dgvKey.CurrentRow.Index < 0)
                return;
            if (!(dgvKey.RowCount > 0))
                return;
            int rowi = dgvKey.CurrentRow.Index;
            dgvKey[2, rowi].Value = cbKeyType.Text;
        }
        private void setAllVisible(bool TF)
        {
            txtKeyRemark.Visible = TF;
            cbKeyType.Visible = TF;
        }

        /// <summary>
        /// Copies an edited value to every selected row in the same column, so one edit can change
        /// several buttons at once. A null value is first turned into an empty string.
        /// </summary>
        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isDealing)
                    return;
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvKey[e.ColumnIndex, e.RowIndex].Value = "";
                for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                {
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value =
                        dgvKey[e.ColumnIndex, e.RowIndex].Value;
                }
            }
            catch { }
        }

        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits at once, so CellValueChanged fires on each change instead of only when the
            // cell is left.
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        /// <summary>
        /// 0 before the form is shown, 1 for the basic tab, 2 for the key tab. It goes into byte 4
        /// of the descriptor.
        /// </summary>
        int MyActivePage = 0;

        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isDealing)
                return;
            if (tab.SelectedTab == tabBasic)
                MyActivePage = 1;
            else if (tab.SelectedTab == tabKeys)
                MyActivePage = 2;
            if (CsConst.MyEditMode == 1)
            {
                // Page p checks MyRead2UpFlags[p - 1]. An unread page is read from the device, and
                // a page already read is redrawn from memory.
                if (!myVingcard.MyRead2UpFlags[MyActivePage - 1])
                {
                    tbDown_Click(0);

                }
                else
                {
                    UpdateDisplayInformationAccordingly(null, null);
                }
            }
        }
    }
}
