using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Easy Design.
    /// </summary>
    public partial class frmMain
    {
        partial void AddEasyDesignMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmEasyDesign = new ToolStripMenuItem();
            tsmEasyDesign.Name = "tsmEasyDesign";
            tsmEasyDesign.Text = "Easy Design";
            tsmEasyDesign.Click += new EventHandler(tsmEasyDesign_Click);
            tsmParent.DropDownItems.Add(tsmEasyDesign);
        }

        private void tsmEasyDesign_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEasyDesign frm = new FrmEasyDesign();
                frm.FormClosed += (s, a) => ShowOnlineDevices();   // the devices it found or dropped show on the grid
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
