/*
 * Event handlers for one part of the hotel form copy user edits into data that other code stores.
 * Changes in five check grids and a shield check box are written as flags into the bytData buffer
 * of the myResortList entry picked by cbRestrore. Text boxes feed the sleep-mode key fields, the
 * module's wait delay and the arayCustomScene array. Most handlers return early while bIsReading
 * is set, so filling the controls from stored data does not write back into it. Each resort-buffer
 * write also sets isSave on that entry, and the two button handlers open or re-activate a target
 * window for this device.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmHotelMain : Form
    {
        /// <summary>
        /// Runs after each committed edit in dgv4: first the edited value is copied to every
        /// selected row, then a column-2 change is stored as a bit in byte 60 of the selected
        /// resort entry.
        /// </summary>
        private void dgv4_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // bIsReading is set while the grid is being filled from stored data, and the
                // return stops those values from being written straight back.
                if (bIsReading) return;

                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

                // A null cell would throw on ToString further down, so the handler stops here
                // instead.
                if (dgv4[e.ColumnIndex, e.RowIndex].Value == null) return;

                // Every selected row gets the edited cell's value in the same column, so one click
                // can set the whole selection. Each of these assignments can raise this handler
                // again for that row.
                for (int i = 0; i < dgv4.SelectedRows.Count; i++)
                {
                    dgv4.SelectedRows[i].Cells[e.ColumnIndex].Value
                        = dgv4[e.ColumnIndex, e.RowIndex].Value;
                }

                // Only the check column (index 2) maps to stored data; the other columns are left
                // as display only.
                if (e.ColumnIndex == 2)
                {
                    // The value is compared as lower-case text, so a Boolean true becomes "true"
                    // and matches. Byte 60 and the row index go to RENVETOSysPF.SetBit or
                    // ClearBit, and the result replaces byte 60.
                    if (dgv4[e.ColumnIndex, e.RowIndex].Value.ToString().ToLower() == "true")
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[60] =
                            RENVETOSysPF.SetBit(myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[60], e.RowIndex);
                    else
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[60] =
                            RENVETOSysPF.ClearBit(myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[60], e.RowIndex);

                    // isSave marks the entry as changed. Any exception in this block, such as
                    // cbRestrore having no selection, is swallowed by the empty catch, and then
                    // nothing is marked.
                    myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                }

            }
            catch { }
        }

        /// <summary>
        /// A check-box cell only raises CellValueChanged once its edit is committed, so this commit
        /// makes each click reach the value handler right away.
        /// </summary>
        private void dgv4_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv4.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Same flow as dgv4, except that each row owns a whole byte. Row r of dgv3 writes byte 54
        /// + r.
        /// </summary>
        private void dgv3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

                if (dgv3[e.ColumnIndex, e.RowIndex].Value == null) return;

                for (int i = 0; i < dgv3.SelectedRows.Count; i++)
                {
                    dgv3.SelectedRows[i].Cells[e.ColumnIndex].Value
                        = dgv3[e.ColumnIndex, e.RowIndex].Value;
                }

                if (e.ColumnIndex == 2)
                {
                    // 0x01 means checked and 0x00 means unchecked. For example, ticking row 2
                    // stores 0x01 at byte 56.
                    if (dgv3[e.ColumnIndex, e.RowIndex].Value.ToString().ToLower() == "true")
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[54 + e.RowIndex] = 0x01;
                    else
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[54 + e.RowIndex] = 0x00;

                    myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                }

            }
            catch { }
        }

        private void dgv3_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv3.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Same flow as dgv3, but row r of dgv2 writes byte 50 + r.
        /// </summary>
        private void dgv2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

                if (dgv2[e.ColumnIndex, e.RowIndex].Value == null) return;

                for (int i = 0; i < dgv2.SelectedRows.Count; i++)
                {
                    dgv2.SelectedRows[i].Cells[e.ColumnIndex].Value
                        = dgv2[e.ColumnIndex, e.RowIndex].Value;
                }

                if (e.ColumnIndex == 2)
                {
                    // For example, row 3 checked stores 0x01 at byte 53.
                    if (dgv2[e.ColumnIndex, e.RowIndex].Value.ToString().ToLower() == "true")
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[50 + e.RowIndex] = 0x01;
                    else
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[50 + e.RowIndex] = 0x00;

                    myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                }

            }
            catch { }
        }

        private void dgv2_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv2.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Same flow as dgv3, but row r of dgv1 writes byte 2 + r, starting at the first bytes of
        /// the buffer.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

                if (dgv1[e.ColumnIndex, e.RowIndex].Value == null) return;

                for (int i = 0; i < dgv1.SelectedRows.Count; i++)
                {
                    dgv1.SelectedRows[i].Cells[e.ColumnIndex].Value
                        = dgv1[e.ColumnIndex, e.RowIndex].Value;
                }

                if (e.ColumnIndex == 2)
                {
                    // For example, row 0 unchecked stores 0x00 at byte 2.
                    if (dgv1[e.ColumnIndex, e.RowIndex].Value.ToString().ToLower() == "true")
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[2 + e.RowIndex] = 0x01;
                    else
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[2 + e.RowIndex] = 0x00;

                    myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                }

            }
            catch { }
        }

        private void dgv1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Same flow as dgv3, but row r of dgv5 writes byte 62 + r, just after the shield flag in
        /// byte 61.
        /// </summary>
        private void dgv5_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

                if (dgv5[e.ColumnIndex, e.RowIndex].Value == null) return;

                for (int i = 0; i < dgv5.SelectedRows.Count; i++)
                {
                    dgv5.SelectedRows[i].Cells[e.ColumnIndex].Value
                        = dgv5[e.ColumnIndex, e.RowIndex].Value;
                }

                if (e.ColumnIndex == 2)
                {
                    // For example, row 1 checked stores 0x01 at byte 63.
                    if (dgv5[e.ColumnIndex, e.RowIndex].Value.ToString().ToLower() == "true")
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[62 + e.RowIndex] = 0x01;
                    else
                        myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[62 + e.RowIndex] = 0x00;

                    myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
                }

            }
            catch { }
        }

        private void dgv5_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgv5.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Stores the shield check box as a single flag byte at index 61 of the selected resort
        /// buffer, next to the dgv4 bit byte at index 60.
        /// </summary>
        private void chbShieldEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;

                // The check box maps to 0x01 or 0x00, the same encoding the grids use.
                if (chbShieldEnable.Checked)
                    myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[61] = 0x01;
                else
                    myHotelModule.myResortList[cbRestrore.SelectedIndex].bytData[61] = 0x00;

                myHotelModule.myResortList[cbRestrore.SelectedIndex].isSave = true;
            }
            catch { }
        }

        /// <summary>
        /// On leaving the box, the text is normalised, shown again and stored as a byte in
        /// bytKeyAll1 of the sleep-mode data. There is no bIsReading check here, so the text is
        /// rewritten every time the box loses focus.
        /// </summary>
        private void txtKeyM1_Leave(object sender, EventArgs e)
        {
            try
            {
                // The text is passed through HDLPF.IsNumStringMode with bounds 1 and 99, and the
                // result replaces what the user typed before it is converted.
                txtKeyM1.Text = HDLPF.IsNumStringMode(txtKeyM1.Text, 1, 99);

                // Without a sleep-mode object only the text box is updated. Convert.ToByte throws
                // on text that is not a number from 0 to 255, and the catch drops that case.
                if (myHotelModule.myHotelSleepMode != null)
                {
                    myHotelModule.myHotelSleepMode.bytKeyAll1 = Convert.ToByte(txtKeyM1.Text);
                    myHotelModule.myHotelSleepMode.isSave = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as txtKeyM1, writing bytKeyAll2.
        /// </summary>
        private void txtKeyM2_Leave(object sender, EventArgs e)
        {
            try
            {
                txtKeyM2.Text = HDLPF.IsNumStringMode(txtKeyM2.Text, 1, 99);

                if (myHotelModule.myHotelSleepMode != null)
                {
                    myHotelModule.myHotelSleepMode.bytKeyAll2 = Convert.ToByte(txtKeyM2.Text);
                    myHotelModule.myHotelSleepMode.isSave = true;
                }
            }
            catch { }
        }

        private void txtKeyM3_Leave(object sender, EventArgs e)
        {
            try
            {
                txtKeyM3.Text = HDLPF.IsNumStringMode(txtKeyM3.Text, 1, 99);

                if (myHotelModule.myHotelSleepMode != null)
                {
                    myHotelModule.myHotelSleepMode.bytKeyAll3 = Convert.ToByte(txtKeyM3.Text);
                    myHotelModule.myHotelSleepMode.isSave = true;
                }
            }
            catch { }
        }

        private void txtKeyM4_Leave(object sender, EventArgs e)
        {
            try
            {
                txtKeyM4.Text = HDLPF.IsNumStringMode(txtKeyM4.Text, 1, 99);

                if (myHotelModule.myHotelSleepMode != null)
                {
                    myHotelModule.myHotelSleepMode.bytKeyAll4 = Convert.ToByte(txtKeyM4.Text);
                    myHotelModule.myHotelSleepMode.isSave = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as txtKeyM1, but the four N boxes write the bytKeyNight fields instead of
        /// the bytKeyAll fields.
        /// </summary>
        private void txtKeyN1_Leave(object sender, EventArgs e)
        {
            try
            {
                txtKeyN1.Text = HDLPF.IsNumStringMode(txtKeyN1.Text, 1, 99);

                if (myHotelModule.myHotelSleepMode != null)
                {
                    myHotelModule.myHotelSleepMode.bytKeyNight1 = Convert.ToByte(txtKeyN1.Text);
                    myHotelModule.myHotelSleepMode.isSave = true;
                }
            }
            catch { }
        }

        private void txtKeyN2_Leave(object sender, EventArgs e)
        {
            try
            {
                txtKeyN2.Text = HDLPF.IsNumStringMode(txtKeyN2.Text, 1, 99);

                if (myHotelModule.myHotelSleepMode != null)
                {
                    myHotelModule.myHotelSleepMode.bytKeyNight2 = Convert.ToByte(txtKeyN2.Text);
                    myHotelModule.myHotelSleepMode.isSave = true;
                }
            }
            catch { }
        }

        private void txtKeyN3_Leave(object sender, EventArgs e)
        {
            try
            {
                txtKeyN3.Text = HDLPF.IsNumStringMode(txtKeyN3.Text, 1, 99);

                if (myHotelModule.myHotelSleepMode != null)
                {
                    myHotelModule.myHotelSleepMode.bytKeyNight3 = Convert.ToByte(txtKeyN3.Text);
                    myHotelModule.myHotelSleepMode.isSave = true;
                }
            }
            catch { }
        }

        private void txtKeyN4_Leave(object sender, EventArgs e)
        {
            try
            {
                txtKeyN4.Text = HDLPF.IsNumStringMode(txtKeyN4.Text, 1, 99);

                if (myHotelModule.myHotelSleepMode != null)
                {
                    myHotelModule.myHotelSleepMode.bytKeyNight4 = Convert.ToByte(txtKeyN4.Text);
                    myHotelModule.myHotelSleepMode.isSave = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the type-0 target window for the current logic entry, or brings the open one
        /// forward if one already exists for this device. It does nothing while myHotelLogicTmp is
        /// null.
        /// </summary>
        private void btnTure_Click(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {
                Form myfrm = null;
                bool bIsNew = true;
                // An open window is reused only if its name, its DIndex (matched against
                // myintDIndex) and its Type of 0 all match. This keeps one window per device and
                // type.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name == "FrmTargetFor12In1")
                    {
                        if ((f as FrmTargetFor12In1).DIndex == myintDIndex &&
                            (f as FrmTargetFor12In1).Type == 0)
                        {
                            myfrm = f;
                            // Setting TopMost and then clearing it lifts the window above the
                            // others without leaving it pinned on top.
                            myfrm.TopMost = true;
                            myfrm.WindowState = FormWindowState.Normal;
                            myfrm.Activate();
                            myfrm.TopMost = false;
                            bIsNew = false;
                            break;
                        }
                    }
                }

                if (bIsNew)
                {
                    // No match was found, so a new window is built with LogicID - 1 and type 0.
                    FrmTargetFor12In1 frm = new FrmTargetFor12In1(
                        mystrName, myHotelModule,
                        myHotelLogicTmp.LogicID - 1, mywdDeviceType, 0);
                    frm.Show();
                }

            }
        }

        /// <summary>
        /// Same as btnTure_Click but for type 1, so the two buttons can each have their own window
        /// open for the same device.
        /// </summary>
        private void btnFalse_Click(object sender, EventArgs e)
        {
            if (myHotelLogicTmp != null)
            {
                Form myfrm = null;
                bool bIsNew = true;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name == "FrmTargetFor12In1")
                    {
                        if ((f as FrmTargetFor12In1).DIndex == myintDIndex &&
                            (f as FrmTargetFor12In1).Type == 1)
                        {
                            myfrm = f;
                            myfrm.TopMost = true;
                            myfrm.WindowState = FormWindowState.Normal;
                            myfrm.Activate();
                            myfrm.TopMost = false;
                            bIsNew = false;
                            break;
                        }
                    }
                }

                if (bIsNew)
                {
                    FrmTargetFor12In1 frm = new FrmTargetFor12In1(
                        mystrName, myHotelModule,
                        myHotelLogicTmp.LogicID - 1, mywdDeviceType, 1);
                    frm.Show();
                }

            }
        }

        /// <summary>
        /// Normalises the text to the 0 to 3600 range via HDLPF.IsNumStringMode and stores it in
        /// WaitDelay. Unlike the grid handlers, it does not check bIsReading.
        /// </summary>
        private void txtDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                txtDelay.Text = HDLPF.IsNumStringMode(txtDelay.Text, 0, 3600);

                myHotelModule.WaitDelay = Convert.ToInt32(txtDelay.Text);
            }
            catch { }
        }

        /// <summary>
        /// The odd-numbered custom-scene boxes each store one byte (0 to 255). Boxes 1, 3 and 5
        /// write indices 3, 9 and 15, six bytes apart.
        /// </summary>
        private void txtCustomScene1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;

                // The normalised text is converted directly and is not written back into the box,
                // so the box keeps what the user typed.
                myHotelModule.arayCustomScene[3] = Convert.ToByte(
                    HDLPF.IsNumStringMode(txtCustomScene1.Text, 0, 255));
            }
            catch { }
        }

        private void txtCustomScene3_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;

                myHotelModule.arayCustomScene[9] = Convert.ToByte(
                    HDLPF.IsNumStringMode(txtCustomScene3.Text, 0, 255));
            }
            catch { }
        }

        private void txtCustomScene5_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;

                myHotelModule.arayCustomScene[15] = Convert.ToByte(
                    HDLPF.IsNumStringMode(txtCustomScene5.Text, 0, 255));
            }
            catch { }
        }

        /// <summary>
        /// The even-numbered boxes take 0 to 3600, which does not fit in one byte, so the value is
        /// split into a high byte and a low byte right after the matching odd box's byte (4 and 5
        /// here, then 10 and 11, then 16 and 17).
        /// </summary>
        private void txtCustomScene2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;

                int iTmp = Convert.ToInt32(
                    HDLPF.IsNumStringMode(txtCustomScene2.Text, 0, 3600));

                // The high byte comes first. For example, 1000 gives 1000 / 256 = 3 and 1000 % 256
                // = 232, and 3600 gives 14 and 16.
                myHotelModule.arayCustomScene[4] = Convert.ToByte(iTmp / 256);
                myHotelModule.arayCustomScene[5] = Convert.ToByte(iTmp % 256);
            }
            catch { }
        }

        private void txtCustomScene4_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;

                int iTmp = Convert.ToInt32(
                    HDLPF.IsNumStringMode(txtCustomScene4.Text, 0, 3600));

                myHotelModule.arayCustomScene[10] = Convert.ToByte(iTmp / 256);
                myHotelModule.arayCustomScene[11] = Convert.ToByte(iTmp % 256);
            }
            catch { }
        }

        private void txtCustomScene6_Leave(object sender, EventArgs e)
        {
            try
            {
                if (bIsReading) return;

                int iTmp = Convert.ToInt32(
                    HDLPF.IsNumStringMode(txtCustomScene6.Text, 0, 3600));

                myHotelModule.arayCustomScene[16] = Convert.ToByte(iTmp / 256);
                myHotelModule.arayCustomScene[17] = Convert.ToByte(iTmp % 256);
            }
            catch { }
        }

        /// <summary>
        /// Disposes the form's components container when called from Dispose(true), then lets the
        /// base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
