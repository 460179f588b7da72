/*
 * Event handlers of the DMX device form for sequences, logic lights, the dimming curve table and
 * the value display format. The sequence buttons open a modal dialog for the zone picked in
 * cmbSequenceChooseZone, and when the add, free, restore or delete dialog closes, tsbDown_Click(0)
 * runs. The logic-light handlers keep oDMX.LogicType, oDMX.LogicLights and the rows of
 * dgvLogicLight in step by row position, and adding a type builds a slot packet and sends it
 * before the grid row is created. The curve editor fills gridValueTable with 101 values and
 * redraws picCurve from them; mouse input on picCurve writes values back into the grid, which
 * raises the redraw again. The shared isRead flag makes the grid handlers ignore the events raised
 * while code itself fills or rewrites grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Diagnostics;
using System.Windows.Threading;

namespace ZalteRo
{
    public partial class frmDMX : Form
    {
        /// <summary>
        /// Opens the add-sequence dialog for the selected zone. With no zone selected it does
        /// nothing, and any exception, such as an index past the end of oDMX.Areas, is swallowed.
        /// </summary>
        private void btnAddSeq_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbSequenceChooseZone.SelectedIndex < 0)
                    return;

                // The combo lists oDMX.Areas in order; the dialog takes the chosen zone's ID.
                byte bitSceneZone = oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].ID;
                FrmAddSeq oFrmAddSeq = new FrmAddSeq(myStrName, mintDeviceType, bitSceneZone,oDMX.DevicestrIP,oDMX);
                oFrmAddSeq.FormClosed += new FormClosedEventHandler(frmSeq_FormClosed);
                // ShowDialog blocks until the dialog closes; the FormClosed handler subscribed
                // just before then runs the reload.
                oFrmAddSeq.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared close handler for the add, free, restore and delete sequence dialogs, so each of
        /// them is followed by the same tsbDown_Click(0) call.
        /// </summary>
        private void frmSeq_FormClosed(object sender, FormClosedEventArgs e)
        {
            tsbDown_Click(0);
        }

        private void btnFreeSeq_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbSequenceChooseZone.SelectedIndex < 0)
                    return;

                byte bitSceneZone = oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].ID;
                // The same FrmFreeRestoreSeq dialog serves both buttons; this one passes 0 as the
                // fourth argument, btnRestoreSeq_Click passes 1.
                FrmFreeRestoreSeq oFrmSeq = new FrmFreeRestoreSeq(myStrName, mintDeviceType, bitSceneZone, 0, oDMX);
                oFrmSeq.FormClosed += new FormClosedEventHandler(frmSeq_FormClosed);
                oFrmSeq.ShowDialog();
            }
            catch
            {
            }
        }
        private void btnRestoreSeq_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbSequenceChooseZone.SelectedIndex < 0)
                    return;

                byte bitSceneZone = oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].ID;
                // Same setup as btnFreeSeq_Click except for the mode argument 1.
                FrmFreeRestoreSeq oFrmSeq = new FrmFreeRestoreSeq(myStrName, mintDeviceType, bitSceneZone, 1, oDMX);
                oFrmSeq.FormClosed += new FormClosedEventHandler(frmSeq_FormClosed);
                oFrmSeq.ShowDialog();
            }
            catch
            {
            }
        }

        private void btnDelSeq_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbSequenceChooseZone.SelectedIndex < 0)
                    return;
                
                byte bitSceneZone = oDMX.Areas[cmbSequenceChooseZone.SelectedIndex].ID;
                // Unlike the other sequence dialogs, FrmDelSeq takes oDMX before the zone ID.
                FrmDelSeq oFrmDelSeq = new FrmDelSeq(myStrName, mintDeviceType, oDMX, bitSceneZone);
                oFrmDelSeq.FormClosed += new FormClosedEventHandler(frmSeq_FormClosed);
                oFrmDelSeq.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// On leaving the first scene box, its text is passed through HDLPF.IsNumStringMode with
        /// bounds 0 and the current number in txtScene2, and the result replaces it.
        /// </summary>
        private void txtScene1_Leave(object sender, EventArgs e)
        {
            try
            {
                // If txtScene2 does not hold an integer, Convert.ToInt32 throws, the catch
                // swallows it and txtScene1 keeps what was typed.
                int nValue2 = Convert.ToInt32(txtScene2.Text);
                txtScene1.Text = HDLPF.IsNumStringMode(txtScene1.Text, 0, nValue2);
                // Moves the caret to the end of the rewritten text.
                txtScene1.SelectionStart = txtScene1.Text.Length;
            }
            catch
            {
            }
        }

        /// <summary>
        /// On leaving the second scene box, its text is bounded from below by the first scene
        /// number and from above by a limit chosen by device type: 12, 512 or 99.
        /// </summary>
        private void txtScene2_Leave(object sender, EventArgs e)
        {
            try
            {
                int nValue1 = Convert.ToInt32(txtScene1.Text);

                // Device types that have a sequence per area use the upper bound 12. Example:
                // txtScene1 = 3 gives IsNumStringMode(text, 3, 12).
                if (DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType))
                {
                    // When the start number is above 12, the text is first set to "12" and then
                    // passed to IsNumStringMode with that start as the lower bound.
                    if (nValue1 > 12)
                        txtScene2.Text = "12";

                    txtScene2.Text = HDLPF.IsNumStringMode(txtScene2.Text, nValue1, 12);
                }
                else
                {
                    // Types in either 512-channel list use 512 as the upper bound; every other
                    // type uses 99.
                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                        txtScene2.Text = HDLPF.IsNumStringMode(txtScene2.Text, nValue1, 512);
                    else
                        txtScene2.Text = HDLPF.IsNumStringMode(txtScene2.Text, nValue1, 99);
                }
                txtScene2.SelectionStart = txtScene2.Text.Length;
            }
            catch
            {
            }
        }

       

        /// <summary>
        /// Adds one logic-light entry. The clicked button's Tag gives the logic type, and the type
        /// number is also the count of slots the entry takes in the device's slot table. The
        /// capacity is 4 slots for area-sequence devices and 48 otherwise. On success, the type is
        /// saved, the full slot table is sent, and a LogicLight with four zeroed channel records
        /// and a grid row are added.
        /// </summary>
        private void toolStripButtonLogicLight_Click(object sender, EventArgs e)
        {
            try
            {
                int intDataLength = 0;
                int intLogicType = Convert.ToInt32((sender as ToolStripButton).Tag.ToString());
                int intSum = 0;
                byte[] arrayBuffer = new byte[50];

                #region decide length of arrayBuffer
                // Sums the slots already used. It indexes oDMX.LogicType by grid row, so it
                // expects one LogicType entry per dgvLogicLight row.
                for (int i = 0; i < dgvLogicLight.Rows.Count; i++)
                {
                    intSum += oDMX.LogicType[i];
                }
                if (DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType))
                {
                    intDataLength = 4;
                    // The buffer is 2 header bytes plus 4 slots (6 bytes), or 2 plus 48 slots (50
                    // bytes), and byte 0 is a fixed per-family value.
                    arrayBuffer = new byte[6];
                    arrayBuffer[0] = 4;
                }
                else
                {
                    intDataLength = 48;
                    arrayBuffer = new byte[50];
                    arrayBuffer[0] = 30;
                }
                #endregion

                // Rejects the addition when the slots would exceed capacity, before anything is
                // stored or sent. Example: types [2,1] use 3 slots, so adding type 3 on a 4-slot
                // device gives 3+3 = 6 > 4 and returns.
                if (intSum + intLogicType > intDataLength)
                {
                    return;
                }

                #region save current LogicType
                if (oDMX.LogicType == null)
                    oDMX.LogicType = new List<int>();
                // The type is appended before the packet is built so the packet includes it; a
                // failed send removes it again.
                oDMX.LogicType.Add(intLogicType);
                #endregion

                #region send LogicType to device
                // Byte 1 holds the entry count, followed from byte 2 by one byte per slot.
                arrayBuffer[1] = (byte)oDMX.LogicType.Count();
                intSum = 0;
                // Each slot holds the 1-based index of the entry that owns it. Example: types
                // [2,1,3] on a 48-slot device give bytes 2..7 = 1,1,2,3,3,3 and leave the rest at
                // 0.
                for (int j = 0; j < oDMX.LogicType.Count(); j++)
                {
                    for (int c = 0; c < oDMX.LogicType[j]; c++)
                    {
                        arrayBuffer[2 + intSum + c] = (byte)(j + 1);
                    }
                    intSum += oDMX.LogicType[j];
                }

                // Sends only in edit mode 1. On a send failure the new type is taken back and the
                // method returns before the grid row and LogicLights entry are added.
                if (CsConst.MyEditMode == 1)
                    if (CsConst.mySends.AddBufToSndList(arrayBuffer, 12313, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mintDeviceType), oDMX.DevicestrIP))
                        HDLUDP.TimeBetwnNext(20);
                    else
                    {
                        // Undoes the append from above so LogicType stays matched to the grid
                        // rows.
                        oDMX.LogicType.RemoveAt(oDMX.LogicType.Count - 1);
                        return;
                    }
                #endregion

                #region update gridview
                // The ID set here is the 0-based row count; updateLogicID below renumbers all
                // entries 1-based.
                DMX.LogicLight LL = new DMX.LogicLight();
                LL.Remark = "";
                LL.ID = (byte)dgvLogicLight.RowCount;
                LL.logicLightInfo = new List<DMX.LogicLightInfo>();
                DMX.LogicLightInfo LLI = new DMX.LogicLightInfo();
                // Builds four channel records with IDs 1..4 and all parameters 0;
                // dgvLogicLight_CellClick reads exactly four records per entry.
                for (int i = 0; i < 4; i++)
                {
                    LLI = new DMX.LogicLightInfo();
                    LLI.ID = (byte)(i + 1);
                    LLI.Param1 = 0;
                    LLI.Param2 = 0;
                    LLI.Param3 = 0;
                    LLI.Param4 = 0;
                    LLI.Param5 = 0;
                    LL.logicLightInfo.Add(LLI);
                }
                oDMX.LogicLights.Add(LL);

                // Column 0 shows the 1-based row number, column 1 an empty remark and column 2 the
                // text LogicTypeToString gives for the type.
                int intCount = dgvLogicLight.Rows.Add();
                dgvLogicLight.Rows[intCount].Cells[0].Value = (intCount + 1).ToString();
                dgvLogicLight.Rows[intCount].Cells[1].Value = "";
                dgvLogicLight.Rows[intCount].Cells[2].Value = LogicTypeToString(intLogicType);
                // Renumbers the entries before showLogicLight runs.
                updateLogicID();
                showLogicLight();
                #endregion
            }
            catch (Exception ex)
            {
                // Failures here are only written to the debug output; the user gets no message.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the four-row detail grid for the current logic entry. Types above 2 show Param1..3
        /// as an RGB colour in column 1's back colour and Param4 and Param5 in columns 2 and 3.
        /// Types 1 and 2 show Param1..3 as numbers. The entry comes from CurrentRow, not from
        /// e.RowIndex.
        /// </summary>
        private void dgvLogicLight_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ignored while code is filling grids, and for header clicks where the row or
                // column index is -1.
                if (isRead) return;
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex < 0) return;

                dgvLogicLightInfo.Rows.Clear();
                int intLogicType = oDMX.LogicType[dgvLogicLight.CurrentRow.Index];
                for (int i = 0; i < 4; i++)
                {
                    DMX.LogicLightInfo LLI = oDMX.LogicLights[dgvLogicLight.CurrentRow.Index].logicLightInfo[i];
                    if(oDMX.LogicType[dgvLogicLight.CurrentRow.Index] > 2)
                    {
                        Color c = Color.FromArgb(LLI.Param1, LLI.Param2, LLI.Param3);
                        var array = new object[]
                        {
                            i + 1,
                            "",
                            LLI.Param4,
                            LLI.Param5
                        };
                        dgvLogicLightInfo.Rows.Add(array);
                        dgvLogicLightInfo[1, i].Style.BackColor = c;
                    }
                    else
                    {
                        var array = new object[]
                        {
                            i + 1,
                            LLI.Param1,
                            LLI.Param2,
                            LLI.Param3
                        };
                        dgvLogicLightInfo.Rows.Add(array);
                    }                    
                }

                //Format
                if (intLogicType == 1 || intLogicType == 3)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        dgvLogicLightInfo[2, i].Value = "N/A";
                        dgvLogicLightInfo[3, i].Value = "N/A";
                    }
                }
                if (intLogicType == 4)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        dgvLogicLightInfo[3, i].Value = "N/A";
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the remark edited in column 1 of dgvLogicLight into the matching LogicLights
        /// entry.
        /// </summary>
        private void dgvLogicLight_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isRead) return;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // A cleared cell is set to "" so the ToString calls below cannot fail on null.
            if (dgvLogicLight[e.ColumnIndex, e.RowIndex].Value == null)
                dgvLogicLight[e.ColumnIndex, e.RowIndex].Value = "";
            
            try
            {
                if (e.ColumnIndex == 1)
                {
                    // Copies the edited remark into every selected row's remark cell. Each of
                    // those writes raises this event for its own row.
                    for (int i = 0; i < dgvLogicLight.SelectedRows.Count; i++)
                    {
                        dgvLogicLight.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLogicLight[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }

                    // Only the remark of the row named by the event is stored in LogicLights.
                    string strRemark = dgvLogicLight[1, e.RowIndex].Value.ToString();
                    oDMX.LogicLights[e.RowIndex].Remark = strRemark;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Writes an edited detail cell back to the channel record of the current entry. Column 1
        /// maps to Param1. Column 2 maps to Param4 for types above 2 and to Param2 otherwise.
        /// Column 3 maps to Param5 or Param3 the same way. The ReadOnly flags set in
        /// dgvLogicLightInfo_CellClick decide whether an edit is taken.
        /// </summary>
        private void dgvLogicLightInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isRead) return;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            try
            {
                // The record is picked by the current cells of both grids, not by e.RowIndex.
                DMX.LogicLightInfo LLI = oDMX.LogicLights[dgvLogicLight.CurrentCell.RowIndex].logicLightInfo[dgvLogicLightInfo.CurrentCell.RowIndex];
                string strRemark = dgvLogicLightInfo[e.ColumnIndex, e.RowIndex].Value.ToString();
                if (e.ColumnIndex == 1)
                {
                    if (!LogicChannelParm1.ReadOnly)
                    {
                        // For a value over 255, the cell is reset to "1". That write re-enters
                        // this handler, which stores 1. The outer Convert.ToByte of the original
                        // text, e.g. "300", then throws and the catch swallows it, so the
                        // parameter ends up 1.
                        if (Convert.ToInt32(strRemark) > 255)
                            dgvLogicLightInfo[e.ColumnIndex, e.RowIndex].Value = "1";
                        LLI.Param1 = Convert.ToByte(strRemark);
                    }
                }
                if (e.ColumnIndex == 2)
                {
                    // "N/A" cells are skipped so the placeholder text written by
                    // dgvLogicLight_CellClick is never converted.
                    if (!LogicChannelParm2.ReadOnly && strRemark != "N/A")
                    {
                        if (oDMX.LogicType[dgvLogicLight.CurrentCell.RowIndex] > 2)
                        {
                            if (Convert.ToInt32(strRemark) > 255)
                                dgvLogicLightInfo[e.ColumnIndex, e.RowIndex].Value = "1";
                            LLI.Param4 = Convert.ToByte(strRemark);
                        }
                        else
                        {
                            if (Convert.ToInt32(strRemark) > 255)
                                dgvLogicLightInfo[e.ColumnIndex, e.RowIndex].Value = "1";
                            LLI.Param2 = Convert.ToByte(strRemark);
                        }
                    }
                }
                if (e.ColumnIndex == 3)
                {
                    if (!LogicChannelParm3.ReadOnly && strRemark != "N/A")
                    {
                        if (oDMX.LogicType[dgvLogicLight.CurrentCell.RowIndex] > 2)
                        {
                            if (Convert.ToInt32(strRemark) > 255)
                                dgvLogicLightInfo[e.ColumnIndex, e.RowIndex].Value = "1";
                            LLI.Param5 = Convert.ToByte(strRemark);
                        }
                        else
                        {
                            if (Convert.ToInt32(strRemark) > 255)
                                dgvLogicLightInfo[e.ColumnIndex, e.RowIndex].Value = "1";
                            LLI.Param3 = Convert.ToByte(strRemark);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets which detail columns can be edited for the current entry's type, matching the N/A
        /// layout. Types 1 and 3 allow column 1 only, type 4 allows columns 1 and 2, and any other
        /// type allows all three.
        /// </summary>
        private void dgvLogicLightInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if(oDMX.LogicType[dgvLogicLight.CurrentCell.RowIndex] == 1 || oDMX.LogicType[dgvLogicLight.CurrentCell.RowIndex] == 3)
                {
                    LogicChannelParm1.ReadOnly = false;
                    LogicChannelParm2.ReadOnly = true;
                    LogicChannelParm3.ReadOnly = true;
                }
                else if(oDMX.LogicType[dgvLogicLight.CurrentCell.RowIndex] == 4)
                {
                    LogicChannelParm1.ReadOnly = false;
                    LogicChannelParm2.ReadOnly = false;
                    LogicChannelParm3.ReadOnly = true;
                }
                else
                {
                    LogicChannelParm1.ReadOnly = false;
                    LogicChannelParm2.ReadOnly = false;
                    LogicChannelParm3.ReadOnly = false;
                }
                // For colour types, a click in column 1 opens the colour dialog instead of a text
                // edit.
                if(e.ColumnIndex == 1 && oDMX.LogicType[dgvLogicLight.CurrentCell.RowIndex] > 2)
                {
                    int intRowIndex = dgvLogicLightInfo.CurrentRow.Index;
                    DMX.LogicLightInfo LLI = oDMX.LogicLights[dgvLogicLight.CurrentCell.RowIndex].logicLightInfo[intRowIndex];
                    if (DMXLogicColorDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The colour is set as both the back and the selection colour so the
                        // swatch stays visible while the cell is selected.
                        dgvLogicLightInfo[1, intRowIndex].Style.BackColor = DMXLogicColorDialog.Color;
                        dgvLogicLightInfo[1, intRowIndex].Style.SelectionBackColor = DMXLogicColorDialog.Color;
                        // Stores the colour as components. Example: choosing (255,128,0) sets
                        // Param1 = 255, Param2 = 128, Param3 = 0.
                        LLI.Param1 = dgvLogicLightInfo[1, intRowIndex].Style.BackColor.R;
                        LLI.Param2 = dgvLogicLightInfo[1, intRowIndex].Style.BackColor.G;
                        LLI.Param3 = dgvLogicLightInfo[1, intRowIndex].Style.BackColor.B;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits each edit at once so CellValueChanged fires on every change instead of only when
        /// the cell loses focus.
        /// </summary>
        private void dgvLogicLightInfo_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvLogicLightInfo.IsCurrentCellDirty)
            {
                dgvLogicLightInfo.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Attaches txtMaxLevel_KeyPress to the editing control of each editable detail cell
        /// whenever one is shown.
        /// </summary>
        private void ddgvLogicLightInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!dgvLogicLightInfo.CurrentCell.ReadOnly)
            {
                e.Control.KeyPress += new KeyPressEventHandler(txtMaxLevel_KeyPress);
            }
        }

        /// <summary>
        /// Opens the DMX patch dialog modally for this device.
        /// </summary>
        private void btnPatch_Click(object sender, EventArgs e)
        {
            FrmPathDMX oFrmPathDMX = new FrmPathDMX(myStrName, mintDeviceType, oDMX);
            oFrmPathDMX.ShowDialog();
        }
        /// <summary>
        /// Close handler that calls tsbDown_Click with 1 instead of the 0 used by the sequence
        /// dialogs.
        /// </summary>
        private void frmPathDMX_FormClosed(object sender, FormClosedEventArgs e)
        {
            tsbDown_Click(1);
        }

        /// <summary>
        /// Refills gridValueTable with 101 curve values for inputs i = 0..100, chosen by
        /// cboFunction. Index 0 is 255*i/100 in integer division, so i = 1 gives 2 and i = 50 gives
        /// 127. Indices 1..8 multiply i by a factor without a cap; factor 2 gives 200 at i = 100.
        /// Indices 9..16 raise i to a power and cap the result at 255. Math.Round rounds halves to
        /// even, so 1.5*5 = 7.5 gives 8 and 1.5*3 = 4.5 gives 4.
        /// </summary>
        private void cboFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
                try
                {
                    // Set while filling so gridValueTable_CellValueChanged ignores each added row.
                    isRead = true;
                    gridValueTable.Rows.Clear();
                    if (cboFunction.SelectedIndex == 0)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            // Column 0 takes RowCount+1 before the add, giving row numbers 1..101.
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            255 * i / 100
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 1)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            Math.Round((double)i*1.2)
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 2)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            Math.Round((double)i*1.5)
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 3)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            Math.Round((double)i*1.7)
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 4)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            Math.Round((double)i*2)
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 5)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            Math.Round((double)i*0.8333333333333334)
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 6)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            Math.Round((double)i*0.6666666666666666)
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 7)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            Math.Round((double)i*0.5882352941176471)
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 8)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            Math.Round((double)i*0.5)
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    //Xn
                    else if (cboFunction.SelectedIndex == 9)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            // Example for the power curves: with exponent 2, i = 10 gives 100 and
                            // i = 16 gives 256, which is capped to 255.
                            var tmp = Math.Round(Math.Pow((double)i, 1.2));
                            if (tmp > 255)
                                tmp = 255;
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            tmp.ToString()
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 10)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var tmp = Math.Round(Math.Pow((double)i, 1.5));
                            if (tmp > 255)
                                tmp = 255;
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            tmp.ToString()
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 11)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var tmp = Math.Round(Math.Pow((double)i, 1.7));
                            if (tmp > 255)
                                tmp = 255;
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            tmp.ToString()
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 12)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var tmp = Math.Round(Math.Pow((double)i, 2));
                            if (tmp > 255)
                                tmp = 255;
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            tmp.ToString()
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 13)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var tmp = Math.Round(Math.Pow((double)i, 0.8333333333333334));
                            if (tmp > 255)
                                tmp = 255;
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            tmp.ToString()
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 14)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var tmp = Math.Round(Math.Pow((double)i, 0.6666666666666666));
                            if (tmp > 255)
                                tmp = 255;
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            tmp.ToString()
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 15)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var tmp = Math.Round(Math.Pow((double)i, 0.5882352941176471));
                            if (tmp > 255)
                                tmp = 255;
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            tmp.ToString()
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                    else if (cboFunction.SelectedIndex == 16)
                    {
                        for (int i = 0; i < 101; i++)
                        {
                            var tmp = Math.Round(Math.Pow((double)i, 0.5));
                            if (tmp > 255)
                                tmp = 255;
                            var array = new object[]
                        {
                            gridValueTable.RowCount + 1,
                            tmp.ToString()
                        };
                            gridValueTable.Rows.Add(array);
                        }
                    }
                }
                catch
                {
                }

            // Reset outside the try so an exception during the fill cannot leave isRead set.
            isRead = false;
            // Called with column 0, so the range-check loop in the handler does nothing and only
            // the curve is rebuilt from the new table.
            gridValueTable_CellValueChanged(gridValueTable, new DataGridViewCellEventArgs(0,0));
        }

        /// <summary>
        /// A new dimming profile triggers tsbDown_Click(0), unless code is filling controls or
        /// nothing is selected.
        /// </summary>
        private void cboDimmingProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (cboDimmingProfile.SelectedIndex < 0)
                return;

            tsbDown_Click(0);
        }

        /// <summary>
        /// Range-checks edited values and redraws picCurve from the whole table. It runs after user
        /// edits, after mouse input on picCurve and after cboFunction fills the table.
        /// </summary>
        private void gridValueTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isRead) return;
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;
            // An empty table has nothing to plot.
            if (gridValueTable.Rows == null || gridValueTable.RowCount == 0)
                return;

            try
            {
                // A cleared cell becomes "0" so the reads below cannot fail on null.
                if (gridValueTable[e.ColumnIndex, e.RowIndex].Value == null)
                    gridValueTable[e.ColumnIndex, e.RowIndex].Value = "0";

                // Range-checks the edited column-1 value to 0..255 and writes it back as an int,
                // once per selected row, only where it differs: Mono raises CellValueChanged for
                // every write, so writing the same value again would call this handler endlessly.
                for (int i = 0; i < gridValueTable.SelectedRows.Count; i++)
                {
                    string strValue = "";
                    switch (e.ColumnIndex)
                    {
                        case 1:
                            // Each selected row's own column-1 value is checked, not the edited
                            // cell's value.
                            strValue = gridValueTable[e.ColumnIndex, gridValueTable.SelectedRows[i].Index].Value.ToString();
                            int intValue = int.Parse(HDLPF.IsNumStringMode(strValue, 0, 255));
                            // int.Equals(object) is true only for a boxed int of the same value. A
                            // cell holding the string "100" is rewritten once as the int 100, and
                            // the event that write raises then finds a match and stops.
                            if (!intValue.Equals(gridValueTable[1, gridValueTable.SelectedRows[i].Index].Value))
                                gridValueTable[1, gridValueTable.SelectedRows[i].Index].Value = intValue;
                            break;
                    }
                }

                // Index 0 of both arrays is unused, with an empty label, so array index n holds
                // table row n.
                float[] arrayValue;
                arrayValue = new float[102];
                for (int i = 1; i <= 101; i++)
                {
                    // Any cell that is not integer text makes Convert.ToInt32 throw, and the catch
                    // then leaves the old image in place.
                    arrayValue[i] = Convert.ToInt32(gridValueTable[1, i-1].Value.ToString());
                }

                string[] arrayIndex;
                arrayIndex = new string[102];
                arrayIndex[0] = "";
                for (int i = 1; i <= 101; i++)
                    arrayIndex[i] = i.ToString();

                // The Y range is fixed to 0..255 instead of being fitted to the data, so curves of
                // different functions share one scale.
                cuv2D = new Curve2D(picCurve.Width, picCurve.Height, arrayValue, arrayIndex);
                cuv2D.fltYMinValue = (float)0;
                cuv2D.fltYMaxValue = (float)255;
                cuv2D.Fit();
                picCurve.Image = cuv2D.CreateImage();
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Maps a click on the curve image to a table row and value. X is clamped to 1..101 and Y
        /// to 0..255, and the value is written as text into row X-1. That write raises
        /// gridValueTable_CellValueChanged, which redraws the curve. Example: a point mapped to X =
        /// 150, Y = -3 sets row 101 (index 100) to "0".
        /// </summary>
        private void picCurve_MouseClick(object sender, MouseEventArgs e)
        {
            Point oPoint = e.Location;
            int intX = cuv2D.GetXValue(e.Location.X);
            int intY = cuv2D.GetYValue(e.Location.Y);

            if (intX > 101)
                intX = 101;
            else
                if (intX < 1)
                intX = 1;
            if (intY > 255)
                intY = 255;
            else
                if (intY < 0)
                intY = 0;
            
            gridValueTable[1, intX-1].Value = intY.ToString();
        }

        /// <summary>
        /// Starts a fresh 1 ms DispatcherTimer. No Tick handler is attached here: the timer's
        /// IsEnabled state marks the button as held for picCurve_MouseMove, and picCurve_MouseUp
        /// stops it.
        /// </summary>
        private void picCurve_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                dispatcherTimer = new DispatcherTimer();
                dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                dispatcherTimer.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// While the button is held, each mouse position sets the table value under it in the same
        /// way as a click, so dragging draws the curve one row at a time.
        /// </summary>
        private void picCurve_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (dispatcherTimer != null)
                {
                    if (dispatcherTimer.IsEnabled)
                    {
                        Point oPoint = e.Location;
                        int intX = cuv2D.GetXValue(e.Location.X);
                        int intY = cuv2D.GetYValue(e.Y);

                        if (intX > 101)
                            intX = 101;
                        else
                            if (intX < 1)
                            intX = 1;
                        if (intY > 255)
                            intY = 255;
                        else
                            if (intY < 0)
                            intY = 0;

                        gridValueTable[1, intX - 1].Value = intY.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ends the drag. If no press has yet created the timer, the null access throws and is
        /// swallowed.
        /// </summary>
        private void picCurve_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                dispatcherTimer.Stop();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the current logic entry from LogicType, LogicLights and the grid at the same
        /// index. The grid row goes last because each call reads CurrentCell.RowIndex again, and
        /// that index moves once the grid row is gone.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvLogicLight.CurrentCell.RowIndex < 0)
                    return;

                oDMX.LogicType.RemoveAt(dgvLogicLight.CurrentCell.RowIndex);
                oDMX.LogicLights.RemoveAt(dgvLogicLight.CurrentCell.RowIndex);
                dgvLogicLight.Rows.RemoveAt(dgvLogicLight.CurrentCell.RowIndex);
                updateLogicID();
                showLogicLight();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renumbers LogicLights IDs 1-based in grid row order. Example: deleting the second of
        /// three entries leaves IDs 1 and 2. If LogicLights is shorter than the grid, the index
        /// error stops the renumbering and is swallowed.
        /// </summary>
        private void updateLogicID()
        {
            try
            {
                for (int i = 0; i < dgvLogicLight.Rows.Count; i++)
                {
                    oDMX.LogicLights[i].ID = (byte)(i + 1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// On the scene tab with txtSceneLight shown, Left and Right step its value by 1 within
        /// 0..100 and then run txtSceneLight_TextChanged. Returning true keeps the focused control
        /// from handling the arrow as well. At 100, Right leaves the value unchanged but still runs
        /// the TextChanged handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (tab1.SelectedTab.Name == "tabScene")
            {
                if (txtSceneLight.Visible)
                {
                    if (keyData == Keys.Left)
                    {
                        if (Convert.ToInt32(txtSceneLight.UserControlText) > 0)
                        {
                            txtSceneLight.UserControlText = (Convert.ToInt32(txtSceneLight.UserControlText) - 1).ToString();
                        }
                        txtSceneLight_TextChanged(null, null);
                        return true; // signal that we've processed this key
                    }
                    if (keyData == Keys.Right)
                    {
                        if (Convert.ToInt32(txtSceneLight.UserControlText) < 100)
                        {
                            txtSceneLight.UserControlText = (Convert.ToInt32(txtSceneLight.UserControlText) + 1).ToString();
                        }
                        txtSceneLight_TextChanged(null, null);
                        return true; // signal that we've processed this key
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Scrolling the channel grid calls setAllVisible(false), as the selection-change handlers
        /// at the end of this class do.
        /// </summary>
        private void DgChns_Scroll(object sender, ScrollEventArgs e)
        {
            setAllVisible(false);
        }

        /// <summary>
        /// Switches displayed levels between two formats. Index 0 rescales each shown value to
        /// round(value*100/255), e.g. 200 gives 20000/255 = 78.4 and shows "78". Index 1 reloads
        /// raw values from oDMX. The conversion to index 0 reads the current grid text, so it
        /// assumes the grid held raw values.
        /// </summary>
        private void cbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reselecting the current format does nothing, so values are not scaled twice.
                if (CurrentFomatIndex == cbFormat.SelectedIndex)
                    return;

                CurrentFomatIndex = cbFormat.SelectedIndex;
                setAllVisible(false);
                // During a read, the new index is recorded and editors hidden, but values are not
                // converted. isRead is then set so the grid handlers ignore the rewrites below.
                if (isRead) return;
                isRead = true;
                if (tab1.SelectedTab == tp1)
                {
                    #region
                    for (int i = 0; i < DgChns.RowCount; i++)
                    {
                        if (cbFormat.SelectedIndex == 0)
                        {
                            string str1 = DgChns[3, i].Value.ToString();
                            string str2 = DgChns[4, i].Value.ToString();
                            string str3 = DgChns[5, i].Value.ToString();

                            int int1 = Convert.ToInt32(str1) * 100;
                            int int2 = Convert.ToInt32(str2) * 100;
                            int int3 = Convert.ToInt32(str3) * 100;

                            double dbl1 = Convert.ToDouble(int1) / 255;
                            double dbl2 = Convert.ToDouble(int2) / 255;
                            double dbl3 = Convert.ToDouble(int3) / 255;

                            DgChns[3, i].Value = Math.Round(dbl1, 0).ToString();
                            DgChns[4, i].Value = Math.Round(dbl2, 0).ToString();
                            DgChns[5, i].Value = Math.Round(dbl3, 0).ToString();
                        }
                        else if (cbFormat.SelectedIndex == 1)
                        {
                            // Raw mode restores columns 3..5 from each channel's MinValue,
                            // MaxValue and MaxLevel, matched by row index.
                            DgChns[3, i].Value = oDMX.Chans[i].MinValue.ToString();
                            DgChns[4, i].Value = oDMX.Chans[i].MaxValue.ToString();
                            DgChns[5, i].Value = oDMX.Chans[i].MaxLevel.ToString();
                        }
                    }
                    #endregion
                }
                else if (tab1.SelectedTab == tabScene)
                {
                    #region 
                    if (cbFormat.SelectedIndex == 0)
                    {
                        // The scene level box is given the range of the chosen format, 0..100 or
                        // 0..255.
                        txtSceneLight.MinValue = 0;
                        txtSceneLight.MaxValue = 100;
                        txtSceneLight.SetMinMax();
                    }
                    else if (cbFormat.SelectedIndex == 1)
                    {
                        txtSceneLight.MinValue = 0;
                        txtSceneLight.MaxValue = 255;
                        txtSceneLight.SetMinMax();
                    }

                    if (cbFormat.SelectedIndex == 0)
                    {
                        for (int i = 0; i < dgScene.RowCount; i++)
                        {
                            if (cbFormat.SelectedIndex == 0)
                            {
                                string str1 = dgScene[2, i].Value.ToString();
                                int int1 = Convert.ToInt32(str1) * 100;
                                double dbl1 = Convert.ToDouble(int1) / 255;
                                dgScene[2, i].Value = Math.Round(dbl1, 0).ToString();
                            }
                        }
                    }
                    else if (cbFormat.SelectedIndex == 1)
                    {
                        // Uses the area chosen in cbScene and the scene at dgvScenes' current row.
                        DMX.Area oArea = oDMX.Areas[cbScene.SelectedIndex];
                        DMX.Scene oScene = oArea.Scen[dgvScenes.CurrentRow.Index];
                        Byte intBagIndex = 0;
                        // Each channel whose zone entry equals the area ID fills the next dgScene
                        // row. Example: zones [1,2,1] with area ID 1 put light[0] in row 0 and
                        // light[2] in row 1.
                        for (int j = 0; j < oDMX.arayZoneChnInfo.Length; j++)
                        {
                            if (oDMX.arayZoneChnInfo[j] == oArea.ID)
                            {
                                string strValue = "0";
                                strValue = oScene.light[j].ToString();
                                dgScene[2, intBagIndex].Value = strValue;
                                intBagIndex++;
                            }
                        }
                    }
                    #endregion
                }
            }
            catch
            {
            }
            // Reset after the try so an exception cannot leave isRead set.
            isRead = false;
        }

        /// <summary>
        /// Selection changes in DgChns, dgvScenes and DgvSeries call setAllVisible(false), as
        /// scrolling DgChns does.
        /// </summary>
        private void DgChns_SelectionChanged(object sender, EventArgs e)
        {
            setAllVisible(false);
        }
        private void dgvScenes_SelectionChanged(object sender, EventArgs e)
        {
            setAllVisible(false);
        }
        /// <summary>
        /// Left empty: selection changes in dgScene do not call setAllVisible.
        /// </summary>
        private void dgScene_SelectionChanged(object sender, EventArgs e)
        {
        }
        private void DgvSeries_SelectionChanged(object sender, EventArgs e)
        {
            setAllVisible(false);
        }
    }
}
