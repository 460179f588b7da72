/*
 * Edits one input row of a logic block held by an SH5106BG, the row at
 * myLogicInfo[LogicIndex].myInputs[RowIndex]. Load copies that row's enable flag, Haike ID, type
 * and level into the controls. The settings button picks type and level through a dialog, and the
 * checkbox and ID box write back to the row. Every write-back also sets isSaveLogicInput on the
 * row. When built with the parameterless constructor, oSH5106BG is null, so edits stay in the
 * controls and in bytType/bytLevel.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserHaike : UserControl
    {
        SH5106BG oSH5106BG;
        public byte bytType;
        public byte bytLevel;
        public int LogicIndex = 0;
        public int RowIndex = 0;
        public UserHaike()
        {
            InitializeComponent();
        }
        public UserHaike(SH5106BG temp, int temp2, int temp3)
        {
            InitializeComponent();
            oSH5106BG = temp;
            LogicIndex = temp2;
            RowIndex = temp3;
        }

        private void UserHaike_Load(object sender, EventArgs e)
        {
            if (oSH5106BG != null)
            {
                chbEnable.Text = (RowIndex + 1).ToString();
                txtHaike.Text = oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].HaikeID.ToString();
                chbEnable.Checked = oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].Enable == 1;
                // Type and level names come from the INI section Public, under keys built from a
                // prefix plus the one-based value minus one; for example bytType 3 gives key
                // 01552.
                lbTypeValue.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0155" + (oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].bytType - 1).ToString(), "");
                lbLevelValue.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0328" + (oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].bytLevel - 1).ToString(), "");
            }
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Called directly because setting Checked above raises CheckedChanged only when the
            // value changes; as a result the row is marked isSaveLogicInput on every load.
            chbEnable_CheckedChanged(null, null);
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            FrmChooseHaikeLevel f = new FrmChooseHaikeLevel(true);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The dialog's type choice is zero-based and stored one-based, while the level is
                // stored as chosen and still looked up with minus one.
                bytType = Convert.ToByte(CsConst.bytParam1 + 1);
                bytLevel = CsConst.bytParam2;
                lbTypeValue.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0155" + (bytType - 1).ToString(), "");
                lbLevelValue.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0328" + (bytLevel - 1).ToString(), "");
                if (oSH5106BG != null)
                {
                    oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].bytType = bytType;
                    oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].bytLevel = bytLevel;
                    oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].isSaveLogicInput = true;
                }
            }
        }

        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            lbType.Enabled = chbEnable.Checked;
            lbTypeValue.Enabled = chbEnable.Checked;
            lbLevel.Enabled = chbEnable.Checked;
            lbLevelValue.Enabled = chbEnable.Checked;
            btnSetting.Enabled = chbEnable.Checked;
            txtHaike.Enabled = chbEnable.Checked;
            lbHaikeID.Enabled = chbEnable.Checked;
            if (oSH5106BG != null)
            {
                if (chbEnable.Checked) oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].Enable = 1;
                else oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].Enable = 0;
                oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].isSaveLogicInput = true;
            }
        }

        private void txtHaike_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) get through; with MaxLength 3 the box holds at
            // most three digits.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else e.Handled = true;
        }

        private void txtHaike_Leave(object sender, EventArgs e)
        {
            try
            {
                string tempStr = txtHaike.Text;
                // HDLPF.IsNumStringMode, given bounds 0 and 255, rewrites the text before it is
                // stored as a byte; if conversion fails or oSH5106BG is null, the exception is
                // swallowed and the row keeps its old ID.
                txtHaike.Text = HDLPF.IsNumStringMode(tempStr, 0, 255);
                txtHaike.SelectionStart = txtHaike.TextLength;

                oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].HaikeID = Convert.ToByte(txtHaike.Text);
                oSH5106BG.myLogicInfo[LogicIndex].myInputs[RowIndex].isSaveLogicInput = true;
            }
            catch { }
        }
    }
}
