/*
 * Copies user edits from this form's controls into the shared myHotelModule object, and starts
 * reads and writes to the device. The controls covered are the door alarm choice, the start
 * address box, the AC, button, device and panel control grids, the LED state radio buttons and the
 * network fields. Most handlers return early while bIsReading is set, so filling controls from the
 * model does not write back into it; dgAc_CellClick sets that flag itself while it rebuilds the AC
 * panel rows. Handlers that talk to the device switch CsConst into point-to-point mode with this
 * form's subnet and device IDs first and clear it afterwards. Most handlers end in an empty catch,
 * so a bad value stops that handler without any message.
 */
using Newtonsoft.Json.Linq;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalteRo.Properties;
using System.Linq;

namespace ZalteRo
{
    public partial class frmHotelMain : System.Windows.Forms.Form
    {
        #region Initialization
        /// <summary>
        /// Rebuilds cbChn for the chosen alarm type and stores the type index in byte 4 of
        /// DoorAlarmInformation. Index 1 lists the module's channels and loads the on/off boxes
        /// from bytes 6 and 7. Index 2 lists 50 scenes and disables those boxes. Any other index
        /// leaves cbChn empty.
        /// </summary>
        private void cboAlarmType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myHotelModule == null) return;
            if (myHotelModule.DoorAlarmInformation == null) return;
            try
            {
                cbChn.Items.Clear();
                // The index passes through a string to reach a byte, so -1 (nothing selected)
                // fails the conversion and the catch leaves cbChn cleared.
                myHotelModule.DoorAlarmInformation[4] = Convert.ToByte(cboAlarmType.SelectedIndex.ToString());
                if (cboAlarmType.SelectedIndex == 1)
                {
                    for (int m = 0; m < myHotelModule.ChnList.Count; m++)
                    {
                        string strCoen = "";
                        if (myHotelModule.ChnList[m].Remark != null)
                            strCoen = myHotelModule.ChnList[m].Remark;
                        // Items read as a 1-based number and the remark, e.g. channel index 0 with
                        // remark "Hall" gives "1-Hall", or "1-" when the remark is null.
                        strCoen = String.Format("{0}-{1}", (m + 1), strCoen);
                        cbChn.Items.Add(strCoen);
                    }
                    tbAlarmOn.Enabled = true;
                    tbAlarmOff.Enabled = true;
                    // Byte 5 holds a 1-based channel number, so 3 selects item index 2. A number
                    // past the list end throws, and the catch then skips the on/off text below.
                    cbChn.SelectedIndex = myHotelModule.DoorAlarmInformation[5] - 1;
                    tbAlarmOn.Text = myHotelModule.DoorAlarmInformation[6].ToString();
                    tbAlarmOff.Text = myHotelModule.DoorAlarmInformation[7].ToString();
                }
                else if (cboAlarmType.SelectedIndex == 2)
                {
                    // The scene list always has 50 entries whatever sceneLists holds; a missing
                    // scene shows only its number, e.g. "7-".
                    for (int m = 0; m < 50; m++)
                    {
                        string strName = "";
                        if (myHotelModule.sceneLists != null && myHotelModule.sceneLists[m] != null) strName = myHotelModule.sceneLists[m].Remark;
                        string strCoen = String.Format("{0}-{1}", (m + 1), strName);
                        cbChn.Items.Add(strCoen);
                    }
                    tbAlarmOn.Enabled = false;
                    tbAlarmOff.Enabled = false;
                    // Byte 8 holds the scene number, also 1-based, so scene 1 selects item 0.
                    cbChn.SelectedIndex = myHotelModule.DoorAlarmInformation[8] - 1;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region btnRead_Click
        /// <summary>
        /// Reads the sub-module start address from the device and shows bStartAddress in
        /// tbStartAddress.
        /// </summary>
        void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                if (myHotelModule == null) return;
                Cursor.Current = Cursors.WaitCursor;
                // Point-to-point mode and the target IDs must be set before the read so the
                // request goes to this form's device.
                CsConst.isStartPTPDeviceMode = true;
                CsConst.bytSubnetIDForPTPDevice = bytSubID;
                CsConst.bytDeviceIDForPTPDevice = bytDevID;
                myHotelModule.ReadSubModuleStartAddressInformation();
                tbStartAddress.Text = myHotelModule.bStartAddress.ToString();
            }
            catch
            {
            }
            // Reset after the try block, so a failed read still leaves point-to-point mode off;
            // the early null return happens before the mode was set.
            Cursor.Current = Cursors.Default;
            CsConst.isStartPTPDeviceMode = false;
        }
        #endregion

