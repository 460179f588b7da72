/*
 * Shows device rows in a DataGridView and keeps edits in step with the project model in
 * CsConst.myZoneList, and for scenes with CsConst.myGloableSceneList. Rows come from callers or
 * from the clipboard paste. dgvTable_RowsAdded fills defaults, picks an offline control type from
 * the device type lists, and creates an inline SingleChn2 or userSwitch control in the Control
 * column when that column is visible. dgvTable_CellValueChanged copies each edit to the selected
 * rows, then writes it to the device at the same row position or to the one with the matching
 * DIndex. The column position fields must match the column order in InitializeComponent, and
 * isAddRows must be set while rows are built so their default values are not written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserProjectTable : UserControl
    {

        /// <summary>
        /// zone栏
        /// </summary>
        public int CurSelectedZoneIndex = 0;

        /// <summary>
        /// 当前选择的楼层
        /// </summary>
        public int CurSelectedFloorIndex = 0;

        /// <summary>
        /// 选择房间
        /// </summary>
        public int CurSlectedRoomIndex = 0;

        /// <summary>
        ///  用来记录控制钮
        /// </summary>
        public int ControCount = 0;

        /// <summary>
        /// The host form that is set, ProjectTmp or ProjectDetailTmp, picks the path each handler
        /// takes. With ProjectTmp, grid row i stands for device i in the device list of the zone,
        /// floor and room selected on that form.
        /// </summary>
        FrmNewProject ProjectTmp;
        /// <summary>
        /// Set only by the FrmProjectDetail constructor. The name edit and delete paths use this
        /// form's selected zone, floor and room, and the name edit finds the device by its DIndex
        /// cell rather than by row position.
        /// </summary>
        FrmProjectDetail ProjectDetailTmp;
        /// <summary>
        /// Spin box laid over a Button count cell to edit it, since that column is read-only.
        /// UserProjectTable_Load replaces this first instance with a new one, and only the new one
        /// gets the handlers and is added to the grid.
        /// </summary>
        NumericUpDown numButtonCount = new NumericUpDown();
        // The row numButtonCount was opened on (dgvTable_CellClick).
        int intButtonCountRow = 0;


        /// <summary>
        /// Column positions in dgvTable, which must equal the order of the Columns.AddRange call in
        /// InitializeComponent. Column 0 is the Index column that the rows-added and rows-removed
        /// handlers number from 1. These three hold the zone, floor and room names.
        /// </summary>
        public int ZoneIndex = 1;
        public int FloorIndex = 2;
        public int RoomIndex = 3;

        /// <summary>
        /// Device columns 4 to 21. TypeIndex is the Device type column and ChooseDeviceIndex is the
        /// button column handled in dgvTable_CellContentClick. DIndexIndex is the column whose
        /// value is compared with DeviceForProject.CurDIndex when rows are matched to devices by
        /// DIndex rather than by position.
        /// </summary>
        public int TypeIndex = 4;
        public int ChooseDeviceIndex = 5;
        public int DescriptionIndex = 6;
        public int SubnetIDIndex = 7;
        public int DeviceIDIndex = 8;
        public int ChannelIndex = 9;
        public int NameIndex = 10;
        public int DeviceTypeIndex = 11;
        public int DIndexIndex = 12;
        public int DeviceModelIndex = 13;
        public int DeviceDescripIndex = 14;
        public int AppControlTypeIndex = 15;
        public int BigTypeIndex = 16;
        public int SmallTypeIndex = 17;
        /// <summary>
        /// Offline control type column. Its text is compared with values read from the
        /// OFFlineControlType section of CsConst.mstrINIDefault to decide which extra columns and
        /// which inline control a row gets.
        /// </summary>
        public int OFFlineControlTypeIndex = 18;
        public int CountIndex = 19;
        /// <summary>
        /// The Status column holds the value shown by the row's inline control, which
        /// temp_TextChanged writes. ControlIndex is the column that the inline controls are passed
        /// to RENVETOSysPF.addcontrols for.
        /// </summary>
        public int StateIndex = 20;
        public int ControlIndex = 21;

        /// <summary>
        /// Hidden columns holding the zone, floor and room indexes of a row's device. The Status
        /// edit path parses them to find the room, and rows added with these cells empty get "0".
        /// </summary>
        public int intZoneIndex = 22;
        public int intFloorIndex = 23;
        public int intRoomIndex = 24;
        
        /// <summary>
        /// Power(W) and Button count columns, shown when a row's offline control type calls for
        /// them. The cells of other rows get CsConst.mstrInvalid and are made read-only.
        /// </summary>
        public int intPowerSizeIndex = 25;
        public int intButtonCountIndex = 26;
        /// <summary>
        /// True while the paste builds rows, so dgvTable_CellValueChanged returns at once instead
        /// of writing the defaults set in dgvTable_RowsAdded back to the device list.
        /// </summary>
        public bool isAddRows = false;

        /// <summary>
        /// When true, a changed Status cell is written to the matching device's bytState and to the
        /// row's inline control. Only the bool constructor sets it here.
        /// </summary>
        public bool isEditState = false;
        /// <summary>
        /// When true and neither host form is set, a changed Name cell goes to the Remark of the
        /// scene at the same position in CsConst.myGloableSceneList. No constructor sets it, so a
        /// caller must.
        /// </summary>
        public bool isEditScene = false;
        public UserProjectTable()
        {
            InitializeComponent();
        }

        public UserProjectTable(bool iseditstate)
        {
            InitializeComponent();
            isEditState = iseditstate;
        }

        /// <summary>
        /// Shows or hides the Floor and Room name columns, which the designer leaves hidden. No
        /// host form is set, so edits reach the model only through the scene or state paths, and
        /// only when a caller sets those flags.
        /// </summary>
        public UserProjectTable(bool showFloor, bool showRoom)
        {
            InitializeComponent();
            this.clFloor.Visible = showFloor;
            this.clRoom.Visible = showRoom;

        }
        /// <summary>
        /// Table for the new-project form. In this file only this constructor attaches the context
        /// menu, so the paste and delete-selected items are reached on this table.
        /// </summary>
        public UserProjectTable(FrmNewProject temp)
        {
            InitializeComponent();
            ProjectTmp = temp;
            //右键菜单
            this.dgvTable.ContextMenuStrip = cms;
        }

        /// <summary>
        /// Table for the project-detail form. Name edits match devices by DIndex, and deleting
        /// removes grid rows only; no context menu is attached here.
        /// </summary>
        public UserProjectTable(FrmProjectDetail temp)
        {
            InitializeComponent();
            ProjectDetailTmp = temp;
        }

        /// <summary>
        /// Builds the button-count spin box: range 0 to 60, digit-only typing, Ctrl+V and Ctrl+C in
        /// KeyUp, and ValueChanged writing back to the grid. It is a child of dgvTable so it can be
        /// laid over a cell, and it stays hidden until a Button count cell is clicked.
        /// LoadControlsText runs after the box exists.
        /// </summary>
        private void UserProjectTable_Load(object sender, EventArgs e)
        {
            numButtonCount = new NumericUpDown();
            numButtonCount.Font = new System.Drawing.Font("Calibri", 14F);
            numButtonCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numButtonCount.Minimum = 0;
            numButtonCount.Maximum = 60;
            numButtonCount.KeyPress += new KeyPressEventHandler(numButtonCount_KeyPress);
            numButtonCount.KeyUp += new KeyEventHandler(numButtonCount_KeyUp);
            numButtonCount.ValueChanged += new EventHandler(numButtonCount_ValueChanged);
            this.dgvTable.Controls.Add(numButtonCount);
            numButtonCount.Visible = false;

            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        /// <summary>
        /// Writes the spin box's value into the Button count cell of the row it was opened on. That
        /// write raises dgvTable_CellValueChanged, which copies the value to the selected rows and
        /// stores it as the device's bytPanelKeyCount.
        /// </summary>
        void numButtonCount_ValueChanged(object sender, EventArgs e)
        {
            //更新Match的表格
            try
            {
                // dgvTable_CellClick sets the value while the box is still hidden, so loading a
                // cell's value into the box is not written back as an edit.
                if (numButtonCount.Visible)
                {
                    // The value goes to the box's row. Enter moves the grid's current row and
                    // selection on before the box gives its value (when it is left): selected rows
                    // without the box's row take no copy of it (dgvTable_CellValueChanged).
                    if (!this.dgvTable.Rows[intButtonCountRow].Selected) this.dgvTable.ClearSelection();
                    // Stored as text because the grid cells hold strings; a value of 12 becomes
                    // "12".
                    this.dgvTable.Rows[intButtonCountRow].Cells[intButtonCountIndex].Value = "" + numButtonCount.Value;
                }
            }
            catch { }
        }
        /// <summary>
        /// Clipboard keys for the spin box. Ctrl+V takes clipboard text that parses as a whole
        /// number inside Minimum..Maximum: with 0..60, "12" sets 12, "75" is ignored, and "abc"
        /// throws in Convert.ToInt32 and is caught. Ctrl+C puts the current value on the clipboard
        /// as text.
        /// </summary>
        void numButtonCount_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == (Keys.V | Keys.Control))
                {//CTRL+V
                    if (Clipboard.ContainsText())
                    {
                        try
                        {
                            int Value = Convert.ToInt32(Clipboard.GetText());
                            if (((NumericUpDown)sender).Minimum <= Value && Value <= ((NumericUpDown)sender).Maximum)
                                ((NumericUpDown)sender).Value = Value;
                        }
                        catch (Exception)
                        {
                            //不是数字不支持删除
                            e.Handled = true;
                        }
                    }
                }
                else if (e.KeyData == (Keys.C | Keys.Control))
                {//Ctrl+c
                    Clipboard.SetDataObject(((NumericUpDown)sender).Value.ToString());
                }
            }
            catch { }
        }
        /// <summary>
        /// Lets through only digits and backspace (char 8), so a sign, a decimal point or letters
        /// cannot be typed. Clipboard text comes in through numButtonCount_KeyUp instead.
        /// </summary>
        void numButtonCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Passes each inline SingleChn2 and userSwitch in the grid, with its own RowIndex, to
        /// RENVETOSysPF.addcontrols for the Control column after a resize. The row handlers also
        /// call it directly with null arguments, which are not read.
        /// </summary>
        public void dgvTable_SizeChanged(object sender, System.EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvTable.Controls.Count; i++)
                {
                    if (dgvTable.Controls[i] is SingleChn2)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (((SingleChn2)dgvTable.Controls[i]).RowIndex), dgvTable.Controls[i], dgvTable, 5, 1);

                    }
                    else if (dgvTable.Controls[i] is userSwitch)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (((userSwitch)dgvTable.Controls[i]).RowIndex), dgvTable.Controls[i], dgvTable, 5, 1);

                    }

                }
            }
            catch (Exception ee)
            {
                Debug.WriteLine(ee.ToString());
            }
        }
        /// <summary>
        /// Pastes tab-separated clipboard text as new rows of the room selected on the new-project
        /// form, creating one DeviceForProject per pasted line. Nothing happens without that host
        /// form, when CheckChooseRoom returns false, or when the clipboard has no text.
        /// </summary>
        private void improtFromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This flag keeps CellValueChanged from writing back to the device list while rows
                // are being built. It is cleared in finally, so neither an exception nor an early
                // return can leave it set.
                isAddRows = true;
                if (ProjectTmp != null)
                {
                    if (ProjectTmp.CheckChooseRoom() == false)
                    {
                        return;
                    }
                    string strClipboard = Clipboard.GetText();
                    if (string.IsNullOrEmpty(strClipboard))
                    {
                        return;
                    }
                    // Rows are counted by newlines and columns by tabs, and the tab count is
                    // divided by the row count, so every line is taken to have the same number of
                    // cells. Example: "a\tb\r\nc\td\r\n" has 2 tabs and 2 newlines. The trailing
                    // newline brings Rowcount down to 1, so there are 2 rows and columncount is
                    // 2/2 = 1, giving a 2 by 2 array.
                    int columncount = 0;
                    int Rowcount = 0;
                    for (int i = 0; i < strClipboard.Length; i++)
                    {
                        if (strClipboard.Substring(i, 1) == "\t")
                        {
                            columncount++;
                        }
                        if (strClipboard.Substring(i, 1) == "\n")
                        {
                            Rowcount++;
                        }
                    }

                    // A trailing newline ends the last line rather than starting an empty one, so
                    // it is not counted as a row.
                    if (strClipboard.Substring(strClipboard.Length - 1, 1) == "\n")
                    {
                        Rowcount--;
                    }
                    columncount = columncount / (Rowcount + 1);

                    object[,] strValue = new object[Rowcount + 1, columncount + 1];

                    string subStr = "";
                    // Each line is cut from the front of strClipboard. Each cell before the last
                    // is taken up to the next tab and then removed. The last cell runs up to the
                    // first carriage return, or to the end when none is left, and the line is then
                    // dropped through its newline. In the example, row 0 gives "a" then "b",
                    // leaving "c\td\r\n" for row 1.
                    for (int i = 0; i < Rowcount + 1; i++)
                    {
                        for (int j = 0; j < columncount + 1; j++)
                        {

                            if (j == columncount && strClipboard.IndexOf("\r") != -1)
                            {
                                subStr = strClipboard.Substring(0, strClipboard.IndexOf("\r"));
                            }
                            if ((j == columncount) && (strClipboard.IndexOf("\r") == -1))
                            {
                                subStr = strClipboard.Substring(0);
                            }
                            if (j != columncount)
                            {
                                subStr = strClipboard.Substring(0, strClipboard.IndexOf("\t"));
                                strClipboard = strClipboard.Substring(strClipboard.IndexOf("\t") + 1);
                            }
                            strValue[i, j] = subStr;
                        }
                        //不是最后一行需要替换截取
                        strClipboard = strClipboard.Substring(strClipboard.IndexOf("\n") + 1);

                    }

                    // Appends one grid row and one device per pasted line, in the same order at
                    // the end of both, so row positions and list positions stay in step. Only
                    // column 0 of the pasted cells is used, as the device name.
                    for (int i = 0; i < Rowcount + 1; i++)
                    {
                        var mydevice = new DeviceForProject();
                        /**********需要在表格上面增加一行******************/
                        mydevice.strName = strValue[i, 0].ToString();
                        

                        // Values for the first 19 columns in grid order. They are: a blank Index
                        // (RowsAdded numbers it); the zone, floor and room names; the pasted text
                        // in the Device type column; a text from CsConst.mstrINIDefault for the
                        // Choose device column; and the new device's fields. Last come a blank app
                        // control type, "0" for big and small type, and a blank offline type,
                        // which RowsAdded fills. Later columns start null.
                        object[] objNewRows ={ "", CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].strZoneName,
                                   CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].strFloorName,
                                   CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].strRoomName, 
                                   strValue[i, 0].ToString(),
                                   CsConst.mstrINIDefault.IniReadValue("public", "99315", ""),
                                   mydevice.strDescription,
                                   mydevice.SubnetID.ToString(),
                                   mydevice.DeviceID.ToString(),
                                   mydevice.Channel.ToString(),
                                   mydevice.strName,
                                   mydevice.DeviceType.ToString(), mydevice.CurDIndex.ToString(),
                                   mydevice.strModel,
                                   mydevice.strDescription,
                                   "", "0", "0", ""};

                        // Rows.Add raises dgvTable_RowsAdded for this row before the device is
                        // added to the list below; isAddRows keeps that handler's cell writes out
                        // of the model.
                        this.dgvTable.Rows.Add(objNewRows);
                        CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList.Add(mydevice);
                    }
                    // The host form's CheckList runs once, after all pasted rows are added.
                    ProjectTmp.CheckList();
                }
            }
            catch { }
            finally { isAddRows = false; }
        }

        /// <summary>
        /// Handles the Choose device button column when the table is hosted by the new-project
        /// form. It shows UserChooseDevice for the clicked row in a modal FrmBorder. Then, for a
        /// device with more than one channel, it opens the channel allocation dialog and lists the
        /// selected room again.
        /// </summary>
        private void dgvTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == this.ChooseDeviceIndex)
                {
                    if (ProjectTmp != null)
                    {
                        UserChooseDevice ucd = new UserChooseDevice(this.ProjectTmp, e.RowIndex);

                        ucd.Dock = DockStyle.Fill;
                        FrmBorder fmb = new FrmBorder(ucd);
                        RENVETOSysPF.AutoScale(fmb);
                        fmb.ShowDialog();

                        // 分配回路: the chosen device's channels not used yet in the project go to
                        // rooms of the zone (FrmallocateChannel lists CsConst.strListAll, one
                        // "channel-name" per channel, and adds a device for each channel dropped
                        // into a room); the room shown is listed again.
                        DeviceForProject tmpDevice = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[e.RowIndex];
                        // The channel count comes from the device type. A type of 0 or a single
                        // channel skips the allocation dialog and the room refresh.
                        int intChannels = DeviceTypeList.GetMaxValueFromPublicModeGroup(tmpDevice.DeviceType);
                        if (tmpDevice.DeviceType != 0 && intChannels > 1)
                        {
                            // Channels already taken by devices with the same DeviceType and
                            // DeviceDataIndex anywhere in the project, across every zone, floor
                            // and room.
                            List<int> usedChannels = CsConst.myZoneList.SelectMany(z => z.FloorList).SelectMany(f => f.RoomList).SelectMany(r => r.myDeviceList)
                                .Where(d => d.DeviceType == tmpDevice.DeviceType && d.DeviceDataIndex == tmpDevice.DeviceDataIndex).Select(d => d.Channel).ToList();
                            // One entry per channel, numbered from 1: for a device named "A" with
                            // 3 channels the list is "1-A 1", "2-A 2", "3-A 3".
                            CsConst.strListAll = Enumerable.Range(1, intChannels).Select(i => i + "-" + tmpDevice.strName + " " + i).ToList();
                            new FrmallocateChannel(ProjectTmp, intChannels, usedChannels, tmpDevice.DeviceDataIndex, tmpDevice.DeviceType, tmpDevice.strDeviceType).ShowDialog();
                            // Finds the selected floor and its clicked room on the form. If either
                            // is missing, the room is not listed again but CheckList still runs.
                            // After Roomtemp_UserControlClick, isClicked and the yellow highlight
                            // are set on the room again.
                            UserFloor floor = ProjectTmp.pnlFloor2.Controls.OfType<UserFloor>().FirstOrDefault(f => f.isSelected);
                            UserZoneItem room = floor == null ? null : floor.pnlRoom2.Controls.OfType<UserZoneItem>().FirstOrDefault(r => r.isClicked);
                            if (room != null)
                            {
                                floor.Roomtemp_UserControlClick(room, EventArgs.Empty);
                                room.isClicked = true;
                                room.setYellowColor();
                            }
                            ProjectTmp.CheckList();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes one edited cell back to the model. It returns while isAddRows is set or for
        /// header indexes, and it turns a null value into an empty string. It then copies the value
        /// to the selected rows and picks the write-back by column. The body sits in one try with
        /// an empty catch, so a failed parse or an index outside a device list stops the write
        /// without notice.
        /// </summary>
        private void dgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                if (isAddRows)
                {
                    return;
                }

                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }
                // Setting the empty string raises this handler again for the same cell, which then
                // finds a non-null value and goes on; the later steps call ToString on the value.
                if (dgvTable[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    dgvTable[e.ColumnIndex, e.RowIndex].Value = "";
                }
                // Multi-row edit: the value goes to the same column of every selected row, so
                // editing one row of a selection edits all of them. Offline control type values go
                // only to selected rows whose Device type id cell is 0. A type cell that does not
                // parse throws and ends the handler.
                for (int i = 0; i < dgvTable.SelectedRows.Count; i++)
                {//多选修改
                    if (e.ColumnIndex != OFFlineControlTypeIndex)
                    {//线下码
                        dgvTable.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvTable[e.ColumnIndex, e.RowIndex].Value;
                    }
                    else
                    {//只能同类修改线下码
                        if (Convert.ToInt32(dgvTable.SelectedRows[i].Cells[DeviceTypeIndex].Value.ToString()) == 0)
                        {
                            dgvTable.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvTable[e.ColumnIndex, e.RowIndex].Value;
                        }

                    }

                }
                // Only the edited row, e.RowIndex, is written back below. Another selected row
                // gets its own write-back when the copy changes its cell and raises this handler
                // for that row.
                if (e.ColumnIndex == this.TypeIndex)
                {
                    if (ProjectTmp != null)
                    {
                        // The device type text goes to strDeviceType of the device at the same
                        // position in the current room's list.
                        CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[e.RowIndex].strDeviceType = this.dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString();
                    }
                }
                else
                {
                    // Name edits. The project-detail host is checked first and matches the device
                    // by DIndex. The new-project host uses the row position, and the scene table
                    // uses the scene at the row position.
                    if (e.ColumnIndex == this.NameIndex)
                    {
                        int DIndex;
                        if (ProjectDetailTmp != null)
                        {
                            // The DIndex cell must parse as an integer. The search stops at the
                            // first device with that CurDIndex, and if none matches the name is
                            // not stored.
                            DIndex = Convert.ToInt32(dgvTable[DIndexIndex, e.RowIndex].Value.ToString());
                            for (int i = 0; i < CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].RoomList[ProjectDetailTmp.CurSlectedRoomIndex].myDeviceList.Count; i++)
                            {
                                DeviceForProject mDDp = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].RoomList[ProjectDetailTmp.CurSlectedRoomIndex].myDeviceList[i];
                                if (mDDp.CurDIndex == DIndex)
                                {
                                    //controltext不能返回到数据表中告示
                                    mDDp.strName = dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString();
                                    
                                    break;
                                }
                            }
                        }
                        else if (ProjectTmp != null)
                        {

                            CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[e.RowIndex].strName = dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString();
                        }
                        else if (this.isEditScene)
                        {
                            CsConst.myGloableSceneList[e.RowIndex].Remark = dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString();
                        }
                    }
                    else if (e.ColumnIndex == this.OFFlineControlTypeIndex)
                    {
                        // Offline control type edits, for the new-project host only. The types
                        // read under keys 00000 and 00001 show Power(W) and make the row's power
                        // cell editable, filled with the device's strProperties; any other type
                        // sets that cell read-only to CsConst.mstrInvalid. The type under key
                        // 00008 likewise shows Button count filled with bytPanelKeyCount. Each of
                        // these cell writes raises this handler again through the power or
                        // button-count branch below, which stores the written text on the device.
                        if (ProjectTmp != null)
                        {
                            if (dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00000", ""))
                            {
                                if (!dgvTable.Columns[intPowerSizeIndex].Visible)
                                    this.dgvTable.Columns[intPowerSizeIndex].Visible = true;
                                this.dgvTable[intPowerSizeIndex, e.RowIndex].ReadOnly = false;

                                dgvTable[intPowerSizeIndex, e.RowIndex].Value = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[e.RowIndex].strProperties;
                            }
                            else if (dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00001", ""))
                            {
                                if (!dgvTable.Columns[intPowerSizeIndex].Visible)
                                    this.dgvTable.Columns[intPowerSizeIndex].Visible = true;
                                this.dgvTable[intPowerSizeIndex, e.RowIndex].ReadOnly = false;
                                dgvTable[intPowerSizeIndex, e.RowIndex].Value = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[e.RowIndex].strProperties;
                            }
                            else
                            {//其他
                     
                                this.dgvTable[intPowerSizeIndex, e.RowIndex].ReadOnly = true;

                                dgvTable[intPowerSizeIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                            }
                            if (dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00008", ""))
                            {
                                if (!dgvTable.Columns[intButtonCountIndex].Visible)
                                    this.dgvTable.Columns[intButtonCountIndex].Visible = true;
                               

                                dgvTable[intButtonCountIndex, e.RowIndex].Value = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[e.RowIndex].bytPanelKeyCount + "";
                            }
                            else
                            {//其他
                                this.dgvTable[intButtonCountIndex, e.RowIndex].ReadOnly = true;
                                dgvTable[intButtonCountIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                            }
                            // The type text is stored as strControlType only after the dependent
                            // cells are set, and then the host form's CheckList runs.
                            CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[e.RowIndex].strControlType = dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString();
                            ProjectTmp.CheckList();
                        }
                    }
                    else if (e.ColumnIndex == this.StateIndex)
                    {
                        // Status edits when isEditState is set. The row's hidden zone, floor and
                        // room index cells locate the room. The device with the row's DIndex gets
                        // the parsed state in bytState, and the inline control on the same row
                        // shows the new text.
                        if (isEditState)
                        {
                            int DIndex = Convert.ToInt32(dgvTable[DIndexIndex, e.RowIndex].Value.ToString());
                            
                            // These public fields are overwritten on each Status edit with the
                            // row's own zone, floor and room, not the host form's selection.
                            CurSelectedZoneIndex = Convert.ToInt32(dgvTable[this.intZoneIndex, e.RowIndex].Value.ToString());
                            CurSelectedFloorIndex = Convert.ToInt32(dgvTable[this.intFloorIndex, e.RowIndex].Value.ToString());
                            CurSlectedRoomIndex = Convert.ToInt32(dgvTable[this.intRoomIndex, e.RowIndex].Value.ToString());
                            for (int i = 0; i < CsConst.myZoneList[CurSelectedZoneIndex].FloorList[CurSelectedFloorIndex].RoomList[CurSlectedRoomIndex].myDeviceList.Count; i++)
                            {
                                DeviceForProject mDDp = CsConst.myZoneList[CurSelectedZoneIndex].FloorList[CurSelectedFloorIndex].RoomList[CurSlectedRoomIndex].myDeviceList[i];
                                if (mDDp.CurDIndex == DIndex)
                                {
                                    // Read from the Status cell, which is the edited cell itself;
                                    // it is the text the inline control is given below.
                                    string strValue = dgvTable[StateIndex, e.RowIndex].Value.ToString();
                                    //controltext不能返回到数据表中告示
                                    mDDp.bytState = Convert.ToInt32(dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString());



                                    // Looks for the inline control whose RowIndex is the edited
                                    // row; only the first one found is updated.
                                    for (int j = 0; j < this.dgvTable.Controls.Count; j++)
                                    {
                                        if (this.dgvTable.Controls[j] is userSwitch)
                                        {
                                            if ((this.dgvTable.Controls[j] as userSwitch).RowIndex == e.RowIndex)
                                            {
                                                (this.dgvTable.Controls[j] as userSwitch).UserControlText = strValue;
                                                break;
                                            }
                                        }
                                        else if (this.dgvTable.Controls[j] is SingleChn2)
                                        {
                                            if ((this.dgvTable.Controls[j] as SingleChn2).RowIndex == e.RowIndex)
                                            {
                                                (this.dgvTable.Controls[j] as SingleChn2).UserControlText = strValue;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else if (e.ColumnIndex == this.intPowerSizeIndex)
                    {
                        // The power text is stored as strProperties of the device at the row
                        // position, without parsing.
                        if (ProjectTmp != null)
                        {
                            CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[e.RowIndex].strProperties = dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString();
                        }
                    }
                    else if (e.ColumnIndex == this.intButtonCountIndex)
                    {
                        // The button count text goes through HDLPF.IsNumStringMode with bounds 0
                        // and 255, then Convert.ToByte, into bytPanelKeyCount. A result that does
                        // not convert throws into the empty catch, and the old count stays.
                        if (ProjectTmp != null)
                        {
                            CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[e.RowIndex].bytPanelKeyCount = Convert.ToByte(HDLPF.IsNumStringMode(dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255));
                        }
                    }
                }
            }
            catch { }


        }

        /// <summary>
        /// Called when an inline SingleChn2 or userSwitch changes its text. The text goes into the
        /// Status cell of the control's RowIndex, which raises dgvTable_CellValueChanged for the
        /// Status column. On failure the text and row are written to the debug output.
        /// </summary>
        void temp_TextChanged(object sender, EventArgs e)
        {
            int RowIndex = 0;
            string strValue="";
            try
            {
                if (sender is userSwitch)
                {
                    RowIndex = (sender as userSwitch).RowIndex;
                    strValue = (sender as userSwitch).UserControlText.ToString();
                }
                else if (sender is SingleChn2)
                {
                    RowIndex = (sender as SingleChn2).RowIndex;
                    strValue = (sender as SingleChn2).UserControlText.ToString();
                }
                dgvTable[StateIndex, RowIndex].Value = strValue;
            }
            catch (Exception ee)
            {
                Debug.WriteLine(strValue.ToString() + "-" + RowIndex.ToString());
                Debug.WriteLine(ee.ToString());
            }

        }

     


        /// <summary>
        /// Commits the edit as soon as the current cell turns dirty, so CellValueChanged fires
        /// while the cell is being edited instead of when it is left. With EditOnEnter this keeps
        /// the multi-row copy and the write-back in step with each change.
        /// </summary>
        private void dgvTable_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            this.dgvTable.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Returns the indexes of the selected rows in ascending order. It returns null when the
        /// grid has no rows, and an empty list when there are rows but none is selected.
        /// </summary>
        public List<int> FindSelectRows()
        {
            if (this.dgvTable.RowCount > 0)
            {
                List<int> srin = new List<int>();
                for (int i = 0; i < this.dgvTable.RowCount; i++)
                {
                    if (this.dgvTable.Rows[i].Selected)
                    {
                        srin.Add(i);
                    }
                }
                return srin;
            }
            return null;
        }
        /// <summary>
        /// Deletes the selected rows. Indexes come in ascending order and are removed from the last
        /// one back, so a removal never shifts a row still to go: with rows 1 and 3 selected, row 3
        /// goes first, then row 1. Without a host form nothing is removed.
        /// </summary>
        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> srin = FindSelectRows();
                if (srin == null || srin.Count == 0)
                    return;
                if (ProjectTmp != null)
                {
                    for (int i = srin.Count - 1; i >= 0; i--)//从后到前删除
                    {
                        // RemoveAt raises dgvTable_RowsRemoved, which renumbers the Index column
                        // and drops or shifts the inline controls.
                        this.dgvTable.Rows.RemoveAt(srin[i]);
                        // For the new-project host the device at the same position is removed too,
                        // keeping the list aligned with the remaining rows.
                        DeviceForProject mDDp = CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList[srin[i]];
                        CsConst.myZoneList[ProjectTmp.CurSelectedZoneIndex].FloorList[ProjectTmp.CurSelectedFloorIndex].RoomList[ProjectTmp.CurSlectedRoomIndex].myDeviceList.Remove(mDDp);
                        mDDp = null;
                    }
                    ProjectTmp.CheckList();
                }
                else if (ProjectDetailTmp != null)
                {
                    // For the project-detail host only the grid rows are removed; the device list
                    // is not changed here.
                    for (int i = srin.Count - 1; i >= 0; i--)//从后到前删除
                    {
                        this.dgvTable.Rows.RemoveAt(srin[i]);
                        DeviceForProject mDDp = CsConst.myZoneList[ProjectDetailTmp.CurSelectedZoneIndex].FloorList[ProjectDetailTmp.CurSelectedFloorIndex].RoomList[ProjectDetailTmp.CurSlectedRoomIndex].myDeviceList[srin[i]];
                        mDDp = null;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Sets up only the row at e.RowIndex. It numbers the row, fills empty Status, Control and
        /// index cells, and sets which extra columns apply. It also picks a default offline control
        /// type from the device type, fills the app control type and, when the Control column is
        /// visible, creates the row's inline control. Every step sits in one try with an empty
        /// catch, so a null cell read with ToString stops the remaining steps for that row.
        /// </summary>
        private void dgvTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // The spin box is hidden because a new row can move the cell it was laid over.
                numButtonCount.Visible = false;
                // Shows Power(W) for the offline types under keys 00000 and 00001 and Button count
                // for the one under key 00008. This method only ever turns these columns on.
                if (ProjectTmp != null)
                {
                    if (dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00000", "")
                        || dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00001", ""))
                    {
                        if (!dgvTable.Columns[intPowerSizeIndex].Visible)
                            this.dgvTable.Columns[intPowerSizeIndex].Visible = true;
                    }
                    else if (dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00008", ""))
                    {
                        if (!dgvTable.Columns[intButtonCountIndex].Visible)
                            this.dgvTable.Columns[intButtonCountIndex].Visible = true;
                    }
                }
                // The Index column shows the position from 1, so row 0 shows "1".
                dgvTable[0, e.RowIndex].Value = (e.RowIndex + 1).ToString();
                // The Device type id cell must parse as an integer. The small and big types go
                // through HDLPF.IsNumStringMode with bounds 0 and 255 before they are parsed.
                int DevType = Convert.ToInt32(dgvTable[this.DeviceTypeIndex, e.RowIndex].Value.ToString());
                string small = HDLPF.IsNumStringMode(dgvTable[this.SmallTypeIndex, e.RowIndex].Value.ToString(), 0, 255);
                string big = HDLPF.IsNumStringMode(dgvTable[this.BigTypeIndex, e.RowIndex].Value.ToString(), 0, 255);

                int iSmallType = Convert.ToInt32(small);
                int iBigType = Convert.ToInt32(big);




                //初始化所有的值
                if (dgvTable[this.StateIndex, e.RowIndex].Value == null || dgvTable[this.StateIndex, e.RowIndex].Value.ToString() == "")
                    dgvTable[this.StateIndex, e.RowIndex].Value = "N/A";
                // With the Status check above, empty Status and Control cells get "N/A" and empty
                // zone, floor and room index cells get "0", so later reads can call ToString and
                // Convert.ToInt32 on them.
                if (dgvTable[this.ControlIndex, e.RowIndex].Value == null || dgvTable[this.ControlIndex, e.RowIndex].Value.ToString() == "")
                    dgvTable[this.ControlIndex, e.RowIndex].Value = "N/A";
                if (dgvTable[this.intZoneIndex, e.RowIndex].Value == null || dgvTable[this.intZoneIndex, e.RowIndex].Value.ToString() == "")
                    dgvTable[this.intZoneIndex, e.RowIndex].Value = "0";
                if (dgvTable[this.intFloorIndex, e.RowIndex].Value == null || dgvTable[this.intFloorIndex, e.RowIndex].Value.ToString() == "")
                    dgvTable[this.intFloorIndex, e.RowIndex].Value = "0";
                if (dgvTable[this.intRoomIndex, e.RowIndex].Value == null || dgvTable[this.intRoomIndex, e.RowIndex].Value.ToString() == "")
                    dgvTable[this.intRoomIndex, e.RowIndex].Value = "0";
                // Only when the offline column is shown. A row whose type is not one of the two
                // power types gets CsConst.mstrInvalid in a read-only power cell. A row whose type
                // is not the button-count type gets the same in its button count cell. A blank
                // type matches neither, so both cells become invalid.
                if (this.dgvTable.Columns[OFFlineControlTypeIndex].Visible)
                {
                    if (dgvTable[OFFlineControlTypeIndex, e.RowIndex].Value != null
                        && dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value.ToString() != CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00000", "")
                        && dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value.ToString() != CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00001", ""))
                    {
                        dgvTable[intPowerSizeIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                        this.dgvTable[intPowerSizeIndex, e.RowIndex].ReadOnly = true;
                    }
                    if (dgvTable[OFFlineControlTypeIndex, e.RowIndex].Value != null
                        && dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value.ToString() != CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00008", ""))
                    {
                        dgvTable[intButtonCountIndex, e.RowIndex].Value = CsConst.mstrInvalid;
                        this.dgvTable[intButtonCountIndex, e.RowIndex].ReadOnly = true;
                    }
                }

                // Device type 0 means no device is chosen: the model, choose-device and both
                // description cells show "N/A", and a blank offline type becomes "N/A" too.
                if (DevType == 0)
                {//没有选择设备类型则对于设备的 其他信息置位空
                    dgvTable[this.DeviceModelIndex, e.RowIndex].Value = "N/A";
                    dgvTable[this.ChooseDeviceIndex, e.RowIndex].Value = "N/A";
                    dgvTable[this.DescriptionIndex, e.RowIndex].Value = "N/A";
                    dgvTable[this.DeviceDescripIndex, e.RowIndex].Value = "N/A";
                    if (dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value == null || dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value.ToString() == "")
                        dgvTable[OFFlineControlTypeIndex, e.RowIndex].Value = "N/A";

                }
                else
                {
                    // A device whose type is in none of these families and whose big type is 0
                    // gets "N/A" as its channel, and the check below then makes the Channel cell
                    // read-only.
                    if (!(DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(DevType) || RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(DevType)
                        || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(DevType) || CurtainDeviceType.NormalCurtainG1DeviceType.Contains(DevType) || FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(DevType)
                        || MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(DevType) || FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(DevType) || SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(DevType))
                        && iBigType == 0)
                    {
                        dgvTable[this.ChannelIndex, e.RowIndex].Value = "N/A";
                    }
                    string Channel = dgvTable[ChannelIndex, e.RowIndex].Value.ToString();

                    if (Channel == "N/A")
                    {
                        dgvTable[ChannelIndex, e.RowIndex].ReadOnly = true;
                    }
                    // Only a blank offline type gets a default, so a type already in the row is
                    // kept. The device type is checked against the families in order, and the
                    // first match gives a number from 0 to 18; no match gives 0xffff.
                    if (dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value == null || dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value.ToString() == "")
                    {
                        int OffControlIndex = 0xffff;
                        // Dimmers, and DMX types that have a sequence per area, get 0. Other DMX
                        // types get 2, because the sequence types are excluded from that branch.
                        // Relays get 1. Keys 00000 and 00001 are the two for which the power cell
                        // is opened.
                        if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(DevType) || DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(DevType))
                        {
                            OffControlIndex = 0;
                        }
                        else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(DevType))
                        {
                            OffControlIndex = 1;
                        }
                        else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(DevType)
                          && !DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(DevType))
                        {
                            OffControlIndex = 2;
                        }
                        else if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(DevType))
                        {
                            // Curtain modules get 3, and the inline control made for that key
                            // depends on the curtain family.
                            OffControlIndex = 3;
                        }
                        else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(DevType))
                        {
                            OffControlIndex = 4;
                        }
                        else if (MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(DevType))
                        {
                            OffControlIndex = 5;
                        }
                        else if (FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(DevType))
                        {
                            OffControlIndex = 6;
                        }
                        else if (SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(DevType))
                        {
                            OffControlIndex = 7;
                        }
                        else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(DevType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DevType)
                            || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DevType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(DevType))
                        {
                            OffControlIndex = 8;
                        }
                        else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(DevType))
                        {
                            OffControlIndex = 9;
                        }
                        else if (Twelvein1DeviceTypeList.RENVETO12in1DeviceType.Contains(DevType) || Sevenin1DeviceTypeList.RENVETO7in1DeviceType.Contains(DevType)
                            || Eightin1DeviceTypeList.RENVETO8in1DeviceType.Contains(DevType) || MiniSenserDeviceTypeList.SensorsDeviceTypeList.Contains(DevType) || MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(DevType)
                            || MSPUSenserDeviceTypeList.SensorsDeviceTypeList.Contains(DevType) || MSPUBRFDeviceTypeList.RENVETONormalWirelessSensorDeviceTypeList.Contains(DevType) || WindRainSensorDeviceTypeList.RENVETOWindRainSensorDeviceType.Contains(DevType))
                        {
                            OffControlIndex = 10;
                        }
                        else if (IrModuleDeviceTypeList.HDOldIrModuleDeviceTypeLists.Contains(DevType)
                            || IrModuleDeviceTypeList.HDNewIrModuleDeviceTypeLists.Contains(DevType))
                        {
                            OffControlIndex = 11;
                        }
                        else if (HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(DevType))
                        {
                            OffControlIndex = 12;
                        }
                        else if (Rs232DeviceTypeList.RENVETORs232DeviceType.Contains(DevType))
                        {
                            OffControlIndex = 13;
                        }
                        else if (CoolMasterDeviceTypeList.CLModuleWithNet.Contains(DevType) || CoolMasterDeviceTypeList.CLModuleNormal232.Contains(DevType))
                        {
                            OffControlIndex = 14;
                        }
                        else if (EIBDeviceTypeList.HDLEIBDeviceTypeList.Contains(DevType))
                        {
                            OffControlIndex = 15;
                        }
                        else if (MHICDeviceTypeList.RENVETOCardReaderDeviceType.Contains(DevType))
                        {
                            OffControlIndex = 16;
                        }
                        else if (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(DevType))
                        {
                            OffControlIndex = 17;
                        }
                        else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DevType) || HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DevType) || NewBusRCUDeviceType.RenvetoNewBusRCUDeviceType.Contains(DevType))
                        {
                            OffControlIndex = 18;
                        }
                        else
                        {
                            OffControlIndex = 0xffff;
                        }

                        // The number is formatted to five digits as the key: 3 gives "00003", 18
                        // gives "00018", and 0xffff gives "65535". The text read under that key is
                        // stored as the row's type, and the later checks compare against it.
                        dgvTable[OFFlineControlTypeIndex, e.RowIndex].Value = CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", OffControlIndex.ToString("D5"), "");
                    }
                }
                // The app control type key is "0" followed by the big and small types as two hex
                // digits each: big 1 and small 10 give "0" + "01" + "0A" = "0010A".
                dgvTable[AppControlTypeIndex, e.RowIndex].Value = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", ("0" + iBigType.ToString("X2")) + iSmallType.ToString("X2"), "");



                #region 创建面板控制按钮
                // Inline controls are made only when the Control column is visible, and the
                // designer hides it, so it must be shown before rows are added. Each control is
                // named "Control" plus ControCount and added hidden to the grid's children. It is
                // passed with its row to RENVETOSysPF.addcontrols and given the row's Status text
                // as its starting value.
                if (this.dgvTable.Columns[ControlIndex].Visible)
                {
                    // This local string has the same name as the field, so inside this block the
                    // bare name is the row's type text and the column index must be written as
                    // this.OFFlineControlTypeIndex.
                    string OFFlineControlTypeIndex = dgvTable[this.OFFlineControlTypeIndex, e.RowIndex].Value.ToString();
                    string strState = dgvTable[this.StateIndex, e.RowIndex].Value.ToString();

                    // Types under keys 00000 and 00002 get a SingleChn2, whose starting state is
                    // bounded by its MinValue and MaxValue.
                    if (OFFlineControlTypeIndex == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00000", "")
                            || OFFlineControlTypeIndex == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00002", ""))
                    {
                        #region 发射滑动按键
                        SingleChn2 Temp = new SingleChn2(e.RowIndex);
                        Temp.Name = "Control" + ControCount.ToString();
                        Temp.UserControlTextChanged += new SingleChn2.TextChangedEventHandler(temp_TextChanged);
                        Temp.UserControlClick += new EventHandler(temp_UserControlClick);
                        this.dgvTable.Controls.Add(Temp);
                        Temp.Visible = false;
                        RENVETOSysPF.addcontrols(ControlIndex, e.RowIndex, Temp, dgvTable, 5, 1);
                        Temp.lb1.Visible = false;
                        Temp.UserControlText = HDLPF.IsNumStringMode(strState, Temp.MinValue, Temp.MaxValue);
                        ControCount++;
                        #endregion
                    }
                    else if (OFFlineControlTypeIndex == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00001", ""))
                    {
                        userSwitch us = new userSwitch(e.RowIndex);
                        us.Name = "Control" + ControCount.ToString();
                        us.UserControlTextChanged += new userSwitch.TextChangedEventHandler(temp_TextChanged);
                        us.UserControlClick += new EventHandler(temp_UserControlClick);
                        this.dgvTable.Controls.Add(us);
                        us.Visible = false;
                        RENVETOSysPF.addcontrols(this.ControlIndex, e.RowIndex, us, dgvTable, 5, 1);
                        us.lb1.Visible = false;
                        us.UserControlText = HDLPF.IsNumStringMode(strState, 0, 100);
                        ControCount++;
                    }
                    else if (OFFlineControlTypeIndex == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00006", ""))
                    {
                        #region 创建速度按键
                        string[] strFour ={ CsConst.mstrINIDefault.IniReadValue("Public", "00034", ""),
                                                                 CsConst.mstrINIDefault.IniReadValue("Public", "99420", "")+"1",
                                                                  CsConst.mstrINIDefault.IniReadValue("Public", "99420", "")+"2",
                                                                  CsConst.mstrINIDefault.IniReadValue("Public", "99420", "")+"3",
                                        CsConst.mstrINIDefault.IniReadValue("Public", "99420", "")+"4",
                                                                  CsConst.mstrINIDefault.IniReadValue("Public", "99420", "")+"5",
                                                                  CsConst.mstrINIDefault.IniReadValue("Public", "99420", "")+"6",
                                                                  CsConst.mstrINIDefault.IniReadValue("Public", "99420", "")+"7",
                                        CsConst.mstrINIDefault.IniReadValue("Public", "99420", "")+"8"
                                                                 };
                        userSwitch us = new userSwitch(e.RowIndex, true, strFour);
                        us.Name = "Control" + ControCount.ToString();
                        us.UserControlTextChanged += new userSwitch.TextChangedEventHandler(temp_TextChanged);
                        us.UserControlClick += new EventHandler(temp_UserControlClick);
                        this.dgvTable.Controls.Add(us);
                        us.Visible = false;
                        RENVETOSysPF.addcontrols(this.ControlIndex, e.RowIndex, us, dgvTable, 5, 1);
                        us.lb1.Visible = false;
                        us.UserControlText = HDLPF.IsNumStringMode(strState, 0, us.cbSwitch.Items.Count);
                        ControCount++;
                        #endregion
                    }
                    else if (OFFlineControlTypeIndex == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00003", ""))
                    {
                        if (CurtainDeviceType.NormalCurtainG1DeviceType.Contains(DevType))
                        {
                            #region 创建普通窗帘
                            userSwitch us = new userSwitch(e.RowIndex, true, 0);
                            us.Name = "Control" + ControCount.ToString();
                            us.UserControlTextChanged += new userSwitch.TextChangedEventHandler(temp_TextChanged);
                            us.UserControlClick += new EventHandler(temp_UserControlClick);
                            this.dgvTable.Controls.Add(us);
                            us.Visible = false;
                            RENVETOSysPF.addcontrols(ControlIndex, e.RowIndex, us, dgvTable, 5, 1);
                            us.lb1.Visible = false;
                            us.UserControlText = HDLPF.IsNumStringMode(strState, 0, us.cbSwitch.Items.Count);
                            ControCount++;
                            #endregion
                        }
                        else if (CurtainDeviceType.NormalMotorCurtainDeviceType.Contains(DevType)
                            || CurtainDeviceType.RollerCurtainDeviceType.Contains(DevType)
                            || CurtainDeviceType.ChuangMingCurtainDeviceType.Contains(DevType))
                        {
                            #region 电机窗帘
                            SingleChn2 Temp = new SingleChn2(e.RowIndex);
                            Temp.Name = "Control" + ControCount.ToString();
                            Temp.UserControlTextChanged += new SingleChn2.TextChangedEventHandler(temp_TextChanged);
                            Temp.UserControlClick += new EventHandler(temp_UserControlClick);
                            this.dgvTable.Controls.Add(Temp);
                            Temp.Visible = false;
                            RENVETOSysPF.addcontrols(ControlIndex, e.RowIndex, Temp, dgvTable, 5, 1);
                            Temp.lb1.Visible = false;
                            Temp.UserControlText = HDLPF.IsNumStringMode(strState, Temp.MinValue, Temp.MaxValue);
                            ControCount++;
                            #endregion
                        }
                    }
                    else if (OFFlineControlTypeIndex == CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", "00009", ""))
                    {
                        #region 4路场景按钮
                        // The type under key 00009 gets a userSwitch built from four labels with
                        // includeNone set. Its state is bounded by 1 and the item count plus 1.
                        int _RowIndex = e.RowIndex;
                        bool includeNone = true;
                        string[] _strFour ={ CsConst.mstrINIDefault.IniReadValue("Public", "00131", ""),
                                                                 CsConst.mstrINIDefault.IniReadValue("Public", "00132", ""),
                                                                  CsConst.mstrINIDefault.IniReadValue("Public", "00133", ""),
                                                                  CsConst.mstrINIDefault.IniReadValue("Public", "00134", "")};
                        userSwitch us = new userSwitch(_RowIndex, includeNone, _strFour, true);
                        us.Name = "Control" + ControCount.ToString();
                        us.UserControlTextChanged += new userSwitch.TextChangedEventHandler(temp_TextChanged);
                        us.UserControlClick += new EventHandler(temp_UserControlClick);
                        this.dgvTable.Controls.Add(us);
                        us.Visible = false;
                        RENVETOSysPF.addcontrols(this.ControlIndex, e.RowIndex, us, dgvTable, 5, 1);
                        us.lb1.Visible = false;
                        us.UserControlText = HDLPF.IsNumStringMode(strState, 1, us.cbSwitch.Items.Count + 1);
                        ControCount++;
                        #endregion

                    }
                }
                #endregion
                // After the new control is added, every inline control is passed to addcontrols
                // again with its row.
                dgvTable_SizeChanged(null, null);
            }
            catch { }

        }
        /// <summary>
        /// A click on an inline control selects its row's Control cell. With more than one row
        /// already selected, the cell is added to the selection, so a following value change still
        /// reaches every selected row. Otherwise it becomes the current cell and its row is
        /// selected.
        /// </summary>
        void temp_UserControlClick(object sender, EventArgs e)
        {
            if (sender is SingleChn2)
            {
                if (dgvTable.SelectedRows.Count > 1)
                    dgvTable.Rows[(sender as SingleChn2).RowIndex].Cells[this.ControlIndex].Selected = true;
                else
                    dgvTable.CurrentCell = dgvTable.Rows[(sender as SingleChn2).RowIndex].Cells[this.ControlIndex];
            }
            else if (sender is userSwitch)
            {

                if (dgvTable.SelectedRows.Count > 1)
                    dgvTable.Rows[(sender as userSwitch).RowIndex].Cells[this.ControlIndex].Selected = true;
                else
                    dgvTable.CurrentCell = dgvTable.Rows[(sender as userSwitch).RowIndex].Cells[this.ControlIndex];
            }
        }
        /// <summary>
        /// Data carrying a DataGridView or a RowMergeView is accepted as a copy; anything else is
        /// refused.
        /// </summary>
        public void dgvTable_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(System.Windows.Forms.DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch { }
        }

        /// <summary>
        /// On scroll every child named with "Control" is hidden first. Then each inline control is
        /// passed with its row to RENVETOSysPF.addcontrols again.
        /// </summary>
        private void dgvTable_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                setAllVisible(false);
                for (int i = 0; i < dgvTable.Controls.Count; i++)
                {
                    if (dgvTable.Controls[i] is SingleChn2)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (((SingleChn2)dgvTable.Controls[i]).RowIndex), dgvTable.Controls[i], dgvTable, 5, 1);

                    }
                    else if (dgvTable.Controls[i] is userSwitch)
                    {
                        RENVETOSysPF.addcontrols(ControlIndex, (((userSwitch)dgvTable.Controls[i]).RowIndex), dgvTable.Controls[i], dgvTable, 5, 1);

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Hides every child of the grid whose Name contains "Control", which every inline
        /// control's name does. The spin box is given no name, so it is not touched.
        /// </summary>
        void setAllVisible(bool TF)
        {
            try
            {
                for (int i = 0; i < dgvTable.Controls.Count; i++)
                {
                    if (dgvTable.Controls[i].Name.Contains("Control"))
                    {
                        dgvTable.Controls[i].Visible = false;
                    }
                }
            }
            catch (Exception ee)
            {
                Debug.WriteLine(ee.ToString());
            }
        }
        /// <summary>
        /// Clears all rows and removes the inline controls, restarting the name counter at 0. Each
        /// pass removes and disposes the last child whose Name contains "Control". The loop ends
        /// when no such child is left or when the grid has two children or fewer.
        /// </summary>
        public void clearAllSceneControl()
        {
            try
            {
                this.dgvTable.Rows.Clear();
                ControCount = 0;
                while (this.dgvTable.Controls.Count > 2)
                {
                    bool isRemoved = false;
                    for (int i = this.dgvTable.Controls.Count - 1; i >= 0; i--)
                    {
                        Control cont = this.dgvTable.Controls[i];
                        if (cont.Name.Contains("Control"))
                        {
                            this.dgvTable.Controls.Remove(cont);
                            cont.Dispose();
                            isRemoved = true;
                            break;
                        }
                    }
                    if (!isRemoved)
                        break;
                }
            }
            catch (Exception ee)
            {
                Debug.WriteLine(ee.ToString());
            }
        }

        /// <summary>
        /// Keeps the table in step after rows are removed. It hides the spin box, renumbers the
        /// Index column from the first removed position, and drops or moves the inline controls.
        /// Example: with rows 0 to 4 and row 1 removed, the rows now at 1, 2 and 3 show "2", "3"
        /// and "4".
        /// </summary>
        private void dgvTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                numButtonCount.Visible = false;
                for (int i = 0; i < dgvTable.RowCount; i++)
                {
                    if (i >= e.RowIndex)
                    {
                        dgvTable.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                }
                // The inline controls of the removed rows go with them (as clearAllSceneControl
                // removes them), and those of the later rows move up with their rows.
                for (int i = dgvTable.Controls.Count - 1; i >= 0; i--)
                {
                    // The children are walked from the end, so removing one does not skip the
                    // next.
                    Control cont = dgvTable.Controls[i];
                    if (!(cont is SingleChn2 || cont is userSwitch)) continue;
                    int intRow = cont is SingleChn2 ? (cont as SingleChn2).RowIndex : (cont as userSwitch).RowIndex;
                    // Example with rows 2 and 3 removed (RowIndex 2, RowCount 2): a control on row
                    // 1 stays, those on rows 2 and 3 are removed and disposed, and one on row 5
                    // moves to row 3.
                    if (intRow < e.RowIndex) continue;
                    if (intRow < e.RowIndex + e.RowCount)
                    {
                        this.dgvTable.Controls.Remove(cont);
                        cont.Dispose();
                    }
                    else if (cont is SingleChn2) (cont as SingleChn2).RowIndex -= e.RowCount;
                    else (cont as userSwitch).RowIndex -= e.RowCount;
                }
                // Then every remaining inline control is passed to addcontrols again for its new
                // row.
                dgvTable_SizeChanged(null, null);
            }
            catch { }
        }




        /// <summary>
        /// Opens the spin box over a clicked Button count cell when that column is shown and the
        /// cell does not hold CsConst.mstrInvalid. The cell text, bounded by 0 and 60 through
        /// HDLPF.IsNumStringMode, becomes the box's value while the box is still hidden. The row is
        /// kept for numButtonCount_ValueChanged, and the box is passed to RENVETOSysPF.addcontrols
        /// for that cell.
        /// </summary>
        private void dgvTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Any click first hides the box, so clicking another cell closes it. A header
                // click has row -1, so reading the cell throws, and the empty catch leaves the box
                // hidden.
                numButtonCount.Visible = false;
                if (dgvTable.Columns[intButtonCountIndex].Visible)
                {
                    if (e.ColumnIndex == this.intButtonCountIndex)
                    {
                        if (dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString() != CsConst.mstrInvalid)
                        {
                            numButtonCount.Value = Convert.ToInt32(HDLPF.IsNumStringMode(dgvTable[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 60));
                            intButtonCountRow = e.RowIndex;
                            RENVETOSysPF.addcontrols(this.intButtonCountIndex, e.RowIndex, numButtonCount, dgvTable);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
