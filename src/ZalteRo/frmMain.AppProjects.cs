/*
 * Adds an "App Projects" entry under the given parent menu item. Clicking it opens a modeless
 * ProjectList built with argument 0.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: App Projects.
    /// </summary>
    public partial class frmMain
    {
        partial void AddAppProjectsMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmAppProjects = new ToolStripMenuItem();
            tsmAppProjects.Name = "tsmAppProjects";
            tsmAppProjects.Text = "App Projects";
            tsmAppProjects.Click += new EventHandler(tsmAppProjects_Click);
            tsmParent.DropDownItems.Add(tsmAppProjects);
        }

        private void tsmAppProjects_Click(object sender, EventArgs e)
        {
            try
            {
                ProjectList frm = new ProjectList(0);
                // Each click opens a new window. Exceptions during construction or Show are
                // swallowed silently.
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
