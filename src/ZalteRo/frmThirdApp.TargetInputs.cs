/*
 * Keeps the editor controls shown over grid dgvListA in step with the cells of its current row:
 * each handler reads the value from its control, normalizes it, and writes it to one column, often
 * with a label in parentheses read from the INI "public" section. The text of cbControlType, and
 * for some types cbPanleControl or cbAudioControl, chooses the numeric bounds, the label and which
 * editors stay visible. Before reuse, the labels are stripped from the cell text by cutting at the
 * first "(". cbbox1 and cbbox2 first hide their dependent editors, then show and seed the ones the
 * chosen type needs, then call those editors' handlers directly, so a change cascades from cbbox1
 * to cbbox2 to cbbox3 or txtbox3. Each handler ends by passing the written cell to
 * RENVETOSysPF.ModifyMultilinesIfNeeds, but only while its own control has focus, so cascaded
 * calls do not trigger that step.
 */
using System;
using System.Drawing.Text;
using System.Windows.Forms;
namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        #region Action
        /// <summary>
        /// Writes txtbox2's value into the irControlStatus cell of the current row. The bounds and
        /// label depend on the target type and, for two types, on a second combo box.
        /// </summary>
        private void txtbox2_TextChanged(object sender, EventArgs e)
        {
            // Both guards come before any cell access, so the handler leaves the grid untouched
            // when there is no usable current row.
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            var iRow = dgvListA.CurrentRow.Index;
            // The box can hold a labelled value copied from a cell. Only the part before the first
            // "(" is passed on for checking, so "25(label)" becomes "25".
            var selected_value = txtbox2.Text;
            if (selected_value.Contains("(")) selected_value = selected_value.Split('(')[0].ToString();
            // An empty box skips normalization and leaves the cell as it was. The Multiple View
            // step below still runs with the cell's existing text.
            if (txtbox2.Text.Length > 0)
            {
                // Types 00001, 00010 and 00020 share the 0 to 255 bounds and one label. Any type
                // that matches no branch leaves the cell unchanged.
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00001")
                    || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00010")
                    || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00020"))
                {
                    // Setting Text inside its own TextChanged handler raises the event again when
                    // the text differs, so this handler re-runs with the value it just wrote.
                    txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 0, 255); //0-255
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99841") + ")"; //Close Scene
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00002"))
                {
                    txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 0, 99); //0-99
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99842") + ")"; //Close Set
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005")
                    || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00011")) //Curtain Control Type
                {
                    txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 0, 100); //0-100
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00011")  + ")";
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00007")) //Floor Heating Type
                {
                    // Here the lower bound is 1, not 0, so this type uses the bounds 1 to 99.
                    txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 1, 99);
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99864") + ")"; //Target Value
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00008")) //Panel Type
                {
                    // Under the panel type the bounds and label follow cbPanleControl. Panel
                    // control types not listed here leave the cell unchanged.
                    if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00003") 
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00004"))
                    {
                        txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 0, 100); //0-100
                        dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860") + ")"; //BrightValue
                    }
                    else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00023")
                        || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00024"))
                    {
                        // These four panel control types store the bare number in the cell, with
                        // no label suffix.
                        txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 1, 255); //1-255
                        dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text;
                    }
                    else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00029"))
                    {
                        txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 0, 255); //0-255
                        dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99823") + ")"; //Dim Luminance
                    }
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00013")) //Audio Type
                {
                    // For the audio type only the sixth entry of cbAudioControl (index 5) takes a
                    // typed value. The other audio entries are handled by
                    // cbbox2_SelectedIndexChanged.
                    if (cbAudioControl.SelectedIndex == 5)
                    {
                        txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 0, 255); //0-255
                        dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00046") + ")"; //Universe id
                    }
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00018")) //RGB Type
                {
                    txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 0, 255); //0-255
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99834") + ")"; //PWM Value
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019")) //Heating Type
                {
                    txtbox2.Text = HDLPF.IsNumStringMode(selected_value, 1, 4); //1-4
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = txtbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99645") + ")"; //Current Gear
                }
                // Rewriting Text moves the caret, so it is put back after the last character to
                // let typing continue at the end.
                txtbox2.SelectionStart = txtbox2.Text.Length;
            }
            //Multiple View
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;
            // Reads the value back from the cell, not from the box, so the same text is passed on
            // even when the type matched no branch above.
            var _selected_value = dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value.ToString() ?? "N/A";
            // The focus check limits this step to user edits. The step is skipped when another
            // handler changes the text in code.
            if(txtbox2.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(_selected_value, (int)dgvColumnNName.irControlStatus, dgvListA);
        }
        /// <summary>
        /// Mirrors txtbox2_TextChanged, but for the NoControKey column. Its type grouping differs:
        /// 00002 shares the 1 to 48 branch here, while 00010 has no branch in this handler.
        /// </summary>
        private void txtbox1_TextChanged(object sender, EventArgs e)
        {
            // Same guards as the other handlers: without a valid current row, nothing is read or
            // written.
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            var iRow = dgvListA.CurrentRow.Index;
            var selected_value = txtbox1.Text;
            // Strips any "(label)" suffix, so a value copied from a cell, such as "17(label)", is
            // checked as "17".
            if (selected_value.Contains("(")) selected_value = selected_value.Split('(')[0].ToString();
            if (txtbox1.Text.Length > 0)
            {
                // Types 00001, 00002 and 00020 take bounds 1 to 48 and label 99840. Types 00012
                // and 00015 reuse that label with narrower bounds.
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00001")
                    || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00002")
                    || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00020"))
                {
                    // When the result differs from the typed text, assigning it raises this
                    // handler again with the new text.
                    txtbox1.Text = HDLPF.IsNumStringMode(selected_value, 1, 48); //1-48
                    dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840") + ")"; 
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00003"))
                {
                    // Types 00003 and 00004 share label 99843. 00003 accepts 0 to 255, and 00004
                    // starts at 1.
                    txtbox1.Text = HDLPF.IsNumStringMode(selected_value, 0, 255); //0-255
                    dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99843") + ")"; //Areas
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00004"))
                {
                    txtbox1.Text = HDLPF.IsNumStringMode(selected_value, 1, 255); //1-255
                    dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99843") + ")"; //Areas
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005")) //The dimmable Type
                {
                    // The bounds here are 1 to 240, not the 1 to 255 used by the neighbouring
                    // branches.
                    txtbox1.Text = HDLPF.IsNumStringMode(selected_value, 1, 240); //1-240
                    dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912") + ")"; //DMX Channel
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006")) 
                {
                    // Type 00006 uses bounds 1 to 255 with label 99844.
                    // cbbox2_SelectedIndexChanged also writes "17" into this box for this type.
                    txtbox1.Text = HDLPF.IsNumStringMode(selected_value, 1, 255); //1-255
                    dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99844") + ")"; //Floor Heating Number
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00012")) //Floor Heating Type
                {
                    // Type 00012 narrows the key number to the bounds 1 to 8.
                    txtbox1.Text = HDLPF.IsNumStringMode(selected_value, 1, 8); //1-8
                    dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840") + ")"; //Key
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00015")) //Panel Type
                {
                    // Type 00015 narrows the key number to the bounds 1 to 7.
                    txtbox1.Text = HDLPF.IsNumStringMode(selected_value, 1, 7); //1-7
                    dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99840") + ")"; //Key
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019")) //Heating Type
                {
                    // Type 00019 allows 0 to 255 here, while txtbox2 limits the same type to 1 to
                    // 4.
                    txtbox1.Text = HDLPF.IsNumStringMode(selected_value, 0, 255); //0-255
                    dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99646") + ")"; //Temp Sensor
                }
                else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00018")) //RGB Type
                {
                    txtbox1.Text = HDLPF.IsNumStringMode(selected_value, 0, 255); //0-255
                    dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = txtbox1.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99921") + ")"; //RGB Line
                }
                // Keeps the caret at the end after the text may have been rewritten.
                txtbox1.SelectionStart = txtbox1.Text.Length;
            }
            //Multiple View
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;
            // The value passed on is read back from the NoControKey cell, so it includes the label
            // suffix when one was added.
            var _selected_value = dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value.ToString() ?? "N/A";
            // Runs only when the user edits the box. The call from cbbox2_SelectedIndexChanged
            // with null arguments reaches here while another control has focus, so nothing is
            // passed on then.
            if (txtbox1.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(_selected_value, (int)dgvColumnNName.NoControKey, dgvListA);
        }
        /// <summary>
        /// Writes the device number from txtDev into the Dev column, using the bounds 0 to 254 and
        /// no label.
        /// </summary>
        private void txtDev_TextChanged(object sender, EventArgs e)
        {
            // Same current-row guards as the other handlers.
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            var iRow = dgvListA.CurrentRow.Index;
            // Unlike the handlers above, the write and the Multiple View step both sit inside the
            // non-empty check. Clearing the box changes nothing in the grid, and no SelectedRows
            // check is made.
            if (txtDev.Text.Length > 0)
            {
                // When the bounded result differs from the typed text, this assignment raises the
                // handler again with the new text.
                txtDev.Text = HDLPF.IsNumStringMode(txtDev.Text, 0, 254); //0-254
                txtDev.SelectionStart = txtDev.Text.Length;
                // The cell gets the bare number, with no label suffix.
                dgvListA[(int)dgvColumnNName.Dev, iRow].Value = txtDev.Text;

                //Multiple View
                if (txtDev.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(dgvListA[(int)dgvColumnNName.Dev, iRow].Value.ToString(), (int)dgvColumnNName.Dev, dgvListA);
            }
        }
        /// <summary>
        /// Writes the subnet number from txtSub into the Sub column, with the same 0 to 254 bounds
        /// and layout as txtDev_TextChanged.
        /// </summary>
        private void txtSub_TextChanged(object sender, EventArgs e)
        {
            // Same current-row guards as the other handlers.
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            var iRow = dgvListA.CurrentRow.Index;
            // Empty text leaves the Sub cell and the other rows untouched.
            if (txtSub.Text.Length > 0)
            {
                // Assigning the bounded text back raises this handler again when the text changes.
                txtSub.Text = HDLPF.IsNumStringMode(txtSub.Text, 0, 254); //0-254
                txtSub.SelectionStart = txtSub.Text.Length;
                // Stores the bare number, with no label suffix.
                dgvListA[(int)dgvColumnNName.Sub, iRow].Value = txtSub.Text;

                //Multiple View
                if (txtSub.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(dgvListA[(int)dgvColumnNName.Sub, iRow].Value.ToString(), (int)dgvColumnNName.Sub, dgvListA);
            }
        }
        /// <summary>
        /// Copies cbbox4's text into the measured column, but only for types 00005 and 00011. For
        /// other types the cell keeps its old text, which the Multiple View step then passes on.
        /// </summary>
        private void cbbox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same current-row guards as the other handlers.
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            var iRow = dgvListA.CurrentRow.Index;
            var selected_value = dgvListA[(int)dgvColumnNName.measured, iRow].Value.ToString();
            if (selected_value.Contains("(")) selected_value = selected_value.Split('(')[0].ToString();
            // Only these two types write the selection. For any other type the cell is left as it
            // was.
            if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005")
                || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00011")) //Curtain Control Type
            {
                // The combo text is stored as is, with no label suffix.
                dgvListA[(int)dgvColumnNName.measured, iRow].Value = cbbox4.Text; //0.1~0.9S
            }
            //Multiple View
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;
            // Reads the cell back, so the passed value is whatever the cell holds after the branch
            // above.
            var _selected_value = dgvListA[(int)dgvColumnNName.measured, iRow].Value.ToString() ?? "N/A";
            if (cbbox4.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(_selected_value, (int)dgvColumnNName.measured, dgvListA);
        }
        /// <summary>
        /// Writes cbbox3's text into the IRControlDefaultValue column. For some panel control types
        /// a label is added to every entry except index 8. cbbox2_SelectedIndexChanged also calls
        /// this handler with null arguments.
        /// </summary>
        private void cbbox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same current-row guards as the other handlers.
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            var iRow = dgvListA.CurrentRow.Index;
            var selected_value = dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value.ToString();
            if (selected_value.Contains("(")) selected_value = selected_value.Split('(')[0].ToString();
            // The panel check also tests cbPanleControl.Visible, so a stale panel selection on a
            // hidden combo box does not add a label.
            if (cbPanleControl.Visible && cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022")) 
            {
                // With panel control 00022, index 8 is written bare and every other index gets the
                // 99912 label. For example, index 3 with text "4" stores "4(label)".
                if(cbbox3.SelectedIndex == 8)
                    dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value = cbbox3.Text;
                else
                    dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value = cbbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912") + ")";
            }
            else if (cbPanleControl.Visible && (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00025") 
                                                || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00026")
                                                || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00027")
                                                || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00028")))
            {
                // Panel control types 00025 to 00028 use the same rule: index 8 bare, every other
                // index labelled.
                if (cbbox3.SelectedIndex == 8)
                    dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value = cbbox3.Text;
                else
                    dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value = cbbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99912") + ")";
            }
            else
                dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value = cbbox3.Text;
           //Multiple View
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;
            // The value is read back from the cell after the branch, so it matches what was just
            // stored.
            var _selected_value = dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value.ToString() ?? "N/A";
            if (cbbox3.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(_selected_value, (int)dgvColumnNName.IRControlDefaultValue, dgvListA);
        }
        /// <summary>
        /// Reacts to the main value selector: it writes the irControlStatus cell, decides which
        /// secondary editor (txtbox3 or cbbox3) the type needs, seeds it from the row's stored
        /// default, then runs that editor's handler so the IRControlDefaultValue cell is rewritten
        /// too.
        /// </summary>
        private void cbbox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same current-row guards as the other handlers. They come before the hiding below, so
            // an early return leaves visibility unchanged.
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            // Both secondary editors start hidden. Only the branches below show them again, and
            // their visibility at the end decides which dependent handlers run.
            txtbox3.Visible = false;
            cbbox3.Visible = false;
            var iRow = dgvListA.CurrentRow.Index;
            var selected_value = dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value.ToString();
            if (selected_value.Contains("(")) selected_value = selected_value.Split('(')[0].ToString();
            // The stored default value, stripped of its label, is kept to preselect the secondary
            // editor. For example, "5(label)" becomes "5".
            var selected_defaultval = dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value.ToString();
            if (selected_defaultval.Contains("(")) selected_defaultval = selected_defaultval.Split('(')[0].ToString();

            // Types 00004 and 00006 both write the selection with label 99865. Type 00006 also
            // forces the txtbox1 value below.
            if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00004") || cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006"))
            {
                dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865") + ")"; //LightValue
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00006"))
                {

                    //专用地暖Super to Cool changed fixed value is 17
                    if(cbbox2.SelectedIndex > 2)
                    {
                        // Setting Text raises txtbox1_TextChanged only when the box did not
                        // already hold "17". The explicit call after it makes sure the NoControKey
                        // cell is rewritten in either case.
                        txtbox1.Text = "17";
                        txtbox1_TextChanged(null, null);
                    }
                }
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00008")) //Panel Type
            {
                // The panel type writes irControlStatus according to cbPanleControl. The label, or
                // no label, depends on which group the panel control type falls in.
                if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00001")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00002")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00005")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00008")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021")
                    ) 
                {
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865") + ")"; //LightValue
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020")
                    ) 
                {
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99874") + ")"; //RGB value
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022")
                    ) //mixed Animation mode
                {
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99876") + ")"; //Animation id
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014"))
                {
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99875") + ")";
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011"))
                {
                    // These panel control types store the bare selection. They are also among the
                    // types that show cbbox3 further below.
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text;
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00025")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00026")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00027")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00028"))
                {
                    // For panel control types 00025 to 00028, cbbox3 is shown here, so its handler
                    // later adds the 99912 label to the default value, except at index 8.
                    cbbox3.Visible = true;
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text  + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99874") + ")"; //40K-65K
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00029"))
                {
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text;
                }
                else if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00030"))
                {
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99846") + ")"; //Scenen0001~10
                }
                // This check is separate from the chain above, so any of the listed animation and
                // switching modes also shows txtbox3, whatever was written to the cell.
                if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007") //RGB Animation Mode
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012") //mixed Animation mode
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013") //Control the white light Animation mode
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014") //Control the RGB(I) light animation mode
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015") //RGB switching mode
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016") //RGB(I) switching mode
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017") //Random RGB switching mode
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018") //RGB(I)Random switching Mode
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019") //Random RGB switching mode
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020") //RGB(I) Random switching Mode
                   )
                {
                    txtbox3.Visible = true;
                }
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00012")) //Floor Heating Type
            {
                // The floor heating, audio and key panel branches store the bare selection text.
                dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text;
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00013")) //Audio Type
            {
                // For the audio type every cbAudioControl index except 5 is written from this
                // combo box. Index 5 is written from txtbox2 instead.
                if (cbAudioControl.SelectedIndex == 0 || cbAudioControl.SelectedIndex == 1 || cbAudioControl.SelectedIndex == 2 || cbAudioControl.SelectedIndex == 3 || cbAudioControl.SelectedIndex == 4 || cbAudioControl.SelectedIndex == 6 || cbAudioControl.SelectedIndex == 7)
                {
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text;
                }
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00003")) //Light Type
            {
                dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99865") + ")"; //LightValue
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00015")) //Panel Type
            {
                dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text;
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021"))
            {
                // Type 00021 labels the value with 99641 and always shows txtbox3, so
                // txtbox3_TextChanged runs at the end.
                dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = cbbox2.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99641") + ")";
                txtbox3.Visible = true;
            }
            
            // The second stage chooses the secondary editor from whichever option combo box is
            // visible, not from cbControlType.
            if (cbAudioControl.Visible) //Audio Panel
            {
                if (cbAudioControl.SelectedIndex == 2) //EQ
                {
                    // The EQ case is handled only when cbbox2 has at least six entries. Indices 2
                    // and 5 get an editable default in txtbox3, and every other index writes "N/A"
                    // to the default column.
                    if (cbbox2.Visible && cbbox2.Items.Count >= 6)
                    {
                        if (cbbox2.SelectedIndex == 2 || cbbox2.SelectedIndex == 5)
                        {
                            txtbox3.Text = selected_defaultval;
                            // The text box is seeded before RENVETOSysPF.addcontrols is called
                            // with it, so it starts with the row's stored default rather than
                            // stale text.
                            RENVETOSysPF.addcontrols(((int)dgvColumnNName.IRControlDefaultValue), iRow, txtbox3, dgvListA);
                        }
                        else
                        {
                            dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value = "N/A";
                        }
                    }
                }
                else if (cbAudioControl.SelectedIndex == 4) //Speaker
                {
                    // For the speaker option, the entries of cbbox3 depend on the first selector
                    // entry. Index 0 gives 2 fixed entries plus 80 numbered ones, ":0" through
                    // ":79", which is 82 in all. Any other index gives only the 2 fixed entries.
                    if (cbbox2.Visible && cbbox2.Items.Count > 0)
                    {
                        if (cbbox2.SelectedIndex == 0)
                        {
                            // The list is cleared before refilling, so repeated selections do not
                            // pile up duplicate entries.
                            cbbox3.Items.Clear();
                            cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00044"));
                            cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00045"));
                            for (int i = 0; i < 80; i++) cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99872") + ":" + i.ToString());
                        }
                        else
                        {
                            cbbox3.Items.Clear();
                            cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00044"));
                            cbbox3.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00045"));
                        }
                        RENVETOSysPF.addcontrols(((int)dgvColumnNName.IRControlDefaultValue), iRow, cbbox3, dgvListA);
                    }
                }
                else if (cbAudioControl.SelectedIndex == 6 || cbAudioControl.SelectedIndex == 7)
                {
                    // Audio options 6 and 7 take their default value from txtbox3.
                    txtbox3.Visible = true;
                }
            }
            else if (cbPanleControl.Visible) //Pannel
            {
                // For these panel control types cbbox3 is shown to pick the default value. That
                // value is written by cbbox3_SelectedIndexChanged below.
                if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00006")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00009")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00010")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00011")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00021")
                    || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00022"))
                {
                    cbbox3.Visible = true;
                }
            }
            // Preselects the stored default when it is one of the entries. For example, "3" picks
            // the entry "3". Otherwise the first entry is chosen. A stored value that still had a
            // label would not match, which is why the label was stripped first.
            if (cbbox3.Visible && cbbox3.Items.Count > 0)
            {
                if (!cbbox3.Items.Contains(selected_defaultval))
                    cbbox3.SelectedIndex = 0;
                else
                    cbbox3.Text = selected_defaultval;
            }
            // Runs the dependent handlers directly because the SelectedIndexChanged event fires
            // only when the index actually changes. These calls rewrite the default-value cell
            // even when the index stayed the same.
            if (txtbox3.Visible) txtbox3_TextChanged(null, null);
            if (cbbox3.Visible) cbbox3_SelectedIndexChanged(null, null);
            //Multiple View
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;
            // The irControlStatus cell is passed on only when the user picked the value in cbbox2
            // itself, not during a cascade from cbbox1.
            var _selected_value = dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value.ToString() ?? "N/A";
            if (cbbox2.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(_selected_value, (int)dgvColumnNName.irControlStatus, dgvListA);
        }
        /// <summary>
        /// Handles the first selector of the row. It writes the NoControKey cell, and for types
        /// 00007 and 00021 sets up the editors for the remaining columns from the row's stored
        /// values, then cascades into their handlers.
        /// </summary>
        private void cbbox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every dependent editor is hidden before the guards, so they stay hidden even when
            // the handler returns early on an invalid row.
            ir.Visible = false;
            cbbox2.Visible = false;
            txtbox3.Visible = false;
            txtbox4.Visible = false;
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            var iRow = dgvListA.CurrentRow.Index;
            // The four cells are read and stripped of their labels before anything is overwritten,
            // so the editors below are seeded with the row's previous values.
            var MeasuredValue = dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value.ToString();
            var newcbbox2value = dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value.ToString();
            var newcbbox3value = dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value.ToString();
            var newcbbox4value = dgvListA[(int)dgvColumnNName.measured, iRow].Value.ToString();
            if (MeasuredValue.Contains("(")) MeasuredValue = MeasuredValue.Split('(')[0].ToString();
            if (newcbbox2value.Contains("(")) newcbbox2value = newcbbox2value.Split('(')[0].ToString();
            if (newcbbox3value.Contains("(")) newcbbox3value = newcbbox3value.Split('(')[0].ToString();
            if (newcbbox4value.Contains("(")) newcbbox4value = newcbbox4value.Split('(')[0].ToString();
            // For type 00007 the selection goes to NoControKey and txtbox2 edits the status.
            // Assigning txtbox2.Text raises txtbox2_TextChanged when the text changes, which
            // rewrites irControlStatus with the 99864 label.
            if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00007")) //Scenario Type
            {
                dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = cbbox1.Text;
                txtbox2.Text = newcbbox2value;
                RENVETOSysPF.addcontrols(((int)dgvColumnNName.irControlStatus), iRow, txtbox2, dgvListA);
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021")) //Scene Type
            {
                dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value = cbbox1.Text;
                // For type 00021, only the first entry enables the other three columns.
                if (cbbox1.SelectedIndex == 0)
                {
                    cbbox2.Items.Clear();
                    // Builds 33 entries: the numbers "1" to "32", then one INI entry added last.
                    for (int i = 1; i <= 32; i++) cbbox2.Items.Add(i.ToString());
                    cbbox2.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99638")); //None
                    RENVETOSysPF.addcontrols(((int)dgvColumnNName.irControlStatus), iRow, cbbox2, dgvListA);
                    // The two text editors are seeded with the stripped default and measured
                    // values before being handed to RENVETOSysPF.addcontrols.
                    txtbox3.Text = newcbbox3value;
                    RENVETOSysPF.addcontrols(((int)dgvColumnNName.IRControlDefaultValue), iRow, txtbox3, dgvListA);
                    txtbox4.Text = newcbbox4value;
                    RENVETOSysPF.addcontrols(((int)dgvColumnNName.measured), iRow, txtbox4, dgvListA);
                }
                else
                {
                    // Any other entry blanks the three dependent columns with "N/A".
                    dgvListA[(int)dgvColumnNName.irControlStatus, iRow].Value = "N/A";
                    dgvListA[(int)dgvColumnNName.IRControlDefaultValue, iRow].Value = "N/A";
                    dgvListA[(int)dgvColumnNName.measured, iRow].Value = "N/A";
                }
            }
            // Selects the previous status value when the rebuilt list contains it, otherwise the
            // first entry. For example, a stored "32(label)" matches the entry "32".
            if (cbbox2.Visible && cbbox2.Items.Count > 0)
            {
                if (!cbbox2.Items.Contains(newcbbox2value))
                    cbbox2.SelectedIndex = 0;
                else
                    cbbox2.Text = newcbbox2value;
            }

            // The direct calls run the handlers of every editor left visible, in the order cbbox2,
            // ir, txtbox3, txtbox4, so each dependent cell is rewritten from its editor.
            if (cbbox2.Visible) cbbox2_SelectedIndexChanged(null, null);
            if (ir.Visible) ir_UserControlValueChanged(null, null);
            if (txtbox3.Visible) txtbox3_TextChanged(null, null);
            if (txtbox4.Visible) txtbox4_TextChanged(null, null);
            //Multiple View
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;
            // The NoControKey cell is passed on only when the user changed cbbox1 directly.
            var _selected_value = dgvListA[(int)dgvColumnNName.NoControKey, iRow].Value.ToString() ?? "N/A";
            if (cbbox1.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(_selected_value, (int)dgvColumnNName.NoControKey, dgvListA);
        }
        #endregion
    }
}
