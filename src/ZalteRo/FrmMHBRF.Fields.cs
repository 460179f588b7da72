/*
 * Holds the form's state and the handlers that carry values from small editors into the key, LED
 * colour, sensitivity and balance grids. The second constructor takes the device object and a
 * "subnet-device\remark" name, reads the two address bytes from that name, fills the key-mode list
 * from the INI file, and places a 20-row TargetsView in the LED targets panel. Each editor handler
 * finds the row it edits, writes its text into one fixed column, and for keys and balance also
 * calls RENVETOSysPF.ModifyMultilinesIfNeeds with the same value and column. Every handler ends in
 * an empty catch, so a failed step leaves the grid as far as it got.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmMHBRF : Form
    {
        /// <summary>
        /// Device data that btnSaveBasic_Click fills from the grids. It is set only by the second
        /// constructor and stays null when the parameterless one is used.
        /// </summary>
        private MHBRF MyMHBRF = null;
        private string myDevName = null;
        private int MyDeviceType = 0;
        /// <summary>
        /// Index passed in by the caller. It stays -1 when the form is built without arguments.
        /// </summary>
        public int mintIDIndex = -1;
        /// <summary>
        /// SubNetID and DevID are read from the name given to the constructor.
        /// </summary>
        private byte SubNetID;
        private byte DevID;
        private int MyActivePage = 0;
        private bool isRead = false;
        /// <summary>
        /// Replaced in the second constructor by a view sized for the device type, which is the one
        /// shown in pnlLEDTargets.
        /// </summary>
        private TargetsView myTagetsView = new TargetsView();
        /// <summary>
        /// One dialog serves both the ON and OFF panels. SetOtherColor loads it with the clicked
        /// panel's colour before each use.
        /// </summary>
        private ColorDialog PanelColorDialog = new ColorDialog();
        // The row NumSensitivity was opened on (dgvOther_CellClick).
        private int intSensitivityRow = 0;

        /// <summary>
        /// Runs only InitializeComponent. MyMHBRF, the key modes, the target view and the history
        /// dates are left unset.
        /// </summary>
        public FrmMHBRF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent runs first because the steps below fill controls it creates.
        /// </summary>
        public FrmMHBRF(MHBRF oMHBRF, string strName, int intDIndex, int intDeviceType)
        {
            InitializeComponent();
            MyMHBRF = oMHBRF;
            myDevName = strName;
            MyDeviceType = intDeviceType;
            mintIDIndex = intDIndex;

            // "subnet-device\remark": the address is the part before the first backslash.
            string strID = strName.Split('\\')[0];
            // Example: "1-25\Hall" gives strID "1-25", so SubNetID is 1 and DevID is 25. A part
            // that is not a number from 0 to 255 makes Convert.ToByte throw, and a name without
            // '-' fails on the next line.
            SubNetID = Convert.ToByte(strID.Split('-')[0]);
            DevID = Convert.ToByte(strID.Split('-')[1]);
            this.Text = strName;

            // Same order as the other panels: dgvKey_CellContentClick tests Items[3] and Items[6].
            cbKeyType.Items.Clear();
            // The list position is not the mode number: position 3 holds keyMode 00001 and
            // position 6 holds 00007. btnSaveBasic_Click therefore maps the shown text back to a
            // mode number, not the index.
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00002", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00003", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00007", ""));
            cbKeyType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00014", ""));

            // 20 targets per LED scene button, shown ten at a time (rbO1/rbO2).
            myTagetsView = new TargetsView(MyDeviceType, 20);
            myTagetsView.Dock = DockStyle.Fill;
            pnlLEDTargets.Controls.Add(myTagetsView);
            // The double-click handler is hooked to the grid inside the hosted view, not to a grid
            // on this form.
            myTagetsView.dgvTarget.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgvLED_CellMouseDoubleClick);

            // The history range starts on the seven days up to today. Example: if today is the
            // 10th, the range runs from the 3rd to the 10th.
            HistoryTime1.Value = DateTime.Today.AddDays(-7);
            HistoryTime2.Value = DateTime.Today;
            // All cell editors start hidden and are shown only when a cell is chosen.
            setAllVisible(false);
        }

        /// <summary>
        /// Puts the chosen mode text into column 2 of the current key row. When the delay column is
        /// shown, it either opens a delay editor on column 3 or sets that column to "N/A".
        /// </summary>
        private void cbKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both delay editors are hidden first, so leaving delay mode leaves neither one
                // overlaid on the grid.
                txtSeries.Visible = false;
                txtSeries2.Visible = false;
                if (dgvKey.CurrentRow == null || dgvKey.RowCount == 0) return;
                int intTmp = dgvKey.CurrentRow.Index;
                dgvKey[2, intTmp].Value = cbKeyType.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(cbKeyType.Text, 2, dgvKey);

                if (!clK4.Visible) return;
                // Only the delay mode has a delay; the first key may count in seconds ("."),
                // the others in minutes and seconds (":").
                if (cbKeyType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00014", ""))
                {
                    string strDelay = dgvKey[3, intTmp].Value == null ? "" : dgvKey[3, intTmp].Value.ToString();
                    // Example: row 0 showing "N/A" on a device with isOldDealyTime set gets
                    // "0.0(S)" and the seconds editor. Row 2 showing "N/A" gets "00:00(M:S)". A
                    // value that already has a '.' keeps the seconds editor on any row.
                    bool isSeconds = strDelay.Contains(".") || (intTmp == 0 && (MyMHBRF.isOldDealyTime || MyMHBRF.isFirstChannelOldDelayTime));
                    if (strDelay == "N/A" || strDelay == "")
                        strDelay = isSeconds ? "0.0(S)" : "00:00(M:S)";
                    TextBox txt = isSeconds ? txtSeries : txtSeries2;
                    dgvKey[3, intTmp].Value = strDelay;
                    // The editor gets only the part before the unit, for example "01:30" from
                    // "01:30(M:S)". txtSeries_TextChanged adds the unit back.
                    txt.Text = strDelay.Split('(')[0];
                    RENVETOSysPF.addcontrols(3, intTmp, txt, dgvKey);
                }
                else
                {
                    dgvKey[3, intTmp].Value = "N/A";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared by both delay editors, and the sender decides the unit. Example: "2.5" typed in
        /// txtSeries becomes "2.5(S)", and "01:30" in txtSeries2 becomes "01:30(M:S)".
        /// </summary>
        private void txtSeries_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox txt = sender as TextBox;
                // Text set while the editor is still hidden, as in cbKeyType_SelectedIndexChanged
                // before addcontrols runs, writes nothing to the grid.
                if (txt == null || !txt.Visible) return;
                if (dgvKey.CurrentRow == null) return;
                int intTmp = dgvKey.CurrentRow.Index;
                dgvKey[3, intTmp].Value = txt.Text + (txt == txtSeries ? "(S)" : "(M:S)");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The remark goes into column 1 of the current key row.
        /// </summary>
        private void txtKeyRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvKey.CurrentRow == null || dgvKey.RowCount == 0) return;
                int intTmp = dgvKey.CurrentRow.Index;
                dgvKey[1, intTmp].Value = txtKeyRemark.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(txtKeyRemark.Text, 1, dgvKey);
            }
            catch
            {
            }
        }

        private void pnlOn_Click(object sender, EventArgs e)
        {
            SetOtherColor(1, pnlOn);
        }

        private void pnlOff_Click(object sender, EventArgs e)
        {
            SetOtherColor(2, pnlOff);
        }

        // Colour of column intCol (1 ON, 2 OFF) of the current row and of the other selected rows.
        private void SetOtherColor(int intCol, System.Windows.Forms.Panel pnl)
        {
            try
            {
                if (dgvOther.CurrentRow == null || dgvOther.RowCount == 0) return;
                int intTmp = dgvOther.CurrentRow.Index;
                // The dialog opens on the panel's current colour. Cancel leaves the grid and the
                // panel unchanged.
                PanelColorDialog.Color = pnl.BackColor;
                if (PanelColorDialog.ShowDialog() != DialogResult.OK) return;
                for (int i = 0; i < dgvOther.RowCount; i++)
                {
                    // Only the current row and any selected rows take the colour.
                    if (i != intTmp && !dgvOther.Rows[i].Selected) continue;
                    // Cells that read "N/A" keep their colour, so a button without that colour is
                    // not tinted.
                    if (dgvOther[intCol, i].Value != null && dgvOther[intCol, i].Value.ToString() == "N/A") continue;
                    dgvOther[intCol, i].Style.BackColor = PanelColorDialog.Color;
                    dgvOther[intCol, i].Style.SelectionBackColor = PanelColorDialog.Color;
                }
                // The panel then shows the last colour applied.
                pnl.BackColor = PanelColorDialog.Color;
            }
            catch
            {
            }
        }

        private void NumSensitivity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvOther.CurrentRow == null || dgvOther.RowCount == 0) return;
                // The value goes to the box's row. Enter moves the grid's current row and
                // selection on before the box gives its value (when it is left): selected rows
                // without the box's row take no copy of it.
                int intTmp = intSensitivityRow;
                // When the box's row is not among the selected rows, the selection is cleared so
                // that only that row is written. Example: with rows 1 and 2 selected and the box
                // opened on row 4, only row 4 changes.
                if (!dgvOther.Rows[intTmp].Selected) dgvOther.ClearSelection();
                string strValue = NumSensitivity.Value.ToString();
                dgvOther[3, intTmp].Value = strValue;
                for (int i = 0; i < dgvOther.RowCount; i++)
                {
                    // Rows whose sensitivity shows "N/A" are skipped, so rows without that setting
                    // keep it.
                    if (dgvOther.Rows[i].Selected && dgvOther[3, i].Value.ToString() != "N/A")
                        dgvOther[3, i].Value = strValue;
                }
            }
            catch
            {
            }
        }

        private void txtR_TextChanged(object sender, EventArgs e)
        {
            // R, G and B write to balance columns 1, 2 and 3.
            BalanceTextChanged(txtR, 1);
        }

        private void txtG_TextChanged(object sender, EventArgs e)
        {
            BalanceTextChanged(txtG, 2);
        }

        private void txtB_TextChanged(object sender, EventArgs e)
        {
            BalanceTextChanged(txtB, 3);
        }

        // Balance value 0-255 of column intCol of the current row (and the other selected rows),
        // as typed into the editor: filling the editors from a clicked row (the editor has no
        // focus then) writes nothing, or under Mono the row selected before got the clicked
        // row's values.
        private void BalanceTextChanged(TextBox txt, int intCol)
        {
            try
            {
                if (!txt.Focused) return;
                if (dgvBalance.CurrentRow == null || dgvBalance.RowCount == 0) return;
                if (txt.Text.Length == 0) return;
                int intTmp = dgvBalance.CurrentRow.Index;
                // HDLPF.IsNumStringMode rewrites the typed text using the range 0 to 255, and the
                // result is written back to the editor.
                txt.Text = HDLPF.IsNumStringMode(txt.Text, 0, 255);
                // Setting Text moves the caret to the start, so it is put back at the end to let
                // typing continue.
                txt.SelectionStart = txt.Text.Length;
                dgvBalance[intCol, intTmp].Value = txt.Text;
                RENVETOSysPF.ModifyMultilinesIfNeeds(txt.Text, intCol, dgvBalance);
            }
            catch
            {
            }
        }
    }
}
