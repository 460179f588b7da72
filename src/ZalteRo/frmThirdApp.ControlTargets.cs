/*
 * Lets the user edit the grid dgvListA, where each row is one control-target command: column 0
 * holds an index, columns 1 and 2 hold the subnet and device, column 3 the target type, and
 * columns 4 to 7 up to four parameters. Clicking a row places floating editors over its cells.
 * Choosing a type then rebuilds the parameter editors for that type and pushes their values back
 * into the cells. Update converts every row into UVCMD.ControlTargets objects and stores the list
 * on the scene chosen in tvAll. Copy and paste move rows through the clipboard or the shared
 * CsConst.RowObj snapshot. New scenes are added as root nodes in tvAll.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        /// <summary>
        /// Rebuilds the parameter editors for the current row after its target type changes. Types
        /// are told apart by comparing cbControlType.Text with text read from the INI "TargetType"
        /// section. Each branch places the editors its type needs over columns 4 to 7 and writes
        /// "N/A" into the columns it leaves unused. Shared steps after the branches write the type
        /// into column 3, pick a combo item and replay the editors' change handlers so the cells
        /// match the editors.
        /// </summary>
        private void cbControlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every editor is hidden first. The Visible checks at the end rely on this reset, so
            // they only act on editors that the chosen branch placed for this type.
            cbPanleControl.Visible = false;
            cbAudioControl.Visible = false;
            cbbox1.Visible = false;
            cbbox2.Visible = false;
            cbbox3.Visible = false;
            cbbox4.Visible = false;
            txtbox1.Visible = false;
            txtbox2.Visible = false;
            txtbox3.Visible = false;
            txtbox4.Visible = false;
            txtSeries.Visible = false;
            uc1.Visible = false;
            uc2.Visible = false;
            ir.Visible = false;

            // Reads dgvListA.CurrentRow rather than a row passed in, so the row being edited must
            // already be current.
            int IRow = dgvListA.CurrentRow.Index;

            string strOLD1 = dgvListA[4, IRow].Value.ToString();
            string strOLD2 = dgvListA[5, IRow].Value.ToString();
            string strOLD3 = dgvListA[6, IRow].Value.ToString();
            string strOLD4 = dgvListA[7, IRow].Value.ToString();

            // Cell text may carry a bracketed suffix after the raw value. For example, "12(Main)"
            // becomes "12", so the editors and the combo item matching below work on the bare
            // value.
            if (strOLD1.Contains("("))
                strOLD1 = strOLD1.Split('(')[0].ToString();
            if (strOLD2.Contains("("))
                strOLD2 = strOLD2.Split('(')[0].ToString();
            if (strOLD3.Contains("("))
                strOLD3 = strOLD3.Split('(')[0].ToString();
            if (strOLD4.Contains("("))
                strOLD4 = strOLD4.Split('(')[0].ToString();

            // For this type no parameter applies, so all four parameter cells become "N/A" and no
            // editor is placed.
            if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00000", ""))
            {
                dgvListA[4, IRow].Value = "N/A";
                dgvListA[5, IRow].Value = "N/A";
                dgvListA[6, IRow].Value = "N/A";
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00001", "") ||
                     cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00002", ""))
            {
                txtbox1.Text = strOLD1;
                RENVETOSysPF.addcontrols(4, IRow, txtbox1, dgvListA);

                txtbox2.Text = strOLD2;
                RENVETOSysPF.addcontrols(5, IRow, txtbox2, dgvListA);

                dgvListA[6, IRow].Value = "N/A";
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00004", "") ||
                     cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", "") ||
                     cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00012", ""))
            {
                txtbox1.Text = strOLD1;
                RENVETOSysPF.addcontrols(4, IRow, txtbox1, dgvListA);
                // Items are cleared before refilling, because cbbox2 is reused by several types
                // and would otherwise keep the choices from the previous type.
                cbbox2.Items.Clear();

                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00004", ""))
                {
                    cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "00034", "")));
                    cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "00035", "")));
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", ""))
                {
                    cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "00036", "")));
                    cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "00037", "")));
                    cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "00038", "")));
                    if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006", ""))
                    {
                        // For this type the three named options are followed by 101 percentage
                        // entries, "0%" through "100%", which gives 104 items in total.
                        int i = 0;
                        while (i <= 100)
                        {
                            cbbox2.Items.Add(i.ToString() + "%");
                            i = i + 1;
                        }
                    }
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00012", ""))
                {
                    // Loads ten choices from the INI keys "00080" through "00089", building each
                    // key by appending the digit i to "0008".
                    int i = 0;
                    while (i < 10)
                    {
                        cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "0008" + i.ToString(), "")));
                        i = i + 1;
                    }
                }
                RENVETOSysPF.addcontrols(5, IRow, cbbox2, dgvListA);

                dgvListA[6, IRow].Value = "N/A";
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""))
            {
                txtbox1.Text = strOLD1;
                RENVETOSysPF.addcontrols(4, IRow, txtbox1, dgvListA);


                txtbox2.Text = strOLD2;
                RENVETOSysPF.addcontrols(5, IRow, txtbox2, dgvListA);

                // The third cell must have the form "a:b" with both parts numeric in 0 to 255
                // before it is passed to GetTimeFromString. Text without a colon, or with a part
                // outside that range, resets the editor to "0:0".
                if (!strOLD3.Contains(":"))
                    txtSeries.UserControlText = "0:0";
                else if (HDLPF.IsRightNumStringMode(strOLD3.Split(':')[0].ToString(), 0, 255) && HDLPF.IsRightNumStringMode(strOLD3.Split(':')[1].ToString(), 0, 255))
                    txtSeries.UserControlText = HDLPF.GetTimeFromString(strOLD3, ':');
                else
                    txtSeries.UserControlText = "0:0";
                RENVETOSysPF.addcontrols(6, IRow, txtSeries, dgvListA);
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00007", ""))
            {
                cbbox1.Items.Clear();
                cbbox1.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "00041", "")));
                cbbox1.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "99862", "")));
                cbbox1.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "99863", "")));
                RENVETOSysPF.addcontrols(4, IRow, cbbox1, dgvListA);

                txtbox2.Text = strOLD2;
                RENVETOSysPF.addcontrols(5, IRow, txtbox2, dgvListA);
                dgvListA[6, IRow].Value = "N/A";
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00008", ""))
            {
                // This type edits only column 4 through cbPanleControl and leaves columns 5 and 6
                // as they were. Its selection is restored further down from strOLD1.
                RENVETOSysPF.addcontrols(4, IRow, cbPanleControl, dgvListA);
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00010", "") ||
                     cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00011", ""))
            {
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00010", ""))
                {
                    // For this type column 4 gets a fixed INI text rather than an editor, and only
                    // column 5 stays editable.
                    dgvListA[4, IRow].Value = CsConst.mstrINIDefault.IniReadValue("Public", "99919", "");
                    dgvListA[6, IRow].Value = "N/A";
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00011", ""))
                {
                    // For this type column 6 gets the same "a:b" editor as type 00005, with the
                    // same fallback to "0:0".
                    dgvListA[4, IRow].Value = CsConst.mstrINIDefault.IniReadValue("Public", "99920", "");
                    if (!strOLD3.Contains(":"))
                        txtSeries.UserControlText = "0:0";
                    else if (HDLPF.IsRightNumStringMode(strOLD3.Split(':')[0].ToString(), 0, 255) && HDLPF.IsRightNumStringMode(strOLD3.Split(':')[1].ToString(), 0, 255))
                        txtSeries.UserControlText = HDLPF.GetTimeFromString(strOLD3, ':');
                    else
                        txtSeries.UserControlText = "0:0";
                    RENVETOSysPF.addcontrols(6, IRow, txtSeries, dgvListA);
                }

                txtbox2.Text = strOLD2;
                RENVETOSysPF.addcontrols(5, IRow, txtbox2, dgvListA);
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00013", ""))
            {
                // Like the panel branch, this type uses cbAudioControl over column 4 and leaves
                // columns 5 and 6 untouched.
                RENVETOSysPF.addcontrols(4, IRow, cbAudioControl, dgvListA);
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00003", ""))
            {
                txtbox1.Text = strOLD1;
                RENVETOSysPF.addcontrols(4, IRow, txtbox1, dgvListA);
                cbbox2.Items.Clear();
                cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "00034", "")));
                cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "00035", "")));
                RENVETOSysPF.addcontrols(5, IRow, cbbox2, dgvListA);

                dgvListA[6, IRow].Value = "N/A";
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00014", ""))
            {
                // Each side of "a/b" is normalised through IsNumStringMode with the range 0 to 255
                // and then rejoined. A value without a slash resets the editor to "0/0".
                if (strOLD1.Contains("/"))
                {
                    strOLD1 = HDLPF.IsNumStringMode(strOLD1.Split('/')[0].ToString(), 0, 255) + "/" + HDLPF.IsNumStringMode(strOLD1.Split('/')[1].ToString(), 0, 255);
                    uc1.Text = strOLD1;
                }
                else
                {
                    uc1.Text = "0/0";
                }
                RENVETOSysPF.addcontrols(4, IRow, uc1, dgvListA);

                if (strOLD2.Contains("/"))
                {
                    strOLD2 = HDLPF.IsNumStringMode(strOLD2.Split('/')[0].ToString(), 0, 255) + "/" + HDLPF.IsNumStringMode(strOLD2.Split('/')[1].ToString(), 0, 255);
                    uc2.Text = strOLD2;
                }
                else
                {
                    uc2.Text = "0/0";
                }
                RENVETOSysPF.addcontrols(5, IRow, uc2, dgvListA);
                dgvListA[6, IRow].Value = "N/A";
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00015", ""))
            {
                txtbox1.Text = strOLD1;
                RENVETOSysPF.addcontrols(4, IRow, txtbox1, dgvListA);
                cbbox2.Items.Clear();
                cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "00041", "")));
                cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "99821", "")));
                cbbox2.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "99822", "")));
                RENVETOSysPF.addcontrols(5, IRow, cbbox2, dgvListA);
                dgvListA[6, IRow].Value = "N/A";
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00018", ""))
            {
                txtbox1.Text = strOLD1;
                RENVETOSysPF.addcontrols(4, IRow, txtbox1, dgvListA);


                txtbox2.Text = strOLD2;
                RENVETOSysPF.addcontrols(5, IRow, txtbox2, dgvListA);

                // The third cell is passed through IsNumStringMode with the range 0 to 255 before
                // it reaches the ir editor.
                ir.Text = HDLPF.IsNumStringMode(strOLD3, 0, 255);
                RENVETOSysPF.addcontrols(6, IRow, ir, dgvListA);
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019", ""))
            {
                // This is the only type that uses all four text boxes, so it is the only one that
                // writes no "N/A".
                txtbox1.Text = strOLD1;
                RENVETOSysPF.addcontrols(4, IRow, txtbox1, dgvListA);

                txtbox2.Text = strOLD2;
                RENVETOSysPF.addcontrols(5, IRow, txtbox2, dgvListA);

                txtbox3.Text = strOLD3;
                RENVETOSysPF.addcontrols(6, IRow, txtbox3, dgvListA);

                txtbox4.Text = strOLD4;
                RENVETOSysPF.addcontrols(7, IRow, txtbox4, dgvListA);
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00020", ""))
            {
                txtbox1.Text = strOLD1;
                RENVETOSysPF.addcontrols(4, IRow, txtbox1, dgvListA);

                txtbox2.Text = strOLD2;
                RENVETOSysPF.addcontrols(5, IRow, txtbox2, dgvListA);

                dgvListA[6, IRow].Value = "N/A";
                dgvListA[7, IRow].Value = "N/A";
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021", ""))
            {
                // This type places only cbbox1 over column 4 and writes no "N/A", so columns 5 to
                // 7 keep their previous text.
                cbbox1.Items.Clear();
                cbbox1.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "99642", "")));
                cbbox1.Items.Add((CsConst.mstrINIDefault.IniReadValue("Public", "99643", "")));
                RENVETOSysPF.addcontrols(4, IRow, cbbox1, dgvListA);
            }
            // The type is written into column 3 after the branches. So for every type, the row's
            // type cell holds the combo box text once this handler ends.
            dgvListA[3, IRow].Value = cbControlType.Text;

            // Each visible combo box keeps the old cell value when that value is one of its items.
            // Otherwise it falls back to its first item, so a type change never leaves it without
            // a selection.
            if (cbbox1.Visible && cbbox1.Items.Count > 0)
            {
                if (!cbbox1.Items.Contains(strOLD1))
                    cbbox1.SelectedIndex = 0;
                else
                    cbbox1.Text = strOLD1;
            }
            if (cbbox2.Visible && cbbox2.Items.Count > 0)
            {
                if (!cbbox2.Items.Contains(strOLD2))
                    cbbox2.SelectedIndex = 0;
                else
                    cbbox2.Text = strOLD2;
            }
            if (cbbox3.Visible && cbbox3.Items.Count > 0)
            {
                if (!cbbox3.Items.Contains(strOLD3))
                    cbbox3.SelectedIndex = 0;
                else
                    cbbox3.Text = strOLD3;
            }
            if (cbbox4.Visible && cbbox4.Items.Count > 0)
            {
                if (!cbbox4.Items.Contains(strOLD4))
                    cbbox4.SelectedIndex = 0;
                else
                    cbbox4.Text = strOLD4;
            }
            if (cbPanleControl.Visible && cbPanleControl.Items.Count > 0)
            {
                if (!cbPanleControl.Items.Contains(strOLD1))
                    cbPanleControl.SelectedIndex = 0;
                else
                    cbPanleControl.Text = strOLD1;
            }
            if (cbAudioControl.Visible && cbAudioControl.Items.Count > 0)
            {
                if (!cbAudioControl.Items.Contains(strOLD1))
                    cbAudioControl.SelectedIndex = 0;
                else
                    cbAudioControl.Text = strOLD1;
            }

            // The change handlers are called directly with null arguments to copy each visible
            // editor's current value into its cell. The handlers must therefore not depend on
            // sender or e.
            if (txtbox1.Visible)
                txtbox1_TextChanged(null, null);
            if (txtbox2.Visible)
                txtbox2_TextChanged(null, null);
            if (txtbox3.Visible)
                txtbox3_TextChanged(null, null);
            if (txtbox4.Visible)
                txtbox4_TextChanged(null, null);

            if (txtSeries.Visible)
                txtSeries_TextChanged(null, null);

            if (cbbox1.Visible)
                cbbox1_SelectedIndexChanged(null, null);
            if (cbbox2.Visible)
                cbbox2_SelectedIndexChanged(null, null);
            if (cbbox3.Visible)
                cbbox3_SelectedIndexChanged(null, null);
            if (cbbox4.Visible)
                cbbox4_SelectedIndexChanged(null, null);


            if (cbPanleControl.Visible)
                cbPanleControl_SelectedIndexChanged(null, null);
            if (cbAudioControl.Visible)
                cbAudioControl_SelectedIndexChanged(null, null);

            if (uc1.Visible)
                uc1_UserControlValueChanged(null, null);
            if (uc2.Visible)
                uc2_UserControlValueChanged(null, null);

            // The multi-row update runs only while the type combo box has focus, which ties it to
            // a change made in that control.
            if (cbControlType.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvListA[3, IRow].Value.ToString(), 3, dgvListA);
        }
        /// <summary>
        /// Shows or hides every floating editor at once. Actions that change rows or save them call
        /// it with false first, so no editor stays over a cell whose row has changed.
        /// </summary>
        private void setAllControlVisible(bool TF)
        {
            txtSub.Visible = TF;
            txtDev.Visible = TF;
            cbControlType.Visible = TF;
            cbbox1.Visible = TF;
            cbbox2.Visible = TF;
            cbbox3.Visible = TF;
            cbbox4.Visible = TF;
            txtbox1.Visible = TF;
            txtbox2.Visible = TF;
            txtbox3.Visible = TF;
            txtbox4.Visible = TF;
            txtSeries.Visible = TF;
            cbPanleControl.Visible = TF;
            cbAudioControl.Visible = TF;
            uc1.Visible = TF;
            uc2.Visible = TF;
            ir.Visible = TF;
        }
        /// <summary>
        /// Appends as many default rows as the number typed into txtFrm, and returns without change
        /// if that text is empty or not numeric. Each row gets subnet 1, device 1, type code 89,
        /// Param1 set to its position and Param2 set to 100. For example, 3 gives rows whose Param1
        /// values are 1, 2 and 3.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            if (txtFrm.Text == null || txtFrm.Text == "")
                return;
            if (!RENVETOSysPF.IsNumeric(txtFrm.Text.ToString()))
                return;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                int iCountBtn = Convert.ToInt32(txtFrm.Text.ToString());
                for (int i = 0; i < iCountBtn; i++)
                {
                    UVCMD.ControlTargets oCmd = new UVCMD.ControlTargets();
                    oCmd.SubnetID = 1;
                    oCmd.DeviceID = 1;
                    oCmd.Type = 89;
                    // The cast to byte wraps past 255, so the 256th row gets Param1 0.
                    oCmd.Param1 = (byte)(i + 1);
                    oCmd.Param2 = 100;
                    DisplayCMDToDataGrid(oCmd);
                }
            }
            catch { }

            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Turns one command into a display row. The numeric type becomes its mode text, SetParams
        /// rewrites the four parameter strings for mywdDevicerType, and the row index comes from
        /// GetIndexFromBuffers.
        /// </summary>
        private void DisplayCMDToDataGrid(UVCMD.ControlTargets oCmd)
        {
            try
            {
                string typeMode = "";
                typeMode = ButtonControlType.ConvertorKeyModeToPublicModeGroup(oCmd.Type);

                string strID = "0";
                string strSub = "0";
                string strDev = "0";
                string strData1 = "0";

                strID = oCmd.Param1.ToString();
                strSub = oCmd.Param2.ToString();
                strDev = oCmd.Param3.ToString();
                strData1 = oCmd.Param4.ToString();
                RENVETOSysPF.SetParams(ref typeMode, ref strID, ref strSub, ref strDev, ref strData1,
                    mywdDevicerType);

                byte maxID = RENVETOSysPF.GetIndexFromBuffers(dgvListA, 0, 0);

                // The order of this array fixes the column layout: 0 index, 1 subnet, 2 device, 3
                // type, 4 to 7 parameters. GetReadyCMDDataFromDataGrid and paste_Click read the
                // same layout.
                object[] o = { maxID.ToString(), oCmd.SubnetID.ToString(), oCmd.DeviceID, typeMode, strID, strSub,
				                strDev, strData1};
                dgvListA.Rows.Add(o);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the grid as the command list of the scene selected in tvAll. Which object receives
        /// it depends on the node level and icon: level 0 with image 1 is a project scene, and
        /// level 1 with image 24 or 25 is a RoomScene or SpecialScene remark and CMD. The node's
        /// text is then set to tbTemplates.Text.
        /// </summary>
        private void btnUpdateA_Click(object sender, EventArgs e)
        {
            try
            {
                // Hides the editors before conversion, so each row's cells are read from their
                // committed values.
                setAllControlVisible(false);
                ConvertorCommandListFromDatagridviewToPublicList(ref TempCMDGroup);
                // The converter swallows exceptions, so a failing row stops it early with a
                // shorter list. The count check then skips saving, so a partly converted list is
                // never stored.
                if (TempCMDGroup.Count != dgvListA.RowCount)
                    return;
                if (tvAll.SelectedNode.Level == 0 && tvAll.SelectedNode.ImageIndex == 1)
                {
                    FoundSceneID(tvAll.SelectedNode);
                    myProjectList[0].ScenesList[iSceneID].Name = tbTemplates.Text;
                    // The scene keeps a reference to TempCMDGroup. Because the converter builds a
                    // new list on every call, a later update does not refill the list this scene
                    // holds.
                    myProjectList[0].ScenesList[iSceneID].GpCMD = TempCMDGroup;
                }
                else if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode.ImageIndex == 24 && CurrentDevice is RoomScene)
                {
                    (CurrentDevice as RoomScene).remark = tbTemplates.Text;
                    (CurrentDevice as RoomScene).CMD = TempCMDGroup;
                }
                else if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode.ImageIndex == 25 && CurrentDevice is SpecialScene)
                {
                    (CurrentDevice as SpecialScene).remark = tbTemplates.Text;
                    (CurrentDevice as SpecialScene).CMD = TempCMDGroup;
                }

                tvAll.SelectedNode.Text = tbTemplates.Text;
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds TmpGroup from scratch with one command per grid row, in row order. An empty
        /// grid yields an empty list, not null.
        /// </summary>
        private void ConvertorCommandListFromDatagridviewToPublicList(ref List<UVCMD.ControlTargets> TmpGroup)
        {
            try
            {
                TmpGroup = new List<UVCMD.ControlTargets>();
                if (dgvListA.Rows == null || dgvListA.Rows.Count == 0)
                    return;
                for (int i = 0; i < dgvListA.RowCount; i++)
                {
                    // GetReadyCMDDataFromDataGrid stores its result in the TempCMD field as a side
                    // effect. That call must come before TempCMD is added, or the previous row's
                    // command would be added again.
                    byte[] Datas = GetReadyCMDDataFromDataGrid(i);
                    TmpGroup.Add(TempCMD);
                }
            }
            catch { }
        }
        /// <summary>
        /// Builds the nine-byte command for row i and sets TempCMD from it. Byte 1 is the row
        /// index, used only when column 0 is numeric and otherwise left 0. Byte 2 is the type code
        /// converted from the column 3 text. Bytes 3 to 8, subnet, device and four parameters, come
        /// from RENVETOSysPF.GetReadyCMDDataFromDataGrid.
        /// </summary>
        private byte[] GetReadyCMDDataFromDataGrid(int i)
        {
            byte[] Datas = new byte[9];
            Datas[0] = 0;

            if (RENVETOSysPF.IsNumeric(dgvListA[0, i].Value.ToString()))
            {
                Datas[1] = Convert.ToByte(dgvListA[0, i].Value.ToString());
            }

            // Convert.ToByte throws for subnet or device text outside 0 to 255 or not numeric. The
            // exception ends conversion at this row.
            Datas[3] = Convert.ToByte(dgvListA[1, i].Value.ToString());
            Datas[4] = Convert.ToByte(dgvListA[2, i].Value.ToString());

            Datas[2] = ButtonControlType.ConvertorKeyControlTypeToPublicModeGroup(dgvListA[3, i].Value.ToString());

            string strOLD1 = dgvListA[4, i].Value.ToString();
            string strOLD2 = dgvListA[5, i].Value.ToString();
            string strOLD3 = dgvListA[6, i].Value.ToString();

            // An empty parameter 4 cell is given "" before ToString is called on it.
            if (dgvListA[7, i].Value == null)
                dgvListA[7, i].Value = "";
            string strOLD4 = dgvListA[7, i].Value.ToString();

            if (strOLD1.Contains("("))
                strOLD1 = strOLD1.Split('(')[0].ToString();
            if (strOLD2.Contains("("))
                strOLD2 = strOLD2.Split('(')[0].ToString();
            if (strOLD3.Contains("("))
                strOLD3 = strOLD3.Split('(')[0].ToString();
            if (strOLD4.Contains("("))
                strOLD4 = strOLD4.Split('(')[0].ToString();

            byte[] DataCtrl;
            DataCtrl = RENVETOSysPF.GetReadyCMDDataFromDataGrid(dgvListA, i, mywdDevicerType);
            // These bytes overwrite the subnet and device read from columns 1 and 2 above, so the
            // command takes bytes 3 to 8 from RENVETOSysPF.
            Datas[3] = DataCtrl[3];
            Datas[4] = DataCtrl[4];
            Datas[5] = DataCtrl[5];
            Datas[6] = DataCtrl[6];
            Datas[7] = DataCtrl[7];
            Datas[8] = DataCtrl[8];

            TempCMD = new UVCMD.ControlTargets();
            TempCMD.ID = Datas[1];
            TempCMD.Type = Datas[2];
            TempCMD.SubnetID = Datas[3];
            TempCMD.DeviceID = Datas[4];
            TempCMD.Param1 = Datas[5];
            TempCMD.Param2 = Datas[6];
            TempCMD.Param3 = Datas[7];
            TempCMD.Param4 = Datas[8];

            return Datas;
        }
        /// <summary>
        /// Places the subnet, device and type editors over the clicked row. Clicks on the header
        /// row, with RowIndex -1, only hide the editors.
        /// </summary>
        private void dgvListA_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                setAllControlVisible(false);
                if (e.RowIndex < 0)
                    return;
                txtSub.Text = dgvListA[1, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(1, e.RowIndex, txtSub, dgvListA);
                txtDev.Text = dgvListA[2, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(2, e.RowIndex, txtDev, dgvListA);
                cbControlType.Text = dgvListA[3, e.RowIndex].Value.ToString();
                RENVETOSysPF.addcontrols(3, e.RowIndex, cbControlType, dgvListA);

                // Replaying the handlers in this order syncs subnet and device first. The type
                // handler then rebuilds the parameter editors for the row's current type.
                txtSub_TextChanged(txtSub, null);
                txtDev_TextChanged(txtDev, null);
                cbControlType_SelectedIndexChanged(cbControlType, null);
            }
            catch
            { }
        }
        private void dgvListA_DragDrop(object sender, DragEventArgs e)
        {

        }
        private void dgvListA_DragEnter(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Saves all eight cell texts of every selected row into CsConst.RowObj, in grid order
        /// rather than selection order, and also copies the grid to the clipboard. Nothing is
        /// copied when the grid is empty or no row is selected.
        /// </summary>
        private void copy_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvListA.RowCount <= 0)
                {
                    return;
                }
                if (dgvListA.SelectedRows.Count <= 0)
                {
                    return;
                }
                setAllControlVisible(false);
                CsConst.RowObj = new List<Object[]>();
                for (int i = 0; i < dgvListA.Rows.Count; i++)
                {
                    if (dgvListA.Rows[i].Selected == true)
                    {
                        object[] O = { dgvListA.Rows[i].Cells[0].Value.ToString(),
										dgvListA.Rows[i].Cells[1].Value.ToString(),
										dgvListA.Rows[i].Cells[2].Value.ToString(),
										dgvListA.Rows[i].Cells[3].Value.ToString(),
										dgvListA.Rows[i].Cells[4].Value.ToString(),
										dgvListA.Rows[i].Cells[5].Value.ToString(),
										dgvListA.Rows[i].Cells[6].Value.ToString(),
										dgvListA.Rows[i].Cells[7].Value.ToString()};

                        CsConst.RowObj.Add(O);
                    }
                }
                RENVETOSysPF.CopyDataGridViewToClipboard(dgvListA);
            }
            catch
            { }
        }
        /// <summary>
        /// Paste uses clipboard text when there is any. The CsConst.RowObj snapshot is used only
        /// when the clipboard holds no text, and then only when the grid has rows and at least one
        /// is selected.
        /// </summary>
        private void paste_Click(object sender, EventArgs e)
        {
            try
            {
                setAllControlVisible(false);
                string clipText = Clipboard.GetText();
                if (!String.IsNullOrEmpty(clipText))
                {
                    RENVETOSysPF.PasteFromClipboardToDataGridView(dgvListA);
                    return;
                }
                if (CsConst.RowObj == null || CsConst.RowObj.Count <= 0)
                {
                    return;
                }
                if (dgvListA.RowCount <= 0)
                {
                    return;
                }
                if (dgvListA.SelectedRows.Count <= 0)
                {
                    return;
                }
                // j1 is the first selected row in grid order. j2 ends up as the row after the last
                // overwritten row and is where the fill step below starts.
                int j1 = 0;
                int j2 = 0;
                for (int j = 0; j < dgvListA.RowCount; j++)
                {
                    if (dgvListA.Rows[j].Selected == true)
                    {
                        j1 = j;
                        break;
                    }
                }

                // Copied rows overwrite columns 1 to 7 from j1 onward, and each row keeps its own
                // index in column 0. Copied rows that run past the end are appended with index one
                // more than the last row's index. For example, with 5 rows, j1 at 3 and 3 copied
                // rows, rows 3 and 4 are overwritten and one row is appended.
                for (int j = 0; j < CsConst.RowObj.Count; j++)
                {
                    if (j1 + j < dgvListA.RowCount)
                    {
                        j2 = j1 + j + 1;
                        for (int m = 1; m <= 7; m++)
                        {
                            dgvListA.Rows[j1 + j].Cells[m].Value = CsConst.RowObj[j][m];
                        }
                    }
                    else
                    {
                        // The last row's column 0 must parse as an integer here. If it does not,
                        // the catch ends the paste after the rows already written.
                        int iMax = Convert.ToInt32(dgvListA[0, dgvListA.RowCount - 1].Value.ToString());
                        object[] O = { ((iMax + 1).ToString()),
										CsConst.RowObj[j][1],
										CsConst.RowObj[j][2],
										CsConst.RowObj[j][3],
										CsConst.RowObj[j][4],
										CsConst.RowObj[j][5],
										CsConst.RowObj[j][6],
										CsConst.RowObj[j][7]};
                        dgvListA.Rows.Add(O);
                    }
                }
                // When more rows are selected than were copied, the extra rows are filled with the
                // first copied row. For example, with 4 selected rows starting at row 0 and 1
                // copied row, row 0 is overwritten and rows 1 to 3 get copies of it.
                if (dgvListA.SelectedRows.Count > CsConst.RowObj.Count)
                {
                    for (int j = 0; j < dgvListA.SelectedRows.Count - CsConst.RowObj.Count; j++)
                    {
                        if (j2 + j < dgvListA.RowCount)
                        {
                            for (int m = 1; m <= 7; m++)
                            {
                                dgvListA.Rows[j2 + j].Cells[m].Value = CsConst.RowObj[0][m];
                            }
                        }
                    }
                }
                dgvListA.Refresh();
            }
            catch
            { }
        }

        /// <summary>
        /// Renames the selected scene while the user types, using the same node level and icon
        /// routing as btnUpdateA_Click but without touching commands. The tree node's text is
        /// updated in every case.
        /// </summary>
        private void tbTemplates_TextChanged(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode.Level == 0 && tvAll.SelectedNode.ImageIndex == 1)
            {
                FoundSceneID(tvAll.SelectedNode);
                myProjectList[0].ScenesList[iSceneID].Name = tbTemplates.Text;
            }
            else if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode.ImageIndex == 24 && CurrentDevice is RoomScene)
            {
                (CurrentDevice as RoomScene).remark = tbTemplates.Text;
            }
            else if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode.ImageIndex == 25 && CurrentDevice is SpecialScene)
            {
                (CurrentDevice as SpecialScene).remark = tbTemplates.Text;
            }
            tvAll.SelectedNode.Text = tbTemplates.Text;
        }
        /// <summary>
        /// Adds a new project-level scene named after the count. With 2 existing scenes it becomes
        /// "Scene3", with ID 3 and the node Tag "3". If no project exists, one is created, with its
        /// room and scene lists initialised.
        /// </summary>
        private void btnAddScene_Click(object sender, EventArgs e)
        {
            try
            {
                setAllControlVisible(false);
                ControlTemplates oControlTemplate = new ControlTemplates();
                int iSceneCount = 0;
                if (myProjectList != null && myProjectList.Count > 0 && myProjectList[0].ScenesList != null)
                    iSceneCount = myProjectList[0].ScenesList.Count;
                oControlTemplate.Name = "Scene" + (iSceneCount + 1);
                oControlTemplate.ID = iSceneCount + 1;

                oControlTemplate.isSelected = true;
                if (oControlTemplate != null)
                {
                    ProjectInformation oProj = null;
                    if (myProjectList == null || myProjectList.Count == 0)
                    {
                        myProjectList = new List<ProjectInformation>();
                        oProj = new ProjectInformation();
                    }
                    else
                    {
                        oProj = myProjectList[0];
                    }
                    if (oProj.RoomsList == null)
                        oProj.RoomsList = new List<RoomInformation>();
                    if (oProj.ScenesList == null)
                        oProj.ScenesList = new List<ControlTemplates>();

                    // The scene is added to the project's list before the project is put into
                    // myProjectList, so both a new project and an existing one end up holding it.
                    oProj.ScenesList.Add(oControlTemplate);
                    if (myProjectList == null || myProjectList.Count == 0)
                    {
                        myProjectList.Add(oProj);
                    }
                    else
                    {
                        myProjectList[0] = oProj;
                    }

                    TreeNode o = new TreeNode();
                    o.Text = oControlTemplate.Name;
                    o.Tag = oControlTemplate.ID.ToString();
                    // Image index 1 on a root node is the combination that btnUpdateA_Click and
                    // tbTemplates_TextChanged check for project scenes. Without it the new node
                    // could not be saved or renamed.
                    o.ImageIndex = 1;
                    o.SelectedImageIndex = 1;

                    tvAll.Nodes.Add(o);
                }
            }
            catch { }
        }
    }
}
