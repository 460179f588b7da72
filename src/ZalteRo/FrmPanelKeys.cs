using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Keys of a button panel (NormalPanelDeviceTypeList types that no other form takes): one
    /// UserKeyControl per key over the Panel model, stacked in key order. Read takes the key modes
    /// and remarks from the device (when the form is first shown, too); each key control then
    /// writes its own mode, remark and targets as the user changes them.
    /// </summary>
    public class FrmPanelKeys : Form
    {
        private Panel myPanel;
        private string strName;
        private int mintIDIndex;
        private int mintDeviceType;
        private byte SubNetID;
        private byte DevID;
        private System.Windows.Forms.Panel pnlKeys;
        private Label lbStatus;

        public FrmPanelKeys(Panel oPanel, string strname, int intDIndex, int intDeviceType)
        {
            myPanel = oPanel;
            strName = strname;
            mintIDIndex = intDIndex;
            mintDeviceType = intDeviceType;
            ChannelGridForm.Address(strName, out SubNetID, out DevID);

            pnlKeys = new System.Windows.Forms.Panel { Name = "pnlKeys", Dock = DockStyle.Fill, AutoScroll = true };
            System.Windows.Forms.Panel pnlBar = new System.Windows.Forms.Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button btnRead = new Button { Name = "btnRead", Text = "Read", Location = new Point(10, 7), Size = new Size(100, 26) };
            lbStatus = new Label { Name = "lbStatus", AutoSize = true, Location = new Point(130, 12) };
            btnRead.Click += btnRead_Click;
            pnlBar.Controls.AddRange(new Control[] { btnRead, lbStatus });
            Controls.Add(pnlKeys);
            Controls.Add(pnlBar);
            ClientSize = new Size(900, 600);
            Name = "FrmPanelKeys";
            Text = strName;
            Shown += btnRead_Click;
        }

        /// <summary>Reads the modes and remarks of all keys, then shows a key control for each.</summary>
        public bool ReadFromDevice()
        {
            bool blnOK = true;
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                blnOK = myPanel.ReadButtonModeFrmDeviceToBuf();
                int intKeys = DeviceTypeList.GetMaxValueFromPublicModeGroup(mintDeviceType);
                for (int i = 1; blnOK && i <= intKeys; i++)
                    blnOK = myPanel.readButtonRemark(false, true, i);
                Cursor.Current = Cursors.Default;
            }
            ShowKeys();
            lbStatus.Text = blnOK ? "Read done" : "Read failed";
            return blnOK;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadFromDevice();
        }

        /// <summary>One UserKeyControl per key; docked to the top, the last added shows first.</summary>
        public void ShowKeys()
        {
            pnlKeys.Controls.Clear();
            if (myPanel.PanelKey == null) return;
            foreach (RENVETOButton key in myPanel.PanelKey.OrderByDescending(k => k.ID))
            {
                UserKeyControl oKey = new UserKeyControl(key, SubNetID, DevID, mintDeviceType, myPanel.DevicestrIP, key.ID);
                oKey.Dock = DockStyle.Top;
                pnlKeys.Controls.Add(oKey);
            }
        }
    }
}
