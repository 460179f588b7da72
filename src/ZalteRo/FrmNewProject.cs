using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 工程向导: the project wizard opened from FrmProjectDetail (back button). The zones of the
    /// project on the left (pnlZone, pnlFloor2 with its floors and rooms), the device table of the
    /// chosen room on the right (UserProjectTableTmp, with its context menu for paste and delete
    /// and its choose-device column). The zone list is CsConst.myZoneList, shared with the
    /// project form, which reloads it when this form closes.
    /// </summary>
    public class FrmNewProject : Form
    {
        private FrmProjectDetail ProjectDetailTmp;
        public UserZone ZoneTmp;
        public UserProjectTable UserProjectTableTmp;
        public System.Windows.Forms.Panel pnlZone;
        public System.Windows.Forms.Panel pnlFloor2;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlButtons;
        private Button btnAddFloor;
        private Button btnAddRoom;
        private Label lbCount;

        public int CurSelectedZoneIndex = 0;
        public int CurSelectedFloorIndex = 0;
        public int CurSlectedRoomIndex = 0;

        public FrmNewProject(FrmProjectDetail temp)
        {
            ProjectDetailTmp = temp;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlZone = new System.Windows.Forms.Panel();
            this.pnlFloor2 = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnAddFloor = new Button();
            this.btnAddRoom = new Button();
            this.lbCount = new Label();
            this.SuspendLayout();

            this.pnlZone.Dock = DockStyle.Top;
            this.pnlZone.Height = 40;
            this.pnlZone.Name = "pnlZone";

            this.pnlFloor2.Dock = DockStyle.Fill;
            this.pnlFloor2.AutoScroll = true;
            this.pnlFloor2.Name = "pnlFloor2";

            this.btnAddFloor.Dock = DockStyle.Left;
            this.btnAddFloor.Width = 120;
            this.btnAddFloor.Name = "btnAddFloor";
            this.btnAddFloor.Text = "+";
            this.btnAddFloor.Click += new EventHandler(this.btnAddFloor_Click);

            this.btnAddRoom.Dock = DockStyle.Left;
            this.btnAddRoom.Width = 120;
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Text = "+";
            this.btnAddRoom.Click += new EventHandler(this.btnAddRoom_Click);

            this.lbCount.Dock = DockStyle.Fill;
            this.lbCount.TextAlign = ContentAlignment.MiddleLeft;
            this.lbCount.Name = "lbCount";

            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 36;
            this.pnlButtons.Controls.Add(this.lbCount);
            this.pnlButtons.Controls.Add(this.btnAddRoom);
            this.pnlButtons.Controls.Add(this.btnAddFloor);

            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Width = 320;
            this.pnlLeft.Controls.Add(this.pnlFloor2);
            this.pnlLeft.Controls.Add(this.pnlZone);

            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FrmNewProject";
            this.Text = "FrmNewProject";
            this.Load += new EventHandler(this.FrmNewProject_Load);
            this.FormClosed += new FormClosedEventHandler(this.FrmNewProject_FormClosed);
            this.ResumeLayout(false);
        }

        private void FrmNewProject_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            btnAddFloor.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99330", "+");
            btnAddRoom.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99362", "+");

            UserProjectTableTmp = new UserProjectTable(this);
            UserProjectTableTmp.Dock = DockStyle.Fill;
            // The rows are given their device (choose-device button) and control type here; the
            // table's handlers write both to the room's device, and the project page lists the
            // devices that have a control type.
            UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.ChooseDeviceIndex].Visible = true;
            UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.OFFlineControlTypeIndex].Visible = true;
            UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.OFFlineControlTypeIndex].ReadOnly = false;
            this.Controls.Add(UserProjectTableTmp);
            UserProjectTableTmp.BringToFront();

            RENVETOSysPF.DisposePanel(pnlZone);
            ZoneTmp = new UserZone(this);
            ZoneTmp.Dock = DockStyle.Fill;
            ZoneTmp.UserControlClick += ZoneTmp_UserControlClick;
            pnlZone.Controls.Add(ZoneTmp);
            ZoneTmp.LoadList(pnlFloor2);
            CheckList();
            CsConst.myZoneList.CollectionChanged += myZoneList_CollectionChanged;
        }

        /// <summary>A zone added or deleted (UserZone) changes the counts.</summary>
        private void myZoneList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            CheckList();
        }

        /// <summary>
        /// The project page's window was hidden while the wizard is open (btnBack_Click); it comes
        /// back when the wizard closes.
        /// </summary>
        private void FrmNewProject_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form host = ProjectDetailTmp == null || ProjectDetailTmp.Parent == null ? null : ProjectDetailTmp.Parent.Parent as Form;
            CsConst.myZoneList.CollectionChanged -= myZoneList_CollectionChanged;
            if (host != null) host.Show();
        }

        private void ZoneTmp_UserControlClick(object sender, EventArgs e)
        {
            UserProjectTableTmp.dgvTable.Rows.Clear();
            if (ZoneTmp.isExtend)
                pnlZone.Height = ZoneTmp.P1.Height + ZoneTmp.P2.Height + ZoneTmp.P3.Controls.Count * 45;
            else
                pnlZone.Height = 40;
        }

        /// <summary>新增楼层 to the zone in CurSelectedZoneIndex.</summary>
        private void btnAddFloor_Click(object sender, EventArgs e)
        {
            if (CsConst.myZoneList.Count == 0 || CurSelectedZoneIndex < 0 || CurSelectedZoneIndex >= CsConst.myZoneList.Count)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99317", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList == null)
                CsConst.myZoneList[CurSelectedZoneIndex].FloorList = new List<FloorInfo>();
            CsConst.mstrInputString = "";
            FrmInputCardNum tmp = new FrmInputCardNum(CsConst.mstrINIDefault.IniReadValue("Public", "99330", ""),
                CsConst.mstrINIDefault.IniReadValue("Public", "99329", ""), CsConst.myZoneList[CurSelectedZoneIndex].FloorList);
            tmp.ShowDialog();
            if (CsConst.mstrInputString == "") return;
            FloorInfo floorTmp = new FloorInfo();
            floorTmp.strFloorName = CsConst.mstrInputString;
            CsConst.myZoneList[CurSelectedZoneIndex].FloorList.Add(floorTmp);
            ZoneTmp.AddNewFloor(CsConst.myZoneList[CurSelectedZoneIndex].FloorList.Count - 1, CurSelectedZoneIndex);
            CheckList();
        }

        /// <summary>新增房间 to the selected floor (its own add-room handler asks the name).</summary>
        private void btnAddRoom_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < pnlFloor2.Controls.Count; i++)
            {
                UserFloor tmpFloor = pnlFloor2.Controls[i] as UserFloor;
                if (tmpFloor != null && tmpFloor.isSelected)
                {
                    tmpFloor.btnAddRoom_Click(btnAddRoom, e);
                    CheckList();
                    return;
                }
            }
            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99316", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 检查是否已经选择好房间: reads the selected floor and room from the floor panels into
        /// CurSelectedFloorIndex and CurSlectedRoomIndex; tells the user and returns false when no
        /// room is chosen.
        /// </summary>
        public bool CheckChooseRoom()
        {
            for (int i = 0; i < pnlFloor2.Controls.Count; i++)
            {
                UserFloor tmpFloor = pnlFloor2.Controls[i] as UserFloor;
                if (tmpFloor == null || !tmpFloor.isSelected) continue;
                for (int j = 0; j < tmpFloor.pnlRoom2.Controls.Count; j++)
                {
                    UserZoneItem tmpRoom = tmpFloor.pnlRoom2.Controls[j] as UserZoneItem;
                    if (tmpRoom != null && tmpRoom.isClicked)
                    {
                        CurSelectedFloorIndex = tmpFloor.ItemIndex;
                        CurSlectedRoomIndex = tmpRoom.ItemIndex;
                        return true;
                    }
                }
            }
            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99319", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// Counts the project after a change of its lists: zones, floors, rooms and devices,
        /// shown at the bottom of the wizard.
        /// </summary>
        public void CheckList()
        {
            int intFloors = 0, intRooms = 0, intDevices = 0;
            foreach (ZoneProperty zone in CsConst.myZoneList)
            {
                if (zone.FloorList == null) continue;
                intFloors += zone.FloorList.Count;
                foreach (FloorInfo floor in zone.FloorList)
                {
                    if (floor.RoomList == null) continue;
                    intRooms += floor.RoomList.Count;
                    foreach (RoomInfo room in floor.RoomList)
                    {
                        if (room.myDeviceList != null) intDevices += room.myDeviceList.Count;
                    }
                }
            }
            lbCount.Text = CsConst.myZoneList.Count.ToString() + " / " + intFloors.ToString() + " / " + intRooms.ToString() + " / " + intDevices.ToString();
        }
    }
}
