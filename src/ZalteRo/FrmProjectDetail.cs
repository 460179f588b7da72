/*
 * Drives a project screen where the user binds a room's devices to backed-up modules and adds
 * control targets to keypad and panel keys by dragging rows between three grids. The middle grid
 * (UserProjectTableTmp) lists the current room, the right column shows either a target list
 * (UserTableTmp, inside P5) or a device list (UserDeviceTableTmp, inside P10), and the left column
 * holds the zone, floor and room tree. Dragging device-list rows is not supported; instead,
 * project rows dropped on the device list call DeviceType_DragDrop, and target rows dropped on the
 * project grid call dgvTable_DragDrop. The two drop handlers on the project grid exist only while
 * the target list is shown, because btnList_Click attaches them and btnBinded_Click detaches them.
 * All project data lives in CsConst lists, which both drop handlers change directly, and the zone,
 * floor and room indices kept on this form pick the room they work on.
 */
#region [Using directives]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
#endregion

#pragma warning disable 1591

namespace ZalteRo
{
    public partial class FrmProjectDetail : Form
    {
        #region Public declarations
        /// <summary>
        /// Zone tree control that LoadProject rebuilds inside pnlZone each time it runs; the
        /// add-floor and add-room handlers read its item list and call it to add floors.
        /// </summary>
        private UserZone ZoneTmp;
        /// <summary>
        /// Middle grid for the current room; it is replaced by a fresh instance each time
        /// LoadProject runs, so any event wiring must be attached again after a reload.
        /// </summary>
        public UserProjectTable UserProjectTableTmp;
        /// <summary>
        /// Target list shown in P7; its rows are built by temp_UserControlTextChanged, and a
        /// left-button press on it starts a drag of the whole grid whose selected rows become key
        /// targets.
        /// </summary>
        public UserProjectTable UserTableTmp;
        /// <summary>
        /// Device list shown in P12; it is filled by LoadOnlineDeviceList from
        /// CsConst.myOFFlineData and accepts drops from the project grid through
        /// DeviceType_DragDrop.
        /// </summary>
        public UserProjectTable UserDeviceTableTmp;
        /// <summary>
        /// Tile strip placed in P6 by LoadTile; its selected tile text is the control type that
        /// temp_UserControlTextChanged filters devices by, and txtSearch_KeyPress does nothing
        /// until it exists.
        /// </summary>
        private UserTitle UserTitltmp;
        #endregion


        /// <summary>
        /// One-shot filter flag: txtSearch_KeyPress sets it, and temp_UserControlTextChanged clears
        /// it at the end, so the name filter applies to one refill only.
        /// </summary>
        private bool isSearch = false;
        /// <summary>
        /// One-shot flag like isSearch, but for the remark filter in LoadOnlineDeviceList, which
        /// clears it after each fill.
        /// </summary>
        private bool isSearchDevice = false;
        /// <summary>
        /// Set by Item_Click and cleared by LoadOnlineDeviceList, so the device-type filter chosen
        /// from the tool strip narrows only the next fill.
        /// </summary>
        private bool isChooseDeviceTypeInshortCut = false;
        /// <summary>
        /// Indices into CsConst.myZoneList, FloorList and RoomList that pick the room both drop
        /// handlers and the add buttons work on; this form only reads the zone, floor and room
        /// indices, apart from their zero start.
        /// </summary>
        public int CurSelectedZoneIndex = 0;
        public int CurSelectedFloorIndex = 0;
        public int CurSlectedRoomIndex = 0;
        /// <summary>
        /// Device category picked from the tool strip, taken from the clicked button's Tag;
        /// LoadOnlineDeviceList matches values 0 to 8 against one device list each and 19 against
        /// devices in none of them.
        /// </summary>
        int intType = 0;
        bool[] bl = new bool[20];
        /// <summary>
        /// Cap on a key's target count, recomputed in dgvTable_DragDrop for each key before a
        /// target is added.
        /// </summary>
        Int32 maxcount = 1;

        #region Constructors
        #region FrmProjectDetail
        /// <summary>Constructor for FrmProjectDetail</summary>
        public FrmProjectDetail()
        {
            // Builds the designer layout; every handler below assumes these controls exist.
            InitializeComponent();
        }
        #endregion
        #endregion

