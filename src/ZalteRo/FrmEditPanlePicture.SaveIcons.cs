/*
 * Turns the icon pictures arranged on this form into the byte data kept on the selected panel,
 * choosing a layout from the device type. For strip-style panels, four stacked picture boxes per
 * page are redrawn into one bitmap, and each page's converted bytes go into the panel's OFF and ON
 * buffers. For grid-based panels, the panel's icon list is refreshed instead: each entry is
 * flagged for upload or not, and new icon addresses are added. Two further families read many
 * numbered picture boxes and fill one fixed-size OFF buffer, each picture at a hard-coded offset.
 * Most conversion goes through HDLPF.ImageToByte with a mode number that differs per branch; one
 * list branch stores PNG bytes instead. Everything reads and writes SelectedPanel, which has to be
 * set before the call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Writes the current picture boxes or grid rows into SelectedPanel, choosing one branch by
        /// devicetype. The checks run in order and only the first one that matches is used. A
        /// devicetype that matches none of them changes nothing. Nothing is returned: the result is
        /// the changed IconOFF and IconON buffers or the changed myIconInfo list on the panel. The
        /// dindex argument is not read in this body.
        /// </summary>
        private void savePanelIcons(int dindex, int devicetype)
        {
            // Any failure in here is caught and its message is shown. That covers a missing picture
            // box, a null image, an unparsable grid cell or a copy past a buffer's end. The panel
            // is left with whatever was written before the failure, so a half-filled buffer or a
            // partly updated list is possible.
            try
            {
                // With no panel selected the whole method does nothing, so callers have to select
                // a panel first.
                if (SelectedPanel != null)
                {
                    // This branch takes panels from the HDL list minus four sub-families. Each of
                    // those four has its own branch below, so the exclusions keep this strip
                    // layout from catching them.
                    if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(devicetype) && !DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(devicetype)
                        && !DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(devicetype) && !DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(devicetype)
                        && !DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(devicetype))
                    {
                        // This picture box is never shown on screen. It only carries the bitmap
                        // size for the current layout and the last bitmap drawn.
                        PictureBox tempPictureBox = new PictureBox();
                        // Colourful types get taller bitmaps, larger buffers and conversion mode
                        // 2. The others get mode 1.
                        if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(devicetype))
                        {
                            // Every page bitmap in this branch is 80 by 192 pixels, and the same
                            // two numbers are passed to ImageToByte.
                            tempPictureBox.Width = 80;
                            tempPictureBox.Height = 192;
                            // Only IconOFF is tested. When it is null, both buffers are created
                            // together. When it already exists, both are reused at their current
                            // lengths, so the four page copies below have to fit in whatever
                            // length they have.
                            if (SelectedPanel.IconOFF == null)
                            {
                                // Four pages share each buffer. If a page converts to n bytes, 4 ×
                                // n must not exceed 7684, so n can be at most 1921.
                                SelectedPanel.IconOFF = new byte[7684];
                                SelectedPanel.IconON = new byte[7684];
                            }
                        }
                        else
                        {
                            // The non-colourful layout is 80 by 128 pixels per page.
                            tempPictureBox.Width = 80;
                            tempPictureBox.Height = 128;
                            if (SelectedPanel.IconOFF == null)
                            {
                                // With 5124 bytes for four pages, a converted page can be at most
                                // 1281 bytes long.
                                SelectedPanel.IconOFF = new byte[5124];
                                SelectedPanel.IconON = new byte[5124];
                            }
                        }

                        // One pass per page, with i from 0 to 3. Page i reads the controls named
                        // with i + 1, so i = 1 uses "pag2OFF1" through "pag2OFF4" and then
                        // "pag2ON1" through "pag2ON4".
                        for (int i = 0; i < 4; i++)
                        {
                            // A new blank bitmap per page, so nothing from the previous page
                            // carries over into this one.
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            for (int j = 0; j < 4; j++)
                            {
                                // Controls.Find searches the whole control tree. Indexing [0]
                                // throws when no control has that name. The as cast gives null for
                                // a control that is not a PictureBox, and the next line then
                                // throws. Either failure lands in the catch.
                                PictureBox tempP = (this.Controls.Find("pag" + (i + 1).ToString() + "OFF" + (j + 1).ToString(), true)[0] as PictureBox);
                                Graphics g = Graphics.FromImage(myBitmap);
                                // Strip j goes at y = j × its own height, so the four strips stack
                                // top to bottom. For example, four strips 32 pixels tall land at y
                                // = 0, 32, 64 and 96, which fills a 128-row bitmap exactly.
                                Rectangle destRect = new Rectangle(new Point(0, j * tempP.Height), new Size(tempP.Width, tempP.Height));//目标位置
                                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempP.Width, tempP.Height));//原图位置
                                // Only the strip's own width and height are copied, from its
                                // top-left corner, with no scaling. A strip larger than the bitmap
                                // is clipped at the edge.
                                g.DrawImage(tempP.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            }
                            // The bitmap is also kept on the hidden picture box, but the
                            // conversion below is given myBitmap directly.
                            tempPictureBox.Image = myBitmap;

                            // The mode number chosen here decides how ImageToByte encodes the
                            // pixels, and it has to match the buffer sizes set above.
                            byte[] data = null;
                            if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(devicetype))
                            {
                                data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 2);
                            }
                            else
                            {
                                data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 1);
                            }
                            // Page i is written at i × data.Length. With n bytes per page, page 0
                            // starts at 0, page 1 at n, page 2 at 2n and page 3 at 3n. Data longer
                            // than the space left in the buffer makes Array.Copy throw, which ends
                            // the save with the earlier pages already written.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, i * data.Length, data.Length);

                            // The ON strips are drawn into the same bitmap that held this page's
                            // OFF strips. Any pixel the four ON pictures do not cover keeps its
                            // OFF value.
                            for (int j = 0; j < 4; j++)
                            {
                                // The ON controls follow the same naming scheme with "ON" in place
                                // of "OFF", for example "pag3ON2" when i = 2 and j = 1.
                                PictureBox tempP = (this.Controls.Find("pag" + (i + 1).ToString() + "ON" + (j + 1).ToString(), true)[0] as PictureBox);
                                Graphics g = Graphics.FromImage(myBitmap);
                                Rectangle destRect = new Rectangle(new Point(0, j * tempP.Height), new Size(tempP.Width, tempP.Height));//目标位置
                                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempP.Width, tempP.Height));//原图位置
                                g.DrawImage(tempP.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            }
                            tempPictureBox.Image = myBitmap;
                            // The mode test is repeated here, so the ON data is encoded the same
                            // way as the OFF data for this page.
                            if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(devicetype))
                            {
                                data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 2);
                            }
                            else
                            {
                                data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 1);
                            }
                            // The ON buffer uses the same offsets as the OFF buffer, so page i
                            // lands at the same position in both.
                            Array.Copy(data, 0, SelectedPanel.IconON, i * data.Length, data.Length);

                        }
                    }
                    else if (DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(devicetype))
                    {
                        // This branch has the same four-page, four-strip structure as the one
                        // above. It always uses 80 by 128 pixels and conversion mode 0.
                        PictureBox tempPictureBox = new PictureBox();
                        tempPictureBox.Width = 80;
                        tempPictureBox.Height = 128;
                        // As above, both buffers are created only when IconOFF is null. An
                        // existing pair is reused at its current length.
                        if (SelectedPanel.IconOFF == null)
                        {
                            SelectedPanel.IconOFF = new byte[5124];
                            SelectedPanel.IconON = new byte[5124];
                        }

                        // Pages 0 to 3 again read the controls named pag1 to pag4.
                        for (int i = 0; i < 4; i++)
                        {
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            for (int j = 0; j < 4; j++)
                            {
                                PictureBox tempP = (this.Controls.Find("pag" + (i + 1).ToString() + "OFF" + (j + 1).ToString(), true)[0] as PictureBox);
                                Graphics g = Graphics.FromImage(myBitmap);
                                Rectangle destRect = new Rectangle(new Point(0, j * tempP.Height), new Size(tempP.Width, tempP.Height));//目标位置
                                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempP.Width, tempP.Height));//原图位置
                                g.DrawImage(tempP.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            }
                            tempPictureBox.Image = myBitmap;

                            // Mode 0 is used here for both OFF and ON. With 5124 bytes, each
                            // converted page can be at most 1281 bytes long.
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 0);
                            // The OFF bytes for page i start at i × data.Length in IconOFF.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, i * data.Length, data.Length);

                            // Drawing over the same bitmap as the OFF strips; the ON strips
                            // replace the pixels they cover.
                            for (int j = 0; j < 4; j++)
                            {
                                PictureBox tempP = (this.Controls.Find("pag" + (i + 1).ToString() + "ON" + (j + 1).ToString(), true)[0] as PictureBox);
                                Graphics g = Graphics.FromImage(myBitmap);
                                Rectangle destRect = new Rectangle(new Point(0, j * tempP.Height), new Size(tempP.Width, tempP.Height));//目标位置
                                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempP.Width, tempP.Height));//原图位置
                                g.DrawImage(tempP.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            }
                            tempPictureBox.Image = myBitmap;
                            // The ON conversion also uses mode 0, and its result is copied into
                            // IconON at the same offset as the OFF bytes.
                            data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 0);
                            Array.Copy(data, 0, SelectedPanel.IconON, i * data.Length, data.Length);

                        }
                    }
                    else if (DLPPanelDeviceTypeList.ZenroviaDLPDeviceType.Contains(devicetype))
                    {
                        // This branch does nothing at all when the panel has no icon list. The
                        // list is not created here, unlike in the branch below.
                        if (SelectedPanel.myIconInfo != null)
                        {
                            // Every known icon is first marked as not to upload. Only the
                            // addresses found in the grid are marked again below, so entries
                            // missing from the grid stay false.
                            for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                            {
                                SelectedPanel.myIconInfo[j].isUpload = false;
                            }

                            // Column 4 of each grid row holds the icon address, column 3 the image
                            // and column 2 the size text.
                            for (int j = 0; j < dgvSelvidex.RowCount; j++)
                            {
                                // Goes through ToString and then Convert.ToInt64. A null cell or
                                // text that is not a whole number throws and stops the save at
                                // this row.
                                long id = Convert.ToInt64(dgvSelvidex[4, j].Value.ToString());
                                // The cast expects the cell to hold an Image. The conversions
                                // below cast it again to Bitmap, which only works for a Bitmap.
                                Image img = (Image)dgvSelvidex[3, j].Value;
                                bool isOk = true;
                                // This is a linear search by address, so the first list entry with
                                // this address wins. A second grid row with the same address finds
                                // the entry made for the first row and updates it instead of
                                // adding another.
                                for (int k = 0; k < SelectedPanel.myIconInfo.Count; k++)
                                {
                                    if (SelectedPanel.myIconInfo[k].IconAddress == id)
                                    {
                                        isOk = false;
                                        SelectedPanel.myIconInfo[k].isUpload = true;
                                        // For an address that already exists, only the upload flag
                                        // and the pixel data change. Width and Height keep their
                                        // stored values. The conversion uses the image's own size
                                        // with mode 5.
                                        SelectedPanel.myIconInfo[k].ImageData = HDLPF.ImageToByte((Bitmap)img, img.Width, img.Height, 5);
                                        break;
                                    }
                                }
                                // The address was not in the list, so a new entry is built from
                                // the row.
                                if (isOk)
                                {
                                    // The size cell is split on '*'. For example, "48*32" gives a
                                    // width of 48 and a height of 32. Text without a '*' leaves
                                    // one element, so reading dd[1] throws.
                                    string[] dd = dgvSelvidex[2, j].Value.ToString().Split('*');
                                    int width = Convert.ToInt32(dd[0]);
                                    int height = Convert.ToInt32(dd[1]);
                                    // The stored Width and Height come from the size text, while
                                    // ImageData is converted at the image's actual pixel size. The
                                    // two can differ.
                                    Panel.IconInfo item = new Panel.IconInfo();
                                    item.IconAddress = id;
                                    item.isUpload = true;
                                    item.ImageData = HDLPF.ImageToByte((Bitmap)img, img.Width, img.Height, 5);
                                    item.Width = width;
                                    item.Height = height;
                                    // Adding to the list while the rows are still being scanned is
                                    // what lets later rows with the same address find this entry.
                                    SelectedPanel.myIconInfo.Add(item);
                                }
                            }

                        }
                    }
                    else if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(devicetype))
                    {
                        // Unlike the branch above, this one creates an empty list when none
                        // exists, so the rows below always have a list to compare against and
                        // fill.
                        if (SelectedPanel.myIconInfo == null) SelectedPanel.myIconInfo = new List<Panel.IconInfo>();

                        // All existing entries are first reset to not upload. Only rows taken from
                        // the active tab set them back to true.
                        for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                        {
                            SelectedPanel.myIconInfo[j].isUpload = false;
                        }
                        // The selected tab of tabFz decides which grid is read. Any other tab
                        // index only leaves the reset flags.
                        if (tabFz.SelectedIndex == 0)
                        {
                            // In the dgvBack grid, column 0 is a tick box, column 2 the address,
                            // column 3 the image and column 4 the size text.
                            for (int j = 0; j < dgvBack.RowCount; j++)
                            {
                                // Only ticked rows count. The cell value is compared as lower-case
                                // text with "true". A null cell throws at ToString and ends the
                                // save. Unticked rows are skipped, so their existing entries stay
                                // unflagged.
                                if (dgvBack.Rows[j].Cells[0].Value.ToString().ToLower() == "true")
                                {
                                    // The address is parsed from column 2 here, not from column 4
                                    // as in the other grids.
                                    long id = Convert.ToInt64(dgvBack[2, j].Value.ToString());
                                    Image img = (Image)dgvBack[3, j].Value;
                                    bool isOk = true;
                                    // A match by address only sets the upload flag again. The
                                    // stored image bytes are not replaced in this branch.
                                    for (int k = 0; k < SelectedPanel.myIconInfo.Count; k++)
                                    {
                                        if (SelectedPanel.myIconInfo[k].IconAddress == id)
                                        {
                                            isOk = false;
                                            SelectedPanel.myIconInfo[k].isUpload = true;
                                            break;
                                        }
                                    }
                                    if (isOk)
                                    {
                                        // The size text comes from column 4 in this grid, for
                                        // example "64*64", which gives a width of 64 and a height
                                        // of 64.
                                        string[] dd = dgvBack[4, j].Value.ToString().Split('*');
                                        int width = Convert.ToInt32(dd[0]);
                                        int height = Convert.ToInt32(dd[1]);
                                        Panel.IconInfo item = new Panel.IconInfo();
                                        item.IconAddress = id;
                                        // Entries made from the dgvBack grid get bytType 0. Those
                                        // from dgvIcon get 1.
                                        item.bytType = 0;
                                        item.isUpload = true;

                                        System.Drawing.Imaging.ImageFormat bit = img.RawFormat;
                                        // In this branch the image is stored as PNG file bytes,
                                        // not through ImageToByte.
                                        using (MemoryStream stream = new MemoryStream())
                                        {
                                            // This encodes the image as PNG whatever its format
                                            // was when loaded.
                                            img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                                            item.ImageData = new byte[stream.Length];
                                            // After Save, the stream position sits at the end.
                                            // Without moving back to the start, the Read below
                                            // would return no bytes and leave ImageData all zeros.
                                            stream.Seek(0, SeekOrigin.Begin);
                                            // The array was sized to stream.Length, so one Read of
                                            // that many bytes covers the whole PNG.
                                            stream.Read(item.ImageData, 0, item.ImageData.Length);
                                            stream.Close();
                                        }

                                        // The stored size is the parsed text, not the PNG's own
                                        // pixel size.
                                        item.Width = width;
                                        item.Height = height;
                                        SelectedPanel.myIconInfo.Add(item);
                                    }
                                }
                            }
                        }
                        else if (tabFz.SelectedIndex == 1)
                        {
                            // In the dgvIcon grid every row counts, with no tick-box filter.
                            // Column 4 is the address, column 3 the image and column 2 the size.
                            for (int j = 0; j < dgvIcon.RowCount; j++)
                            {
                                // A null cell or an address that is not a whole number throws
                                // here.
                                long id = Convert.ToInt64(dgvIcon[4, j].Value.ToString());
                                Image img = (Image)dgvIcon[3, j].Value;
                                bool isOk = true;
                                // As with the other tab, a match only sets the upload flag again
                                // and keeps the earlier image bytes.
                                for (int k = 0; k < SelectedPanel.myIconInfo.Count; k++)
                                {
                                    if (SelectedPanel.myIconInfo[k].IconAddress == id)
                                    {
                                        isOk = false;
                                        SelectedPanel.myIconInfo[k].isUpload = true;
                                        break;
                                    }
                                }
                                if (isOk)
                                {
                                    string[] dd = dgvIcon[2, j].Value.ToString().Split('*');
                                    int width = Convert.ToInt32(dd[0]);
                                    int height = Convert.ToInt32(dd[1]);
                                    Panel.IconInfo item = new Panel.IconInfo();
                                    item.IconAddress = id;
                                    // New entries from this tab get bytType 1.
                                    item.bytType = 1;
                                    item.isUpload = true;

                                    System.Drawing.Imaging.ImageFormat bit = img.RawFormat;
                                    using (MemoryStream stream = new MemoryStream())
                                    {
                                        // These are PNG-encoded bytes again. The rewind and read
                                        // steps that follow are needed for the same reason as in
                                        // the first tab.
                                        img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                                        item.ImageData = new byte[stream.Length];
                                        stream.Seek(0, SeekOrigin.Begin);
                                        stream.Read(item.ImageData, 0, item.ImageData.Length);
                                        stream.Close();
                                    }

                                    item.Width = width;
                                    item.Height = height;
                                    SelectedPanel.myIconInfo.Add(item);
                                }
                            }
                        }
                       
                    }
                    else if (DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(devicetype))
                    {
                        // This works like the Zenrovia branch, but reads the dgvFresh grid. When
                        // no list exists, nothing happens.
                        if (SelectedPanel.myIconInfo != null)
                        {
                            for (int j = 0; j < SelectedPanel.myIconInfo.Count; j++)
                            {
                                // All flags are reset first, so icons not present in dgvFresh are
                                // left marked as not to upload.
                                SelectedPanel.myIconInfo[j].isUpload = false;
                            }

                            // Column 4 is the address, column 3 the image and column 2 the
                            // "width*height" text.
                            for (int j = 0; j < dgvFresh.RowCount; j++)
                            {
                                long id = Convert.ToInt64(dgvFresh[4, j].Value.ToString());
                                Image img = (Image)dgvFresh[3, j].Value;
                                bool isOk = true;
                                for (int k = 0; k < SelectedPanel.myIconInfo.Count; k++)
                                {
                                    // The first list entry with this address wins. A repeated
                                    // address in the grid updates the same entry again.
                                    if (SelectedPanel.myIconInfo[k].IconAddress == id)
                                    {
                                        isOk = false;
                                        SelectedPanel.myIconInfo[k].isUpload = true;
                                        // Existing entries get fresh mode-5 pixel data, but keep
                                        // their stored Width and Height.
                                        SelectedPanel.myIconInfo[k].ImageData = HDLPF.ImageToByte((Bitmap)img, img.Width, img.Height, 5);
                                        break;
                                    }
                                }
                                if (isOk)
                                {
                                    // For example, "40*40" splits into a width of 40 and a height
                                    // of 40. A missing '*' makes dd[1] throw.
                                    string[] dd = dgvFresh[2, j].Value.ToString().Split('*');
                                    int width = Convert.ToInt32(dd[0]);
                                    int height = Convert.ToInt32(dd[1]);
                                    Panel.IconInfo item = new Panel.IconInfo();
                                    item.IconAddress = id;
                                    item.isUpload = true;
                                    // New entries hold mode-5 data converted at the image's real
                                    // size, while Width and Height come from the text.
                                    item.ImageData = HDLPF.ImageToByte((Bitmap)img, img.Width, img.Height, 5);
                                    item.Width = width;
                                    item.Height = height;
                                    SelectedPanel.myIconInfo.Add(item);
                                }
                            }
                        }
                    }
                    else if (NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(devicetype))
                    {
                        // A new zeroed buffer is made on every save, so nothing from a previous
                        // save survives. Bytes that no picture reaches stay zero. The groups below
                        // fill 0 to 17544 with no gap when each picture in a group converts to
                        // exactly the room its group leaves.
                        int size = 17544;
                        // Only IconOFF is written for this family. IconON is not touched.
                        SelectedPanel.IconOFF = new byte[size];

                        // Each group reads picture boxes named picH plus a number. Each picture is
                        // drawn into a bitmap of its own box size, converted with mode 3, and
                        // copied at the group's start plus its position in the group times its
                        // data length.
                        for (int i = 1; i <= 3; i++)
                        {
                            // Controls.Find throws through [0] when no picH control has this
                            // number, and the save stops there.
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            // The bitmap matches the box size exactly, so the picture is copied
                            // 1:1 with no offset.
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            // The image is drawn from its top-left corner. If the image is smaller
                            // than the box, the rest of the bitmap stays blank.
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            // Mode 3 is used for every picture in this family.
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // picH1 to picH3 go at 0, 1 × len and 2 × len. The next group starts
                            // at 864, so each of these three has room for 288 bytes.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 1) * data.Length, data.Length);
                        }
                        // picH6 to picH10 start at 864. The next start is 2304, which leaves 1440
                        // bytes, or 288 for each of the five.
                        for (int i = 6; i <= 10; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // The offset is (i − 6) × data.Length + 864, so picH7 goes at 864 +
                            // len and picH10 at 864 + 4 × len. The stride is the current picture's
                            // own length, so the slots stay even only if all pictures in the group
                            // convert to the same length.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 6) * data.Length + 864, data.Length);
                        }
                        // Ten pictures, picH11 to picH20, start at 2304. The next start is 2824,
                        // so each has room for 52 bytes.
                        for (int i = 11; i <= 20; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // For example, picH13 lands at 2 × len + 2304.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 11) * data.Length + 2304, data.Length);
                        }

                        // picH75 and picH76 come right after the picH11–20 group in the buffer,
                        // even though their numbers are much higher. The write position comes only
                        // from the fixed start, not from the loop order.
                        for (int i = 75; i <= 76; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // Two slots between 2824 and 2928 leave 52 bytes each.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 75) * data.Length + 2824, data.Length);
                        }

                        // picH21 and picH22 start at 2928. The next start is 3504, which leaves
                        // 288 bytes each.
                        for (int i = 21; i <= 22; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // For example, picH22 goes at 1 × len + 2928.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 21) * data.Length + 2928, data.Length);
                        }
                        // picH26 and picH27 fill 3504 to 4080, which is 288 bytes each.
                        for (int i = 26; i <= 27; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // Example: picH27 goes at len + 3504.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 26) * data.Length + 3504, data.Length);
                        }

                        // picH29 to picH31 fill 4080 to 4296. That is 216 bytes, or 72 for each of
                        // the three.
                        for (int i = 29; i <= 31; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // Example: picH31 goes at 2 × len + 4080.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 29) * data.Length + 4080, data.Length);
                        }
                        // This group holds the single picture picH28. It is placed after picH29–31
                        // in the buffer, at 4296.
                        for (int i = 28; i <= 28; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // With i = 28 the multiplier is zero, so the offset is just 4296. Its
                            // room runs to 4584, which is 288 bytes.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 28) * data.Length + 4296, data.Length);
                        }
                        // Thirty pictures, picH44 to picH73, start at 4584. The next start is
                        // 13224, which leaves 8640 bytes, or 288 each.
                        for (int i = 44; i <= 73; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // Example: picH50 goes at 6 × len + 4584.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 44) * data.Length + 4584, data.Length);
                        }

                        // picH36 to picH43 come after picH44–73 in the buffer and fill 13224 to
                        // 13800. That is 576 bytes, or 72 for each of eight.
                        for (int i = 36; i <= 43; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // Example: picH40 goes at 4 × len + 13224.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 36) * data.Length + 13224, data.Length);
                        }

                        // picH32 to picH35 fill 13800 to 14952. That is 1152 bytes, or 288 for
                        // each of four.
                        for (int i = 32; i <= 35; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // Example: picH35 goes at 3 × len + 13800.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 32) * data.Length + 13800, data.Length);
                        }

                        // picH4 is placed on its own at 14952, with room up to 15240, which is 288
                        // bytes.
                        for (int i = 4; i <= 4; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // The multiplier is zero, so the offset is just 14952.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 4) * data.Length + 14952, data.Length);
                        }
                        // picH5 on its own at 15240, with 288 bytes of room up to 15528.
                        for (int i = 5; i <= 5; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // The multiplier is zero, so the offset is just 15240.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 5) * data.Length + 15240, data.Length);
                        }
                        // picH23 to picH25 fill 15528 to 16392. That is 864 bytes, or 288 each.
                        for (int i = 23; i <= 25; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // Example: picH25 goes at 2 × len + 15528.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 23) * data.Length + 15528, data.Length);
                        }
                        // picH77 to picH80 fill the last 1152 bytes, from 16392 to 17544, which is
                        // 288 each.
                        for (int i = 77; i <= 80; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picH" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);
                            // picH80 ends at 3 × len + 16392 + len. When len is 288 that is
                            // exactly 17544, the buffer length. A longer result makes this copy
                            // throw.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 77) * data.Length + 16392, data.Length);
                        }
                    }
                    else if (NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(devicetype))
                    {
                        // A new zeroed buffer on every save. The optional groups at the end only
                        // fill their parts for the matching sub-types, and every other type keeps
                        // zeros there. Like the family above, only IconOFF is written.
                        SelectedPanel.IconOFF = new byte[17788];

                        // Picture boxes here are named picO plus a number and converted with mode
                        // 3. picO1 to picO3 fill 0 to 1536, which is 512 bytes each.
                        for (int i = 1; i <= 3; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // Example: picO2 goes at len.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 1) * data.Length, data.Length);
                        }

                        // Twelve pictures, picO4 to picO15, fill 1536 to 3072. That is 128 bytes
                        // each.
                        for (int i = 4; i <= 15; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // Example: picO10 goes at 6 × len + 1536.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 4) * data.Length + 1536, data.Length);
                        }
                        // Sixteen pictures, picO16 to picO31, fill 3072 to 4800. That is 1728
                        // bytes, or 108 each.
                        for (int i = 16; i <= 31; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // Example: picO31 goes at 15 × len + 3072.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 16) * data.Length + 3072, data.Length);
                        }
                        // picO32 to picO36 fill 4800 to 7360. That is 2560 bytes, or 512 each.
                        for (int i = 32; i <= 36; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // Example: picO36 goes at 4 × len + 4800.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 32) * data.Length + 4800, data.Length);
                        }
                        // Nine pictures, picO37 to picO45, fill 7360 to 7702. That is 342 bytes,
                        // or 38 each.
                        for (int i = 37; i <= 45; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // Example: picO45 goes at 8 × len + 7360.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 37) * data.Length + 7360, data.Length);
                        }
                        // picO46 and picO47 fill 7702 to 7958. That is 256 bytes, or 128 each.
                        for (int i = 46; i <= 47; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // Example: picO47 goes at len + 7702.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 46) * data.Length + 7702, data.Length);
                        }
                        // Twelve pictures, picO48 to picO59, fill 7958 to 8726. That is 768 bytes,
                        // or 64 each.
                        for (int i = 48; i <= 59; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // Example: picO59 goes at 11 × len + 7958.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 48) * data.Length + 7958, data.Length);
                        }

                        // picO72 is placed before picO60–71 in the buffer, at 8726, with room up
                        // to 9750, which is 1024 bytes.
                        for (int i = 72; i <= 72; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // The multiplier is zero, so the offset is just 8726.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 72) * data.Length + 8726, data.Length);
                        }


                        // Twelve pictures, picO60 to picO71, fill 9750 to 9918. That is 168 bytes,
                        // or 14 each.
                        for (int i = 60; i <= 71; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // Example: picO71 goes at 11 × len + 9750.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 60) * data.Length + 9750, data.Length);
                        }
                        // picO73 on its own at 9918, with room up to 10942, which is 1024 bytes.
                        for (int i = 73; i <= 73; i++)
                        {
                            PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                            Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                            Graphics g = Graphics.FromImage(myBitmap);
                            Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                            Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                            g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                            byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                            // The multiplier is zero, so the offset is just 9918.
                            Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 73) * data.Length + 9918, data.Length);
                        }
                        // This group is written only for types in minNewOLEDDeviceType. The three
                        // sub-type checks are separate ifs, so a type in several lists gets every
                        // matching group.
                        if (NormalPanelDeviceTypeList.minNewOLEDDeviceType.Contains(devicetype))
                        {
                            // picO75 and picO76 fill 10942 to 11966. That is 512 bytes each.
                            for (int i = 75; i <= 76; i++)
                            {
                                PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                                Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                                Graphics g = Graphics.FromImage(myBitmap);
                                Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                                g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                                byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                                // Example: picO76 goes at len + 10942.
                                Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 75) * data.Length + 10942, data.Length);
                            }
                            // Eight pictures, picO77 to picO84, fill 11966 to 12990. That is 128
                            // bytes each.
                            for (int i = 77; i <= 84; i++)
                            {
                                PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                                Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                                Graphics g = Graphics.FromImage(myBitmap);
                                Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                                g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                                byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                                // Example: picO84 goes at 7 × len + 11966.
                                Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 77) * data.Length + 11966, data.Length);
                            }
                        }
                        // This group is written only for types in
                        // mintNewOLEDWithFHPictureDeviceType. It covers 12990 to 16252.
                        if (NormalPanelDeviceTypeList.mintNewOLEDWithFHPictureDeviceType.Contains(devicetype))
                        {
                            // picO85 to picO87 fill 12990 to 16062. That is 3072 bytes, or 1024
                            // each.
                            for (int i = 85; i <= 87; i++)
                            {
                                PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                                Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                                Graphics g = Graphics.FromImage(myBitmap);
                                Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                                g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                                byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                                // Example: picO87 goes at 2 × len + 12990.
                                Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 85) * data.Length + 12990, data.Length);
                            }
                            // Five pictures, picO88 to picO92, fill 16062 to 16252. That is 190
                            // bytes, or 38 each.
                            for (int i = 88; i <= 92; i++)
                            {
                                PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                                Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                                Graphics g = Graphics.FromImage(myBitmap);
                                Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                                g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                                byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                                // Example: picO92 goes at 4 × len + 16062.
                                Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 88) * data.Length + 16062, data.Length);
                            }
                        }
                        // This group is written only for types in minNewOLEDWithAC2DeviceType. It
                        // covers the last part of the buffer.
                        if (NormalPanelDeviceTypeList.minNewOLEDWithAC2DeviceType.Contains(devicetype))
                        {
                            // picO93 to picO95 fill 16252 to 17788. That is 1536 bytes, or 512
                            // each.
                            for (int i = 93; i <= 95; i++)
                            {
                                PictureBox tempPictureBox = (this.Controls.Find("picO" + i.ToString(), true)[0] as PictureBox);
                                Bitmap myBitmap = new Bitmap(tempPictureBox.Width, tempPictureBox.Height);
                                Graphics g = Graphics.FromImage(myBitmap);
                                Rectangle destRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//目标位置
                                Rectangle srcRect = new Rectangle(new Point(0, 0), new Size(tempPictureBox.Width, tempPictureBox.Height));//原图位置
                                g.DrawImage(tempPictureBox.Image, destRect, srcRect, GraphicsUnit.Pixel);
                                byte[] data = HDLPF.ImageToByte(myBitmap, tempPictureBox.Width, tempPictureBox.Height, 3);

                                // picO95 ends at 2 × len + 16252 + len. When len is 512 that is
                                // exactly 17788, the buffer length. A longer result makes
                                // Array.Copy throw.
                                Array.Copy(data, 0, SelectedPanel.IconOFF, (i - 93) * data.Length + 16252, data.Length);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the method returns normally. Callers
                // get no signal that the save stopped partway.
                MessageBox.Show(ex.Message);
            }

        }
    }
}
