/*
 * Adds a "Global Scenes" entry under the given parent menu item. Clicking it opens a new modeless
 * FrmGloableScene window.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Global Scenes.
    /// </summary>
    public partial class frmMain
    {
        partial void AddGloableSceneMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmGloableScene = new ToolStripMenuItem();
            tsmGloableScene.Name = "tsmGloableScene";
            tsmGloableScene.Text = "Global Scenes";
            tsmGloableScene.Click += new EventHandler(tsmGloableScene_Click);
            tsmParent.DropDownItems.Add(tsmGloableScene);
        }

        private void tsmGloableScene_Click(object sender, EventArgs e)
        {
            try
            {
                FrmGloableScene frm = new FrmGloableScene();
                // Repeated clicks open separate windows. Exceptions from the form are caught and
                // ignored.
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
