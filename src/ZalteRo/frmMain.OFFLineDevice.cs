/*
 * Adds an "Offline Devices By Control Type" entry under the given parent menu item. Clicking it
 * opens a new modeless FrmSetOFFLineDeviceByControlType window.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Offline Devices By Control Type.
    /// </summary>
    public partial class frmMain
    {
        partial void AddOFFLineDeviceMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmOFFLineDevice = new ToolStripMenuItem();
            tsmOFFLineDevice.Name = "tsmOFFLineDevice";
            tsmOFFLineDevice.Text = "Offline Devices By Control Type";
            tsmOFFLineDevice.Click += new EventHandler(tsmOFFLineDevice_Click);
            tsmParent.DropDownItems.Add(tsmOFFLineDevice);
        }

        private void tsmOFFLineDevice_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSetOFFLineDeviceByControlType frm = new FrmSetOFFLineDeviceByControlType();
                // Each click makes a new instance. Any exception while creating or showing it is
                // silently dropped.
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
