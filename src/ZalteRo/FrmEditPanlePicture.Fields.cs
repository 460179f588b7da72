using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>Device index and type of the panel chosen in dgvDevice.</summary>
        private int DIndex;
        private int SelDeviceType;
        /// <summary>The same for the OLED panel whose pictures are shown.</summary>
        private int DIndexForOLED;
        private int SelDeviceTypeForOLED;
        /// <summary>Icons per row and the distance between two icons when the colour icons are laid out.</summary>
        private int cellNo = 4;
        private int LeftSet = 140;

        /// <summary>Double-click on a key picture: loads a picture file into it, fitted to its size.</summary>
        private void temp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            if (pic == null) return;
            string filename = HDLPF.OpenFileDialog("BMP Image|*.bmp|JPEG Image|*.jpg|PNG Image|*.png", "Add Icons");
            if (filename == null || filename == "") return;
            using (Image img = Image.FromFile(filename))
            {
                pic.Image = new Bitmap(img, Math.Max(1, pic.Width), Math.Max(1, pic.Height));
            }
        }

        /// <summary>
        /// Puts the pictures of the colour panel's icon and background lists into the panel's
        /// picture list (myIconInfo), marking them for upload: an entry at the same address is
        /// replaced, otherwise one is added. Background rows are taken only when ticked. The Enviro
        /// panels' colour page goes to their own picture list instead (saveEnviroColorPictures).
        /// </summary>
        private void saveColorDLPIcons(int dindex, int devicetype)
        {
            if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(devicetype) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(devicetype))
            {
                saveEnviroColorPictures(CsConst.myEnviroPanels.FirstOrDefault(P => P.DIndex == dindex), EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(devicetype));
                return;
            }
            if (SelectedPanel == null) return;
            if (SelectedPanel.myIconInfo == null) SelectedPanel.myIconInfo = new List<Panel.IconInfo>();
            foreach (Panel.IconInfo info in SelectedPanel.myIconInfo) info.isUpload = false;
            foreach (DataGridView dgv in new DataGridView[] { dgvIcon, dgvBack })
            {
                for (int j = 0; j < dgv.RowCount; j++)
                {
                    if (dgv == dgvBack && !Convert.ToBoolean(dgv[0, j].Value)) continue;
                    Image img = dgv[3, j].Value as Image;
                    long address;
                    string size = Convert.ToString(dgv[4, j].Value);
                    if (!long.TryParse(Convert.ToString(dgv[4, j].Value), out address))
                    {
                        if (!long.TryParse(Convert.ToString(dgv[2, j].Value), out address)) continue;
                    }
                    else size = Convert.ToString(dgv[2, j].Value);
                    if (img == null) continue;
                    int width = img.Width, height = img.Height;
                    string[] wh = size.Split('*');
                    if (wh.Length == 2) { int.TryParse(wh[0], out width); int.TryParse(wh[1], out height); }
                    Panel.IconInfo item = SelectedPanel.myIconInfo.Find(P => P.IconAddress == address);
                    if (item == null)
                    {
                        item = new Panel.IconInfo { IconAddress = address };
                        SelectedPanel.myIconInfo.Add(item);
                    }
                    item.Width = width;
                    item.Height = height;
                    item.isUpload = true;
                    item.isSelected = true;
                    item.ImageData = HDLPF.ColorfulImageToByte(new Bitmap(img, width, height), height, width);
                }
            }
        }

        /// <summary>
        /// Puts the pictures of the Enviro panels' colour page (tabColor) that CsConst.UploadColorDLPType
        /// names into the panel's picture list, in place of what it held (as FrmNewPicture's upload
        /// does). Only the menu/background page shown in PicMenu (type 0 or 1) has an address in the
        /// code: FrmNewPicture puts these panels' background pages at 0x41DB0, 0xFF00 apart, encoded
        /// as 480*272 backgrounds; btnDownload_Click names the page by cboMenu's index on the new
        /// panels and by its offset (the table below) on the old ones. The icon sets and texts
        /// (types 2 and 3) are named by their set index only, with no address for their pictures,
        /// so they are not put in the list.
        /// </summary>
        private void saveEnviroColorPictures(EnviroPanel oEnviro, bool isOld)
        {
            if (oEnviro == null) return;
            oEnviro.myPicInfo = new List<EnviroPanel.PicInfo>();
            if (CsConst.UploadColorDLPType > 1 || PicMenu.Image == null || cboMenu.SelectedIndex < 0) return;
            long lngOffset = isOld ? new long[] { 0, 0xFF00, 0x1FE00, 0x4FB00, 0x5FA00, 0x6F900, 0x7F800, 0x9F600, 0xAF500 }[cboMenu.SelectedIndex] : 0xFF00L * cboMenu.SelectedIndex;
            oEnviro.myPicInfo.Add(new EnviroPanel.PicInfo { picAddress = 0x41DB0 + lngOffset, arayPic = HDLPF.BackgroundColorfulImageToByte(new Bitmap(PicMenu.Image), 480, 272) });
        }

        private DataGridViewRow lastDeviceRow;

        /// <summary>
        /// The panel is picked (dgvDevice_SelectionChanged) when another row becomes current. Mono also
        /// raises SelectionChanged when CurrentCell is set to the row it already is on, as
        /// btnDownload_Click does before writing; that reloaded the pages over the edits. Mono raises
        /// it for the first row while the row is added, before its cells hold the device, and not
        /// again when that row is clicked: a click on a row (CellClick) picks it too.
        /// </summary>
        private void dgvDevice_CurrentRowChanged(object sender, EventArgs e)
        {
            DataGridViewRow row = dgvDevice.CurrentRow;
            // Mono raises it already while a row is added, before its cells hold the device.
            if (row == null || row == lastDeviceRow || row.Cells[8].Value == null) return;
            lastDeviceRow = row;
            // Devices found or added on the hub are only in the online list: a panel picked here
            // the first time gets its model in CsConst.myPanels, where the editor looks for it.
            int intType, intDIndex;
            if (int.TryParse(Convert.ToString(row.Cells[7].Value), out intType) && int.TryParse(Convert.ToString(row.Cells[8].Value), out intDIndex))
            {
                DevOnLine online = CsConst.myOnlines.Find(d => d.intDIndex == intDIndex);
                string strName = online == null ? "" : online.DevName, strIP = online == null ? "" : online.strIP;
                if ((DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intType) || NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(intType)
                        || NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(intType))
                    && !CsConst.myPanels.Exists(p => p.DIndex == intDIndex))
                {
                    Panel oPanel = new Panel { DIndex = intDIndex, intDeviceType = intType, DeviceName = strName, DevicestrIP = strIP };
                    oPanel.ReadDefaultInfo();   // its empty picture list, which the colour DLP pages go through
                    CsConst.myPanels.Add(oPanel);
                }
                // An Enviro panel likewise gets its model in CsConst.myEnviroPanels, whose picture list the colour page is written from.
                else if ((EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(intType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(intType))
                    && !CsConst.myEnviroPanels.Exists(p => p.DIndex == intDIndex))
                {
                    EnviroPanel oEnviro = new EnviroPanel { DIndex = intDIndex, intDeviceType = intType, DeviceName = strName, DevicestrIP = strIP, bytSubnetID = Convert.ToByte(row.Cells[1].Value), bytDeviceID = Convert.ToByte(row.Cells[2].Value) };
                    oEnviro.ReadDefaultInfo();
                    CsConst.myEnviroPanels.Add(oEnviro);
                }
            }
            dgvDevice_SelectionChanged(sender, e);
            // Mono shows no page once the page it showed was taken out and the device type's page
            // added (dgvDevice_SelectionChanged): selecting the first page again shows it.
            if (tabControl1.TabCount > 0) { tabControl1.SelectedIndex = -1; tabControl1.SelectedIndex = 0; }
        }
}
}
