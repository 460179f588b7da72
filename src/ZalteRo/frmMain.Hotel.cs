using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Tools menu entry of frmMain: Hotel List.
    /// </summary>
    public partial class frmMain
    {
        partial void AddHotelListMenu(ToolStripMenuItem tsmParent)
        {
            ToolStripMenuItem tsmHotelList = new ToolStripMenuItem();
            tsmHotelList.Name = "tsmHotelList";
            tsmHotelList.Text = "Hotel List";
            tsmHotelList.Click += new EventHandler(tsmHotelList_Click);
            tsmParent.DropDownItems.Add(tsmHotelList);
        }

        private void tsmHotelList_Click(object sender, EventArgs e)
        {
            try
            {
                FrmHotelList frm = new FrmHotelList();
                frm.FormClosed += (s, a) => ShowOnlineDevices();   // the devices it found or dropped show on the grid
                frm.Show();
            }
            catch
            {
            }
        }
    }
}
