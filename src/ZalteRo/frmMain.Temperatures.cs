/*
 * Adds a "Temperatures" entry under the given parent menu item. Clicking it opens a new modeless
 * frmTemperatures window.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Temperatures.
    /// </summary>
    public partial class frmMain
    {
        partial void AddTemperaturesMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmTemperatures = new ToolStripMenuItem();
            tsmTemperatures.Name = "tsmTemperatures";
            tsmTemperatures.Text = "Temperatures";
            tsmTemperatures.Click += new EventHandler(tsmTemperatures_Click);
            tsmParent.DropDownItems.Add(tsmTemperatures);
        }

        private void tsmTemperatures_Click(object sender, EventArgs e)
        {
            try
            {
                frmTemperatures frm = new frmTemperatures();
                // Repeated clicks open separate windows. Construction or display errors are
                // swallowed without feedback.
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
