using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Editor laid over the Range cell of FrmSH5106BG's range grid: two number boxes for the low
    /// and high end. UserControlText is "low~high"; every edit raises TextChanged, which the form
    /// copies into the cell.
    /// </summary>
    public class HaikeRangeEditor : UserControl
    {
        private TextBox txtLow = new TextBox();
        private Label lbTo = new Label();
        private TextBox txtHigh = new TextBox();
        private bool isSetting = false;

        /// <summary>Row of the range being edited (0 PM2.5, 1 CO2, 2 formaldehyde …).</summary>
        public byte bytRangeType;

        public HaikeRangeEditor()
        {
            lbTo.Text = "~";
            lbTo.AutoSize = false;
            lbTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            txtLow.Dock = DockStyle.Left;
            txtHigh.Dock = DockStyle.Fill;
            lbTo.Dock = DockStyle.Left;
            lbTo.Width = 16;
            txtLow.Width = 60;
            Controls.Add(txtHigh);
            Controls.Add(lbTo);
            Controls.Add(txtLow);
            txtLow.KeyPress += txt_KeyPress;
            txtHigh.KeyPress += txt_KeyPress;
            txtLow.TextChanged += txt_TextChanged;
            txtHigh.TextChanged += txt_TextChanged;
            Resize += (s, e) => txtLow.Width = Math.Max(20, (Width - lbTo.Width) / 2);
        }

        public string UserControlText
        {
            get { return txtLow.Text + "~" + txtHigh.Text; }
            set
            {
                isSetting = true;
                string strValue = value ?? "";
                string[] arayParts = strValue.Split('~');
                txtLow.Text = arayParts[0].Trim();
                txtHigh.Text = arayParts.Length > 1 ? arayParts[1].Trim() : "";
                isSetting = false;
            }
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, one decimal point and backspace only.
            TextBox txt = sender as TextBox;
            if (char.IsDigit(e.KeyChar) || e.KeyChar == 8) return;
            if (e.KeyChar == '.' && !txt.Text.Contains(".")) return;
            e.Handled = true;
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (isSetting) return;
            OnTextChanged(EventArgs.Empty);
        }
    }
}
