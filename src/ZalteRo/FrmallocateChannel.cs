/*
 * Lets the user assign channels to rooms of the current zone by dragging, then writes those
 * assignments into the shared project data when the form closes. On load, each channel text in
 * CsConst.strListAll whose 1-based number is not in the caller's taken list gets a ChannelRoomInfo
 * entry with floor and room set to -1. GetChannle rebuilds panel P4 with one draggable label per
 * unassigned entry. A drop on P3 binds that entry to the floor and room picked in pnlFloor2, and
 * LoadChannelInfo rebuilds P3 with the clicked room's channels. On close, every bound entry
 * becomes a DeviceForProject in that room's device list, built from a grid row or from constructor
 * values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using System.Diagnostics;


namespace ZalteRo
{
    //分配回路計
    public class FrmallocateChannel : Form
    {
        //選擇的ZONE
        public int CurSelectedZoneIndex = 0;
        //選擇的層
        public int CurSelectedFloorIndex = 0;
        //選擇的房間
        public int CurSlectedRoomIndex = 0;
        //回路上限
        private int wdMaxValue = 0;
        //已經填好的回路
        private List<int> ChannelIndex = new List<int>();
        //配樓時用到的
        private FrmNewProject ProjectTmp;
        //批量添加時用到的
        private DataGridView dgvTmp;
        //批量添加時用
        private int CurDataIndex;
        //當前顯示回路與房間的關系
        private List<ChannelRoomInfo> myChannelRoomInfo = new List<ChannelRoomInfo>();

        /// <summary>
        /// Module type number used only when the batch constructor was called; passed to
        /// GetMaxValueFromPublicModeGroup and stored as each new device's DeviceType when the form
        /// closes.
        /// </summary>
        private int DeviceType;
        /// <summary>
        /// Type text from the batch constructor, copied into strDeviceType of each device created
        /// on close when there is no grid.
        /// </summary>
        private string strDeviceType;

        /// <summary>
        /// Leaves ProjectTmp null. The Load handler reads from ProjectTmp outside any try block, so
        /// a form that will be shown needs one of the other two constructors.
        /// </summary>
        public FrmallocateChannel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加單個模塊
        /// </summary>
        /// <param name="temp">FrmNewProject</param>
        /// <param name="temp2">回路上限</param>
        /// <param name="temp3">已經填好的回路</param>
        /// <param name="temp4">一行數據</param>
        /// <param name="temp5">添加的模塊類型</param>
        public FrmallocateChannel(FrmNewProject temp, int temp2, List<int> temp3, DataGridView temp4, int temp5)
        {
            InitializeComponent();

            ProjectTmp = temp;
            wdMaxValue = temp2;
            // The caller's list of 1-based channel numbers that are already in use. It is kept by
            // reference and only read here, to leave those channels out of myChannelRoomInfo and
            // P4.
            ChannelIndex = temp3;
            // A non-null grid makes FormClosed take device fields from the grid's current row
            // instead of from the batch fields.
            dgvTmp = temp4;
            // Copied into DeviceDataIndex of every device created on close.
            CurDataIndex = temp5;
        }

        /// <summary>
        /// 批量添加時使用
        /// </summary>
        /// <param name="temp">FrmNewProject</param>
        /// <param name="temp2">回路上限</param>
        /// <param name="temp3">已填好的回路</param>
        /// <param name="temp4">添加的模塊類型</param>
        public FrmallocateChannel(FrmNewProject temp, int temp2, List<int> temp3, int temp4,int devicetype,string temp5)
        {
            // Leaves dgvTmp null, so FormClosed builds devices from DeviceType and strDeviceType
            // and sets no subnet or device ID.
            InitializeComponent();

            ProjectTmp = temp;
            wdMaxValue = temp2;
            ChannelIndex = temp3;
            CurDataIndex = temp4;
            DeviceType = devicetype;
            this.strDeviceType = temp5;
        }

        /// <summary>
        /// FrmallocateChannel Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmallocateChannel_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            // These indices come from the project form. The zone index is later used to reach
            // CsConst.myZoneList when floors and rooms are added and when devices are saved.
            CurSelectedZoneIndex = ProjectTmp.CurSelectedZoneIndex;
            CurSelectedFloorIndex = ProjectTmp.CurSelectedFloorIndex;
            CurSlectedRoomIndex = ProjectTmp.CurSlectedRoomIndex;

            LoadFloor();
        }

        /// <summary>
        /// 顯示樓層
        /// </summary>
        private void LoadFloor()
        {
            try
            {
                // Rebuilt from scratch with one entry per free channel. For example, with four
                // texts in strListAll and ChannelIndex holding {2}, entries are made for channels
                // 1, 3 and 4, with strRemark taken from texts 0, 2 and 3.
                myChannelRoomInfo = new List<ChannelRoomInfo>();

                for (int i = 0; i < CsConst.strListAll.Count; i++)
                {
                    if (!ChannelIndex.Contains(i + 1))
                    {
                        ChannelRoomInfo tmp = new ChannelRoomInfo();
                        tmp.ChannelID = i + 1;
                        // -1 in both FloorID and RoomID marks an entry as unassigned. GetChannle,
                        // temp_UserControlRemove and FormClosed all test or set this pair.
                        tmp.FloorID = -1;
                        tmp.RoomID = -1;
                        tmp.strRemark = CsConst.strListAll[i];

                        myChannelRoomInfo.Add(tmp);
                    }
                }

                // Must run after the list is filled, because GetChannle decides which labels to
                // show by looking up each channel's entry.
                GetChannle();

                // One UserFloor control is added for each floor in the zone, so a control's
                // ItemIndex matches its floor's position in FloorList.
                for (int i = 0; i < CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList.Count; i++)
                {
                    AddNewFloor(i, ProjectTmp.CurSelectedZoneIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 獲取可用的回路
        /// </summary>
        private void GetChannle()
        {
            try
            {
                // Runs after every change to assignments. Layout restarts at row 0 each time, so
                // the column always shows exactly the currently free channels.
                RENVETOSysPF.DisposePanel(P4);

                int tmpY;
                tmpY = 0;

                for (int i = 0; i < CsConst.strListAll.Count; i++)
                {
                    if (!ChannelIndex.Contains(i + 1))
                    {
                        bool IsFind = false;

                        // Looks up the channel's entry by ChannelID and stops at the first match.
                        // The label is hidden only when that entry has both a floor and a room.
                        for (int j = 0; j < myChannelRoomInfo.Count; j++)
                        {
                            if (myChannelRoomInfo[j].ChannelID == (i + 1))
                            {
                                if (myChannelRoomInfo[j].FloorID != -1 && myChannelRoomInfo[j].RoomID != -1)
                                {
                                    IsFind = true;
                                }

                                break;
                            }
                        }

                        if (!IsFind)
                        {
                            Label tmpLable = new Label();
                            tmpLable.BorderStyle = BorderStyle.FixedSingle;
                            tmpLable.Text = CsConst.strListAll[i];
                            tmpLable.TextAlign = ContentAlignment.MiddleLeft;
                            tmpLable.TabIndex = i;
                            // The 1-based channel number rides on the label, and P3_DragDrop reads
                            // it back with Convert.ToInt32 to find the entry.
                            tmpLable.Tag = (i + 1);
                            tmpLable.AutoSize = false;
                            tmpLable.Size = new Size(300, 40);
                            // Rows are 40 px tall and placed 45 px apart, leaving a 5 px gap. tmpY
                            // counts only the labels actually shown, so the third visible label
                            // sits at 5 + 2 × 45 = 95 whatever its channel number.
                            tmpLable.Top = 5 + tmpY * 45;
                            tmpLable.Left = 10;
                            tmpLable.MouseDown += temp_MouseDown;    //添加 拖拽事件

                            P4.Controls.Add(tmpLable);

                            tmpY++;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 鼠標事件
        /// </summary>
        private void temp_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left press starts a drag. The Label object itself is the drag data, with
                // the Copy effect that P3_DragEnter grants for Label data.
                if (e.Button == MouseButtons.Left)
                {
                    (sender as Label).DoDragDrop((sender as Label), DragDropEffects.Copy);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加樓層
        /// </summary>
        /// <param name="index">位置</param>
        /// <param name="ZoneIndex">zone的位置</param>
        public void AddNewFloor(int index, int ZoneIndex)
        {
            try
            {
                UserFloor UserDemo1 = new UserFloor(true, ZoneIndex, pnlFloor2);   //實例化用戶控件類
                UserDemo1.TabIndex = index;
                // ItemIndex is the floor's position in FloorList. LoadChannelInfo compares it with
                // FloorID, and btnAddRoom uses it to match floors in the project form.
                UserDemo1.ItemIndex = index;
                UserDemo1.Dock = DockStyle.Top;

                pnlFloor2.Controls.Add(UserDemo1);
                //重設控件位置
                pnlFloor2.Controls.SetChildIndex(UserDemo1, 0);

                // Every room item is hooked so that clicking a room rebuilds P3 with that room's
                // channels. The cast assumes each child of pnlRoom2 is a UserZoneItem.
                for (int j = 0; j < UserDemo1.pnlRoom2.Controls.Count; j++)
                {
                    (UserDemo1.pnlRoom2.Controls[j] as UserZoneItem).UserControlClick += new UserZoneItem.EventHandler(FrmallocateChannel_UserControlClick);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 當房間選擇時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmallocateChannel_UserControlClick(object sender, EventArgs e)
        {
            LoadChannelInfo();
        }

        /// <summary>
        /// P3的拖放完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P3_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                //檢查是否已經選擇好房間
                if (!CheckChooseRoom()) return;

                // CheckChooseRoom, run just before this, has also refreshed CurSelectedFloorIndex
                // and CurSlectedRoomIndex from the clicked controls. That is why those two fields
                // can be written straight into the entry below.
                if (e.Data.GetDataPresent(typeof(Label)))
                {
                    Label tmp = (Label)e.Data.GetData(typeof(Label));
                    int intTmp = Convert.ToInt32(tmp.Tag);

                    for (int i = 0; i < myChannelRoomInfo.Count; i++)
                    {
                        if (myChannelRoomInfo[i].ChannelID == intTmp)
                        {
                            // Binds the dropped channel to the selected floor and room. Dropping a
                            // channel that is already bound simply moves it.
                            myChannelRoomInfo[i].FloorID = CurSelectedFloorIndex;
                            myChannelRoomInfo[i].RoomID = CurSlectedRoomIndex;

                            // Rebuilding P4 at this point removes the dropped channel's label,
                            // because its entry now has a floor and a room.
                            GetChannle();

                            break;
                        }
                    }

                    // Rebuilt after the loop so that P3 lists the newly bound channel with the
                    // room's other channels.
                    LoadChannelInfo();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 加載選擇的房間的被佔用的回路
        /// </summary>
        private void LoadChannelInfo()
        {
            try
            {
                // P3 is emptied and refilled on every room click, drop and removal.
                RENVETOSysPF.DisposePanel(P3);

                bool IsFind = false;

                // Only the first selected floor is searched, and within it only the first clicked
                // room. IsFind ends the outer loop once that room has been handled. If nothing is
                // clicked, P3 stays empty.
                for (int i = 0; i < pnlFloor2.Controls.Count; i++)
                {
                    if (IsFind)
                    {
                        break;
                    }

                    if (pnlFloor2.Controls[i] is UserFloor)
                    {
                        if ((pnlFloor2.Controls[i] as UserFloor).isSelected)
                        {
                            for (int j = 0; j < (pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                            {
                                if (((pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked)
                                {
                                    for (int y = 0; y < myChannelRoomInfo.Count; y++)
                                    {
                                        if (myChannelRoomInfo[y].FloorID == (pnlFloor2.Controls[i] as UserFloor).ItemIndex && myChannelRoomInfo[y].RoomID == ((pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).ItemIndex)
                                        {
                                            // The channel number is passed to the row control, and
                                            // temp_UserControlRemove reads it back from RowIndex
                                            // to find the entry to release.
                                            UseLable tmpLable = new UseLable(myChannelRoomInfo[y].ChannelID);
                                            tmpLable.BorderStyle = BorderStyle.FixedSingle;
                                            tmpLable.lbHint.Text = myChannelRoomInfo[y].strRemark;
                                            tmpLable.TabIndex = myChannelRoomInfo[y].ChannelID;
                                            tmpLable.Tag = myChannelRoomInfo[y].ChannelID;
                                            tmpLable.AutoSize = false;
                                            tmpLable.Size = new Size(300, 40);
                                            // Each new row is placed below the rows already in P3.
                                            // With two rows present, the next one goes at 5 + 2 ×
                                            // 45 = 95.
                                            tmpLable.Top = 5 + (P3.Controls.Count) * 45;
                                            tmpLable.Left = 10;
                                            tmpLable.UserControlRemove += temp_UserControlRemove;

                                            P3.Controls.Add(tmpLable);
                                        }
                                    }

                                    IsFind = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移除回路
        /// </summary>
        private void temp_UserControlRemove(object sender, EventArgs e)
        {
            try
            {
                // RowIndex is taken as the channel number set when LoadChannelInfo built the row.
                int ChannelID = (sender as UseLable).RowIndex;

                // There is no break here, so every entry with this channel number goes back to
                // -1/-1, which means unassigned again.
                for (int j = 0; j < myChannelRoomInfo.Count; j++)
                {
                    if (myChannelRoomInfo[j].ChannelID == ChannelID)
                    {
                        myChannelRoomInfo[j].FloorID = -1;
                        myChannelRoomInfo[j].RoomID = -1;
                    }
                }

                // Only this row leaves P3; the remaining rows keep their current Top positions
                // until LoadChannelInfo runs again.
                P3.Controls.Remove(sender as UseLable);
                (sender as UseLable).Dispose();

                // Rebuilding P4 shows the released channel as draggable again.
                GetChannle();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 檢查是否已經選擇好房間
        /// </summary>
        public bool CheckChooseRoom()
        {
            // Returns true only when a selected floor in pnlFloor2 has a clicked room. On the way,
            // it stores that floor's and room's ItemIndex in the current-selection fields.
            bool isSucess = false;

            try
            {
                bool IsSelected = false;
                bool IsSelectedRoom = false;

                // The loop stops at the first selected floor. Inside it, every clicked
                // UserZoneItem overwrites CurSlectedRoomIndex, so if several are clicked the last
                // one wins.
                for (int i = 0; i < pnlFloor2.Controls.Count; i++)
                {
                    if (pnlFloor2.Controls[i] is UserFloor)
                    {
                        if ((pnlFloor2.Controls[i] as UserFloor).isSelected)
                        {
                            for (int j = 0; j < (pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                            {
                                if ((pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                {
                                    if (((pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked)
                                    {
                                        CurSlectedRoomIndex = ((pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).ItemIndex;
                                        IsSelectedRoom = true;
                                        isSucess = true;
                                    }
                                }
                            }

                            // Set even when no room is clicked, so a failed check can still change
                            // CurSelectedFloorIndex.
                            CurSelectedFloorIndex = (pnlFloor2.Controls[i] as UserFloor).ItemIndex;
                            IsSelected = true;

                            break;
                        }
                    }
                }

                if (!IsSelected)
                {
                    // The warning texts come from the INI section "public" under the shown keys:
                    // one warning when no floor is selected, another when the floor has no clicked
                    // room.
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99316", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }

                if (!IsSelectedRoom)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99319", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // After an exception the method returns whatever isSucess held at that moment, and
                // no warning is shown.
                Debug.WriteLine(ex.ToString());
            }

            return isSucess;
        }

        /// <summary>
        /// 當有東西拖拽到P3時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P3_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only Label data is accepted, which matches what temp_MouseDown puts on the drag.
                // Anything else is refused with the None effect.
                if (e.Data.GetDataPresent(typeof(Label)))
                {
                    e.Effect = DragDropEffects.Copy;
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
        /// 添加樓層
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddFloor_Click(object sender, EventArgs e)
        {
            try
            {
                // With no zones there is nothing to attach a floor to.
                if (CsConst.myZoneList.Count == 0) return;

                if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList == null) CsConst.myZoneList[CurSelectedZoneIndex].FloorList = new List<FloorInfo>();

                // The input dialog's result is read from CsConst.mstrInputString. Clearing it
                // first means an empty value afterwards adds nothing.
                CsConst.mstrInputString = "";

                string title = "";
                string label = "";

                title = CsConst.mstrINIDefault.IniReadValue("Public", "99330", "");
                label = CsConst.mstrINIDefault.IniReadValue("Public", "99329", "");

                FrmInputCardNum tmp = new FrmInputCardNum(title, label, CsConst.myZoneList[CurSelectedZoneIndex].FloorList);
                tmp.ShowDialog();

                if (CsConst.mstrInputString != "")
                {
                    FloorInfo floorTmp = new FloorInfo();
                    floorTmp.RoomList = new List<RoomInfo>();
                    floorTmp.strFloorName = CsConst.mstrInputString;

                    CsConst.myZoneList[CurSelectedZoneIndex].FloorList.Add(floorTmp);

                    // The new floor is the last one in the list. With three floors before the add,
                    // Count becomes 4 and tmpIndex is 3.
                    int tmpIndex = 0;

                    if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList.Count > 0)
                        tmpIndex = CsConst.myZoneList[CurSelectedZoneIndex].FloorList.Count - 1;

                    AddNewFloor(tmpIndex, CurSelectedZoneIndex);

                    // The same floor control is also added to the project form's zone view, so
                    // both windows show it.
                    if (ProjectTmp != null)
                    {
                        ProjectTmp.ZoneTmp.AddNewFloor(tmpIndex, CurSelectedZoneIndex);
                    }


                    // When this is the only floor panel, its own click handler is called directly,
                    // giving the first floor the same handling as a user click.
                    if (pnlFloor2.Controls.Count == 1)
                    {
                        (pnlFloor2.Controls[0] as UserFloor).temp_UserControlClick((pnlFloor2.Controls[0] as UserFloor).FloorTmp, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 添加房間
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddRoom_Click(object sender, EventArgs e)
        {
            try
            {
                int tmpFloor = 0;

                bool IsSelected = false;

                // There is no break, so if several floors report isSelected, the last one in
                // control order supplies tmpFloor.
                for (int i = 0; i < pnlFloor2.Controls.Count; i++)
                {
                    if (pnlFloor2.Controls[i] is UserFloor)
                    {
                        if ((pnlFloor2.Controls[i] as UserFloor).isSelected)
                        {
                            tmpFloor = (pnlFloor2.Controls[i] as UserFloor).ItemIndex;
                            IsSelected = true;
                        }
                    }
                }

                if (!IsSelected)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99316", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                // tmpFloor is a FloorList index because ItemIndex was set that way in AddNewFloor.
                if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList[tmpFloor].RoomList == null) CsConst.myZoneList[CurSelectedZoneIndex].FloorList[tmpFloor].RoomList = new List<RoomInfo>();

                CsConst.mstrInputString = "";

                string title = "";
                string label = "";

                title = CsConst.mstrINIDefault.IniReadValue("Public", "99362", "");
                label = CsConst.mstrINIDefault.IniReadValue("Public", "99361", "");

                FrmInputCardNum tmp = new FrmInputCardNum(title, label, CsConst.myZoneList[CurSelectedZoneIndex].FloorList[tmpFloor].RoomList);
                tmp.ShowDialog();

                if (CsConst.mstrInputString != "")
                {
                    RoomInfo tmpRoom = new RoomInfo();
                    tmpRoom.strRoomName = CsConst.mstrInputString;

                    CsConst.myZoneList[CurSelectedZoneIndex].FloorList[tmpFloor].RoomList.Add(tmpRoom);

                    // The new room is the last in RoomList. With two rooms before the add,
                    // tmpRoomIndex is 2.
                    int tmpRoomIndex = 0;

                    if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList[tmpFloor].RoomList.Count > 0)
                    {
                        tmpRoomIndex = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[tmpFloor].RoomList.Count - 1;
                    }

                    UserFloor tmpUF = null;

                    for (int i = 0; i < pnlFloor2.Controls.Count; i++)
                    {
                        if (pnlFloor2.Controls[i] is UserFloor)
                        {
                            if ((pnlFloor2.Controls[i] as UserFloor).isSelected)
                            {
                                tmpUF = pnlFloor2.Controls[i] as UserFloor;
                            }
                        }
                    }

                    if (tmpUF != null)
                    {
                        tmpUF.AddRoomItem(tmpRoomIndex);

                        // Height is the header panel P1 plus 45 px for each room row. If P1 is 40
                        // px high, three rooms give 40 + 3 × 45 = 175.
                        tmpUF.Height = tmpUF.P1.Height + tmpUF.pnlRoom2.Controls.Count * 45;

                        // Room items are hooked so that clicking the new room also refreshes P3.
                        for (int j = 0; j < tmpUF.pnlRoom2.Controls.Count; j++)
                        {
                            (tmpUF.pnlRoom2.Controls[j] as UserZoneItem).UserControlClick += new UserZoneItem.EventHandler(FrmallocateChannel_UserControlClick);
                        }
                    }

                    // In the project form the floor is found by ItemIndex rather than by
                    // selection, because its selection state can differ from this form's.
                    if (ProjectTmp != null)
                    {
                        tmpUF = null;

                        for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                        {
                            if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                            {
                                if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex == tmpFloor)
                                {
                                    tmpUF = ProjectTmp.pnlFloor2.Controls[i] as UserFloor;
                                }
                            }
                        }

                        if (tmpUF != null)
                        {
                            tmpUF.AddRoomItem(tmpRoomIndex);

                            tmpUF.Height = tmpUF.P1.Height + tmpUF.pnlRoom2.Controls.Count * 45;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 當來源控件是Dgv時，關閉添加界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmallocateChannel_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Chooses the source of device fields: the grid row for a single module, or the
                // batch constructor values otherwise.
                if (dgvTmp != null)
                {
                    int rowtmp = dgvTmp.CurrentRow.Index;

                    // Grid columns are read by position: 1 subnet, 2 device ID, 3 type text, 4
                    // model, 5 description, 6 type number. Subnet and device ID values outside
                    // 0–255 make Convert.ToByte throw, and the empty catch then ends the save.
                    int datatmp = Convert.ToInt32(dgvTmp[6, rowtmp].Value.ToString());
                    int maxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(datatmp);
                    int deviceidtmp = Convert.ToInt32(dgvTmp[7, rowtmp].Value.ToString());

                    byte tmpSubnetID = Convert.ToByte(dgvTmp[1, rowtmp].Value.ToString());
                    byte tmpDeviceID = Convert.ToByte(dgvTmp[2, rowtmp].Value.ToString());

                    // Only entries bound to both a floor and a room become devices. Unassigned
                    // channels are dropped.
                    for (int j = 0; j < myChannelRoomInfo.Count; j++)
                    {
                        if (myChannelRoomInfo[j].FloorID != -1 && myChannelRoomInfo[j].RoomID != -1)
                        {
                            DeviceForProject deviceTmp = new DeviceForProject();
                            deviceTmp.DeviceDataIndex = CurDataIndex;

                            string tmp = myChannelRoomInfo[j].strRemark;

                            // The remark is split at its first hyphen, and the name is everything
                            // after it. For example, "AB-Lamp-1" gives prefix "AB" and name
                            // "Lamp-1". A remark with no hyphen makes Substring throw, which ends
                            // the loop.
                            string tmpDeviceType = tmp.Split('-')[0].ToString();

                            string tmpName = tmp.Substring(tmpDeviceType.Length + 1, tmp.Length - tmpDeviceType.Length - 1);

                            int tmpChannleID = myChannelRoomInfo[j].ChannelID;

                            deviceTmp.SubnetID = tmpSubnetID;
                            deviceTmp.DeviceID = tmpDeviceID;
                            deviceTmp.strDeviceType = dgvTmp[3, rowtmp].Value.ToString();
                            deviceTmp.Channel = tmpChannleID;
                            deviceTmp.DeviceType = Convert.ToInt32(dgvTmp[6, rowtmp].Value.ToString());
                            deviceTmp.strModel = dgvTmp[4, rowtmp].Value.ToString();
                            deviceTmp.strDescription = dgvTmp[5, rowtmp].Value.ToString();
                            deviceTmp.strName = tmpName;

                            // FloorID and RoomID index straight into the zone's lists. Devices
                            // added before any exception stay in the project data.
                            CsConst.myZoneList[CurSelectedZoneIndex].FloorList[myChannelRoomInfo[j].FloorID].RoomList[myChannelRoomInfo[j].RoomID].myDeviceList.Add(deviceTmp);
                        }
                    }
                }
                else
                {
                    // Batch path: subnet and device ID are left at their defaults, and the type
                    // fields come from the constructor.
                    int maxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);

                    for (int j = 0; j < myChannelRoomInfo.Count; j++)
                    {
                        if (myChannelRoomInfo[j].FloorID != -1 && myChannelRoomInfo[j].RoomID != -1)
                        {
                            DeviceForProject deviceTmp = new DeviceForProject();
                            deviceTmp.DeviceDataIndex = CurDataIndex;

                            string tmp = myChannelRoomInfo[j].strRemark;

                            string tmpDeviceType = tmp.Split('-')[0].ToString();

                            string tmpName = tmp.Substring(tmpDeviceType.Length + 1, tmp.Length - tmpDeviceType.Length - 1);

                            int tmpChannleID = myChannelRoomInfo[j].ChannelID;

                            deviceTmp.strDeviceType = strDeviceType;
                            deviceTmp.Channel = tmpChannleID;
                            deviceTmp.DeviceType = DeviceType;
                            deviceTmp.strName = tmpName;

                            CsConst.myZoneList[CurSelectedZoneIndex].FloorList[myChannelRoomInfo[j].FloorID].RoomList[myChannelRoomInfo[j].RoomID].myDeviceList.Add(deviceTmp);
                        }
                    }
                }
            }
            catch { }
        }

        #region --Web.Designer.cs
        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 900 × 520 layout. P1 on the left holds a hidden zone bar plus the floor
        /// list with its New floor and New room buttons. P2 holds P3, a 330 px drop target wired to
        /// DragEnter and DragDrop, and P4, the scrolling list of free channels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmallocateChannel));
            this.pnlFloor = new System.Windows.Forms.Panel();
            this.pnlFloor2 = new System.Windows.Forms.Panel();
            this.pnlFloor1 = new System.Windows.Forms.Panel();
            this.btnAddRoom = new System.Windows.Forms.Button();
            this.btnAddFloor = new System.Windows.Forms.Button();
            this.P5 = new System.Windows.Forms.Panel();
            this.P2 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlZone = new System.Windows.Forms.Panel();
            this.pnlFloor.SuspendLayout();
            this.pnlFloor1.SuspendLayout();
            this.P5.SuspendLayout();
            this.P2.SuspendLayout();
            this.P1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFloor
            // 
            this.pnlFloor.AutoScroll = true;
            this.pnlFloor.Controls.Add(this.pnlFloor2);
            this.pnlFloor.Controls.Add(this.pnlFloor1);
            this.pnlFloor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFloor.Location = new System.Drawing.Point(0, 40);
            this.pnlFloor.Name = "pnlFloor";
            this.pnlFloor.Size = new System.Drawing.Size(226, 441);
            this.pnlFloor.TabIndex = 3;
            // 
            // pnlFloor2
            // 
            this.pnlFloor2.AutoScroll = true;
            this.pnlFloor2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.pnlFloor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFloor2.Location = new System.Drawing.Point(0, 40);
            this.pnlFloor2.Name = "pnlFloor2";
            this.pnlFloor2.Size = new System.Drawing.Size(226, 401);
            this.pnlFloor2.TabIndex = 1;
            // 
            // pnlFloor1
            // 
            this.pnlFloor1.Controls.Add(this.btnAddRoom);
            this.pnlFloor1.Controls.Add(this.btnAddFloor);
            this.pnlFloor1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFloor1.Location = new System.Drawing.Point(0, 0);
            this.pnlFloor1.Name = "pnlFloor1";
            this.pnlFloor1.Size = new System.Drawing.Size(226, 40);
            this.pnlFloor1.TabIndex = 0;
            // 
            // btnAddRoom
            // 
            this.btnAddRoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddRoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRoom.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnAddRoom.ForeColor = System.Drawing.Color.White;
            this.btnAddRoom.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRoom.Image")));
            this.btnAddRoom.Location = new System.Drawing.Point(111, 0);
            this.btnAddRoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Size = new System.Drawing.Size(115, 40);
            this.btnAddRoom.TabIndex = 1;
            this.btnAddRoom.Text = "New room";
            this.btnAddRoom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddRoom.UseVisualStyleBackColor = false;
            this.btnAddRoom.Click += new System.EventHandler(this.btnAddRoom_Click);
            // 
            // btnAddFloor
            // 
            this.btnAddFloor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddFloor.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAddFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFloor.ForeColor = System.Drawing.Color.White;
            this.btnAddFloor.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFloor.Image")));
            this.btnAddFloor.Location = new System.Drawing.Point(0, 0);
            this.btnAddFloor.Name = "btnAddFloor";
            this.btnAddFloor.Size = new System.Drawing.Size(111, 40);
            this.btnAddFloor.TabIndex = 0;
            this.btnAddFloor.Text = "New floor";
            this.btnAddFloor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFloor.UseVisualStyleBackColor = false;
            this.btnAddFloor.Click += new System.EventHandler(this.btnAddFloor_Click);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.P2);
            this.P5.Controls.Add(this.P1);
            this.P5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(884, 481);
            this.P5.TabIndex = 4;
            // 
            // P2
            // 
            this.P2.Controls.Add(this.P4);
            this.P2.Controls.Add(this.P3);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(226, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(658, 481);
            this.P2.TabIndex = 1;
            // 
            // P4
            // 
            this.P4.AutoScroll = true;
            this.P4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(330, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(328, 481);
            this.P4.TabIndex = 1;
            // 
            // P3
            // 
            this.P3.AllowDrop = true;
            this.P3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P3.Dock = System.Windows.Forms.DockStyle.Left;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(330, 481);
            this.P3.TabIndex = 0;
            this.P3.DragDrop += new System.Windows.Forms.DragEventHandler(this.P3_DragDrop);
            this.P3.DragEnter += new System.Windows.Forms.DragEventHandler(this.P3_DragEnter);
            // 
            // P1
            // 
            this.P1.Controls.Add(this.pnlFloor);
            this.P1.Controls.Add(this.pnlZone);
            this.P1.Dock = System.Windows.Forms.DockStyle.Left;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(226, 481);
            this.P1.TabIndex = 0;
            // 
            // pnlZone
            // 
            this.pnlZone.AutoScroll = true;
            this.pnlZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.pnlZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZone.Location = new System.Drawing.Point(0, 0);
            this.pnlZone.Name = "pnlZone";
            this.pnlZone.Size = new System.Drawing.Size(226, 40);
            this.pnlZone.TabIndex = 2;
            this.pnlZone.Visible = false;
            // 
            // FrmallocateChannel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 481);
            this.Controls.Add(this.P5);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(900, 520);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 520);
            this.Name = "FrmallocateChannel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmallocateChannel";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmallocateChannel_FormClosed);
            this.Load += new System.EventHandler(this.FrmallocateChannel_Load);
            this.pnlFloor.ResumeLayout(false);
            this.pnlFloor1.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlFloor;
        /// <summary>
        /// Public host for the UserFloor controls. Their ItemIndex values and selection state drive
        /// every floor and room lookup in this form.
        /// </summary>
        public System.Windows.Forms.Panel pnlFloor2;
        private System.Windows.Forms.Panel pnlFloor1;
        private System.Windows.Forms.Button btnAddRoom;
        private System.Windows.Forms.Button btnAddFloor;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel P3;
        /// <summary>
        /// Public but hidden: Visible is false in the designer setup.
        /// </summary>
        public System.Windows.Forms.Panel pnlZone;
        #endregion
    }

    /// <summary>
    /// 回路與房間的關系
    /// </summary>
    public class ChannelRoomInfo
    {
        /// <summary>
        /// 1-based channel number: entry i of CsConst.strListAll becomes channel i + 1.
        /// </summary>
        public int ChannelID;
        /// <summary>
        /// Index into the floor's RoomList, or -1 while the channel is unassigned.
        /// </summary>
        public int RoomID;
        /// <summary>
        /// Index into the zone's FloorList, or -1 while the channel is unassigned.
        /// </summary>
        public int FloorID;
        /// <summary>
        /// Channel text copied from CsConst.strListAll. It is shown on both label lists and split
        /// at its first hyphen on close to get the device name.
        /// </summary>
        public string strRemark = "";
    }
}
