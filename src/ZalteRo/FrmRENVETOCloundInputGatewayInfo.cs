using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Gateway details for the cloud account: a new gateway (project, user, password, MAC), a new
    /// password for an existing one, or the password check before a gateway is deleted.
    /// </summary>
    public class FrmRENVETOCloundInputGatewayInfo : Form
    {
        private TextBox txtProject = new TextBox();
        private TextBox txtUser = new TextBox();
        private TextBox txtPassword = new TextBox();
        private TextBox txtMAC = new TextBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();
        private int RegionID;
        private string strCheckPassword = null;

        /// <summary>New gateway in the home RegionID.</summary>
        public FrmRENVETOCloundInputGatewayInfo(int regionID)
        {
            RegionID = regionID;
            Build();
        }

        /// <summary>New password for an existing gateway (only the password can be edited).</summary>
        public FrmRENVETOCloundInputGatewayInfo(bool isModify, ElriTia.Gateway gateway)
        {
            Build();
            ShowGateway(gateway);
            txtPassword.Text = "";
        }

        /// <summary>Delete check: OK only when the typed password is the gateway's.</summary>
        public FrmRENVETOCloundInputGatewayInfo(bool isModify, string strPassword, ElriTia.Gateway gateway)
        {
            Build();
            ShowGateway(gateway);
            txtPassword.Text = "";
            strCheckPassword = strPassword;
        }

        private void ShowGateway(ElriTia.Gateway gateway)
        {
            RegionID = gateway.RegionID;
            txtProject.Text = gateway.ProjectName;
            txtUser.Text = gateway.UserName;
            txtMAC.Text = gateway.MAC;
            txtProject.ReadOnly = txtUser.ReadOnly = txtMAC.ReadOnly = true;
        }

        private void Build()
        {
            Name = "FrmRENVETOCloundInputGatewayInfo";
            Text = "Gateway";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 190);
            string[] labels = { "Project", "User", "Password", "MAC" };
            TextBox[] boxes = { txtProject, txtUser, txtPassword, txtMAC };
            for (int i = 0; i < labels.Length; i++)
            {
                Label lb = new Label { Text = labels[i], Location = new Point(12, 15 + i * 32), Size = new Size(80, 20) };
                boxes[i].Location = new Point(100, 12 + i * 32);
                boxes[i].Size = new Size(200, 22);
                Controls.Add(lb);
                Controls.Add(boxes[i]);
            }
            txtPassword.UseSystemPasswordChar = true;
            btnOK.Text = "OK";
            btnOK.Location = new Point(140, 150);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(225, 150);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (strCheckPassword != null)
            {
                if (txtPassword.Text != strCheckPassword)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "02072", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else if (txtPassword.Text.Trim() == "" || txtMAC.Text.Trim() == "")
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        public string GetNewPassWord()
        {
            return txtPassword.Text.Trim();
        }

        /// <summary>The new gateway to upload.</summary>
        public ElriTia.Devices SetGatewayInfo()
        {
            ElriTia.Devices devices = new ElriTia.Devices();
            devices.Gateway = new ElriTia.Gateway();
            devices.Gateway.ProjectName = txtProject.Text.Trim();
            devices.Gateway.UserName = txtUser.Text.Trim();
            devices.Gateway.Password = txtPassword.Text.Trim();
            devices.Gateway.MAC = txtMAC.Text.Trim();
            devices.Gateway.RegionID = RegionID;
            return devices;
        }
    }
}
