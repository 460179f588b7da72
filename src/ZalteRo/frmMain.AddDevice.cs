/*
 * Adds an "Add Device By Press Device Button" entry under the given parent menu item. Clicking it
 * opens FrmAddDeviceByPressButton modally.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Add Device By Press Device Button.
    /// </summary>
    public partial class frmMain
    {
        partial void AddAddDeviceByPressButtonMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmAddDeviceByPressButton = new ToolStripMenuItem();
            tsmAddDeviceByPressButton.Name = "tsmAddDeviceByPressButton";
            tsmAddDeviceByPressButton.Text = "Add Device By Press Device Button";
            tsmAddDeviceByPressButton.Click += new EventHandler(tsmAddDeviceByPressButton_Click);
            tsmParent.DropDownItems.Add(tsmAddDeviceByPressButton);
        }

        private void tsmAddDeviceByPressButton_Click(object sender, EventArgs e)
        {
            try
            {
                FrmAddDeviceByPressButton frm = new FrmAddDeviceByPressButton();
                // ShowDialog blocks frmMain until the dialog closes. Any exception from creating
                // or showing it is swallowed, so a failure shows nothing.
                frm.ShowDialog();
            }
            catch
            {
            }
        }
    }
}
