/*
 * Adds a "Panel Pictures" entry under the given parent menu item. Clicking it opens a new modeless
 * FrmEditPanlePicture window.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Panel Pictures.
    /// </summary>
    public partial class frmMain
    {
        partial void AddEditPanlePictureMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmEditPanlePicture = new ToolStripMenuItem();
            tsmEditPanlePicture.Name = "tsmEditPanlePicture";
            tsmEditPanlePicture.Text = "Panel Pictures";
            tsmEditPanlePicture.Click += new EventHandler(tsmEditPanlePicture_Click);
            tsmParent.DropDownItems.Add(tsmEditPanlePicture);
        }

        private void tsmEditPanlePicture_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEditPanlePicture frm = new FrmEditPanlePicture();
                // Each click creates another instance. A failure to construct or show the form is
                // swallowed, so nothing appears.
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
