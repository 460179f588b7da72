/*
 * Shows and edits one relay's current readings, alarm status and alarm settings. The constructor
 * reads the subnet and device IDs from the device name and places floating editors inside two
 * grids. Refresh, save and alarm-type changes all go through tsbDown_Click, which in edit mode 1
 * queues one request and opens FrmDownloadShow modally. After a refresh, closing that dialog runs
 * showInfo, which rebinds the three grids to the lists held by oRe. MyBlnReading is raised while
 * controls are filled by code, so the change handlers ignore those changes; user edits in a grid
 * are copied to every selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmRelayElectricity : Form
    {
        #region 局部变量
        /// <summary>
        /// Relay whose CurrentInfoList, AlarmInfoList and AlarmSettingList feed the grids; its
        /// DevicestrIP is also passed on every direct send.
        /// </summary>
        Relay oRe = null;
        /// <summary>
        /// Expected as "subnet-device\name"; for "1-23\Kitchen" the constructor gets SubNetID 1 and
        /// DeviceID 23, and Load shows "Kitchen".
        /// </summary>
        private string myDevName = null;
        /// <summary>
        /// Sent as two bytes in each request; it also chooses the wireless flag on sends and
        /// whether the noise controls appear (0x1E5).
        /// </summary>
        private int mywdDevicerType = 0;        //获取无线设备类型
        /// <summary>
        /// Sent as a high byte and a low byte in the request.
        /// </summary>
        public int mintIDIndex = -1;

        private byte SubNetID;
        private byte DeviceID;

        /// <summary>
        /// True while code fills controls; the CellValueChanged and SelectedIndexChanged handlers
        /// return at once while it is set.
        /// </summary>
        private bool MyBlnReading = false;

        /// <summary>
        /// Page byte, fifth in the request: 0x08 for refresh and save, 0xFD after the alarm type
        /// changes.
        /// </summary>
        private byte MyActivePage = 0x08;

        /// <summary>
        /// A single editor shared by every Duration cell; a click moves it over the clicked cell.
        /// </summary>
        TextBox txtDurative = new TextBox();
        /// <summary>
        /// Floating editors for the strMaxCurrent and strMinCurrent columns, each shared by all
        /// rows.
        /// </summary>
        private FrequenceForAudio MaxCurrent = new FrequenceForAudio(25, 0xFF);
        private FrequenceForAudio MinCurrent = new FrequenceForAudio(25, 0xFF);
        #endregion

        #region 构造函数
        /// <summary>
        /// 界面载入
        /// </summary>
        public FrmRelayElectricity()
        {
            // Builds only the controls; oRe, the IDs and the floating editors are left unset.
            InitializeComponent();
        }

        /// <summary>
        /// 界面载入
        /// </summary>
        /// <param name="oRelay"></param>
        public FrmRelayElectricity(Relay oRelay, string strName, int intDIndex, int wdDeviceType)
        {
            InitializeComponent();
            oRe = oRelay;
            myDevName = strName;
            mintIDIndex = intDIndex;
            mywdDevicerType = wdDeviceType;
            // The part before the backslash is split on '-'; Convert.ToByte throws for text that
            // is not a number from 0 to 255.
            string IDs = strName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(IDs.Split('-')[0]);
            DeviceID = Convert.ToByte(IDs.Split('-')[1]);
            this.Text = strName;

            txtDurative.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            // Ten characters is enough for the widest value the Duration clamp allows, 2147483647.
            txtDurative.MaxLength = 10;
            txtDurative.TextChanged += new EventHandler(txtDurative_TextChanged);
            // The editors are hosted in the grids' own Controls, so RENVETOSysPF.addcontrols can
            // place them over a cell.
            dgvCurrent.Controls.Add(txtDurative);

            MaxCurrent.UserControlValueChanged += new FrequenceForAudio.TextBoxChangedHandle(MaxCurrent_UserControlValueChanged);
            MinCurrent.UserControlValueChanged += new FrequenceForAudio.TextBoxChangedHandle(MinCurrent_UserControlValueChanged);
            dgvAlarmSetting.Controls.Add(MaxCurrent);
            dgvAlarmSetting.Controls.Add(MinCurrent);
            setAllVisible(false);
        }

        /// <summary>
        /// While visible, copies the editor's text into the current row's strMinCurrent cell. That
        /// assignment raises dgvAlarmSetting_CellValueChanged, which copies the value to the other
        /// selected rows.
        /// </summary>
        private void MinCurrent_UserControlValueChanged(object sender, FrequenceForAudio.TextChangeEventArgs e)
        {
            try
            {
                if (MinCurrent.Visible)
                {
                    dgvAlarmSetting.Rows[dgvAlarmSetting.CurrentRow.Index].Cells["strMinCurrent"].Value = MinCurrent.UserControlText;
                }
            }
            catch { }
        }
        /// <summary>
        /// Same as the handler above, for strMaxCurrent.
        /// </summary>
        private void MaxCurrent_UserControlValueChanged(object sender, FrequenceForAudio.TextChangeEventArgs e)
        {
            try
            {
                if (MaxCurrent.Visible)
                {
                    dgvAlarmSetting.Rows[dgvAlarmSetting.CurrentRow.Index].Cells["strMaxCurrent"].Value = MaxCurrent.UserControlText;
                }
            }
            catch { }
        }
        /// <summary>
        /// txtDurative is hidden whatever TF is; only the two current editors follow TF.
        /// </summary>
        private void setAllVisible(bool TF)
        {
            txtDurative.Visible = false;
            MaxCurrent.Visible = TF;
            MinCurrent.Visible = TF;
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// Writing into the bound Duration cell raises dgvCurrent_CellValueChanged, and that
        /// handler flags the row with isSaveDuration.
        /// </summary>
        private void txtDurative_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtDurative.Visible)
                {
                    // The text is clamped to 0..0x7fffffff before it is written into the Duration
                    // cell, as the number the cell's Duration property holds.
                    txtDurative.Text = HDLPF.IsNumStringMode(txtDurative.Text, 0, 0x7fffffff);
                    dgvCurrent.Rows[dgvCurrent.CurrentRow.Index].Cells["Duration"].Value = Convert.ToInt32(txtDurative.Text);
                }
            }
            catch { }
        }
        /// <summary>
        /// 通过tsbDown确定发送指令和需要发送的内容
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                setAllVisible(false);
                // Only edit mode 1 talks to the device. In any other mode a refresh just redraws
                // from the data already in oRe, and a save does nothing.
                if (CsConst.MyEditMode == 1)
                {
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    int value = 1;
                    // Alarm types are numbered from 1: the second item gives 2, and no selection
                    // (-1) gives 0.
                    value = cbAlarmType.SelectedIndex + 1;
                    // Layout is subnet, device, type high, type low, page, index high, index low,
                    // alarm type, 0. For example, device type 0x1E5 gives the type bytes 0x01 and
                    // 0xE5.
                    byte[] myBytes =
                        new byte[] { 
                            SubNetID,
                            DeviceID,
                            (byte)(mywdDevicerType / 0x100),
                            (byte)(mywdDevicerType % 0x100),
                            this.MyActivePage,
                            (byte)(mintIDIndex / 0x100),
                            (byte)(mintIDIndex % 0x100),
							(byte)(value),
                            0
						};

                    CsConst.MyUPload2DownLists.Add(myBytes);
                    // 0 means refresh and 1 means save; the value is kept in the shared
                    // CsConst.MyUpload2Down.
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow myFrmDownloadShow = new FrmDownloadShow();
                    // Only a refresh redraws. Hooking FormClosing makes showInfo run once the
                    // dialog finishes, before ShowDialog returns.
                    if (CsConst.MyUpload2Down == 0x00)
                        myFrmDownloadShow.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    myFrmDownloadShow.ShowDialog();
                }
                else
                {
                    if (bytTag == 0x00)
                        UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch { }
        }
        /// <summary>
        /// Fits the FormClosingEventHandler signature so it can be hooked to the dialog; it is also
        /// called directly with nulls.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            showInfo();
        }

        /// <summary>
        /// 把数据显示给控件
        /// </summary>
        private void showInfo()
        {
            try
            {
                #region 清空先
                // Unbinding all grids first means a list that is now empty leaves its grid blank
                // rather than showing old rows.
                dgvCurrent.DataSource = null;
                dgvAlarmStatus.DataSource = null;
                dgvAlarmSetting.DataSource = null;
                #endregion

                MyBlnReading = true;
                if (oRe.CurrentInfoList != null && oRe.CurrentInfoList.Count > 0)
                {
                    // BindingList wraps oRe's own list, so edits made in the grid change the items
                    // in oRe.
                    dgvCurrent.DataSource = new BindingList<Relay.CurrentInfo>(oRe.CurrentInfoList);
                    for (int i = 0; i < dgvCurrent.ColumnCount; i++)
                    {
                        // Headers come from INI keys built from a prefix and the column position,
                        // e.g. column 2 reads "03572"; reordering the bound properties changes
                        // which header each column gets.
                        dgvCurrent.Columns[i].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", ("0357" + i.ToString()), "");
                    }
                }
                if (oRe.AlarmInfoList != null && oRe.AlarmInfoList.Count > 0)
                {
                    dgvAlarmStatus.DataSource = new BindingList<Relay.AlarmInfo>(oRe.AlarmInfoList);
                    for (int i = 0; i < dgvAlarmStatus.ColumnCount; i++)
                    {
                        dgvAlarmStatus.Columns[i].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", ("0358" + i.ToString()), "");
                    }
                }
                if (oRe.AlarmSettingList != null && oRe.AlarmSettingList.Count > 0)
                {
                    // ToList builds a separate list that holds only the settings whose bytType
                    // equals the selected alarm type.
                    dgvAlarmSetting.DataSource = new BindingList<Relay.AlarmSetting>(oRe.AlarmSettingList.Where(P => P.bytType == cbAlarmType.SelectedIndex + 1).ToList());
                    // Type index 0 hides both current columns, index 1 hides only the minimum, and
                    // index 2 shows both.
                    if (cbAlarmType.SelectedIndex == 0)
                    {
                        dgvAlarmSetting.Columns["strMaxCurrent"].Visible = false;
                        dgvAlarmSetting.Columns["strMinCurrent"].Visible = false;
                    }
                    else if (cbAlarmType.SelectedIndex == 1)
                    {
                        dgvAlarmSetting.Columns["strMinCurrent"].Visible = false;
                    }
                    for (int i = 0; i < dgvAlarmSetting.Columns.Count; i++)
                    {
                        dgvAlarmSetting.Columns[i].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", ("0359" + i.ToString()), "");
                        // Only isAlarm can be edited in the grid. Current values change through
                        // the floating editors, which set Value from code.
                        if (dgvAlarmSetting.Columns[i].Name != "isAlarm")
                        {
                            dgvAlarmSetting.Columns[i].ReadOnly = true;
                        }
                    }
                    // Mono does not refit the fill columns when one is hidden: clicks would meet
                    // the old widths until the next layout.
                    dgvAlarmSetting.PerformLayout();
                }
            }
            catch { }
            // Cleared outside the try, so the flag drops even when binding throws.
            MyBlnReading = false;
        }
        #endregion

        #region 控件 事件
        /// <summary>
        /// 当BTN刷新按钮按下时发生
        /// </summary>
        private void btnRef1_Click(object sender, EventArgs e)
        {
            // A change of alarm type leaves the page at 0xFD, so refresh sets 0x08 again.
            MyActivePage = 0x08;
            tsbDown_Click(0);
        }

        /// <summary>
        /// 当BTN保存按钮按下时发生
        /// </summary>
        private void btnSave1_Click(object sender, EventArgs e)
        {
            MyActivePage = 0x08;
            tsbDown_Click(1);
        }

        /// <summary>
        /// 载入窗体时发生
        /// </summary>
        private void FrmRelayElectricity_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Raised so that setting SelectedIndex to 0 below sends no request; the first request
            // comes from the Shown handler.
            MyBlnReading = true;
            lbSubValue.Text = SubNetID.ToString();
            lbDevValue.Text = DeviceID.ToString();
            // Requires a backslash in the name; without one the index 1 lookup throws.
            lbRemarkValue.Text = myDevName.Split('\\')[1].ToString();

            cbAlarmType.Items.Clear();
            cbAlarmType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03560", ""));
            cbAlarmType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03561", ""));
            cbAlarmType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03562", ""));
            cbAlarmType.SelectedIndex = 0;
            MyBlnReading = false;
            btnEliminate.Visible = tbNo.Visible = lblNo.Visible = (mywdDevicerType == 0x1E5);
        }

        /// <summary>
        /// 当cbAlarmType下拉列表框选择发生改变时发生
        /// </summary>
        private void cbAlarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (MyBlnReading)
                    return;

                // A new alarm type asks the device with page 0xFD, then redraws when the dialog
                // closes.
                this.MyActivePage = 0xFD;
                tsbDown_Click(0);
            }
            catch { }
        }

        private void FrmRelayElectricity_Shown(object sender, EventArgs e)
        {
            // Runs the first refresh once the form is on screen.
            btnRef1_Click(null, null);
        }

        private void dgvCurrent_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (MyBlnReading)
                    return;
                //防止列头更新时间
                if (e.RowIndex == -1)
                    return;
                if (e.ColumnIndex == -1)
                    return;

                if (dgvCurrent.RowCount == 0)
                    return;
                if (dgvCurrent.SelectedRows == null || dgvCurrent.SelectedRows.Count == 0)
                    return;
                // Each assignment raises this handler again for that row. The nested call finds
                // the rows already equal, so the recursion stops.
                for (int i = 0; i < dgvCurrent.SelectedRows.Count; i++)
                {
                    // A row already holding the value is left alone: setting a bound cell raises
                    // this handler again even when the value does not change.
                    if (!Equals(dgvCurrent.SelectedRows[i].Cells[e.ColumnIndex].Value, dgvCurrent[e.ColumnIndex, e.RowIndex].Value))
                    dgvCurrent.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvCurrent[e.ColumnIndex, e.RowIndex].Value;
                }
                // The grid row index matches the list position because dgvCurrent is bound to the
                // whole CurrentInfoList. Rows changed by the loop above get flagged through their
                // own nested calls.
                if (e.ColumnIndex == dgvCurrent.Columns["Duration"].Index)
                {
                    oRe.CurrentInfoList[e.RowIndex].isSaveDuration = true;
                }
            }
            catch { }
        }

        private void dgvCurrent_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits each change to the cell at once, so CellValueChanged fires at once
                // instead of only when the cell loses focus.
                dgvCurrent.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch { }
        }

        /// <summary>
        /// Copies an edit to every selected row, in the same way as dgvCurrent; no save flag is set
        /// here.
        /// </summary>
        private void dgvAlarmSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (MyBlnReading)
                    return;
                //防止列头更新时间
                if (e.RowIndex == -1)
                    return;
                if (e.ColumnIndex == -1)
                    return;

                if (dgvAlarmSetting.RowCount == 0)
                    return;
                if (dgvAlarmSetting.SelectedRows == null || dgvAlarmSetting.SelectedRows.Count == 0)
                    return;
                for (int i = 0; i < dgvAlarmSetting.SelectedRows.Count; i++)
                {
                    if (!Equals(dgvAlarmSetting.SelectedRows[i].Cells[e.ColumnIndex].Value, dgvAlarmSetting[e.ColumnIndex, e.RowIndex].Value))
                    dgvAlarmSetting.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvAlarmSetting[e.ColumnIndex, e.RowIndex].Value;
                }
            }
            catch { }
        }

        private void dgvAlarmSetting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                dgvAlarmSetting.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch { }
        }

        private void dgvCurrent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllVisible(false);
                if (e.ColumnIndex == dgvCurrent.Columns["Duration"].Index)
                {
                    RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtDurative, dgvCurrent);
                    // Setting Text raises txtDurative_TextChanged, which writes the same value
                    // back into the cell.
                    txtDurative.Text = dgvCurrent[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
            }
            catch { }
        }

        private void dgvAlarmSetting_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllVisible(false);
                // Columns that showInfo hid still exist, so looking up their Index by name still
                // works.
                if (e.ColumnIndex == dgvAlarmSetting.Columns["strMaxCurrent"].Index)
                {
                    RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, MaxCurrent, dgvAlarmSetting);
                    MaxCurrent.UserControlText = dgvAlarmSetting[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
                else if (e.ColumnIndex == dgvAlarmSetting.Columns["strMinCurrent"].Index)
                {
                    RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, MinCurrent, dgvAlarmSetting);
                    MinCurrent.UserControlText = dgvAlarmSetting[e.ColumnIndex, e.RowIndex].Value.ToString();
                }
            }
            catch { }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only when the typed text matches a fixed string is command 0xE0DE sent, with no
            // payload; otherwise a message from INI key 99637 is shown.
            if (txtPassword.Text == "PASSWORD_PLACEHOLDER")
            {
                Cursor.Current = Cursors.WaitCursor;
                // The wireless flag is true when the device type is in
                // CsConst.minAllWirelessDeviceType.
                if (CsConst.mySends.AddBufToSndList(null, 0xE0DE, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), oRe.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99637", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnEliminate_Click(object sender, EventArgs e)
        {
            try
            {
                // The number from tbNo becomes the one-byte payload of command 0xE0A5. Text that
                // is not a byte throws, and the catch puts the cursor back.
                byte bytNo = Convert.ToByte(tbNo.Text);
                Cursor.Current = Cursors.WaitCursor;
                if (CsConst.mySends.AddBufToSndList(new byte[] { bytNo }, 0xE0A5, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), oRe.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
            }
            catch 
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void tbNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (character code 8) get through.
            if ((char.IsDigit(e.KeyChar)) || (e.KeyChar == 8))/*注8是代表backspace：*/
            {
                e.Handled = false; //去除限制
            }
            else
            {
                e.Handled = true; //处理数据
            }
        }

        private void tbNo_Leave(object sender, EventArgs e)
        {
            // Pasted text gets past the KeyPress filter, so on leaving the box the value is
            // clamped to 0 to 255 and the caret is moved to the end.
            string s = (sender as TextBox).Text;
            (sender as TextBox).Text = HDLPF.IsNumStringMode(s, 0, 0xFF);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }
        #endregion
        
    }
}
