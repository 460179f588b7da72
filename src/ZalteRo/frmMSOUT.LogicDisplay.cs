/*
 * Fills the logic condition panels of frmMSOUT from one SensorLogic entry, and handles the status
 * refresh, polling, save and save-and-close buttons. DisplaySomeLogicInformation reads the
 * module-wide sensor flags from mySensor and the per-block values from mySensor.logic[Index]. It
 * sets isRead to true while it fills the controls and sets it back to false afterwards. Values
 * that fall outside a control's items or range are skipped, so the control keeps what it showed
 * before.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmMSOUT : Form
    {
        /// <summary>
        /// Shows the conditions of logic block Index (read by dgvLogic_CellClick) in the condition
        /// panels. Sensor flags follow the order of checklistSensor: 0 temperature, 1 brightness,
        /// 2 humidity, 3 microwave, 4 and 5 the dry contacts, 6 and 7 the universal switches,
        /// 8 the logic condition. Paramters: [0],[1] temperature limits plus 40, [2..3] and [4..5]
        /// brightness limits high byte first, [6],[7] humidity limits, [12] linked logic number,
        /// [13] its state, [15],[16] dry contact states, [17] microwave state (as cbWave stores it).
        /// </summary>
        private void DisplaySomeLogicInformation(int Index)
        {
            // Returns without touching any control or isRead when no sensor or logic list is
            // loaded.
            if (mySensor == null || mySensor.logic == null) return;
            // An out-of-range block index also returns early and leaves isRead unchanged.
            if (Index < 0 || Index >= mySensor.logic.Count) return;
            isRead = true;
            try
            {
                // The array order must match the EnableSensors indices, so both EnableSensors
                // arrays need at least nine entries. A box is enabled by the module's flag and
                // checked by this block's flag.
                CheckBox[] chbs = { chbTemp, checkboxBright, chbHumidity, chbWave, chbDry1, chbDry2, checkboxUV1, checkboxUV2, CheckBoxLogic };
                SensorLogic slog = mySensor.logic[Index];
                for (int i = 0; i < chbs.Length; i++)
                {
                    chbs[i].Enabled = mySensor.EnableSensors[i] == 1;
                    chbs[i].Checked = slog.EnableSensors[i] == 1;
                }
                // Any relation value other than 0 or 1 leaves both radio buttons as they were.
                if (slog.bytRelation == 0) rbOr.Checked = true;
                else if (slog.bytRelation == 1) rbAnd.Checked = true;

                // Temperatures are looked up by item text after removing the offset. For example,
                // a stored 65 selects the item "25", and a missing text gives -1.
                cbTemp1.SelectedIndex = cbTemp1.Items.IndexOf((slog.Paramters[0] - 40).ToString());
                cbTemp2.SelectedIndex = cbTemp2.Items.IndexOf((slog.Paramters[1] - 40).ToString());
                // When no item matches, the first temperature item is selected, and cbTemp2 falls
                // back to whatever cbTemp1 now shows.
                if (cbTemp1.SelectedIndex < 0 && cbTemp1.Items.Count > 0) cbTemp1.SelectedIndex = 0;
                if (cbTemp2.SelectedIndex < 0) cbTemp2.SelectedIndex = cbTemp1.SelectedIndex;

                // For example, [2]=1 and [3]=44 give 1*256+44 = 300.
                int intBr1 = slog.Paramters[2] * 256 + slog.Paramters[3];
                int intBr2 = slog.Paramters[4] * 256 + slog.Paramters[5];
                // The range test avoids the exception NumericUpDown.Value throws outside
                // Minimum..Maximum. An out-of-range value keeps the old display.
                if (NumBr1.Minimum <= intBr1 && intBr1 <= NumBr1.Maximum) NumBr1.Value = intBr1;
                if (NumBr2.Minimum <= intBr2 && intBr2 <= NumBr2.Maximum) NumBr2.Value = intBr2;
                if (numHumidity1.Minimum <= slog.Paramters[6] && slog.Paramters[6] <= numHumidity1.Maximum) numHumidity1.Value = slog.Paramters[6];
                if (numHumidity2.Minimum <= slog.Paramters[7] && slog.Paramters[7] <= numHumidity2.Maximum) numHumidity2.Value = slog.Paramters[7];

                // The stored number is 1-based: 3 selects item index 2. Zero or a number beyond
                // the list falls through to the next line, which selects the first item.
                if (1 <= slog.Paramters[12] && slog.Paramters[12] <= cbLogicNum.Items.Count) cbLogicNum.SelectedIndex = slog.Paramters[12] - 1;
                if (cbLogicNum.SelectedIndex < 0 && cbLogicNum.Items.Count > 0) cbLogicNum.SelectedIndex = 0;
                // These states are used directly as item indexes, with only the upper bound
                // checked.
                if (slog.Paramters[13] < cbLogicStatu.Items.Count) cbLogicStatu.SelectedIndex = slog.Paramters[13];

                if (slog.Paramters[15] < cbDry1.Items.Count) cbDry1.SelectedIndex = slog.Paramters[15];
                if (slog.Paramters[16] < cbDry2.Items.Count) cbDry2.SelectedIndex = slog.Paramters[16];
                if (slog.Paramters[17] < cbWave.Items.Count) cbWave.SelectedIndex = slog.Paramters[17];

                // When UV1 or UV2 is null, its fields keep the previous block's text.
                if (slog.UV1 != null)
                {
                    txtUVID1.Text = slog.UV1.id.ToString();
                    txtUVRemark1.Text = slog.UV1.remark ?? "";
                    if (slog.UV1.condition < cbUV1.Items.Count) cbUV1.SelectedIndex = slog.UV1.condition;
                    checkAuto1.Checked = slog.UV1.isAutoOff;
                    txtUVAuto1.Text = slog.UV1.autoOffDelay.ToString();
                }
                if (slog.UV2 != null)
                {
                    txtUVID2.Text = slog.UV2.id.ToString();
                    txtUVRemark2.Text = slog.UV2.remark ?? "";
                    if (slog.UV2.condition < cbUV2.Items.Count) cbUV2.SelectedIndex = slog.UV2.condition;
                    checkAuto2.Checked = slog.UV2.isAutoOff;
                    txtUVAuto2.Text = slog.UV2.autoOffDelay.ToString();
                }
                truetime.UserControlText = slog.DelayTimeT.ToString();
                falsetime.UserControlText = slog.DelayTimeF.ToString();
            }
            catch
            {
            }
            // This line is also reached after the empty catch, so isRead is reset even when a step
            // throws.
            isRead = false;
        }

        /// <summary>
        /// Reads the live values once (0x1604), as the timer does.
        /// </summary>
        private void btnRefStatus_Click(object sender, EventArgs e)
        {
            // The read runs synchronously on the UI thread, so the wait cursor covers its whole
            // duration.
            Cursor.Current = Cursors.WaitCursor;
            ReadSensorStatusFromModule();
            Cursor.Current = Cursors.Default;
        }

        private void chbUpdata_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox only switches the timer, which is what performs the periodic reads.
            timerSensor.Enabled = chbUpdata.Checked;
        }

        private void btnSave3_Click(object sender, EventArgs e)
        {
            tslRead_Click(1);
        }

        private void btnSaveAndClose3_Click(object sender, EventArgs e)
        {
            // The save runs before any close, and it receives null sender and args.
            btnSave3_Click(null, null);
            // When the form is shown inside a panel of another form, that form is the one closed.
            Form frmHost = (this.Parent is System.Windows.Forms.Panel) ? this.Parent.Parent as Form : null;
            // When the parent is not a Panel, or the panel's parent is not a Form, this form
            // closes itself.
            if (frmHost != null) frmHost.Close();
            else this.Close();
        }
    }
}
