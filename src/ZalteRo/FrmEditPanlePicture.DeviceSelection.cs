/*
 * Reconfigures the picture-editing form whenever a different device row is selected, and renders a
 * text preview that can be dragged onto the panel images. The selection handler reads the type and
 * index from the grid and finds the matching loaded panel. It then leaves exactly one of eight
 * device-specific tabs in the tab control and fills that tab's controls. Finally it calls the same
 * change handlers the user would trigger, so the preview is refreshed. The text helpers draw
 * txtInput into picCreat using the current size, color, font and offsets, and the mouse handler
 * starts a drag of that picture box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo;

public partial class FrmEditPanlePicture : Form
{
    /// <summary>
    /// Runs on every grid selection change. The isRead flag stays true while controls are rebuilt
    /// and is cleared near the end, even after an exception is caught and logged. The early returns
    /// inside the try skip that reset and every later refresh. The type lists are checked in a
    /// fixed order, so a type that appears in several lists takes the first branch it matches. A
    /// type that matches no list leaves the tab set as it was.
    /// </summary>
    private void dgvDevice_SelectionChanged(object sender, EventArgs e)
    {
        try
        {
            isRead = true;
            // Every optional panel and the download button start hidden. Each branch below then
            // shows only what its device type supports, so nothing stays visible from the
            // previously selected row.
            btnDownload.Visible = false;
            pnlOLED2.Visible = false;
            pnlOLED4.Visible = false;
            pnlOLED6.Visible = false;
            pnlAC2.Visible = false;
            if (dgvDevice.CurrentRow.Index >= 0)
            {
                // Columns 7 and 8 hold the device type and the panel index, and columns 1 and 2
                // hold the subnet and device numbers. A cell that cannot be parsed, or a subnet or
                // device value above 255 for Convert.ToByte, throws, and the catch below logs the
                // exception.
                SelDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                DIndex = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
                byte subnetID = Convert.ToByte(dgvDevice[1, dgvDevice.CurrentRow.Index].Value.ToString());
                byte deviceID = Convert.ToByte(dgvDevice[2, dgvDevice.CurrentRow.Index].Value.ToString());
                // The generic edit panel is shown by default. The wireless branches hide it again,
                // and its final visibility decides the width of pnlEdit at the end.
                pnlOther.Visible = true;
                int i;
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(SelDeviceType) || (NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(SelDeviceType) || NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(SelDeviceType)))
                {
                    // With no panels loaded, the handler returns here. The OLED and AC panels and
                    // the download button stay hidden, and isRead stays true.
                    if (CsConst.myPanels == null)
                    {
                        return;
                    }
                    // This is a linear search for the first loaded panel whose DIndex equals the
                    // grid's value. If none matches, SelectedPanel keeps whatever panel was
                    // selected before.
                    for (i = 0; i < CsConst.myPanels.Count; i++)
                    {
                        if (CsConst.myPanels[i].DIndex == DIndex)
                        {
                            SelectedPanel = CsConst.myPanels[i];
                            break;
                        }
                    }
                    // Floor-heating type: only the heating tab remains, and the other seven device
                    // tabs are removed. Each Contains check keeps Add and Remove from running
                    // twice on the same page.
                    if (NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(SelDeviceType))
                    {
                        pnlOther.Visible = false;
                        if (!tabControl1.TabPages.Contains(tabHeat))
                        {
                            tabControl1.TabPages.Add(tabHeat);
                        }
                        if (tabControl1.TabPages.Contains(tabkeluger))
                        {
                            tabControl1.TabPages.Remove(tabkeluger);
                        }
                        if (tabControl1.TabPages.Contains(tabBtn))
                        {
                            tabControl1.TabPages.Remove(tabBtn);
                        }
                        if (tabControl1.TabPages.Contains(tabIcon))
                        {
                            tabControl1.TabPages.Remove(tabIcon);
                        }
                        if (tabControl1.TabPages.Contains(tabColor))
                        {
                            tabControl1.TabPages.Remove(tabColor);
                        }
                        if (tabControl1.TabPages.Contains(TabList))
                        {
                            tabControl1.TabPages.Remove(TabList);
                        }
                        if (tabControl1.TabPages.Contains(tabPicture3))
                        {
                            tabControl1.TabPages.Remove(tabPicture3);
                        }
                        if (tabControl1.TabPages.Contains(tabFresh))
                        {
                            tabControl1.TabPages.Remove(tabFresh);
                        }
                    }
                    else if (NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(SelDeviceType))
                    {
                        pnlOther.Visible = false;
                        // OLED sub-variants only switch on extra panels. A type can be in several
                        // of these lists, so pnlOLED2, pnlOLED4, pnlAC2 and pnlOLED6 can show
                        // together.
                        if (NormalPanelDeviceTypeList.minNewOLEDDeviceType.Contains(SelDeviceType))
                        {
                            pnlOLED2.Visible = true;
                            pnlOLED4.Visible = true;
                        }
                        if (NormalPanelDeviceTypeList.minNewOLEDWithAC2DeviceType.Contains(SelDeviceType))
                        {
                            pnlAC2.Visible = true;
                        }
                        if (NormalPanelDeviceTypeList.mintNewOLEDWithFHPictureDeviceType.Contains(SelDeviceType))
                        {
                            pnlOLED6.Visible = true;
                        }
                        if (!tabControl1.TabPages.Contains(tabIcon))
                        {
                            tabControl1.TabPages.Add(tabIcon);
                        }
                        if (tabControl1.TabPages.Contains(tabkeluger))
                        {
                            tabControl1.TabPages.Remove(tabkeluger);
                        }
                        if (tabControl1.TabPages.Contains(tabBtn))
                        {
                            tabControl1.TabPages.Remove(tabBtn);
                        }
                        if (tabControl1.TabPages.Contains(tabHeat))
                        {
                            tabControl1.TabPages.Remove(tabHeat);
                        }
                        if (tabControl1.TabPages.Contains(tabColor))
                        {
                            tabControl1.TabPages.Remove(tabColor);
                        }
                        if (tabControl1.TabPages.Contains(TabList))
                        {
                            tabControl1.TabPages.Remove(TabList);
                        }
                        if (tabControl1.TabPages.Contains(tabPicture3))
                        {
                            tabControl1.TabPages.Remove(tabPicture3);
                        }
                        if (tabControl1.TabPages.Contains(tabFresh))
                        {
                            tabControl1.TabPages.Remove(tabFresh);
                        }
                        // In backup mode the preview pane is hidden, and the library panel is
                        // docked to fill the space it frees.
                        if (CsConst.isBackUp)
                        {
                            pnlView.Visible = false;
                            pnLibrary.Dock = DockStyle.Fill;
                        }
                    }
                    else if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(SelDeviceType))
                    {
                        if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(SelDeviceType))
                        {
                            // These are called directly with null arguments so that pnlPic and
                            // picCreat take their size from the current scrollbar values, and the
                            // text preview is redrawn before the background list is built.
                            hScrollBar2_ValueChanged(null, null);
                            sbC2_ValueChanged(null, null);
                            dgvBack.Rows.Clear();
                            if (!tabControl1.TabPages.Contains(tabPicture3))
                            {
                                tabControl1.TabPages.Add(tabPicture3);
                            }
                            if (tabControl1.TabPages.Contains(tabkeluger))
                            {
                                tabControl1.TabPages.Remove(tabkeluger);
                            }
                            if (tabControl1.TabPages.Contains(tabBtn))
                            {
                                tabControl1.TabPages.Remove(tabBtn);
                            }
                            if (tabControl1.TabPages.Contains(tabHeat))
                            {
                                tabControl1.TabPages.Remove(tabHeat);
                            }
                            if (tabControl1.TabPages.Contains(tabIcon))
                            {
                                tabControl1.TabPages.Remove(tabIcon);
                            }
                            if (tabControl1.TabPages.Contains(tabColor))
                            {
                                tabControl1.TabPages.Remove(tabColor);
                            }
                            if (tabControl1.TabPages.Contains(TabList))
                            {
                                tabControl1.TabPages.Remove(TabList);
                            }
                            if (tabControl1.TabPages.Contains(tabFresh))
                            {
                                tabControl1.TabPages.Remove(tabFresh);
                            }
                            // The seven background slots are laid out in device memory 38400 bytes
                            // apart (240*160), starting at 2097152. For example, i = 0 gives
                            // 2097152 and i = 6 gives 2097152 + 230400 = 2327552.
                            long iconAddress = 0L;
                            for (i = 0; i < 7; i++)
                            {
                                long add = iconAddress + 2097152;
                                add = i * 240 * 160 + add;
                                Image img = Properties.Resources.FzMain;
                                bool isRight = false;
                                // The loop looks for an icon record at the same address in the
                                // selected panel. If one is found, its selection flag and stored
                                // image are used. If none is found, the row shows the FzMain
                                // resource and is left unchecked.
                                if (SelectedPanel != null)
                                {
                                    for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                                    {
                                        if (SelectedPanel.myIconInfo[j].IconAddress == add)
                                        {
                                            isRight = SelectedPanel.myIconInfo[j].isSelected;
                                            MemoryStream ms = new MemoryStream(SelectedPanel.myIconInfo[j].ImageData);
                                            // The decoded image is copied into a new Bitmap inside
                                            // the using block. GDI+ needs the source stream to
                                            // stay open for an image loaded with Image.FromStream,
                                            // and the copy lets both the temporary image and the
                                            // stream be released.
                                            using (Image tmp = Image.FromStream(ms))
                                            {
                                                img = new Bitmap(tmp);
                                            }
                                            ms.Close();
                                            break;
                                        }
                                    }
                                }
                                // Row values in column order: the checkbox state, a display name
                                // read from the "Public" INI section under key "0280" plus the
                                // slot index (for example "02803" for slot 3), the address as
                                // text, the image, and a size label.
                                object[] value = new object[5]
                                {
                                    isRight,
                                    CsConst.mstrINIDefault.IniReadValue("Public", "0280" + i, ""),
                                    add.ToString(),
                                    img,
                                    "320*240"
                                };
                                dgvBack.Rows.Add(value);
                            }
                            // Simulates a click on row 0, column 0 so that the first background is
                            // selected and shown. Seven rows were just added, so row 0 exists.
                            dgvBack_CellClick(dgvBack, new DataGridViewCellEventArgs(0, 0));
                        }
                        else if (DLPPanelDeviceTypeList.KulgerDLPDeviceType.Contains(SelDeviceType))
                        {
                            if (!tabControl1.TabPages.Contains(tabkeluger))
                            {
                                tabControl1.TabPages.Add(tabkeluger);
                            }
                            if (tabControl1.TabPages.Contains(tabFresh))
                            {
                                tabControl1.TabPages.Remove(tabFresh);
                            }
                            if (tabControl1.TabPages.Contains(tabPicture3))
                            {
                                tabControl1.TabPages.Remove(tabPicture3);
                            }
                            if (tabControl1.TabPages.Contains(tabBtn))
                            {
                                tabControl1.TabPages.Remove(tabBtn);
                            }
                            if (tabControl1.TabPages.Contains(tabHeat))
                            {
                                tabControl1.TabPages.Remove(tabHeat);
                            }
                            if (tabControl1.TabPages.Contains(tabIcon))
                            {
                                tabControl1.TabPages.Remove(tabIcon);
                            }
                            if (tabControl1.TabPages.Contains(tabColor))
                            {
                                tabControl1.TabPages.Remove(tabColor);
                            }
                            if (tabControl1.TabPages.Contains(TabList))
                            {
                                tabControl1.TabPages.Remove(TabList);
                            }
                        }
                        else if (DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(SelDeviceType))
                        {
                            if (!tabControl1.TabPages.Contains(tabFresh))
                            {
                                tabControl1.TabPages.Add(tabFresh);
                            }
                            if (tabControl1.TabPages.Contains(tabkeluger))
                            {
                                tabControl1.TabPages.Remove(tabkeluger);
                            }
                            if (tabControl1.TabPages.Contains(tabPicture3))
                            {
                                tabControl1.TabPages.Remove(tabPicture3);
                            }
                            if (tabControl1.TabPages.Contains(tabBtn))
                            {
                                tabControl1.TabPages.Remove(tabBtn);
                            }
                            if (tabControl1.TabPages.Contains(tabHeat))
                            {
                                tabControl1.TabPages.Remove(tabHeat);
                            }
                            if (tabControl1.TabPages.Contains(tabIcon))
                            {
                                tabControl1.TabPages.Remove(tabIcon);
                            }
                            if (tabControl1.TabPages.Contains(tabColor))
                            {
                                tabControl1.TabPages.Remove(tabColor);
                            }
                            if (tabControl1.TabPages.Contains(TabList))
                            {
                                tabControl1.TabPages.Remove(TabList);
                            }
                        }
                        else
                        {
                            // Plain DLP types that are not colour, Kulger or fresh-air variants
                            // get the button tab, and they are the only case that shows the
                            // download button.
                            btnDownload.Visible = true;
                            if (!tabControl1.TabPages.Contains(tabBtn))
                            {
                                tabControl1.TabPages.Add(tabBtn);
                            }
                            if (tabControl1.TabPages.Contains(tabkeluger))
                            {
                                tabControl1.TabPages.Remove(tabkeluger);
                            }
                            if (tabControl1.TabPages.Contains(tabHeat))
                            {
                                tabControl1.TabPages.Remove(tabHeat);
                            }
                            if (tabControl1.TabPages.Contains(tabIcon))
                            {
                                tabControl1.TabPages.Remove(tabIcon);
                            }
                            if (tabControl1.TabPages.Contains(tabColor))
                            {
                                tabControl1.TabPages.Remove(tabColor);
                            }
                            if (tabControl1.TabPages.Contains(TabList))
                            {
                                tabControl1.TabPages.Remove(TabList);
                            }
                            if (tabControl1.TabPages.Contains(tabPicture3))
                            {
                                tabControl1.TabPages.Remove(tabPicture3);
                            }
                            if (tabControl1.TabPages.Contains(tabFresh))
                            {
                                tabControl1.TabPages.Remove(tabFresh);
                            }
                        }
                    }
                    // The condition holds for exactly the DLP types that reached the button branch
                    // above. Only those types get default icon sizing, icon loading and the
                    // picture chooser.
                    if (!NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(SelDeviceType) && !NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(SelDeviceType) && !DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(SelDeviceType) && !DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(SelDeviceType) && !DLPPanelDeviceTypeList.KulgerDLPDeviceType.Contains(SelDeviceType))
                    {
                        addDaulfIconAndSetupRightSize(SelDeviceType);
                        // A panel without an IconOFF set has its icons filled with defaults
                        // through the default button's handler. Otherwise the icons read from the
                        // device for this DIndex and type are shown.
                        if (SelectedPanel.IconOFF == null)
                        {
                            btnDefault_Click(btnDefault, null);
                        }
                        else
                        {
                            showDownloadPanelIcons(DIndex, SelDeviceType);
                        }
                        // The chooser is switched to mode 2 for colourful DLP types and to mode 1
                        // for the others. When bIsPressReadOrUpload is set, the chooser is left as
                        // it is.
                        if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(SelDeviceType))
                        {
                            if (!bIsPressReadOrUpload)
                            {
                                frmAdd.ChoosePicture(2);
                            }
                        }
                        else if (!bIsPressReadOrUpload)
                        {
                            frmAdd.ChoosePicture(1);
                        }
                    }
                }
                else if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(SelDeviceType))
                {
                    // Both Enviro families keep only the colour tab. RENVETO types also rebuild
                    // the menu and icon combo boxes below.
                    if (!tabControl1.TabPages.Contains(tabColor))
                    {
                        tabControl1.TabPages.Add(tabColor);
                    }
                    if (tabControl1.TabPages.Contains(tabkeluger))
                    {
                        tabControl1.TabPages.Remove(tabkeluger);
                    }
                    if (tabControl1.TabPages.Contains(tabBtn))
                    {
                        tabControl1.TabPages.Remove(tabBtn);
                    }
                    if (tabControl1.TabPages.Contains(tabIcon))
                    {
                        tabControl1.TabPages.Remove(tabIcon);
                    }
                    if (tabControl1.TabPages.Contains(tabHeat))
                    {
                        tabControl1.TabPages.Remove(tabHeat);
                    }
                    if (tabControl1.TabPages.Contains(TabList))
                    {
                        tabControl1.TabPages.Remove(TabList);
                    }
                    if (tabControl1.TabPages.Contains(tabPicture3))
                    {
                        tabControl1.TabPages.Remove(tabPicture3);
                    }
                    if (tabControl1.TabPages.Contains(tabFresh))
                    {
                        tabControl1.TabPages.Remove(tabFresh);
                    }
                    // The menu list gets nine INI entries, keys "00520" through "00528". Setting
                    // SelectedIndex to 0 fires its change handler while isRead is still true, and
                    // the handler is called again after isRead is cleared.
                    cboMenu.Items.Clear();
                    for (i = 0; i < 9; i++)
                    {
                        cboMenu.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0052" + i, ""));
                    }
                    cboMenu.SelectedIndex = 0;
                    cbIcon.Items.Clear();
                    // The key is built as "005" followed by i + 30, so the twenty entries use keys
                    // "00530" through "00549".
                    for (i = 0; i < 20; i++)
                    {
                        cbIcon.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "005" + (i + 30), ""));
                    }
                    cbIcon.SelectedIndex = 0;
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(SelDeviceType))
                {
                    if (!tabControl1.TabPages.Contains(tabColor))
                    {
                        tabControl1.TabPages.Add(tabColor);
                    }
                    if (tabControl1.TabPages.Contains(tabkeluger))
                    {
                        tabControl1.TabPages.Remove(tabkeluger);
                    }
                    if (tabControl1.TabPages.Contains(TabList))
                    {
                        tabControl1.TabPages.Remove(TabList);
                    }
                    if (tabControl1.TabPages.Contains(tabBtn))
                    {
                        tabControl1.TabPages.Remove(tabBtn);
                    }
                    if (tabControl1.TabPages.Contains(tabIcon))
                    {
                        tabControl1.TabPages.Remove(tabIcon);
                    }
                    if (tabControl1.TabPages.Contains(tabHeat))
                    {
                        tabControl1.TabPages.Remove(tabHeat);
                    }
                    if (tabControl1.TabPages.Contains(tabPicture3))
                    {
                        tabControl1.TabPages.Remove(tabPicture3);
                    }
                    if (tabControl1.TabPages.Contains(tabFresh))
                    {
                        tabControl1.TabPages.Remove(tabFresh);
                    }
                }
                // With the generic panel shown, the editor has a fixed width of 740. Otherwise it
                // fills the rest of the form, minus a 40-pixel margin. For example, a form 1200
                // wide with a 300-wide pnlView gives 1200 - 300 - 40 = 860.
                if (pnlOther.Visible)
                {
                    pnlEdit.Width = 740;
                }
                else
                {
                    pnlEdit.Width = Width - pnlView.Width - 40;
                }
            }
            else
            {
                return;
            }
        }
        catch (Exception ex)
        {
            Debug.WriteLine(ex.ToString());
        }
        // The flag is cleared before the refresh calls below. Handlers that check isRead therefore
        // run fully for these explicit refreshes, but not for the events raised during the rebuild
        // above.
        isRead = false;
        // For Enviro types, the icon combo handler runs first, then the menu handler, and then the
        // chooser is switched to mode 3 unless a read or upload is in progress.
        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(SelDeviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(SelDeviceType))
        {
            cbIcon_SelectedIndexChanged(null, null);
            cboMenu_SelectedIndexChanged(null, null);
            if (!bIsPressReadOrUpload)
            {
                frmAdd.ChoosePicture(3);
            }
        }
        // The tab is present only after a colour DLP selection, here or earlier. It then needs its
        // FZ icon preview refreshed.
        if (tabControl1.TabPages.Contains(tabPicture3))
        {
            cbFzIcon_SelectedIndexChanged(null, null);
        }
    }

    /// <summary>
    /// Reads sbC1, not a control named after this handler, and applies its value as the width of
    /// both pnlPic and picCreat. For example, a value of 240 makes both 240 pixels wide. The text
    /// preview is then redrawn at the new size.
    /// </summary>
    private void hScrollBar2_ValueChanged(object sender, EventArgs e)
    {
        lb2Value.Text = sbC1.Value.ToString();
        pnlPic.Width = sbC1.Value;
        picCreat.Width = sbC1.Value;
        txtInput_TextChanged(txtInput, null);
    }

    /// <summary>
    /// Height counterpart of the width handler: sbC2 sets the height of pnlPic and picCreat, and
    /// the text preview is redrawn.
    /// </summary>
    private void sbC2_ValueChanged(object sender, EventArgs e)
    {
        lb3Value.Text = sbC2.Value.ToString();
        pnlPic.Height = sbC2.Value;
        picCreat.Height = sbC2.Value;
        txtInput_TextChanged(txtInput, null);
    }

    /// <summary>
    /// A colour is stored only when the dialog returns OK. The preview is then redrawn with the
    /// offset layout that the arrow buttons use.
    /// </summary>
    private void btnC1_Click(object sender, EventArgs e)
    {
        if (myColorDialog.ShowDialog() == DialogResult.OK)
        {
            TextColor = myColorDialog.Color;
            WriteStringToIconsForFZ();
        }
    }

    private void btnC2_Click(object sender, EventArgs e)
    {
        if (Fonts.ShowDialog() == DialogResult.OK)
        {
            MyColorFont = Fonts.Font;
            WriteStringToIconsForFZ();
        }
    }

    /// <summary>
    /// Clearing the text raises TextChanged if the text was not empty already. The offset redraw
    /// that follows finds empty text and clears picCreat.Image.
    /// </summary>
    private void btnC3_Click(object sender, EventArgs e)
    {
        txtInput.Text = "";
        WriteStringToIconsForFZ();
    }

    /// <summary>
    /// The four arrow buttons move the text by one pixel per click, and the offsets add up. After
    /// three clicks on btnP4 and one on btnP1, the text starts at x = 6 + 3 - 1 = 8.
    /// </summary>
    private void btnP1_Click(object sender, EventArgs e)
    {
        MyColorMoveLeftFZ -= 1f;
        WriteStringToIconsForFZ();
    }

    private void btnP2_Click(object sender, EventArgs e)
    {
        MyColorMoveTopFZ -= 1f;
        WriteStringToIconsForFZ();
    }

    private void btnP3_Click(object sender, EventArgs e)
    {
        MyColorMoveTopFZ += 1f;
        WriteStringToIconsForFZ();
    }

    private void btnP4_Click(object sender, EventArgs e)
    {
        MyColorMoveLeftFZ += 1f;
        WriteStringToIconsForFZ();
    }

    /// <summary>
    /// Draws the text at a fixed 6-pixel margin plus the accumulated offsets, not centered. The
    /// result is a picture in which every text pixel is solid TextColor on a transparent
    /// background. Any exception is swallowed and picCreat is left unchanged from the point of
    /// failure.
    /// </summary>
    private void WriteStringToIconsForFZ()
    {
        try
        {
            string ResultString = txtInput.Text;
            Bitmap ImgBmp = new Bitmap(picCreat.Width, picCreat.Height);
            // When picCreat has no image yet, it gets a blank bitmap of its current size, and
            // picCreatTmp is given the same bitmap.
            if (picCreat.Image != null)
            {
                picCreatTmp.DrawToBitmap(ImgBmp, new Rectangle(0, 0, picCreat.Width, picCreat.Height));
            }
            else
            {
                picCreat.Image = new Bitmap(picCreat.Width, picCreat.Height);
                picCreatTmp.Image = picCreat.Image;
                picCreatTmp.DrawToBitmap(ImgBmp, new Rectangle(0, 0, picCreat.Width, picCreat.Height));
            }
            Graphics gfx = Graphics.FromImage(ImgBmp);
            // The whole canvas is filled with the system control colour. That colour is later
            // turned transparent, so only the drawn text stays visible.
            gfx.Clear(SystemColors.Control);
            PointF StringPosition = new PointF(6f + MyColorMoveLeftFZ, 6f + MyColorMoveTopFZ);
            StringFormat StrFormat = new StringFormat();
            StrFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            Brush TheBrush = new SolidBrush(TextColor);
            gfx.DrawString(ResultString.ToString(), MyColorFont, TheBrush, StringPosition, StrFormat);
            gfx.SmoothingMode = SmoothingMode.AntiAlias;
            picCreat.Image = ImgBmp;
            // The picture box is captured with DrawToBitmap, so the capture is the image as the
            // control displays it at its current size.
            Bitmap bmp2 = new Bitmap(picCreat.Width, picCreat.Height);
            picCreat.DrawToBitmap(bmp2, new Rectangle(0, 0, picCreat.Width, picCreat.Height));
            // Only pixels exactly equal to SystemColors.Control become transparent. Anti-aliased
            // edge pixels that were blended with the background stay opaque and are painted full
            // TextColor by the loop. The text is therefore stored as a hard two-level mask.
            bmp2.MakeTransparent(SystemColors.Control);
            for (int j = 0; j < bmp2.Height; j++)
            {
                for (int k = 0; k < bmp2.Width; k++)
                {
                    Color color = bmp2.GetPixel(k, j);
                    if (color.A != 0)
                    {
                        bmp2.SetPixel(k, j, TextColor);
                    }
                }
            }
            picCreat.Image = bmp2;
            // An empty or whitespace-only text leaves no picture, so a blank entry never produces
            // an image that could be dragged.
            if (ResultString == null || ResultString.Trim() == "")
            {
                picCreat.Image = null;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Same pipeline as the offset redraw, but the text is centered in the full picture rectangle
    /// and the arrow offsets are ignored. Typing, or resizing through the scrollbars, brings the
    /// text back to the centre until an arrow, colour or font button is used again.
    /// </summary>
    private void txtInput_TextChanged(object sender, EventArgs e)
    {
        try
        {
            string ResultString = txtInput.Text;
            Bitmap ImgBmp = new Bitmap(picCreat.Width, picCreat.Height);
            if (picCreat.Image != null)
            {
                picCreatTmp.DrawToBitmap(ImgBmp, new Rectangle(0, 0, picCreat.Width, picCreat.Height));
            }
            else
            {
                picCreat.Image = new Bitmap(picCreat.Width, picCreat.Height);
                picCreatTmp.Image = picCreat.Image;
                picCreatTmp.DrawToBitmap(ImgBmp, new Rectangle(0, 0, picCreat.Width, picCreat.Height));
            }
            Graphics gfx = Graphics.FromImage(ImgBmp);
            gfx.Clear(SystemColors.Control);
            Rectangle rect = new Rectangle(0, 0, picCreat.Width, picCreat.Height);
            StringFormat StrFormat = new StringFormat();
            StrFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            StrFormat.Alignment = StringAlignment.Center;
            StrFormat.LineAlignment = StringAlignment.Center;
            Brush TheBrush = new SolidBrush(TextColor);
            // Center alignment on both axes positions the text inside rect. Text larger than the
            // box is clipped to the rectangle.
            gfx.DrawString(ResultString, MyColorFont, TheBrush, rect, StrFormat);
            gfx.SmoothingMode = SmoothingMode.AntiAlias;
            picCreat.Image = ImgBmp;
            Bitmap bmp2 = new Bitmap(picCreat.Width, picCreat.Height);
            picCreat.DrawToBitmap(bmp2, new Rectangle(0, 0, picCreat.Width, picCreat.Height));
            bmp2.MakeTransparent(SystemColors.Control);
            // Every pixel that is not fully transparent after MakeTransparent is forced to
            // TextColor. For example, a grey edge pixel with alpha 255 becomes solid TextColor,
            // while pixels of the exact background colour keep alpha 0.
            for (int j = 0; j < bmp2.Height; j++)
            {
                for (int i = 0; i < bmp2.Width; i++)
                {
                    Color color = bmp2.GetPixel(i, j);
                    if (color.A != 0)
                    {
                        bmp2.SetPixel(i, j, TextColor);
                    }
                }
            }
            picCreat.Image = bmp2;
            if (ResultString == null || ResultString.Trim() == "")
            {
                picCreat.Image = null;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Only a left-button press starts a drag. The data object carries the PictureBox control
    /// itself, not a copy of its image, so whatever accepts the drop reads the image from the
    /// control at drop time.
    /// </summary>
    private void picCreat_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            PictureBox box = (PictureBox)sender;
            DoDragDrop(box, DragDropEffects.Copy);
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The components container holds designer-created components. It is disposed only on an
        // explicit Dispose, not during finalization, and the base Form then releases its own
        // handles.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
