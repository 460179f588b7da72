/*
 * Collects an e-mail and a password typed twice, passes them back through shared CsConst fields
 * when they pass basic checks, and closes the host form. The e-mail must not be blank and must
 * contain "@". The password must not be blank, and both boxes must match exactly. A failure shows
 * a warning text read from the INI file and focuses the box that failed. On success the trimmed
 * values are stored and CsConst.bl1 is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 注册: takes a new account (e-mail, password typed twice). A complete entry is handed back
    /// to the project chooser, which signs in with it: CsConst.bl1 = true, the e-mail in
    /// CsConst.mstrInputString and the password in CsConst.mstcurCardID.
    /// </summary>
    public class UserRegister : UserControl
    {
        private TextBox txtEmail;
        private TextBox txtPassword;
        private TextBox txtPassword2;
        private Button btnOK;

        public UserRegister()
        {
            Label lb1 = new Label(), lb2 = new Label(), lb3 = new Label();
            txtEmail = new TextBox();
            txtPassword = new TextBox();
            txtPassword2 = new TextBox();
            btnOK = new Button();
            lb1.Text = "E-mail"; lb1.Location = new Point(20, 23); lb1.AutoSize = true;
            lb2.Text = "Password"; lb2.Location = new Point(20, 63); lb2.AutoSize = true;
            lb3.Text = "Password"; lb3.Location = new Point(20, 103); lb3.AutoSize = true;
            txtEmail.Name = "txtEmail"; txtEmail.Location = new Point(120, 20); txtEmail.Width = 220;
            txtPassword.Name = "txtPassword"; txtPassword.Location = new Point(120, 60); txtPassword.Width = 220; txtPassword.UseSystemPasswordChar = true;
            txtPassword2.Name = "txtPassword2"; txtPassword2.Location = new Point(120, 100); txtPassword2.Width = 220; txtPassword2.UseSystemPasswordChar = true;
            btnOK.Name = "btnOK"; btnOK.Text = "OK"; btnOK.Location = new Point(240, 140); btnOK.Size = new Size(100, 30);
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { lb1, lb2, lb3, txtEmail, txtPassword, txtPassword2, btnOK });
            Name = "UserRegister";
            Size = new Size(370, 190);
            Load += (s, e) => LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The only e-mail check is that it is not blank and contains "@".
            if (txtEmail.Text.Trim() == "" || !txtEmail.Text.Contains("@"))
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99399", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtEmail.Focus();
                return;
            }
            // The two boxes are compared before trimming, so "abc" and "abc " differ, but the
            // stored password is trimmed.
            if (txtPassword.Text.Trim() == "" || txtPassword.Text != txtPassword2.Text)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99398", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtPassword.Focus();
                return;
            }
            CsConst.mstrInputString = txtEmail.Text.Trim();
            CsConst.mstcurCardID = txtPassword.Text.Trim();
            // Set last and only on success; closing the form any other way leaves bl1 as it was.
            CsConst.bl1 = true;
            if (FindForm() != null) FindForm().Close();
        }
    }
}
