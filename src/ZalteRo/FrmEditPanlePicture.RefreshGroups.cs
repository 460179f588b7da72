/*
 * Drives a panel-picture editing form. It draws text onto a picture-box preview, lets the user
 * resize that preview and nudge the text, and drags the result or a loaded bitmap onto rows of an
 * icon grid. Grid rows hold a "width*height" size in column 2, an image in column 3 and an address
 * in column 4, and images whose size doesn't match are rejected. Dropped images are turned into
 * bytes and stored in the icon list of the panel in CsConst.myPanels whose DIndex matches the
 * selected device row. A combo box fills a second grid from one of six image lists, adding
 * width*height/8 per image to a base address.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        #region
        /// <summary>
        /// Redraws from a fresh snapshot of picTxtTmp each time, so text drawn at earlier offsets
        /// does not build up. It draws txtColor's text in black with myOLEDFont at (myOLEDMoveLeft,
        /// myOLEDMoveTop) and shows the result in picTxt. Any exception is swallowed, and picTxt
        /// keeps its previous image.
        /// </summary>
        private void WriteOLEDIcons()
        {
            try
            {
                // The bitmap and the capture rectangle both use picTxt's size. This holds because
                // the sbWidth and sbHeight handlers keep picTxt and picTxtTmp the same size.
                Bitmap bmp = new Bitmap(picTxt.Width, picTxt.Height);
                picTxtTmp.DrawToBitmap(bmp, new Rectangle(0, 0, picTxt.Width, picTxt.Height));
                Graphics g = Graphics.FromImage(bmp);
                Rectangle m_Rotation = new Rectangle(0, 0, picTxt.Width, picTxt.Height);

                Brush brush = Brushes.Black;
                StringFormat strgFormat = new StringFormat();
                // DisplayFormatControl makes control characters in the text show as visible glyphs
                // instead of being dropped.
                strgFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                PointF pot = new PointF(myOLEDMoveLeft, myOLEDMoveTop);
                g.DrawString(txtColor.Text, myOLEDFont, brush, pot, strgFormat);
                picTxt.Image = bmp;
            }
            catch { }
        }

        /// <summary>
        /// Keeps the label and both picture boxes at the scroll bar's width. It doesn't redraw, so
        /// the text keeps its offset until the next WriteOLEDIcons call.
        /// </summary>
        private void sbWidth_ValueChanged(object sender, EventArgs e)
        {
            lbWidthValue.Text = sbWidth.Value.ToString();

            picTxt.Width = sbWidth.Value;
            picTxtTmp.Width = sbWidth.Value;
        }
        private void sbHeight_ValueChanged(object sender, EventArgs e)
        {
            lbHeightValue.Text = sbHeight.Value.ToString();

            picTxt.Height = sbHeight.Value;
            picTxtTmp.Height = sbHeight.Value;
        }

        /// <summary>
        /// Parses the clicked row's "W*H" size and resizes the preview to it, e.g. "128*64" gives x
        /// = 128 and y = 64. A header click (RowIndex -1), a malformed size or a value outside the
        /// scroll bar's range throws, and the exception is swallowed.
        /// </summary>
        private void dgvFresh_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string str = dgvFresh[2,e.RowIndex].Value.ToString();
                int x = Convert.ToInt32((str.Split('*')[0]).ToString());
                int y = Convert.ToInt32((str.Split('*')[1]).ToString());
                sbWidth.Value = x;
                sbHeight.Value = y;
                // Calling the handlers directly re-applies the sizes to the label and both picture
                // boxes even when Value didn't change and no event fired.
                sbHeight_ValueChanged(null, null);
                sbWidth_ValueChanged(null, null);

            }
            catch { }
        }

        /// <summary>
        /// Moves the text up one pixel by lowering its Y offset, then redraws. There is no lower
        /// bound, so the offset can go negative.
        /// </summary>
        private void btnFUp_Click(object sender, EventArgs e)
        {
            try
            {
                myOLEDMoveTop = myOLEDMoveTop - 1;
                WriteOLEDIcons();
            }
            catch { }
            
        }

        /// <summary>
        /// Moves the text down one pixel, then redraws.
        /// </summary>
        private void btnFDown_Click(object sender, EventArgs e)
        {
            try
            {
                myOLEDMoveTop = myOLEDMoveTop + 1;
                WriteOLEDIcons();
            }
            catch { }
           
        }

        /// <summary>
        /// Moves the text left one pixel by lowering its X offset, then redraws.
        /// </summary>
        private void btnFLefe_Click(object sender, EventArgs e)
        {
            try
            {
                myOLEDMoveLeft = myOLEDMoveLeft - 1;
                WriteOLEDIcons();
            }
            catch { }
        }

        /// <summary>
        /// Moves the text right one pixel, then redraws.
        /// </summary>
        private void btnFRight_Click(object sender, EventArgs e)
        {
            try
            {
                myOLEDMoveLeft = myOLEDMoveLeft + 1;
                WriteOLEDIcons();
            }
            catch { }
        }

        /// <summary>
        /// Fills column 3 of the new row at e.RowIndex with the stored icon of the selected
        /// device's panel whose address equals the row's column 4. Column 7 of the device row gives
        /// the device type that picks how bytes are decoded, and column 8 gives the panel's DIndex.
        /// Both are written to the form's shared SelDeviceType and DIndex fields. Errors are
        /// written to the debug output.
        /// </summary>
        private void dgvFresh_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (dgvDevice.CurrentRow == null) return;
                if (dgvDevice.CurrentRow.Index < 0) return;
                long myIconAddress = Convert.ToInt64(dgvFresh[4, e.RowIndex].Value.ToString());
                Panel SelPanel = null;
                SelDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                DIndex = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
                // Linear search over the panel list, so the first panel with a matching DIndex
                // wins.
                for (int i = 0; i < CsConst.myPanels.Count; i++)
                {
                    if (CsConst.myPanels[i].DIndex == DIndex)
                    {
                        SelPanel = CsConst.myPanels[i];
                        break;
                    }
                }
                if (SelPanel != null)
                {
                    if (SelPanel.myIconInfo != null)
                    {
                        for (int i = 0; i < SelPanel.myIconInfo.Count; i++)
                        {
                            if (SelPanel.myIconInfo[i].IconAddress == myIconAddress)
                            {
                                // Decodes the stored bytes using the entry's own width and height
                                // and the device type read above.
                                Image TmpImage = HDLPF.ByteToImage(SelPanel.myIconInfo[i].ImageData, SelPanel.myIconInfo[i].Width, SelPanel.myIconInfo[i].Height, SelDeviceType);
                                dgvFresh[3, e.RowIndex].Value = TmpImage;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                Debug.WriteLine(er.ToString());
            }
        }

        /// <summary>
        /// Keeps the current font family and takes the new size from numFresh, then redraws the
        /// preview.
        /// </summary>
        private void numFresh_ValueChanged(object sender, EventArgs e)
        {
            myOLEDFont = new Font(myOLEDFont.FontFamily, (float)numFresh.Value);
            WriteOLEDIcons();
        }

        /// <summary>
        /// A left press starts a copy drag whose payload is the PictureBox control itself, not just
        /// its image. That is the only payload type dgvFresh_DragEnter accepts.
        /// </summary>
        private void picTxt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                PictureBox txtTmp = (PictureBox)sender;
                this.DoDragDrop(txtTmp, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Converts the drop point from screen to grid coordinates to find the target row, so a
        /// drop outside every row does nothing. The image must match the row's size. It is then
        /// shown in column 3 and saved as bytes into the selected panel's icon list under the row's
        /// address. Any exception is swallowed.
        /// </summary>
        private void dgvFresh_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(PictureBox)))
                {
                    PictureBox txtTmp = (PictureBox)e.Data.GetData(typeof(PictureBox));

                    DataGridView.HitTestInfo htInfo;

                    Point pt = dgvFresh.PointToClient(new Point(e.X, e.Y));

                    htInfo = dgvFresh.HitTest(pt.X, pt.Y);

                    int rowIndex = htInfo.RowIndex;

                    if (rowIndex >= 0 && rowIndex < dgvFresh.RowCount)
                    {
                        string str = dgvFresh[2, rowIndex].Value.ToString();
                        int myWidth = Convert.ToInt32((str.Split('*')[0]).ToString());
                        int myHeight = Convert.ToInt32((str.Split('*')[1]).ToString());

                        // Example: a row sized "32*32" with a 32*16 image shows the INI text for
                        // key 99811 followed by "32*32", and nothing is stored.
                        if(txtTmp.Image .Width != myWidth || txtTmp .Image .Height != myHeight)
                        {
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + " " + myWidth .ToString () + "*" + myHeight .ToString ());
                            return;
                        }
                        // The grid cell is updated before the panel lookup. If no panel matches
                        // DIndex, the grid shows the new image but no icon data is saved.
                        dgvFresh[3, rowIndex].Value = txtTmp.Image;
                        Panel SelPanel = null;
                        SelDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                        DIndex = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
                        for (int i = 0; i < CsConst.myPanels.Count; i++)
                        {
                            if (CsConst.myPanels[i].DIndex == DIndex)
                            {
                                SelPanel = CsConst.myPanels[i];
                                break;
                            }
                        }
                        if (SelPanel != null)
                        {
                            // The list is created on first use so a panel's first icon can be
                            // appended.
                            if (SelPanel.myIconInfo == null) SelPanel.myIconInfo = new List<Panel.IconInfo>();
                            long myIconAddress = Convert.ToInt64(dgvFresh[4, rowIndex].Value.ToString());
                            bool IsNew = true;
                            for (int i = 0; i < SelPanel.myIconInfo.Count; i++)
                            {
                                if (SelPanel.myIconInfo[i].IconAddress == myIconAddress)
                                {
                                    IsNew = false;
                                    // For an address already present, only ImageData is replaced;
                                    // Width, Height and bytType keep their earlier values. The
                                    // conversion passes a fixed 5 as its last argument, not
                                    // SelDeviceType.
                                    SelPanel.myIconInfo[i].ImageData = HDLPF.ImageToByte((Bitmap)txtTmp.Image, txtTmp.Image.Width, txtTmp.Image.Height, 5);
                                    break;
                                }
                            }
                            if (IsNew == true)
                            {
                                // A new entry takes type 0 and the row's size and address.
                                Panel.IconInfo TmpIcon = new Panel.IconInfo();
                                TmpIcon.bytType = 0;
                                TmpIcon.Height = myHeight;
                                TmpIcon.Width = myWidth;
                                TmpIcon.ImageData = HDLPF.ImageToByte((Bitmap)txtTmp.Image, txtTmp.Image.Width, txtTmp.Image.Height, 5);

                                TmpIcon.IconAddress = myIconAddress;
                                SelPanel .myIconInfo .Add(TmpIcon);

                            }
                        }
                    }
                } 
            }
            catch
            {
            }
        }
        private void dgvFresh_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
           
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.PictureBox)))//如果拖来的属于picture类型
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
           
        }
        /// <summary>
        /// Moves the current cell to column 1 of the hovered row to show where the drop will land.
        /// Over no row, each DragOver event steps the current row up by one until row 0. A null
        /// CurrentRow throws, and the exception is logged.
        /// </summary>
        private void dgvFresh_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                Point pt = dgvFresh.PointToClient(new Point(e.X, e.Y));
                DataGridView.HitTestInfo htInfo = dgvFresh.HitTest(pt.X, pt.Y);
                int rowIndex = htInfo.RowIndex;
                if (rowIndex >= 0)
                {
                    dgvFresh.CurrentCell = dgvFresh.Rows[rowIndex].Cells[1];
                }
                else
                {
                    if (dgvFresh.CurrentRow.Index > 0)
                    {
                        dgvFresh.CurrentCell = dgvFresh.Rows[dgvFresh.CurrentRow.Index - 1].Cells[1];
                    }
                }
            }
            catch (Exception er)
            {
                Debug.WriteLine(er.ToString());
            }
        }

        /// <summary>
        /// Indices are collected from the last row to the first, so each removal doesn't shift rows
        /// still waiting to be removed. For example, with rows 1 and 3 selected, row 3 goes first
        /// and then row 1.
        /// </summary>
        private void tsmU1_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> mySelRow = new List<int>();
                for (int i = dgvFresh.RowCount - 1; i >= 0; i--)
                {
                    if (dgvFresh.Rows[i].Selected) mySelRow.Add(i);
                }
                foreach (int m in mySelRow)
                {
                    int i = m;
                    dgvFresh.Rows.RemoveAt(i);
                }
            }
             catch { }
        }

        /// <summary>
        /// Loads a BMP chosen in a dialog into column 3 of the double-clicked row once its size
        /// matches the row's "W*H". A null or empty path means the dialog was cancelled. Unlike a
        /// drag-drop, this updates only the grid and doesn't touch any panel's icon list.
        /// </summary>
        private void dgvFresh_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                string mystr = HDLPF.OpenFileDialog ("BMP Image|*.bmp", "Add Icons");
                if (mystr == null) return;
                if (mystr == "") return;
                Image image = Image.FromFile(mystr);

                string str = (sender as DataGridView)[2, e.RowIndex].Value.ToString();
                int x = Convert.ToInt32((str.Split('*')[0]).ToString());
                int y = Convert.ToInt32((str.Split('*')[1]).ToString());
                if (image.Width != x || image.Height != y )
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "")  + x.ToString() + "*" + y.ToString());
                    return;
                }

                (sender as DataGridView)[3, e.RowIndex].Value = image;
              
            }
            catch { }
        }

        private void chbAllIcons_CheckedChanged(object sender, EventArgs e)
        {
           
        }
        #endregion

        /// <summary>
        /// Rebuilds dgvKeluger from the image list picked in cbKeluger. Each row holds a running
        /// number, an INI-sourced name, "W*H", the image and a start address. Each image's address
        /// is the running total of width*height/8 from the chosen base. A negative selection leaves
        /// the grid as it was.
        /// </summary>
        private void cbKeluger_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbKeluger.SelectedIndex < 0) return;
                dgvKeluger.Rows.Clear();
                ImageList imgaMyKeluger = null;
                int Iaddr = 0;
                int mystrOLEDAddress0 = 0;
                // The bases are running sums of region sizes: 0, 7168, 12288, 20480, 20928, 21088,
                // 21120, 21600 and 21648. Selections 0 to 5 start at 0, 12288, 20480, 21120, 20928
                // and 7168 respectively.
                int mystrOLEDAddress1 = mystrOLEDAddress0 + 7 * 1024;
                int mystrOLEDAddress2 = mystrOLEDAddress1 + 5 * 1024;
                int mystrOLEDAddress3 = mystrOLEDAddress2 + 8 * 1024;
                int mystrOLEDAddress4 = mystrOLEDAddress3 + 448;
                int mystrOLEDAddress5 = mystrOLEDAddress4 + 160;
                int mystrOLEDAddress6 = mystrOLEDAddress5 + 1 * 32;
                int mystrOLEDAddress7 = mystrOLEDAddress6 + 480;
                int mystrOLEDAddress8 = mystrOLEDAddress7 + 48;

                if (cbKeluger.SelectedIndex == 0)
                {
                    imgaMyKeluger = this.imgK1;
                    for (int i = 0; i < imgaMyKeluger.Images.Count; i++)
                    {
                        // The name comes from the "public" INI section, key "0264" plus the index,
                        // e.g. i = 3 reads "02643".
                        string str = CsConst.mstrINIDefault.IniReadValue("public", "0264" + i.ToString(), "");
                        object[] rowData = new object[] { dgvKeluger.RowCount + 1, str, imgaMyKeluger.Images[i].Width.ToString() + "*" + imgaMyKeluger.Images[i].Height.ToString(), imgaMyKeluger.Images[i], Iaddr.ToString() };
                        dgvKeluger.Rows.Add(rowData);
                        // Each image advances the address by width*height/8, which is one bit per
                        // pixel, e.g. a 32*32 image adds 128. Integer division drops any remainder
                        // when the pixel count isn't a multiple of 8.
                        Iaddr = Convert.ToInt32(Iaddr + imgaMyKeluger.Images[i].Width * imgaMyKeluger.Images[i].Height  / 8);
                    }
                    
                }
                else if (cbKeluger.SelectedIndex == 1)
                {
                    imgaMyKeluger = this.imgK2;
                    // Images are taken in pairs, and a trailing odd image is skipped. Keys "02650"
                    // and "02651" are format strings filled with the pair number, so pair i = 0
                    // uses images 0 and 1, both labelled with "1".
                    for (int i = 0; i < imgaMyKeluger.Images.Count / 2; i++)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            string str = string.Format(CsConst.mstrINIDefault.IniReadValue("public", "0265" + j.ToString(), ""), (i + 1).ToString());
                        
                            object[] rowData = new object[] { dgvKeluger.RowCount + 1, str, imgaMyKeluger.Images[i * 2 + j].Width.ToString() + "*" + imgaMyKeluger.Images[i * 2 + j].Height.ToString(), imgaMyKeluger.Images[i * 2 + j], mystrOLEDAddress2.ToString() };
                            dgvKeluger.Rows.Add(rowData);
                            mystrOLEDAddress2 = Convert.ToInt32(mystrOLEDAddress2 + imgaMyKeluger.Images[i * 2 + j].Width * imgaMyKeluger.Images[i * 2 + j].Height  / 8);
                        }
                    }
                }
                else if (cbKeluger.SelectedIndex == 2)
                {
                    imgaMyKeluger = this.imgK3;
                    for (int i = 0; i < imgaMyKeluger.Images.Count; i++)
                    {
                        // Keys run from "02660" upward, e.g. i = 2 reads "02662".
                        string str = CsConst.mstrINIDefault.IniReadValue("public", "026" + (i + 60).ToString(), "");
                        object[] rowData = new object[] { dgvKeluger.RowCount + 1, str, imgaMyKeluger.Images[i].Width.ToString() + "*" + imgaMyKeluger.Images[i].Height.ToString(), imgaMyKeluger.Images[i], mystrOLEDAddress3.ToString() };
                        dgvKeluger.Rows.Add(rowData);
                        mystrOLEDAddress3 = Convert.ToInt32(mystrOLEDAddress3 + imgaMyKeluger.Images[i].Width * imgaMyKeluger.Images[i].Height / 8);
                    }

                }
                else if (cbKeluger.SelectedIndex == 3)
                {
                    imgaMyKeluger = this.imgK4;
                    for (int i = 0; i < imgaMyKeluger.Images.Count; i++)
                    {
                        // Keys run from "02680" upward, e.g. i = 1 reads "02681".
                        string str = CsConst.mstrINIDefault.IniReadValue("public", "026" + (i + 80).ToString(), "");
                        object[] rowData = new object[] { dgvKeluger.RowCount + 1, str, imgaMyKeluger.Images[i].Width.ToString() + "*" + imgaMyKeluger.Images[i].Height.ToString(), imgaMyKeluger.Images[i], mystrOLEDAddress6.ToString() };
                        dgvKeluger.Rows.Add(rowData);
                        mystrOLEDAddress6 = Convert.ToInt32(mystrOLEDAddress6 + imgaMyKeluger.Images[i].Width * imgaMyKeluger.Images[i].Height   / 8);
                    }
                }
                else if (cbKeluger.SelectedIndex == 4)
                {
                    imgaMyKeluger = this.imgK5;
                    for (int i = 0; i < imgaMyKeluger.Images.Count; i++)
                    {
                        // The index is padded to two digits, e.g. i = 5 reads "02705".
                        string str = CsConst.mstrINIDefault.IniReadValue("public", "027" + i.ToString("d2") , "");
                        object[] rowData = new object[] { dgvKeluger.RowCount + 1, str, imgaMyKeluger.Images[i].Width.ToString() + "*" + imgaMyKeluger.Images[i].Height.ToString(), imgaMyKeluger.Images[i], mystrOLEDAddress4.ToString() };
                        dgvKeluger.Rows.Add(rowData);
                        mystrOLEDAddress4 = Convert.ToInt32(mystrOLEDAddress4 + imgaMyKeluger.Images[i].Width * imgaMyKeluger.Images[i].Height   / 8);
                    }
                }
                else if (cbKeluger.SelectedIndex == 5)
                {
                    imgaMyKeluger = this.imgK6;
                    for (int i = 0; i < imgaMyKeluger.Images.Count; i++)
                    {
                        // Keys are "0272" plus the index, e.g. i = 3 reads "02723".
                        string str = CsConst.mstrINIDefault.IniReadValue("public", "0272" + i.ToString(), "");
                        object[] rowData = new object[] { dgvKeluger.RowCount + 1, str, imgaMyKeluger.Images[i].Width.ToString() + "*" + imgaMyKeluger.Images[i].Height.ToString(), imgaMyKeluger.Images[i], mystrOLEDAddress1.ToString() };
                        dgvKeluger.Rows.Add(rowData);
                        mystrOLEDAddress1 = Convert.ToInt32(mystrOLEDAddress1 + imgaMyKeluger.Images[i].Width * imgaMyKeluger.Images[i].Height  / 8);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Sizes each added row to its image height plus 5 pixels, taken from the "W*H" text, e.g.
        /// "16*24" gives a height of 29. Rows added through Rows.Add with a value array already
        /// hold column 2 when this runs.
        /// </summary>
        private void dgvKeluger_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                string str = dgvKeluger[2, e.RowIndex].Value.ToString();
                int y = Convert.ToInt32((str.Split('*')[1]).ToString());

                dgvKeluger.Rows[e.RowIndex].Height = y + 5;
            }
            catch { }
            
        }


        private void dgvText_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
            }
            catch { }
        }

        /// <summary>
        /// Same sizing as dgvKeluger: the height part of column 2 plus 5 pixels. A row without a
        /// parsable size keeps its default height.
        /// </summary>
        private void dgvIcon_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                string str = dgvIcon[2, e.RowIndex].Value.ToString();
                int y = Convert.ToInt32((str.Split('*')[1]).ToString());
                dgvIcon.Rows[e.RowIndex].Height = y + 5;
            }
            catch { }
        }
    }
}
