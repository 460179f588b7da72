using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 选择按键: one button per key of a panel; the chosen key number (from 1) goes back in
    /// CsConst.bytParam1, closing without a choice leaves it as the caller set it.
    /// </summary>
    public class FrmChooseButton : Form
    {
        private FlowLayoutPanel pnlKeys;

        public FrmChooseButton(string strDeviceName, RenvetoDeviceBackupAndRestore oDevice, int intDeviceType)
        {
            pnlKeys = new FlowLayoutPanel();
            pnlKeys.Dock = DockStyle.Fill;
            pnlKeys.AutoScroll = true;
            Controls.Add(pnlKeys);
            Name = "FrmChooseButton";
            Text = strDeviceName;
            ClientSize = new Size(420, 260);

            // The keys the panel holds; a panel whose key list is empty has its key modes read
            // from the device first (as Easy Design does), since the caller indexes that list.
            int intKeyCount = 0;
            foreach (Panel tmp in CsConst.myPanels)
            {
                if (tmp.DIndex != oDevice.intOFFlineDeviceIndex) continue;
                if (tmp.PanelKey == null || tmp.PanelKey.Count == 0) tmp.ReadButtonModeFrmDeviceToBuf();
                if (tmp.PanelKey != null) intKeyCount = tmp.PanelKey.Count;
            }
            if (intKeyCount == 0)
            {
                foreach (EnviroPanel tmp in CsConst.myEnviroPanels)
                {
                    if (tmp.DIndex != oDevice.intOFFlineDeviceIndex) continue;
                    if (tmp.MyKeys == null || tmp.MyKeys.Count == 0) tmp.ReadButtonModeFrmDeviceToBuf();
                    if (tmp.MyKeys != null) intKeyCount = tmp.MyKeys.Count;
                }
            }
            for (int i = 1; i <= intKeyCount; i++)
            {
                Button btnKey = new Button();
                btnKey.Size = new Size(90, 40);
                btnKey.Text = i.ToString();
                btnKey.Tag = i;
                btnKey.Click += btnKey_Click;
                pnlKeys.Controls.Add(btnKey);
            }
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            CsConst.bytParam1 = Convert.ToByte((sender as Button).Tag);
            Close();
        }
    }
}
