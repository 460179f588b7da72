/*
 * Edits the picture strips of a panel's four buttons, each with an OFF row and an ON row of four
 * picture boxes named pag{n}OFF{1-4} and pag{n}ON{1-4}. Paste and Default cut a tall source bitmap
 * into four stacked slices, one per box, and then call savePanelIcons with the panel index and
 * device type from the current grid row. Save-to-library reverses that, stacking the four slices
 * into one bitmap named by card ID. It relies on cmsSave_Opening having first stored the
 * right-clicked box in myOpeningPictrueBox. The other handlers manage dragged custom icon files,
 * clear colour text entries, fill the refresh grid with computed address values, and redraw OLED
 * icons.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Hands out the images in myCopyImage one per checked row, in the order OFF1, ON1, OFF2,
        /// ON2 and so on, wrapping to the first image when the list runs out. For example, with two
        /// copied images and lbOFF1, lbON1 and lbOFF2 checked, OFF1 gets image 0, ON1 gets image 1
        /// and OFF2 gets image 0 again. Any exception, such as Controls.Find returning an empty
        /// array so that [0] throws, ends the handler silently and skips savePanelIcons.
        /// </summary>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            // The check uses SelectedRows, but the values below come from CurrentRow.
            if (dgvDevice.SelectedRows==null || dgvDevice.SelectedRows.Count==0)
            {
                return;
            }
            try
            {
                // With nothing copied, a localized message read from the INI file is shown and no
                // picture box changes.
                if (myCopyImage==null || myCopyImage.Count==0)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99419", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
                // Column 8 holds the panel index and column 7 the device type; both are read
                // before any box changes and are passed to savePanelIcons at the end.
                int panelIndex = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
                int curType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                int imageIndex = 0;
                // The loop counter i builds the control names, so buttons are numbered 1 to 4
                // rather than 0 to 3.
                for (int i = 1; i<=4; i++)
                {
                    CheckBox cbOff = this.Controls.Find("lbOFF" + i.ToString(), true)[0] as CheckBox;
                    CheckBox cbOn = this.Controls.Find("lbON" + i.ToString(), true)[0] as CheckBox;
                    if (cbOff.Checked)
                    {
                        
                        // Wraps imageIndex back to 0 so that more checked rows than copied images
                        // reuse the list from the start.
                        if (imageIndex >= myCopyImage.Count)
                        {
                            imageIndex = 0;
                        }
                        Image m_pImg = myCopyImage[imageIndex];
                        for (int j = 0; j < 4; j++)
                        {
                            // Slice j of the source image starts at y = pic.Height * j. With
                            // 40-pixel-high boxes, box 3 (j = 2) receives source rows 80 to 119
                            // and the full box width.
                            PictureBox pic = this.Controls.Find("pag" + i.ToString() + "OFF" + (j + 1).ToString(), true)[0] as PictureBox;
                            Bitmap cutBitmap = new Bitmap(pic.Width, pic.Height);
                            Graphics g = Graphics.FromImage(cutBitmap);
                            Rectangle cutimg = new Rectangle(new Point(0, 0), new Size(pic.Width, pic.Height));
                            Rectangle oldIMageRec = new Rectangle(new Point(0, pic.Height * j), new Size(pic.Width, pic.Height));
                            g.DrawImage(m_pImg, cutimg, oldIMageRec, GraphicsUnit.Pixel);
                            pic.Image = cutBitmap;
                            // The Image.Tag records the button number 1 to 4;
                            // saveToLibraryToolStripMenuItem_Click reads it back to find the row
                            // of boxes to stack.
                            pic.Image.Tag = i;
                        }
                        // The index only advances when a checked row has actually used an image.
                        imageIndex+=1;
                    }
                    if (cbOn.Checked)
                    {

                        if (imageIndex >= myCopyImage.Count)
                        {
                            imageIndex = 0;
                        }
                        Image m_pImg = myCopyImage[imageIndex];
                        for (int j = 0; j < 4; j++)
                        {
                            PictureBox pic = this.Controls.Find("pag" + i.ToString() + "ON" + (j + 1).ToString(), true)[0] as PictureBox;
                            Bitmap cutBitmap = new Bitmap(pic.Width, pic.Height);
                            Graphics g = Graphics.FromImage(cutBitmap);
                            Rectangle cutimg = new Rectangle(new Point(0, 0), new Size(pic.Width, pic.Height));
                            Rectangle oldIMageRec = new Rectangle(new Point(0, pic.Height * j), new Size(pic.Width, pic.Height));
                            g.DrawImage(m_pImg, cutimg, oldIMageRec, GraphicsUnit.Pixel);
                            pic.Image = cutBitmap;
                            pic.Image.Tag = i;
                        }
                        imageIndex+=1;
                    }
                }
                // Runs only after every checked row has been filled, so the save sees all the new
                // slices together.
                savePanelIcons(panelIndex, curType);
            }
            catch { }

        }
        /// <summary>
        /// Reloads the default strips from the Icon\D4 folder under the start-up path into every
        /// checked OFF and ON row, slicing each file the same way Paste does, and then saves.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            try
            {
                int panelIndex = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
                int curType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                Panel myPanel = null;
                for (int i = 0; i<CsConst.myPanels.Count; i++)
                {
                    if (CsConst.myPanels[i].DIndex == panelIndex)
                    {
                        myPanel = CsConst.myPanels[i];
                        break;
                    }
                }
                for (int oper = 1; oper<=4; oper++)
                {
                    // By default each button has its own pair of files, OFF-n.bmp and ON-n.bmp.
                    // The colourful DLP types use one shared OFF.bmp and ON.bmp for all four
                    // buttons, and the RENVETO3PLCDDLP types use PUn.bmp for OFF and PTn.bmp for
                    // ON.
                    string strOFFDefaultIcon = Application.StartupPath+ "\\Icon\\D4\\OFF-" + oper.ToString() + ".bmp";
                    string strONDefaultIcon = Application.StartupPath + "\\Icon\\D4\\ON-" + oper.ToString() + ".bmp";
                    if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(curType))
                    {
                        strOFFDefaultIcon = Application.StartupPath + "\\Icon\\D4\\OFF.bmp";
                        strONDefaultIcon = Application.StartupPath + "\\Icon\\D4\\ON.bmp";
                    }
                    else if (DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(curType))
                    {
                        strOFFDefaultIcon = Application.StartupPath + "\\Icon\\D4\\PU" + oper.ToString() + ".bmp";
                        strONDefaultIcon = Application.StartupPath + "\\Icon\\D4\\PT" + oper.ToString() + ".bmp";
                    }
                    // Both files are loaded even if neither row of this button is checked, so a
                    // missing file throws here. Rows already filled for earlier buttons stay
                    // changed, but the exception lands in the silent catch and savePanelIcons is
                    // skipped.
                    Image m_pImg = Image.FromFile(strOFFDefaultIcon);
                    Image m_pImgON = Image.FromFile(strONDefaultIcon);
                    for (int j = 0; j < 4; j++)
                    {
                        PictureBox pic = this.Controls.Find("pag" + oper.ToString() + "OFF" + (j + 1).ToString(), true)[0] as PictureBox;
                        // && binds tighter than ||, so each pair selects the OFF checkbox that
                        // belongs to the current oper value.
                        if (oper == 1 && lbOFF1.Checked || oper == 2 && lbOFF2.Checked || oper == 3 && lbOFF3.Checked || oper == 4 && lbOFF4.Checked)
                        {
                            Bitmap cutBitmap = new Bitmap(pic.Width, pic.Height);
                            Graphics g = Graphics.FromImage(cutBitmap);
                            Rectangle cutimg = new Rectangle(new Point(0, 0), new Size(pic.Width, pic.Height));
                            Rectangle oldIMageRec = new Rectangle(new Point(0, pic.Height * j), new Size(pic.Width, pic.Height));
                            g.DrawImage(m_pImg, cutimg, oldIMageRec, GraphicsUnit.Pixel);
                            pic.Image = cutBitmap;
                            // The tag stores the button number, as Paste does, so a later save to
                            // the library can locate this row.
                            pic.Image.Tag = oper;
                        }
                        if (oper == 1 && lbON1.Checked || oper == 2 && lbON2.Checked || oper == 3 && lbON3.Checked || oper == 4 && lbON4.Checked)
                        {
                            // The ON box is looked up only when its row is checked, while the OFF
                            // box above is looked up on every pass.
                            PictureBox picON = this.Controls.Find("pag" + oper.ToString() + "ON" + (j + 1).ToString(), true)[0] as PictureBox;
                            Bitmap cutBitmap = new Bitmap(picON.Width, picON.Height);
                            Graphics g = Graphics.FromImage(cutBitmap);
                            Rectangle cutimg = new Rectangle(new Point(0, 0), new Size(picON.Width, picON.Height));
                            Rectangle oldIMageRec = new Rectangle(new Point(0, picON.Height * j), new Size(picON.Width, picON.Height));
                            g.DrawImage(m_pImgON, cutimg, oldIMageRec, GraphicsUnit.Pixel);
                            picON.Image = cutBitmap;
                            picON.Image.Tag = oper;
                        }
                    }
                }
                savePanelIcons(panelIndex, curType);
            }
            catch { }

        }
        /// <summary>
        /// The master checkbox copies its state onto all eight row checkboxes, which control which
        /// rows Paste and Default write.
        /// </summary>
        private void chbOption_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 1; i<=4; i++)
            {
                CheckBox cbOff = this.Controls.Find("lbOFF"+i.ToString(), true)[0] as CheckBox;
                CheckBox cbON = this.Controls.Find("lbON" + i.ToString(), true)[0] as CheckBox;
                if (chbOption.Checked)
                {
                    cbOff.Checked = true;
                    cbON.Checked = true;
                }
                else
                {
                    cbOff.Checked = false;
                    cbON.Checked = false;
                }
            }
        }
         
        private void FrmEditPanlePicture_Shown(object sender, EventArgs e)
        {
            // Applies the form's display text once it first appears on screen.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }
        private void btnLibrary_Click(object sender, EventArgs e)
        {
            // Allows only one library window at a time; it opens modeless, so this form stays
            // usable while it is open.
            bool IsOpen = RENVETOSysPF.IsAlreadyOpenedForm("FrmPictrueLibrary");
            if (!IsOpen)
            { 
                FrmPictrueLibrary frmPictrueLibrary = new FrmPictrueLibrary();
                frmPictrueLibrary.Show();
               
            }
            
           
        }
       
       
        /// <summary>
        /// A left press with Clicks greater than 1 is sent to PicMenu_MouseDoubleClick instead of
        /// starting a drag. A single press starts a Copy drag whose data is the PictureBox itself,
        /// which picICon0_DragEnter and picICon0_DragDrop expect.
        /// </summary>
        private void picICon0_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks > 1)
                {
                    PicMenu_MouseDoubleClick(sender, e);
                    return;
                }
                    PictureBox pics = (PictureBox)sender;
                    // The cast above already throws for a sender that is not a PictureBox, so this
                    // check only returns for a null sender.
                    if (pics == null)
                    {
                        return;
                    }
                    ((PictureBox)sender).DoDragDrop(pics, DragDropEffects.Copy);
              
            }
            
        }
       
        
        /// <summary>
        /// Drops are accepted only between boxes of identical size; otherwise the message shows the
        /// required size, for example "48*48". The target receives the same Image object as the
        /// source rather than a redrawn copy.
        /// </summary>
        private void picICon0_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(PictureBox)))
                {
                    PictureBox pic = (PictureBox)e.Data.GetData(typeof(PictureBox));
                    if (pic.Width!=((PictureBox)sender).Width || pic.Height!=((PictureBox)sender).Height)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + ((PictureBox)sender).Width.ToString()+"*" + ((PictureBox)sender).Height.ToString());
                        return;
                    }
                    (sender as PictureBox).Image = pic.Image;
                    e.Effect = DragDropEffects.Copy;//这句一定要写，不然图片会由picturebox移走
                    // Only targets whose name contains picICon persist the drop. The file is
                    // PictureList\New-ICon-{cbIcon index}-{target Tag}.png, so cbIcon index 2 and
                    // Tag 5 give New-ICon-2-5.png. Any existing file is deleted before saving, and
                    // this path always uses the New prefix.
                    if ((sender as PictureBox).Name.Contains("picICon"))
                    {
                        //保存图片，保存也全部保存按键保存图片的方式
                        string strFileName = Application.StartupPath + @"\PictureList\New-ICon-" + cbIcon.SelectedIndex.ToString() + "-" + (sender as PictureBox).Tag.ToString() + ".png";
                        if (File.Exists(strFileName))
                        {
                            File.Delete(strFileName);
                        }
                        pic.Image.Save(strFileName);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Without setting Copy here, DragDrop never fires; any payload that is not a PictureBox is
        /// refused.
        /// </summary>
        private void picICon0_DragEnter(object sender, DragEventArgs e)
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
        /// <summary>
        /// Stacks the four slices of the right-clicked row back into one tall bitmap and saves it
        /// to the library, named by the card ID the user enters.
        /// </summary>
        private void saveToLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Stays null unless cmsSave_Opening has run for a PictureBox source.
                if (myOpeningPictrueBox != null)
                {
                    //高科技门板 彩色FDDLP门板保存要求输入卡片序列号,方便图片和图库里面的图片同步
                    
                    CsConst.mstcurCardID = "";
                    string strText = CsConst.mstrINIDefault.IniReadValue("Public", "99415", "");
                    FrmInputCardNum frmInputNum = new FrmInputCardNum(strText);
                    frmInputNum.ShowDialog();
                    if (CsConst.mstcurCardID != "")
                    {
                        string picName = myOpeningPictrueBox.Name;
                        // The button number comes from the tag set by Paste or Default. An image
                        // without a tag converts to 0, and the lookup of pag0... below then
                        // throws; the catch shows that error.
                        int picIndex = Convert.ToInt32(myOpeningPictrueBox.Image.Tag);
                        int selType = 0;
                        // Any box whose name contains "ON" selects the ON row of that button;
                        // every other box selects the OFF row.
                        if (picName.Contains("ON"))
                        {
                            selType = 1;
                        }
                        string savePathCategory = "DLP";
                        if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(SelDeviceType))//彩色DLP门板
                        {
                            savePathCategory = "Touch DLP";
                        }
                        // The bitmap is four box-heights tall. With 40-pixel boxes it is 160 high,
                        // and slice i is drawn at y = 40 * i, the reverse of the slicing done by
                        // Paste.
                        Bitmap newBit = new Bitmap(myOpeningPictrueBox.Width, myOpeningPictrueBox.Height * 4);
                        for (int i = 0; i < 4; i++)
                        {
                            PictureBox pic = this.Controls.Find("pag" + picIndex.ToString() + "OFF" + (i + 1).ToString(), true)[0] as PictureBox;
                            if (selType == 1)
                            {
                                pic = this.Controls.Find("pag" + picIndex.ToString() + "ON" + (i + 1).ToString(), true)[0] as PictureBox;
                            }
                            Graphics graphics = Graphics.FromImage(newBit);
                            Rectangle newRec = new Rectangle(new Point(0, i * pic.Height), new Size(pic.Width, pic.Height));
                            Rectangle oldRec = new Rectangle(new Point(0, 0), new Size(pic.Width, pic.Height));
                            graphics.DrawImage(pic.Image, newRec, oldRec, GraphicsUnit.Pixel);
                        }
                        //保存图片,以当前的产品的卡片序列号命名
                        string SaveLibName = Application.StartupPath + @"\Icon\LCDLibrary\" + savePathCategory + @"\" + CsConst.mstcurCardID + ".bmp";
                        if (File.Exists(SaveLibName))
                        {
                            File.Delete(SaveLibName);
                        }
                        newBit.Save(SaveLibName);
                        // frmAdd.ChoosePicture receives 2 for the colourful types saved under
                        // Touch DLP and 1 for the DLP folder.
                        if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(SelDeviceType))//彩色DLP门板
                        {
                            frmAdd.ChoosePicture(2);
                          
                        }
                        else
                        {
                            frmAdd.ChoosePicture(1);
                           
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike most handlers here, failures in this one are shown to the user.
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        private void cmsSave_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                 // Records which control opened the menu so that the Save to Library item knows
                 // its source; the value is null when that control is not a PictureBox.
                 myOpeningPictrueBox = (sender as ContextMenuStrip).SourceControl as PictureBox;
            }
            catch{}
        }
         
        /// <summary>
        /// Draws a 2-pixel black vertical line at the horizontal centre of each picDIY{n} and
        /// picDIYTmp{n} box, for n from 1 to 4. For a box 101 pixels wide, the line is at x = 50.
        /// </summary>
        private void btnMiddle_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 1; i<=4; i++)
                {
                    PictureBox pageset = this.Controls.Find("picDIY"+i.ToString(), true)[0] as PictureBox;
                    Bitmap bmp1 = new Bitmap(pageset.Width, pageset.Height);
                    // DrawToBitmap captures what the box currently shows, so each click draws over
                    // earlier lines and over the existing image.
                    pageset.DrawToBitmap(bmp1, new Rectangle(0, 0, pageset.Width, pageset.Height));
                    Graphics g = Graphics.FromImage(bmp1);
                    Point a = new Point(pageset.ClientRectangle.Width / 2, pageset.ClientRectangle.Location.Y);
                    Point b = new Point(pageset.ClientRectangle.Width / 2, pageset.ClientRectangle.Height);
                    Pen p = new Pen(Color.Black, 2);
                    g.DrawLine(p, a, b);
                    pageset.Image = bmp1;

                    PictureBox pageset1 = this.Controls.Find("picDIYTmp"+i.ToString(), true)[0] as PictureBox;
                    Bitmap bmp2 = new Bitmap(pageset1.Width, pageset1.Height);
                    pageset1.DrawToBitmap(bmp2, new Rectangle(0, 0, pageset1.Width, pageset1.Height));
                    Graphics g1 = Graphics.FromImage(bmp2);
                    Point a1 = new Point(pageset1.ClientRectangle.Width / 2, pageset1.ClientRectangle.Location.Y);
                    Point b1 = new Point(pageset1.ClientRectangle.Width / 2, pageset1.ClientRectangle.Height);
                    Pen p1 = new Pen(Color.Black, 2);
                    g1.DrawLine(p1, a1, b1);
                    pageset1.Image = bmp2;
                }
            }
            catch { }
        }
        /// <summary>
        /// Deletes one custom icon or text file for the right-clicked box. This only happens for
        /// device types in the two Enviro lists; the value read from column 7 is the same value the
        /// paste handler treats as the device type.
        /// </summary>
        private void tsm1_Click(object sender, EventArgs e)
        {
            try
            {
                int panelIndex = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                string strSavePathName = "";
                if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(panelIndex) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(panelIndex))
                {
                    PictureBox pic = ((sender as ToolStripMenuItem).Owner as ContextMenuStrip).SourceControl as PictureBox;
                    // The New or Old prefix must match the prefix used when the file was saved, or
                    // the delete misses the file.
                    string NewOrOld = "New";//区分是新的菲仕盾还是老的
                    if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(panelIndex))
                        NewOrOld = "Old";
                    if (pic.Name.Contains("picICon"))
                    {
                        strSavePathName = Application.StartupPath + @"\PictureList\" + NewOrOld + @"-ICon-" + cbIcon.SelectedIndex.ToString() + "-" + pic.Tag.ToString() + ".png";
                        if (File.Exists(strSavePathName))
                        {
                            File.Delete(strSavePathName);
                        }
                        // Only the icon box is cleared; a text entry is instead blanked through
                        // its colour textbox below.
                        pic.Image = null;
                    }
                    else if (pic.Name.Contains("picTxt"))
                    {
                        strSavePathName = Application.StartupPath + @"\PictureList\" + NewOrOld + @"-Txt-" + cbIcon.SelectedIndex.ToString() + "-" + pic.Tag.ToString() + ".png";
                        if (File.Exists(strSavePathName))
                        {
                            File.Delete(strSavePathName);
                        }
                        // The box's tag selects txtColor{n}. ColorSelectedText is set first, so
                        // WriteStringToIconsForColor works on that entry.
                        ColorSelectedText = Convert.ToInt32(pic.Tag);
                        TextBox txtColorsel = this.Controls.Find("txtColor" + ColorSelectedText.ToString(), true)[0] as TextBox;
                        txtColorsel.Text = "";
                        WriteStringToIconsForColor(true);

                    }
                }
            }
            catch { }

        }
        
        /// <summary>
        /// Resets myColorString to 12 null slots, then clears txtColor0 to txtColor11 in turn,
        /// calling WriteStringToIconsForColor for each with ColorSelectedText pointing at that
        /// entry. ColorSelectedText is left at 11 afterwards.
        /// </summary>
        private void btnDelete2_Click(object sender, EventArgs e)
        {
            try
            {
                myColorString = new string[12];
                for (int j = 0; j < 12; j++)
                {
                    ColorSelectedText = j;
                    TextBox txtColorsel = this.Controls.Find("txtColor" + ColorSelectedText.ToString(), true)[0] as TextBox;
                    txtColorsel.Text = "";
                    WriteStringToIconsForColor(true);
                }
            }
            catch { }
        }
        /// <summary>
        /// Clears all twelve picICon boxes. For the Enviro device types it also deletes each box's
        /// saved file, whose name depends on the current cbIcon index and the box's tag.
        /// </summary>
        private void btnDelete1_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < 12; i++)
                {
                    PictureBox pic = this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox;
                    pic.Image = null;
                    //删除自定义图片
                    int panelIndex = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(panelIndex) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(panelIndex))
                    {
                        string NewOrOld = "New";//区分是新的菲仕盾还是老的
                        if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(panelIndex))
                            NewOrOld = "Old";
                        string strSavePathName = Application.StartupPath + @"\PictureList\" + NewOrOld + @"-ICon-" + cbIcon.SelectedIndex.ToString() + "-" + pic.Tag.ToString() + ".png";
                        if (File.Exists(strSavePathName))
                        {
                            File.Delete(strSavePathName);
                        }
                    }
                    
                }
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds dgvFresh for the chosen refresh category. Each row shows a sequence number, a
        /// name, the size as W*H, the image, and a value of base + W*H/8 * N, where the INI entry
        /// has the form "name-N". For example, base 0xA000000 with a 32×16 image and N = 3 gives 64
        /// * 3 = 192, so the value is 0xA0000C0. An INI value without '-' throws at Split(...)[1],
        /// and the grid keeps only the rows added before that point.
        /// </summary>
        private void cbFreshType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbFreshType.SelectedIndex < 0)
                {
                    return;
                }
                dgvFresh.Rows.Clear();
                ImageList myImageList = null;
                long curSel = 0;
                if (cbFreshType.SelectedIndex == 0)// 逻辑界面刷新窗口
                {
                    myImageList = img1;
                    for (int i = 0; i < 7; i++)
                    {
                        curSel = 0xA000000;
                        // The INI keys are 02300 to 02306, one for each of the seven images in
                        // img1.
                        string name = CsConst.mstrINIDefault.IniReadValue("public", "0230"+i.ToString(), "");
                        string name1 = name.Split('-')[0].ToString();
                        string name2 = name.Split('-')[1].ToString();
                        // W*H/8 uses integer division before the multiply, so any remainder from
                        // the division is dropped.
                        curSel = Convert.ToInt64(curSel + myImageList.Images[i].Width * myImageList.Images[i].Height / 8 * Convert.ToInt32(name2));
                        // This category stores the value as a string, while the others store the
                        // long.
                        object[] rowdata = new object[] { dgvFresh.RowCount + 1, name1, myImageList.Images[i].Width.ToString()+"*"+myImageList.Images[i].Height.ToString(), myImageList.Images[i], curSel.ToString() };
                        dgvFresh.Rows.Add(rowdata);
                        dgvFresh.Rows[dgvFresh.RowCount - 1].Height = myImageList.Images[i].Height + 5;
                    }
                }
                else if (cbFreshType.SelectedIndex == 1)
                {
                    myImageList = img2;
                    for (int i = 0; i < 12; i++)
                    {
                        curSel = 0xA200000;
                        // The keys run from 02320 to 02331 for the twelve images in img2.
                        string name = CsConst.mstrINIDefault.IniReadValue("public", "023" + (i+20).ToString(), "");
                        string name1 = name.Split('-')[0].ToString();
                        string name2 = name.Split('-')[1].ToString();
                        curSel = Convert.ToInt64(curSel + myImageList.Images[i].Width * myImageList.Images[i].Height / 8 * Convert.ToInt32(name2));
                        object[] rowdata = new object[] { dgvFresh.RowCount + 1, name1, myImageList.Images[i].Width.ToString() + "*" + myImageList.Images[i].Height.ToString(), myImageList.Images[i], curSel };
                        dgvFresh.Rows.Add(rowdata);
                        dgvFresh.Rows[dgvFresh.RowCount - 1].Height = myImageList.Images[i].Height + 5;
                    }
                }
                else if (cbFreshType.SelectedIndex == 2)//温度刷新
                {
                    myImageList = img3;
                    for (int i = 0; i < 5; i++)
                    {
                        curSel = 0xA300000;
                        int j = i;
                        string name = CsConst.mstrINIDefault.IniReadValue("public", "0234" + i.ToString(), "");
                        string name1 = name.Split('-')[0].ToString();
                        string name2 = name.Split('-')[1].ToString();
                        // The first two rows use img3. Rows 2 to 4 use img31 from its index 0,
                        // with an extra 0x100 added; for i = 2, j = 0 and the value starts at
                        // 0xA300100.
                        if (i >= 2)
                        {
                            myImageList = img31;
                            j = i - 2;
                            curSel = curSel + 0x100 + myImageList.Images[j].Width * myImageList.Images[j].Height / 8 * Convert.ToInt32(name2);
                        }
                        else
                        {
                            curSel = Convert.ToInt64(curSel + myImageList.Images[j].Width * myImageList.Images[j].Height / 8 * Convert.ToInt32(name2));
                        }
                       
                        object[] rowdata = new object[] { dgvFresh.RowCount + 1, name1, myImageList.Images[j].Width.ToString() + "*" + myImageList.Images[j].Height.ToString(), myImageList.Images[j], curSel };
                        dgvFresh.Rows.Add(rowdata);
                        
                        int rowHeight = myImageList.Images[j].Height + 5;
                        // Rows in this category never drop below 25 pixels high, even for very
                        // small images.
                        if (rowHeight < 25)
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = 25;
                        else
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = myImageList.Images[j].Height + 5;
                    }
                }
                else if (cbFreshType.SelectedIndex == 3)//湿度刷新
                {
                    myImageList = img4;
                    for (int i = 0; i < 5; i++)
                    {
                        curSel = 0xA500000;
                        string name = CsConst.mstrINIDefault.IniReadValue("public", "0236" + i.ToString(), "");
                        string name1 = name.Split('-')[0].ToString();
                        string name2 = name.Split('-')[1].ToString();
                        curSel = Convert.ToInt64(curSel + myImageList.Images[i].Width * myImageList.Images[i].Height / 8 * Convert.ToInt32(name2));
                        object[] rowdata = new object[] { dgvFresh.RowCount + 1, name1, myImageList.Images[i].Width.ToString() + "*" + myImageList.Images[i].Height.ToString(), myImageList.Images[i], curSel };
                        dgvFresh.Rows.Add(rowdata);
                        dgvFresh.Rows[dgvFresh.RowCount - 1].Height = myImageList.Images[i].Height + 5;
                    }
                }
                else if (cbFreshType.SelectedIndex == 4 || cbFreshType.SelectedIndex == 5)//PM2.5 PM10刷新
                {
                     
                    for (int i = 0; i < 10; i++)
                    {
                        // Index 4 uses img5 with base 0xA600000 and keys 02370 to 02379. Index 5
                        // uses img51 with base 0xA700000 and keys 02380 to 02389.
                        if (cbFreshType.SelectedIndex == 4)
                        {
                            myImageList = img5;
                            curSel = 0xA600000;//Pm2.5
                        }
                        else if (cbFreshType.SelectedIndex == 5)
                        {
                            myImageList = img51;
                            curSel = 0xA700000;
                            
                        }
                        string name = CsConst.mstrINIDefault.IniReadValue("public", "0237" + i.ToString(), "");
                        if (cbFreshType.SelectedIndex == 5)
                            name = CsConst.mstrINIDefault.IniReadValue("public", "0238" + i.ToString(), "");
                        string name1 = name.Split('-')[0].ToString();
                        string name2 = name.Split('-')[1].ToString();
                        curSel = Convert.ToInt64(curSel + myImageList.Images[i].Width * myImageList.Images[i].Height / 8 * Convert.ToInt32(name2));
                        object[] rowdata = new object[] { dgvFresh.RowCount + 1, name1, myImageList.Images[i].Width.ToString() + "*" + myImageList.Images[i].Height.ToString(), myImageList.Images[i], curSel };
                        dgvFresh.Rows.Add(rowdata);
                        dgvFresh.Rows[dgvFresh.RowCount - 1].Height = myImageList.Images[i].Height + 5;
                    }
                   
                }
                else if (cbFreshType.SelectedIndex == 6)
                {
                    myImageList = img6;
                    for (int i = 0; i < 12; i++)
                    {
                        curSel = 0xA800000;
                        // The keys run from 02390 to 02401 for the twelve images in img6.
                        string name = CsConst.mstrINIDefault.IniReadValue("public", "02" + (i + 390).ToString(), "");
                        string name1 = name.Split('-')[0].ToString();
                        string name2 = name.Split('-')[1].ToString();
                        curSel = Convert.ToInt64(curSel + myImageList.Images[i].Width * myImageList.Images[i].Height / 8 * Convert.ToInt32(name2));
                        object[] rowdata = new object[] { dgvFresh.RowCount + 1, name1, myImageList.Images[i].Width.ToString() + "*" + myImageList.Images[i].Height.ToString(), myImageList.Images[i], curSel };
                        dgvFresh.Rows.Add(rowdata);
                        dgvFresh.Rows[dgvFresh.RowCount - 1].Height = myImageList.Images[i].Height + 5;
                    }
                }
                else if (cbFreshType.SelectedIndex == 7)//字体刷新
                {
                    myImageList = img7;
                    for (int i = 0; i < 4; i++)
                    {
                        curSel = 0xA400000;
                        // Four entries with base 0xA400000 and keys 02410 to 02413.
                        string name = CsConst.mstrINIDefault.IniReadValue("public", "0241" + i.ToString(), "");
                        string name1 = name.Split('-')[0].ToString();
                        string name2 = name.Split('-')[1].ToString();
                        curSel = Convert.ToInt64(curSel + myImageList.Images[i].Width * myImageList.Images[i].Height / 8 * Convert.ToInt32(name2));
                        object[] rowdata = new object[] { dgvFresh.RowCount + 1, name1, myImageList.Images[i].Width.ToString() + "*" + myImageList.Images[i].Height.ToString(), myImageList.Images[i], curSel };
                        dgvFresh.Rows.Add(rowdata);
                        dgvFresh.Rows[dgvFresh.RowCount - 1].Height = myImageList.Images[i].Height + 5;
                    }
                }
                else if (cbFreshType.SelectedIndex == 8)//字体刷新
                {
                    // Each of the three rows takes the first image of its own list (j is always
                    // 0). The values are fixed at 0xB000000, 0xB001000 and 0xB002000, and the INI
                    // names are used whole, without splitting or multiplying.
                    for (int i = 0; i < 3; i++)
                    {
                        int j = i;
                        if (i == 0)
                        {
                            myImageList = img8;
                            curSel = 0xB000000;
                        }
                        else if (i == 1)
                        {
                            j = i - 1;
                            myImageList = img81;
                            curSel = 0xB001000;
                        }
                        else if (i == 2)
                        {
                            j = i - 2;
                            myImageList = img82;
                            curSel = 0xB002000;
                        }
                        string name = CsConst.mstrINIDefault.IniReadValue("public", "0242" + i.ToString(), "");
                       
                        
                        object[] rowdata = new object[] { dgvFresh.RowCount + 1, name, myImageList.Images[j].Width.ToString() + "*" + myImageList.Images[j].Height.ToString(), myImageList.Images[j], curSel };
                        dgvFresh.Rows.Add(rowdata);
                        dgvFresh.Rows[dgvFresh.RowCount - 1].Height = myImageList.Images[j].Height + 5;
                    }
                }
                
            }
            catch { }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Clearing a non-empty box also raises TextChanged, so in that case WriteOLEDIcons
            // runs twice.
            txtColor.Text = "";
            WriteOLEDIcons();
        }

        private void txtColor_TextChanged(object sender, EventArgs e)
        {
            WriteOLEDIcons();
        }

        /// <summary>
        /// Converting the font size to an integer rounds it. If the result is outside numFresh's
        /// range, setting Value throws into the silent catch; myOLEDFont has already changed by
        /// then, but the icons are not redrawn.
        /// </summary>
        private void btnF1_Click(object sender, EventArgs e)
        {
            try
            {
                if (Fonts.ShowDialog() == DialogResult.OK)
                {
                    myOLEDFont = Fonts.Font;
                    numFresh.Value = Convert.ToInt32(myOLEDFont.Size);
                    WriteOLEDIcons();
                }
            }
            catch { }
        }
    }
}
