/*
 * Shows a small fixed dialog with one text box, prefilled and titled with the current name, above
 * OK and Cancel buttons that Enter and Esc trigger.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Asks for a new name, starting from the current one. OK puts the text in
    /// CsConst.mstrInputString; Cancel leaves it as the caller set it.
    /// </summary>
    public class FrmModifyName : Form
    {
        private TextBox txtName;

        public FrmModifyName(string strName)
        {
            // Text set in code is not cut by MaxLength, which limits only typing, so a current
            // name longer than 20 characters still shows in full.
            txtName = new TextBox() { Text = strName, Dock = DockStyle.Top, MaxLength = 20 };
            Button btnOK = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Right-to-left flow puts the first-added Cancel at the right edge and OK to its left.
            FlowLayoutPanel pnl = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            pnl.Controls.Add(btnCancel);
            pnl.Controls.Add(btnOK);
            btnOK.Click += new EventHandler(btnOK_Click);
            this.Controls.Add(pnl);
            this.Controls.Add(txtName);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 64);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmModifyName";
            this.Text = strName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Leading and trailing blanks are dropped, so "  Hall 1 " is stored as "Hall 1" and an
            // all-blank entry as an empty string.
            CsConst.mstrInputString = txtName.Text.Trim();
            this.Close();
        }
    }
}