        #region Events handlers
        #region FrmProjectDetail_Load
        private void FrmProjectDetail_Load(System.Object sender, System.EventArgs e)
        {
            // LoadControl has to run before LoadProject, because LoadProject may reopen a side
            // list through btnList_Click or btnBinded_Click, which fill the tables LoadControl
            // creates.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            LoadControl();
            LoadProject();
            lbProjectName.Text = CsConst.strProjectName;
        }
        #endregion
        #region btnBack_Click
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            // The project editor is wrapped in a FrmBorder window and shown maximized, while the
            // form that holds this screen is hidden.
            FrmNewProject temp = new FrmNewProject(this);
            FrmBorder frmBorderTmp = new FrmBorder(temp);
            frmBorderTmp.SetPicMain();
            // Owner is found two parent levels up, so this form must sit two levels inside another
            // Form; otherwise Owner is null and the Hide call throws.
            frmBorderTmp.Owner = this.Parent.Parent as Form;
            frmBorderTmp.Owner.Hide();
            frmBorderTmp.WindowState = FormWindowState.Maximized;
            // When the project editor closes, frmBorderTmp_FormClosed reloads the room grid and
            // zone tree, so changes made there show up here.
            frmBorderTmp.FormClosed += frmBorderTmp_FormClosed;
            frmBorderTmp.Show();
        }
        #endregion
        private void frmBorderTmp_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // LoadProject throws away and rebuilds the project grid and zone tree, then reopens
            // whichever side list was visible.
            LoadProject();
        }
        #region DealWithMyControls
        /// <summary>
        /// Builds the two right-hand tables once: the multi-select target list in P7 and the
        /// single-select device list in P12. Any failure is swallowed, which leaves the panels
        /// empty.
        /// </summary>
        private void LoadControl()
        {
            try
            {
                // P7 is passed to DisposePanel before a new target table is added to it.
                RENVETOSysPF.DisposePanel(this.P7);
                this.UserTableTmp = new UserProjectTable(true);
                this.UserTableTmp.Dock = DockStyle.Fill;
                this.UserTableTmp.dgvTable.RowHeadersVisible = true;
                // A left press on the target list starts the drag that dgvTable_DragDrop receives
                // when the rows are dropped on the project grid.
                this.UserTableTmp.dgvTable.MouseDown += UserTableTmpdgvTable_MouseDown;
                // Among the columns set here, only name and control stay visible; the other
                // columns still hold the values that dgvTable_DragDrop reads from each dragged
                // row.
                this.UserTableTmp.dgvTable.Columns[0].Visible = false;
                this.UserTableTmp.dgvTable.Columns[UserTableTmp.ChooseDeviceIndex].Visible = false;
                this.UserTableTmp.dgvTable.Columns[UserTableTmp.DescriptionIndex].Visible = false;
                this.UserTableTmp.dgvTable.Columns[UserTableTmp.NameIndex].Visible = true;
                this.UserTableTmp.dgvTable.Columns[UserTableTmp.ChannelIndex].Visible = false;
                this.UserTableTmp.dgvTable.Columns[UserTableTmp.ControlIndex].Visible = true;
                this.UserTableTmp.dgvTable.Columns[UserTableTmp.DeviceModelIndex].Visible = false;
                this.UserTableTmp.dgvTable.Columns[UserTableTmp.DeviceDescripIndex].Visible = false;
                this.UserTableTmp.dgvTable.ReadOnly = true;
                this.UserTableTmp.dgvTable.RowTemplate.Height = 40;
                // Multi-select lets several targets go in one drop, since dgvTable_DragDrop walks
                // every selected row of the dragged grid.
                this.UserTableTmp.dgvTable.MultiSelect = true;
                this.P7.Controls.Add(this.UserTableTmp);



                RENVETOSysPF.DisposePanel(this.P12);
                // The device list is the drop target for project rows dragged from the middle
                // grid; DeviceType_DragDrop takes the device under the cursor and binds the
                // dragged rows to it.
                this.UserDeviceTableTmp = new UserProjectTable();
                this.UserDeviceTableTmp.Dock = DockStyle.Fill;
                this.UserDeviceTableTmp.dgvTable.Columns[0].Visible = false;
                // The modules are told apart by their address (those found on the hub carry no model
                // text); the list is only picked from, so its cells are not edited.
                this.UserDeviceTableTmp.dgvTable.Columns[UserDeviceTableTmp.SubnetIDIndex].Visible = true;
                this.UserDeviceTableTmp.dgvTable.Columns[UserDeviceTableTmp.DeviceIDIndex].Visible = true;
                this.UserDeviceTableTmp.dgvTable.ReadOnly = true;
                this.UserDeviceTableTmp.dgvTable.MultiSelect = false;
                this.UserDeviceTableTmp.dgvTable.RowHeadersVisible = true;
                // DragEnter uses the table's own handler, and DragOver moves the current cell so
                // the grid follows the cursor while a drag is held over it.
                this.UserDeviceTableTmp.dgvTable.DragEnter += this.UserDeviceTableTmp.dgvTable_DragEnter;
                this.UserDeviceTableTmp.dgvTable.DragDrop += this.DeviceType_DragDrop;
                this.UserDeviceTableTmp.dgvTable.DragOver += this.UserProjectTableTmpdgvTable_DragOver;
                // Lets the device-type strip slide in when the cursor nears the right edge of P12
                // (see dgvTable_MouseMove).
                this.UserDeviceTableTmp.dgvTable.MouseMove += dgvTable_MouseMove;
                this.P12.Controls.Add(this.UserDeviceTableTmp);
            }
            catch
            {
            }
        }
        #endregion
        #region LoadProject
        /// <summary>
        /// Rebuilds the middle grid and the zone tree from the current project data. Runs at load
        /// and each time the project editor window closes. Errors are written to the debug output
        /// only.
        /// </summary>
        private void LoadProject()
        {
            try
            {
                RENVETOSysPF.DisposePanel(this.pnlTable2);
                // A new grid instance means the drop handlers attached by btnList_Click are gone,
                // so the reopen steps at the end of this method must attach them again.
                this.UserProjectTableTmp = new UserProjectTable(this);
                this.UserProjectTableTmp.Dock = DockStyle.Fill;
                // A press on the project grid starts a drag only while the device list is open;
                // see dgvTable_MouseDown.
                this.UserProjectTableTmp.dgvTable.MouseDown += dgvTable_MouseDown;
                this.UserProjectTableTmp.dgvTable.CellClick += dgvTable_CellClick;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.ChooseDeviceIndex].Visible = false;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DescriptionIndex].Visible = false;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.NameIndex].Visible = true;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.SubnetIDIndex].Visible = true;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DeviceIDIndex].Visible = true;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.ChannelIndex].Visible = true;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DeviceModelIndex].Visible = false;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DeviceDescripIndex].Visible = false;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.OFFlineControlTypeIndex].Visible = true;
                // Subnet, device and channel stay read-only here because they are written only
                // through DeviceType_DragDrop when a row is bound to a device.
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.SubnetIDIndex].ReadOnly = true;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DeviceIDIndex].ReadOnly = true;
                UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.ChannelIndex].ReadOnly = true;

                // The header height follows the search bar P8, which is 30 pixels high in the
                // designer, so the header is 28 pixels high.
                UserProjectTableTmp.dgvTable.ColumnHeadersHeight = P8.Height - 2;
                this.pnlTable2.Controls.Add(this.UserProjectTableTmp);
                RENVETOSysPF.DisposePanel(this.pnlZone);
                // The zone control gets pnlFloor2 through LoadList, which lets it put floor items
                // in the left column below the zone strip.
                this.ZoneTmp = new UserZone(this, false);
                this.ZoneTmp.Dock = DockStyle.Fill;
                this.ZoneTmp.UserControlClick += temp2_UserControlClick;
                this.pnlZone.Controls.Add(this.ZoneTmp);
                if ((this.ZoneTmp != null))
                    this.ZoneTmp.LoadList(this.pnlFloor2);

                // Reopens whichever right-hand list was visible before the reload, which rebuilds
                // it and, for the target list, attaches the drop handlers to the new grid again.
                if (P5.Visible)
                {
                    btnList_Click(null, null);
                }
                if (P10.Visible)
                {
                    btnBinded_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion
        private void dgvTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows the device-type strip when the cursor is within 10 pixels of P12's right edge and
        /// hides it otherwise. With the designer width of 257, X values from 247 up show it.
        /// </summary>
        private void dgvTable_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (P12.PointToClient(Control.MousePosition).X >= P12.Width - 10)
                {
                    pnlDeviceTypeList.Visible = true;
                }
                else
                {
                    if ((pnlDeviceTypeList.Visible))
                    {
                        pnlDeviceTypeList.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }

        #region UserTableTmpdgvTable_MouseDown
        /// <summary>
        /// Starts a copy drag carrying the whole target grid; the drop handler then reads the
        /// grid's selected rows instead of any single dragged row.
        /// </summary>
        private void UserTableTmpdgvTable_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    DataGridView tmpDataGridView = (DataGridView)sender;
                    if (tmpDataGridView == null)
                        return;
                    ((DataGridView)sender).DoDragDrop(tmpDataGridView, DragDropEffects.Copy);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 拖动表格的行的过程中，会不断触发该方法,主要就是用于，表格的滚动的
        /// <summary>
        /// Fired over and over while a drag sits over a grid. It moves the current cell to the row
        /// under the cursor so the grid scrolls to follow it.
        /// </summary>
        private void UserProjectTableTmpdgvTable_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                Point clientPoint = (sender as DataGridView).PointToClient(new Point(e.X, e.Y));
                DataGridView.HitTestInfo info = (sender as DataGridView).HitTest(clientPoint.X, clientPoint.Y);
                // HitTest returns -1 when the cursor is over the header or empty space rather than
                // a row.
                int index = info.RowIndex;
                if (index >= 0)
                {
                    // The current cell must sit in a visible column, so column 0 is used when
                    // shown and the name column otherwise; NameIndex is taken from the project
                    // table for both grids, which relies on them sharing one column layout.
                    if ((sender as DataGridView).Columns[0].Visible)
                        (sender as DataGridView).CurrentCell = (sender as DataGridView).Rows[index].Cells[0];
                    else if ((sender as DataGridView).Columns[UserProjectTableTmp.NameIndex].Visible)
                        (sender as DataGridView).CurrentCell = (sender as DataGridView).Rows[index].Cells[UserProjectTableTmp.NameIndex];

                }
                else
                {

                    // Above the rows, the current cell steps up one row on each DragOver call,
                    // which scrolls the grid upward; at row 0 it stops. With no current row this
                    // throws, and the catch only logs it.
                    if ((sender as DataGridView).CurrentRow.Index > 0)
                    {
                        if ((sender as DataGridView).Columns[0].Visible)
                            (sender as DataGridView).CurrentCell = (sender as DataGridView).Rows[(sender as DataGridView).CurrentRow.Index - 1].Cells[0];
                        else if ((sender as DataGridView).Columns[UserProjectTableTmp.NameIndex].Visible)
                            (sender as DataGridView).CurrentCell = (sender as DataGridView).Rows[(sender as DataGridView).CurrentRow.Index - 1].Cells[UserProjectTableTmp.NameIndex];
                    }



                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion
        /// <summary>
        /// Binds the dragged project rows to the device-list row under the cursor. Each selected
        /// project row i gets the device's subnet, device ID and type in the grid, and
        /// myDeviceList[i] of the current room gets its data index and type.
        /// </summary>
        void DeviceType_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The flag stays set while the cells are rewritten and is cleared after the catch
                // block, so it is reset even when a conversion fails partway through.
                UserProjectTableTmp.isAddRows = true;

                if (e.Data.GetDataPresent(typeof(DataGridView)))
                {
                    DataGridView dgv = (DataGridView)e.Data.GetData(typeof(DataGridView));

                    // dgv is the dragged project grid, and only its selected rows are bound.
                    for (int i = 0; i < dgv.RowCount; i++)
                    {
                        if (dgv.Rows[i].Selected)
                        {

                            DataGridView.HitTestInfo info;
                            // The drop point is hit-tested again for each selected row, with the
                            // same result each time. Off any row, index1 is -1 and the first cell
                            // lookup throws, so nothing is bound.
                            Point clientPoint = UserDeviceTableTmp.dgvTable.PointToClient(new Point(e.X, e.Y));
                            info = UserDeviceTableTmp.dgvTable.HitTest(clientPoint.X, clientPoint.Y);
                            int index1 = info.RowIndex;

                            // Convert.ToByte throws on text above 255 or on non-numeric text; the
                            // empty catch then ends the loop and leaves later rows unbound.
                            Byte bytSubID = Convert.ToByte(UserDeviceTableTmp.dgvTable[UserDeviceTableTmp.SubnetIDIndex, index1].Value.ToString());
                            Byte bytDID = Convert.ToByte(UserDeviceTableTmp.dgvTable[UserDeviceTableTmp.DeviceIDIndex, index1].Value.ToString());
                            int _intdev = Convert.ToInt32(UserDeviceTableTmp.dgvTable[UserDeviceTableTmp.DIndexIndex, index1].Value.ToString());
                            int _intType = Convert.ToInt32(UserDeviceTableTmp.dgvTable[UserDeviceTableTmp.DeviceTypeIndex, index1].Value.ToString());

                            // Grid row i is taken to be the room's device at position i, so the
                            // project grid must list the room's devices in myDeviceList order.
                            CsConst.myZoneList[CurSelectedZoneIndex].FloorList[CurSelectedFloorIndex].RoomList[CurSlectedRoomIndex].myDeviceList[i].DeviceDataIndex = _intdev;
                            CsConst.myZoneList[CurSelectedZoneIndex].FloorList[CurSelectedFloorIndex].RoomList[CurSlectedRoomIndex].myDeviceList[i].DeviceType = _intType;

                            UserProjectTableTmp.dgvTable[UserProjectTableTmp.SubnetIDIndex, i].Value = bytSubID.ToString();
                            UserProjectTableTmp.dgvTable[UserProjectTableTmp.DeviceIDIndex, i].Value = bytDID.ToString();
                            // The key-target drop reads the bound device's type from the row.
                            UserProjectTableTmp.dgvTable[UserProjectTableTmp.DeviceTypeIndex, i].Value = _intType.ToString();
                        }
                    }
                }
            }
            catch
            {
            }
            UserProjectTableTmp.isAddRows = false;
        }
        #region dgvTable_DragDrop
        /// <summary>
        /// Adds every selected target row from the dragged target grid as a control target on the
        /// key of the project row under the cursor. The key belongs to a dry-contact module
        /// (control type 00005) or a panel (control type 00008), found through the device bound to
        /// that row.
        /// </summary>
        private void dgvTable_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(DataGridView)))
                {
                    DataGridView dgv = (DataGridView)e.Data.GetData(typeof(DataGridView));
                    DataGridView.HitTestInfo info;
                    Point clientPoint = UserProjectTableTmp.dgvTable.PointToClient(new Point(e.X, e.Y));
                    info = UserProjectTableTmp.dgvTable.HitTest(clientPoint.X, clientPoint.Y);
                    int index = info.RowIndex;
                    // A drop on the header or below the last row does nothing.
                    if (index < 0)
                        return;

                    string strControlType = UserProjectTableTmp.dgvTable[UserProjectTableTmp.OFFlineControlTypeIndex, index].Value.ToString();
                    // Only rows whose control type matches the INI texts under keys 00005 or 00008
                    // accept targets; any other row shows the 99296 message with both texts filled
                    // in.
                    if (strControlType != CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00005", "") && strControlType != CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00008", ""))
                    {
                        MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("public", "99296", ""), CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00005", ""), CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00008", "")), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    int _intdev = Convert.ToInt32(UserProjectTableTmp.dgvTable[UserProjectTableTmp.DIndexIndex, index].Value.ToString());
                    int _intTargetDeviceDataIndex = 0;
                    int SequenceNumberInAMultifunctionalKeypad = 0;
                    // The channel cell gives the key number; "N/A" leaves it 0, which later makes
                    // the module key lookup index -1 and throws.
                    if (UserProjectTableTmp.dgvTable[UserProjectTableTmp.ChannelIndex, index].Value.ToString() != "N/A")
                        SequenceNumberInAMultifunctionalKeypad = Convert.ToInt32(UserProjectTableTmp.dgvTable[UserProjectTableTmp.ChannelIndex, index].Value.ToString());
                    int _DeviceType = Convert.ToInt32(UserProjectTableTmp.dgvTable[UserProjectTableTmp.DeviceTypeIndex, index].Value.ToString());
                    byte bytTargetSubID = 0;
                    byte bytTargetDID = 0;
                    byte bytType = 0;
                    byte bytParam1 = 0;
                    byte bytParam2 = 0;
                    byte bytParam3 = 0;
                    byte bytParam4 = 0;
                    // Looks up the room device with the dropped row's CurDIndex to get the offline
                    // data index it was bound to. If none matches, or the device was never bound,
                    // the index stays 0 and the drop does nothing.
                    for (int k = 0; k <= CsConst.myZoneList[CurSelectedZoneIndex].FloorList[CurSelectedFloorIndex].RoomList[CurSlectedRoomIndex].myDeviceList.Count - 1; k++)
                    {
                        DeviceForProject temp = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[CurSelectedFloorIndex].RoomList[CurSlectedRoomIndex].myDeviceList[k];
                        if (temp.CurDIndex == _intdev)
                        {
                            _intTargetDeviceDataIndex = temp.DeviceDataIndex;
                            break;
                        }
                    }
                    if (_intTargetDeviceDataIndex != 0)
                    {
                        for (int i = 0; i < dgv.RowCount; i++)
                        {
                            if (dgv.Rows[i].Selected)
                            {
                                // Each target keeps the subnet and device ID of its own row; only
                                // the type and parameters depend on the target's control type.
                                bytTargetSubID = Convert.ToByte(dgv.Rows[i].Cells[UserTableTmp.SubnetIDIndex].Value.ToString());
                                bytTargetDID = Convert.ToByte(dgv.Rows[i].Cells[UserTableTmp.DeviceIDIndex].Value.ToString());

                                string strTargetControlType = dgv.Rows[i].Cells[UserTableTmp.OFFlineControlTypeIndex].Value.ToString();
                                // Control types 00000, 00001 and 00002 give type code 89 with
                                // channel and state as Param1 and Param2, 00003 gives 92 the same
                                // way, and 00009 gives 103 with Param1 fixed at 4. Any other type
                                // keeps the values left from the previous row, or zeros for the
                                // first one.
                                if (strTargetControlType == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00000", "") || strTargetControlType == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00001", "") || strTargetControlType == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00002", ""))
                                {
                                    bytType = 89;
                                    bytParam1 = Convert.ToByte(dgv.Rows[i].Cells[UserTableTmp.ChannelIndex].Value.ToString());
                                    bytParam2 = Convert.ToByte(dgv.Rows[i].Cells[UserTableTmp.StateIndex].Value.ToString());
                                    bytParam3 = 0;
                                    bytParam4 = 0;
                                }
                                else if (strTargetControlType == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00003", ""))
                                {
                                    bytType = 92;
                                    bytParam1 = Convert.ToByte(dgv.Rows[i].Cells[UserTableTmp.ChannelIndex].Value.ToString());
                                    bytParam2 = Convert.ToByte(dgv.Rows[i].Cells[UserTableTmp.StateIndex].Value.ToString());
                                    bytParam3 = 0;
                                    bytParam4 = 0;
                                }
                                else if (strTargetControlType == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00009", ""))
                                {
                                    bytType = 103;
                                    bytParam1 = 4;
                                    bytParam2 = Convert.ToByte(dgv.Rows[i].Cells[UserTableTmp.StateIndex].Value.ToString());
                                    bytParam3 = 0;
                                    bytParam4 = 0;
                                }

                                // Finds the backup entry for the bound device and passes its name,
                                // type and index to OpenRightFormAccordingItsDeviceType before the
                                // key data is changed.
                                for (int j = 0; j < CsConst.myOFFlineData.Count; j++)
                                {
                                    RenvetoDeviceBackupAndRestore tmp = CsConst.myOFFlineData[j];
                                    if (tmp.intOFFlineDeviceIndex == _intTargetDeviceDataIndex)
                                    {
                                        //收到命令后，打开相应的窗体
                                        RENVETOSysPF.OpenRightFormAccordingItsDeviceType(tmp.myDeviceName, tmp.intDeviceType, tmp.intOFFlineDeviceIndex);
                                        if (strControlType == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00005", ""))
                                        {
                                            MS04 tempMS04 = null;
                                            // The module comes from CsConst.myDrys by data index;
                                            // when no module matches, the drop adds nothing for
                                            // this row but goes on with the next one.
                                            for (int x = 0; x < CsConst.myDrys.Count; x++)
                                            {
                                                if (CsConst.myDrys[x].DIndex == _intTargetDeviceDataIndex)
                                                {
                                                    tempMS04 = CsConst.myDrys[x];
                                                    break;
                                                }
                                            }

                                            if (tempMS04 != null)
                                            {
                                                // Key numbers start at 1, so channel 3 selects
                                                // MSKeys[2].
                                                MS04Key mykey = tempMS04.MSKeys[SequenceNumberInAMultifunctionalKeypad - 1];

                                                if (mykey.KeyTargets == null)
                                                    mykey.KeyTargets = new List<UVCMD.ControlTargets>();
                                                // The cap starts at 99 and is replaced by the first
                                                // device list that holds the type. A wireless small
                                                // device gets 20 in mode 0 and 40 otherwise, a hotel
                                                // mix module 48, the two 49 lists 49, and the IO
                                                // module 20.
                                                maxcount = 99;
                                                if (MS04DeviceTypeList.MS04WirelessSmallDevicesDeviceTypeList.Contains(_DeviceType))
                                                {
                                                    if (mykey.Mode == 0)
                                                    {
                                                        maxcount = 20;
                                                    }
                                                    else
                                                    {
                                                        maxcount = 40;
                                                    }
                                                }
                                                else  if (MS04DeviceTypeList.MS04HotelMixModule.Contains(_DeviceType))
                                                {
                                                    maxcount = 48;
                                                }
                                                else if (MS04DeviceTypeList.MS04DryContactMS38DryType.Contains(_DeviceType))
                                                {
                                                    maxcount = 49;
                                                }
                                                else if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(_DeviceType))
                                                {
                                                    maxcount = 20;
                                                }
                                                else if (MS04DeviceTypeList.MS04DryContactWithMax49TargetsCountDeviceType.Contains(_DeviceType))
                                                {
                                                    maxcount = 49;
                                                }
                                                // A full key shows the 99295 message and returns
                                                // from the whole drop, so later selected rows are
                                                // not added either.
                                                if (mykey.KeyTargets.Count >= maxcount)
                                                {
                                                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99295", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                    return;
                                                }
                                                UVCMD.ControlTargets mytarget = new UVCMD.ControlTargets();
                                                // IO modules and most types number targets from 0,
                                                // so a key with 3 targets gets ID 3, while types in
                                                // the E000 list number from 1 and would get 4.
                                                if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(_DeviceType))
                                                {
                                                    mytarget.ID = Convert.ToByte(mykey.KeyTargets.Count);
                                                }
                                                else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(_DeviceType))
                                                {
                                                    mytarget.ID = Convert.ToByte(mykey.KeyTargets.Count + 1);
                                                }
                                                else
                                                {
                                                    mytarget.ID = Convert.ToByte(mykey.KeyTargets.Count);

                                                    //以下两个设备为新版本，为了兼容老版本，在编程软件界面进传输时，20180415变更为旧模式的CMD，而到这个时候要传旧模式的命令，所以要把其编程软件默认的16位转为8位
                                                    if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(_DeviceType))
                                                    {
                                                    }
                                                    else
                                                    {
                                                        // For types outside the IO and E000 lists, the type
                                                        // code goes through GetValueAfterChangeType unless
                                                        // the device type is in
                                                        // MS04WithNewTargetTypeButOldCMD. Because bytType is
                                                        // changed in place, a following row that does not
                                                        // set a new type sees the converted value.
                                                        bytType = RENVETOSysPF.GetValueAfterChangeType(bytType);
                                                    }
                                                }
                                                mytarget.Type = bytType;
                                                mytarget.SubnetID = bytTargetSubID;
                                                mytarget.DeviceID = bytTargetDID;
                                                mytarget.Param1 = bytParam1;
                                                mytarget.Param2 = bytParam2;
                                                mytarget.Param3 = bytParam3;
                                                mytarget.Param4 = bytParam4;
                                                mykey.KeyTargets.Add(mytarget);
                                            }
                                        }
                                        else if (strControlType == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00008", ""))
                                        {
                                            Panel tempP = null;
                                            EnviroPanel tempEP = null;
                                            // The shared CsConst.bytParam1 is cleared before the
                                            // key picker opens; the picker returns the chosen key
                                            // number through it, and 0 after the dialog means no
                                            // key was picked, so nothing is added.
                                            CsConst.bytParam1 = 0;//用来传递此键的编号
                                            FrmChooseButton tempForm = new FrmChooseButton(tmp.myDeviceName, tmp, _DeviceType);
                                            FrmBorder tempTipWord = new FrmBorder(tempForm);
                                            // The picker is modal and opens once for each selected
                                            // target row, so dropping three targets asks for a key
                                            // three times.
                                            tempTipWord.ShowDialog();

                                            if (CsConst.bytParam1 != 0)
                                            {
                                                // The panel is searched for in CsConst.myPanels for
                                                // normal and DLP types, or in CsConst.myEnviroPanels
                                                // for new Enviro types; other types leave both null
                                                // and add nothing.
                                                if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(_DeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(_DeviceType))
                                                {
                                                    for (int x = 0; x < CsConst.myPanels.Count; x++)
                                                    {
                                                        if (CsConst.myPanels[x].DIndex == _intTargetDeviceDataIndex)
                                                        {
                                                            tempP = CsConst.myPanels[x];
                                                            break;
                                                        }
                                                    }
                                                }
                                                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(_DeviceType))
                                                {
                                                    for (int x = 0; x < CsConst.myEnviroPanels.Count; x++)
                                                    {
                                                        if (CsConst.myEnviroPanels[x].DIndex == _intTargetDeviceDataIndex)
                                                        {
                                                            tempEP = CsConst.myEnviroPanels[x];
                                                            break;
                                                        }
                                                    }
                                                }
                                                RENVETOButton mykey = null;
                                                if (tempP != null)
                                                {
                                                    // Key 1 is PanelKey[0] or MyKeys[0].
                                                    mykey = tempP.PanelKey[CsConst.bytParam1 - 1];
                                                }
                                                else if (tempEP != null)
                                                {
                                                    mykey = tempEP.MyKeys[CsConst.bytParam1 - 1];
                                                }
                                                if (mykey != null)
                                                {
                                                    maxcount = 49;
                                                    // The cap depends on the key mode: modes 0, 1, 2, 3
                                                    // and 6 allow one target, modes 4, 5 and 7 allow 99,
                                                    // mode 21 allows 48, and any other mode allows 49. A
                                                    // mode-0 key that already has a target stops the
                                                    // drop with the 99295 message.
                                                    if (mykey.Mode == 0 || mykey.Mode == 1 || mykey.Mode == 2 || mykey.Mode == 3 || mykey.Mode == 6)
                                                    {
                                                        maxcount = 1;
                                                    }
                                                    else if (mykey.Mode == 4 || mykey.Mode == 5 || mykey.Mode == 7)
                                                    {
                                                        maxcount = 99;
                                                    }
                                                    else if (mykey.Mode == 21)
                                                    {
                                                        maxcount = 48;
                                                    }
                                                    if (mykey.KeyTargets.Count >= maxcount)
                                                    {
                                                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99295", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                                        return;
                                                    }
                                                    UVCMD.ControlTargets mytarget = new UVCMD.ControlTargets();
                                                    // Panel targets are always numbered from 1, so a key
                                                    // with 2 targets gets ID 3.
                                                    mytarget.ID = Convert.ToByte(mykey.KeyTargets.Count + 1);
                                                    mytarget.Type = bytType;
                                                    mytarget.SubnetID = bytTargetSubID;
                                                    mytarget.DeviceID = bytTargetDID;
                                                    mytarget.Param1 = bytParam1;
                                                    mytarget.Param2 = bytParam2;
                                                    mytarget.Param3 = bytParam3;
                                                    mytarget.Param4 = bytParam4;
                                                    mykey.KeyTargets.Add(mytarget);
                                                }
                                            }
                                        }
                                        // Only the first backup entry with the bound index is used
                                        // for each target row.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion
        #region LoadTile
        /// <summary>
        /// Builds the tile strip in P6 from the control types used anywhere in the project, then
        /// fills the target list for the first tile. Only types at image indices 0, 1, 2, 3 and 9
        /// get a tile.
        /// </summary>
        private void LoadTile()
        {
            try
            {

                // Image indices allowed to become tiles; a type used by the project at any other
                // index gets no tile.
                List<int> listMS04device = new List<int> { 0, 1, 2, 3, 9 };
                string[] mystrsMS04 = new string[imageListDevice.Images.Count];
                bool[] blMS04 = new bool[imageListDevice.Images.Count];
                for (int i = 0; i < imageListDevice.Images.Count; i++)
                {
                    // The INI key is the image index padded to five digits, so index 3 reads key
                    // 00003 and index 17 reads key 00017.
                    mystrsMS04[i] = CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", i.ToString("D5"), "");
                }
                List<string> mytiles = new List<string>();

                for (int i = 0; i < CsConst.myZoneList.Count; i++)
                {
                    for (int j = 0; j < CsConst.myZoneList[i].FloorList.Count; j++)
                    {
                        for (int k = 0; k < CsConst.myZoneList[i].FloorList[j].RoomList.Count; k++)
                        {
                            for (int l = 0; l < CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList.Count; l++)
                            {
                                var device = CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l];
                                // Walks every device in every zone, floor and room and marks the
                                // slot whose control-type text it uses; unknown texts are ignored.
                                if (mystrsMS04.Contains(device.strControlType))
                                {
                                    blMS04[mystrsMS04.ToList().IndexOf(device.strControlType)] = true;
                                }
                            }
                        }
                    }
                }
                //MS04
                ImageList mySmallIcons = new ImageList();
                // Icons are 32 by 32 with 32-bit color and come from imageList1 at the same index
                // as the marked slot, so tile order follows the index order 0, 1, 2, 3, 9.
                mySmallIcons.ColorDepth = ColorDepth.Depth32Bit;
                mySmallIcons.ImageSize = new Size(32, 32);
                for (int i = 0; (i <= blMS04.Length - 1); i++)
                {
                    // For example, if the devices use the texts at 00001 and 00004, only 00001
                    // becomes a tile because 4 is not in the allowed list.
                    if (blMS04[i] && listMS04device.Contains(i))
                    {
                        mySmallIcons.Images.Add(imageList1.Images[i]);
                        mytiles.Add(mystrsMS04[i]);
                    }
                }
                // The strip's item texts are the control-type texts, and selecting one raises
                // UserControlTextChanged, which refills the target list for that type.
                this.UserTitltmp = new UserTitle(true, mySmallIcons);
                UserTitltmp.myItemList = mytiles;
                UserTitltmp.Dock = DockStyle.Fill;
                UserTitltmp.UserControlTextChanged += temp_UserControlTextChanged;
                P6.Controls.Add(UserTitltmp);
                if (mytiles.Count > 0)
                {
                    // Fills the target list right away; when no tile was built, the list keeps
                    // whatever rows it had before.
                    temp_UserControlTextChanged(UserTitltmp, null);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion
        #region temp_UserControlTextChanged
        /// <summary>
        /// Refills the target list with every project device whose control type equals the strip's
        /// selected text, optionally narrowed by the search box, and gives each row a state value
        /// that fits its type.
        /// </summary>
        private void temp_UserControlTextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The old rows and their scene controls are cleared first, so each refill starts
                // from an empty grid.
                UserTableTmp.clearAllSceneControl();
                UserTableTmp.dgvTable.Rows.Clear();
                UserTableTmp.isAddRows = true;
                string tempTileKey = (sender as UserTitle).CurSelectProjectName;
                for (int i = 0; i < CsConst.myZoneList.Count; i++)
                {
                    for (int j = 0; j < CsConst.myZoneList[i].FloorList.Count; j++)
                    {
                        for (int k = 0; k < CsConst.myZoneList[i].FloorList[j].RoomList.Count; k++)
                        {
                            for (int l = 0; l < CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList.Count; l++)
                            {
                                var device = CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l];
                                if ((device.strControlType != null) && device.strControlType != "" && device.strControlType == tempTileKey)
                                {
                                    // A search keeps devices whose trimmed name is not empty and
                                    // either contains the trimmed search text or is contained in
                                    // the search text. Searching "Lamp 1" keeps a device named
                                    // "Lamp", and searching "Lamp" keeps one named "Lamp 12".
                                    if (!isSearch || (isSearch && device.strName.Trim() != "" && (device.strName.Contains(txtSearch.Text.Trim()) || txtSearch.Text.Contains(device.strName))))
                                    {
                                        // The state defaults to "N/A". Types 00000 and 00002 keep
                                        // a level from 0 to 100, 00001 is "100" only at exactly
                                        // 100 and "0" otherwise, 00006 allows 0 to 8, and 00009
                                        // allows 1 to 4 with "1" as the fallback. A 00001 device
                                        // at 50 therefore shows "0".
                                        string strState = "N/A";
                                        if (tempTileKey == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00000", "") || tempTileKey == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00002", ""))
                                        {
                                            if (0 <= CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l].bytState && CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l].bytState <= 100)
                                            {
                                                strState = device.bytState.ToString();
                                            }
                                            else
                                            {
                                                strState = "0";
                                            }
                                        }
                                        else if (tempTileKey == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00001", ""))
                                        {
                                            if (device.bytState == 100)
                                            {
                                                strState = "100";
                                            }
                                            else
                                            {
                                                strState = "0";
                                            }
                                        }
                                        else if (tempTileKey == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00003", ""))
                                        {
                                            // Curtains of the G1 list keep state 1 or 2 and
                                            // anything else becomes "0", while motor, roller and
                                            // ChuangMing curtains keep 0 to 100; curtain types in
                                            // none of these lists keep "N/A".
                                            if (CurtainDeviceType.NormalCurtainG1DeviceType.Contains(device.DeviceType))
                                            {
                                                if (device.bytState == 1)
                                                {
                                                    strState = "1";
                                                }
                                                else if (device.bytState == 2)
                                                {
                                                    strState = "2";
                                                }
                                                else
                                                {
                                                    strState = "0";
                                                }
                                            }
                                            else if (CurtainDeviceType.NormalMotorCurtainDeviceType.Contains(device.DeviceType) || CurtainDeviceType.RollerCurtainDeviceType.Contains(device.DeviceType) || CurtainDeviceType.ChuangMingCurtainDeviceType.Contains(device.DeviceType))
                                            {
                                                if (0 <= CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l].bytState && CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l].bytState <= 100)
                                                {
                                                    strState = device.bytState.ToString();
                                                }
                                                else
                                                {
                                                    strState = "0";
                                                }
                                            }
                                        }
                                        else if (tempTileKey == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00006", ""))
                                        {
                                            if (0 <= CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l].bytState && CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l].bytState <= 8)
                                            {
                                                strState = device.bytState.ToString();
                                            }
                                            else
                                            {
                                                strState = 0.ToString();
                                            }
                                        }
                                        else if (tempTileKey == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00009", ""))
                                        {
                                            if (1 <= CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l].bytState && CsConst.myZoneList[i].FloorList[j].RoomList[k].myDeviceList[l].bytState <= 4)
                                            {
                                                strState = device.bytState.ToString();
                                            }
                                            else
                                            {
                                                strState = 1.ToString();
                                            }
                                        }
                                        // The row ends with the zone, floor and room indices, and
                                        // its type and index sit in the same positions as the rows
                                        // LoadOnlineDeviceList builds, since both fill the same
                                        // table class.
                                        object[] tempstr = {
					"",
					CsConst.myZoneList[i].strZoneName,
					CsConst.myZoneList[i].FloorList[j].strFloorName,
					CsConst.myZoneList[i].FloorList[j].RoomList[k].strRoomName,
					device.strDeviceType,
					device.strModel,
					device.strDescription,
					device.SubnetID.ToString(),
					device.DeviceID.ToString(),
					device.Channel.ToString(),
					device.strName,
					device.DeviceType.ToString(),
					device.CurDIndex.ToString(),
					device.strModel,
					device.strDescription,
					"",
					"0",
					"0",
					device.strControlType,
					"0",
					strState,
					"",
					i.ToString(),
					j.ToString(),
					k.ToString()
							                                    };

                                        UserTableTmp.dgvTable.Rows.Add(tempstr);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Both resets come after the catch block, so a failed refill still clears the add-rows
            // flag and ends the one-shot search.
            UserTableTmp.isAddRows = false;
            isSearch = false;
        }
        #endregion
        /// <summary>
        /// The project grid is a drag source only while the device list (P10) is shown, so dragging
        /// a room row there binds it; with the target list open, a press just selects.
        /// </summary>
        private void dgvTable_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (P10.Visible)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        DataGridView tmpDataGridView = (DataGridView)sender;
                        if (tmpDataGridView == null)
                            return;
                        ((DataGridView)sender).DoDragDrop(tmpDataGridView, DragDropEffects.Copy);
                    }
                }
            }
            catch
            {
            }
        }

        #region temp2_UserControlClick
        /// <summary>
        /// Handles a click in the zone control: clears the room grid, then resizes the zone strip,
        /// either growing it to fit every zone item or shrinking it back to the 40-pixel bar.
        /// </summary>
        private void temp2_UserControlClick(object sender, System.EventArgs e)
        {
            try
            {
                UserProjectTableTmp.dgvTable.Rows.Clear();
                if ((sender as UserZone).isExtend)
                {
                    // Each zone item is counted as 45 pixels, so with both header heights at 40
                    // and three items the strip becomes 40 + 40 + 135 = 215 pixels.
                    pnlZone.Height = (sender as UserZone).P1.Height + (sender as UserZone).P2.Height + (sender as UserZone).P3.Controls.Count * 45;
                }
                else
                {
                    pnlZone.Height = 40;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion
        #region FrmProjectDetail_FormClosed
        private void FrmProjectDetail_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                //*************  增加于2015-07-27  退出时保存数据  *************
                RENVETOSysPF.saveProjectAllData();
                // Saving comes first because the next call ends the whole process at once, which
                // also skips the normal close of any other open window; any failure in either step
                // is swallowed.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch
            {
            }
        }
        #endregion 
        #endregion
        #region AddNewFloor
        //新增楼层
        private void btnAddFloor_Click(object sender, EventArgs e)
        {
            try
            {
                // A floor needs a zone: the 99317 message appears when the zone control has no
                // items, and the 99318 message when none of its UserZoneItem entries is clicked.
                if (ZoneTmp.P3.Controls.Count == 0)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99317", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                bool blSelectedZone = false;
                for (int n = 0; n < ZoneTmp.P3.Controls.Count; n++)
                {
                    if (ZoneTmp.P3.Controls[n] is UserZoneItem)
                    {
                        if ((ZoneTmp.P3.Controls[n] as UserZoneItem).isClicked)
                        {
                            blSelectedZone = true;
                            break;
                        }
                    }
                }
                if (!blSelectedZone)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99318", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // CurSelectedZoneIndex is used directly, so it must still point at the clicked
                // zone in CsConst.myZoneList.
                if (CsConst.myZoneList.Count == 0)
                    return;
                if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList == null)
                    CsConst.myZoneList[CurSelectedZoneIndex].FloorList = new List<FloorInfo>();
                // The input dialog hands back the typed name through the shared
                // CsConst.mstrInputString; it is cleared first so that a cancelled dialog leaves
                // it empty and nothing is added.
                CsConst.mstrInputString = "";
                string a = CsConst.mstrINIDefault.IniReadValue("Public", "99330", "");
                string b = CsConst.mstrINIDefault.IniReadValue("Public", "99329", "");
                // The zone's floor list goes to the dialog along with the two prompt texts read
                // from INI keys 99330 and 99329.
                FrmInputCardNum tmpFrmInputFloorNum = new FrmInputCardNum(a, b, CsConst.myZoneList[CurSelectedZoneIndex].FloorList);
                tmpFrmInputFloorNum.ShowDialog();
                if (CsConst.mstrInputString != "")
                {
                    FloorInfo temp = new FloorInfo();
                    temp.RoomList = new List<RoomInfo>();
                    temp.strFloorName = CsConst.mstrInputString;
                    CsConst.myZoneList[CurSelectedZoneIndex].FloorList.Add(temp);
                    // The new floor's index is the last position in the list, so with two floors
                    // already it is 2; the zone control then adds an item for it.
                    int _intLength = 0;
                    if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList.Count > 0)
                        _intLength = CsConst.myZoneList[CurSelectedZoneIndex].FloorList.Count - 1;
                    ZoneTmp.AddNewFloor(_intLength, CurSelectedZoneIndex);
                    // When this is the only floor item, its click handler runs so the first floor
                    // starts selected and rooms can be added to it at once.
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
        //新增房间
        private void btnAddRoom_Click(object sender, EventArgs e)
        {
            try
            {
                // The floor index comes from the selected UserFloor in pnlFloor2; the loop does
                // not stop early, so if more than one is selected the last one wins. With none
                // selected, the 99316 message appears.
                int _intLength = 0;
                bool blSelectedFloor = false;
                for (int l = 0; l < pnlFloor2.Controls.Count; l++)
                {
                    if (pnlFloor2.Controls[l] is UserFloor)
                    {
                        if ((pnlFloor2.Controls[l] as UserFloor).isSelected)
                        {
                            _intLength = (pnlFloor2.Controls[l] as UserFloor).ItemIndex;
                            blSelectedFloor = true;
                        }
                    }
                }
                if (!blSelectedFloor)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99316", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                // Uses the same input-dialog exchange as btnAddFloor_Click, with prompts from INI
                // keys 99362 and 99361, and the new room goes at the end of the floor's room list.
                if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList[_intLength].RoomList == null)
                    CsConst.myZoneList[CurSelectedZoneIndex].FloorList[_intLength].RoomList = new List<RoomInfo>();
                CsConst.mstrInputString = "";
                string a = CsConst.mstrINIDefault.IniReadValue("Public", "99362", "");
                string b = CsConst.mstrINIDefault.IniReadValue("Public", "99361", "");
                FrmInputCardNum tmpFrmInputFloorNum = new FrmInputCardNum(a, b, CsConst.myZoneList[CurSelectedZoneIndex].FloorList[_intLength].RoomList);
                tmpFrmInputFloorNum.ShowDialog();
                if (CsConst.mstrInputString != "")
                {
                    RoomInfo temp = new RoomInfo();
                    temp.strRoomName = CsConst.mstrInputString;
                    CsConst.myZoneList[CurSelectedZoneIndex].FloorList[_intLength].RoomList.Add(temp);
                    int i = 0;
                    if (CsConst.myZoneList[CurSelectedZoneIndex].FloorList[_intLength].RoomList.Count > 0)
                    {
                        i = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[_intLength].RoomList.Count - 1;
                    }

                    // The selected floor item is looked up again to add the room item and grow it
                    // by 45 pixels per room, so three rooms give its top height plus 135. If no
                    // floor is selected, setting the height throws and the empty catch hides it.
                    UserFloor tmpUF = null;
                    for (int l = 0; l < pnlFloor2.Controls.Count; l++)
                    {
                        if (pnlFloor2.Controls[l] is UserFloor)
                        {
                            if ((pnlFloor2.Controls[l] as UserFloor).isSelected)
                            {
                                tmpUF = (pnlFloor2.Controls[l] as UserFloor);
                            }
                        }
                    }
                    if (tmpUF != null)
                        tmpUF.AddRoomItem(i);
                    tmpUF.Height = tmpUF.P1.Height + tmpUF.pnlRoom2.Controls.Count * 45;
                }
            }
            catch
            {
            }
        }
        #endregion

        private void tsbTmp_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Attaches tsbTmp_Click to each tsButton added to the strip this handler is wired to.
        /// </summary>
        private void tspLight_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            try
            {
                if (e.Item is tsButton)
                {
                    (e.Item as tsButton).Click += tsbTmp_Click;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the scene window in a FrmBorder at 85% of this form's size; a 1000-pixel-wide form
        /// gives 850. The title is read from INI key 0342 followed by the button Tag, so btnTarget
        /// with Tag 0 reads key 03420.
        /// </summary>
        private void btnTarget_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSetSceneInfo tempUser = new FrmSetSceneInfo();
                FrmBorder tempFrm = new FrmBorder(tempUser);
                tempFrm.lbName.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0342" + (sender as Button).Tag.ToString(), "");
                tempFrm.StartPosition = FormStartPosition.CenterParent;
                tempFrm.Width = Convert.ToInt32(this.Width * 0.85);
                tempFrm.Height = Convert.ToInt32(this.Height * 0.85);
                tempFrm.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches the right column to the target list: rebuilds the tiles, adds the drop handlers
        /// back to the project grid, hides the device list, and resets the collapse button to its
        /// open state.
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            try
            {
                LoadTile();
                // These drop handlers are attached only while the target list is shown, and
                // btnBinded_Click detaches them. Each call removes any earlier subscription
                // first, so one drop adds each target only once.
                UserProjectTableTmp.dgvTable.DragEnter -= UserProjectTableTmp.dgvTable_DragEnter;
                UserProjectTableTmp.dgvTable.DragDrop -= dgvTable_DragDrop;
                UserProjectTableTmp.dgvTable.DragOver -= UserProjectTableTmpdgvTable_DragOver;
                UserProjectTableTmp.dgvTable.DragEnter += UserProjectTableTmp.dgvTable_DragEnter; //这里重新添加dragenter的事件，是为了拖动其他表格的行进来，确保拖放可以继续，主要用于拖放时引起的表格滚动
                UserProjectTableTmp.dgvTable.DragDrop += dgvTable_DragDrop;
                UserProjectTableTmp.dgvTable.DragOver += UserProjectTableTmpdgvTable_DragOver;
                P10.Visible = false;

                // P5 and P10 share P9 and each fills it when shown, so only one of them is visible
                // at a time.
                P5.Visible = true;
                P5.Dock = DockStyle.Fill;
                P6.Visible = true;
                btnHide.Text = ">";
                btnHide.Tag = 0;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Toggles the tile strip P6: Tag 0 hides it and shows "&lt;", Tag 1 shows it again with
        /// "&gt;". The designer sets Tag to the string "0" and this code sets integers later, and
        /// Convert.ToInt32 reads both.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt32((sender as Button).Tag) == 0)
                {
                    btnHide.Tag = 1;
                    btnHide.Text = "<";
                    P6.Visible = false;
                }
                else
                {
                    btnHide.Tag = 0;
                    btnHide.Text = ">";
                    P6.Visible = true;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Enter in the target search box refills the target list with the name filter turned on
        /// for that one refill; before LoadTile has built the tile strip, key presses are ignored.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (UserTitltmp == null)
                return;
            if (e.KeyChar == '\r')
            {
                isSearch = true;
                temp_UserControlTextChanged(UserTitltmp, null);
            }
        }


        /// <summary>
        /// Opens the button settings window the same way btnTarget_Click opens the scene window;
        /// btnLED's Tag of 1 reads title key 03421. This handler has no try block, so errors here
        /// are not caught.
        /// </summary>
        private void btnLED_Click(object sender, EventArgs e)
        {
            UserButtonCommon tempUser = new UserButtonCommon();
            FrmBorder tempFrm = new FrmBorder(tempUser);
            tempFrm.lbName.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0342" + (sender as Button).Tag.ToString(), "");
            tempFrm.StartPosition = FormStartPosition.CenterParent;
            tempFrm.Width = Convert.ToInt32(this.Width * 0.85);
            tempFrm.Height = Convert.ToInt32(this.Height * 0.85);
            tempFrm.ShowDialog();
        }

        /// <summary>
        /// Opens the main window and hides the form two parent levels up, which must be a Form for
        /// Hide to work.
        /// </summary>
        private void btnDevice_Click(object sender, EventArgs e)
        {
            frmMain temp = new frmMain();
            temp.Owner = this.Parent.Parent as Form;
            temp.Owner.Hide();
            temp.Show();
        }



        /// <summary>
        /// Turns the tooltip off and shows an empty one on the button, so the hint disappears as
        /// the cursor leaves.
        /// </summary>
        private void btnTarget_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                toolTip1.Active = false;
                toolTip1.Show("", (Button)(sender as Button));
            }
            catch
            {
            }
        }

        private void btnTarget_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Every toolbar button shares this handler and its Tag picks the hint text under
                // INI key 0342 plus the Tag; btnBinded with Tag 4 reads 03424. The hint is placed
                // at the button's bottom edge.
                Int32 intNum = Convert.ToInt32((sender as Button).Tag);
                toolTip1.Show(CsConst.mstrINIDefault.IniReadValue("Public", "0342" + intNum.ToString(), ""), (Button)(sender as Button), 0, (sender as Button).Height);
                toolTip1.Active = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches the right column to the device list, removes the project grid's drop handlers
        /// so target drops stop, then fills the device rows and the device-type strip.
        /// </summary>
        private void btnBinded_Click(object sender, EventArgs e)
        {
            try
            {
                P5.Visible = false;
                P10.Visible = true;
                UserProjectTableTmp.dgvTable.DragEnter -= UserProjectTableTmp.dgvTable_DragEnter;
                UserProjectTableTmp.dgvTable.DragDrop -= dgvTable_DragDrop;
                UserProjectTableTmp.dgvTable.DragOver -= UserProjectTableTmpdgvTable_DragOver;
                P10.Dock = DockStyle.Fill;
                LoadOnlineDeviceList();
                // The tool strip is passed to getOfflineDevice; each item added to it gets
                // Item_Click through tspLight_ItemAdded_1.
                RENVETOSysPF.getOfflineDevice(tspLight);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter filters the device list by remark for one fill, in the same two-way way as the
        /// target search.
        /// </summary>
        private void txtSearch2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                isSearchDevice = true;
                LoadOnlineDeviceList();
            }
        }

        /// <summary>
        /// Only hides the device list; the drop handlers stay detached until btnList_Click runs
        /// again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            P10.Visible = false;
        }




        /// <summary>
        /// Rebuilds the device list from CsConst.myOFFlineData, applying the one-shot remark filter
        /// and the one-shot category filter, then clears both flags so the next plain reload lists
        /// every entry.
        /// </summary>
        private void LoadOnlineDeviceList()
        {
            try
            {
                UserDeviceTableTmp.isAddRows = true;
                UserDeviceTableTmp.dgvTable.Rows.Clear();
                bool blFlag = false;
                if (CsConst.myOFFlineData != null && CsConst.myOFFlineData.Count > 0)
                {
                    for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                    {
                        var offlineDevice = CsConst.myOFFlineData[i];
                        if (isSearchDevice)
                        {
                            // A device stays when its trimmed remark is not empty and either
                            // contains the trimmed search text or is contained in it; an empty
                            // remark always drops out while the filter is on.
                            if (offlineDevice.strRemark.Trim() != "" && (offlineDevice.strRemark.Contains(txtSearch2.Text.Trim()) || txtSearch2.Text.Contains(offlineDevice.strRemark)))
                            {

                            }
                            else
                            {
                                continue;
                            }
                        }
                        if ((isChooseDeviceTypeInshortCut))
                        {
                            blFlag = false;
                            // Category 0 takes dimmers plus DMX types with per-area sequences, and
                            // category 2 takes the other DMX types only, so no DMX type appears in
                            // both. Categories 1 and 3 to 8 each take one device list; category 6
                            // takes normal, DLP and new Enviro panels together.
                            if (((DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(offlineDevice.intDeviceType) || DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(offlineDevice.intDeviceType)) && intType == 0))
                            {
                                blFlag = true;
                            }
                            else if ((RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(offlineDevice.intDeviceType) && intType == 1))
                            {
                                blFlag = true;
                            }
                            else if ((DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(offlineDevice.intDeviceType) && !DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(offlineDevice.intDeviceType) && intType == 2))
                            {
                                blFlag = true;
                            }
                            else if ((AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(offlineDevice.intDeviceType) && intType == 3))
                            {
                                blFlag = true;
                            }
                            else if ((CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(offlineDevice.intDeviceType) && intType == 4))
                            {
                                blFlag = true;
                            }else if ((MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(offlineDevice.intDeviceType) && intType == 5))
                            {
                                blFlag = true;
                            }
                            else if ((NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(offlineDevice.intDeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(offlineDevice.intDeviceType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(offlineDevice.intDeviceType)) && intType == 6)
                            {
                                blFlag = true;
                            }
                            else if ((HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(offlineDevice.intDeviceType) && intType == 7))
                            {
                                blFlag = true;
                            }
                            else if ((FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(offlineDevice.intDeviceType) && intType == 8))
                            {
                                blFlag = true;
                            }
                            else if (intType == 19 && (!DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(offlineDevice.intDeviceType)) && (!RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(offlineDevice.intDeviceType))
                                    && (!DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(offlineDevice.intDeviceType)) && (!AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(offlineDevice.intDeviceType))
                                    && (!CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(offlineDevice.intDeviceType)) && (!MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(offlineDevice.intDeviceType))
                                    && (!NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(offlineDevice.intDeviceType)) && (!DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(offlineDevice.intDeviceType))
                                    && (!AdvanceGatewayDeviceTypeList.GatewayDeviceTypeList.Contains(offlineDevice.intDeviceType))

                                    && (!HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(offlineDevice.intDeviceType)) && (!FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(offlineDevice.intDeviceType))
                                    && (!EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(offlineDevice.intDeviceType))
                                )
                            {
                                // Category 19 takes devices in none of the lists checked above and
                                // none of the gateway types.
                                blFlag = true;
                            }

                            if (!blFlag)
                                continue;
                        }
                        // The channel is set to 1 for every device, and the backup index goes into
                        // the same position that DeviceType_DragDrop reads as the data index when
                        // a project row is dropped here.
                        object[] temp = new object[] {
                            "",
                            "",
                            "",
                            "",
                            "",
                            offlineDevice.strModel,
                            offlineDevice.strDescription,
		                    offlineDevice.bytSubnetID.ToString(),
		                    offlineDevice.bytDeviceID.ToString(),
							1,
							"",
							offlineDevice.intDeviceType.ToString(),
							offlineDevice.intOFFlineDeviceIndex.ToString(),
		                    offlineDevice.strModel,
		                    offlineDevice.strDescription,
							"",
							"0",
							"0",
							"",
							"0",
							""};
                        UserDeviceTableTmp.dgvTable.Rows.Add(temp);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());

            }
            // The flags reset after the catch block, so a failed fill still clears both filters.
            isSearchDevice = false;
            isChooseDeviceTypeInshortCut = false;
            UserDeviceTableTmp.isAddRows = false;
        }

        /// <summary>
        /// Also wired to the tool strip's Leave event, so the strip hides either when the cursor
        /// leaves the panel or when focus leaves the strip.
        /// </summary>
        private void pnlDeviceTypeList_MouseLeave(object sender, EventArgs e)
        {
            pnlDeviceTypeList.Visible = false;
        }


        /// <summary>
        /// Each item added to the strip gets Item_Click, so buttons added by getOfflineDevice
        /// become category filters.
        /// </summary>
        private void tspLight_ItemAdded_1(object sender, ToolStripItemEventArgs e)
        {

            e.Item.Click += Item_Click;
        }

        /// <summary>
        /// Turns on the category filter for one fill, reads the category number from the clicked
        /// button's Tag, hides the strip and reloads the device list with that filter.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            try
            {
                isChooseDeviceTypeInshortCut = true;
                intType = Convert.ToInt32((sender as ToolStripButton).Tag);
                pnlDeviceTypeList.Visible = false;
                LoadOnlineDeviceList();
            }
            catch
            {
            }
        }
    }
}
#pragma warning restore 1591
