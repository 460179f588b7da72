using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Asks for the service password. The expected one is kept in ini\Config.ini, section
    /// [Password], key "Password" followed by the password number (0 by default). A right entry
    /// closes with OK and, unless built with isOnlyThisTime, sets CsConst.isRightPasswork so the
    /// dialog is not asked again in this session.
    /// </summary>
    public partial class FrmPassWord : Form
    {
        private bool isOnlyThisTime = false;
        private byte bytPasswordID = 0;

        public FrmPassWord()
        {
            InitializeComponent();
        }

        public FrmPassWord(bool onlyThisTime, byte passwordID) : this()
        {
            isOnlyThisTime = onlyThisTime;
            bytPasswordID = passwordID;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strExpected = new IniFile(CsConst.strConfigFile).IniReadValue("Password", "Password" + bytPasswordID.ToString(), "");
            if (strExpected == "" || txtPassword.Text != strExpected)
            {
                lbHint.Visible = true;
                txtPassword.SelectAll();
                txtPassword.Focus();
                return;
            }
            if (!isOnlyThisTime) CsConst.isRightPasswork = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
