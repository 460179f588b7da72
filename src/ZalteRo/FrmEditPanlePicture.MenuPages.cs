/*
 * Lets the user preview and replace the pictures shown on a panel's menu pages and on the icon and
 * label slots of each page, and keeps user-chosen images as PNG files in a PictureList folder
 * under Application.StartupPath. The device type in column 7 of the current dgvDevice row sets the
 * file prefix ("Old" for types in RENVETOEnviroDLPPanelDeviceTypeList, otherwise "New") and picks
 * the slot layout. cboMenu selects the main menu picture, and btnNext and btnPre cycle through it
 * with wrap-around. cbIcon selects the page whose picICon and picTxt boxes are arranged on a grid,
 * and cbText_SelectedIndexChanged is then called to place the labels. Label images are drawn from
 * text by WriteStringToIconsForColor, using myColorString, MyColorFont and the shared slot index
 * ColorSelectedText, which the click and text handlers set beforehand.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Text;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// 模式切换
        /// </summary>
        private void cboMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs only when the grid has rows, because the device type is read from column 7
                // of the current row; the empty catch below also absorbs a non-numeric or null
                // cell.
                if (dgvDevice.RowCount > 0)
                {
                    int DeviceType = Convert.ToInt32(this.dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    string file = "";
                    string IdDevice = "New";
                    // Types in RENVETOEnviroDLPPanelDeviceTypeList get the "Old" prefix; every
                    // other type, including one in neither list, keeps "New".
                    if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                    {
                        IdDevice = "Old";
                    }
                    // Example: an "Old" device with menu index 2 gives
                    // StartupPath\PictureList\Old-Main-2.png, the same name
                    // PicMenu_MouseDoubleClick saves to, so a replaced picture shows again
                    // whenever that index is selected.
                    file = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "Main-" + cboMenu.SelectedIndex.ToString() + ".png";
                    if (file != null && file != "")
                    {
                        //加载图片
                        if (System.IO.File.Exists(file))
                        {
                            // When no saved file exists, PicMenu keeps whatever image it showed
                            // before.
                            FileStream imageFile = new FileStream(file,
                            FileMode.Open, FileAccess.Read);
                            PicMenu.Image = System.Drawing.Image.FromStream(imageFile);
                            imageFile.Close();
                        }
                    }
                }
            }
            catch 
            { }
        }
        /// <summary>
        /// Sets the page background in picIcon by page index: 0 uses Menu, 1 and 9 use Menu1, 2 to
        /// 8 and 10 to 13 use Menu2, 14 to 18 use Menu3 and 19 uses Menu4; any other index leaves
        /// picIcon unchanged.
        /// </summary>
        private void DisplayIconsAccordinglyPages(int PageNo)
        {
            switch (PageNo)
            {
                case 0:
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu;
                    break;
                case 1:                    
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu1;
                    break;
                case 2://Curtain
                case 3://fan
                case 4://Solar
                case 5://HVAC
                case 6://Send
                case 7://RCU
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu2;
                    break;
                case 8://playback
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu2;
                    break;
                case 9://conainter
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu1;
                    break;
                case 10://conainter
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu2;
                    break;
                case 11://PanelImageChange
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu2;
                    break;
                case 12:
                case 13:
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu2;
                    break;
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu3;
                    break;
                case 19:
                    picIcon.Image = global::ZalteRo.Properties.Resources.Menu4;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Moves cboMenu one step forward and wraps from the last item to 0. For example, with 5
        /// items at index 4 the next index is 0. Setting SelectedIndex raises the combo's
        /// SelectedIndexChanged event.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (cboMenu.SelectedIndex != cboMenu.Items.Count - 1)
            {
                cboMenu.SelectedIndex = cboMenu.SelectedIndex + 1;
            }
            else if (cboMenu.SelectedIndex == cboMenu.Items.Count - 1)
            {
                cboMenu.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Mirror of btnNext_Click: steps back one item, and from index 0 wraps to the last item,
        /// Count - 1.
        /// </summary>
        private void btnPre_Click(object sender, EventArgs e)
        {
            if (cboMenu.SelectedIndex != 0)
            {
                cboMenu.SelectedIndex = cboMenu.SelectedIndex - 1;
            }
            else if (cboMenu.SelectedIndex == 0)
            {
                cboMenu.SelectedIndex = cboMenu.Items.Count - 1;
            }
        }

        /// <summary>
        /// Handles double clicks on the main picture, icon and label boxes, and tells them apart by
        /// the sender's Name. The user picks a PNG whose pixel size must equal the box's size
        /// exactly. It is then shown in the box and, for devices in either panel list, copied into
        /// PictureList under a name built from the box kind, the selected index and the box Tag.
        /// </summary>
        private void PicMenu_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                string file = HDLPF.OpenFileDialog("PNG Image|*.png", "Add Icons");
                // A null or empty result means no file was chosen, and nothing changes.
                if (file!=null && file != "")
                {
                    Image img = Image.FromFile(file);
                    // A size mismatch shows the text stored under INI key "99811" followed by the
                    // required size, for example "...80*24" for a label box, and stops before
                    // anything is displayed or copied.
                    if (img.Width != (sender as PictureBox).Width || img.Height != (sender as PictureBox).Height)
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + (sender as PictureBox).Width.ToString() + "*" + (sender as PictureBox).Height.ToString());
                        return;
                    }
                    //Icon
                    (sender as PictureBox).Image = img;
                    if ((sender as PictureBox).Name.Contains("picTxt"))
                    {
                        // Label boxes have a twin named picTxtTmp plus the same Tag.
                        // WriteStringToIconsForColor draws from that twin, so it gets the new
                        // image too. Controls.Find searches all child controls, and indexing [0]
                        // throws when no twin exists, which the catch absorbs.
                        PictureBox TmPic = (this.Controls.Find("picTxtTmp" + (sender as PictureBox).Tag.ToString(), true))[0] as PictureBox;
                        TmPic.Image = img;
                    }
                    int DeviceType = Convert.ToInt32(this.dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    // Only devices in one of the two panel lists have their choice saved to disk;
                    // for any other type the image is displayed but not kept.
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                    {
                        string IdDevice = "New";
                        if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                            IdDevice = "Old";
                        System.Drawing.Imaging.ImageFormat Format = img.RawFormat;
                        string NewPath;
                        if ((sender as PictureBox).Name == "PicMenu")//Main Menu
                        {
                            // Main pictures are keyed by the cboMenu index, for example
                            // New-Main-0.png, and are read back by cboMenu_SelectedIndexChanged.
                            NewPath = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "Main-" + cboMenu.SelectedIndex.ToString() + ".png";
                            // The old file is deleted first, and the copy also overwrites, so a
                            // same-named file never blocks the save.
                            if (File.Exists(NewPath)) File.Delete(NewPath);
                            File.Copy(file, NewPath, true);
                        }
                        else if ((sender as PictureBox).Name.Contains("picICon"))//Icon
                        {
                            // Icons are keyed by the cbIcon page and the box Tag, not by cboMenu.
                            // For example, a "New" device on page 3, slot 5 gives
                            // New-ICon-3-5.png.
                            NewPath = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "ICon-" + cbIcon.SelectedIndex.ToString() + "-" + (sender as PictureBox).Tag.ToString() + ".png";
                            if (File.Exists(NewPath)) File.Delete(NewPath);
                            File.Copy(file, NewPath, true);
                        }
                        else if ((sender as PictureBox).Name.Contains("picTxt"))//Txt
                        {
                            // Label files use the same page-and-slot key with "Txt-".
                            // btnClearColor1_Click and txtColor0_TextChanged delete these names,
                            // and WriteStringToIconsForColor writes them.
                            NewPath = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "Txt-" + cbIcon.SelectedIndex.ToString() + "-" + (sender as PictureBox).Tag.ToString() + ".png";
                            if (File.Exists(NewPath)) File.Delete(NewPath);
                            File.Copy(file, NewPath, true);
                        }
                    }
                }
            }
            catch 
            { }
        }
        /// <summary>
        /// Arranges the picICon slots for the page chosen in cbIcon and sets the page background.
        /// It then calls cbText_SelectedIndexChanged to position the picTxt labels, and finally
        /// applies the EnviroNewPanleBJYHVersionDeviceTypeList override. picIcon is made visible on
        /// every call, even when the method returns early.
        /// </summary>
        private void cbIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                picIcon.Visible = true;
                // isRead marks selection changes raised while the form is loading, so layout is
                // skipped then.
                if (isRead)//如果是窗体加载内部发出的Event跳出
                    return;
                // Index -1 means the selection was cleared; there is no page to lay out.
                if (cbIcon.SelectedIndex == -1)
                    return;
                if (dgvDevice.RowCount > 0)
                {
                    //图片开始
                    int DeviceType = Convert.ToInt32(this.dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    // "Old" devices have a different layout for each group of pages; "New" devices
                    // use one fixed 12-slot grid further down.
                    if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                    {
                        //设备
                        int cellNo, LeftSet;
                        // Slot 11 starts hidden; only the last branch below, which covers pages 2
                        // to 8 and 10 to 13, shows it again.
                        picICon11.Visible = false;//先隐藏
                        DisplayIconsAccordinglyPages(cbIcon.SelectedIndex);

                        // Default grid of 3 columns, 90 pixels apart; some branches below replace
                        // these values.
                        cellNo = 3;
                        LeftSet = 90;

                        if (cbIcon.SelectedIndex == 0)//BackGround
                        {
                            for (int i = 0; i < 11; i++)
                            {
                                PictureBox picIcon = (this.Controls.Find("picICon" + i.ToString(), true))[0] as PictureBox;
                                // Slot index becomes column i % 3 and row i / 3. Example: i = 4
                                // gives column 1, row 1, so left 1*90+140 = 230 and top 1*120+55 =
                                // 175.
                                int sLeft = i % cellNo * LeftSet + 140;
                                int sTop = i / cellNo * 120 + 55;
                                picIcon.Location = new Point(sLeft, sTop);
                                picIcon.Visible = true;
                            }
                            // On the background page slots 7 to 9 are hidden, which leaves slots 0
                            // to 6 and 10 visible.
                            picICon7.Visible = false;//先隐藏
                            picICon8.Visible = false;//先隐藏
                            picICon9.Visible = false;//先隐藏

                            // Labels on the background page use the same grid as the icons,
                            // shifted 15 pixels left and 60 pixels down.
                            for (int i = 0; i < 11; i++)
                            {
                                PictureBox txtIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                                int sLeft = i % cellNo * LeftSet + 125;
                                int sTop = i / cellNo * 120 + 115;
                                txtIcon.Location = new Point(sLeft, sTop);
                                txtIcon.Visible = true;
                            }
                            picTxt7.Visible = false;
                            picTxt8.Visible = false;
                            picTxt9.Visible = false;
                        }
                        else if (cbIcon.SelectedIndex == 1 || cbIcon.SelectedIndex == 9)//Send、ConainSever?
                        {
                            //Icon
                            cellNo = 2;
                            // Pages 1 and 9 use a two-column grid 140 pixels apart with 105-pixel
                            // rows. Example: i = 5 gives column 1, row 2, so left 140+175 = 315
                            // and top 200+40+10 = 250.
                            LeftSet = 140;
                            for (int i = 0; i < 8; i++)
                            {
                                PictureBox picIcon = (this.Controls.Find("picICon" + i.ToString(), true))[0] as PictureBox;
                                int sLeft = i % cellNo * LeftSet + 175;
                                int sTop = i / cellNo * 100 + 40 + i / cellNo * 5;
                                picIcon.Location = new Point(sLeft, sTop);
                                picIcon.Visible = true;
                            }
                            // Slots 8 to 10 are hidden here, and slot 11 stays hidden from the
                            // start of this branch, so 8 icons remain.
                            for (int i = 8; i < 11; i++)
                            {
                                PictureBox picIcon = (this.Controls.Find("picICon" + i.ToString(), true))[0] as PictureBox;
                                picIcon.Visible = false;
                            }
                        }
                        else if (cbIcon.SelectedIndex == 14 || cbIcon.SelectedIndex == 15 || cbIcon.SelectedIndex == 16 || cbIcon.SelectedIndex == 17 || cbIcon.SelectedIndex == 18 || cbIcon.SelectedIndex == 19)//电源PannelPSE、PannelBJDY、PannelBJJE、PannelBJES、PannelRFID
                        {
                            //Icon
                            for (int i = 0; i < 12; i++)//0-11
                            {
                                // Pages 14 to 19 show no icons at all; all 12 slots are hidden and
                                // only labels may appear.
                                PictureBox picIcon = (this.Controls.Find("picICon" + i.ToString(), true))[0] as PictureBox;
                                picIcon.Visible = false;
                            }
                        }
                        else//show All
                        {
                            //Icon
                            cellNo = 3;
                            LeftSet = 90;
                            // Three columns with 106-pixel rows. Example: i = 10 gives column 1,
                            // row 3, so left 90+145 = 235 and top 300+40+18 = 358.
                            for (int i = 0; i < 11; i++)
                            {
                                PictureBox picIcon = (this.Controls.Find("picICon" + i.ToString(), true))[0] as PictureBox;
                                int sLeft = i % cellNo * LeftSet + 145;
                                int sTop = i / cellNo * 100 + 40 + i / cellNo * 6;
                                picIcon.Location = new Point(sLeft, sTop);
                                picIcon.Visible = true;
                            }
                            // Slot 10 already sits in column 1 like slot 7. Slot 11 is moved to
                            // slot 8's column, 2, on slot 10's row, so pages 2 to 7 and 12 to 13
                            // show 12 icons.
                            if (cbIcon.SelectedIndex == 2 || cbIcon.SelectedIndex == 3 || cbIcon.SelectedIndex == 4 || cbIcon.SelectedIndex == 5 || cbIcon.SelectedIndex == 6 || cbIcon.SelectedIndex == 7)//Curtain
                            {
                                picICon10.Left = picICon7.Left;
                                picICon11.Left = picICon8.Left;
                                picICon11.Top = picICon10.Top;
                                picICon11.Visible = true;
                            }
                            else if (cbIcon.SelectedIndex == 12 || cbIcon.SelectedIndex == 13)
                            {
                                picICon10.Left = picICon7.Left;
                                picICon11.Left = picICon8.Left;
                                picICon11.Top = picICon10.Top;
                                picICon11.Visible = true;
                            }
                            else
                            {
                                // The remaining pages (8, 10 and 11) drop slot 10 and put slot 11
                                // on that row, in column 2.
                                picICon10.Visible = false;
                                picICon11.Left = picICon8.Left;
                                picICon11.Top = picICon10.Top;
                                picICon11.Visible = true;
                            }
                        }
                        
                    }
                    else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))//New
                    {
                        // "New" devices show all 12 slots in 3 columns with 120-pixel rows, on the
                        // Menu background. Example: i = 11 gives column 2, row 3, so left 180+145
                        // = 325 and top 330+50+30 = 410.
                        cellNo = 3;
                        LeftSet = 90;
                        picIcon.Image =global::ZalteRo.Properties.Resources.Menu;
                        for (int i = 0; i < 12; i++)
                        {
                            // Inside these loops the local picIcon hides the form's picIcon field;
                            // outside the loop, picIcon again means the background picture.
                            PictureBox picIcon = (this.Controls.Find("picICon" + i.ToString(), true))[0] as PictureBox;
                            int sLeft = i % cellNo * LeftSet + 145;
                            int sTop = i / cellNo * 110 + 50 + i / cellNo * 10;
                            picIcon.Location = new Point(sLeft, sTop);
                            picIcon.Visible = true;
                        }
                    }
                    //Txt
                    cbText_SelectedIndexChanged(cbIcon, null);//txt-Position

                    // Devices in this version list override both the icon layout and the label
                    // positions set by cbText_SelectedIndexChanged just above, so this block must
                    // stay after that call.
                    if (EnviroNewDeviceTypeList.EnviroNewPanleBJYHVersionDeviceTypeList.Contains(DeviceType))
                    {
                        cellNo = 4;
                        LeftSet = 90;
                        for (int i = 0; i < 8; i++)
                        {
                            //Icon
                            PictureBox picIcon = (this.Controls.Find("picICon" + i.ToString(), true))[0] as PictureBox;
                            PictureBox txtIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                            // Four columns for slots 0 to 7, with the label 18 pixels left of and
                            // 50 pixels below its icon. Example: i = 6 gives column 2, row 1, so
                            // the icon is at (255, 146) and the label at (237, 196).
                            int sLeft = i % cellNo * LeftSet + 75;
                            int sTop = i / cellNo * 100 + 40 + i / cellNo * 6;
                            picIcon.Location = new Point(sLeft, sTop);
                            txtIcon.Location = new Point(sLeft - 18, sTop + 50);
                            picIcon.Visible = true;
                            txtIcon.Visible = true;
                        }
                        // After the loop, picIcon is the form's background picture, which is
                        // hidden for this device version.
                        picIcon.Visible = false;
                        //Txt
                        for (int i = 8; i < 12; i++)
                        {
                            PictureBox picIcon = (this.Controls.Find("picICon" + i.ToString(), true))[0] as PictureBox;
                            PictureBox txtIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                            picIcon.Visible = false;
                            txtIcon.Visible = false;
                        }
                    }


                }
            }
            catch 
            { }
        }
        /// <summary>
        /// Places the picTxt label boxes for the current cbIcon page; the sender only gates on its
        /// own index, and the layout always follows cbIcon. cbIcon_SelectedIndexChanged calls it
        /// with cbIcon as sender and a null EventArgs.
        /// </summary>
        private void cbText_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) return;
            //picTxt
            int DeviceType = Convert.ToInt32(this.dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
            // The page groups match cbIcon_SelectedIndexChanged, except that page 19 has its own
            // two-label layout here.
            if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
            {
                int cellNo, LeftSet;
                //Position
                picTxt11.Visible = false;//先隐藏
                cellNo = 3;
                LeftSet = 90;
                // On the background page the labels keep the positions cbIcon_SelectedIndexChanged
                // already gave them.
                if (cbIcon.SelectedIndex == 0)//BackGround
                {
                }
                else if (cbIcon.SelectedIndex == 1 || cbIcon.SelectedIndex == 9)//Send、ConainSever?
                {
                    cellNo = 2;
                    LeftSet = 140;
                    for (int i = 0; i < 8; i++)
                    {
                        PictureBox txtIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                        int sLeft = i % cellNo * LeftSet + 160;
                        // The byte casts leave the row numbers 0 to 3 unchanged. Example: i = 3
                        // gives column 1, row 1, so left 140+160 = 300 and top 113+100-6 = 207.
                        int sTop = ((byte)(i / cellNo)) * 113 + 100 - ((byte)(i / cellNo)) * 6;
                        txtIcon.Location = new Point(sLeft, sTop);
                        txtIcon.Visible = true;
                    }
                    // Labels 8 to 10 are hidden to match the eight icons on these pages; label 11
                    // was hidden above.
                    for (int i = 8; i < 11; i++)
                    {
                        PictureBox picIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                        picIcon.Visible = false;
                    }
                }
                else if (cbIcon.SelectedIndex == 14 || cbIcon.SelectedIndex == 15 || cbIcon.SelectedIndex == 16 || cbIcon.SelectedIndex == 17 || cbIcon.SelectedIndex == 18)//PannelPSE、PannelBJDY、PannelBJJE、PannelBJES、PannelRFID
                {
                    LeftSet = 138;
                    //温度
                    for (int i = 0; i < 4; i++)
                    {
                        PictureBox txtIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                        // Four labels are stacked in a single column at left 220, 84 pixels apart.
                        // Example: i = 2 gives top 33+180-12+5 = 206.
                        txtIcon.Left = 220;
                        txtIcon.Top = 33 + i * 90 - i * 6 + 5;
                        txtIcon.Visible = true;
                    }
                    //其它不使用
                    for (int i = 4; i < 12; i++)
                    {
                        PictureBox txtIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                        txtIcon.Visible = false;
                    }
                }
                else if (cbIcon.SelectedIndex == 19)
                {
                    // Page 19 shows two labels side by side on one row at top 50, left 140 and
                    // 300, and hides labels 2 to 11.
                    picTxt0.Top = 50;
                    picTxt0.Left = 140;
                    picTxt1.Top = picTxt0.Top;
                    picTxt1.Left = 300;
                    for (int i = 2; i < 12; i++)
                    {
                        PictureBox txtIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                        txtIcon.Visible = false;
                    }
                }
                else//Show All
                {
                    cellNo = 3;
                    // Three columns 92 pixels apart with 107-pixel rows. Example: i = 7 gives
                    // column 1, row 2, so left 92+125 = 217 and top 220+105-6-5 = 314.
                    LeftSet = 92;
                    for (int i = 0; i < 11; i++)
                    {
                        PictureBox txtIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                        int sLeft = i % cellNo * LeftSet + 125;
                        int sTop = ((byte)(i / cellNo)) * 110 + 105 - ((byte)(i / cellNo)) * 3-5;
                        txtIcon.Location = new Point(sLeft, sTop);
                        txtIcon.Visible = true;
                    }
                    if (cbIcon.SelectedIndex == 2 || cbIcon.SelectedIndex == 3 || cbIcon.SelectedIndex == 4 || cbIcon.SelectedIndex == 5 || cbIcon.SelectedIndex == 6 || cbIcon.SelectedIndex == 7)//Curtain
                    {
                        // Label 11 goes to label 8's column on label 10's row, matching the icon
                        // placement for these pages.
                        picTxt10.Left = picTxt7.Left;
                        picTxt11.Left = picTxt8.Left;
                        picTxt11.Top = picTxt10.Top;
                        picTxt11.Visible = true;
                    }
                    else if (cbIcon.SelectedIndex == 12 || cbIcon.SelectedIndex == 13)//Weather、FLP
                    {
                        picTxt10.Left = picTxt7.Left;
                        picTxt11.Left = picTxt8.Left;
                        picTxt11.Top = picTxt10.Top;
                        picTxt11.Visible = true;
                    }
                    else
                    {
                        // Pages without a slot 10 hide that label and move label 11 onto its row,
                        // in column 2.
                        picTxt10.Visible = false;
                        picTxt11.Left = picTxt8.Left;
                        picTxt11.Top = picTxt10.Top;
                        picTxt11.Visible = true;
                    }
                }
            }
            else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
            {
                // "New" devices show all 12 labels. Example: i = 4 gives left 90+125 = 215 and top
                // 110+105+10 = 225, which is 55 pixels below the same slot's icon top of 170.
                int cellNo = 3;
                int LeftSet = 90;
                picIcon.Image = global::ZalteRo.Properties.Resources.Menu;
                for (int i = 0; i < 12; i++)//0-11
                {
                    PictureBox txtIcon = (this.Controls.Find("picTxt" + i.ToString(), true))[0] as PictureBox;
                    int sLeft = i % cellNo * LeftSet + 125;
                    int sTop = i / cellNo * 110 + 105 + i / cellNo * 10;
                    txtIcon.Location = new Point(sLeft, sTop);
                    txtIcon.Visible = true;
                }
            }
        }
        //清除颜色
        private void btnClearColor1_Click(object sender, EventArgs e)
        {
            try
            {
                int SelectedText = Convert.ToInt32(this.dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
                int DeviceType = Convert.ToInt32(this.dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                {
                    // The slot comes from the button's Tag and is stored in ColorSelectedText, so
                    // later text drawing works on the same slot.
                    if (dgvDevice.CurrentRow.Index >= 0)
                    {
                        ColorSelectedText = Convert.ToInt32((sender as Button).Tag);
                        PictureBox picIcon = (this.Controls.Find("picICon" + ColorSelectedText.ToString(), true))[0] as PictureBox;
                        PictureBox txtIcon = (this.Controls.Find("picTxt" + ColorSelectedText.ToString(), true))[0] as PictureBox;
                        // Both the icon and the label image of the slot are cleared; for other
                        // device types the images stay.
                        picIcon.Image = null;
                        txtIcon.Image = null;
                    }
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    if (dgvDevice.CurrentRow.Index >= 0)
                    {
                        ColorSelectedText = Convert.ToInt32((sender as Button).Tag);
                        PictureBox picIcon = (this.Controls.Find("picICon" + ColorSelectedText.ToString(), true))[0] as PictureBox;
                        PictureBox txtIcon = (this.Controls.Find("picTxt" + ColorSelectedText.ToString(), true))[0] as PictureBox;
                        picIcon.Image = null;
                        txtIcon.Image = null;
                    }
                }
                // For devices in either list, the saved icon and label PNGs for this slot on the
                // current cbIcon page are also deleted, using the same names
                // PicMenu_MouseDoubleClick writes.
                if ((EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType)) || (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType)))
                {
                    string IdDevice = "New";
                    if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                        IdDevice = "Old";
                    // Only the icon and label files saved for the clicked slot on the current
                    // page are deleted.
                    for (int i = ColorSelectedText; i <= ColorSelectedText; i++)
                    {
                        // Example: an "Old" device on page 2, slot 4 removes Old-ICon-2-4.png and
                        // Old-Txt-2-4.png.
                        string NewPathICon = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "ICon-" + cbIcon.SelectedIndex.ToString() + "-" + i.ToString() + ".png";
                        string NewPathTxt = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "Txt-" + cbIcon.SelectedIndex.ToString() + "-" + i.ToString() + ".png";
                        if (File.Exists(NewPathICon))
                        {
                            File.Delete(NewPathICon);
                        }
                        if (File.Exists(NewPathTxt))
                        {
                            File.Delete(NewPathTxt);
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Shared by the txtColor text boxes, whose Tag holds the slot number. The text is stored
        /// in myColorString[slot], which is created with 12 entries on first use, so a Tag outside
        /// 0 to 11 throws and is swallowed. Non-blank text redraws the label; blank text deletes
        /// the saved label file first.
        /// </summary>
        private void txtColor0_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ColorSelectedText = Convert.ToInt32((sender as TextBox).Tag);
                int cellNo = Convert.ToInt32((sender as TextBox).Tag);
                if (myColorString == null)
                    myColorString = new string[12];
                myColorString[ColorSelectedText] = (sender as TextBox).Text;
                if ((sender as TextBox).Text.Trim() == "")
                {
                    int DeviceType = Convert.ToInt32(this.dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                    {
                        // The label box with the same Tag as the text box is the one whose saved
                        // file is affected.
                        PictureBox txtIcon = (this.Controls.Find("picTxt" + (sender as TextBox).Tag.ToString(), true))[0] as PictureBox;

                        string IdDevice = "New";
                        if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                            IdDevice = "Old";
                        if (txtIcon.Name.Contains("picICon"))//Icon
                        {
                            string NewPath = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "ICon-" + cbIcon.SelectedIndex.ToString() + "-" + txtIcon.Tag.ToString() + ".png";
                            if (File.Exists(NewPath)) File.Delete(NewPath);
                            txtIcon.Image = null;
                        }
                        else if (txtIcon.Name.Contains("picTxt"))//Txt
                        {
                            // Deletes the saved label PNG for this page and slot, for example
                            // New-Txt-0-3.png.
                            string NewPath = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "Txt-" + cbIcon.SelectedIndex.ToString() + "-" + txtIcon.Tag.ToString() + ".png";
                            if (File.Exists(NewPath)) File.Delete(NewPath);

                            ColorSelectedText =Convert.ToInt32(txtIcon.Tag);
                            TextBox txtT = (this.Controls.Find("txtColor" + ColorSelectedText.ToString(), true))[0] as TextBox;

                            // Setting the text box to "" turns whitespace-only text into an empty
                            // string; when that changes the text, this handler runs again through
                            // the same blank-text path.
                            txtT.Text = "";
                            // The flag passed is true after the saved label file has been removed,
                            // and false below when the text is not blank.
                            creatTextIConbyText(true);
                        }
                    }
                }
                else
                {
                    creatTextIConbyText(false);
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Clicking a text box makes its slot the target for the next font or colour change.
        /// </summary>
        private void txtColor0_Click(object sender, EventArgs e)
        {
            ColorSelectedText = Convert.ToInt32((sender as TextBox).Tag);
        }


        /// <summary>
        /// On OK the chosen font becomes MyColorFont, and creatTextIConbyText(false) is called for
        /// the slot in ColorSelectedText.
        /// </summary>
        private void btnFontColor_Click(object sender, EventArgs e)
        {
            if (Fonts.ShowDialog() == DialogResult.OK)
            {
                MyColorFont = Fonts.Font;
                creatTextIConbyText(false);
            }
        }





        /// <summary>
        /// Default overload: renders the label and saves it to its PNG file instead of deleting it.
        /// </summary>
        private void WriteStringToIconsForColor()
        {
            WriteStringToIconsForColor(false);
        }
        /// <summary>
        /// Draws myColorString[ColorSelectedText] into an 80x24 bitmap in myColor.BackColor on a
        /// transparent background and shows it in the slot's picTxt box. With isClearll true the
        /// saved label file is deleted; otherwise the rendered bitmap overwrites it.
        /// ColorSelectedText and myColorString must be set before the call; otherwise the lookup
        /// throws and the catch ends the method.
        /// </summary>
        private void WriteStringToIconsForColor(bool isClearll)
        {
            try
            {
                PictureBox txtIcon = (this.Controls.Find("picTxt" + ColorSelectedText.ToString(), true))[0] as PictureBox;
                // A missing string is stored as "", so the measuring and drawing below always get
                // a non-null string.
                if (myColorString[ColorSelectedText] == null)
                    myColorString[ColorSelectedText] = "";
                string yourText = myColorString[ColorSelectedText];
                Image image = new Bitmap(80, 24);
                // When the label has no image yet, a blank 80x24 bitmap is given to both the label
                // and its picTxtTmp twin before the twin is copied.
                if (txtIcon.Image != null)
                {
                    PictureBox txtIconTmp = (this.Controls.Find("picTxtTmp" + ColorSelectedText.ToString(), true))[0] as PictureBox;
                    txtIconTmp.DrawToBitmap((Bitmap)image, new Rectangle(0, 0, 80, 24));
                }
                else
                {
                    txtIcon.Image = new Bitmap(80, 24);
                    PictureBox txtIconTmp = (this.Controls.Find("picTxtTmp" + ColorSelectedText.ToString(), true))[0] as PictureBox;
                    txtIconTmp.Image = txtIcon.Image;
                    txtIconTmp.DrawToBitmap((Bitmap)image, new Rectangle(0, 0, 80, 24));
                }
                Graphics Graph = System.Drawing.Graphics.FromImage(image);
                // The whole canvas is filled with DarkBlue, which serves as the key colour made
                // transparent further down.
                Graph.Clear(Color.DarkBlue);

                SizeF CountText = Graph.MeasureString(yourText, MyColorFont);
                // Centres the text and then adds the slot's offsets. Example: text measuring 40x15
                // gives x = (80-40+2)/2 = 21 plus MyColorMoveLeft[slot], and y = (24-15)/2 = 4.5
                // plus MyColorMoveTop[slot].
                System.Drawing.PointF DL_ST = new System.Drawing.PointF((80 - CountText.Width + 2) / 2 + MyColorMoveLeft[ColorSelectedText], (24 - CountText.Height) / 2 + MyColorMoveTop[ColorSelectedText]);
                System.Drawing.StringFormat NewFmt = new StringFormat();
                NewFmt.FormatFlags = System.Drawing.StringFormatFlags.DisplayFormatControl;
                Brush myBrush = new SolidBrush(myColor.BackColor);

                Graph.DrawString(yourText.ToString(), MyColorFont, myBrush, DL_ST, NewFmt);
                Graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                txtIcon.Image = image;

                //--- img Bitmap for Transparent
                Bitmap tb = new Bitmap(80, 24);
                // Copies the label box as it is rendered on screen into tb, so the saved bitmap
                // matches what the user sees.
                txtIcon.DrawToBitmap(tb, new Rectangle(0, 0, 80, 24));
                // Pixels exactly equal to DarkBlue become fully transparent; everything else is
                // text, including its blended edge pixels.
                tb.MakeTransparent(Color.DarkBlue);
                // Every non-transparent pixel is set to solid myColor.BackColor, so edge pixels
                // blended with the blue background lose their blue tint.
                for (int i = 0; i < tb.Height; i++)
                {
                    for (int j = 0; j < tb.Width; j++)
                    {
                        if (tb.GetPixel(j, i).A == 0)
                        {
                            //Do Nothing
                        }
                        else
                        {
                            tb.SetPixel(j, i, myColor.BackColor);
                        }
                    }
                }
                txtIcon.Image = tb;

                //--Reset to null 
                if (yourText == null || yourText.Trim() == "")
                {
                    // Blank text leaves the label box empty instead of showing a transparent
                    // bitmap.
                    txtIcon.Image = null;
                }
                // The clear path deletes the slot's saved label file; the other path saves tb to
                // that same name.
                if (isClearll)
                {
                    //刪除
                    if (dgvDevice.RowCount < 0) return;
                    int DeviceType = Convert.ToInt32(this.dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                    {
                        string IdDevice = "New";
                        if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                            IdDevice = "Old";
                        // The file name uses the label box's Tag, for example Old-Txt-5-2.png for
                        // page 5, slot 2.
                        string NewPath = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "Txt-" + cbIcon.SelectedIndex.ToString() + "-" + txtIcon.Tag.ToString() + ".png";
                        if (File.Exists(NewPath)) File.Delete(NewPath);
                    }
                }
                else
                {
                    if (dgvDevice.RowCount < 0) return;
                    int DeviceType = Convert.ToInt32(this.dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                    {
                        string IdDevice = "New";
                        if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DeviceType))
                            IdDevice = "Old";
                        string NewPath = Application.StartupPath + "\\PictureList\\" + IdDevice + "-" + "Txt-" + cbIcon.SelectedIndex.ToString() + "-" + txtIcon.Tag.ToString() + ".png";
                        if (File.Exists(NewPath)) File.Delete(NewPath);
                        // The old file is deleted before tb is saved, so the saved label always
                        // matches the latest rendering.
                        tb.Save(NewPath);
                    }
                }

            }
            catch
            { }

        }
    }
}
