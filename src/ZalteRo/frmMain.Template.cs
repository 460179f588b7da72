/*
 * Adds a "Templates" entry under the given parent menu item. Clicking it opens a new modeless
 * frmTemplate window.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Templates.
    /// </summary>
    public partial class frmMain
    {
        partial void AddTemplateMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmTemplate = new ToolStripMenuItem();
            tsmTemplate.Name = "tsmTemplate";
            tsmTemplate.Text = "Templates";
            tsmTemplate.Click += new EventHandler(tsmTemplate_Click);
            tsmParent.DropDownItems.Add(tsmTemplate);
        }

        private void tsmTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                frmTemplate frm = new frmTemplate();
                // Every click creates another instance. Exceptions are caught and ignored, so a
                // failure shows nothing.
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
