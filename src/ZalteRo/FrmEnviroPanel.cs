using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Way in to an Enviro panel (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList types): three
    /// buttons that open the panel's style form (FrrmEnviroStyle), a new page picture
    /// (FrmNewPicture) and the picture download form (FrmDownloadPicture) with the device's name,
    /// type and EnviroPanel model.
    /// </summary>
    public class FrmEnviroPanel : Form
    {
        private EnviroPanel myEnviro;
        private string strName;
        private int mintDeviceType;

        public FrmEnviroPanel(EnviroPanel oEnviro, string strname, int intDeviceType)
        {
            myEnviro = oEnviro;
            strName = strname;
            mintDeviceType = intDeviceType;

            Button btnStyle = new Button { Name = "btnStyle", Text = "Styles", Location = new Point(10, 10), Size = new Size(160, 26) };
            Button btnNewPicture = new Button { Name = "btnNewPicture", Text = "New picture", Location = new Point(10, 45), Size = new Size(160, 26) };
            Button btnDownloadPicture = new Button { Name = "btnDownloadPicture", Text = "Download pictures", Location = new Point(10, 80), Size = new Size(160, 26) };
            btnStyle.Click += btnStyle_Click;
            btnNewPicture.Click += btnNewPicture_Click;
            btnDownloadPicture.Click += btnDownloadPicture_Click;
            Controls.AddRange(new Control[] { btnStyle, btnNewPicture, btnDownloadPicture });
            ClientSize = new Size(180, 116);
            Name = "FrmEnviroPanel";
            Text = strName;
        }

        private void btnStyle_Click(object sender, EventArgs e)
        {
            new FrrmEnviroStyle(strName, mintDeviceType, myEnviro).Show();
        }

        /// <summary>A new page (no page name, no stored pictures); the form reads the panel's style once shown.</summary>
        private void btnNewPicture_Click(object sender, EventArgs e)
        {
            FrmNewPicture frm = new FrmNewPicture("", mintDeviceType, null);
            frm.SetDevice(strName, myEnviro);
            frm.Show();
        }

        private void btnDownloadPicture_Click(object sender, EventArgs e)
        {
            new FrmDownloadPicture(strName, mintDeviceType, myEnviro).Show();
        }
    }
}
