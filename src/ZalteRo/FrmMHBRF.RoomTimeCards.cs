/*
 * Event handlers for the MHBRF device editor form. They queue a remote-target header packet, fill
 * a per-LED UV status table, and keep sensitivity, backlight, LED light, hotel room address and
 * delay values in the MyMHBRF model. They also read and write the device clock and add or delete
 * entries in the card list. The shared isRead flag stops control changes from writing back into
 * MyMHBRF while the form itself fills controls. Device traffic goes through
 * CsConst.mySends.AddBufToSndList, with commands 0x200A and 0x200C for the clock and 0x201E for
 * cards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmMHBRF : Form
    {
        #region 创建远程灯光修改
        /// <summary>
        /// Builds one 30-byte header, queues it as the only entry of CsConst.MyUPload2DownLists
        /// with CsConst.MyUpload2Down set to 5, and shows FrmDownloadShow modally. When the dialog
        /// closes, UploadTargetBuffer copies the grid rows back into the model. Any exception skips
        /// the rest of the sequence, but the cursor is still reset at the end.
        /// </summary>
        private void BackGroundSaveTargets()
        {
            try
            {
                // A new list replaces any earlier one, so this header is the only queued entry.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte[] _arayData = new byte[30];
                _arayData[0] = SubNetID;
                _arayData[1] = DevID;
                // Each 16-bit value is split big-endian into a high byte (value / 256) and a low
                // byte (value % 256). For example, 8236 gives 32 in byte 2 and 44 in byte 3.
                int tmpCmd = 8236;
                _arayData[2] = Convert.ToByte(tmpCmd / 256);
                _arayData[3] = Convert.ToByte(tmpCmd % 256);
                _arayData[4] = Convert.ToByte(MyDeviceType / 256);
                _arayData[5] = Convert.ToByte(MyDeviceType % 256);
                // Convert.ToByte throws once mintIDIndex / 256 exceeds 255, and the catch below
                // then skips the dialog.
                _arayData[6] = Convert.ToByte(mintIDIndex / 256);
                _arayData[7] = Convert.ToByte(mintIDIndex % 256);
                _arayData[8] = 0x01;
                // Byte 9 carries the number of entries in CsConst.TargetsBuf, which must not
                // exceed 255 for the conversion to succeed.
                _arayData[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
                //operateMode
                if (rbO2.Visible && rbO2.Checked) //打开
                {
                    // When rbO2 is shown and checked, both bytes are raised by 10. Byte 8 becomes
                    // 11, and a target count of 3 becomes 13. A count above 245 makes this
                    // conversion throw, so nothing is queued.
                    _arayData[8] = Convert.ToByte(_arayData[8] + 10);
                    _arayData[9] = Convert.ToByte(_arayData[9] + 10);
                }
                CsConst.MyUPload2DownLists.Add(_arayData);
                CsConst.MyUpload2Down = 5;
                FrmDownloadShow zfrmf = new FrmDownloadShow();
                zfrmf.ShowDialog();
                //上载成功 
                UploadTargetBuffer();
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Finds the LED target whose ID equals cbO1's index plus one (index 0 selects ID 1). For
        /// each grid row it then overwrites the key target with the matching ID, taken from byte 1
        /// of GetTargetDataFromView: Type, SubnetID, DeviceID and Param1–Param4 come from bytes
        /// 2–8. Rows whose ID matches no key target are ignored, and no targets are added.
        /// </summary>
        private void UploadTargetBuffer()
        {
            try
            {
                RENVETOButton zButton = null;
                for (int i = 0; i < MyMHBRF.LedTargetInfo.Count; i++)
                {
                    if (MyMHBRF.LedTargetInfo[i] != null)
                    {
                        // Null slots in LedTargetInfo are skipped. The first target with a
                        // matching ID wins.
                        if (MyMHBRF.LedTargetInfo[i].ID == Convert.ToByte(cbO1.SelectedIndex + 1))
                        {
                            zButton = MyMHBRF.LedTargetInfo[i];
                            break;
                        }
                    }
                }
                // If no target has the selected ID, the model is left unchanged.
                if (zButton != null)
                {
                    //编辑
                    for (int j = 0; j < myTagetsView.dgvTarget.RowCount; j++)
                    {
                        byte[] _arayTmp = GetTargetDataFromView(j);
                        for (int k = 0; k < zButton.KeyTargets.Count; k++)
                        {
                            // Only the first key target with this ID is updated for each row.
                            if (zButton.KeyTargets[k].ID == _arayTmp[1])
                            {
                                zButton.KeyTargets[k].Type = _arayTmp[2];
                                zButton.KeyTargets[k].SubnetID = _arayTmp[3];
                                zButton.KeyTargets[k].DeviceID = _arayTmp[4];
                                zButton.KeyTargets[k].Param1 = _arayTmp[5];
                                zButton.KeyTargets[k].Param2 = _arayTmp[6];
                                zButton.KeyTargets[k].Param3 = _arayTmp[7];
                                zButton.KeyTargets[k].Param4 = _arayTmp[8];
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #region 格栅机
        /// <summary>
        /// arayUVStaus is 72 bytes, twelve per LED, so cbLED indexes 0–5. In each block, offsets
        /// 0–5 hold the values used while rbOFF is checked and offsets 6–11 those used while rbON
        /// is checked. This handler writes position 0: for LED 2 in ON mode the index is 2*12+6+0 =
        /// 30. A larger LED index throws, and the catch ignores it.
        /// </summary>
        private void rb1UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While the form is loading values, control changes must not be written back into
                // the model.
                if (isRead) return;
                if (MyMHBRF == null) return;
                if (MyMHBRF.arayUVStaus == null) MyMHBRF.arayUVStaus = new byte[72];
                int _ledIndex = cbLED.SelectedIndex;
                // The stored value comes from the radio button's Tag. A Tag that is not numeric
                // throws and nothing is written.
                int _value = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    // CheckedChanged fires for the button being cleared as well as the one being
                    // set, so only the newly checked button writes its value.
                    if ((sender as RadioButton).Checked)
                        MyMHBRF.arayUVStaus[_ledIndex * 12 + 6 + 0] = Convert.ToByte(_value);
                }
                else
                    if (rbOFF.Checked)
                    {
                        if ((sender as RadioButton).Checked)
                            MyMHBRF.arayUVStaus[_ledIndex * 12 + 0] = Convert.ToByte(_value);
                    }
            }
            catch
            {


            }
        }
        /// <summary>
        /// Same scheme as rb1UV0_CheckedChanged for position 1: ON offset 7, OFF offset 1. LED 0 in
        /// ON mode writes index 7.
        /// </summary>
        private void rb2UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (MyMHBRF == null) return;
                if (MyMHBRF.arayUVStaus == null) MyMHBRF.arayUVStaus = new byte[72];
                int _ledIndex = cbLED.SelectedIndex;
                int _value = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        MyMHBRF.arayUVStaus[_ledIndex * 12 + 6 + 1] = Convert.ToByte(_value);
                }
                else
                    if (rbOFF.Checked)
                    {
                        if ((sender as RadioButton).Checked)
                            MyMHBRF.arayUVStaus[_ledIndex * 12 + 1] = Convert.ToByte(_value);
                    }
            }
            catch
            {


            }
        }
        /// <summary>
        /// Position 2 of the LED block: ON offset 8, OFF offset 2. LED 1 in ON mode writes 12+8 =
        /// 20.
        /// </summary>
        private void rb3UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (MyMHBRF == null) return;
                if (MyMHBRF.arayUVStaus == null) MyMHBRF.arayUVStaus = new byte[72];
                int _ledIndex = cbLED.SelectedIndex;
                int _value = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        MyMHBRF.arayUVStaus[_ledIndex * 12 + 6 + 2] = Convert.ToByte(_value);
                }
                else
                    if (rbOFF.Checked)
                    {
                        if ((sender as RadioButton).Checked)
                            MyMHBRF.arayUVStaus[_ledIndex * 12 + 2] = Convert.ToByte(_value);
                    }
            }
            catch
            {


            }
        }
        /// <summary>
        /// Position 3 of the LED block: ON offset 9, OFF offset 3. LED 3 in OFF mode writes 36+3 =
        /// 39.
        /// </summary>
        private void rb4UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (MyMHBRF == null) return;
                if (MyMHBRF.arayUVStaus == null) MyMHBRF.arayUVStaus = new byte[72];
                int _ledIndex = cbLED.SelectedIndex;
                int _value = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        MyMHBRF.arayUVStaus[_ledIndex * 12 + 6 + 3] = Convert.ToByte(_value);
                }
                else
                    if (rbOFF.Checked)
                    {
                        if ((sender as RadioButton).Checked)
                            MyMHBRF.arayUVStaus[_ledIndex * 12 + 3] = Convert.ToByte(_value);
                    }
            }
            catch
            {


            }
        }
        /// <summary>
        /// Position 4 of the LED block: ON offset 10, OFF offset 4. LED 5 in ON mode writes 60+10 =
        /// 70.
        /// </summary>
        private void rb5UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (MyMHBRF == null) return;
                if (MyMHBRF.arayUVStaus == null) MyMHBRF.arayUVStaus = new byte[72];
                int _ledIndex = cbLED.SelectedIndex;
                int _value = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        MyMHBRF.arayUVStaus[_ledIndex * 12 + 6 + 4] = Convert.ToByte(_value);
                }
                else
                    if (rbOFF.Checked)
                    {
                        if ((sender as RadioButton).Checked)
                            MyMHBRF.arayUVStaus[_ledIndex * 12 + 4] = Convert.ToByte(_value);
                    }
            }
            catch
            {


            }
        }
        /// <summary>
        /// Position 5 of the LED block: ON offset 11, OFF offset 5. LED 5 in ON mode writes 71, the
        /// last byte of the array.
        /// </summary>
        private void rb6UV0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (MyMHBRF == null) return;
                if (MyMHBRF.arayUVStaus == null) MyMHBRF.arayUVStaus = new byte[72];
                int _ledIndex = cbLED.SelectedIndex;
                int _value = Convert.ToInt32((sender as RadioButton).Tag);
                if (rbON.Checked)
                {
                    if ((sender as RadioButton).Checked)
                        MyMHBRF.arayUVStaus[_ledIndex * 12 + 6 + 5] = Convert.ToByte(_value);
                }
                else
                    if (rbOFF.Checked)
                    {
                        if ((sender as RadioButton).Checked)
                            MyMHBRF.arayUVStaus[_ledIndex * 12 + 5] = Convert.ToByte(_value);
                    }
            }
            catch
            {


            }
        }
        /// <summary>
        /// The decimal from numGrade must fit in a byte. Anything outside 0–255 throws, and the
        /// catch keeps the old SensitiVity.
        /// </summary>
        private void numGrade_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                MyMHBRF.SensitiVity = Convert.ToByte(numGrade.Value);
            }
            catch
            {
            }
        }
        #endregion
        #region 系统值
        /// <summary>
        /// The label is updated before the isRead check, so it follows the scroll bar even while
        /// values are being loaded.
        /// </summary>
        private void sb1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbv1.Text = sb1.Value.ToString();
                if (isRead) return;
                MyMHBRF.Backlight = Convert.ToByte(sb1.Value);
            }
            catch
            {


            }
        }
        /// <summary>
        /// Same pattern as sb1: the label always follows sb2, and Ledlight changes only outside
        /// loading.
        /// </summary>
        private void sb2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbv2.Text = sb2.Value.ToString();
                if (isRead) return;
                MyMHBRF.Ledlight = Convert.ToByte(sb2.Value);
            }
            catch
            {
            }
        }
        #endregion
        #region 读取/保存
        /// <summary>
        /// Delegates to tsbDown_Click with argument 0, as the cbO1, rbO1 and btnCard1 handlers also
        /// do.
        /// </summary>
        private void tmRead_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);

        }
        /// <summary>
        /// Saves through btnSaveBasic_Click, then closes the Form that holds the Panel hosting this
        /// form. If the form is not nested that way, the cast yields null and the close throws. The
        /// catch ignores this, so the save has still run.
        /// </summary>
        private void btnSaveAndClose1_Click(object sender, EventArgs e)
        {
            try
            {
                btnSaveBasic_Click(null, null);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// Hides every overlay editor, then places pnlOn over column 1 and pnlOff over column 2 of
        /// the clicked row, taking each panel's colour from its cell. NumSensitivity goes over
        /// column 3 only while clO4 is shown. Cells reading "N/A" get no editor. A header click
        /// (row -1) places nothing. A null cell value throws, and the catch stops the remaining
        /// steps.
        /// </summary>
        private void dgvOther_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllVisible(false);
                if (e.RowIndex >= 0)
                {
                    if (dgvOther[1, e.RowIndex].Value.ToString() != "N/A")
                    {
                        pnlOn.BackColor = dgvOther[1, e.RowIndex].Style.BackColor;
                        RENVETOSysPF.addcontrols(1, e.RowIndex, pnlOn, dgvOther);
                        // After addcontrols positions a panel, it is shrunk by one pixel in width
                        // and height.
                        pnlOn.Width = pnlOn.Width - 1;
                        pnlOn.Height = pnlOn.Height - 1;
                    }
                    if (dgvOther[2, e.RowIndex].Value.ToString() != "N/A")
                    {
                        pnlOff.BackColor = dgvOther[2, e.RowIndex].Style.BackColor;
                        RENVETOSysPF.addcontrols(2, e.RowIndex, pnlOff, dgvOther);
                        pnlOff.Width = pnlOff.Width - 1;
                        pnlOff.Height = pnlOff.Height - 1;
                    }
                    if (clO4.Visible)
                    {
                        if (dgvOther[3, e.RowIndex].Value.ToString() != "N/A")
                        {
                            // Remembers the row so later sensitivity edits know which grid row
                            // they belong to.
                            intSensitivityRow = e.RowIndex;
                            // The cell text must parse as a decimal within NumSensitivity's range.
                            // Otherwise setting Value throws and the control is not placed.
                            NumSensitivity.Value = Convert.ToDecimal(dgvOther[3, e.RowIndex].Value.ToString());
                            RENVETOSysPF.addcontrols(3, e.RowIndex, NumSensitivity, dgvOther);
                        }
                    }
                }
                // Runs the value handler once with null arguments so the newly shown editor's
                // current value is processed at once.
                if (NumSensitivity.Visible) NumSensitivity_ValueChanged(null, null);
                // Clicking directly on the on or off column acts as a click on the panel just
                // placed there.
                if (e.ColumnIndex == 1 && pnlOn.Visible) pnlOn_Click(null, null);
                if (e.ColumnIndex == 2 && pnlOff.Visible) pnlOff_Click(null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the three cells of the clicked row into txtR, txtG and txtB and overlays each on
        /// its column. It then runs their TextChanged handlers for whichever boxes are visible. For
        /// a header click only setAllVisible(false) and those visibility checks run.
        /// </summary>
        private void dgvBalance_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllVisible(false);
                if (e.RowIndex >= 0)
                {

                    txtR.Text = dgvBalance[1, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(1, e.RowIndex, txtR, dgvBalance);
                    txtG.Text = dgvBalance[2, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(2, e.RowIndex, txtG, dgvBalance);
                    txtB.Text = dgvBalance[3, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(3, e.RowIndex, txtB, dgvBalance);
                }

                if (txtR.Visible) txtR_TextChanged(null, null);
                if (txtG.Visible) txtG_TextChanged(null, null);
                if (txtB.Visible) txtB_TextChanged(null, null);
            }
            catch
            {
            }
        }
        //场景编辑
        private void dgvKey_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking the key grid does the same as clicking btnTargets.
            btnTargets_Click(null, null);

        }
        /// <summary>
        /// Writes the trimmed name into bytes 0–7 of arayHotel, creating the 13-byte array if it is
        /// missing.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (isRead)
            {
                return;
            }
            try
            {
                // The name takes bytes 0–7; bytes 8–12 (building, floor, room, enable) are kept.
                if (MyMHBRF.arayHotel == null) MyMHBRF.arayHotel = new Byte[13];
                // Bytes 0–7 are zeroed first, so a shorter name leaves no leftover characters from
                // the previous one.
                Array.Clear(MyMHBRF.arayHotel, 0, 8);
                string _str = txtName.Text.Trim();
                // If the encoded name is longer than 8 bytes, Array.Copy throws ArgumentException.
                // The catch then leaves bytes 0–7 all zero.
                byte[] _arayTmpA = HDLUDP.StringToByte(_str);
                Array.Copy(_arayTmpA, 0, MyMHBRF.arayHotel, 0, _arayTmpA.Length);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Only hex digits and backspace get through. Any other key is marked Handled, so it never
        /// reaches the text box.
        /// </summary>
        private void txtBuilding_KeyPress(object sender, KeyPressEventArgs e)
        {
            string _s = "abcdefABCDEF1234567890";
            if (e.KeyChar != '\b')//这是允许输入退格键 
            {
                if ((_s.IndexOf(e.KeyChar.ToString())) < 0)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Parses the building text as hex into byte 8, so "1F" stores 31. Empty text leaves the
        /// old byte. More than two significant hex digits, such as "100", overflow the byte, and
        /// the catch keeps the old value.
        /// </summary>
        private void txtBuilding_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (MyMHBRF.arayHotel == null) MyMHBRF.arayHotel = new Byte[13];
                if (txtBuilding.Text.Length > 0)
                    MyMHBRF.arayHotel[8] = Convert.ToByte(txtBuilding.Text, 16);
            }
            catch
            {


            }
        }
        /// <summary>
        /// Same as the building field, but the storey goes into byte 9. For example, "0A" stores
        /// 10.
        /// </summary>
        private void txtStorey_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (MyMHBRF.arayHotel == null) MyMHBRF.arayHotel = new Byte[13];
                if (txtStorey.Text.Length > 0)
                    MyMHBRF.arayHotel[9] = Convert.ToByte(txtStorey.Text, 16);
            }
            catch
            {


            }
        }
        /// <summary>
        /// The room number fills bytes 10 and 11, high byte first, after
        /// GlobalClass.AddLeftZero(_str, 4). Characters 0–1 and 2–3 are each parsed as hex, so
        /// "012A" stores 0x01 and 0x2A. Text that cannot be split or parsed throws, and the catch
        /// leaves both bytes as they were.
        /// </summary>
        private void txtRoom_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (MyMHBRF.arayHotel == null) MyMHBRF.arayHotel = new Byte[13];
                string _str = txtRoom.Text;
                _str = GlobalClass.AddLeftZero(_str, 4);
                MyMHBRF.arayHotel[10] = Convert.ToByte(_str.Substring(0, 2), 16);
                MyMHBRF.arayHotel[11] = Convert.ToByte(_str.Substring(2, 2), 16);
            }
            catch
            {


            }
        }
        /// <summary>
        /// Byte 12 of arayHotel is 1 when chbEnable is checked and 0 otherwise.
        /// </summary>
        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (MyMHBRF.arayHotel == null) MyMHBRF.arayHotel = new Byte[13];
                if (chbEnable.Checked) MyMHBRF.arayHotel[12] = 1;
                else MyMHBRF.arayHotel[12] = 0;
            }
            catch
            {


            }
        }
        /// <summary>
        /// On leaving the box, the text is passed through HDLPF.IsNumStringMode with limits 0 and
        /// 3600, written back, then stored as WaitDelay. Unlike the other handlers this one has no
        /// isRead check.
        /// </summary>
        private void txtDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                txtDelay.Text = HDLPF.IsNumStringMode(txtDelay.Text, 0, 3600);
                MyMHBRF.WaitDelay = Convert.ToInt32(txtDelay.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Outside loading, changing the selected target reruns tsbDown_Click(0).
        /// </summary>
        private void cbO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            tsbDown_Click(0);
        }

        /// <summary>
        /// Outside loading, changing this radio also reruns tsbDown_Click(0).
        /// </summary>
        private void rbO1_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            tsbDown_Click(0);
        }

        /// <summary>
        /// Looks for an open FrmPanelKeyTarget with the same DIndex and FunctionType 1. If one
        /// exists it is restored and brought forward. Otherwise a new one opens with _onoff set to
        /// 1 when rbO2 is checked, the cbO1 index, the device type and function type 1. From here,
        /// at most one such window is opened per device index.
        /// </summary>
        private void dgvLED_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            Form _oldForm = null;
            bool isSearch = true;
            foreach (Form TempForm in Application.OpenForms)
            {
                if (TempForm.Name == "FrmPanelKeyTarget")
                {
                    if ((TempForm as FrmPanelKeyTarget).DIndex == mintIDIndex
                         && ((TempForm as FrmPanelKeyTarget).FunctionType == 1)
                        )
                    {
                        _oldForm = TempForm;
                        // TopMost is set and then cleared around Activate, which lifts the window
                        // above others without leaving it pinned on top.
                        _oldForm.TopMost = true;
                        _oldForm.WindowState = FormWindowState.Normal;
                        _oldForm.Activate();
                        _oldForm.TopMost = false;
                        isSearch = false;
                        break;
                    }
                }
            }
            if (isSearch)
            {
                int _onoff = 0;
                if (rbO2.Checked) _onoff = 1;
                FrmPanelKeyTarget _frmls = new FrmPanelKeyTarget(myDevName, MyMHBRF, _onoff, cbO1.SelectedIndex, MyDeviceType, 1);
                _frmls.Show();
            }
        }

        /// <summary>
        /// In edit mode 1, sends command 0x200A with an empty payload. On success it copies six
        /// bytes from offset 26 of the reply into arayTime, which must already hold at least six
        /// bytes. isRead stays true throughout, so the picker and number-box changes do not write
        /// back into arayTime.
        /// </summary>
        private void btnReadSysTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    isRead = true;
                    Cursor.Current = Cursors.WaitCursor;
                    byte[] _buffer = new byte[0];
                    if (CsConst.mySends.AddBufToSndList(_buffer, 0x200A, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyDeviceType), MyMHBRF.DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, MyMHBRF.arayTime, 0, 6);
                        // The year byte is an offset from 2000, so 24 gives 2024.
                        int _pcYear = Convert.ToInt32(MyMHBRF.arayTime[0]) + 2000;
                        byte _pcMonth = MyMHBRF.arayTime[1];
                        byte _pcDay = MyMHBRF.arayTime[2];
                        byte _Hour = MyMHBRF.arayTime[3];
                        byte _Minute = MyMHBRF.arayTime[4];
                        byte _Second = MyMHBRF.arayTime[5];
                        // Out-of-range hour, minute or second becomes 0, and an out-of-range month
                        // or day becomes 1.
                        if (_Hour > 23) _Hour = 0;
                        if (_Minute > 59) _Minute = 0;
                        if (_Second > 59) _Second = 0;
                        if (_pcMonth > 12 || _pcMonth < 1) _pcMonth = 1;
                        if (_pcDay > 31 || _pcDay < 1) _pcDay = 1;
                        // The day check allows up to 31 for every month. Bytes 24, 2, 30 therefore
                        // ask for 30 February 2024, the DateTime constructor throws, and the
                        // picker and time boxes stay unchanged.
                        DateTime _dTime = new DateTime(_pcYear, Convert.ToInt32(_pcMonth), Convert.ToInt32(_pcDay));
                        DatePicker.Value = _dTime;
                        // The explicit call refreshes the weekday label even if the picker's value
                        // did not change. Because isRead is true, it returns before touching
                        // arayTime.
                        DatePicker_ValueChanged(null, null);
                        numTime1.Value = Convert.ToDecimal(_Hour);
                        numTime2.Value = Convert.ToDecimal(_Minute);
                        numTime3.Value = Convert.ToDecimal(_Second);
                    }
                }
            }
            catch
            {
            }
            // Runs after the try/catch, so isRead is cleared even when the read fails.
            isRead = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds all seven arayTime bytes from the picker and the three number boxes, creating
        /// the array if needed. Byte 6 is the DayOfWeek's numeric value, Sunday 0 to Saturday 6. A
        /// year outside 2000–2255 makes the first conversion throw, and the bytes are then left as
        /// they were.
        /// </summary>
        private void getTimeBuffer()
        {
            try
            {
                DayOfWeek _day = DatePicker.Value.DayOfWeek;
                if (MyMHBRF == null) return;
                if (MyMHBRF.arayTime == null) MyMHBRF.arayTime = new byte[7];
                MyMHBRF.arayTime[0] = Convert.ToByte(DatePicker.Value.Year - 2000);
                MyMHBRF.arayTime[1] = Convert.ToByte(DatePicker.Value.Month);
                MyMHBRF.arayTime[2] = Convert.ToByte(DatePicker.Value.Day);
                MyMHBRF.arayTime[3] = Convert.ToByte(numTime1.Value);
                MyMHBRF.arayTime[4] = Convert.ToByte(numTime2.Value);
                MyMHBRF.arayTime[5] = Convert.ToByte(numTime3.Value);
                MyMHBRF.arayTime[6] = Convert.ToByte(_day.GetHashCode());

            }
            catch
            {
            }
        }
        /// <summary>
        /// In edit mode 1, refreshes arayTime through getTimeBuffer and sends only its first six
        /// bytes with command 0x200C, leaving out the weekday. The send result is not used.
        /// </summary>
        private void btnSaveSysTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    getTimeBuffer();
                    byte[] _temp = new byte[6];
                    for (int i = 0; i < 6; i++)
                    {
                        _temp[i] = MyMHBRF.arayTime[i];
                    }
                    if (CsConst.mySends.AddBufToSndList(_temp, 0x200C, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyDeviceType), MyMHBRF.DevicestrIP))
                    {
                    }
                }
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads the PC clock into the controls. Setting DatePicker.Value raises
        /// DatePicker_ValueChanged, which stores the date bytes. Hour, minute and second stay in
        /// the number boxes until getTimeBuffer copies them.
        /// </summary>
        private void btnPC_Click(object sender, EventArgs e)
        {
            DateTime _day = DateTime.Now;
            numTime1.Value = Convert.ToDecimal(_day.Hour);
            numTime2.Value = Convert.ToDecimal(_day.Minute);
            numTime3.Value = Convert.ToDecimal(_day.Second);
            // The date goes into the picker, the time into the number boxes.
            DatePicker.Value = _day.Date;
        }

        /// <summary>
        /// Copies the select-all checkbox state into the check column of every card row.
        /// </summary>
        private void chbOption_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvCard.Rows.Count == 0) return;
            for (int i = 0; i < dgvCard.Rows.Count; i++)
            {
                dgvCard[0, i].Value = chbOption.Checked;
            }
        }

        /// <summary>
        /// The weekday label is read from the INI key "0075" plus the weekday number, so Wednesday
        /// reads "00753". It is set before the isRead check, so it also follows values loaded from
        /// the device. Outside loading, only date bytes 0–2 and weekday byte 6 are written, leaving
        /// the time bytes 3–5 alone.
        /// </summary>
        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DayOfWeek _day = DatePicker.Value.DayOfWeek;
                lbWeek.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0075" + _day.GetHashCode().ToString(), "");//当前周
                if (isRead) return;
                if (MyMHBRF == null) return;
                if (MyMHBRF.arayTime == null) MyMHBRF.arayTime = new byte[7];
                MyMHBRF.arayTime[0] = Convert.ToByte(DatePicker.Value.Year - 2000);
                MyMHBRF.arayTime[1] = Convert.ToByte(DatePicker.Value.Month);
                MyMHBRF.arayTime[2] = Convert.ToByte(DatePicker.Value.Day);
                MyMHBRF.arayTime[6] = Convert.ToByte(_day.GetHashCode());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Delegates to tsbDown_Click with argument 0, like the read menu item.
        /// </summary>
        private void btnCard1_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        /// <summary>
        /// In edit mode 1 with fewer than 50 cards, asks FrmInputCardNum for a hex card ID, read
        /// back from CsConst.mstcurCardID. A duplicate ID is rejected with a message. The smallest
        /// slot from 1 to 50 not already listed in column 1 is chosen. The device is sent [slot, 1,
        /// three ID bytes] with command 0x201E, and the row is inserted only if that send succeeds.
        /// </summary>
        private void btnCard2_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    if (dgvCard.RowCount == 50) return;
                    // The ID is cleared before the dialog opens, so an empty value afterwards
                    // means no card number was entered.
                    CsConst.mstcurCardID = "";
                    FrmInputCardNum form = new FrmInputCardNum();
                    form.ShowDialog();
                    if (CsConst.mstcurCardID != "")
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        int _cardID = Convert.ToInt32(CsConst.mstcurCardID, 16);
                        byte _index = 0x01;
                        List<byte> _tmplist = new List<byte>();
                        for (int i = 0; i < dgvCard.RowCount; i++)
                        {
                            byte _idls = Convert.ToByte(dgvCard[1, i].Value.ToString());
                            _tmplist.Add(_idls);

                            int _cardIDls = Convert.ToInt32(dgvCard[2, i].Value.ToString(), 16);
                            // IDs are compared as numbers, so "00ABCD" and "ABCD" count as the
                            // same card.
                            if (_cardID == _cardIDls)
                            {
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99424", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                return;
                            }
                        }
                        // Slots 1, 2 and 4 in use give slot 3. With all 50 taken the default 1
                        // would remain, but the 50-row check above returns first.
                        for (byte i = 0x01; i <= 50; i++)
                        {
                            if (!_tmplist.Contains(i))
                            {
                                _index = i;
                                break;
                            }
                        }
                        #region
                        byte[] _dataBuffer = new byte[1 + 2 + 2];
                        _dataBuffer[0] = _index;
                        _dataBuffer[1] = 0x01;
                        // The ID is stored high byte first: 0x12AB34 gives 0x12, 0xAB, 0x34. An ID
                        // above 0xFFFFFF makes the first conversion throw, and nothing is sent.
                        _dataBuffer[2] = Convert.ToByte(_cardID / 256 / 256);
                        _dataBuffer[3] = Convert.ToByte(_cardID / 256 % 256);
                        _dataBuffer[4] = Convert.ToByte(_cardID % 256);

                        if (CsConst.mySends.AddBufToSndList(_dataBuffer, 0x201E, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyDeviceType), MyMHBRF.DevicestrIP))
                        {
                            object[] _arrCells = new object[] { false, _index, GlobalClass.AddLeftZero(CsConst.mstcurCardID, 6), "" };
                            // The row goes in at position slot − 1 and shows the ID left-padded by
                            // AddLeftZero to six characters.
                            dgvCard.Rows.Insert(_index - 1, _arrCells);
                        }
                        #endregion
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// In edit mode 1, shows a message if no card row is checked. Otherwise, for each checked
        /// row it sends [slot, 0, three ID bytes] with command 0x201E and removes the row once the
        /// device accepts. The first failed send stops the remaining deletions. _hastable is used
        /// only to test whether anything is selected.
        /// </summary>
        private void btnCard3_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    List<int> _hastable = new List<int>();
                    for (int i = 0; i < dgvCard.RowCount; i++)
                    {
                        string _temp = dgvCard[0, i].Value.ToString().ToLower();
                        if (_temp == "true")
                        {
                            _hastable.Add(i);
                        }
                    }
                    if (_hastable.Count == 0)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99423", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // The rows are iterated from a copied list, so removing grid rows inside the
                    // loop does not disturb the enumeration.
                    foreach (DataGridViewRow _row in dgvCard.Rows.Cast<DataGridViewRow>().ToList())
                    {
                        if (_row.Cells[0].Value.ToString().ToLower() == "true")
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            byte[] _dataBuffer = new byte[1 + 2 + 2];
                            _dataBuffer[0] = Convert.ToByte(_row.Cells[1].Value.ToString());
                            _dataBuffer[1] = 0x00;
                            int _cardID = Convert.ToInt32(_row.Cells[2].Value.ToString(), 16);
                            _dataBuffer[2] = Convert.ToByte(_cardID / 256 / 256);
                            _dataBuffer[3] = Convert.ToByte(_cardID / 256 % 256);
                            _dataBuffer[4] = Convert.ToByte(_cardID % 256);
                            // On a successful send the row is removed. A failed send breaks out,
                            // leaving that row and all later checked rows in place.
                            if (CsConst.mySends.AddBufToSndList(_dataBuffer, 0x201E, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyDeviceType), MyMHBRF.DevicestrIP))
                            {
                                dgvCard.Rows.Remove(_row);
                            }
                            else
                                break;

                        }

                    }
                    Cursor.Current = Cursors.Default;
                }
            }
            catch
            {
            }
        }
    }
}
