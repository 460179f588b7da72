/*
 * Fills one grid, dgList, from one of three sources (dimmer and relay channels, the room scenes of
 * active projects, or global control templates) and lets the user drag selected rows out as
 * control targets or switch a channel from its image cell. Every source writes the same eight
 * columns: a label, an image, a name, a channel, a subnet, a device, an empty status and an index.
 * Scene and template rows put 0 for subnet and device and "-1" for the index. The side icons, the
 * GS button and the context menu clear the grid before refilling it, while the form's Load only
 * appends. iCurrentColorId is shared by every fill, so the row stripes carry on across calls. A
 * drag passes the selection to CsConst.copyCMDGroup through DragEnter, and a double-click on the
 * image cell sends an on or off command when CsConst.MyEditMode is 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Web.Script.Serialization;
using System.Xml.Serialization;

namespace ZalteRo
{
    public partial class frmTemplate : Form
    {
        /// <summary>
        /// Picks both the device list and the grid column that GetCurrentDeviceFromDataGrid reads,
        /// and gates GetDropCommandListsFromDataGridView. Nothing in this class assigns it after
        /// its start value of 0, so drags build dimmer-style targets.
        /// </summary>
        int bWorkindType = 0;
        /// <summary>
        /// Index into colorAry for the next added row. Starting at 1 makes the first row LightCyan,
        /// and each row flips it (1, 0, 1 …), so rows alternate LightCyan and WhiteSmoke. It is not
        /// reset when the grid is cleared, so a refill may begin on either colour.
        /// </summary>
        int iCurrentColorId = 1;
        Color[] colorAry = new Color[]{Color.WhiteSmoke,Color.LightCyan};

        /// <summary>
        /// When true, the fills skip channels whose remark is null or empty and templates whose
        /// name is null or empty. tbHint_Click sets it, and no method in this class clears it
        /// again.
        /// </summary>
        bool bIsNeedHide = false;

        public frmTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends dimmer channels and then relay channels without clearing first. Any failure is
        /// swallowed, so the form still opens with whatever rows were added.
        /// </summary>
        private void frmTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                DisplayDeviceInformationAccordingTypeAndDeviceList(0,false);
                DisplayDeviceInformationAccordingTypeAndDeviceList(1,false);
            }
            catch
            { 
            
            }
        }
        /// <summary>
        /// Adds one row per channel of a dimmer. The subnet and device IDs come from the part of
        /// DeviceName before the first backslash, trimmed and split on '-'. For example,
        /// "1-23\Hall" gives the head "1-23", subnet 1 and device 23. A name with no '-', or a part
        /// that is not a byte such as 300, throws before any row is added, and the catch drops just
        /// this device.
        /// </summary>
        private void DisplayDimmerChnInformation(Dimmer tmp, int iDeviceIndex)
        {
            try
            { 
                if(tmp!=null)
                {
                       string sChannelInformation=tmp.DeviceName;
                        string strHeadInformation = sChannelInformation.Split('\\')[0].Trim();

                        byte bSubnetId = byte.Parse(strHeadInformation.Split('-')[0].ToString());
                        byte bDeviceId = byte.Parse(strHeadInformation.Split('-')[1].ToString());
                        foreach (Dimmer.Channel _ch in tmp.Chans)
                        {
                            if (bIsNeedHide && (_ch.Remark == "" || _ch.Remark == null))
                            {
                                continue;
                            }
                            else
                            {
                                // The value order must match the designer's columns. Other methods
                                // read positions 0, 2, 3, 4, 5 and 7 by number, so reordering here
                                // breaks dragging and switching. Images[0] is the off image, and
                                // it matches a null Tag in column 1.
                                object[] objValue = { tmp.DeviceName, img.Images[0], _ch.Remark, _ch.ID, bSubnetId, bDeviceId, "", iDeviceIndex };
                                dgList.Rows.Add(objValue);
                                dgList.Rows[dgList.RowCount - 1].DefaultCellStyle.BackColor = colorAry[iCurrentColorId];
                                iCurrentColorId = ((iCurrentColorId + 1) % 2);
                            }
                        }
                }
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Adds one row per template in CsConst.myTemplates. The name goes in columns 0 and 2 and
        /// the template ID in the channel column. A null list adds nothing.
        /// </summary>
        void DisplayGlobalScenesInformation()
        {
            try
            {
                if (CsConst.myTemplates != null)
                {
                    foreach (ControlTemplates tmp in CsConst.myTemplates)
                    {
                            if (bIsNeedHide && (tmp.Name == "" || tmp.Name == null))
                            {
                                continue;
                            }
                            else
                            {
                                object[] objValue = { tmp.Name, img.Images[0], tmp.Name, tmp.ID,0,0,"", "-1" };
                                dgList.Rows.Add(objValue);
                                dgList.Rows[dgList.RowCount - 1].DefaultCellStyle.BackColor = colorAry[iCurrentColorId];
                                iCurrentColorId = ((iCurrentColorId + 1) % 2);
                            }
                    }
                }
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Adds 12 rows for each room of every active project, one per lightSceneName slot,
        /// labelled as "project _ room". iTempId runs on across all rooms, so with two rooms the
        /// first gets 0–11 and the second 12–23. Rows go into oDg but take this form's shared
        /// stripe index. If a room holds fewer than 12 scene names, the index error ends the whole
        /// fill at that point.
        /// </summary>
        public void ShowWholeProjectInformationToGatagridview(DataGridView oDg)
        {
            try
            {
                if (CsConst.myActiveProject == null || CsConst.myActiveProject.Count == 0)
                    return;
                
                int iTempId = 0;
                foreach (ProjectInformation oPi in CsConst.myActiveProject)
                {
                    string sOrgName = oPi.sProjectName;
                    foreach (RoomInformation oRi in oPi.RoomsList)
                    {
                        string sRoomName = sOrgName + " _ " + oRi.sRoomName;
                        for (int j = 0; j < 12; j++)
                        {
                            object[] objValue = { sRoomName, img.Images[0], oRi.lightSceneName[j], iTempId,0,0,"", "-1" };
                            oDg.Rows.Add(objValue);
                            oDg.Rows[oDg.RowCount - 1].DefaultCellStyle.BackColor = colorAry[iCurrentColorId];
                            iCurrentColorId = ((iCurrentColorId + 1) % 2);
                            iTempId++;
                        }
                    }
                }
            }
            catch { }
        }

        private void dgvTarget_DragDrop(object sender, DragEventArgs e)
        {
            

        }

        /// <summary>
        /// Accepts a drag only when its data is a DataGridView, which is what dgList_MouseDown
        /// supplies. On acceptance it rebuilds CsConst.copyCMDGroup from dgList's current selection
        /// rather than from the dragged object, so every such drag entering dgList replaces the
        /// shared list.
        /// </summary>
        private void dgvTarget_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(DataGridView)))
                {
                    e.Effect = DragDropEffects.Copy;
                    CsConst.copyCMDGroup = GetDropCommandListsFromDataGridView();
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Relay version of DisplayDimmerChnInformation, with the same name parsing, skipping rule
        /// and column layout. iDeviceIndex is the relay's position in CsConst.myRelays.
        /// </summary>
        private void DisplayRelayChnInformation(Relay tmp, int iDeviceIndex)
        {
            try
            {
                if (tmp != null)
                {
                    string sChannelInformation = tmp.DeviceName;
                    string strHeadInformation = sChannelInformation.Split('\\')[0].Trim();

                    byte bSubnetId = byte.Parse(strHeadInformation.Split('-')[0].ToString());
                    byte bDeviceId = byte.Parse(strHeadInformation.Split('-')[1].ToString());
                    foreach (RelayChannel _ch in tmp.Chans)
                    {
                        if (bIsNeedHide && (_ch.Remark == "" || _ch.Remark == null))
                        {
                            continue;
                        }
                        else
                        {
                            object[] objValue = { tmp.DeviceName, img.Images[0], _ch.Remark, _ch.ID, bSubnetId, bDeviceId, "", iDeviceIndex };
                            dgList.Rows.Add(objValue);
                            dgList.Rows[dgList.RowCount - 1].DefaultCellStyle.BackColor = colorAry[iCurrentColorId];
                            iCurrentColorId = ((iCurrentColorId + 1) % 2);
                        }
                    }
                }
            }
            catch
            { 
            
            }
        }
        /// <summary>
        /// Type 0 lists every dimmer and type 1 every relay, and passes each device's position in
        /// its list as the column 7 index. Any other type adds nothing. With bIsReAdd the grid is
        /// cleared first; otherwise rows are appended. Because each device has its own catch, a
        /// device with a bad name is skipped and the rest still show.
        /// </summary>
        public void DisplayDeviceInformationAccordingTypeAndDeviceList(byte bType, bool bIsReAdd = false)
        {
            if (bIsReAdd)
                dgList.Rows.Clear();

            try
            {
                switch (bType)
                { 
                    case 0:
                        int j = 0;
                        foreach (Dimmer tmp in CsConst.myDimmers)
                        {
                            DisplayDimmerChnInformation(tmp,j);
                            j++;
                        }
                        break;
                    case 1:
                        j = 0;
                        foreach (Relay tmp in CsConst.myRelays)
                        {
                            DisplayRelayChnInformation(tmp,j);
                            j++;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Nothing is added when myOnlines is null or empty, or when no entry has bytSimpleParam.
        /// The grid is not cleared first, and no data from the online entries goes into the rows.
        /// </summary>
        public void DisplayDeviceInformationFromEasySearchDeviceList(byte bType)
        {
           if(CsConst.myOnlines==null || CsConst.myOnlines.Count==0)
           { 
           
           }else
           {
               try
               {
                   // The full dimmer or relay listing is shown once, for the first online entry
                   // that has bytSimpleParam.
                   foreach (DevOnLine i in CsConst.myOnlines)
                   {
                       if (i.bytSimpleParam != null)
                       {
                           switch (bType)
                           { 
                               case 0:
                                   int j = 0;
                                   foreach (Dimmer tmp in CsConst.myDimmers)
                                   {
                                       DisplayDimmerChnInformation(tmp,j);
                                       j++;
                                   }
                                   break;
                               case 1:
                                   j = 0;
                                   foreach (Relay tmp in CsConst.myRelays)
                                   {
                                       DisplayRelayChnInformation(tmp, j);
                                       j++;
                                   }
                                   break;
                               default:
                                   break;
                           }
                           return;
                        }
                   }
               }catch
               { 
               
               }
           }
        }

        /// <summary>
        /// Maps a grid row back to its device object. The work type picks both the column holding
        /// the list position (5 for dimmers, 11 for relays, 10 for panels and drys) and the list it
        /// indexes into. Any other type returns null. A missing cell, a non-numeric value or an
        /// out-of-range position is caught and also returns null.
        /// </summary>
        RenvetoDeviceBackupAndRestore GetCurrentDeviceFromDataGrid(DataGridView oDg, int RowIndex)
        {
            try
            {
                RenvetoDeviceBackupAndRestore oTargetRenvetoDevice = null;
                int iArrId = 0;
                switch (bWorkindType)
                {
                    case 0://Dimmer
                        iArrId = Convert.ToInt32(oDg[5, RowIndex].Value.ToString());
                        oTargetRenvetoDevice = CsConst.myDimmers[iArrId];
                        break;
                    case 1://Relay
                        iArrId = Convert.ToInt32(oDg[11, RowIndex].Value.ToString());
                        oTargetRenvetoDevice = CsConst.myRelays[iArrId];
                        break;
                    case 2://Panel
                        iArrId = Convert.ToInt32(oDg[10, RowIndex].Value.ToString());
                        oTargetRenvetoDevice = CsConst.myPanels[iArrId];
                        break;
                    case 3://Dry
                        iArrId = Convert.ToInt32(oDg[10, RowIndex].Value.ToString());
                        oTargetRenvetoDevice = CsConst.myDrys[iArrId];
                        break;
                }
                return oTargetRenvetoDevice;
            }
            catch 
            {
                return null;
            }
        }

        private void dgList_MouseDown(object sender, MouseEventArgs e)
        {

            try
            {
                // A left press starts the drag with the grid itself as the data. DragEnter checks
                // for that type. The second press of a double-click starts none: the drag would
                // take its release, and the grid would see no double-click.
                if (e.Button == MouseButtons.Left && e.Clicks == 1)
                {
                    DataGridView dgv = (DataGridView)sender;
                    if (dgv == null)
                        return;
                    ((DataGridView)sender).DoDragDrop(dgv, DragDropEffects.Copy);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    dgList_CellDoubleClick((DataGridView)sender, null);
                }
            }
            catch 
            { 

            }
        }

        List<UVCMD.ControlTargets> GetDropCommandListsFromDataGridView()
        {
            List<UVCMD.ControlTargets> listTagart = null;
            try
            {
                // A list is built only when bWorkindType is 0. For any other value the result is
                // null. Any parse failure also makes the whole result null. A channel without a
                // remark takes the device name (column 0) as its hint.
                if (bWorkindType == 0)//Dimmer
                {
                    listTagart = new List<UVCMD.ControlTargets>();
                    for (int i = 0; i < dgList.SelectedRows.Count; i++)
                    {
                        string sLbName = Convert.ToString(dgList[2, dgList.SelectedRows[i].Index].Value);
                        if (sLbName == null || sLbName == "")
                            sLbName = dgList[0, dgList.SelectedRows[i].Index].Value.ToString();
                        byte iChannelId, bSubnetId, bDeviceId;
                        iChannelId = Convert.ToByte(dgList[3, dgList.SelectedRows[i].Index].Value.ToString());
                        bSubnetId = Convert.ToByte(dgList[4, dgList.SelectedRows[i].Index].Value.ToString());
                        bDeviceId = Convert.ToByte(dgList[5, dgList.SelectedRows[i].Index].Value.ToString());
                         int iSourceLightStatus = Convert.ToInt32(dgList[7, dgList.SelectedRows[i].Index].Value.ToString());
                        // Each selected row becomes one target with ID 1, type 89, the row's
                        // subnet and device, the channel as Param1 and 100 as Param2. intStatus
                        // takes column 7, which the fills set to the device's list position, or -1
                        // for scene and template rows.
                        UVCMD.ControlTargets ct = new UVCMD.ControlTargets();
                        ct.ID = 1;
                        ct.Type = 89;
                        ct.SubnetID = bSubnetId;
                        ct.DeviceID = bDeviceId;
                                         ct.Param1 = iChannelId;
                        ct.Param2 = 100;
                        ct.Hint = sLbName;
                        ct.intStatus = iSourceLightStatus;
                        listTagart.Add(ct);
                    }
                }
                return listTagart;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Turns hiding on and rebuilds the dimmer and relay listing without the channels that have
        /// no remark. The clear comes first, so the two calls below append to an empty grid.
        /// </summary>
        private void tbHint_Click(object sender, EventArgs e)
        {
            try
            {
                bIsNeedHide = true;
                dgList.Rows.Clear();
                DisplayDeviceInformationAccordingTypeAndDeviceList(0);
                DisplayDeviceInformationAccordingTypeAndDeviceList(1);
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Switches one channel when its image cell, column 1, is double-clicked in edit mode 1.
        /// Other columns and other modes do nothing. A null e throws on the ColumnIndex read, and
        /// the catch drops it.
        /// </summary>
        private void dgList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgList.SelectedRows == null)
            { 
            }else
            { 
            try
            {
                if (e.ColumnIndex == 1)
                {//手动点灯
                    int RowIndex = e.RowIndex;
                    string sLbName = dgList[0, RowIndex].Value.ToString();
                    byte iChannelId, bSubnetId, bDeviceId;
                    iChannelId = Convert.ToByte(dgList[3, RowIndex].Value.ToString());
                    bSubnetId = Convert.ToByte(dgList[4, RowIndex].Value.ToString());
                    bDeviceId = Convert.ToByte(dgList[5, RowIndex].Value.ToString());
                    if (CsConst.MyEditMode == 1)//编辑模式
                    { 
                        // The payload is the channel, a level, and two zero bytes, sent as command
                        // 0x0031 to the row's subnet and device. The level is 100 when the cell's
                        // Tag is null and 0 when it holds "on".
                        byte[] b_Data = new byte[4];
                        b_Data[0] = iChannelId;
                        b_Data[2] = 0;
                        b_Data[3] = 0;
                        if (dgList[1, e.RowIndex].Tag == null)   // shown off (Images[0]), as every row is filled
                            b_Data[1] = (byte)100;
                        else
                            b_Data[1] = (byte)0;
                        CsConst.mySends.AddBufToSndList(b_Data, 0x0031, bSubnetId, bDeviceId, false, false, false, false, "");
                        HDLUDP.TimeBetwnNext(20);
                        // The level picks the image: 100 / 100 gives Images[1] and 0 / 100 gives
                        // Images[0]. The Tag is set to match, so the next double-click sends the
                        // opposite level. For example, the first click sends 100 and sets "on",
                        // and the second sends 0 and clears the Tag.
                        dgList[1, e.RowIndex].Value = img.Images[b_Data[1] / 100];
                        dgList[1, e.RowIndex].Tag = (b_Data[1] == 0) ? null : "on";
                    }
                    else
                    { 
                    }
                }
            }
            catch
            { 
            
            }
            }
        }

        /// <summary>
        /// Clears the grid and lists dimmers and then relays again. bIsNeedHide still applies if
        /// the context menu has turned it on.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            dgList.Rows.Clear();
            try
            {
                DisplayDeviceInformationAccordingTypeAndDeviceList(0);
                DisplayDeviceInformationAccordingTypeAndDeviceList(1);
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Clears the grid and lists every room scene of the active projects. Their subnet and
        /// device are 0, so switching them from the image cell addresses subnet 0, device 0.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            dgList.Rows.Clear();
            try
            {
                ShowWholeProjectInformationToGatagridview(dgList);
            }
            catch
            { 
            
            }
        }

        /// <summary>
        /// Clears the grid and lists the global templates. Hiding applies to them too, by the
        /// template's name.
        /// </summary>
        private void btnGs_Click(object sender, EventArgs e)
        {
            dgList.Rows.Clear();
            try
            {
                DisplayGlobalScenesInformation();
            }
            catch
            {
            
            }
        }
    }
}
