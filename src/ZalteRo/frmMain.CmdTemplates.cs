/*
 * Adds a "Command Templates" entry under the given parent menu item. Clicking it opens a new
 * modeless frmCmdTemplates window.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Command Templates.
    /// </summary>
    public partial class frmMain
    {
        partial void AddCmdTemplatesMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmCmdTemplates = new ToolStripMenuItem();
            tsmCmdTemplates.Name = "tsmCmdTemplates";
            tsmCmdTemplates.Text = "Command Templates";
            tsmCmdTemplates.Click += new EventHandler(tsmCmdTemplates_Click);
            tsmParent.DropDownItems.Add(tsmCmdTemplates);
        }

        private void tsmCmdTemplates_Click(object sender, EventArgs e)
        {
            try
            {
                frmCmdTemplates frm = new frmCmdTemplates();
                // Because Show is modeless, repeated clicks open separate instances. Any exception
                // is discarded without a message.
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
