/*
 * Image helpers and event handlers for a form that edits panel icons. They resize and thumbnail
 * bitmaps, render per-slot text icons into PNG files under PictureList, import and invert icon
 * images, and send icon sets to or from the devices listed in dgvDevice. Most handlers find
 * controls by building names such as picTxtN or pagJONK and taking Controls.Find(...)[0], which
 * throws when no control has that name. Text-icon state is shared through arrays indexed by
 * ColorSelectedText (the slot strings and the left and top offsets); editing handlers change that
 * state and then call creatTextIConbyText or WriteStringToIconsForColor to redraw. Transfers copy
 * grid values into a command array in CsConst.MyUPload2DownLists, set CsConst.MyUpload2Down, then
 * show FrmDownloadShow modally, and many handlers drop exceptions without reporting them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        #region 主窗口函数


        /// <summary>
        /// 将一幅大小不定的图片转化为适合某picturebox大小的图片，并居中。
        /// <param name="bmp">目标图片</param>
        /// <param name="pictureBox1">需要适合的picturebox对象</param>
        /// <returns></returns>
        /// </summary>
        public Bitmap imgSuitablePicturebox(Bitmap bmp, PictureBox pictureBox1)
        {

            // The bmp argument is overwritten with a copy of pictureBox1.Image, so the picture box
            // must already hold an image. The whole source is stretched onto a bitmap exactly the
            // box's size, without keeping the aspect ratio or adding margins. Example: a 160x48
            // image in an 80x24 box is halved in both directions.
            Bitmap bitmap1 = null;
            bmp = new Bitmap(pictureBox1.Image);
            Rectangle r1 = new Rectangle(0, 0, bmp.Width, bmp.Height);
            bitmap1 = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            r1 = new Rectangle(0, 0, bmp.Width, bmp.Height);
            Rectangle r2;
            Graphics g = Graphics.FromImage(bitmap1);
            r2 = new Rectangle(0, 0, bitmap1.Width, bitmap1.Height);
            // Source rectangle r1 covers every source pixel and r2 every destination pixel, so
            // this single call performs the whole stretch.
            g.DrawImage(bmp, r2, r1, GraphicsUnit.Pixel);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.Dispose();
            return bitmap1;
        }




        /// <summary>
        /// 按照设定的宽度和高度，得到个适应该尺寸的图片，不足的部分补白
        /// </summary>
        /// <param name="sFile"></param>
        /// <param name="dFile"></param>
        /// <param name="dHeight"></param>
        /// <param name="dWidth"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static bool GetPicThumbnail(string sFile, string dFile, int dHeight, int dWidth, int flag)
        {
            // Image.FromFile runs before the try block, so a missing or unreadable source throws
            // to the caller instead of returning false. The source's RawFormat is kept as the
            // fallback save format.
            System.Drawing.Image iSource = System.Drawing.Image.FromFile(sFile);
            ImageFormat tFormat = iSource.RawFormat;
            int sW = 0, sH = 0;
            Size tem_size = new Size(iSource.Width, iSource.Height);

            // Only images larger than the target in either direction are scaled; smaller ones keep
            // their pixel size and are only centered, never enlarged.
            if (tem_size.Height > dHeight || tem_size.Width > dWidth)
            {
                // Compares aspect ratios by cross-multiplying, without division: true when the
                // source is relatively wider than the target, so width is the limit. Example:
                // 400x100 into 80x32 gives 12800 > 8000, so sW = 80 and sH = 80*100/400 = 20.
                if ((tem_size.Width * dHeight) > (tem_size.Height * dWidth))
                {
                    sW = dWidth;
                    sH = (dWidth * tem_size.Height) / tem_size.Width;//按比例缩放后的高度
                }
                else
                {
                    // Height is the limit here. Example: 400x200 into 80x32 gives 12800 <= 16000,
                    // so sH = 32 and sW = 400*32/200 = 64. Integer division rounds down.
                    sH = dHeight;
                    sW = (tem_size.Width * dHeight) / tem_size.Height;//按比例缩放后的宽度
                }
            }
            else
            {
                sW = tem_size.Width;
                sH = tem_size.Height;
            }

            // The output is always exactly dWidth by dHeight; the area around the scaled image
            // stays WhiteSmoke from the Clear below.
            System.Drawing.Bitmap ob = new System.Drawing.Bitmap(dWidth, dHeight);
            Graphics g = Graphics.FromImage(ob);

            g.Clear(Color.WhiteSmoke);
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // Centering offsets: with sW 64 in width 80 the image starts at x = (80-64)/2 = 8;
            // with sH 20 in height 32 it starts at y = 6.
            g.DrawImage(iSource, new Rectangle((dWidth - sW) / 2, (dHeight - sH) / 2, sW, sH), 0, 0, iSource.Width, iSource.Height, GraphicsUnit.Pixel);

            g.Dispose();

            //以下是保存文件
            EncoderParameters ep = new EncoderParameters();
            long[] qy = new long[1];


            // flag becomes the JPEG quality value; it only takes effect when the JPEG encoder is
            // found below.
            qy[0] = flag;

            EncoderParameter eParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qy);
            ep.Param[0] = eParam;

            try
            {
                // Searches the installed GDI+ encoders for the one whose FormatDescription is
                // exactly "JPEG". Without it, the bitmap is saved in the source's original format
                // and the quality setting is not passed.
                ImageCodecInfo[] arrayIci = ImageCodecInfo.GetImageEncoders();
                ImageCodecInfo jpegIcIinfo = null;
                for (int x = 0; x < arrayIci.Length; x++)
                {
                    if (arrayIci[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegIcIinfo = arrayIci[x];
                        break;
                    }
                }
                if (jpegIcIinfo != null)
                {
                    ob.Save(dFile, jpegIcIinfo, ep);
                }
                else
                {
                    ob.Save(dFile, tFormat);
                }
                return true;
            }
            catch
            {
                // Any save failure, such as an invalid path, is reported as false; the finally
                // block still disposes both images.
                return false;
            }
            finally
            {
                iSource.Dispose();
                ob.Dispose();
            }



        }






        /// <summary>
        /// Returns the first installed encoder whose MimeType equals mimeType as an exact,
        /// case-sensitive string (for example "image/jpeg"), or null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
        /// <summary>
        /// 清空颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearColor_Click(object sender, EventArgs e)
        {
            // Replaces the string array with twelve null slots, one per text icon, before the loop
            // redraws each slot.
            myColorString = new string[12];

            for (int i = 0; i < 12; i++)
            {
                // ColorSelectedText is set to each slot in turn because WriteStringToIconsForColor
                // works on the selected slot, and the loop leaves it at 11. Each slot needs a
                // TextBox named txtColor0 to txtColor11.
                ColorSelectedText = i;
                TextBox myText = this.Controls.Find("txtColor" + ColorSelectedText.ToString(), true)[0] as TextBox;
                myText.Text = "";
                WriteStringToIconsForColor(true);
            }

        }
        /// <summary>
        /// 上移图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpColor_Click(object sender, EventArgs e)
        {
            // Up decrements the top offset of the selected slot, since screen y grows downward;
            // the redraw then reads the changed offset.
            MyColorMoveTop[ColorSelectedText]--;
            WriteStringToIconsForColor();
        }
        /// <summary>
        /// 左移图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeftColor_Click(object sender, EventArgs e)
        {
            // Left decrements the horizontal offset of the selected slot before the redraw.
            MyColorMoveLeft[ColorSelectedText]--;
            WriteStringToIconsForColor();
        }
        /// <summary>
        /// 下移图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownColor_Click(object sender, EventArgs e)
        {
            // Down increments the top offset, the reverse of btnUpColor_Click.
            MyColorMoveTop[ColorSelectedText]++;
            WriteStringToIconsForColor();
        }
        /// <summary>
        /// 右移图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightColor_Click(object sender, EventArgs e)
        {
            // Right increments the horizontal offset, the reverse of btnLeftColor_Click.
            MyColorMoveLeft[ColorSelectedText]++;
            WriteStringToIconsForColor();
        }
        /// <summary>
        /// 创建一个文字图片
        /// </summary>
        private void creatTextIConbyText(Boolean isClearll)
        {
            try
            {
                // Both offsets of the selected slot are reset to zero, so a redraw from here
                // discards moves made with the arrow buttons.
                MyColorMoveLeft[ColorSelectedText] = 0;
                MyColorMoveTop[ColorSelectedText] = 0;

                // Controls are found by name from ColorSelectedText; for example, slot 3 uses
                // picTxt3 and picTxtTmp3. A missing control throws, and the outer catch ends the
                // method silently.
                PictureBox pic = this.Controls.Find("picTxt" + ColorSelectedText.ToString(), true)[0] as PictureBox;
                // A null slot string becomes empty, so that DrawString and the trim check below
                // receive a value.
                if (myColorString[ColorSelectedText] == null) myColorString[ColorSelectedText] = "";
                string strText = myColorString[ColorSelectedText];
                Image img = new Bitmap(80, 24);

                PictureBox pictmp;
                // When picTxtN has no image yet, it and picTxtTmpN are both given a blank 80x24
                // bitmap first.
                if (pic.Image != null)
                {
                    pictmp = this.Controls.Find("picTxtTmp" + ColorSelectedText.ToString(), true)[0] as PictureBox;
                    pictmp.DrawToBitmap((Bitmap)img, new Rectangle(0, 0, 80, 24));
                }
                else
                {
                    pic.Image = new Bitmap(80, 24);
                    pictmp = this.Controls.Find("picTxtTmp" + ColorSelectedText.ToString(), true)[0] as PictureBox;
                    pictmp.Image = pic.Image;
                    pictmp.DrawToBitmap((Bitmap)img, new Rectangle(0, 0, 80, 24));
                }
                Graphics gImg = Graphics.FromImage(img);
                // DarkBlue is the key color that MakeTransparent removes below, and the whole
                // 80x24 area is filled with it before the text is drawn. If the chosen text color
                // is DarkBlue itself, the text becomes transparent as well.
                gImg.Clear(Color.DarkBlue);
                Rectangle rectImg = new Rectangle(0, 0, 80, 24);
                StringFormat sFormat = new StringFormat();
                sFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                sFormat.Alignment = StringAlignment.Center;
                sFormat.LineAlignment = StringAlignment.Center;
                Brush brushStr = new SolidBrush(myColor.BackColor);
                // Text is centered both ways in the 80x24 rectangle, using the font built from
                // numColor and the color held in myColor.BackColor.
                gImg.DrawString(strText, MyColorFont, brushStr, rectImg, sFormat);
                gImg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                pic.Image = img;

                Bitmap img2 = new Bitmap(80, 24);
                // The picture box is rendered back into img2 after its Image is set, so img2 holds
                // what the box shows at 80x24.
                pic.DrawToBitmap(img2, new Rectangle(0, 0, 80, 24));
                img2.MakeTransparent(Color.DarkBlue);
                // x walks rows and y walks columns, so GetPixel(y, x) reads column y of row x.
                // Every pixel still opaque after keying is overwritten with the exact chosen
                // color, including antialiased edge pixels blended with DarkBlue. The result is a
                // one-color glyph on a transparent field.
                for (int x = 0; x < img2.Height; x++)
                {
                    for (int y = 0; y < img2.Width; y++)
                    {
                        if (img2.GetPixel(y, x).A == 0)
                        {
                        }
                        else
                        {
                            img2.SetPixel(y, x, myColor.BackColor);
                        }
                    }
                }
                pic.Image = img2;

                // Empty or whitespace-only text clears the picture box, but the file handling
                // below still runs.
                if (strText == null || strText.Trim() == "")
                {
                    pic.Image = null;
                }
                // With isClearll true, the slot's PNG is only deleted; otherwise it is replaced by
                // img2. Both cases need a current grid row whose column 7 holds a device type in
                // one of the two Enviro lists; other types write nothing.
                if (isClearll)
                {
                    if (!(dgvDevice.RowCount < 0))
                    {
                        int selDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(selDeviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(selDeviceType))
                        {
                            String NewOrOld = "New";
                            if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(selDeviceType)) NewOrOld = "Old";
                            // An example of the path is PictureList\Old-Txt-2-5.png. "Old" wins
                            // when the type is in the RENVETO Enviro DLP list, even if it is also
                            // in the new list. A null pic.Tag throws and is swallowed by the
                            // method's catch.
                            String appPath = Application.StartupPath + "\\PictureList\\" + NewOrOld + "-Txt-" + cbIcon.SelectedIndex.ToString() + "-" + pic.Tag.ToString() + ".png";
                            if (File.Exists(appPath)) File.Delete(appPath);
                        }
                    }
                }
                else
                {
                    if (!(dgvDevice.RowCount < 0))
                    {
                        int selDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(selDeviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(selDeviceType))
                        {
                            String NewOrOld = "New";
                            if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(selDeviceType)) NewOrOld = "Old";
                            String appPath = Application.StartupPath + "\\PictureList\\" + NewOrOld + "-Txt-" + cbIcon.SelectedIndex.ToString() + "-" + pic.Tag.ToString() + ".png";
                            if (File.Exists(appPath)) File.Delete(appPath);
                            // Deleting first and then saving replaces any earlier file for the
                            // same icon index and tag.
                            img2.Save(appPath);
                        }
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 选择颜色..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnColor_Click(object sender, EventArgs e)
        {
            // The icon is redrawn and its file rewritten through creatTextIConbyText(false) even
            // when the dialog is cancelled, using the color already in myColor.
            if (myColorDialog.ShowDialog() == DialogResult.OK)
            {
                myColor.BackColor = myColorDialog.Color;
            }
            creatTextIConbyText(false);
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picH1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A null or empty path, as returned when the dialog is cancelled, ends the handler
                // with no change.
                string file = HDLPF.OpenFileDialog("BMP Image|*.bmp|JPEG Image|*.jpg|PNG Image|*.png", "Add Icons");
                if (file == null || file == "") return;

                Image myImg = Image.FromFile(file);
                // The image must match the sender box's size exactly, because no scaling is done.
                // The message text comes from INI key 99811 in section Public, followed by the
                // required size, such as 80*32.
                if (myImg.Width != ((PictureBox)sender).Width || myImg.Height != ((PictureBox)sender).Height)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + ((PictureBox)sender).Width.ToString() + "*" + ((PictureBox)sender).Height.ToString());
                    return;
                }
                ((PictureBox)sender).Image = myImg;

                //更改互有的图片
                if (SelectedPanel != null && NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(SelDeviceType))
                {
                    // For wireless OLED panels the box's Tag is the icon index, and loading an
                    // image marks that icon enabled in SelectedPanel.blIconEnable. A non-numeric
                    // Tag or an index out of range throws and is ignored by the catch.
                    if ((sender as PictureBox).Tag != null)
                    {
                        int tag = Convert.ToInt32((sender as PictureBox).Tag);
                        SelectedPanel.blIconEnable[tag] = true;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 暂时没有用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Covers the four DIY boxes picDIY1 to picDIY4 and their Tmp twins, replacing each
            // image with the result of RENVETOSysPF.ConvertToInvert.
            for (int i = 1; i <= 4; i++)
            {
                Image img = (this.Controls.Find("picDIY" + i.ToString(), true)[0] as PictureBox).Image;
                (this.Controls.Find("picDIY" + i.ToString(), true)[0] as PictureBox).Image = RENVETOSysPF.ConvertToInvert(img);

                img = (this.Controls.Find("picDIYTmp" + i.ToString(), true)[0] as PictureBox).Image;
                (this.Controls.Find("picDIYTmp" + i.ToString(), true)[0] as PictureBox).Image = RENVETOSysPF.ConvertToInvert(img);
            }
        }

        #endregion
        private void picDIYTmp1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 保存成小图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPNG_Click(object sender, EventArgs e)
        {
            // Only an existing file chosen in openFileDialog1 is converted, and the output is
            // written next to it.
            if (DialogResult.OK == openFileDialog1.ShowDialog())
            {
                String outFile = openFileDialog1.FileName;
                if (File.Exists(outFile))
                {
                    SaveAsPng(outFile);
                }
            }
        }
        //保存小图
        private void SaveAsPng(String filePath)
        {
            string fullOutPath = filePath;
            try
            {
                // The source is redrawn onto a white-filled bitmap of the same size, so
                // transparent source areas become white. The source is then disposed before
                // keying.
                Image img = Image.FromFile(fullOutPath);
                Bitmap bitmap = new Bitmap(img.Width, img.Height);
                Graphics gImg = Graphics.FromImage(bitmap);
                gImg.Clear(Color.White);
                gImg.DrawImage(img, 0, 0, img.Width, img.Height);
                gImg.Dispose();
                img.Dispose();

                // Every pure white pixel, including those that came from transparency, becomes
                // transparent; other colors stay opaque.
                bitmap.MakeTransparent(Color.White);
                for (int x = 0; x < bitmap.Height; x++)
                {
                    for (int y = 0; y < bitmap.Width; y++)
                    {
                        if (bitmap.GetPixel(y, x).A == 0)
                        {
                        }
                        else
                        {
                        }
                    }
                }
                // The .png suffix is appended to the full name, so icon.bmp becomes icon.bmp.png
                // and the source file is never overwritten. Any failure is swallowed.
                bitmap.Save(fullOutPath + ".png", ImageFormat.Png);
            }
            catch { }
        }

        private void FrmEditPanlePicture_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On close, icons are saved through savePanelIcons for the stored DIndexForOLED. This
            // happens only when CsConst.isBackUp is set and the stored OLED device type is in the
            // wireless OLED list.
            if (CsConst.isBackUp)
            {
                if (NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(SelDeviceTypeForOLED))
                {
                    savePanelIcons(DIndexForOLED, SelDeviceTypeForOLED);
                }
            }
        }
        /// <summary>
        /// 字体变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numColor_ValueChanged(object sender, EventArgs e)
        {
            // The new Font keeps only the family name; its size comes from numColor and its style
            // returns to regular. The redraw that follows also writes the slot's PNG.
            MyColorFont = new Font(MyColorFont.Name, (float)(float)numColor.Value);
            creatTextIConbyText(false);
        }
        /// <summary>
        /// 勾选监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Column 0 of every row gets the string "True" or "False"; btnDownload_Click later
            // compares that column with "True" to pick rows.
            if (dgvDevice.RowCount == 0)
            {
                return;
            }
            try
            {
                for (int i = 0; i < dgvDevice.RowCount; i++)
                {
                    dgvDevice[0, i].Value = Convert.ToString(chbSelect.Checked);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 下载按钮,点击上传下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender button's Tag selects the branch. Tag 0 sizes a receive bitmap and
                // starts a transfer with mode 2; Tag 1 packs icons and starts mode 3. A Tag that
                // is not a byte string throws into the catch.
                Byte DownOrUP = Convert.ToByte((sender as Button).Tag.ToString());//上传还是下载
                // Set after the first OK in the image-type dialog, so later checked Enviro rows in
                // the same click reuse that choice without asking again.
                bool blNewOldWithColorType = false;
                bIsPressReadOrUpload = true;
                Cursor.Current = Cursors.WaitCursor;
                for (int i = 0; i < dgvDevice.RowCount; i++)
                {
                    // Checked rows are handled in grid order, and each is made current and
                    // selected. Columns used: 0 checked flag, 1 subnet ID, 2 device ID, 7 device
                    // type, 8 panel address matched against DIndex.
                    if (dgvDevice.Rows[i].Cells[0].Value.ToString().Equals("True"))
                    {
                        int selDeviceType = Convert.ToInt32(dgvDevice.Rows[i].Cells[7].Value.ToString());
                        dgvDevice.Rows[i].Selected = true;
                        dgvDevice.CurrentCell = dgvDevice.Rows[i].Cells[0];

                        int deviceAddress = Convert.ToInt32(dgvDevice[8, i].Value.ToString());
                        Byte mySubnetID = Convert.ToByte(dgvDevice[1, i].Value.ToString());
                        Byte myDeviceID = Convert.ToByte(dgvDevice[2, i].Value.ToString());



                        // Plain HDL DLP types get their last four ON/OFF icon flags rewritten from
                        // the lbONn and lbOFFn check boxes before transfer. The new-wind, Kulger
                        // and color DLP subsets are excluded.
                        if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(selDeviceType) && !DLPPanelDeviceTypeList.minDLPWithNewWindDeviceType.Contains(selDeviceType) && !DLPPanelDeviceTypeList.KulgerDLPDeviceType.Contains(selDeviceType) && !DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(selDeviceType))
                        {
                            #region 更改图片
                            // Without a panel list the whole handler stops here, restoring the
                            // busy flag and cursor first.
                            if (CsConst.myPanels == null) { bIsPressReadOrUpload = false; Cursor.Current = Cursors.Default; return; }

                            if (CsConst.myPanels != null)
                            {
                                // Looks up the panel whose DIndex equals the column 8 address; the
                                // first match becomes SelectedPanel.
                                for (int j = 0; j < CsConst.myPanels.Count; j++)
                                {
                                    if (CsConst.myPanels[j].DIndex == deviceAddress)
                                    {
                                        SelectedPanel = CsConst.myPanels[j];
                                        break;
                                    }
                                }
                                if (SelectedPanel == null) return;

                                if (SelectedPanel != null)
                                {
                                    // The last four entries of IconOFF and IconON are cleared,
                                    // then set to 1 for each checked box, with group 1 mapping to
                                    // Length-4 and group 4 to Length-1. Example: with 20 entries,
                                    // lbON2 sets IconON[17].
                                    for (int loop = 0; loop < 4; loop++)
                                    {
                                        SelectedPanel.IconOFF[SelectedPanel.IconOFF.Length - 4 + loop] = 0;
                                        SelectedPanel.IconON[SelectedPanel.IconON.Length - 4 + loop] = 0;
                                    }
                                    if (lbOFF1.Checked)//选中
                                    {
                                        SelectedPanel.IconOFF[SelectedPanel.IconOFF.Length - 4] = 1;
                                    }
                                    if (lbON1.Checked)//选中
                                    {
                                        SelectedPanel.IconON[SelectedPanel.IconON.Length - 4] = 1;
                                    }
                                    if (lbOFF2.Checked)//选中
                                    {
                                        SelectedPanel.IconOFF[SelectedPanel.IconOFF.Length - 3] = 1;
                                    }
                                    if (lbON2.Checked)//选中
                                    {
                                        SelectedPanel.IconON[SelectedPanel.IconON.Length - 3] = 1;
                                    }
                                    if (lbOFF3.Checked)//选中
                                    {
                                        SelectedPanel.IconOFF[SelectedPanel.IconOFF.Length - 2] = 1;
                                    }
                                    if (lbON3.Checked)//选中
                                    {
                                        SelectedPanel.IconON[SelectedPanel.IconON.Length - 2] = 1;
                                    }
                                    if (lbOFF4.Checked)//选中
                                    {
                                        SelectedPanel.IconOFF[SelectedPanel.IconOFF.Length - 1] = 1;
                                    }
                                    if (lbON4.Checked)//选中
                                    {
                                        SelectedPanel.IconON[SelectedPanel.IconON.Length - 1] = 1;
                                    }
                                }
                            }
                            #endregion
                        }

                        if (DownOrUP == 0)
                        {
                            if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(selDeviceType) || NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(selDeviceType) || NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(selDeviceType))
                            {
                                // The receive size defaults to 80x32. Colorful DLP types use 40x48
                                // and new DLP floor-heating setup types use 40x32; myTmpDownload
                                // is allocated at that size before the dialog.
                                iWidth = 80;
                                iHeight = 32;
                                if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(selDeviceType))
                                {
                                    iWidth = 40;
                                    iHeight = 48;
                                }
                                else if (DLPPanelDeviceTypeList.mintNewDLPFHSetupDeviceType.Contains(selDeviceType))
                                {
                                    iWidth = 40;
                                    iHeight = 32;
                                }
                                myTmpDownload = new Bitmap(iWidth, iHeight);
                                CsConst.MyUPload2DownLists = new List<byte[]>();
                                // Seven-byte command: subnet, device, device type high and low
                                // byte, mode byte 0, then address high and low byte. Example: type
                                // 4660 gives 0x12, 0x34, and address 300 gives 1, 44.
                                Byte[] datas1 = new byte[] { mySubnetID, myDeviceID, (Byte)(selDeviceType / 256), (Byte)(selDeviceType % 256), 0x00, (Byte)(deviceAddress / 256), (Byte)(deviceAddress % 256) };
                                CsConst.MyUPload2DownLists.Add(datas1);
                                CsConst.MyUpload2Down = 2;
                                // tmDownloadRefresh runs only while the modal FrmDownloadShow is
                                // open.
                                tmDownloadRefresh.Enabled = true;
                                FrmDownloadShow Download = new FrmDownloadShow();
                                Download.ShowDialog();//上载
                                tmDownloadRefresh.Enabled = false;

                                // The current cell is set back to this row after the dialog
                                // closes.
                                dgvDevice.CurrentCell = dgvDevice.Rows[i].Cells[0];
                            }
                        }
                        else if (DownOrUP == 1)
                        {
                            //保存图片指令
                            if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(selDeviceType) || NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(selDeviceType) || NormalPanelDeviceTypeList.minWirelessOLEDDeviceType.Contains(selDeviceType) || DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(selDeviceType))
                            {
                                CsConst.MyUPload2DownLists = new List<byte[]>();
                                // savePanelIcons runs after the list is reset and before the
                                // command is added, so this row's icons are packed ahead of the
                                // transfer.
                                savePanelIcons(deviceAddress, selDeviceType);
                                Byte[] datas1 = new byte[] { mySubnetID, myDeviceID, (Byte)(selDeviceType / 256), (Byte)(selDeviceType % 256), 0x00, (Byte)(deviceAddress / 256), (Byte)(deviceAddress % 256) };
                                CsConst.MyUPload2DownLists.Add(datas1);
                                CsConst.MyUpload2Down = 3;
                                FrmDownloadShow Download = new FrmDownloadShow();
                                Download.ShowDialog();//上载
                            }
                            else if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(selDeviceType))
                            {
                                FrmColorDLPImageType eChooseColorDLPImageType = new FrmColorDLPImageType(1);
                                eChooseColorDLPImageType.StartPosition = FormStartPosition.CenterParent;
                                DialogResult = DialogResult.Cancel;
                                if (blNewOldWithColorType || eChooseColorDLPImageType.ShowDialog() == DialogResult.OK)
                                {
                                    blNewOldWithColorType = true;
                                    CsConst.MyUPload2DownLists = new List<byte[]>();
                                    saveColorDLPIcons(deviceAddress, selDeviceType);


                                    byte[] imageIndex = new byte[3];

                                    // The mode byte decides how the three-byte imageIndex is
                                    // filled. Mode 0 takes this first branch, and values outside 0
                                    // to 3 leave all three bytes zero.
                                    if (CsConst.UploadColorDLPType == 1 || CsConst.UploadColorDLPType == 0)
                                    {
                                        // Menu indexes 3 to 8 use fixed offsets, and any other
                                        // index uses SelectedIndex*0xFF00, split into three bytes
                                        // high to low. Example: index 2 gives 0x1FE00, sent as
                                        // 0x01, 0xFE, 0x00; index 4 gives 0x5FA00, sent as 0x05,
                                        // 0xFA, 0x00.
                                        int j = cboMenu.SelectedIndex * 0xFF00;
                                        if (cboMenu.SelectedIndex == 3) j = 0x4FB00;
                                        else if (cboMenu.SelectedIndex == 4) j = 0x5FA00;
                                        else if (cboMenu.SelectedIndex == 5) j = 0x6F900;
                                        else if (cboMenu.SelectedIndex == 6) j = 0x7F800;
                                        else if (cboMenu.SelectedIndex == 7) j = 0x9F600;
                                        else if (cboMenu.SelectedIndex == 8) j = 0xAF500;
                                        imageIndex[0] = Convert.ToByte(j / (256 * 256) % 256);
                                        imageIndex[1] = Convert.ToByte(j / 256 % 256);
                                        imageIndex[2] = Convert.ToByte(j % 256);
                                    }
                                    else if (CsConst.UploadColorDLPType == 2 || CsConst.UploadColorDLPType == 0)
                                    {
                                        // Icon modes send the zero-based cbIcon index in the first
                                        // byte only.
                                        imageIndex[0] = Convert.ToByte(cbIcon.SelectedIndex);
                                    }
                                    else if (CsConst.UploadColorDLPType == 3 || CsConst.UploadColorDLPType == 0)
                                    {
                                        imageIndex[0] = Convert.ToByte(cbIcon.SelectedIndex);
                                    }
                                    // Ten-byte command: the seven-byte header with the mode byte
                                    // taken from CsConst.UploadColorDLPType, followed by the three
                                    // imageIndex bytes.
                                    Byte[] datas1 = new byte[] { mySubnetID, myDeviceID, (Byte)(selDeviceType / 256), (Byte)(selDeviceType % 256), (Byte)CsConst.UploadColorDLPType, (Byte)(deviceAddress / 256), (Byte)(deviceAddress % 256), imageIndex[0], imageIndex[1], imageIndex[2] };
                                    CsConst.MyUPload2DownLists.Add(datas1);
                                    CsConst.MyUpload2Down = 3;
                                    FrmDownloadShow Download = new FrmDownloadShow();
                                    Download.ShowDialog();//上载
                                }
                            }
                            else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(selDeviceType))
                            {
                                FrmColorDLPImageType eChooseColorDLPImageType = new FrmColorDLPImageType(1);
                                eChooseColorDLPImageType.StartPosition = FormStartPosition.CenterParent;
                                DialogResult = DialogResult.Cancel;
                                if (blNewOldWithColorType || eChooseColorDLPImageType.ShowDialog() == DialogResult.OK)
                                {
                                    blNewOldWithColorType = true;
                                    CsConst.MyUPload2DownLists = new List<byte[]>();
                                    saveColorDLPIcons(deviceAddress, selDeviceType);


                                    byte[] imageIndex = new byte[3];

                                    // Unlike the RENVETO branch, new Enviro panels get the menu
                                    // index itself, or a one-based icon index (cbIcon index + 1),
                                    // in the first byte; the other two bytes stay zero.
                                    if (CsConst.UploadColorDLPType == 1 || CsConst.UploadColorDLPType == 0)
                                    {
                                        imageIndex[0] = Convert.ToByte(cboMenu.SelectedIndex);
                                    }
                                    else if (CsConst.UploadColorDLPType == 2 || CsConst.UploadColorDLPType == 0)
                                    {
                                        imageIndex[0] = Convert.ToByte(cbIcon.SelectedIndex + 1);
                                    }
                                    else if (CsConst.UploadColorDLPType == 3 || CsConst.UploadColorDLPType == 0)
                                    {
                                        imageIndex[0] = Convert.ToByte(cbIcon.SelectedIndex + 1);
                                    }
                                    Byte[] datas1 = new byte[] { mySubnetID, myDeviceID, (Byte)(selDeviceType / 256), (Byte)(selDeviceType % 256), (Byte)CsConst.UploadColorDLPType, (Byte)(deviceAddress / 256), (Byte)(deviceAddress % 256), imageIndex[0], imageIndex[1], imageIndex[2] };
                                    CsConst.MyUPload2DownLists.Add(datas1);
                                    CsConst.MyUpload2Down = 3;
                                    FrmDownloadShow Download = new FrmDownloadShow();
                                    Download.ShowDialog();//上载
                                }
                            }
                        }
                    }
                }
                // 255 is stored after all rows and also in the catch, so both ways out leave the
                // same page ID.
                CsConst.DownloadPictruePageID = 255;
            }
            catch
            {
                bIsPressReadOrUpload = false;
                CsConst.DownloadPictruePageID = 255;
                Cursor.Current = Cursors.Default;
            }
            // The busy flag and cursor are reset after the try, on success or failure.
            bIsPressReadOrUpload = false;
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// 监控面板属性变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick re-runs the grid's selection handler with null EventArgs, refreshing
                // the view for the current row; errors are ignored.
                dgvDevice_SelectionChanged(dgvDevice, null);
            }
            catch
            {
            }
        }
        /// <summary>
        /// 复制选中的图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (dgvDevice.SelectedRows == null || dgvDevice.SelectedRows.Count == 0)
            {
                return;
            }
            try
            {
                // myCopyImage is replaced on every click, so earlier copies are lost; the new list
                // holds one strip per checked box.
                myCopyImage = new List<Image>();
                int selDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                int iWidth2 = 0;
                int iHeight2 = 0;

                // Each strip is 80 wide and four page heights tall: 128 normally, 192 for colorful
                // DLP types.
                iWidth2 = 80;
                iHeight2 = 32 * 4;
                if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(selDeviceType))
                {
                    iHeight2 = 48 * 4;
                }
                for (int j = 1; j <= 4; j++)
                {
                    // The variable on holds lbOFFj and off holds lbONj, and a checked OFF strip is
                    // added before the ON strip of the same group. Example: lbOFF1 and lbON3
                    // checked give a list of group 1 OFF, then group 3 ON.
                    CheckBox on = this.Controls.Find("lbOFF" + j.ToString(), true)[0] as CheckBox;
                    CheckBox off = this.Controls.Find("lbON" + j.ToString(), true)[0] as CheckBox;
                    if (on.Checked)
                    {
                        Image p = new Bitmap(iWidth2, iHeight2);
                        for (int pageid = 0; pageid < 4; pageid++)
                        {
                            PictureBox myimage = this.Controls.Find("pag" + j.ToString() + "OFF" + (pageid + 1).ToString(), true)[0] as PictureBox;
                            Graphics g = Graphics.FromImage(p);
                            // Page k of group j (box pagjOFFk) is copied unscaled to y = (k-1)
                            // times the box height, so the pages stack top to bottom. A box with
                            // no image throws, leaving the list partly filled.
                            Rectangle rect = new Rectangle(new Point(0, pageid * myimage.Height), new Size(myimage.Width, myimage.Height));
                            Rectangle r1 = new Rectangle(new Point(0, 0), new Size(myimage.Width, myimage.Height));
                            g.DrawImage(myimage.Image, rect, r1, GraphicsUnit.Pixel);
                        }
                        myCopyImage.Add(p);
                    }
                    if (off.Checked)
                    {
                        Image p = new Bitmap(iWidth2, iHeight2);
                        for (int pageid = 0; pageid < 4; pageid++)
                        {
                            // The same stacking applies to the ON pages pagjON1 to pagjON4.
                            PictureBox myimage = this.Controls.Find("pag" + j.ToString() + "ON" + (pageid + 1).ToString(), true)[0] as PictureBox;
                            Graphics g = Graphics.FromImage(p);
                            Rectangle rect = new Rectangle(new Point(0, pageid * myimage.Height), new Size(myimage.Width, myimage.Height));
                            Rectangle r1 = new Rectangle(new Point(0, 0), new Size(myimage.Width, myimage.Height));
                            g.DrawImage(myimage.Image, rect, r1, GraphicsUnit.Pixel);
                        }
                        myCopyImage.Add(p);
                    }
                }
            }
            catch { }
        }
    }
}
