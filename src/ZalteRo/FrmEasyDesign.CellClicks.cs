/*
 * Handles clicks and context-menu actions for the form's device grids and its search list. In the
 * lighting, curtain and button grids, column 6 holds a state image whose integer Tag records the
 * current state. A click moves to the next state by putting another image from an image list into
 * the cell with a new Tag. The button grid also queues a three-byte command, using the IP of the
 * entry in CsConst.myOnlines whose intDIndex matches column 7. Nearly every handler body sits in
 * an empty catch, so a bad row, a null cell or a header click (row -1) ends the handler with no
 * message.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEasyDesign:Form
    {
        /// <summary>
        /// Serves both dgvLighting and dgvDMX, told apart by the sender's Name. Both editors are
        /// hidden first, so only the one for the clicked grid can be shown again. That happens when
        /// its column 8 text is not "N/A": the text goes into the editor and is passed to
        /// RENVETOSysPF.addcontrols with column 8 and the row.
        /// </summary>
        private void dgvLighting_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try 
            {
                txtLight.Visible = false;
                DMXtxtLight.Visible = false;
                if((sender as DataGridView).Name=="dgvLighting")
                {
    
                    if((sender as DataGridView)[8, e.RowIndex].Value.ToString() != "N/A") 
                    {
                        txtLight.UserControlText = (sender as DataGridView)[8, e.RowIndex].Value.ToString();
                        RENVETOSysPF.addcontrols(8, e.RowIndex, txtLight, sender as DataGridView);
                    }
                }
                else if ((sender as DataGridView).Name=="dgvDMX")
                {
                    
                    if((sender as DataGridView)[8, e.RowIndex].Value.ToString() != "N/A") 
                    {
                        DMXtxtLight.UserControlText = (sender as DataGridView)[8, e.RowIndex].Value.ToString();
                        RENVETOSysPF.addcontrols(8, e.RowIndex, DMXtxtLight, sender as DataGridView);
                    }                       
                }

                this.tabSearch.SelectedTab = this.tab1;

                // Two-state toggle: a Tag of 0, or no Tag, becomes imgList image 1 with Tag 100.
                // Tag 100 becomes image 0 with Tag 0. Any other Tag leaves the cell unchanged.
                if (e.ColumnIndex == 6)
                {
                    // Hides again the editor that the column 8 step above may just have placed, so
                    // a click on the image column shows no editor.
                    txtLight.Visible = false;
                    DMXtxtLight.Visible = false;
                    Image img_Tag = ((sender as DataGridView)[6, e.RowIndex].Value as Image);
                    if (img_Tag.Tag == null)
                        img_Tag.Tag = 0;
                    if (Convert.ToInt32(img_Tag.Tag) == 0)//关灯
                    {
                        Image img1 = imgList.Images[1];
                        img1.Tag = 100;
                        (sender as DataGridView)[6, e.RowIndex].Value = img1;
                    }
                    else if (Convert.ToInt32(img_Tag.Tag) == 100)//开灯
                    {
                        Image img2 = imgList.Images[0];
                        img2.Tag = 0;
                        (sender as DataGridView)[6, e.RowIndex].Value = img2;
                    }
                }
            }catch{}
        }
        /// <summary>
        /// Any scroll hides txtLight; DMXtxtLight keeps its visibility.
        /// </summary>
        private void dgvLighting_Scroll(object sender, ScrollEventArgs e)
        {
            txtLight.Visible = false;
        }
        /// <summary>
        /// Three-state cycle on column 6, where img2 is an image list: Tag 1 or none goes to image
        /// 1 with Tag 2. Tag 2 goes to image 2 with Tag 0. Tag 0 goes to image 0 with Tag 1. Unlike
        /// dgvLighting_CellClick, this handler reads dgvCurtain directly rather than the sender.
        /// </summary>
        private void dgvCurtain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try 
            {
                this.tabSearch.SelectedTab = this.tab1;
                
                if (e.ColumnIndex == 6)
                {
                    Image img_Tag = ((Image)dgvCurtain[6, e.RowIndex].Value);
                    if (img_Tag.Tag == null)
                        img_Tag.Tag = 1;
                    if (Convert.ToInt32(img_Tag.Tag) == 1)//开
                    {
                        Image img1 = img2.Images[1];
                        img1.Tag = 2;
                        dgvCurtain[6, e.RowIndex].Value = img1;
                    }
                    else if (Convert.ToInt32(img_Tag.Tag) == 2)//停
                    {
                        Image img1 = img2.Images[2];
                        img1.Tag = 0;
                        dgvCurtain[6, e.RowIndex].Value = img1;
                    }
                    else if (Convert.ToInt32(img_Tag.Tag) == 0)//关
                    {
                        Image img0 = this.img2.Images[0];
                        img0.Tag = 1;
                        dgvCurtain[6, e.RowIndex].Value = img0;
                    }
                }
            }catch{}
        }
        /// <summary>
        /// Row layout used here: column 0 channel, 1 subnet, 2 device, 6 state image, 7 DIndex.
        /// Convert.ToByte throws on values outside 0-255, ending the handler before anything is
        /// sent.
        /// </summary>
        private void dgvButton_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try 
            {
                this.tabSearch.SelectedTab = this.tab1;
                if (e.ColumnIndex == 6)
                {
                    string ip = "";
                    byte subnet = Convert.ToByte(dgvButton[1, e.RowIndex].Value.ToString());
                    byte device = Convert.ToByte(dgvButton[2, e.RowIndex].Value.ToString());
                    int DIndex = Convert.ToInt32(dgvButton[7, e.RowIndex].Value.ToString());
                    // The IP stays an empty string when no online entry has this DIndex; the
                    // command is still queued with it.
                    for (int i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        if (CsConst.myOnlines[i].intDIndex == DIndex)
                        {
                            ip = CsConst.myOnlines[i].strIP;
                            break;
                        }
                    }
                    // Buffer layout: byte 0 is the fixed 0x12, byte 1 the channel from column 0,
                    // byte 2 the state to send.
                    byte[] databuf = new byte[3];
                    databuf[0] = 0x12; // 开关开和关
                    databuf[1] = Convert.ToByte(dgvButton[0, e.RowIndex].Value.ToString());//channel
                    Image img_Tag = ((Image)dgvButton[6, e.RowIndex].Value);
                    if (img_Tag.Tag == null)
                        img_Tag.Tag = 0;
                    // Tag 0 or none sends 1 and shows image 1 with Tag 1. Tag 1 sends 0 and shows
                    // image 0 with Tag 0. For any other Tag, byte 2 keeps its default 0 and the
                    // image is unchanged, yet the command is still queued.
                    if (Convert.ToInt32(img_Tag.Tag) == 0)
                    {
                        databuf[2] = 1;//open
                        Image img1 = img3.Images[1];
                        img1.Tag = 1;
                        dgvButton[6, e.RowIndex].Value = img1;
                    }
                    else if (Convert.ToInt32(img_Tag.Tag) == 1)
                    {
                        databuf[2] = 0;//close
                        Image img1 = img3.Images[0];
                        img1.Tag = 0;
                        dgvButton[6, e.RowIndex].Value = img1;

                    }
                    // Queued on CsConst.mySends with command code 0xE3D8, the row's subnet and
                    // device, and the IP found above.
                    CsConst.mySends.AddBufToSndList(databuf, 0xE3D8, subnet,device, false, false, false, false, ip);
                }
            }catch{}
        }
        private void dgvMusic_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.tabSearch.SelectedTab = this.tab1;
            
        }
        /// <summary>
        /// A carriage return from the Enter key runs the same path as the confirm button, with null
        /// arguments.
        /// </summary>
        private void tsbText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnSure_Click(null, null);
            }
        }
        private void tsmAdd_Click(object sender, EventArgs e)
        {
            AddSearListToTarget(false);
        }

        /// <summary>
        /// Clears only the rows shown in dgvSeach; the grids kept in SearchListTmp are untouched.
        /// </summary>
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            dgvSeach.Rows.Clear();
        }

        private void tsbSaveSearch_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch { }
        }

        /// <summary>
        /// The position of the clicked item in tsbList's drop-down selects the grid in
        /// SearchListTmp, so both must stay in the same order. Rows are copied as strings from
        /// columns 0-7. A null cell throws after the Clear, leaving dgvSeach partly filled.
        /// </summary>
        private void tsbList_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                this.tabSearch.SelectedTab = this.tab2;//转换到第二组显示区
                DataGridView thisdgv = SearchListTmp[tsbList.DropDownItems.IndexOf(e.ClickedItem)];

                dgvSeach.Rows.Clear();
                for (int i = 0; i < thisdgv.RowCount; i++)
                {
                    object[] row = new object[] { thisdgv[0, i].Value.ToString(),
                                                      thisdgv[1, i].Value.ToString(),
                                                      thisdgv[2, i].Value.ToString(),
                                                      thisdgv[3, i].Value.ToString(),
                                                      thisdgv[4, i].Value.ToString(),
                                                      thisdgv[5, i].Value.ToString(),   
                                                      thisdgv[6, i].Value.ToString(),
                                                      thisdgv[7, i].Value.ToString() };
                    dgvSeach.Rows.Add(row);
                }
            }
            catch { }
        }

        private void tsmTemperature_Click(object sender, EventArgs e)
        {

            try
            {
                // Grid resolution: the control that opened the menu, else the selected device tab
                // (tabPage1 lighting, tabPage5 relay, tabPage6 DMX). On any other tab dgv stays
                // null and the next access throws into the catch.
                DataGridView dgv = cms.SourceControl as DataGridView;
                if (dgv == null)
                {
                    if (this.tabDevice.SelectedTab == this.tabPage1) dgv = this.dgvLighting;
                    else if (this.tabDevice.SelectedTab == this.tabPage5) dgv = this.dgvRelay;
                    else if (tabDevice.SelectedTab == tabPage6) dgv = dgvDMX;
                }
                int DIndex = Convert.ToInt32(dgv[7, dgv.CurrentRow.Index].Value.ToString());
                byte subnetid = Convert.ToByte(dgv[1, dgv.CurrentRow.Index].Value.ToString());
                byte deviceid = Convert.ToByte(dgv[2, dgv.CurrentRow.Index].Value.ToString());
                // The channel name is read from the current row of the grid chosen above.
                string channelName = dgv[5, dgv.CurrentRow.Index].Value.ToString();
                // Strips the last bracketed part. Example: "Hall [3]" splits into "Hall " and
                // "3]". Removing "3]" gives "Hall [", dropping the last character gives "Hall ",
                // and trimming gives "Hall". A name without '[' becomes empty after the Replace,
                // and Substring(0, -1) throws. Replace also removes any earlier occurrence of the
                // same text.
                string[] tmps = channelName.Split('[');
                channelName = channelName.Replace(tmps[tmps.Length - 1], "");
                channelName = channelName.Substring(0, channelName.Length - 1).Trim();
                // Stays 0 when no online entry matches DIndex, and 0 is then passed to the new
                // window.
                int DeviceType = 0;
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {

                    if (CsConst.myOnlines[i].intDIndex == DIndex)
                    {
                        DeviceType = CsConst.myOnlines[i].DeviceType;
                        break;
                    }

                }

                // IsFind stays true only when no open FrmDimmerTemperature has this DIndex. A
                // matching window is brought forward instead of opening a second one for the same
                // device.
                Form frm = null;
                bool IsFind = true;
                foreach (Form form in Application.OpenForms)
                {

                    if (form.Name=="FrmDimmerTemperature")
                    {
                        if ((form as FrmDimmerTemperature).DIndex == DIndex)
                        {
                            frm = form;
                            // Setting TopMost to true and then false raises the window to the
                            // front without leaving it always on top.
                            frm.TopMost = true;
                            frm.WindowState = FormWindowState.Normal;
                            frm.Activate();
                            frm.TopMost = false;
                            IsFind = false;
                            break;
                        }
                    }
                }

                if (IsFind)
                {
                    FrmDimmerTemperature frm2 = new FrmDimmerTemperature(subnetid, deviceid, DeviceType, channelName, DIndex);
                    frm2.Show();
                }

            }
            catch { }
        }
        private void cms_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The entry stays hidden unless the online device matching the current row of the
                // grid that opened the menu has a type in the temperature list; an exception leaves it hidden.
                tsmTemperature.Visible = false;
                // The grid that opened the menu decides this; dgvLighting is used when there is none.
                DataGridView dgv = cms.SourceControl as DataGridView ?? dgvLighting;
                int DIndex = Convert.ToInt32(dgv[7, dgv.CurrentRow.Index].Value.ToString());
                int DeviceType = 0;
                for (int i = 0; i < CsConst.myOnlines.Count; i++)
                {

                    if (CsConst.myOnlines[i].intDIndex == DIndex)
                    {
                        DeviceType = CsConst.myOnlines[i].DeviceType;
                        break;
                    }

                }
                // A DeviceType of 0 means no online match, so the list is not checked and the
                // entry stays hidden.
                if (DeviceType != 0)
                    tsmTemperature.Visible = DimmerDeviceTypeList.DimmerModuleHasTemperatureDeviceTypeList.Contains(DeviceType);

            }
            catch { }
        }

        private void tsbCob_Click(object sender, EventArgs e)
        {

        }
        private void tsbSearchlist_Click(object sender, EventArgs e)
        {
            btnSure_Click(null, null);
        }
        private void importRemarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same grid resolution as tsmTemperature_Click. On other tabs a null grid is
                // passed on to RENVETOSysPF.PasteRemarkFromClipboardToDataGridView with 3 and
                // true.
                DataGridView dgv = cms.SourceControl as DataGridView;
                if (dgv == null)
                {
                    if (this.tabDevice.SelectedTab == this.tabPage1) dgv = this.dgvLighting;
                    else if (this.tabDevice.SelectedTab == this.tabPage5) dgv = this.dgvRelay;
                    else if (tabDevice.SelectedTab == tabPage6) dgv = dgvDMX;
                }
                RENVETOSysPF.PasteRemarkFromClipboardToDataGridView(dgv, 3, true);
            }
            catch { }
        }
        private void dgvTarget_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void chbAutoHide_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                
                // The timer runs while the checkbox is ticked and stops when it is cleared.
                if (chbAutoHide.Checked)
                {
                    StopRectTimer.Start();
                }
                else
                {
                    StopRectTimer.Stop();
                }
            }
            catch { }
        }

        private void FrmEasyDesign_Shown(object sender, EventArgs e)
        {
            // Shown is raised only the first time the form is displayed, so dgvTarget_MouseDown is
            // attached once to the target grid held by TargetTemplates.myTagetsView. The form then
            // runs tsbAllRemark_Click with null arguments.
            TargetTemplates.myTagetsView.dgvTarget.MouseDown += new MouseEventHandler(dgvTarget_MouseDown);

            this.tsbAllRemark_Click(null,null);

        }
    }
}
