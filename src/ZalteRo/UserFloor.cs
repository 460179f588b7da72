/*
 * Shows one floor of a zone as a collapsible block: a header item for the floor and, below it, one
 * item per room, all read from a zone/floor/room model. Which host created the control decides
 * three things: where the model is read from, which edit events are wired, and what a room click
 * fills in. The host can be a FrmNewProject, a FrmProjectDetail, a UserImport, a UserChooseDevice,
 * or a plain container in show-only (isJustShow) mode. Clicking the header resets every sibling
 * floor in the host's container and highlights this one; clicking a room also fills the host's
 * device table or device panel. Add, rename and remove edits write into the model and then shift
 * the indexes that sibling controls and the host keep, so controls and lists stay aligned.
 * ItemIndex must be set before Load, because loading reads the floor at that position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalteRo
{
    public partial class UserFloor : UserControl
    {
        public string strFloorName;
        /// <summary>
        /// Host form for the new-project mode; when set, edits go to CsConst.myZoneList at its
        /// CurSelectedZoneIndex, and its pnlFloor2 holds the sibling floors.
        /// </summary>
        FrmNewProject ProjectTmp;
        /// <summary>
        /// Host form for the project-detail mode; it plays the same role as ProjectTmp, with its
        /// own CurSelectedZoneIndex and pnlFloor2.
        /// </summary>
        FrmProjectDetail ProjectDetailTmp;
        /// <summary>
        /// The header item placed in P1; it is recreated on each load, and sibling floors read it
        /// when they reset highlights, so it is null until this control's Load has run.
        /// </summary>
        public UserZoneItem FloorTmp;
        /// <summary>
        /// Device-chooser host: its pnlPro2 holds the sibling floors, and its pnlPro3 receives
        /// device tiles when a room is clicked.
        /// </summary>
        UserChooseDevice UserChooseDeviceTmp;
        /// <summary>
        /// Container holding the sibling floors in show-only mode; it is walked to reset their
        /// highlights and selection flags.
        /// </summary>
        System.Windows.Forms.Panel pnlControl;
        /// <summary>
        /// Set by SetSeleceted on the floor last clicked and cleared on every other floor in the
        /// same container.
        /// </summary>
        public bool isSelected = false;
        

        /// <summary>
        /// Zone list used in the device-chooser mode in place of CsConst.myZoneList; it is null for
        /// every other constructor.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<ZoneProperty> ZoneListTmp = null;

        /// <summary>
        /// Zone index for the modes that do not read it from a host form: show-only, device-chooser
        /// and UserImport. Constructors that take no index leave it at 0.
        /// </summary>
        int CurSelectedZoneIndex = 0;
        /// <summary>
        /// Position of this floor in its zone's FloorList. The host sets it before Load, and floor
        /// removal decrements it on the floors after the removed one.
        /// </summary>
        public int ItemIndex = 0;

        /// <summary>
        /// Show-only mode: no delete buttons or rename handlers are wired, and clicks reset
        /// highlights across pnlControl.
        /// </summary>
        bool isJustShow = false;
        /// <summary>
        /// No host is set here, so loadControl matches no branch and the header stays empty.
        /// </summary>
        public UserFloor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// With isjustshow true, lists the floors of zone 0 of CsConst.myZoneList, since no zone
        /// index is set here; with false, nothing loads.
        /// </summary>
        public UserFloor(bool isjustshow,System.Windows.Forms.Panel temp2)
        {
            InitializeComponent();
            isJustShow = isjustshow;
            pnlControl = temp2;
        }
        /// <summary>
        /// Device-chooser mode: floors and rooms come from temp1 at zone temp2, and room clicks
        /// fill temp3's device panel.
        /// </summary>
        public UserFloor(System.Collections.ObjectModel.ObservableCollection<ZoneProperty> temp1, int temp2, UserChooseDevice temp3)
        {
            InitializeComponent();

           

            ZoneListTmp = temp1;
            CurSelectedZoneIndex = temp2;
            UserChooseDeviceTmp = temp3;

        }
        /// <summary>
        /// New-project mode; the zone index is read from temp on every access, so it follows later
        /// zone changes on the form.
        /// </summary>
        public UserFloor(FrmNewProject temp)
        {
            InitializeComponent();
            ProjectTmp = temp;
        }
        /// <summary>
        /// Project-detail mode, with the zone index read from temp on every access.
        /// </summary>
        public UserFloor(FrmProjectDetail temp)
        {
            InitializeComponent();

            ProjectDetailTmp = temp;
           
        }

        /// <summary>
        /// Show-only over zone temp3 of CsConst.myZoneList, resetting highlights across temp4.
        /// </summary>
        public UserFloor(bool temp2, int temp3, System.Windows.Forms.Panel temp4)
        {
            InitializeComponent();

            isJustShow = temp2;
            CurSelectedZoneIndex = temp3;
            pnlControl = temp4;
        }

        /// <summary>
        /// Set only by the four-argument show-only constructor; when present, a room click fills
        /// its table.
        /// </summary>
        UserImport UserImportTmp;

        /// <summary>
        /// Show-only with a UserImport host: floor and room items behave as in show-only mode, and
        /// room clicks list the room's devices in the host's table.
        /// </summary>
        public UserFloor(bool temp2, int temp3, System.Windows.Forms.Panel temp4,UserImport temp5)
        {
            InitializeComponent();

            isJustShow= temp2;
            CurSelectedZoneIndex = temp3;
            pnlControl = temp4;
            UserImportTmp = temp5;

        }

        /// <summary>
        /// Shrinks the control to the header height (40 in the designer), so the rooms are out of
        /// view until a header click on an expanded item grows it again.
        /// </summary>
        private void UserFloor_Load(object sender, EventArgs e)
        {
            this.Height = P1.Height;
            // Runs after the height is set; the room items are built now but stay hidden below the
            // visible area.
            loadControl();
           
           
        }
       
        /// <summary>
        /// Rebuilds the header item and one room item per room for the floor at ItemIndex. The
        /// first matching branch wins, in this order: the two project forms (when not show-only),
        /// then show-only, then a ZoneListTmp. Any exception, such as an index out of range, goes
        /// to the debug output and leaves whatever was built so far.
        /// </summary>
        private void loadControl()
        {
            try
            {
                int i = 0;

                ///floor
                if (isJustShow == false && ProjectTmp != null)
                {
                    // Project mode: the header gets a visible delete button plus remove and rename
                    // handlers, so edits on it change the model. P1 is cleared first so that a
                    // reload does not stack a second header.
                    P1.Controls.Clear();
                    FloorTmp = new UserZoneItem();
                    FloorTmp.SetFloorIcon();
                    FloorTmp.Dock = DockStyle.Fill;
                    // The floor is found by the host's zone index and this control's ItemIndex; an
                    // index out of range throws here, before the header is added, and leaves P1
                    // empty.
                    FloorTmp.lbName.Text = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName;
                    FloorTmp.UserControlClick += temp_UserControlClick;
                    FloorTmp.UserControlRemove += temp_UserControlRemove;
                    FloorTmp.btnDelete.Visible = true;
                    FloorTmp.UserControlTextChanged += temp_UserControlTextChanged;

                    P1.Controls.Add(FloorTmp);

                    // Cleared before refilling so a repeated load does not duplicate room items.
                    pnlRoom2.Controls.Clear();
                    // Writes an empty list into the shared model, not into a local, so the floor
                    // has a RoomList from then on and later adds and counts need no null check.
                    if (CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    if (CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)  ///room
                    {
                        for (i = 0; i < CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count; i++)     ///add
                        {
                            // AddRoomItem reads the room name by index from this same list and
                            // stacks each item under the previous one, so calling it in list order
                            // shows rooms top to bottom.
                            AddRoomItem(i);
                        }
                    }
                }
               else if (isJustShow == false && ProjectDetailTmp != null)
                {
                    // Same steps as the new-project branch, but the zone index comes from the
                    // FrmProjectDetail host.
                    P1.Controls.Clear();
                    FloorTmp = new UserZoneItem();
                    FloorTmp.SetFloorIcon();
                    FloorTmp.Dock = DockStyle.Fill;
                    FloorTmp.lbName.Text = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName;
                    FloorTmp.UserControlClick += temp_UserControlClick;
                    FloorTmp.UserControlRemove += temp_UserControlRemove;
                    FloorTmp.btnDelete.Visible = true;
                    FloorTmp.UserControlTextChanged += temp_UserControlTextChanged;

                    P1.Controls.Add(FloorTmp);

                    pnlRoom2.Controls.Clear();
                    if (CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    if (CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)  ///room
                    {
                        for (i = 0; i < CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count; i++)     ///add
                        {
                            AddRoomItem(i);
                        }
                    }
                }
                else if(isJustShow == true)
                {
                    // Show-only: the header only reacts to clicks, with no delete button or rename
                    // handler, and the zone comes from CurSelectedZoneIndex.
                    P1.Controls.Clear();
                    FloorTmp = new UserZoneItem();
                    FloorTmp.SetFloorIcon();
                    FloorTmp.Dock = DockStyle.Fill;
                    FloorTmp.lbName.Text = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName;
                    FloorTmp.UserControlClick += temp_UserControlClick;

                    P1.Controls.Add(FloorTmp);

                    pnlRoom2.Controls.Clear();
                    if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)  ///room
                    {
                        for (i = 0; i < CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count; i++)     ///add
                        {
                            AddRoomItem(i);
                        }
                    }
                }
                else if (ZoneListTmp != null)
                {
                    // Device-chooser: reads from ZoneListTmp instead of CsConst.myZoneList and
                    // wires click handling only.
                    P1.Controls.Clear();
                    FloorTmp = new UserZoneItem();
                    FloorTmp.SetFloorIcon();
                    FloorTmp.Dock = DockStyle.Fill;
                    FloorTmp.lbName.Text = ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName;
                    FloorTmp.UserControlClick += temp_UserControlClick;

                    P1.Controls.Add(FloorTmp);

                    pnlRoom2.Controls.Clear();
                    if (ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    if (ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)  ///room
                    {
                        for (i = 0; i < ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count; i++)     ///add
                        {
                            AddRoomItem(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString() );
            }
        }


        /// <summary>
        /// Raised by the header item after its label changes; copies the new label text into the
        /// floor's strFloorName. Only the two project hosts wire it, and with neither host set it
        /// does nothing.
        /// </summary>
        private void temp_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProjectTmp != null)
                {
                    CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName = (sender as UserZoneItem).lbName.Text;
                }
                else if (ProjectDetailTmp != null)
                {
                    CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName = (sender as UserZoneItem).lbName.Text;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString() );
            }
        }

        /// <summary>
        /// Deletes this floor. It removes the floor from the zone's FloorList, updates the host's
        /// selected floor, removes this control from pnlFloor2, then lowers ItemIndex on the later
        /// floors so each remaining control still matches its list position. Example: with floors 0
        /// to 3 and floor 1 removed, the list holds three floors and controls 2 and 3 become 1 and
        /// 2.
        /// </summary>
        private void temp_UserControlRemove(object sender, EventArgs e)
        {

            try
            {
                if (ProjectTmp != null)
                {
                    CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList.RemoveAt(ItemIndex);
                    // Uses the pre-removal indexes: a selected 1 with removed 1 clears the table
                    // and gives -1, while a selected 3 gives 2.
                    ProjectTmp.CurSelectedFloorIndex = IndexAfterRemove(ProjectTmp.CurSelectedFloorIndex, ItemIndex, ProjectTmp.UserProjectTableTmp);


                    // Finds the control by ItemIndex rather than by reference; while indexes stay
                    // unique, the first match is this control.
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex == ItemIndex)
                            {
                                ProjectTmp.pnlFloor2.Controls.Remove(ProjectTmp.pnlFloor2.Controls[i]);
                                // Stops at the first match, so the loop does not go on over a
                                // collection that has just shrunk.
                                break;
                            }

                        }
                    }

                    // Runs after the removal, so the removed control is not renumbered; the
                    // comparison uses this control's unchanged ItemIndex as the removed position.
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex >= ItemIndex)
                            {
                                (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex = (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex - 1;
                            }
                        }
                    }
                    // Called on the FrmNewProject host once the model and the controls agree
                    // again.
                    ProjectTmp.CheckList();
                }
                else     if (ProjectDetailTmp != null)
                {
                    // Same sequence for a FrmProjectDetail host, with the model update first and
                    // the control renumbering last.
                    CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList.RemoveAt(ItemIndex);
                    ProjectDetailTmp.CurSelectedFloorIndex = IndexAfterRemove(ProjectDetailTmp.CurSelectedFloorIndex, ItemIndex, ProjectDetailTmp.UserProjectTableTmp);


                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex == ItemIndex)
                            {
                                ProjectDetailTmp.pnlFloor2.Controls.Remove(ProjectDetailTmp.pnlFloor2.Controls[i]);
                                break;
                            }

                        }
                    }

                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex >= ItemIndex)
                            {
                                (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex = (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex - 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString() );
            }
        }

        /// <summary>
        /// Header click. It marks this floor selected, resets the headers and the room items of the
        /// other floors in the active container, and highlights this header. It then records the
        /// floor on a project host and sizes the control to show or hide its rooms. Rooms on this
        /// floor keep their state, because the room reset skips the floor whose ItemIndex equals
        /// this one.
        /// </summary>
        public void temp_UserControlClick(object sender, EventArgs e)
        {
            

            try
            {
                (sender as UserZoneItem).isClicked = true;

                // Runs before the resets so that isSelected ends true only on this floor.
                SetSeleceted();

                // Show-only is checked first, so a show-only floor resets through pnlControl even
                // when a UserImport host exists.
                if (isJustShow == true)
                {
                    // Resets every header, this one included; this header is turned yellow again
                    // after the branches.
                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                        {
                            (pnlControl.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (pnlControl.Controls[i] as UserFloor).FloorTmp.setNormalColor();
                        }
                    }

                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                        {
                            if ((pnlControl.Controls[i] as UserFloor).ItemIndex != ItemIndex)
                            {
                                for (int j = 0; j < (pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                            }
                        }
                    }
                }
                else if (ProjectTmp != null)
                {
                    // Empties the host's device table, since a floor rather than a room is now
                    // selected.
                    ProjectTmp.UserProjectTableTmp.dgvTable.Rows.Clear();
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.setNormalColor();
                        }
                    }

                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex != ItemIndex)
                            {
                                for (int j = 0; j < (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                            }
                        }
                    }
                }
                else if (ProjectDetailTmp != null)
                {
                    // Same resets for a FrmProjectDetail host, including emptying its table.
                    ProjectDetailTmp.UserProjectTableTmp.dgvTable.Rows.Clear();
                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.setNormalColor();
                        }
                    }

                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).ItemIndex != ItemIndex)
                            {
                                for (int j = 0; j < (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                            }
                        }
                    }
                }
                else if (UserChooseDeviceTmp != null)
                {
                    // Device-chooser host: the siblings live in pnlPro2, and no table is cleared
                    // here.
                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                        {
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).FloorTmp.setNormalColor();
                        }
                    }

                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                        {
                            if ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).ItemIndex != ItemIndex)
                            {
                                for (int j = 0; j < (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                            }
                        }
                    }
                }

                // Applied after the resets, which also set this header to normal, so this
                // highlight is the one that remains.
                FloorTmp.isClicked = true;
                FloorTmp.setYellowColor();

                // Project hosts record the floor so that later room clicks and room removals refer
                // to it.
                if (ProjectTmp != null)
                {
                    ProjectTmp.CurSelectedFloorIndex = ItemIndex;
                }
                else if (ProjectDetailTmp != null)
                {
                    ProjectDetailTmp.CurSelectedFloorIndex = ItemIndex;
                }

                // The clicked header's isExTend decides the height, with 45 pixels per room item:
                // a 40-pixel header with 3 rooms gives 40 + 3*45 = 175, and collapsed it is 40.
                if ((sender as UserZoneItem).isExTend == true)
                {
                    this.Height = P1.Height + pnlRoom2.Controls.Count * 45;
                }
                else
                {
                    this.Height = P1.Height;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString() );
            }
        }

        /// <summary>
        /// Hover shade for the add button.
        /// </summary>
        private void btnAddRoom_MouseMove(object sender, MouseEventArgs e)
        {
            btnAddRoom.BackColor = Color.DarkBlue;
        }

        /// <summary>
        /// Restores the control's own background so the flat button blends back into the panel.
        /// </summary>
        private void btnAddRoom_MouseLeave(object sender, EventArgs e)
        {
            btnAddRoom.BackColor = this.BackColor;
        }

        /// <summary>
        /// Asks for a room name in FrmInputCardNum and appends a room with that name to this floor.
        /// The dialog returns its result through the shared CsConst.mstrInputString, which is
        /// emptied first, so a dialog closed without input adds nothing. Only the two project hosts
        /// are handled; in other modes the click does nothing.
        /// </summary>
        public void btnAddRoom_Click(object sender, EventArgs e)
        {
            try
            {
                if (ProjectTmp != null)
                {
                    // The dialog is given the room list itself, so the list must exist before the
                    // dialog opens.
                    if (CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    CsConst.mstrInputString = "";

                    // Two strings from the Public section of the default INI file are passed as
                    // the dialog's first two arguments.
                    string strInput = CsConst.mstrINIDefault.IniReadValue("Public", "99362", "");
                    string strButoon = CsConst.mstrINIDefault.IniReadValue("Public", "99361", "");
                    var FrmInput = new FrmInputCardNum(strInput, strButoon, CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList);

                    // Modal: execution waits here until the dialog closes and has set
                    // CsConst.mstrInputString.
                    FrmInput.ShowDialog();

                    // An empty string means no name was given; nothing is added and the height
                    // stays the same.
                    if (CsConst.mstrInputString != "")
                    {
                        RoomInfo temproom = new RoomInfo();
                        temproom.strRoomName = CsConst.mstrInputString;
                        CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Add(temproom);

                        // After the Add the list holds at least one room, so this becomes the new
                        // room's index: with 2 rooms before, Count is 3 and the index is 2.
                        int SelectIndex2 = 0;
                        if (CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)
                        {
                            SelectIndex2 = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count - 1;
                        }

                        // Appends a single item instead of reloading, so the existing items keep
                        // their highlight and handlers.
                        AddRoomItem(SelectIndex2);

                        // Expands to show every room, including the new one, at 45 pixels each
                        // below the header.
                        this.Height = P1.Height + pnlRoom2.Controls.Count * 45;

                    }
                }
                else if (ProjectDetailTmp != null)
                {
                    // Same steps for a FrmProjectDetail host.
                    if (CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList == null)
                        CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList = new List<RoomInfo>();

                    CsConst.mstrInputString = "";

                    string strInput = CsConst.mstrINIDefault.IniReadValue("Public", "99362", "");
                    string strButoon = CsConst.mstrINIDefault.IniReadValue("Public", "99361", "");
                    var FrmInput = new FrmInputCardNum(strInput, strButoon, CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList);

                    FrmInput.ShowDialog();

                    if (CsConst.mstrInputString != "")
                    {
                        RoomInfo temproom = new RoomInfo();
                        temproom.strRoomName = CsConst.mstrInputString;
                        CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Add(temproom);

                        int SelectIndex2 = 0;
                        if (CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count > 0)
                        {
                            SelectIndex2 = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.Count - 1;
                        }

                        AddRoomItem(SelectIndex2);


                        this.Height = P1.Height + pnlRoom2.Controls.Count * 45;

                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString() );
            }
        }

        /// <summary>
        /// Creates the item for room index of this floor and stacks it under the existing ones. The
        /// item's ItemIndex carries the room's list position, which the room handlers use to find
        /// the room in the model. Project hosts also get rename and remove handlers and a visible
        /// delete button; show-only and chooser items only report clicks. Out-of-range indexes are
        /// caught and logged, and no item is added.
        /// </summary>
        public void AddRoomItem(int index)
        {
            try
            {
                if (isJustShow == true)
                {
                    var temp = new UserZoneItem();
                    temp.setRoomIcon();
                    temp.TabIndex = index;
                    temp.ItemIndex = index;
                    temp.Dock = DockStyle.Top;
                    temp.lbName.Text = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[index].strRoomName;

                    // Show-only room items report clicks only.
                    temp.UserControlClick += Roomtemp_UserControlClick;

                    

                    pnlRoom2.Controls.Add(temp);
                    // Docked controls are laid out from the end of the Controls collection toward
                    // the start, so moving the new item to index 0 docks it last, below the
                    // earlier rooms; this keeps rooms in list order.
                    pnlRoom2.Controls.SetChildIndex(temp, 0);

                }
                else if (ProjectTmp != null)
                {
                    var temp = new UserZoneItem();
                    temp.setRoomIcon();
                    temp.TabIndex = index;
                    temp.ItemIndex = index;
                    temp.Dock = DockStyle.Top;
                    temp.lbName.Text = CsConst.myZoneList[(ProjectTmp.CurSelectedZoneIndex)].FloorList[ItemIndex].RoomList[index].strRoomName;

                    temp.UserControlClick += Roomtemp_UserControlClick;
                    temp.UserControlTextChanged += Roomtemp_UserControlTextChanged;
                    temp.UserControlRemove += Roomtemp_UserControlRemove;
                    // The delete button is shown only for project hosts, whose remove handler is
                    // wired just above.
                    temp.btnDelete.Visible = true;

                    

                    pnlRoom2.Controls.Add(temp);
                    pnlRoom2.Controls.SetChildIndex(temp, 0);
                }
                else  if (ProjectDetailTmp != null)
                {
                    // Same item setup for a FrmProjectDetail host.
                    var temp = new UserZoneItem();
                    temp.setRoomIcon();
                    temp.TabIndex = index;
                    temp.ItemIndex = index;
                    temp.Dock = DockStyle.Top;
                    temp.lbName.Text = CsConst.myZoneList[(ProjectDetailTmp.CurSelectedZoneIndex)].FloorList[ItemIndex].RoomList[index].strRoomName;

                    temp.UserControlClick += Roomtemp_UserControlClick;
                    temp.UserControlTextChanged += Roomtemp_UserControlTextChanged;
                    temp.UserControlRemove += Roomtemp_UserControlRemove;
                    temp.btnDelete.Visible = true;



                    pnlRoom2.Controls.Add(temp);
                    pnlRoom2.Controls.SetChildIndex(temp, 0);
                }
                else if (ZoneListTmp != null)
                {
                    // Device-chooser room item, named from ZoneListTmp and wired for clicks only.
                    var temp = new UserZoneItem();
                    temp.setRoomIcon();
                    temp.TabIndex = index;
                    temp.ItemIndex = index;
                    temp.Dock = DockStyle.Top;
                    temp.lbName.Text = ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[index].strRoomName;

                    temp.UserControlClick += Roomtemp_UserControlClick;

                    pnlRoom2.Controls.Add(temp);
                    pnlRoom2.Controls.SetChildIndex(temp, 0);

                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString() );
            }
        }

        /// <summary>
        /// Deletes the room whose item raised the event. It removes the room from RoomList, updates
        /// the host's selected room when this floor is the selected one, removes the item and
        /// renumbers the later items. Example: with rooms 0 to 3 and room 1 removed, items 2 and 3
        /// become 1 and 2, matching the list after RemoveAt. Only project hosts wire this handler.
        /// </summary>
        private void Roomtemp_UserControlRemove(object sender, EventArgs e)
        {
            try
            {
                // Read before the item is removed, while it is still the removed room's list
                // position.
                int itemIndex = (sender as UserZoneItem).ItemIndex;

                if (ProjectTmp != null)
                    CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.RemoveAt(itemIndex);
                else if (ProjectDetailTmp != null)
                    CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList.RemoveAt(itemIndex);

                // The room the table shows, or one after it, on this floor: its index follows the removal.
                if (ProjectTmp != null && ProjectTmp.CurSelectedFloorIndex == ItemIndex)
                    ProjectTmp.CurSlectedRoomIndex = IndexAfterRemove(ProjectTmp.CurSlectedRoomIndex, itemIndex, ProjectTmp.UserProjectTableTmp);
                else if (ProjectDetailTmp != null && ProjectDetailTmp.CurSelectedFloorIndex == ItemIndex)
                    ProjectDetailTmp.CurSlectedRoomIndex = IndexAfterRemove(ProjectDetailTmp.CurSlectedRoomIndex, itemIndex, ProjectDetailTmp.UserProjectTableTmp);

                // Removed before renumbering, so the deleted item is not decremented along with
                // the others.
                this.pnlRoom2.Controls.Remove((sender as UserZoneItem));

                for (int i = 0; i < this.pnlRoom2.Controls.Count; i++)
                {
                    if (this.pnlRoom2.Controls[i] is UserZoneItem)
                    {
                        if ((pnlRoom2.Controls[i] as UserZoneItem).ItemIndex >= itemIndex)
                            (pnlRoom2.Controls[i] as UserZoneItem).ItemIndex = (pnlRoom2.Controls[i] as UserZoneItem).ItemIndex - 1;
                    }
                }

                // Shrinks the control to the remaining rooms: with 2 left, 40 + 2*45 = 130.
                this.Height = P1.Height + pnlRoom2.Controls.Count * 45;
                // As with floor removal, CheckList is called on the FrmNewProject host.
                if (ProjectTmp != null) ProjectTmp.CheckList();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString() );
            }
        }

        /// <summary>
        /// The selected floor or room index after the item at removed is taken out: the removed
        /// one's table is cleared and the index points at none (-1); a later one moves down by one.
        /// </summary>
        static int IndexAfterRemove(int selected, int removed, UserProjectTable table)
        {
            if (selected == removed) table.dgvTable.Rows.Clear();
            return selected == removed ? -1 : (selected > removed ? selected - 1 : selected);
        }

        /// <summary>
        /// Copies a renamed room label into the model, finding the room by the item's ItemIndex,
        /// which room removal keeps equal to its list position.
        /// </summary>
        private void Roomtemp_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProjectTmp != null)
                    CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].strRoomName = (sender as UserZoneItem).lbName.Text;
                else if (ProjectDetailTmp != null)
                    CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].strRoomName = (sender as UserZoneItem).lbName.Text;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString() );
            }
        }

        /// <summary>
        /// Room click. It selects this floor and resets every header and every room item in the
        /// container, including this floor's, then highlights this floor's header and fills the
        /// host view with the clicked room's devices. Project hosts record the floor and room
        /// indexes first, and the table filling reads them back, so they must be set before the
        /// loops.
        /// </summary>
        public void Roomtemp_UserControlClick(object sender, EventArgs e)
        {
            try
            {
                SetSeleceted();

                // Show-only is checked first; a UserImport host is show-only too, so it passes
                // here and its table is filled further down.
                if (isJustShow == true)
                {

                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                        {
                            (pnlControl.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (pnlControl.Controls[i] as UserFloor).FloorTmp.setNormalColor();
                        }
                    }

                    // Unlike the header click, this resets the rooms on every floor, this one
                    // included.
                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                        {
                                for (int j = 0; j < (pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((pnlControl.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                        }
                    }
                }
                else if (ProjectTmp != null)
                {
                    // Emptied before the new rows, so the table lists one room at a time.
                    ProjectTmp.UserProjectTableTmp.dgvTable.Rows.Clear();
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.setNormalColor();
                        }
                    }
                    // Set before the table filling below, which reads CurSelectedFloorIndex rather
                    // than ItemIndex.
                    ProjectTmp.CurSelectedFloorIndex = ItemIndex;

                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                                for (int j = 0; j < (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((ProjectTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                        }
                    }
                }
                else if (ProjectDetailTmp != null)
                {
                    // Same resets and floor recording for a FrmProjectDetail host.
                    ProjectDetailTmp.UserProjectTableTmp.dgvTable.Rows.Clear();
                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).FloorTmp.setNormalColor();
                        }
                    }
                    ProjectDetailTmp.CurSelectedFloorIndex = ItemIndex;

                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                    for (int j = 0; j < (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                    {
                        if ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                        {
                            ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                            ((ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                        }
                    }
                        }
                    }
                }
                else if (UserChooseDeviceTmp != null)
                {
                    // Device-chooser: resets the headers and rooms in pnlPro2 in the same way.
                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                        {
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).FloorTmp.isClicked = false;
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).FloorTmp.setNormalColor();
                        }
                    }

                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                        {
                                for (int j = 0; j < (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls.Count; j++)
                                {
                                    if ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] is UserZoneItem)
                                    {
                                        ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).isClicked = false;
                                        ((UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).pnlRoom2.Controls[j] as UserZoneItem).setNormalColor();
                                    }
                                }
                        }
                    }
                }

                // Highlights this header again after the resets above turned it normal.
                FloorTmp.isClicked = true;
                FloorTmp.setYellowColor();

                
                // Checked apart from the branch chain above, so a UserImport host fills its table
                // even in show-only mode; when it is set, the project branches below are skipped.
                if (UserImportTmp != null)
                {
                    UserImportTmp.UserProjectTableTmp.dgvTable.Rows.Clear();

                    // On every room click the first column is hidden and btnBind is disabled
                    // before the rows go in.
                    UserImportTmp.UserProjectTableTmp.dgvTable.Columns[0].Visible = false;

                    UserImportTmp.btnBind.Enabled = false;

                    // Raised while the rows are added and lowered once the loop finishes.
                    UserImportTmp.UserProjectTableTmp.isAddRows = true;

                    // The room is found through the sender's ItemIndex and the constructor's zone
                    // index, not through any host form.
                    for (int i = 0; i < CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].myDeviceList.Count; i++)
                    {
                        DeviceForProject tempDevice = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].myDeviceList[i];

                        string strTmpModel = tempDevice.strModel;
                        string strDescription = tempDevice.strDescription;
                        // A device without a model shows the INI default text in its place, and
                        // its description is blanked.
                        if (strTmpModel == null || strTmpModel == "")
                        {
                            strTmpModel = CsConst.mstrINIDefault.IniReadValue("public", "99315", "");
                            strDescription = "";
                        }
                        // 21 cells in the table's column order: zone, floor and room names, device
                        // type, model, description, subnet, device ID and channel. They are
                        // followed by DeviceType and CurDIndex, the model and type repeated, and
                        // fixed default cells.
                        object[] os1 = new object[21];

                        os1[0] = "";
                        os1[1] = CsConst.myZoneList[CurSelectedZoneIndex].strZoneName;
                        os1[2] = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].strFloorName;
                        os1[3] = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].strRoomName;
                        os1[4] = tempDevice.strDeviceType;
                        os1[5] = strTmpModel;
                        os1[6] = strDescription;
                        os1[7] = tempDevice.SubnetID.ToString();
                        os1[8] = tempDevice.DeviceID.ToString();
                        os1[9] = tempDevice.Channel.ToString();
                        os1[10] = "";
                        os1[11] = tempDevice.DeviceType.ToString();
                        os1[12] = tempDevice.CurDIndex.ToString();
                        os1[13] = strTmpModel;
                        os1[14] = tempDevice.strDeviceType;
                        os1[15] = "";
                        os1[16] = "0";
                        os1[17] = "0";
                        os1[18] = "";
                        os1[19] = "0";
                        os1[20] = "";


                        UserImportTmp.UserProjectTableTmp.dgvTable.Rows.Add(os1);
                    }

                    UserImportTmp.UserProjectTableTmp.isAddRows = false;
                }
                else if (ProjectTmp != null)
                {

                    // Recorded first, because the loop below reaches the room through the host's
                    // indexes, which must point at the clicked room.
                    ProjectTmp.CurSlectedRoomIndex = (sender as UserZoneItem).ItemIndex;


                    ProjectTmp.UserProjectTableTmp.isAddRows = true;

                    // Two columns, at indexes the table itself reports, are hidden on every room
                    // click in this mode.
                    ProjectTmp.UserProjectTableTmp.dgvTable.Columns[ProjectTmp.UserProjectTableTmp.intButtonCountIndex].Visible = false;
                    ProjectTmp.UserProjectTableTmp.dgvTable.Columns[ProjectTmp.UserProjectTableTmp.intPowerSizeIndex].Visible = false;

                    for (int i = 0; i < CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList.Count; i++)
                    {
                        DeviceForProject tempDevice = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[i];

                        string strTmpModel = tempDevice.strModel;
                        string strDescription = tempDevice.strDescription;
                        if (strTmpModel == null || strTmpModel == "")
                        {
                            strTmpModel = CsConst.mstrINIDefault.IniReadValue("public", "99315", "");
                            strDescription = "";
                        }
                        // 27 cells in the table's column order: the first 21 follow the UserImport
                        // row except that the name, second description and control-type cells are
                        // filled. They are followed by the device's own zone, floor and room
                        // indexes, its properties and its panel key count.
                        object[] os1 = new object[27];

                        os1[0] = "";
                        os1[1] = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].strZoneName;
                        os1[2] = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].strFloorName;
                        os1[3] = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].strRoomName;
                        os1[4] = tempDevice.strDeviceType;
                        os1[5] = strTmpModel;
                        os1[6] = strDescription;
                        os1[7] = tempDevice.SubnetID.ToString();
                        os1[8] = tempDevice.DeviceID.ToString();
                        os1[9] = tempDevice.Channel.ToString();
                        os1[10] = tempDevice.strName;
                        os1[11] = tempDevice.DeviceType.ToString();
                        os1[12] = tempDevice.CurDIndex.ToString();
                        os1[13] = strTmpModel;
                        os1[14] = strDescription;
                        os1[15] = "";
                        os1[16] = "0";
                        os1[17] = "0";
                        os1[18] = tempDevice.strControlType;
                        os1[19] = "0";
                        os1[20] = "";
                        os1[21] = "";
                        os1[22] = tempDevice.ZoneIndex.ToString();
                        os1[23] = tempDevice.FloorIndex.ToString();
                        os1[24] = tempDevice.RoomIndex.ToString();
                        os1[25] = tempDevice.strProperties.ToString();
                        os1[26] = tempDevice.bytPanelKeyCount.ToString();
                        ProjectTmp.UserProjectTableTmp.dgvTable.Rows.Add(os1);
                    }

                    ProjectTmp.UserProjectTableTmp.isAddRows = false;
                }
                else if (ProjectDetailTmp != null)
                {

                    // Recorded before the loop, which reads the room back through the host's
                    // indexes.
                    ProjectDetailTmp.CurSlectedRoomIndex = (sender as UserZoneItem).ItemIndex;


                    ProjectDetailTmp.UserProjectTableTmp.isAddRows = true;

                    for (int i = 0; i < CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].RoomList[ProjectDetailTmp.CurSlectedRoomIndex].myDeviceList.Count; i++)
                    {
                        DeviceForProject tempDevice = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].RoomList[ProjectDetailTmp.CurSlectedRoomIndex].myDeviceList[i];
                        // The row's DIndex cell is the device's place in the room's list: the page's
                        // rename, binding and key targets find the device by it.
                        tempDevice.CurDIndex = i;

                       // Only devices whose control type is neither blank nor N/A get a row, yet
                       // every device gets its CurDIndex, so DIndex cells keep room-list positions
                       // across gaps: for devices 0 to 2 where device 1 has no control type, the
                       // rows carry DIndex 0 and 2.
                       if(tempDevice.strControlType.Trim()!="" && tempDevice.strControlType != "N/A")
                        {


                        string strTmpModel = tempDevice.strModel;
                        string strDescription = tempDevice.strDescription;
                        if (strTmpModel == null || strTmpModel == "")
                        {
                            strTmpModel = CsConst.mstrINIDefault.IniReadValue("public", "99315", "");
                            strDescription = "";
                        }
                        object[] os1 = new object[27];

                        os1[0] = "";
                        os1[1] = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].strZoneName;
                        os1[2] = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].strFloorName;
                        os1[3] = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].RoomList[ProjectDetailTmp.CurSlectedRoomIndex].strRoomName;
                        os1[4] = tempDevice.strDeviceType;
                        os1[5] = strTmpModel;
                        os1[6] = strDescription;
                        os1[7] = tempDevice.SubnetID.ToString();
                        os1[8] = tempDevice.DeviceID.ToString();
                        os1[9] = tempDevice.Channel.ToString();
                        os1[10] = tempDevice.strName;
                        os1[11] = tempDevice.DeviceType.ToString();
                        os1[12] = tempDevice.CurDIndex.ToString();
                        os1[13] = strTmpModel;
                        os1[14] = strDescription;
                        os1[15] = "";
                        os1[16] = "0";
                        os1[17] = "0";
                        os1[18] = tempDevice.strControlType;
                        os1[19] = "0";
                        os1[20] = "";
                        os1[21] = "";
                        os1[22] = tempDevice.ZoneIndex.ToString();
                        os1[23] = tempDevice.FloorIndex.ToString();
                        os1[24] = tempDevice.RoomIndex.ToString();
                        os1[25] = tempDevice.strProperties.ToString();
                        os1[26] = tempDevice.bytPanelKeyCount.ToString();

                        ProjectDetailTmp.UserProjectTableTmp.dgvTable.Rows.Add(os1);
                        }
                    }

                    ProjectDetailTmp.UserProjectTableTmp.isAddRows = false;
                }
                else if (UserChooseDeviceTmp != null)
                {
                    // Removes the previous room's tiles before adding one UserDevice per device of
                    // the clicked room.
                    UserChooseDeviceTmp.pnlPro3.Controls.Clear();

                    for (int i = 0; i < ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].myDeviceList.Count; i++)
                    {
                        DeviceForProject tempDevice = ZoneListTmp[CurSelectedZoneIndex].FloorList[ItemIndex].RoomList[(sender as UserZoneItem).ItemIndex].myDeviceList[i];


                        // The tile is built from DeviceType and strDeviceType; its click goes to
                        // tmp_UserControlClick for single selection.
                        var temp = new UserDevice(tempDevice.DeviceType, true, tempDevice.strDeviceType);
                        temp.UserControlClick += tmp_UserControlClick;

                        UserChooseDeviceTmp.pnlPro3.Controls.Add(temp);
                    }

                    // Invokes the host's size-change handler directly, so it runs for the new
                    // tiles without a real resize.
                    UserChooseDeviceTmp.pnlPro3_SizeChanged(null, null);
                }
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Device-tile click in chooser mode. It clears every tile's selection and the hint,
        /// selects the clicked tile, stores its DeviceType on the host, and for a non-zero type
        /// shows a hint built from the type's display strings.
        /// </summary>
        private void tmp_UserControlClick(object sender, EventArgs e)
        {
            try
            {
                if (UserChooseDeviceTmp != null)
                {
                    UserChooseDeviceTmp.lbSelectHint.Text = "";

                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro3.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro3.Controls[i] is UserDevice)
                        {
                            (UserChooseDeviceTmp.pnlPro3.Controls[i] as UserDevice).isSelected = false;
                            (UserChooseDeviceTmp.pnlPro3.Controls[i] as UserDevice).setNormalColor();
                        }
                    }

                    (sender as UserDevice).isSelected = true;
                    (sender as UserDevice).setYellowColor();

                    UserChooseDeviceTmp.CurrentSlectDeviceType = (sender as UserDevice).DeviceType;

                    // A zero DeviceType leaves the hint empty, since it was cleared above.
                    if (UserChooseDeviceTmp.CurrentSlectDeviceType != 0)
                    {
                        string[] strDisplay = DeviceTypeList.GetDisplayInformationFromPublicModeGroup((sender as UserDevice).DeviceType);
                        string strHint = "";
                        // Element 1 followed by element 0 in parentheses: strings A and B, in that
                        // order, give B(A).
                        strHint = strDisplay[1] + "(" + strDisplay[0] + ")";
                        UserChooseDeviceTmp.lbSelectHint.Text = strHint;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Makes this floor the only selected one among its siblings in the active container:
        /// pnlControl, pnlFloor2 or pnlPro2. The flag is set after the loop, because this control
        /// is among the ones cleared. When no host matches, only this control's flag is set.
        /// </summary>
        private void SetSeleceted()
        {
            try
            {
                if (isJustShow == true)
                {
                    for (int i = 0; i < pnlControl.Controls.Count; i++)
                    {
                        if (pnlControl.Controls[i] is UserFloor)
                        {
                            (pnlControl.Controls[i] as UserFloor).isSelected = false;
                        }
                    }
                }
                else if (ProjectTmp != null)
                {
                    for (int i = 0; i < ProjectTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectTmp.pnlFloor2.Controls[i] as UserFloor).isSelected = false;
                        }
                    }
                }
                else if (ProjectDetailTmp != null)
                {
                    for (int i = 0; i < ProjectDetailTmp.pnlFloor2.Controls.Count; i++)
                    {
                        if (ProjectDetailTmp.pnlFloor2.Controls[i] is UserFloor)
                        {
                            (ProjectDetailTmp.pnlFloor2.Controls[i] as UserFloor).isSelected = false;
                        }
                    }
                }
                else if (UserChooseDeviceTmp != null)
                {
                    for (int i = 0; i < UserChooseDeviceTmp.pnlPro2.Controls.Count; i++)
                    {
                        if (UserChooseDeviceTmp.pnlPro2.Controls[i] is UserFloor)
                        {
                            (UserChooseDeviceTmp.pnlPro2.Controls[i] as UserFloor).isSelected = false;
                        }
                    }
                }
                isSelected = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString() );
            }
        }
    }
}