        #region btnModify_Click
        /// <summary>
        /// Sends the start address typed in tbStartAddress to the device, with the same
        /// point-to-point setup and reset as btnRead_Click.
        /// </summary>
        void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (myHotelModule == null) return;
                // An empty box returns before point-to-point mode is touched, so nothing is sent.
                if (tbStartAddress.Text == null || tbStartAddress.Text == "") return;
                Cursor.Current = Cursors.WaitCursor;
                CsConst.isStartPTPDeviceMode = true;
                CsConst.bytSubnetIDForPTPDevice = bytSubID;
                CsConst.bytDeviceIDForPTPDevice = bytDevID;
                // Text that is not a number from 0 to 255 throws here, before
                // ModifySubModuleStartAddressInformation, so nothing is sent.
                myHotelModule.bStartAddress = Convert.ToByte(tbStartAddress.Text.ToString());
                myHotelModule.ModifySubModuleStartAddressInformation();
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
            CsConst.isStartPTPDeviceMode = false;

        }
        #endregion

        #region btnEnable6000_Click
        /// <summary>
        /// The button's Tag flips between 1 and 2 on each click. Value 1 enables the switch
        /// function and value 2 disables it. A missing Tag counts as 1.
        /// </summary>
        private void btnEnable6000_Click(object sender, EventArgs e)
        {
            if (btnEnable6000.Tag == null) btnEnable6000.Tag = "1";
            try
            {
                // ToString copes with both the initial string "1" and the int that is stored after
                // the first click.
                byte bRec = Convert.ToByte(btnEnable6000.Tag.ToString());
                if (myHotelModule == null) return;
                myHotelModule.EnableDisableSwitchFunction(bRec == 1);
                // (1 % 2) + 1 = 2 and (2 % 2) + 1 = 1, so the Tag alternates.
                btnEnable6000.Tag = (bRec % 2) + 1;
                // The image follows the value before the toggle: icon15 after enabling, icon5
                // after disabling.
                if (bRec == 1)
                {
                    btnEnable6000.Image = Properties.Resources.icon15;
                }
                else
                {
                    btnEnable6000.Image = Properties.Resources.icon5;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region DataGridView - Panel List
        /// <summary>
        /// Stores an edited panel row into acPanelList of the AC selected in dgAc. Each panel takes
        /// three bytes: an enable flag, then two numbers limited to 1–254.
        /// </summary>
        void dgAcPanelList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.AcLists == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                // A null cell becomes "" so the ToString calls below cannot fail.
                if (dgAcPanelList[e.ColumnIndex, e.RowIndex].Value == null)
                    dgAcPanelList[e.ColumnIndex, e.RowIndex].Value = "";
                // With no row selected nothing is written to the model.
                if (dgAcPanelList.SelectedRows.Count == 0) return;
                if (dgAcPanelList[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid) return;
                string strTem = dgAcPanelList[e.ColumnIndex, e.RowIndex].Value.ToString();
                for (int i = 0; i < dgAcPanelList.SelectedRows.Count; i++)
                {
                    // Each assignment to another selected row raises this handler again for that
                    // row, and that call writes the row's own bytes into the model.
                    dgAcPanelList.SelectedRows[i].Cells[e.ColumnIndex].Value = dgAcPanelList[e.ColumnIndex, e.RowIndex].Value;
                }

                // The AC comes from dgAc's current row and the panel from the edited row of this
                // grid.
                int intIndex = dgAc.CurrentRow.Index;
                int intIndex2 = e.RowIndex;
                switch (e.ColumnIndex)
                {
                    // Column 1 is the enable check box; for example, checking panel row 2 sets
                    // acPanelList[6] to 1.
                    case 1:
                        if (strTem.ToLower().Equals("true"))
                            myHotelModule.AcLists[intIndex].acPanelList[intIndex2 * 3] = 1;
                        else
                            myHotelModule.AcLists[intIndex].acPanelList[intIndex2 * 3] = 0;
                        break;
                    case 2:
                        // HDLPF.IsNumStringMode is given bounds 1 and 254 before the parse; for
                        // example, row 1 column 2 writes acPanelList[4].
                        strTem = HDLPF.IsNumStringMode(strTem, 1, 254);
                        myHotelModule.AcLists[intIndex].acPanelList[intIndex2 * 3 + 1] = byte.Parse(strTem);
                        break;
                    case 3:
                        strTem = HDLPF.IsNumStringMode(strTem, 1, 254);
                        myHotelModule.AcLists[intIndex].acPanelList[intIndex2 * 3 + 2] = byte.Parse(strTem);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Committing on every dirty change makes a check box click raise CellValueChanged at once,
        /// not only when the cell is left.
        /// </summary>
        void dgAcPanelList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //This fixes checkbox Col
            this.dgAcPanelList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion

        #region LED
        /// <summary>
        /// Shows the stored values for the LED picked in cbLED by checking one radio button per
        /// item. Each LED owns 12 bytes of arayUVStaus: bytes 0–5 hold the six OFF-state values and
        /// bytes 6–11 the six ON-state values. Values 0–3 check rb{n}UV{value}, and larger values
        /// check rb{n}UV3.
        /// </summary>
        private void cbLED_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bIsReading) return;
            if (cbLED.SelectedIndex == -1) return;
            try
            {
                // When neither state is chosen, ON is forced so one branch always runs.
                if (!rbOFF.Checked && !rbON.Checked) rbON.Checked = true;
                // For example LED 2 in the ON state, item 0, reads arayUVStaus[2 * 12 + 0 + 6] =
                // arayUVStaus[30].
                int iCol = cbLED.SelectedIndex;
                if (rbON.Checked)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (myHotelModule.arayUVStaus[iCol * 12 + i + 6] <= 3)
                        {
                            // Controls.Find searches nested containers for a name such as
                            // "rb4UV2". When the check changes, that button's CheckedChanged
                            // handler stores its Tag back into the same byte.
                            RadioButton rbTemp = this.Controls.Find("rb" + (i + 1) + "UV" + myHotelModule.arayUVStaus[iCol * 12 + i + 6], true)[0] as RadioButton;
                            rbTemp.Checked = true;
                        }
                        else
                        {
                            RadioButton rbTemp = this.Controls.Find("rb" + (i + 1) + "UV3", true)[0] as RadioButton;
                            rbTemp.Checked = true;
                        }
                    }
                }
                else if (rbOFF.Checked)
                {
                    // Same lookup as the ON branch, but reading the LED's first six bytes.
                    for (int i = 0; i < 6; i++)
                    {
                        if (myHotelModule.arayUVStaus[iCol * 12 + i] <= 3)
                        {
                            RadioButton rbTemp = this.Controls.Find("rb" + (i + 1) + "UV" + myHotelModule.arayUVStaus[iCol * 12 + i], true)[0] as RadioButton;
                            rbTemp.Checked = true;
                        }
                        else
                        {
                            RadioButton rbTemp = this.Controls.Find("rb" + (i + 1) + "UV3", true)[0] as RadioButton;
                            rbTemp.Checked = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handler for the first state's buttons. The button's Tag holds the value to store. Only
        /// the button that becomes checked writes; the one being unchecked in the same group is
        /// ignored. No cbLED selection gives index -1, and nothing is written then.
        /// </summary>
        private void rb1UV0_CheckedChanged(object sender, EventArgs e)
        {
            if (bIsReading) return;
            if (myHotelModule == null) return;
            if (cbLED.SelectedIndex < 0) return;
            // 72 bytes are six LEDs at 12 bytes each.
            if (myHotelModule.arayUVStaus == null) myHotelModule.arayUVStaus = new byte[72];
            int iCol = cbLED.SelectedIndex;
            int iRow = Convert.ToInt32((sender as RadioButton).Tag);
            // The ON state writes byte 6 of the LED's block and OFF writes byte 0; for example LED
            // 1 in ON writes arayUVStaus[18].
            if (rbON.Checked)
            {
                if ((sender as RadioButton).Checked)
                    myHotelModule.arayUVStaus[iCol * 12 + 6] = Convert.ToByte(iRow);
            }
            else if (rbOFF.Checked)
            {
                if ((sender as RadioButton).Checked)
                    myHotelModule.arayUVStaus[iCol * 12] = Convert.ToByte(iRow);
            }
        }
        /// <summary>
        /// Same as the first item's handler, for the second item at offset 1 of each half. With no
        /// LED selected iCol is -1, the index goes negative and the write throws into the catch.
        /// </summary>
        private void rb2UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.arayUVStaus == null) myHotelModule.arayUVStaus = new byte[72];
                int iCol = cbLED.SelectedIndex;
                int iRow = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 6 + 1] = Convert.ToByte(iRow);
                }
                else if (rbOFF.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 1] = Convert.ToByte(iRow);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the first item's handler, for the third item at offset 2.
        /// </summary>
        private void rb3UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.arayUVStaus == null) myHotelModule.arayUVStaus = new byte[72];
                int iCol = cbLED.SelectedIndex;
                int iRow = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 6 + 2] = Convert.ToByte(iRow);
                }
                else if (rbOFF.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 2] = Convert.ToByte(iRow);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the first item's handler, for the fourth item at offset 3.
        /// </summary>
        private void rb4UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.arayUVStaus == null) myHotelModule.arayUVStaus = new byte[72];
                int iCol = cbLED.SelectedIndex;
                int iRow = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 6 + 3] = Convert.ToByte(iRow);
                }
                else if (rbOFF.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 3] = Convert.ToByte(iRow);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the first item's handler, for the fifth item at offset 4.
        /// </summary>
        private void rb5UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.arayUVStaus == null) myHotelModule.arayUVStaus = new byte[72];
                int iCol = cbLED.SelectedIndex;
                int iRow = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 6 + 4] = Convert.ToByte(iRow);
                }
                else if (rbOFF.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 4] = Convert.ToByte(iRow);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the first item's handler, for the sixth item at offset 5.
        /// </summary>
        private void rb6UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (myHotelModule == null) return;
                if (myHotelModule.arayUVStaus == null) myHotelModule.arayUVStaus = new byte[72];
                int iCol = cbLED.SelectedIndex;
                int iRow = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 6 + 5] = Convert.ToByte(iRow);
                }
                else if (rbOFF.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        myHotelModule.arayUVStaus[iCol * 12 + 5] = Convert.ToByte(iRow);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region DataGridView_Button
        /// <summary>
        /// Brings an already open FrmPanelKeyTarget for this device index and function type 1 to
        /// the front. If there is none, it opens a new one as a modal dialog for the current
        /// dgButton row.
        /// </summary>
        void btnDoorbellTarget_Click(object sender, EventArgs e)
        {
            if (dgButton.RowCount > 0)
            {
                Form form = null;
                bool flag = true;
                foreach (Form fs in Application.OpenForms)
                {
                    if (fs.Name == "FrmPanelKeyTarget")
                    {
                        if ((fs as FrmPanelKeyTarget).DIndex == this.myintDIndex && (fs as FrmPanelKeyTarget).FunctionType == 1)
                        {
                            form = fs;
                            // Setting TopMost on and then off raises the window without leaving it
                            // pinned above other windows.
                            form.TopMost = true;
                            form.WindowState = FormWindowState.Normal;
                            form.Activate();
                            form.TopMost = false;
                            flag = false;
                            break;
                        }
                    }
                }
                if (flag)
                {
                    FrmPanelKeyTarget fs2 = new FrmPanelKeyTarget(this.mystrName, this.myHotelModule, 0, this.dgButton.CurrentRow.Index, this.mywdDeviceType, 1);
                    fs2.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Hides the overlay editors, then lays txtKeyRemark and cbKeyType over columns 1 and 2 of
        /// the clicked row, filled with those cells' text.
        /// </summary>
        void dgButton_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllVisble(false);

                if (e.RowIndex >= 0)
                {
                    this.txtKeyRemark.Text = this.dgButton[1, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(1, e.RowIndex, this.txtKeyRemark, this.dgButton);
                    this.cbKeyType.Text = this.dgButton[2, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(2, e.RowIndex, this.cbKeyType, this.dgButton);
                   
                }

                // Called directly so the delay editor for column 3 is shown or hidden even when
                // the key type text did not change; on a header click it works on the current row.
                cbKeyType_SelectedIndexChanged(null, null);
            }
            catch
            {
            }
        }
        #region DataGridView_Button - txtKeyRemark
        /// <summary>
        /// Copies the remark box into column 1 of the current row, which raises
        /// dgButton_CellValueChanged and stores the remark on the key.
        /// </summary>
        private void txtKeyRemark_TextChanged(object sender, EventArgs e)
        {
            if (this.dgButton.CurrentRow.Index < 0) return;
            if (!(this.dgButton.RowCount > 0)) return;

            int i = this.dgButton.CurrentRow.Index;

            // The 20-character limit is reapplied on every change.
            this.txtKeyRemark.MaxLength = 20;
            if (this.txtKeyRemark.Text == null) this.txtKeyRemark.Text = "";
            this.dgButton[1, i].Value = this.txtKeyRemark.Text;
        }
        #endregion

        #region DataGridView_Button - cbKeyType 
        /// <summary>
        /// Writes the chosen key type into column 2. When it matches entry 14 of
        /// CsConst.myPublicButtonMode, txtSeries is laid over column 3 and loaded with the key's
        /// Delay. For any other type the editor is hidden and column 3 shows "N/A".
        /// </summary>
        private void cbKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.dgButton.CurrentRow.Index < 0) return;
            if (!(this.dgButton.RowCount > 0)) return;
            int i = this.dgButton.CurrentRow.Index;
            this.dgButton[2, i].Value = this.cbKeyType.Text;
            if (cbKeyType.Text == CsConst.myPublicButtonMode[14].ModeName)
            {
                RENVETOSysPF.addcontrols(3, i, this.txtSeries, this.dgButton);
                // Delay is formatted as a "."-separated time string and parsed back into the
                // editor's text.
                string seriescs = HDLPF.GetStringFromTime(myHotelModule.PanelKey[i].Delay, ".");
                this.txtSeries.UserControlText = HDLPF.GetTimeFromString(seriescs, '.');
            }
            else
            {
                txtSeries.Visible = false;
                this.dgButton[3, i].Value = "N/A";
            }
            // Pushes the loaded delay into the grid, so column 3 no longer shows an "N/A" left
            // from an earlier type.
            if (txtSeries.Visible)
                this.txtSeries_TextChanged(null, null);

        }
        #endregion

        #region DataGridView_Button - txtSeries 
        /// <summary>
        /// Formats the editor's integer text as a "."-separated time string and writes it to column
        /// 3, but only while the editor is visible, so the "N/A" placed for other key types stays.
        /// </summary>
        private void txtSeries_TextChanged(object sender, EventArgs e)
        {
            if (this.dgButton.CurrentRow.Index < 0) return;
            if (!(this.dgButton.RowCount > 0)) return;
            int i = this.dgButton.CurrentRow.Index;
            string strseries = HDLPF.GetStringFromTime(Convert.ToInt32(txtSeries.UserControlText), ".");
            if (txtSeries.Visible)
            {
                this.dgButton[3, i].Value = strseries;
            }

        }
        #endregion

        /// <summary>
        /// Copies the changed cell to every selected row, then stores the value in PanelKey for the
        /// row: column 1 as Remark, column 2 as Mode, and column 3 as Delay.
        /// </summary>
        void dgButton_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (bIsReading) return;
            if (e.ColumnIndex < 0 || e.RowIndex == -1) return;
            // Nulls become "" before the try so the ToString calls below work on cleared cells.
            if (dgButton[e.ColumnIndex, e.RowIndex].Value == null) dgButton[e.ColumnIndex, e.RowIndex].Value = "";
            try
            {
                for (int j = 0; j < dgButton.SelectedRows.Count; j++)
                {
                    dgButton.SelectedRows[j].Cells[e.ColumnIndex].Value = dgButton[e.ColumnIndex, e.RowIndex].Value;
                }
                if (e.ColumnIndex == 1)
                {
                    // isSaveRemark is raised only when the text really differs, so the same text
                    // written again from the selected-row copy does not mark the key.
                    if (myHotelModule.PanelKey[e.RowIndex].Remark != dgButton[1, e.RowIndex].Value.ToString())
                    {
                        myHotelModule.PanelKey[e.RowIndex].Remark = dgButton[1, e.RowIndex].Value.ToString();
                        myHotelModule.PanelKey[e.RowIndex].isSaveRemark = true;
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    string strmode = dgButton[2, e.RowIndex].Value.ToString();
                    myHotelModule.PanelKey[e.RowIndex].Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(strmode);
                }
                else if (e.ColumnIndex == 3)
                {
                    // Column 3 is parsed with the same "." separator that txtSeries_TextChanged
                    // formats with.
                    myHotelModule.PanelKey[e.RowIndex].Delay = Convert.ToInt32(HDLPF.GetTimeFromString(this.dgButton[3, e.RowIndex].Value.ToString(), '.'));

                }

            }

            catch
            {
            }
        }

        /// <summary>
        /// Commits at once so combo box and check box choices raise CellValueChanged without
        /// leaving the cell.
        /// </summary>
        void dgButton_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            this.dgButton.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion

        #region toolStripButton
        /// <summary>
        /// Refresh and upload both go through tsbDown_Click, with argument 0 for refresh and 1 for
        /// upload.
        /// </summary>
        void btnRefresh_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }
        void btnUpload_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }
        #endregion

        #region Other
        /// <summary>
        /// Any change to this selector reruns tsbDown_Click(0), except while the form is being
        /// filled.
        /// </summary>
        private void cbO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bIsReading) return;
            tsbDown_Click(0);
        }
        private void rbO1_CheckedChanged(object sender, EventArgs e)
        {
            if (bIsReading) return;
            tsbDown_Click(0);
        }
        #endregion

        #region 修改IP wadress...
        /// <summary>
        /// Splits the IP, router and mask texts at their dots into the module's byte arrays and
        /// builds the MAC, then sends the new settings with ModifyNetWorkInformation. On success it
        /// updates the module's IP string and the entries in CsConst.myOnlines.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string strTemp = txtIP.UserControlText;
                string strIP = strTemp;
                string[] strTemps = strTemp.Split('.');
                for (int i = 0; i < strTemps.Length; i++)
                {
                    myHotelModule.IpAddress[i] = Convert.ToByte(strTemps[i]);
                }
                strTemp = txtRouter.UserControlText;
                strTemps = strTemp.Split('.');
                for (int i = 0; i < strTemps.Length; i++)
                {
                    myHotelModule.RouteIp[i] = Convert.ToByte(strTemps[i]);
                }
                strTemp = txtMask.UserControlText;
                strTemps = strTemp.Split('.');
                for (int i = 0; i < strTemps.Length; i++)
                {
                    myHotelModule.MaskIp[i] = Convert.ToByte(strTemps[i]);
                }
                // The first three MAC bytes are fixed constants. The last three come from the hex
                // boxes, e.g. "1A" gives 26.
                myHotelModule.IpMac[0] = 72;
                myHotelModule.IpMac[1] = 68;
                myHotelModule.IpMac[2] = 76;
                myHotelModule.IpMac[3] = Convert.ToByte(txt4.Text,16);
                myHotelModule.IpMac[4] = Convert.ToByte(txt5.Text, 16);
                myHotelModule.IpMac[5] = Convert.ToByte(txt6.Text, 16);
                if (myHotelModule.ModifyNetWorkInformation())
                {
                    myHotelModule.MyRead2UpFlags[3] = false;
                    myHotelModule.MyRead2UpFlags[6] = false;

                    myHotelModule.DevicestrIP = strIP;

                    string strMacTem = "";
                    // Finds this device's online entry by its index, remembers its old IP and
                    // replaces it with the new one.
                    for (int i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        if (CsConst.myOnlines[i].intDIndex == this.myintDIndex)
                        {
                            strMacTem = CsConst.myOnlines[i].strIP;
                            CsConst.myOnlines[i].strIP = strIP;
                            break;
                        }
                    }
                    // Every other online entry that still carries the old IP gets the new one as
                    // well.
                    if (strMacTem != "")
                    {
                        for (int i = 0; i < CsConst.myOnlines.Count; i++)
                        {
                            if (CsConst.myOnlines[i].strIP == strMacTem)
                            {
                                CsConst.myOnlines[i].strIP = strIP;
                            }
                        }
                    }
                    HDLUDP.TimeBetwnNext(50);
                }
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region dgDeviceList
        /// <summary>
        /// For the row at e.RowIndex, columns 3–7 become read-only when they show "-". Otherwise
        /// they are editable only while column 1 reads "true".
        /// </summary>
        private void dgDeviceList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                for (int i = 3; i <= 7; i++)
                {
                    if (dgDeviceList[i, e.RowIndex].Value.ToString() == "-")
                    {
                        dgDeviceList[i, e.RowIndex].ReadOnly = true;
                    }
                    else
                    {
                        dgDeviceList[i, e.RowIndex].ReadOnly = dgDeviceList[1, e.RowIndex].Value.ToString().ToLower() == "true" ? false : true;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Columns 3 and up hold channel numbers from 0 to 48, where 0 means none. A nonzero
        /// channel is added once to UsedChnByOtherLoadType and the cell is rewritten with the
        /// bounded text.
        /// </summary>
        private void dgDeviceList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex >= 3)
                {
                    string strTemp = dgDeviceList[e.ColumnIndex, e.RowIndex].Value.ToString();
                    strTemp = HDLPF.IsNumStringMode(strTemp, 0, 48);
                    byte cCh = Convert.ToByte(strTemp);
                    if (cCh != 0)
                    {
                        if (!myHotelModule.UsedChnByOtherLoadType.Contains(cCh))
                        {
                            myHotelModule.UsedChnByOtherLoadType.Add(cCh);
                        }
                    }
                    dgDeviceList[e.ColumnIndex, e.RowIndex].Value = strTemp;
                }
                // After iniUseChannel, every DgChns row is painted white and the rows of used
                // channels are painted gray.
                iniUseChannel();
                for (int i = 0; i < DgChns.RowCount; i++)
                {
                    DgChns.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
                for (int i = 0; i < myHotelModule.UsedChnByOtherLoadType.Count; i++)
                {
                    // Channel numbers are 1-based, so channel 5 grays row index 4.
                    DgChns.Rows[myHotelModule.UsedChnByOtherLoadType[i] - 1].DefaultCellStyle.BackColor = Color.Gray;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Doorbell Additional Target
        /// <summary>
        /// Raises an already open FrmDoorbellAdditionalTarget for this device index, or else opens
        /// a new one without blocking, unlike the modal key target form.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                Form form = null;
                bool flag = true;
                foreach (Form fs in System.Windows.Forms.Application.OpenForms)
                {
                    if (fs.Name == "FrmDoorbellAdditionalTarget")
                    {
                        if ((fs as FrmDoorbellAdditionalTarget).myintDIndex == this.myintDIndex)
                        {
                            form = fs;
                            form.TopMost = true;
                            form.WindowState = FormWindowState.Normal;
                            form.Activate();
                            form.TopMost = false;
                            flag = false;
                            break;
                        }
                    }
                }
                if (flag)
                {
                    FrmDoorbellAdditionalTarget fs2 = new FrmDoorbellAdditionalTarget(this.myHotelModule, this.bytSubID, this.bytDevID, this.mywdDeviceType, this.myintDIndex, this.mystrName);
                    fs2.Show();
                }
            }
            catch { }
        }
        #endregion

        #region AC List
        /// <summary>
        /// Rebuilds the three panel rows from acPanelList of the clicked AC, with bIsReading set so
        /// dgAcPanelList_CellValueChanged does not write the loaded values back.
        /// </summary>
        private void dgAc_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                bIsReading = true;
                dgAcPanelList.Rows.Clear();
                HotelModule.AC ac = myHotelModule.AcLists[e.RowIndex];
                for (int j = 0; j < 3; j++)
                {
                    // Row j shows number j + 1, the enable flag as a bool and the next two bytes;
                    // for example j = 1 uses bytes 3, 4 and 5.
                    object[] values = new object[] { j + 1, ac.acPanelList[j * 3] == 1, ac.acPanelList[j * 3 + 1], ac.acPanelList[j * 3 + 2] };
                    dgAcPanelList.Rows.Add(values);
                }
            }
            catch { }
            // Cleared after the try, so a header click (row -1) that throws still does not leave
            // the form stuck in read mode.
            bIsReading = false;
        }
        #endregion

        private void DgChns_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mono never raises CurrentCellDirtyStateChanged: the click's tick is ended here, so
            // the Select box sends it rather than the click before.
            if (e.ColumnIndex == 8) DgChns.EndEdit();
        }

        #region PanelControl
        /// <summary>
        /// For the row at e.RowIndex, columns 2–4 become read-only when they show "-". Otherwise
        /// they are editable only while column 1 reads "true".
        /// </summary>
        private void dgvPanle_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                for (int i = 2; i <= 4; i++)
                {
                    if (dgvPanle[i, e.RowIndex].Value.ToString() == "-")
                    {
                        dgvPanle[i, e.RowIndex].ReadOnly = true;
                    }
                    else
                    {
                        dgvPanle[i, e.RowIndex].ReadOnly = dgvPanle[1, e.RowIndex].Value.ToString().ToLower() == "true" ? false : true;
                    }
                }
            }
            catch
            {
            }
        }
        void dgvPanle_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // Nulls are replaced before the bIsReading check, so this happens during filling too.
            if (dgvPanle[e.ColumnIndex, e.RowIndex].Value == null) dgvPanle[e.ColumnIndex, e.RowIndex].Value = "";
            if (bIsReading) return;
            try
            {
                // Toggling the enable column updates read-only on columns 2–4 at once; cells
                // showing "-" stay read-only.
                if (e.ColumnIndex == 1)
                {
                    for (int i = 2; i <= 4; i++)
                    {
                        if (dgvPanle[i, e.RowIndex].Value.ToString() != "-")
                        {
                            dgvPanle[i, e.RowIndex].ReadOnly = dgvPanle[1, e.RowIndex].Value.ToString().ToLower() == "true" ? false : true;
                        }
                    }
                }
                string str = dgvPanle[e.ColumnIndex, e.RowIndex].Value.ToString();
                // isNotSysRows is set by the batch numbering, so each selected row keeps its own
                // number instead of receiving the edited cell's value.
                if (!isNotSysRows)
                {
                    for (int j = 0; j < dgvPanle.SelectedRows.Count; j++)
                    {
                        dgvPanle.SelectedRows[j].Cells[e.ColumnIndex].Value = dgvPanle[e.ColumnIndex, e.RowIndex].Value;
                    }
                }

                // Enable flags are packed eight rows per byte: row 10 goes to byte 10 / 8 = 1, bit
                // position 10 % 8 = 2.
                if (e.ColumnIndex == 1)
                {
                    if (dgvPanle[1, e.RowIndex].Value.ToString().ToLower() == "true")
                    {
                        myHotelModule.arayPanelControlEnable[e.RowIndex / 8] =
                            RENVETOSysPF.SetBit(myHotelModule.arayPanelControlEnable[e.RowIndex / 8], e.RowIndex % 8);
                    }
                    else
                    {
                        myHotelModule.arayPanelControlEnable[e.RowIndex / 8] =
                            RENVETOSysPF.ClearBit(myHotelModule.arayPanelControlEnable[e.RowIndex / 8], e.RowIndex % 8);
                    }
                }
                else if (e.ColumnIndex == 2)
                {
                    // Columns 2, 3 and 4 go to bytes 0, 1 and 2 of the row's entry in
                    // panelControlList, bounded to 0–255.
                    myHotelModule.panelControlList[e.RowIndex][0] = Convert.ToByte(HDLPF.IsNumStringMode(str, 0, 255));
                }
                else if (e.ColumnIndex == 3)
                {
                    myHotelModule.panelControlList[e.RowIndex][1] = Convert.ToByte(HDLPF.IsNumStringMode(str, 0, 255));
                }
                else if (e.ColumnIndex == 4)
                {
                    myHotelModule.panelControlList[e.RowIndex][2] = Convert.ToByte(HDLPF.IsNumStringMode(str, 0, 255));
                }
            }
            catch
            {
            }
        }
        void dgvPanle_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            this.dgvPanle.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Asks for a start number (bounds 1 and 255) and writes consecutive numbers to column 4 of
        /// the selected rows, top to bottom. For example, a start of 10 with three rows selected
        /// gives 10, 11 and 12.
        /// </summary>
        private void batchSettingButtonIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog's name and default text are both read from the same INI key.
                string strName = CsConst.mstrINIDefault.IniReadValue("public", "99338", "");
                string strDefault = CsConst.mstrINIDefault.IniReadValue("public", "99338", "");
                FrmInputCardNum frmInput = new FrmInputCardNum(1, 255, strName, strDefault);
                frmInput.ShowDialog();
                // A non-null CsConst.mstcurCardID after the dialog is taken as the entered number.
                if (CsConst.mstcurCardID != null)
                {
                    this.isNotSysRows = true;
                    int intNum = Convert.ToInt32(CsConst.mstcurCardID);
                    for (int i = 0; i < this.dgvPanle.Rows.Count; i++)
                    {
                        if (this.dgvPanle.Rows[i].Selected)
                        {
                            this.dgvPanle.Rows[i].Cells[4].Value = intNum.ToString();
                            intNum++;
                        }
                    }
                }
            }
            catch
            {
            }
            // Reset outside the try so later edits copy to selected rows again even after a
            // failure.
            this.isNotSysRows = false;
        }
        #endregion

        /// <summary>
        /// 修改MAC地址时的数字及字母验证
        /// </summary>
        private void txt4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both letter cases are accepted because button1_Click parses these boxes with base
            // 16.
            string str = "abcdefABCDEF1234567890";
            if (e.KeyChar != 8)  //如果不是删除键
            {
                if (str.IndexOf(e.KeyChar.ToString()) < 0)  //且不是 ABCDEF 和数字
                {
                    e.Handled = true;  //截断KeyChar的传递
                }
            }
        }

        /// <summary>
        /// Passes a nonblank edit to UpdateOtherInformationIfChangesFromForm, except while the form
        /// is being filled.
        /// </summary>
        private void txt4_TextChanged(object sender, EventArgs e)
        {
            if ((sender as TextBox).Text == null) return;
            if ((sender as TextBox).TextLength == 0) return;
            if ((sender as TextBox).Text.Trim() == "") return;
            if (bIsReading) return;
            string str = (sender as TextBox).Text.ToString();
            if (str == "") return;
            try
            {
                UpdateOtherInformationIfChangesFromForm();
            }
            catch
            {
            }
        }
        #region 空调遥控
        /// <summary>
        /// On leaving a box, bounds its text to 0–255 and moves the caret to the end. The value is
        /// then stored in ModesAndFan of the AC current in dgAc, at the index held in the box's
        /// Tag.
        /// </summary>
        private void txtCentre1_Leave(object sender, EventArgs e)
        {
            try
            {
                string sstr = (sender as TextBox).Text;
                (sender as TextBox).Text = HDLPF.IsNumStringMode(sstr, 0, 255);
                (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
                HotelModule.AC ac = myHotelModule.AcLists[this.dgAc.CurrentRow.Index];
                ac.ModesAndFan[Convert.ToInt32((sender as TextBox).Tag)] = Convert.ToByte((sender as TextBox).Text);
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Hides the delay editor, then finds the row's mode from column 2 with DryMode. Columns 5
        /// and 6 are editable only for mode 0; otherwise both are set to the invalid marker. A
        /// click on either column lays the editor over it, loaded as a ":"-separated time.
        /// </summary>
        private void dgvKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            txtDryDelay.Visible = false;
            try
            {
                if (e.RowIndex >= 0)
                {
                    byte bRec = DryMode.ConvertorKeyModesToPublicModeGroup(dgvKey[2, e.RowIndex].Value.ToString());
                    dgvKey[5, e.RowIndex].ReadOnly = !(bRec == 0);
                    dgvKey[6, e.RowIndex].ReadOnly = !(bRec == 0);
                    if (dgvKey[5, e.RowIndex].ReadOnly)
                    {
                        dgvKey[5, e.RowIndex].Value = CsConst.mstrInvalid;
                        dgvKey[6, e.RowIndex].Value = CsConst.mstrInvalid;
                    }
                    if (e.ColumnIndex == 5 || e.ColumnIndex == 6)
                    {
                        // Invalid cells get no editor, so the marker cannot be parsed as a time.
                        if (dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrInvalid) return;
                        txtDryDelay.UserControlText = HDLPF.GetTimeFromString(dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString(), ':');
                        RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtDryDelay, dgvKey);
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// When the form closes, the module's switch function is turned off with the three-argument
        /// call, and any failure is ignored.
        /// </summary>
        private void frmHotelMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                myHotelModule.EnableDisableSwitchFunction(false, false, false);
            }
            catch
            {
            }
        }

    }
}
