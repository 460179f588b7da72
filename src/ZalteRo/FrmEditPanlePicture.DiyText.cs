/*
 * Renders panel icon pages and lets the user build four custom icons from typed text or imported
 * images on this editor form. showDownloadPanelIcons cuts the IconOFF and IconON byte buffers of
 * SelectedPanel into four page images, then slices each page into four vertical tiles shown in the
 * pagNOFFm and pagNONm boxes. The text path works through shared form state: the text boxes, font
 * dialog, size spinner and move buttons update myString, MyFont, MyMoveLeft, MyMoveTop and
 * SelectedText, then call WriteStringToIcons. That method redraws every picDIYn from its
 * picDIYTmpn background plus the slot's text. Importing an image, or clearing the border, replaces
 * the picDIYTmpn backgrounds, so later text is drawn on top of them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Imaging; 
using System.Linq;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// 显示6合一背景图片
        /// </summary>
        /// <param name="dindex">窗口序号</param>
        private void showDownloadPanelIcons(int dindex, int devicetype)
        {
            // Any exception here is swallowed. Examples are a missing picture box or an icon
            // buffer shorter than four pages. Display then stops at whatever tile was reached, and
            // no message is shown.
            try
            {
                // Device type alone picks the page geometry. Types in the HDL DLP list get 80
                // pixels wide, with a taller page for the colour subset. All other types take the
                // fixed 80x128 branch below.
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(devicetype))
                {
                    //显示DLP6合一8键面板和DLP6合一6键面板
                    int intBagWidth = 80;
                    // Page width stays 80 in both DLP cases. Only the height and the byte count
                    // per page change.
                    int intBagHeight = 128;
                    // Each page's byte count equals width*height/8 for both sizes used here:
                    // 80*128/8 = 1280 and 80*192/8 = 1920. The pairs must stay matched when either
                    // value is edited, because ByteToImage receives both.
                    int intBagLength = 1280;

                    // Colour DLP types are a subset of the DLP types checked above. They override
                    // only the height and the per-page length.
                    if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(devicetype))
                    {
                        //显示DLP彩屏DLP6合一8键面板和DLP6合一6键面板
                        intBagHeight = 192;
                        intBagLength = 1920;
                    }


                    // Page j is read from offset j*intBagLength in both buffers. IconOFF and
                    // IconON must therefore hold at least four pages: 5120 bytes, or 7680 for
                    // colour types. A shorter buffer makes Array.Copy throw on a later page, and
                    // the catch ends the display.
                    for (int j = 0; j < 4; j++)
                    {
                        // Fresh per-page buffers are used so ByteToImage sees exactly one page
                        // starting at index 0.
                        byte[] bytOFF = new byte[intBagLength];
                        byte[] bytON = new byte[intBagLength];
                        Array.Copy(SelectedPanel.IconOFF, j * intBagLength, bytOFF, 0, intBagLength);
                        Image imageOff = HDLPF.ByteToImage(bytOFF, intBagWidth, intBagHeight, devicetype);
                        Array.Copy(SelectedPanel.IconON, j * intBagLength, bytON, 0, intBagLength);
                        Image imageOn = HDLPF.ByteToImage(bytON, intBagWidth, intBagHeight, devicetype);

                        // Each page image is split top to bottom into four tiles of the target
                        // box's height. For example, with 32-pixel-high boxes, tile i comes from
                        // rows 32*i to 32*i+31, so the four tiles cover rows 0 to 127 of an 80x128
                        // page.
                        for (int i = 0; i < 4; i++)
                        {
                            // Controls.Find searches nested containers by name (pag1OFF1 through
                            // pag4ON4). Indexing [0] throws if a name is missing, which the outer
                            // catch absorbs.
                            PictureBox pictureIOFF = this.Controls.Find("pag" + (j + 1).ToString() + "OFF" + (i + 1).ToString(), true)[0] as PictureBox;
                            PictureBox pictureION = this.Controls.Find("pag" + (j + 1).ToString() + "ON" + (i + 1).ToString(), true)[0] as PictureBox;

                            Bitmap mybitmap = null;
                            Graphics graphics = null;

                            // A new bitmap the size of the box receives only the slice, so the box
                            // shows one tile rather than the whole page.
                            mybitmap = new Bitmap(pictureIOFF.Width, pictureIOFF.Height);
                            graphics = Graphics.FromImage(mybitmap);
                            Rectangle rectDest = new Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(pictureIOFF.Width, pictureIOFF.Height));
                            // The source rectangle is offset vertically by the tile index and
                            // keeps x at 0, taking the leftmost box-width columns of the page.
                            Rectangle rectSrc = new Rectangle(new System.Drawing.Point(0, pictureIOFF.Height * i), new System.Drawing.Size(pictureIOFF.Width, pictureIOFF.Height));
                            graphics.DrawImage(imageOff, rectDest, rectSrc, GraphicsUnit.Pixel);
                            pictureIOFF.Image = mybitmap;
                            // The 1-based page number is stored on the Image's Tag, so each
                            // displayed tile carries the page it came from.
                            pictureIOFF.Image.Tag = j + 1;

                            mybitmap = new Bitmap(pictureION.Width, pictureION.Height);
                            graphics = Graphics.FromImage(mybitmap);
                            rectDest = new Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(pictureION.Width, pictureION.Height));
                            rectSrc = new Rectangle(new System.Drawing.Point(0, pictureION.Height * i), new System.Drawing.Size(pictureION.Width, pictureION.Height));
                            graphics.DrawImage(imageOn, rectDest, rectSrc, GraphicsUnit.Pixel);
                            pictureION.Image = mybitmap;
                            pictureION.Image.Tag = j + 1;

                        }
                    }
                }
                else
                {
                    // 显示E和N系80x128的面板

                    for (int j = 0; j < 4; j++)
                    {
                        // The non-DLP branch hard-codes the 80x128 geometry, so its buffers also
                        // need at least 4*1280 = 5120 bytes per state.
                        byte[] bytOFF = new byte[1280];
                        byte[] bytON = new byte[1280];
                        Array.Copy(SelectedPanel.IconOFF, j * 1280, bytOFF, 0, 1280);
                        Array.Copy(SelectedPanel.IconON, j * 1280, bytON, 0, 1280);
                        // Both images for the page are decoded before the tile loop, so each page
                        // is converted once and sliced four times.
                        Image imageOff = HDLPF.ByteToImage(bytOFF, 80, 128, devicetype);
                        Image imageOn = HDLPF.ByteToImage(bytON, 80, 128, devicetype);

                        for (int i = 0; i < 4; i++)
                        {
                            PictureBox pictureIOFF = this.Controls.Find("pag" + (j + 1).ToString() + "OFF" + (i + 1).ToString(), true)[0] as PictureBox;
                            PictureBox pictureION = this.Controls.Find("pag" + (j + 1).ToString() + "ON" + (i + 1).ToString(), true)[0] as PictureBox;

                            Bitmap mybitmap = new Bitmap(pictureIOFF.Width, pictureIOFF.Height);
                            Graphics graphics = Graphics.FromImage(mybitmap);
                            Rectangle rectDest = new Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(pictureIOFF.Width, pictureIOFF.Height));
                            Rectangle rectSrc = new Rectangle(new System.Drawing.Point(0, pictureIOFF.Height * i), new System.Drawing.Size(pictureIOFF.Width, pictureIOFF.Height));
                            graphics.DrawImage(imageOff, rectDest, rectSrc, GraphicsUnit.Pixel);
                            pictureIOFF.Image = mybitmap;
                            pictureIOFF.Image.Tag = j + 1;

                            mybitmap = new Bitmap(pictureION.Width, pictureION.Height);
                            graphics = Graphics.FromImage(mybitmap);
                            rectDest = new Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(pictureION.Width, pictureION.Height));
                            rectSrc = new Rectangle(new System.Drawing.Point(0, pictureION.Height * i), new System.Drawing.Size(pictureION.Width, pictureION.Height));
                            graphics.DrawImage(imageOn, rectDest, rectSrc, GraphicsUnit.Pixel);
                            pictureION.Image = mybitmap;
                            pictureION.Image.Tag = j + 1;

                        }
                    }
                }

             

            }
            catch
            {
            }
        }

        /// <summary>
        /// 放大图片字符时清除边框字符或放小图片字符时重新绘制外框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearBorder_Click(object sender, EventArgs e)
        {
            // For each of the four slots, this handler copies both the background box (picDIYTmpn)
            // and the displayed box (picDIYn). It paints the outermost one-pixel frame of each
            // copy white, keeping every pixel's alpha, and assigns the copies back. Because
            // picDIYTmpn is changed too, the white frame survives the next WriteStringToIcons
            // redraw.
            try
            {
                // Slots are 1-based to match the picDIY1..picDIY4 control names.
                for (int j = 1; j <= 4; j++)
                {
                    // Pass k = 0 handles the background box and pass k = 1 the displayed box. Only
                    // the variable for the current pass is filled, and the other stays null.
                    for (int k = 0; k < 2; k++)
                    {
                        Bitmap picbitmap = null;
                        PictureBox pictemp = null;
                        PictureBox pichost = null;

                        if (k == 0)
                            pictemp = this.Controls.Find("picDIYTmp" + j.ToString(), true)[0] as PictureBox;
                        else if (k == 1)
                            pichost = this.Controls.Find("picDIY" + j.ToString(), true)[0] as PictureBox;

                        // new Bitmap(Image) makes an editable copy, so GetPixel and SetPixel work
                        // regardless of the box image's original pixel format.
                        if (k == 0)
                            picbitmap = new Bitmap(pictemp.Image);
                        else if (k == 1)
                            picbitmap = new Bitmap(pichost.Image);


                        if (picbitmap != null)
                        {
                            for (int i = 0; i < picbitmap.Width; i++)
                            {
                                Color oc = picbitmap.GetPixel(i, 0);
                                // Only the RGB channels are forced to 255. The original alpha is
                                // kept, so transparent frame pixels stay transparent.
                                Color nc = System.Drawing.Color.FromArgb(oc.A, 255, 255, 255);
                                picbitmap.SetPixel(i, 0, nc);
                                oc = picbitmap.GetPixel(i, 0);
                                nc = System.Drawing.Color.FromArgb(oc.A, 255, 255, 255);
                                picbitmap.SetPixel(i, 0, nc);
                            }
                            for (int i = 0; i < picbitmap.Width; i++)
                            {
                                // Height - 1 is the bottom row. A 1-pixel-high image makes this
                                // row the same as the top row, which is harmless.
                                Color oc = picbitmap.GetPixel(i, picbitmap.Height - 1);
                                Color nc = System.Drawing.Color.FromArgb(oc.A, 255, 255, 255);
                                picbitmap.SetPixel(i, picbitmap.Height - 1, nc);
                                oc = picbitmap.GetPixel(i, picbitmap.Height - 1);
                                nc = System.Drawing.Color.FromArgb(oc.A, 255, 255, 255);
                                picbitmap.SetPixel(i, picbitmap.Height - 1, nc);
                            }


                            // The left and right columns follow. The four corners are written by
                            // both the row and the column loops and end up white either way.
                            for (int i = 0; i < picbitmap.Height; i++)
                            {
                                Color oc = picbitmap.GetPixel(0, i);
                                Color nc = System.Drawing.Color.FromArgb(oc.A, 255, 255, 255);
                                picbitmap.SetPixel(0, i, nc);
                                oc = picbitmap.GetPixel(0, i);
                                nc = System.Drawing.Color.FromArgb(oc.A, 255, 255, 255);
                                picbitmap.SetPixel(0, i, nc);
                            }
                            for (int i = 0; i < picbitmap.Height; i++)
                            {
                                Color oc = picbitmap.GetPixel(picbitmap.Width - 1, i);
                                Color nc = System.Drawing.Color.FromArgb(oc.A, 255, 255, 255);
                                picbitmap.SetPixel(picbitmap.Width - 1, i, nc);
                                oc = picbitmap.GetPixel(picbitmap.Width - 1, i);
                                nc = System.Drawing.Color.FromArgb(oc.A, 255, 255, 255);
                                picbitmap.SetPixel(picbitmap.Width - 1, i, nc);
                            }
                        }

                        // The edited copy replaces the box image. The old image object is left to
                        // garbage collection.
                        if (k == 0)
                            pictemp.Image = picbitmap;
                        else if (k == 1)
                            pichost.Image = picbitmap;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// With no slot selected yet, the font dialog applies to slot 1, so the index below is
        /// always 0 to 3.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            if (SelectedText == 0) SelectedText = 1;
            if (Fonts.ShowDialog() == DialogResult.OK) 
            {
                // Only the selected slot's font changes, even when chbAllIcons is checked. All
                // four slots are still redrawn.
                MyFont[SelectedText - 1] = Fonts.Font;
                WriteStringToIcons();
            }
        }

        private void btnClearText_Click(object sender, EventArgs e)
        {
            // Emptying the boxes and replacing myString with a new four-element array leaves every
            // slot null. WriteStringToIcons turns each null into "" before drawing, so all slots
            // show their bare backgrounds.
            txtDIY1.Text = "";
            txtDIY2.Text = "";
            txtDIY3.Text = "";
            txtDIY4.Text = "";
            myString = new string[4];
            WriteStringToIcons();
        }

        #region Process(本程序的主要处理部门)
        /// <summary>
        /// startdraw
        /// </summary>
        private void WriteStringToIcons()
        {
            // Exceptions are swallowed here. A null myString, or MyFont, MyMoveLeft or MyMoveTop
            // shorter than myString, stops the redraw silently at that slot.
            try
            {
                // The slot count comes from myString's length. The four control pairs and the
                // three per-slot arrays must all have at least that many entries.
                for (int j = 1; j <= myString.Length; j++)
                {
                    //Find currently icon.
                    //Note: This procedure will only be found
                    //      if the ControlArray exists.
                    PictureBox picturehost = this.Controls.Find("picDIY" + j.ToString(), true)[0] as PictureBox;
                    // picDIYTmpn is the clean background for the slot. Drawing from it each time
                    // keeps old text from piling up, because text is never drawn onto picDIYn
                    // itself.
                    PictureBox picturetemp = this.Controls.Find("picDIYTmp" + j.ToString(), true)[0] as PictureBox;
                    // Null entries are normalised to "" in place, so later reads of myString also
                    // see empty strings.
                    if (myString[j - 1] == null) myString[j - 1] = "";
                    String wstring = myString[j - 1];
                    Bitmap mybitmap = new Bitmap(picturetemp.Width, picturetemp.Height);
                    // DrawToBitmap renders the background control as it appears, including any
                    // image imported or border-cleared earlier, into the working bitmap.
                    picturetemp.DrawToBitmap(mybitmap, new Rectangle(0, 0, picturetemp.Width, picturetemp.Height));

                    //Create a Graphics object.
                    Graphics graphicsObject = Graphics.FromImage(mybitmap);
                    Brush myBrush = Brushes.Black;
                    // Text starts at (6, 8) plus the slot's offsets. For example, MyMoveLeft = -2
                    // and MyMoveTop = 3 give (4, 11). Negative offsets can push text past the left
                    // or top edge, where it is clipped.
                    PointF drawPoint = new PointF(6f + MyMoveLeft[j - 1], 8f + MyMoveTop[j - 1]);
                    StringFormat drawFormat = new StringFormat();

                    // DisplayFormatControl makes GDI+ show Unicode format control characters as
                    // visible glyphs instead of hiding them.
                    drawFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                    // Each slot uses its own font from MyFont, so the sizes and families of the
                    // four icons are independent.
                    graphicsObject.DrawString(wstring.ToString(), MyFont[j - 1], myBrush, drawPoint, drawFormat);

                    //Write string to the canvas picture and show the result.
                    //Note: The actual icon is NOT yet saved.
                    picturehost.Image = mybitmap;
                    
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Manipulate
        /// <summary>
        /// GDI+ y grows downward, so incrementing MyMoveTop moves the text down.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                // With chbAllIcons checked, every slot's offset changes together. SelectedText is
                // ignored, and the move works even when no slot is selected.
                if (chbAllIcons.Checked)
                {
                    for (int j = 1; j <= MyMoveTop.Length; j++)//所有按钮图片
                    {
                        MyMoveTop[j - 1]++;
                    }
                }
                else
                {
                    // With no slot selected, the handler returns before the redraw, so nothing
                    // changes.
                    if (SelectedText == 0) return;
                    MyMoveTop[SelectedText - 1]++; 
                }
                WriteStringToIcons();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decrementing MyMoveTop moves the text up. The offsets have no bound, so repeated presses
        /// can move the text fully out of the icon.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            try
            {
                if (chbAllIcons.Checked)
                {
                    for (int j = 1; j <= MyMoveTop.Length; j++)//所有按钮图片
                    {
                        MyMoveTop[j - 1]--;
                    }
                }
                else
                {
                    if (SelectedText == 0) return;
                    MyMoveTop[SelectedText - 1]--;
                }
                WriteStringToIcons();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decrementing MyMoveLeft moves the text left, mirroring btnRight below.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            try
            {
                if (chbAllIcons.Checked)
                {
                    for (int j = 1; j <= MyMoveLeft.Length; j++)//所有按钮图片
                    {
                        MyMoveLeft[j - 1]--;
                    }
                }
                else
                {
                    if (SelectedText == 0) return;
                    MyMoveLeft[SelectedText - 1]--;
                }
                WriteStringToIcons();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Incrementing MyMoveLeft moves the text right by one pixel per click.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            try
            {
                if (chbAllIcons.Checked)
                {
                    for (int j = 1; j <=  MyMoveLeft.Length; j++)//所有按钮图片
                    {
                        MyMoveLeft[j - 1]++;
                    }
                }
                else
                {
                    if (SelectedText == 0) return;
                    MyMoveLeft[SelectedText - 1]++;
                }
                WriteStringToIcons();
            }
            catch
            {
            }
        }
        #endregion

        #region Change to which string index.

        /// <summary>
        /// Clicking a text box only records which slot the font and move buttons act on. No redraw
        /// happens.
        /// </summary>
        private void txtDIY1_Click(object sender, EventArgs e)
        {
            SelectedText = 1;
        }

        private void txtDIY2_Click(object sender, EventArgs e)
        {
            SelectedText = 2;
        }

        private void txtDIY3_Click(object sender, EventArgs e)
        {
            SelectedText = 3;
        }

        private void txtDIY4_Click(object sender, EventArgs e)
        {
            SelectedText = 4;
        }

        /// <summary>
        /// Typing also selects the slot, so a following font or move action targets the box being
        /// edited.
        /// </summary>
        private void txtDIY1_TextChanged(object sender, EventArgs e)
        {
            SelectedText = 1;
            // myString is created lazily with four slots in case text arrives before anything has
            // initialised it.
            if (myString == null) myString =new string[4];
            myString[SelectedText - 1] = txtDIY1.Text;
            // All four slots are redrawn, not just the edited one.
            WriteStringToIcons();
        }

        private void txtDIY2_TextChanged(object sender, EventArgs e)
        {
            SelectedText = 2;
            if (myString == null) myString = new string[4];
            myString[SelectedText - 1] = txtDIY2.Text;
            WriteStringToIcons(); 
        }

        private void txtDIY3_TextChanged(object sender, EventArgs e)
        {
            SelectedText = 3;
            if (myString == null) myString = new string[4];
            myString[SelectedText - 1] = txtDIY3.Text;
            WriteStringToIcons();
           
        }

        private void txtDIY4_TextChanged(object sender, EventArgs e)
        {
            SelectedText = 4;
            if (myString == null) myString = new string[4];
            myString[SelectedText - 1] = txtDIY4.Text;
            WriteStringToIcons();
        }

        /// <summary>
        /// The new Font is built from the family name and the spinner value in points. Style
        /// settings picked earlier in the font dialog are not carried into it.
        /// </summary>
        private void numValue_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // With chbAllIcons checked, every slot gets the same size. Otherwise only the
                // selected slot changes. If no slot is selected, the index -1 throws and the catch
                // leaves all fonts as they were.
                if (chbAllIcons.Checked)
                {
                    for (int j = 1; j <= MyFont.Length; j++)//所有按钮图片
                    {
                        MyFont[j - 1] = new Font(MyFont[j - 1].Name, (float)numValue.Value);
                    }
                }
                else
                {
                    MyFont[SelectedText - 1] = new Font(MyFont[SelectedText - 1].Name, (float)numValue.Value);
                }
                WriteStringToIcons();
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// The double-click handler is also reached from picDIY1_MouseDown when Clicks &gt; 1, and
        /// sender is whichever DIY box was clicked.
        /// </summary>
        private void picDIY1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point p = e.Location;
            string filename = HDLPF.OpenFileDialog("BMP Image|*.bmp|JPEG Image|*.jpg|PNG Image|*.png", "Add Icons");
            // A null or empty name means the dialog was cancelled, so nothing is loaded.
            if (filename == null || filename == "") return;

            DrawIconsAccordinglyPs(sender, 1, p.X, p.Y, filename);
        }


        /// <summary>
        /// The loaded image is treated as a vertical strip of tiles, each exactly one box in size.
        /// The sender's Tag (1 to 4) is the slot that was clicked, and it decides which slots
        /// receive the tiles. Each tile is drawn into both picDIYn and picDIYTmpn, so later text
        /// redraws start from the imported picture.
        /// </summary>
        private void DrawIconsAccordinglyPs(object sender, byte bytType, int intX, int intY, String FileName)
        {
            // There is no try/catch in this method, so a load or cast failure goes back to the
            // calling mouse handler.
            if (sender == null) return;
            Image image1 = Image.FromFile(FileName);

            // Both dimensions must be whole multiples of the box size. For example, with a 32x32
            // box, a 32x96 image passes and a 32x100 image shows the message with the required
            // size appended.
            if (image1.Width % (sender as PictureBox).Width != 0 || image1.Height % (sender as PictureBox).Height != 0)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + (sender as PictureBox).Width.ToString() + "*" + (sender as PictureBox).Height.ToString());
            }
            else
            {
                // Convert.ToInt32 reads the slot number from the box's Tag. Tags outside 1 to 4
                // match no branch, so nothing is drawn.
                int ID = Convert.ToInt32((sender as PictureBox).Tag);
                if (ID == 1)
                {
                    int h = image1.Height;

                    // The tile count is image height divided by box height. With 32-high boxes, a
                    // 96-high image gives 3 tiles.
                    int count = h / (sender as PictureBox).Height;
                    for (int j = 0; j < count; j++)
                    {
                        // From slot 1, at most four tiles fit, so tiles after the fourth are
                        // ignored.
                        if (j <= 3)
                        {
                            PictureBox picturehost = this.Controls.Find("picDIY" + (ID + j).ToString(), true)[0] as PictureBox;
                            PictureBox picturetemp = this.Controls.Find("picDIYTmp" + (ID + j).ToString(), true)[0] as PictureBox;

                            Bitmap mybitmap = new Bitmap(picturehost.Width, picturehost.Height);
                            Graphics graphics = Graphics.FromImage(mybitmap);
                            Rectangle rectDest = new Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(picturehost.Width, picturehost.Height));
                            // Tile j is read from rows box height * j onward at x = 0. If the
                            // image is wider than one box, only its leftmost box-width column is
                            // used.
                            Rectangle rectSrc = new Rectangle(new System.Drawing.Point(0, picturehost.Height * j),
                                new System.Drawing.Size(picturehost.Width, picturehost.Height));
                            graphics.DrawImage(image1, rectDest, rectSrc, GraphicsUnit.Pixel);

                            // The same Bitmap object is given to both boxes.
                            picturehost.Image = mybitmap;
                            picturetemp.Image = mybitmap;

                        }
                    }
                }
                else if (ID == 2)    //Pic2
                {
                    int h = image1.Height;

                    int count = h / (sender as PictureBox).Height;
                    // With four or more tiles, the first four always fill slots 1 to 4, whatever
                    // slot was clicked.
                    if (count >= 4)//读取前四个
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            PictureBox picturehost = this.Controls.Find("picDIY" + (j + 1).ToString(), true)[0] as PictureBox;
                            PictureBox picturetemp = this.Controls.Find("picDIYTmp" + (j + 1).ToString(), true)[0] as PictureBox;

                            Bitmap mybitmap = new Bitmap(picturehost.Width, picturehost.Height);
                            Graphics graphics = Graphics.FromImage(mybitmap);
                            Rectangle rectDest = new Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(picturehost.Width, picturehost.Height));
                            Rectangle rectSrc = new Rectangle(new System.Drawing.Point(0, picturehost.Height * j), new System.Drawing.Size(picturehost.Width, picturehost.Height));
                            graphics.DrawImage(image1, rectDest, rectSrc, GraphicsUnit.Pixel);

                            picturehost.Image = mybitmap;
                            picturetemp.Image = mybitmap;

                        }
                    }
                    else
                    {

                        // With fewer tiles, filling starts at the clicked slot. From slot 2, j <=
                        // 2 stops at slot 4; for example, 2 tiles fill slots 2 and 3.
                        for (int j = 0; j < count; j++)
                        {
                            if (j <= 2)//最大等于4
                            {
                                PictureBox picturehost = this.Controls.Find("picDIY" + (ID + j).ToString(), true)[0] as PictureBox;
                                PictureBox picturetemp = this.Controls.Find("picDIYTmp" + (ID + j).ToString(), true)[0] as PictureBox;

                                Bitmap mybitmap = new Bitmap(picturehost.Width, picturehost.Height);
                                Graphics graphics = Graphics.FromImage(mybitmap);
                                Rectangle rectDest = new Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(picturehost.Width, picturehost.Height));
                                Rectangle rectSrc = new Rectangle(new System.Drawing.Point(0, picturehost.Height * j),
                                    new System.Drawing.Size(picturehost.Width, picturehost.Height));
                                graphics.DrawImage(image1, rectDest, rectSrc, GraphicsUnit.Pixel);

                                picturehost.Image = mybitmap;
                                picturetemp.Image = mybitmap;

                            }
                        }
                    }


                }
                else if (ID == 3)  // pic3
                {
                    int h = image1.Height;

                    int count = h / (sender as PictureBox).Height;
                    // As with slot 2, four or more tiles replace all four slots from the top of
                    // the image.
                    if (count >= 4)//读取前四个
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            PictureBox picturehost = this.Controls.Find("picDIY" + (j + 1).ToString(), true)[0] as PictureBox;
                            PictureBox picturetemp = this.Controls.Find("picDIYTmp" + (j + 1).ToString(), true)[0] as PictureBox;

                            Bitmap mybitmap = new Bitmap(picturehost.Width, picturehost.Height);
                            Graphics graphics = Graphics.FromImage(mybitmap);
                            Rectangle rectDest = new Rectangle(new Point(0, 0), new Size(picturehost.Width, picturehost.Height));
                            Rectangle rectSrc = new Rectangle(new Point(0, picturehost.Height * j), new Size(picturehost.Width, picturehost.Height));
                            graphics.DrawImage(image1, rectDest, rectSrc, GraphicsUnit.Pixel);

                            picturehost.Image = mybitmap;
                            picturetemp.Image = mybitmap;

                        }
                    }
                    else
                    {

                        for (int j = 0; j < count; j++)
                        {
                            // From slot 3 only two slots remain, so j <= 1 limits the fill to
                            // slots 3 and 4.
                            if (j <= 1)//最大等于4
                            {
                                PictureBox picturehost = this.Controls.Find("picDIY" + (ID + j).ToString(), true)[0] as PictureBox;
                                PictureBox picturetemp = this.Controls.Find("picDIYTmp" + (ID + j).ToString(), true)[0] as PictureBox;

                                Bitmap mybitmap = new Bitmap(picturehost.Width, picturehost.Height);
                                Graphics graphics = Graphics.FromImage(mybitmap);
                                Rectangle rectDest = new Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(picturehost.Width, picturehost.Height));
                                Rectangle rectSrc = new Rectangle(new System.Drawing.Point(0, picturehost.Height * j),
                                    new System.Drawing.Size(picturehost.Width, picturehost.Height));
                                graphics.DrawImage(image1, rectDest, rectSrc, GraphicsUnit.Pixel);

                                picturehost.Image = mybitmap;
                                picturetemp.Image = mybitmap;

                            }
                        }
                    }
                }
                else if (ID == 4)  // pic4
                {
                    int h = image1.Height;

                    int count = h / (sender as PictureBox).Height;
                    // Four or more tiles again fill all slots starting with slot 1.
                    if (count >= 4)//读取前四个
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            PictureBox picturehost = this.Controls.Find("picDIY" + (j + 1).ToString(), true)[0] as PictureBox;
                            PictureBox picturetemp = this.Controls.Find("picDIYTmp" + (j + 1).ToString(), true)[0] as PictureBox;

                            Bitmap mybitmap = new Bitmap(picturehost.Width, picturehost.Height);
                            Graphics graphics = Graphics.FromImage(mybitmap);
                            Rectangle rectDest = new Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(picturehost.Width, picturehost.Height));
                            Rectangle rectSrc = new Rectangle(new System.Drawing.Point(0, picturehost.Height * j), new System.Drawing.Size(picturehost.Width, picturehost.Height));
                            graphics.DrawImage(image1, rectDest, rectSrc, GraphicsUnit.Pixel);

                            picturehost.Image = mybitmap;
                            picturetemp.Image = mybitmap;

                        }
                    }
                    else
                    {
                        // Otherwise only the topmost tile goes into slot 4, even when the image
                        // holds two or three tiles.
                        Bitmap mybitmap = new Bitmap(picDIY4.Width, picDIY4.Height);
                        Graphics graphics = Graphics.FromImage(mybitmap);

                        Rectangle rectDest = new Rectangle(new Point(0, 0), new Size(picDIY4.Width, picDIY4.Height));
                        Rectangle rectSrc = new Rectangle(new Point(0, 0), new Size(picDIY4.Width, picDIY4.Height));
                        graphics.DrawImage(image1, rectDest, rectSrc, GraphicsUnit.Pixel);

                        picDIY4.Image = mybitmap;
                        picDIYTmp4.Image = mybitmap;
                    }
                }

            }
        }

        #region Make pictureBox1~4 of ControlArray can drag and drop.

        /// <summary>
        /// A left press either imports (Clicks &gt; 1 signals a double click) or starts a drag. The
        /// drag carries the PictureBox itself as its data, with the Copy effect.
        /// </summary>
        private void picDIY1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (e.Clicks > 1)
                {
                    picDIY1_MouseDoubleClick(sender, e);
                }
                else
                {
                    PictureBox plnn = (PictureBox)sender;
                    if (plnn==null) return;
                    (sender as PictureBox).DoDragDrop(plnn, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// A drag is accepted only when its data holds a PictureBox, such as one started from the
        /// picDIY boxes above. Anything else is refused with the None effect.
        /// </summary>
        private void pnlDIY2_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(PictureBox)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        #endregion
        
    }
}
