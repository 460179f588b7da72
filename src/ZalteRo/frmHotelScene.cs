/*
 * Edits one scene of a HotelModule through six tabbed grids and writes each edit straight into
 * that module's scene data. getLightingList copies sceneLists[iSelectedSceneId] into the lighting,
 * AC, curtain, fan, LED and panel grids while isLoad is true, so the change and row-added handlers
 * leave the model alone during filling. After that, each CellValueChanged or RowsAdded handler
 * turns the edited cell back into fields of commandsGroup, AcParams or arayButtonList for that
 * scene. Read asks the module's ReadSceneCommands for the scene and refills the grids, while Save
 * passes the already edited scene to ModifySceneCommands. The load handler must build the combo
 * lists before the grids are filled, because stored bytes are used as item indexes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmHotelScene : Form
    {
        List<DataGridView> SearchListTmp = new List<DataGridView>();
        /// <summary>
        /// Numeric editor laid over the Level column of dgvLighting; it is hidden on scroll, on
        /// reload and on each cell click, and its text is copied into column 4 by
        /// txtSceneLight_TextChanged.
        /// </summary>
        private SingleChn txtLight = new SingleChn();


        /// <summary>
        /// Module whose sceneLists entry this form edits; it stays null with the parameterless
        /// constructor, and getLightingList then returns before touching any grid.
        /// </summary>
        private HotelModule myHotelModule = null;
        /// <summary>
        /// Index into myHotelModule.sceneLists of the scene being edited, also sent as a byte to
        /// the read and save calls; -1 means no scene, and the grids then stay empty.
        /// </summary>
        private int iSelectedSceneId = -1;
        /// <summary>
        /// True while getLightingList fills the grids, so rows and values set by code are not
        /// written back into the scene; the edit handlers return at once while it is set.
        /// </summary>
        private bool isLoad = false;

        /// <summary>
        /// Form constructor
        /// </summary>
        public frmHotelScene()
        {
            // Leaves myHotelModule null and the SingleChn editor unattached, so this form shows
            // empty grids.
            InitializeComponent();
        }

        /// <summary>
        /// Form constructor
        /// </summary>
        public frmHotelScene(object myObject, int iSceneId)
        {
            InitializeComponent();

            // The editor raises UserControlTextChanged as its text changes, and the handler copies
            // the text into the Level cell of the current row.
            txtLight.UserControlTextChanged += new SingleChn.TextChangedEventHandler(txtSceneLight_TextChanged);
            // Adding the editor to the grid's Controls lets it be placed over a cell; it starts
            // hidden until a Level cell is clicked.
            dgvLighting.Controls.Add(txtLight);
            txtLight.Visible = false;

            // The cast throws if the caller passes anything other than a HotelModule.
            myHotelModule = (HotelModule)myObject;
            iSelectedSceneId = iSceneId;

            // Setpoint lists are filled here, before Load, because getLightingList looks up
            // setpoint items by their stored byte value.
            AddItemsToCombobox();
        }

        /// <summary>
        /// Fills the four setpoint columns with identical lists.
        /// </summary>
        private void AddItemsToCombobox()
        {
            try
            {
                // Adds 31 items, 0 to 30, so an item's index equals its number: a stored setpoint
                // byte 22 shows as item 22, '22  C', and choosing that item stores 22 again
                // through IndexOf in dgAc_CellValueChanged.
                for (int i = 0; i <= 30; i++)
                {
                    clCoolingT.Items.Add(i.ToString() + "  C");
                    clheatingT.Items.Add(i.ToString() + "  C");
                    clDryT.Items.Add(i.ToString() + "  C");
                    clAutoT.Items.Add(i.ToString() + "  C");
                }
            }
            catch { }
        }

        /// <summary>
        /// Object TextChanged event
        /// </summary>
        void txtSceneLight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // If no cell is current, CurrentCell is null and the resulting exception is
                // swallowed by the empty catch.
                if (dgvLighting.CurrentCell.RowIndex < 0)
                    return;

                // Only writes while the editor is shown, so text set by code while it is hidden
                // does not reach the grid; the write raises dgvLighting_CellValueChanged, which
                // stores the level in Param2.
                if (txtLight.Visible == true)
                    dgvLighting[4, dgvLighting.CurrentCell.RowIndex].Value = HDLPF.IsNumStringMode(txtLight.UserControlText, 0, 100);
            }
            catch { }
        }

        /// <summary>
        /// Form load event
        /// </summary>
        private void FrmEasyDesign_Load(object sender, EventArgs e)
        {
            try
            {
                //Buld combobox for Ac mode
                dgMode.Items.Clear();
                // Replaces the designer's mode items with five texts read from the INI file, keys
                // formed by appending the index 0 to 4; the item index is the mode nibble stored
                // in AcParams, so the order must not change.
                for (int i = 0; i < 5; i++)
                {
                    dgMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0005" + i.ToString(), ""));
                }

                //Buld combobox for Ac fan
                dgFan.Items.Clear();
                // Four fan texts, index 0 to 3, matching the low nibble of the AC mode byte.
                for (int i = 0; i < 4; i++)
                {
                    dgFan.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0006" + i.ToString(), ""));
                }

                //Buld combobox for curtain mode
                dgCurtainMode.Items.Clear();
                // Curtain items follow the order of the stored Param2 values: index 0, 1 and 2
                // come from these three keys in turn.
                dgCurtainMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00036", ""));
                dgCurtainMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));
                dgCurtainMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));

                //Buld combobox for fresh air mode
                dgModeFan.Items.Clear();
                // The fan grid reuses two curtain keys in the opposite order, so item 0 is the
                // text of key 00038 and item 1 that of key 00037; a fan command's Param2 stores
                // this index.
                dgModeFan.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));
                dgModeFan.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));

                //Display control text to form
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);

                // Grids are filled only after every combo list exists, since each row looks up its
                // items by stored index.
                getLightingList();
            }
            catch { }
        }

        /// <summary>
        /// Fill all grids with the selected scene
        /// </summary>
        private void getLightingList()
        {
            // Hides the level editor so it is not left over a row that is about to be removed.
            txtLight.Visible = false;
            if (myHotelModule == null)
                return;

            if (iSelectedSceneId == -1)
                return;

            // Set before clearing, because Rows.Clear and Rows.Add raise events whose handlers
            // would otherwise write into the scene.
            isLoad = true;
            dgvLighting.Rows.Clear();
            dgAc.Rows.Clear();
            dgvCurtain.Rows.Clear();
            dgSceneFan.Rows.Clear();
            dgvPanle.Rows.Clear();
            dgvLed.Rows.Clear();
            dgvShiled.Rows.Clear();

            try
            {
                // With no scene list the grids are left empty.
                if ((myHotelModule.sceneLists == null) || (myHotelModule.sceneLists.Length < iSelectedSceneId))
                    return;

                // All grids read from this one scene: commandsGroup slots 0-47 are lighting
                // channels, 48-51 AC units, 52-57 curtains, 58 the LED and bell bits, 59 the panel
                // shielding switch and 60-64 fans.
                HotelModule.sceneInHost mSceneControl = myHotelModule.sceneLists[iSelectedSceneId];
                object[] value = null;

                //Add lighting to grid
                for (byte i = 0; i < 48; i++)
                {
                    // Channels listed in UsedChnByOtherLoadType by their 1-based number get no
                    // row, so row index and channel can differ; the ID column keeps the 1-based
                    // channel, which the edit handler uses to find the command.
                    if (!myHotelModule.UsedChnByOtherLoadType.Contains((byte)(i + 1)))
                    {
                        UVCMD.ControlTargets mCmd = mSceneControl.commandsGroup[i];

                        // Enable is checked when Type is 4; Level shows Param2 and the fade time
                        // shows Param4. The image column is hidden.
                        value = new object[6] { (i + 1).ToString(),
                                myHotelModule.ChnList[i].Remark,
                                mCmd.Type == 4,
                                imgList.Images[0],
                                mCmd.Param2.ToString(),
                                mCmd.Param4};
                        dgvLighting.Rows.Add(value);
                    }
                }

                //Add aircontroller to grid
                for (byte i = 0; i < 4; i++)
                {
                    // Each AC unit owns ten bytes of AcParams starting at i * 10: unit 3 (i = 2)
                    // uses bytes 20 to 29.
                    int iIndex = i * 10;
                    UVCMD.ControlTargets mCmd = mSceneControl.commandsGroup[i + 48];
                    // Byte 0 packs the mode in the high nibble and the fan speed in the low one:
                    // 0x23 gives mode index 2 and fan index 3.
                    byte byMode = Convert.ToByte((mSceneControl.AcParams[iIndex] & 0xf0) >> 4);
                    byte byFan = Convert.ToByte((mSceneControl.AcParams[iIndex] & 0x0f));

                    // Column order matches the grid: Enable from Type 14, ON from byte 4, mode and
                    // fan texts, setpoints from bytes 1, 2, 3 and 8 used as item indexes, and lock
                    // from byte 5.
                    value = new object[] { (i + 1).ToString(),
                                myHotelModule.AcLists[i].Remark,
                                mCmd.Type == 14,
                                mSceneControl.AcParams[iIndex + 4] == 1 ? true : false,
                                dgMode.Items[byMode].ToString(),
                                dgFan.Items[byFan].ToString(),
                                clCoolingT.Items[(int)mSceneControl.AcParams[iIndex + 1]].ToString(),
                                clheatingT.Items[(int)mSceneControl.AcParams[iIndex + 2]].ToString(),
                                clAutoT.Items[(int)mSceneControl.AcParams[iIndex + 3]].ToString(),
                                clDryT.Items[(int)mSceneControl.AcParams[iIndex + 8]].ToString(),
                                mSceneControl.AcParams[iIndex + 5] == 1 ? true : false};
                    dgAc.Rows.Add(value);
                }

                //Add curtain to grid
                for (byte i = 0; i < 6; i++)
                {
                    // Curtains use slots 52 to 57; Enable is Type 7 and Param2 is the index of the
                    // mode item.
                    UVCMD.ControlTargets mCmd = mSceneControl.commandsGroup[i + 52];
                    value = new object[] { (i + 1).ToString(),
                                myHotelModule.ExistedCurtains[i].Remark,
                                mCmd.Type == 7,
                                dgCurtainMode.Items[mCmd.Param2]};
                    dgvCurtain.Rows.Add(value);
                }

                //Add fresh air to grid
                for (byte i = 0; i < 5; i++)
                {
                    // Fans use slots 60 to 64; Enable is Type 102 and Param2 is the index into
                    // dgModeFan.
                    UVCMD.ControlTargets mCmd = mSceneControl.commandsGroup[i + 60];
                    value = new object[] { (i + 1).ToString(),
                                myHotelModule.FanList[i].Remark,
                                mCmd.Type == 102,
                                dgModeFan.Items[mCmd.Param2]};
                    dgSceneFan.Rows.Add(value);
                }

                //Add LED and Bell to grid
                UVCMD.ControlTargets mLedcmd = mSceneControl.commandsGroup[58];

                // Six LED rows all read one command, slot 58: bit i of its Type is the Enable flag
                // of row i, and the ON flag is a bit of Param2 at the position read from the INI
                // entry.
                for (byte i = 0; i < 6; i++)
                {
                    //ini file content
                    string tmpStr = CsConst.mstrINIDefault.IniReadValue("public", "0323" + i.ToString(), "");
                    // Each entry is split on '-': the text before the first dash is the row label
                    // and the text after it is the Param2 bit number, kept in the hidden Index
                    // column for dgvLed_CellValueChanged.
                    string strlable = tmpStr.Split('-')[0].ToString();
                    string strIndex = tmpStr.Split('-')[1].ToString();

                    value = new object[] { strlable,
                                RENVETOSysPF.GetBit(mLedcmd.Type, i) == 1,
                                RENVETOSysPF.GetBit(mLedcmd.Param2, Convert.ToInt32(strIndex)) == 1,
                                strIndex};//param 2 and param index and state.
                    dgvLed.Rows.Add(value);
                }

                //Panel shileding
                chbShieldEnable.Checked = (mSceneControl.commandsGroup[59].Type == 101);
                // Setting Checked raises CheckedChanged only when the value changes, so the
                // handler is called directly to make pnlShielding's enabled state match; isLoad
                // keeps it from writing slot 59.
                chbShieldEnable_CheckedChanged(null, null);

                // Each panelControlList entry holds subnet, device and button in bytes 0, 1 and 2;
                // the Index column shows the 1-based list position.
                for (int i = 0; i < myHotelModule.panelControlList.Count; i++)
                {
                    byte[] ay = myHotelModule.panelControlList[i];
                    bool blnBoolean = false;

                    // Both bit arrays hold one bit per panel: panel i uses byte i / 8, bit i % 8,
                    // so i = 10 reads byte 1, bit 2. Panels whose enable bit is clear get no row
                    // in either grid.
                    blnBoolean = (RENVETOSysPF.GetBit(myHotelModule.arayPanelControlEnable[i / 8], (i % 8)) == 1);
                    if (blnBoolean)
                    {
                        value = new object[] { (i + 1).ToString(),
                                                ay[0].ToString(),
                                                ay[1].ToString(),
                                                ay[2].ToString()};
                        // A set bit in the scene's arayButtonList puts the panel in the block
                        // list; a clear bit puts it in the panel list.
                        if (RENVETOSysPF.GetBit(mSceneControl.arayButtonList[i / 8], (i % 8)) == 1)
                            dgvShiled.Rows.Add(value);
                        else
                            dgvPanle.Rows.Add(value);
                    }
                }
            }
            catch (Exception to)
            {
                Debug.WriteLine(to.ToString());
            }

            isLoad = false;
        }

        /// <summary>
        /// Light object cell value changed
        /// </summary>
        private void dgvLighting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ignores changes made by getLightingList while it fills the grid.
                if (isLoad)
                    return;

                if (myHotelModule == null)
                    return;

                if (myHotelModule.ChnList == null)
                    return;

                if ((e.RowIndex == -1) || (e.ColumnIndex == -1))
                    return;

                // An emptied cell is replaced by an empty string so the ToString calls below do
                // not fail.
                if (dgvLighting[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvLighting[e.ColumnIndex, e.RowIndex].Value = "";

                if (dgvLighting.SelectedRows.Count == 0)
                    return;
                //Find selecting rows
                string tmpStrValue = dgvLighting[e.ColumnIndex, e.RowIndex].Value.ToString();

                // Column 3 is the hidden image column and is never stored.
                if (e.ColumnIndex != 3)//not image
                {
                    // Copies the edited value into the same column of every selected row, so one
                    // edit can change several rows at once.
                    for (int ii = 0; ii < dgvLighting.SelectedRows.Count; ii++)
                    {
                        dgvLighting.SelectedRows[ii].Cells[e.ColumnIndex].Value = dgvLighting[e.ColumnIndex, e.RowIndex].Value;
                    }

                    int iRowIndex = (int)e.RowIndex;
                    // The ID column gives the 1-based channel; rows skip channels used by other
                    // loads, so the row index cannot be used: ID 7 writes commandsGroup[6].
                    byte Globaladdress = Convert.ToByte(dgvLighting[0, iRowIndex].Value.ToString());

                    tmpStrValue = dgvLighting[e.ColumnIndex, iRowIndex].Value.ToString();
                    switch (e.ColumnIndex)
                    {
                        // Unchecking stores Type 3 and checking stores Type 4, the value
                        // getLightingList reads as enabled; the checkbox value arrives as the text
                        // 'True' or 'False'.
                        case 2:
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[Globaladdress - 1].Type = 0x03;
                            bool blnScene = tmpStrValue.ToLower().Equals("true");
                            if (blnScene)
                            {
                                myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[Globaladdress - 1].Type = 0x04;
                            }
                            break;
                        // Level goes through HDLPF.IsNumStringMode with bounds 0 and 100, fade
                        // time with 0 and 250 as in the column header, and the result is parsed
                        // into Param2 or Param4.
                        case 4://level
                            tmpStrValue = HDLPF.IsNumStringMode(tmpStrValue, 0, 100);
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[Globaladdress - 1].Param2 = byte.Parse(tmpStrValue);
                            break;
                        case 5:
                            tmpStrValue = HDLPF.IsNumStringMode(tmpStrValue, 0, 250);
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[Globaladdress - 1].Param4 = byte.Parse(tmpStrValue);
                            break;
                    }
                }

            }
            catch (Exception tx) { Debug.WriteLine(tx.ToString()); }

            isLoad = false;
        }

        /// <summary>
        /// Ligtng document changed event
        /// </summary>
        private void dgvLighting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on every dirty change makes a checkbox or combo edit raise
            // CellValueChanged at once instead of when the cell loses focus.
            dgvLighting.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Light dgv cell clicked event
        /// </summary>
        private void dgvLighting_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Hidden first so a click elsewhere does not leave the editor over the previous
                // cell.
                txtLight.Visible = false;
                // A header click gives RowIndex -1, and the indexer then throws into the empty
                // catch.
                if (dgvLighting[4, e.RowIndex].Value.ToString() != "N/A")
                {
                    // The text is set while the editor is still hidden, so
                    // txtSceneLight_TextChanged does not write it back; RENVETOSysPF.addcontrols
                    // is then given column 4, the row and the editor.
                    txtLight.UserControlText = dgvLighting[4, e.RowIndex].Value.ToString();
                    RENVETOSysPF.addcontrols(4, e.RowIndex, txtLight, dgvLighting);
                }
            }
            catch { }
        }

        /// <summary>
        /// Light dgv Scroll event
        /// </summary>
        private void dgvLighting_Scroll(object sender, ScrollEventArgs e)
        {
            // The editor sits at a fixed spot inside the grid, so it is hidden rather than left
            // over the wrong row after scrolling.
            txtLight.Visible = false;
        }
        //----------------ac--------------

        /// <summary>
        /// Ac document changed event
        /// </summary>
        private void dgAc_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Same immediate commit as the lighting grid, needed for the checkbox and combo
            // columns.
            dgAc.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Ac object cell value changed
        /// </summary>
        private void dgAc_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad)
                    return;

                if (myHotelModule == null)
                    return;

                if (myHotelModule.ChnList == null)
                    return;

                if ((e.RowIndex == -1) || (e.ColumnIndex == -1))
                    return;

                if (dgAc[e.ColumnIndex, e.RowIndex].Value == null)
                    dgAc[e.ColumnIndex, e.RowIndex].Value = "";

                if (dgAc.SelectedRows.Count == 0)
                    return;
                //Find selecting rows
                string tmpStrValue = dgAc[e.ColumnIndex, e.RowIndex].Value.ToString();

                for (int ii = 0; ii < dgAc.SelectedRows.Count; ii++)
                {
                    dgAc.SelectedRows[ii].Cells[e.ColumnIndex].Value = dgAc[e.ColumnIndex, e.RowIndex].Value;
                }

                int iRowIndex = (int)e.RowIndex;
                // ID 1 to 4 maps to commandsGroup slot 48 + ID - 1 and to AcParams bytes starting
                // at (ID - 1) * 10.
                byte Globaladdress = Convert.ToByte(dgAc[0, iRowIndex].Value.ToString());

                tmpStrValue = dgAc[e.ColumnIndex, iRowIndex].Value.ToString();

                switch (e.ColumnIndex)
                {
                    // Type 14 marks the unit enabled, matching getLightingList; unchecking stores
                    // 3.
                    case 2:
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[48 + Globaladdress - 1].Type = 0x03;
                        bool blnMode = tmpStrValue.ToLower().Equals("true");
                        if (blnMode)
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[48 + Globaladdress - 1].Type = 0x0e;
                        }
                        break;
                    // ON flag, byte 4 of the unit's block, stored as 1 or 0.
                    case 3:
                        bool blnScene = tmpStrValue.ToLower().Equals("true");
                        if (blnScene)
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].AcParams[(Globaladdress - 1) * 10 + 4] = 1;
                        }
                        else
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].AcParams[(Globaladdress - 1) * 10 + 4] = 0;
                        }
                        break;
                    // Mode and fan share byte 0, so a change to either recomputes it from both
                    // cells: mode index 1 and fan index 2 give (1 << 4) + 2 = 0x12.
                    case 4:
                    case 5:
                        string strMode = dgAc[4, iRowIndex].Value.ToString();
                        string strFan = dgAc[5, iRowIndex].Value.ToString();
                        byte byModeFan = (byte)((dgMode.Items.IndexOf(strMode) << 4) + dgFan.Items.IndexOf(strFan));
                        myHotelModule.sceneLists[iSelectedSceneId].AcParams[(Globaladdress - 1) * 10] = byModeFan;
                        break;

                    // Setpoints store the item index, which equals the degree number because the
                    // lists run 0 to 30; cooling, heating, auto and dry go to bytes 1, 2, 3 and 8.
                    case 6:
                        byte byTT1 = (byte)clCoolingT.Items.IndexOf(tmpStrValue);
                        myHotelModule.sceneLists[iSelectedSceneId].AcParams[(Globaladdress - 1) * 10 + 1] = byTT1;
                        break;
                    case 7:
                        byte byTT2 = (byte)clheatingT.Items.IndexOf(tmpStrValue);
                        myHotelModule.sceneLists[iSelectedSceneId].AcParams[(Globaladdress - 1) * 10 + 2] = byTT2;
                        break;
                    case 8:
                        byte byTT3 = (byte)clAutoT.Items.IndexOf(tmpStrValue);
                        myHotelModule.sceneLists[iSelectedSceneId].AcParams[(Globaladdress - 1) * 10 + 3] = byTT3;
                        break;
                    case 9:
                        byte byTT4 = (byte)clDryT.Items.IndexOf(tmpStrValue);
                        myHotelModule.sceneLists[iSelectedSceneId].AcParams[(Globaladdress - 1) * 10 + 8] = byTT4;
                        break;
                    // Lock flag, byte 5 of the unit's block, stored as 1 or 0.
                    case 10:
                        bool blnLockAc = tmpStrValue.ToLower().Equals("true");
                        if (blnLockAc)
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].AcParams[(Globaladdress - 1) * 10 + 5] = 1;
                        }
                        else
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].AcParams[(Globaladdress - 1) * 10 + 5] = 0;
                        }
                        break;
                }

            }
            catch { }
        }
        //----------------curtain-------------------

        /// <summary>
        /// Curtain document changed event
        /// </summary>
        private void dgvCurtain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvCurtain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Curtain object cell value changed
        /// </summary>
        private void dgvCurtain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad)
                    return;

                if (myHotelModule == null)
                    return;

                if (myHotelModule.ChnList == null)
                    return;

                if ((e.RowIndex == -1) || (e.ColumnIndex == -1))
                    return;

                if (dgvCurtain[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvCurtain[e.ColumnIndex, e.RowIndex].Value = "";

                if (dgvCurtain.SelectedRows.Count == 0)
                    return;
                //Find selecting rows
                string tmpStrValue = dgvCurtain[e.ColumnIndex, e.RowIndex].Value.ToString();

                for (int ii = 0; ii < dgvCurtain.SelectedRows.Count; ii++)
                {
                    dgvCurtain.SelectedRows[ii].Cells[e.ColumnIndex].Value = dgvCurtain[e.ColumnIndex, e.RowIndex].Value;
                }

                int iRowIndex = (int)e.RowIndex;
                // Curtain ID 1 to 6 maps to slot 52 + ID - 1.
                byte Globaladdress = Convert.ToByte(dgvCurtain[0, iRowIndex].Value.ToString());

                tmpStrValue = dgvCurtain[e.ColumnIndex, iRowIndex].Value.ToString();
                switch (e.ColumnIndex)
                {
                    // Type 7 when enabled, the value getLightingList checks; 3 otherwise.
                    case 2:
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[52 + Globaladdress - 1].Type = 0x03;
                        bool blnMode = tmpStrValue.ToLower().Equals("true");
                        if (blnMode)
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[52 + Globaladdress - 1].Type = 0x07;
                        }
                        break;
                    // Param2 holds the index of the chosen text in dgCurtainMode, the same index
                    // getLightingList uses to show it.
                    case 3:
                        byte byIndex = (byte)dgCurtainMode.Items.IndexOf(tmpStrValue);
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[52 + Globaladdress - 1].Param2 = byIndex;
                        break;
                }

                isLoad = false;
            }
            catch { }
        }

        //------------------fan---------

        /// <summary>
        /// Fan document changed event
        /// </summary>
        private void dgSceneFan_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgSceneFan.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Fan object cell value changed
        /// </summary>
        private void dgSceneFan_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad)
                    return;

                if (myHotelModule == null)
                    return;

                if (myHotelModule.ChnList == null)
                    return;

                if ((e.RowIndex == -1) || (e.ColumnIndex == -1))
                    return;

                if (dgSceneFan[e.ColumnIndex, e.RowIndex].Value == null)
                    dgSceneFan[e.ColumnIndex, e.RowIndex].Value = "";

                if (dgSceneFan.SelectedRows.Count == 0)
                    return;
                //Find selecting rows
                string tmpStrValue = dgSceneFan[e.ColumnIndex, e.RowIndex].Value.ToString();

                for (int ii = 0; ii < dgSceneFan.SelectedRows.Count; ii++)
                {
                    dgSceneFan.SelectedRows[ii].Cells[e.ColumnIndex].Value = dgSceneFan[e.ColumnIndex, e.RowIndex].Value;
                }

                int iRowIndex = (int)e.RowIndex;
                // Fan ID 1 to 5 maps to slot 60 + ID - 1.
                byte Globaladdress = Convert.ToByte(dgSceneFan[0, iRowIndex].Value.ToString());

                tmpStrValue = dgSceneFan[e.ColumnIndex, iRowIndex].Value.ToString();

                switch (e.ColumnIndex)
                {
                    // Type 0x66 (102) when enabled, the value getLightingList checks; 3 otherwise.
                    case 2:
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[60 + Globaladdress - 1].Type = 0x03;
                        bool blnMode = tmpStrValue.ToLower().Equals("true");
                        if (blnMode)
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[60 + Globaladdress - 1].Type = 0x66;
                        }
                        break;
                    // Param2 stores the index of the chosen text in dgModeFan.
                    case 3:
                        byte byIndex = (byte)dgModeFan.Items.IndexOf(tmpStrValue);
                        myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[60 + Globaladdress - 1].Param2 = byIndex;
                        break;
                }

                isLoad = false;
            }
            catch { }
        }

        /// <summary>
        /// Led object document changed event
        /// </summary>
        private void dgvLed_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvLed.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Led object cell value changed
        /// </summary>
        private void dgvLed_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad)
                    return;

                if (myHotelModule == null)
                    return;

                if (myHotelModule.ChnList == null)
                    return;

                if ((e.RowIndex == -1) || (e.ColumnIndex == -1))
                    return;

                if (dgvLed[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvLed[e.ColumnIndex, e.RowIndex].Value = "";

                if (dgvLed.SelectedRows.Count == 0)
                    return;
                //Find selecting rows
                string tmpStrValue = dgvLed[e.ColumnIndex, e.RowIndex].Value.ToString();

                for (int ii = 0; ii < dgvLed.SelectedRows.Count; ii++)
                {
                    dgvLed.SelectedRows[ii].Cells[e.ColumnIndex].Value = dgvLed[e.ColumnIndex, e.RowIndex].Value;
                }

                int iRowIndex = (int)e.RowIndex;

                tmpStrValue = dgvLed[e.ColumnIndex, iRowIndex].Value.ToString();

                // Bit position for the ON flag, taken from the hidden Index column that
                // getLightingList filled from the INI entry.
                int indexHex = Convert.ToInt32(dgvLed[3, iRowIndex].Value.ToString());

                switch (e.ColumnIndex)
                {
                    // Enable uses the row index as the bit number in slot 58's Type: row 2 sets or
                    // clears bit 2, matching how getLightingList reads it.
                    case 1:
                        bool blnMode = tmpStrValue.ToLower().Equals("true");
                        if (blnMode)
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Type =
                                (byte)RENVETOSysPF.SetBit(myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Type, iRowIndex); ;
                        }
                        else
                        {
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Type =
                                (byte)RENVETOSysPF.ClearBit(myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Type, iRowIndex);
                        }
                        break;
                    // ON uses the INI-derived bit in Param2 rather than the row index, so rows may
                    // map to bits in any order.
                    case 2:
                        bool blnLed = tmpStrValue.ToLower().Equals("true");
                        if (blnLed)
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Param2 =
                                (byte)RENVETOSysPF.SetBit(myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Param2, indexHex);
                        else
                            myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Param2 =
                                (byte)RENVETOSysPF.ClearBit(myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[58].Param2, indexHex);
                        break;
                }
                isLoad = false;
            }
            catch { }
        }

        /// <summary>
        /// Read event
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown while the six reads run.
            Cursor.Current = Cursors.WaitCursor;
            // Reads the scene in six calls with the codes 0x06, 0x02, 0x03, 0x04, 0x05 and 0x07;
            // the first call that returns false ends the handler and the grids keep their earlier
            // contents.
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 0x06))
                return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 0x02))
                return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 0x03))
                return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 0x04))
                return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 0x05))
                return;
            if (!myHotelModule.ReadSceneCommands((byte)iSelectedSceneId, 0x07))
                return;

            // Refills all grids from the freshly read scene; isLoad keeps the refill from being
            // written back.
            getLightingList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Save event
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Edits are already in myHotelModule.sceneLists, put there by the cell handlers, so
            // Save only sends the scene, using the same six codes in the same order as Read and
            // stopping at the first call that returns false.
            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 0x06))
                return;

            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 0x02))
                return;

            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 0x03))
                return;

            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 0x04))
                return;

            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 0x05))
                return;

            if (!myHotelModule.ModifySceneCommands((byte)iSelectedSceneId, 0x07))
                return;

            Cursor.Current = Cursors.Default;
        }

        //--------------------------panel shielding----------------------

        /// <summary>
        /// Enable panel shielding event
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            try
            {
                // The insert position starts at the end of the block list and moves to the first
                // row whose Index exceeds the moved row's, keeping the list ordered: moving Index
                // 5 into rows 2, 4, 7 inserts it at position 2.
                int indexRow = dgvShiled.RowCount;
                foreach (DataGridViewRow dr in dgvPanle.SelectedRows)
                {
                    if (dr.Selected)
                    {
                        int intIndex = Convert.ToInt32(dr.Cells[0].Value.ToString());
                        for (int j = 0; j < dgvShiled.RowCount; j++)
                        {
                            if (Convert.ToInt32(dgvShiled[0, j].Value.ToString()) > intIndex)
                            {
                                indexRow = j;
                                break;
                            }
                        }
                        object[] objR = new object[] { dr.Cells[0].Value, dr.Cells[1].Value, dr.Cells[2].Value ,dr.Cells[3].Value};
                        // Inserting raises dgvShiled_RowsAdded, which sets the panel's bit in
                        // arayButtonList; removing the row from the panel list does not touch the
                        // bits.
                        dgvShiled.Rows.Insert(indexRow, objR);
                        dgvPanle.Rows.Remove(dr);
                    }
                }
            }
            catch (Exception ts)
            {
                Debug.WriteLine(ts.ToString());
            }
        }

        /// <summary>
        /// Disable panel shielding event
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirror of btn1_Click: the row is inserted into the panel list in Index order.
                int indexRow = dgvPanle.RowCount;
                foreach (DataGridViewRow dr in dgvShiled.SelectedRows)
                {
                    if (dr.Selected)
                    {
                        int intIndex = Convert.ToInt32(dr.Cells[0].Value.ToString());
                        for (int j = 0; j < dgvPanle.RowCount; j++)
                        {
                            if (Convert.ToInt32(dgvPanle[0, j].Value.ToString()) > intIndex)
                            {
                                indexRow = j;
                                break;
                            }
                        }
                        object[] objR = new object[] { dr.Cells[0].Value, dr.Cells[1].Value, dr.Cells[2].Value ,dr.Cells[3].Value};
                        // The insert raises dgvPanle_RowsAdded, which clears the panel's bit.
                        dgvPanle.Rows.Insert(indexRow, objR);
                        dgvShiled.Rows.Remove(dr);
                    }
                }
            }
            catch (Exception ts)
            {
                Debug.WriteLine(ts.ToString());
            }
        }

        private void dgvShiled_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // During loading, rows only reflect bits already stored, so nothing is written.
                if (isLoad) return;
                // The Index column is 1-based; Index 11 becomes panel 10, stored as bit 2 of byte
                // 1.
                int intIndex = Convert.ToInt32(dgvShiled[0, e.RowIndex].Value.ToString()) - 1;
                myHotelModule.sceneLists[iSelectedSceneId].arayButtonList[intIndex / 8] = (byte)RENVETOSysPF.SetBit(
                    myHotelModule.sceneLists[iSelectedSceneId].arayButtonList[intIndex / 8], intIndex % 8);
            }
            catch (Exception ts)
            {
                Debug.WriteLine(ts.ToString());
            }
        }

        private void dgvPanle_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (isLoad) return;
                // Same bit position as dgvShiled_RowsAdded, cleared instead of set.
                int intIndex = Convert.ToInt32(dgvPanle[0, e.RowIndex].Value.ToString()) - 1;
                myHotelModule.sceneLists[iSelectedSceneId].arayButtonList[intIndex / 8] = (byte)RENVETOSysPF.ClearBit(
                    myHotelModule.sceneLists[iSelectedSceneId].arayButtonList[intIndex / 8], intIndex % 8);
            }
            catch (Exception ts)
            {
                Debug.WriteLine(ts.ToString());
            }
        }

        private void chbShieldEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The panel grids and move buttons follow the checkbox even during loading; only
                // the model write is skipped.
                pnlShielding.Enabled = chbShieldEnable.Checked;

                if (isLoad) return;

                // Slot 59's Type is 0x65 (101) when shielding is on, the value getLightingList
                // tests, and 0 when off.
                if (chbShieldEnable.Checked)
                    myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[59].Type = 0x65;
                else
                    myHotelModule.sceneLists[iSelectedSceneId].commandsGroup[59].Type = 0x00;
            }
            catch { }
        }
    }
}
