/*
 * Builds a picture upload for a panel from the form's controls, opens the dialog that sends it,
 * and lets the user swap the main picture for a PNG file. The upload click clears the shared
 * lists. It then fills TmpEnviro.myPicInfo with the background, light-key icons from dgvLightKeys
 * and curtain pictures from dgvAC, each tagged with CurrentPanleStyle and an address. Icon bytes
 * come from ListPicData entries, which are matched to grid rows by a four-byte address prefix. For
 * device types in the 194 list, the panel's per-page style table is queried first to choose
 * encoders, and at the end a header is queued and FrmDownloadShow is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
        /// <summary>
        /// Collects every picture to send into TmpEnviro.myPicInfo and then hands over to
        /// FrmDownloadShow. An exception on the way is caught at the end and only its message is
        /// shown, for example from a null grid cell or a non-numeric address cell. When the failure
        /// comes before the final step, no header is queued.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {//上传
                // Both shared lists are recreated on every click, so nothing gathered by an
                // earlier click stays in them when this upload is built.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                TmpEnviro.myPicInfo = new List<EnviroPanel.PicInfo>();//这个必须重载
               

                EnviroPanel.PicInfo TmpPic;

                #region "处理背景图片"
                // The background is added only when the checkbox is ticked and picMain holds an
                // image; otherwise the upload carries only icons and curtain pictures.
                if (chbMain.Checked)
                {
                    if (picMain.Image!=null)
                    {
                        TmpPic = new EnviroPanel.PicInfo();
                        TmpPic.Type = CurrentPanleStyle;

                        TmpPic.picAddress = 0x41DB0;//图片默认
                        if (cbPage.Visible)//多个页面
                        {
                            // The address grows by 0xFF00 per page when cbPage is shown.
                            // SelectedIndex 2 gives 0x41DB0 + 0x1FE00 = 0x61BB0. With cbPage
                            // hidden, the address stays 0x41DB0.
                            TmpPic.picAddress = 0x41DB0+0xFF00*(cbPage.SelectedIndex);
                        }

                       
                        // The bitmap is encoded with the fixed arguments 480 and 272, unlike the
                        // icons below, which pass the decoded image's own Height and Width. The
                        // double-click handler accepts only images 272 wide and 480 tall.
                        TmpPic.arayPic= HDLPF.BackgroundColorfulImageToByte((Bitmap)picMain.Image, 480, 272);
                       
                       
                        TmpEnviro.myPicInfo.Add(TmpPic);
                    }                   
                }
                #endregion
                #region "处理图标"
                // Icons are handled only when the light-key grid has rows. With an empty grid,
                // arayImageStyle is not refreshed and ListPicData is not read in this block.
                if (dgvLightKeys.RowCount>0)
                {                  
                    #region//开关
                    // Panels in the 194 device-type list are asked for a style table per page
                    // before any icon is encoded, because their icon branches below read flags
                    // from it. Other types skip the query and never read arayImageStyle.
                    if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))
                    {
                        arayImageStyle = new List<byte[]>();//存放所有背景图片通道信息
                        int numBackground = 0;//读取背景图片数
                        #region//12键f6没用到
                        // How many pages to query depends on the panel style: 2 for the styles
                        // listed here, 3 for the gate-system and appliance styles, 4 for the small
                        // four-key styles and 1 for any other style.
                        if (CurrentPanleStyle == (byte)DeviceStyle.PDT_UKA12ACSW4_2 ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA12_Small_Lamp ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA12_Down_Lamp||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA6_Down_Lamp||
                             CurrentPanleStyle == (byte)DeviceStyle.UKA8_Down_Lamp ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA12_Light_Scene_New ||
                           CurrentPanleStyle == (byte)DeviceStyle.UKA8_Light_Scene_New ||
                           CurrentPanleStyle == (byte)DeviceStyle.UKA12_Scene_Light ||
                            CurrentPanleStyle == (byte) DeviceStyle.UKA81MD_Scene_Light ||
                            CurrentPanleStyle == (byte) DeviceStyle.UKA12_Scene_Relay ||
                            CurrentPanleStyle == (byte) DeviceStyle.UKA81MD_Scene_Relay ||
                            CurrentPanleStyle == (byte) DeviceStyle.UKA12_Down_Relay ||
                               CurrentPanleStyle == (byte) DeviceStyle.UKA8_Down_Relay ||
                              CurrentPanleStyle == (byte) DeviceStyle.UKA12_Down_Scene ||
                                CurrentPanleStyle == (byte) DeviceStyle.UKA12_Energy_Survey_Light ||
                                CurrentPanleStyle ==(byte)DeviceStyle.UKA12_Energy_Sufvey_Relay||
                                CurrentPanleStyle == (byte)DeviceStyle.UKA12_Energy_Scene||

                                    CurrentPanleStyle == (byte)DeviceStyle.UKA6_Energy_Survey_Light ||
                              CurrentPanleStyle == (byte)DeviceStyle.UKA8_Energy_Survey_Light ||
                                CurrentPanleStyle ==(byte)DeviceStyle.UKA6_Energy_Sufvey_Relay||
                                  CurrentPanleStyle ==(byte)DeviceStyle.UKA8_Energy_Sufvey_Relay||
                                CurrentPanleStyle == (byte)DeviceStyle.UKA6_Energy_Scene||
                                 CurrentPanleStyle == (byte)DeviceStyle.UKA8_Energy_Scene||
                                CurrentPanleStyle == (byte)DeviceStyle.UKA81MD_Shutter||
                                CurrentPanleStyle == (byte)DeviceStyle.UKA6_Scene_Light ||
                             CurrentPanleStyle == (byte)DeviceStyle.UKA8_Scene_Light ||
                             CurrentPanleStyle == (byte)DeviceStyle.UKA6_Scene_Relay ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA8_Scene_Relay ||
                               CurrentPanleStyle == (byte)DeviceStyle.UKA6_Shutter ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA6_Down_Relay ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA6_Down_Scene ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA8_Shutter ||

                                CurrentPanleStyle == (byte)DeviceStyle.UKA_Hotel_Card_Switch||
                                CurrentPanleStyle == (byte)DeviceStyle.UKA_Hotel_Del_Agent||
                                CurrentPanleStyle == (byte)DeviceStyle.UKA_Hotel_Add_Agent||
                                CurrentPanleStyle == (byte)DeviceStyle.UKA_Scene_Lamp||
                                CurrentPanleStyle == (byte)DeviceStyle.UKA12ACSW5_2)
                        {
                            numBackground = 2;
                           
                        }                                              
                        else if (CurrentPanleStyle == (byte)DeviceStyle.UKA6_Gate_System ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA8_Gate_System ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA61MD_Gate_System ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA81MD_Gate_System ||
                            CurrentPanleStyle == (byte)DeviceStyle.UKA6_Appliance)
                        {
                            numBackground = 3;
                            
                        }

                        #endregion
                        #region//4键           
                        else if (CurrentPanleStyle == (byte) DeviceStyle.F4SmallLight ||
                            CurrentPanleStyle == (byte) DeviceStyle.F4SmallRelay ||
                            CurrentPanleStyle == (byte) DeviceStyle.F4SmallDimmer ||
                            CurrentPanleStyle == (byte) DeviceStyle.F4SmallCurtain ||
                            CurrentPanleStyle == (byte)DeviceStyle.F4SmallScene
                            )
                        {
                            numBackground = 4;
                        }
                        #endregion
                        else
                        {
                            numBackground = 1;
                        }

                        // One request is sent per page, with the page index as the single payload
                        // byte. With numBackground 3 the payloads are 0, 1 and 2, and
                        // arayImageStyle ends with three entries in that order, so entry n belongs
                        // to page n.
                        for (byte bPage = 0; bPage < numBackground; bPage++)
                        {
                            byte[] buf = new byte[1];
                            buf[0] = bPage;
                            // A true result is taken to mean that a reply is waiting in
                            // CsConst.myReceiveTmp. The wireless argument is true only when
                            // DeviceType is in minAllWirelessDeviceType, and TmpEnviro.DevicestrIP
                            // goes along with the subnet and device IDs.
                            if (CsConst.mySends.AddBufToSndList(buf, 0x19CA, SubnetID, DeviceID, false, true,
                                true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), TmpEnviro.DevicestrIP))
                            {
                                byte[] tmpByte = new byte[49];
                                // Keeps 49 bytes of the reply, starting at offset 25 of the
                                // receive buffer. The flag lookups below index into this copy, so
                                // the indexes they compute must stay below 49.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, tmpByte, 0, tmpByte.Length);
                                arayImageStyle.Add(tmpByte);

                                // Pauses through HDLUDP.TimeBetwnNext with the value 20 before the
                                // next page is requested.
                                HDLUDP.TimeBetwnNext(20);                            
                            }
                            else
                            {
                                // A failed page query ends the whole handler: no header is queued
                                // and the dialog is not opened, although myPicInfo may already
                                // hold the background picture.
                                return;
                            }
                        }
                    }
                    #endregion

                    // Each grid row is one key. Columns 1 to 3 hold the icon, arrow and
                    // open-picture names, columns 4 to 6 their addresses as decimal text, and
                    // column 8 the style slot used to find flags in the style table.
                    for (int i = 0; i < dgvLightKeys.RowCount;i++ )
                    {
                        #region "处理详细图标①"
                        string strLightIcon = dgvLightKeys[1, i].Value.ToString();
                        string strLightIconArrow = dgvLightKeys[2, i].Value.ToString();
                        string strLightOpen = dgvLightKeys[3, i].Value.ToString();

                        Int64 LightIconAdd = Convert.ToInt64(dgvLightKeys[4, i].Value.ToString());
                        Int64 LightIconArrowAdd = Convert.ToInt64(dgvLightKeys[5, i].Value.ToString());
                        Int64 LightOpenAdd = Convert.ToInt64(dgvLightKeys[6, i].Value.ToString());

                        int imagestyle = Convert.ToInt32(dgvLightKeys[8, i].Value.ToString());

                        #endregion
                        // For each row, every ListPicData entry is decoded and compared by
                        // address, so the work grows with rows times entries, and one entry can
                        // match several columns of the same row.
                        for (int j = 0; j < ListPicData.Count; j++)
                        {
                           
                            byte[] tmpByteAdd = ListPicData[j];
                            // The first four bytes form a big-endian address: bytes 00 01 02 03
                            // give 0x00010203, which is 66051.
                            Int64 iadd = tmpByteAdd[0] * 0x01000000 + tmpByteAdd[1] * 0x00010000 + tmpByteAdd[2] * 0x00000100 + tmpByteAdd[3] * 0x00000001;
                            // The remaining bytes are the image. An entry of exactly four bytes
                            // leaves an empty array, and a shorter one makes the length negative,
                            // which throws and lands in the catch block.
                            byte[] tmpbyte = new byte[tmpByteAdd.Length - 4];
                            Array.Copy(tmpByteAdd, 4, tmpbyte, 0, tmpbyte.Length);

                           // Every entry is decoded as an image, whether or not any column of this
                           // row will match it.
                           Image ConvertImg= BytesToImage(tmpbyte);
                        
                                  #region "处理详细图标①"
                      
                        // The cell text is compared with the string stored under key 01201 in the
                        // Public section of the default INI file. A picture is produced only when
                        // the cell equals that string and the address matches.
                        if (strLightIcon == CsConst.mstrINIDefault.IniReadValue("Public", "01201", ""))
                        {
                            if (LightIconAdd == iadd)
                            {
                               
                                    TmpPic = new EnviroPanel.PicInfo();
                                    TmpPic.Type = CurrentPanleStyle;
                                    TmpPic.picAddress = LightIconAdd;
                                    // Encoder choice for the 194 list: a page whose text contains
                                    // "TV" uses ColorfulImageToByteL4. Other pages use
                                    // BackgroundColorfulImageToByte when the style flag is 0x01,
                                    // and ColorfulImageToByteL4 otherwise.
                                    if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))
                                    {
                                        if (cbPage.Text.Contains("TV"))
                                        {
                                            TmpPic.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)ConvertImg);
                                        }
                                        else
                                        {

                                            bool bAllorOne = false;
                                            // The flag is read only when SelectedIndex is below
                                            // the number of stored pages, and entry 0 is used
                                            // while cbPage is hidden. If no flag is read,
                                            // bAllorOne stays false and the L4 encoder is chosen.
                                            if (cbPage.SelectedIndex < arayImageStyle.Count)
                                            {
                                                int tmpindex = 0;
                                                if(cbPage.Visible)
                                                    tmpindex = cbPage.SelectedIndex;
                                                byte[] tips = arayImageStyle[tmpindex];
                                                // Each style slot takes three bytes after a leading
                                                // byte: the icon flag at 1 + 3 * imagestyle, the
                                                // arrow flag one later and the open-picture flag two
                                                // later. For imagestyle 2 these are bytes 7, 8 and
                                                // 9, and imagestyle 15 reaches byte 48, the last of
                                                // the 49.
                                                if (tips[1 + 3 * imagestyle] == 0x01 )
                                                    bAllorOne = true;
                                            }
                                            if (bAllorOne)
                                            {
                                                TmpPic.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);                                              
                                            }
                                            else
                                            {
                                                TmpPic.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)ConvertImg);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Other device types do not use the style table. "TV"
                                        // pages use ColorfulImageToByte and the rest use
                                        // BackgroundColorfulImageToByte, both given the decoded
                                        // image's Height and then its Width.
                                        if (cbPage.Text.Contains("TV"))
                                        {
                                            TmpPic.arayPic = HDLPF.ColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                        }
                                        else
                                        {
                                            TmpPic.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                        }
                                    }

                                    // No break follows, so the ListPicData scan goes on, and the
                                    // arrow and open columns of this row are still checked against
                                    // this entry and the later ones.
                                    TmpEnviro.myPicInfo.Add(TmpPic);
                              
                            }
                            
                        }
                        #endregion
                        

                        #region "处理详细图标②"
                        // The arrow column follows the same steps as the icon column, but uses the
                        // arrow address and the flag one byte after the icon flag.
                        if (strLightIconArrow == CsConst.mstrINIDefault.IniReadValue("Public", "01201", ""))
                        {
                            if (LightIconArrowAdd == iadd)
                            {
                              
                                    TmpPic = new EnviroPanel.PicInfo();
                                    TmpPic.Type = CurrentPanleStyle;
                                    TmpPic.picAddress = LightIconArrowAdd;
                                    if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))
                                    {
                                        if (cbPage.Text.Contains("TV"))
                                        {
                                            TmpPic.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)ConvertImg);
                                        }
                                        else
                                        {

                                            bool bAllorOne = false;
                                            if (cbPage.SelectedIndex < arayImageStyle.Count)
                                            {
                                                int tmpindex = 0;
                                                if (cbPage.Visible)
                                                    tmpindex = cbPage.SelectedIndex;
                                                byte[] tips = arayImageStyle[tmpindex];
                                                // For imagestyle 0 this reads byte 2 of the style
                                                // entry.
                                                if (tips[1 + 3 * imagestyle+1] == 0x01)
                                                    bAllorOne = true;
                                            }
                                            if (bAllorOne)
                                            {
                                                TmpPic.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                            }
                                            else
                                            {
                                                TmpPic.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)ConvertImg);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (cbPage.Text.Contains("TV"))
                                        {
                                            TmpPic.arayPic = HDLPF.ColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                        }
                                        else
                                        {
                                            TmpPic.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                        }
                                    }

                                    TmpEnviro.myPicInfo.Add(TmpPic);                             
                            }
                           
                        }
                        #endregion                   

                        #region "处理详细图片①"
                        // The open-picture column repeats the steps once more, using its own
                        // address and the third flag byte of the slot.
                        if (strLightOpen == CsConst.mstrINIDefault.IniReadValue("Public", "01201", ""))
                        {
                            if (LightOpenAdd == iadd)
                            {
                               
                                    TmpPic = new EnviroPanel.PicInfo();
                                    TmpPic.Type = CurrentPanleStyle;
                                    TmpPic.picAddress = LightOpenAdd;
                                    if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))
                                    {
                                        if (cbPage.Text.Contains("TV"))
                                        {
                                            TmpPic.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)ConvertImg);
                                        }
                                        else
                                        {
                                            bool bAllorOne = false;
                                            if (cbPage.SelectedIndex < arayImageStyle.Count)
                                            {
                                                int tmpindex = 0;
                                                if (cbPage.Visible)
                                                    tmpindex = cbPage.SelectedIndex;
                                                byte[] tips = arayImageStyle[tmpindex];
                                                // For imagestyle 0 this reads byte 3; for imagestyle
                                                // 15 it reads byte 48.
                                                if (tips[1 + 3 * imagestyle + 2] == 0x01)
                                                    bAllorOne = true;
                                            }
                                            if (bAllorOne)
                                            {
                                                TmpPic.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                            }
                                            else
                                            {
                                                TmpPic.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)ConvertImg);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (cbPage.Text.Contains("TV"))
                                        {
                                            TmpPic.arayPic = HDLPF.ColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                        }
                                        else
                                        {
                                            TmpPic.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                        }
                                    }

                                    TmpEnviro.myPicInfo.Add(TmpPic);//backgroud                                
                            }
                            
                        }
                        #endregion
                       

                        #region "处理一组多个图标/图片"
                        // With chbRoom ticked, a row whose three name cells all read "N/A" still
                        // sends one picture, found through the icon address in column 4.
                        if (chbRoom.Checked)
                        {
                            if (strLightIcon == "N/A" && strLightIconArrow == "N/A" && strLightOpen == "N/A")
                            {
                                if (LightIconAdd == iadd)
                                {
                                   
                                        TmpPic = new EnviroPanel.PicInfo();
                                        TmpPic.Type = CurrentPanleStyle;
                                        TmpPic.picAddress = LightIconAdd;
                                        if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))
                                        {
                                            bool bAllorOne = false;
                                            if (cbPage.SelectedIndex < arayImageStyle.Count)
                                            {
                                                int tmpindex = 0;
                                                if (cbPage.Visible)
                                                    tmpindex = cbPage.SelectedIndex;
                                                byte[] tips = arayImageStyle[tmpindex];
                                                // This case ignores imagestyle and always reads byte
                                                // 10 of the style entry.
                                                if (tips[10] == 0x01)
                                                    bAllorOne = true;
                                            }
                                            if (bAllorOne)
                                            {
                                                TmpPic.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                            }
                                            else
                                            {
                                                TmpPic.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)ConvertImg);
                                            }
                                        }
                                        else
                                        {
                                            // Other device types always use
                                            // BackgroundColorfulImageToByte here, because this
                                            // branch has no "TV" check.
                                            TmpPic.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                        }

                                        TmpEnviro.myPicInfo.Add(TmpPic);
                                        // The break leaves the ListPicData scan for this row at
                                        // the first match, so the later entries are not checked
                                        // against this row's other columns either.
                                        break;
                                }
                                
                            }
                        }
                        #endregion
                        }

                    }

                }
                #endregion
                #region "处理窗帘图片与图标"
                // Curtain rows work like light keys but with one picture each: column 3 holds its
                // name and column 5 its address as decimal text.
                if (dgvAC.RowCount > 0)
                {
                    for (int i = 0; i < dgvAC.RowCount; i++)
                    {
                        string strPic = dgvAC[3, i].Value.ToString();
                        Int64 PicAdd = Convert.ToInt64(dgvAC[5, i].Value.ToString());
                       
                        for (int j = 0; j < ListPicData.Count; j++)
                        {

                            byte[] tmpByteAdd = ListPicData[j];
                            Int64 iadd = tmpByteAdd[0] * 0x01000000 + tmpByteAdd[1] * 0x00010000 + tmpByteAdd[2] * 0x00000100 + tmpByteAdd[3] * 0x00000001;
                            byte[] tmpbyte = new byte[tmpByteAdd.Length - 4];
                            Array.Copy(tmpByteAdd, 4, tmpbyte, 0, tmpbyte.Length);

                            Image ConvertImg = BytesToImage(tmpbyte);
                            #region "处理详细图标①"

                            // Uses the same INI string test and address match as the light-key
                            // columns.
                            if (strPic == CsConst.mstrINIDefault.IniReadValue("Public", "01201", ""))
                            {
                                if (PicAdd == iadd)
                                {
                                   
                                        TmpPic = new EnviroPanel.PicInfo();
                                        TmpPic.Type = CurrentPanleStyle;
                                        TmpPic.picAddress = PicAdd;
                                        // No style table is used here. Types in the 194 list use
                                        // ColorfulImageToByteL4, and the others use
                                        // ColorfulImageToByte with Height and then Width, whatever
                                        // the page text.
                                        if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))
                                        {
                                            TmpPic.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)ConvertImg);
                                        }
                                        else
                                        {
                                            TmpPic.arayPic = HDLPF.ColorfulImageToByte((Bitmap)ConvertImg, ConvertImg.Height, ConvertImg.Width);
                                        }

                                        TmpEnviro.myPicInfo.Add(TmpPic);
                                        // Only the first entry with a matching address is added
                                        // for each curtain row.
                                        break;
                                }
                                
                            }
                            #endregion
                        }

                    }
                }
                #endregion

                FrmDownloadShow FDShow;
               
                // Ten-byte header: subnet and device ID, DeviceType split into a high and a low
                // byte, the colour upload type, TmpEnviro.DIndex split the same way, then three
                // zero bytes. DeviceType 0x1234 becomes 0x12 and 0x34.
                byte[] list = new byte[] { SubnetID, DeviceID, (byte)(DeviceType / 0x100), (byte)(DeviceType % 0x100), 
                    (byte)CsConst.UploadColorDLPType,
                   (byte)(TmpEnviro.DIndex / 0x100),(byte)(TmpEnviro.DIndex % 0x100), 0, 0, 0 };

                CsConst.MyUPload2DownLists.Add(list);
                // FrmDownloadShow's constructor takes no arguments, so the CsConst header list and
                // mode value set here, along with TmpEnviro, are what this handler leaves for it.
                CsConst.MyUpload2Down = 0x03;
                
                FDShow = new FrmDownloadShow();
                // ShowDialog blocks until the dialog closes, so the click handler returns only
                // after the dialog is done.
                FDShow.ShowDialog();

            }
            catch (Exception ex)
            {
                // A failure in any gathering step ends here with only the exception message shown,
                // for example a null cell, a bad number or a failed image cast.
                MessageBox.Show(ex.Message);
            }
        }

        #region "修改页面中的图片"

        /// <summary>
        /// Replaces the double-clicked picture box's image with a PNG the user picks, after
        /// checking its size. Any exception is caught and ignored without a message.
        /// </summary>
        private void picMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                string picAdd = HDLPF.OpenFileDialog("PNG Image|*.png", "Add Icons");
                // A null or empty path leaves the current image in place.
                if (picAdd == default(string) || picAdd == "")
                    return;
            

                // Image.FromFile keeps the file open for as long as the image lives, so the chosen
                // file stays locked while it is shown.
                System.Drawing.Image im = System.Drawing.Image.FromFile(picAdd);
                // Only an image 272 wide and 480 tall is accepted. Any other size shows the INI
                // message from key 99811 followed by "272*480" and keeps the old image.
                if (im.Width != 272 || im.Height != 480)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + "272*480");
                    return;
                }
                (sender as PictureBox).Image = im;
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
    }
}
