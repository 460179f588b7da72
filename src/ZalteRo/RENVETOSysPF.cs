namespace ZalteRo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Shared helpers of the forms and device models: bit helpers, in-cell editors of the grids,
    /// remark buffers and the device remark/version on the bus, the control-type look-ups and the
    /// grid clipboard. The device dispatcher and the project load/save add their members in their
    /// own files.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>Length of every remark on the bus, in bytes.</summary>
        public const int RemarkLength = 20;

        /// <summary>Reads a device's remark (no payload; the remark is bytes 25..44 of the reply).</summary>
        public const int ReadRemarkOpcode = 0x000E;
        /// <summary>Writes a device's remark (20 remark bytes as payload).</summary>
        public const int ModifyRemarkOpcode = 0x0010;
        /// <summary>Reads a device's firmware version (no payload; text from byte 25 of the reply).</summary>
        public const int ReadVersionOpcode = 0xEFFD;

        #region 位操作
        /// <summary>Returns value with bit intBit (0 = lowest) set.</summary>
        public static byte SetBit(byte value, int intBit)
        {
            return (byte)(value | (1 << intBit));
        }

        /// <summary>Returns value with bit intBit (0 = lowest) cleared.</summary>
        public static byte ClearBit(byte value, int intBit)
        {
            return (byte)(value & ~(1 << intBit));
        }

        /// <summary>Returns bit intBit (0 = lowest) of value: 1 or 0.</summary>
        public static int GetBit(byte value, int intBit)
        {
            return (value >> intBit) & 0x01;
        }
        #endregion

        #region 表格内编辑控件
        /// <summary>
        /// Puts the editor con over cell (col, row) of dgv: it becomes a child of the grid if it is
        /// not one yet, takes the cell's displayed rectangle and is shown.
        /// </summary>
        public static void addcontrols(int col, int row, Control con, DataGridView dgv)
        {
            if (con == null || dgv == null) return;
            if (!dgv.Controls.Contains(con)) dgv.Controls.Add(con);
            Rectangle rect = dgv.GetCellDisplayRectangle(col, row, true);
            con.Size = rect.Size;
            con.Top = rect.Top;
            con.Left = rect.Left;
            con.Visible = true;
            con.BringToFront();
        }

        /// <summary>
        /// As addcontrols(4); with isFocus the editor also takes the focus so that typing goes into
        /// it at once.
        /// </summary>
        public static void addcontrols(int col, int row, Control con, DataGridView dgv, bool isFocus)
        {
            addcontrols(col, row, con, dgv);
            if (isFocus && con != null && con.Visible) con.Focus();
        }

        /// <summary>
        /// As addcontrols(4), with the editor inset intLeftSpace pixels from the cell's left and
        /// right and intTopSpace pixels from its top and bottom, so the grid lines stay visible.
        /// A cell that is not displayed (scrolled away, hidden column) hides the editor.
        /// </summary>
        public static void addcontrols(int col, int row, Control con, DataGridView dgv, int intLeftSpace, int intTopSpace)
        {
            if (con == null || dgv == null) return;
            if (!dgv.Controls.Contains(con)) dgv.Controls.Add(con);
            if (row < 0 || row >= dgv.RowCount || col < 0 || col >= dgv.ColumnCount)
            {
                con.Visible = false;
                return;
            }
            Rectangle rect = dgv.GetCellDisplayRectangle(col, row, true);
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                con.Visible = false;
                return;
            }
            int width = Math.Max(1, rect.Width - 2 * intLeftSpace);
            int height = Math.Max(1, rect.Height - 2 * intTopSpace);
            con.Size = new Size(width, height);
            con.Left = rect.Left + intLeftSpace;
            con.Top = rect.Top + intTopSpace;
            con.Visible = true;
            con.BringToFront();
        }

        /// <summary>
        /// Writes strValue into column intCol of every selected row of dgv (rows of the selected
        /// cells when no whole row is selected). Cells that already hold the value are left alone,
        /// so CellValueChanged handlers that call back here end.
        /// </summary>
        public static void ModifyMultilinesIfNeeds(string strValue, int intCol, DataGridView dgv)
        {
            if (dgv == null || intCol < 0 || intCol >= dgv.ColumnCount) return;
            foreach (int row in SelectedRowIndexes(dgv))
            {
                object old = dgv[intCol, row].Value;
                if (old != null && old.ToString() == strValue) continue;
                if (dgv[intCol, row].ReadOnly && dgv.Columns[intCol].ReadOnly == false) continue;
                dgv[intCol, row].Value = strValue;
            }
        }

        /// <summary>Same as ModifyMultilinesIfNeeds(strValue, intCol, dgv).</summary>
        public static void ModifyMultilinesIfNeeds(DataGridView dgv, string strValue, int intCol)
        {
            ModifyMultilinesIfNeeds(strValue, intCol, dgv);
        }

        static List<int> SelectedRowIndexes(DataGridView dgv)
        {
            List<int> rows = new List<int>();
            foreach (DataGridViewRow r in dgv.SelectedRows)
                if (r.Index >= 0 && !r.IsNewRow && !rows.Contains(r.Index)) rows.Add(r.Index);
            if (rows.Count == 0)
            {
                foreach (DataGridViewCell c in dgv.SelectedCells)
                    if (c.RowIndex >= 0 && !dgv.Rows[c.RowIndex].IsNewRow && !rows.Contains(c.RowIndex)) rows.Add(c.RowIndex);
            }
            rows.Sort();
            return rows;
        }

        /// <summary>Removes and disposes every child control of pnl, so it can be filled again.</summary>
        public static void DisposePanel(Control pnl)
        {
            if (pnl == null) return;
            pnl.SuspendLayout();
            while (pnl.Controls.Count > 0)
            {
                Control c = pnl.Controls[pnl.Controls.Count - 1];
                pnl.Controls.RemoveAt(pnl.Controls.Count - 1);
                c.Dispose();
            }
            pnl.ResumeLayout();
        }
        #endregion

        #region 备注缓存
        /// <summary>
        /// Copies a remark (the device's bytes, HDLUDP.StringToByte) into arayDest at intStart as
        /// the 20 remark bytes of a frame: longer remarks are cut, shorter ones end in zeros.
        /// </summary>
        public static void CopyRemarkBufferToSendBuffer(byte[] arayRemark, byte[] arayDest, int intStart)
        {
            if (arayDest == null) return;
            for (int i = 0; i < RemarkLength && intStart + i < arayDest.Length; i++)
            {
                if (arayRemark != null && i < arayRemark.Length) arayDest[intStart + i] = arayRemark[i];
                else arayDest[intStart + i] = 0;
            }
        }

        /// <summary>
        /// Copies arayRemark.Length (20) remark bytes of a received frame, from intStart on, into
        /// arayRemark; bytes past the end of the frame become 0.
        /// </summary>
        public static void CopyRemarkBufferFrmMyRevBuffer(byte[] arayRevBuf, byte[] arayRemark, int intStart)
        {
            if (arayRemark == null) return;
            for (int i = 0; i < arayRemark.Length; i++)
            {
                int n = intStart + i;
                arayRemark[i] = (arayRevBuf != null && n >= 0 && n < arayRevBuf.Length) ? arayRevBuf[n] : (byte)0;
            }
        }

        /// <summary>
        /// Reads the remark of device bytSubnetID-bytDeviceID from the bus (0x000E). On an answer
        /// strRemark gets the remark and true is returned; otherwise strRemark is unchanged.
        /// </summary>
        public static bool ReadDeviceMainRemark(byte bytSubnetID, byte bytDeviceID, ref string strRemark)
        {
            if (!CsConst.mySends.AddBufToSndList(null, ReadRemarkOpcode, bytSubnetID, bytDeviceID, false, true, true, false))
                return false;
            byte[] arayRemark = new byte[RemarkLength];
            CopyRemarkBufferFrmMyRevBuffer(CsConst.myReceiveTmp.myRevBuf, arayRemark, 25);
            strRemark = HDLPF.Byte2String(arayRemark);
            return true;
        }

        /// <summary>
        /// Writes strRemark (20 bytes, cut or padded) as the remark of device
        /// bytSubnetID-bytDeviceID (0x0010) and returns whether the device answered. Wireless
        /// device types get the longer wait.
        /// </summary>
        public static bool ModifyDeviceMainRemark(byte bytSubnetID, byte bytDeviceID, string strRemark, int intDeviceType)
        {
            byte[] arayRemark = new byte[RemarkLength];
            CopyRemarkBufferToSendBuffer(HDLUDP.StringToByte(strRemark ?? ""), arayRemark, 0);
            bool isWireless = CsConst.minAllWirelessDeviceType != null && CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
            return CsConst.mySends.AddBufToSndList(arayRemark, ModifyRemarkOpcode, bytSubnetID, bytDeviceID, false, true, true, isWireless);
        }

        /// <summary>
        /// Reads the firmware version text of device bytSubnetID-bytDeviceID (0xEFFD): the
        /// printable bytes from byte 25 of the reply up to the first zero. No answer gives
        /// CsConst.mstrUnRead (or "" when that is not set).
        /// </summary>
        public static string ReadDeviceVersion(byte bytSubnetID, byte bytDeviceID, bool isShowTimeOut)
        {
            if (!CsConst.mySends.AddBufToSndList(null, ReadVersionOpcode, bytSubnetID, bytDeviceID, false, isShowTimeOut, true, false))
                return CsConst.mstrUnRead ?? "";
            byte[] buf = CsConst.myReceiveTmp.myRevBuf;
            // The frame's length byte (16) counts from there to the end of the CRC; the payload ends
            // two bytes before that.
            int end = buf.Length;
            if (buf.Length > 16 && buf[16] != 0xFF && 16 + buf[16] - 2 < buf.Length) end = 16 + buf[16] - 2;
            StringBuilder sb = new StringBuilder();
            for (int i = 25; i < end; i++)
            {
                if (buf[i] == 0) break;
                if (buf[i] >= 0x20 && buf[i] < 0x7F) sb.Append((char)buf[i]);
            }
            return sb.ToString().Trim();
        }
        #endregion

        #region 公用设备集合
        /// <summary>
        /// Puts a device read from the bus into the backup buffer CsConst.myOFFlineData, replacing
        /// the entry of the same device index, so the project keeps the latest reading. isRemove
        /// drops the entry instead; isOnlyUpdateName only renames it. Every caller reads from the
        /// device (isReadFromDevice true).
        /// </summary>
        public static void AddBackupsBufferToPublicDevices(object oDevice, string strDeviceName, int intDIndex,
            bool isReadFromDevice, bool isRemove, bool isOnlyUpdateName, int intDeviceType)
        {
            RenvetoDeviceBackupAndRestore dev = oDevice as RenvetoDeviceBackupAndRestore;
            if (dev == null) return;
            if (CsConst.myOFFlineData == null) CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();

            int index = -1;
            for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
            {
                RenvetoDeviceBackupAndRestore old = CsConst.myOFFlineData[i];
                if (old != null && (ReferenceEquals(old, dev) || old.intOFFlineDeviceIndex == intDIndex))
                {
                    index = i;
                    break;
                }
            }
            if (isRemove)
            {
                if (index >= 0) CsConst.myOFFlineData.RemoveAt(index);
                return;
            }
            if (isOnlyUpdateName)
            {
                if (index >= 0) CsConst.myOFFlineData[index].myDeviceName = strDeviceName;
                return;
            }
            dev.myDeviceName = strDeviceName;
            dev.intOFFlineDeviceIndex = intDIndex;
            dev.intDeviceType = intDeviceType;
            if (index >= 0) CsConst.myOFFlineData[index] = dev;
            else CsConst.myOFFlineData.Add(dev);
        }

        /// <summary>
        /// Adds a device that was just found online to the backup buffer with its default
        /// settings, unless a device with that index is there already.
        /// </summary>
        public static void AddItsDefaultSettings(int intDeviceType, int intDIndex, string strDevName, string strIP, string strMAC)
        {
            // Dimmers, relays, DMX, panels and logic modules also get their model in their family
            // list (as the dispatcher gives it when the device's form opens): the global scenes,
            // Easy Design and the picture editor find the devices there.
            RenvetoDeviceBackupAndRestore oModel = null;
            if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(intDeviceType))
                oModel = GetDeviceModel(CsConst.myDimmers, intDIndex, x => x.DIndex, () => new Dimmer { DIndex = intDIndex, DeviceName = strDevName, Chans = new List<Dimmer.Channel>() });
            else if (RelayDeviceTypeList.RelayWithZoneAndSceneDeviceType.Contains(intDeviceType))
                oModel = GetDeviceModel(CsConst.myRelays, intDIndex, x => x.DIndex, () => new Relay { DIndex = intDIndex, DeviceName = strDevName, Chans = new List<RelayChannel>() });
            else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(intDeviceType))
                oModel = GetDeviceModel(CsConst.myDmxs, intDIndex, x => x.DIndex, () => new DMX { DIndex = intDIndex, DeviceName = strDevName, Chans = new List<DMX.Channel>() });
            else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(intDeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intDeviceType))
                oModel = GetDeviceModel(CsConst.myPanels, intDIndex, x => x.DIndex, () =>
                {
                    Panel oPanel = new Panel { DIndex = intDIndex, DeviceName = strDevName };
                    oPanel.ReadDefaultInfo();   // its empty key and picture lists, as the picture editor gives a panel it makes
                    return oPanel;
                });
            else if (LogicDeviceTypeList.LogicDeviceType.Contains(intDeviceType))
                oModel = GetDeviceModel(CsConst.myLogics, intDIndex, x => x.intOFFlineDeviceIndex, () => new Logic { intOFFlineDeviceIndex = intDIndex });
            if (oModel != null)
            {
                ChannelGridForm.Address(strDevName, out oModel.bytSubnetID, out oModel.bytDeviceID);
                oModel.intDeviceType = intDeviceType;
                oModel.DevicestrIP = strIP;
            }
            if (CsConst.myOFFlineData == null) CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();
            for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
            {
                if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == intDIndex) return;
            }
            RenvetoDeviceBackupAndRestore dev = new RenvetoDeviceBackupAndRestore();
            dev.intDeviceType = intDeviceType;
            dev.intOFFlineDeviceIndex = intDIndex;
            dev.myDeviceName = strDevName;
            dev.DevicestrIP = strIP;
            ChannelGridForm.Address(strDevName, out dev.bytSubnetID, out dev.bytDeviceID);
            CsConst.myOFFlineData.Add(dev);
        }

        /// <summary>
        /// Gives the device whose button is being pressed a new address: 0xE5F7 with the new
        /// subnet and device ID (arayNewAddress[0], [1]), sent to bytSubnetID-bytDeviceID
        /// (255-255 reaches the pressed one). The device answers 0xE5F8 from its new address,
        /// which FrmAddDeviceByPressButton waits for, so no reply is waited for here.
        /// </summary>
        public static void SpecialModifyAddress(int intDeviceType, int intMode, byte bytSubnetID, byte bytDeviceID, byte[] arayNewAddress)
        {
            if (arayNewAddress == null || arayNewAddress.Length < 2) return;
            byte[] payload = { arayNewAddress[0], arayNewAddress[1] };
            bool isWireless = CsConst.minAllWirelessDeviceType != null && CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
            CsConst.mySends.AddBufToSndList(payload, 0xE5F7, bytSubnetID, bytDeviceID, false, false, false, isWireless);
        }
        #endregion

        #region 控制类型
        /// <summary>Display text of a key function type (KeyFunType code 0, 85, 86, ...).</summary>
        public static string InquireKeyFunTypeStringFromDB(int intKeyFunType)
        {
            if (intKeyFunType < 0 || intKeyFunType > 255) return "";
            return ButtonControlType.ConvertorKeyModeToPublicModeGroup((byte)intKeyFunType);
        }

        /// <summary>KeyFunType code of a key function type text; 0 for an unknown text.</summary>
        public static int getIDFromControlTypeString(string strControlType)
        {
            if (string.IsNullOrEmpty(strControlType)) return 0;
            return ButtonControlType.ConvertorKeyControlTypeToPublicModeGroup(strControlType);
        }

        /// <summary>
        /// Turns the control type number that dry contacts and logic blocks keep (0 scene, 1
        /// sequence, ... 3 none) into its KeyFunType code; GetValueAfterChangeType turns it back.
        /// Unlisted numbers give 0, no type.
        /// </summary>
        public static int GetIDAccordinglyRightControlType(byte bytType)
        {
            for (int i = 0; i < OldTypeToKeyFunType.GetLength(0); i++)
                if (OldTypeToKeyFunType[i, 0] == bytType) return OldTypeToKeyFunType[i, 1];
            return 0;
        }

        /// <summary>
        /// Turns a KeyFunType code into the control type number that dry contacts and logic
        /// blocks keep (85 gives 0, 0 gives 3, ...). Unlisted codes give 0.
        /// </summary>
        public static byte GetValueAfterChangeType(byte bytKeyFunType)
        {
            for (int i = 0; i < OldTypeToKeyFunType.GetLength(0); i++)
                if (OldTypeToKeyFunType[i, 1] == bytKeyFunType) return (byte)OldTypeToKeyFunType[i, 0];
            return 0;
        }

        /// <summary>Old control type number and its KeyFunType code.</summary>
        static readonly int[,] OldTypeToKeyFunType =
        {
            { 0, 85 }, { 1, 86 }, { 2, 88 }, { 3, 0 }, { 4, 89 }, { 5, 100 }, { 6, 101 }, { 7, 92 },
            { 13, 94 }, { 14, 95 }, { 17, 102 }, { 18, 103 }, { 19, 104 },
        };

        /// <summary>
        /// The KeyFunType codes a target grid offers, in combo order. FrmGPRSTargets64 relies on
        /// this order (its getCbSelIndex and SaveData map wire types to these positions).
        /// </summary>
        static readonly byte[] TargetControlTypes = { 0, 85, 86, 88, 89, 92, 95, 100, 101, 102, 103 };

        /// <summary>Fills cb with the key function types a target can have.</summary>
        public static void AddControlTypeToControl(ComboBox cb, int intDeviceType)
        {
            if (cb == null) return;
            cb.Items.Clear();
            foreach (byte b in TargetControlTypes)
                cb.Items.Add(InquireKeyFunTypeStringFromDB(b));
        }

        /// <summary>Text of panel control type intID ([PanelControlType] of the language file).</summary>
        public static string InquirePanelControTypeStringFromDB(int intID)
        {
            if (intID < 0 || CsConst.mstrINIDefault == null) return "";
            return CsConst.mstrINIDefault.IniReadValue("PanelControlType", intID.ToString("D5"), "");
        }

        /// <summary>Number of a panel control type text; 0 when the text is not listed.</summary>
        public static int getIDFromPanelControlTypeString(string strType)
        {
            if (string.IsNullOrEmpty(strType)) return 0;
            for (int i = 0; i <= MaxPanelControlType; i++)
            {
                if (InquirePanelControTypeStringFromDB(i) == strType) return i;
            }
            return 0;
        }

        const int MaxPanelControlType = 99;

        /// <summary>Fills cb with the panel control types of the language file, in number order.</summary>
        public static void getPanlControlType(ComboBox cb, int intDeviceType)
        {
            if (cb == null) return;
            cb.Items.Clear();
            for (int i = 0; i <= MaxPanelControlType; i++)
            {
                string s = InquirePanelControTypeStringFromDB(i);
                if (s != "") cb.Items.Add(s);
            }
        }

        /// <summary>
        /// The offline control type ([OFFlineControlType] text) that a device type stands for in a
        /// project: 0 dimmer, 1 relay, 2 DMX, 3 curtain, 4 floor heating, 5 dry contact, 6 fan,
        /// 7 security, 8 panel, 9 audio. Other device types have none ("").
        /// </summary>
        public static string GetControlTypeByDeviceType(int intDeviceType)
        {
            int index = -1;
            if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(intDeviceType)) index = 0;
            else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(intDeviceType)) index = 1;
            else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(intDeviceType)) index = 2;
            else if (CurtainDeviceType.NormalCurtainG1DeviceType.Contains(intDeviceType)
                || CurtainDeviceType.NormalMotorCurtainDeviceType.Contains(intDeviceType)
                || CurtainDeviceType.RollerCurtainDeviceType.Contains(intDeviceType)
                || CurtainDeviceType.ChuangMingCurtainDeviceType.Contains(intDeviceType)) index = 3;
            else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(intDeviceType)) index = 4;
            else if (MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(intDeviceType)) index = 5;
            else if (FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(intDeviceType)) index = 6;
            else if (SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(intDeviceType)) index = 7;
            else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(intDeviceType)
                || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intDeviceType)
                || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(intDeviceType)) index = 8;
            else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(intDeviceType)) index = 9;
            if (index < 0 || CsConst.mstrINIDefault == null) return "";
            return CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", index.ToString("D5"), "");
        }

        /// <summary>
        /// Fills cb with the button modes of keys (CsConst.myPublicButtonMode, loaded on first use).
        /// </summary>
        public static void LoadButtonModeWithDifferentDeviceType(object cb, int intDeviceType)
        {
            if (CsConst.myPublicButtonMode == null || CsConst.myPublicButtonMode.Count == 0)
                ButtonMode.LoadButtonModeFromDatabaseToPublicClass();
            FillModeItems(cb, CsConst.myPublicButtonMode);
        }

        /// <summary>
        /// Fills cb with the modes of dry-contact inputs (DryMode.myPublicDryMode, loaded on first
        /// use).
        /// </summary>
        public static void LoadDrynModeWithDifferentDeviceType(object cb, int intDeviceType)
        {
            if (DryMode.myPublicDryMode == null || DryMode.myPublicDryMode.Count == 0)
                DryMode.LoadButtonModeFromDatabaseToPublicClass();
            FillModeItems(cb, DryMode.myPublicDryMode);
        }

        /// <summary>Puts the names of the modes (those that have one) into the combo's items, in mode order.</summary>
        static void FillModeItems(object cb, List<ButtonModeInfo> modes)
        {
            IList items = null;
            if (cb is ComboBox) items = ((ComboBox)cb).Items;
            else if (cb is DataGridViewComboBoxColumn) items = ((DataGridViewComboBoxColumn)cb).Items;
            else if (cb is ToolStripComboBox) items = ((ToolStripComboBox)cb).Items;
            if (items == null) return;
            items.Clear();
            if (modes == null) return;
            foreach (ButtonModeInfo m in modes)
                if (!string.IsNullOrEmpty(m.ModeName)) items.Add(m.ModeName);
        }

        /// <summary>
        /// True when a sensor target read back is an empty entry (type 0, none, or 255, never
        /// written), which ends the read of the target list.
        /// </summary>
        public static bool IfNReadThreeInvalidCommandsForSensor(byte bytType)
        {
            return bytType == 0 || bytType == 0xFF;
        }
        #endregion

        #region 表格剪贴板
        /// <summary>
        /// Puts the selected rows of dgv on the clipboard as text, one line per row, cells split by
        /// tabs (all rows when none is selected).
        /// </summary>
        public static void CopyDataGridViewToClipboard(DataGridView dgv)
        {
            if (dgv == null || dgv.RowCount == 0) return;
            List<int> rows = SelectedRowIndexes(dgv);
            if (rows.Count == 0) rows = Enumerable.Range(0, dgv.RowCount).Where(i => !dgv.Rows[i].IsNewRow).ToList();
            StringBuilder sb = new StringBuilder();
            foreach (int r in rows)
            {
                string[] cells = new string[dgv.ColumnCount];
                for (int c = 0; c < dgv.ColumnCount; c++)
                {
                    object v = dgv[c, r].Value;
                    cells[c] = v == null ? "" : v.ToString().Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
                }
                sb.Append(string.Join("\t", cells)).Append("\r\n");
            }
            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// Pastes clipboard text (lines of tab-split cells, as CopyDataGridViewToClipboard makes)
        /// into dgv from the current row down, column 0 on; the first column keeps the row's own
        /// number. Rows past the end of the grid and read-only cells are skipped.
        /// </summary>
        public static void PasteFromClipboardToDataGridView(DataGridView dgv)
        {
            if (dgv == null || dgv.RowCount == 0 || !Clipboard.ContainsText()) return;
            string[] lines = SplitLines(Clipboard.GetText());
            int start = dgv.CurrentRow == null ? 0 : dgv.CurrentRow.Index;
            for (int i = 0; i < lines.Length; i++)
            {
                int r = start + i;
                if (r >= dgv.RowCount || dgv.Rows[r].IsNewRow) break;
                string[] cells = lines[i].Split('\t');
                for (int c = 1; c < cells.Length && c < dgv.ColumnCount; c++)
                {
                    if (dgv[c, r].ReadOnly) continue;
                    dgv[c, r].Value = cells[c];
                }
            }
        }

        /// <summary>
        /// Pastes clipboard lines (remarks) into column intCol of dgv, one line per row. With
        /// isFromCurrentRow pasting starts at the current row, else at the first row.
        /// </summary>
        public static void PasteRemarkFromClipboardToDataGridView(DataGridView dgv, int intCol, bool isFromCurrentRow)
        {
            if (dgv == null || dgv.RowCount == 0 || intCol < 0 || intCol >= dgv.ColumnCount || !Clipboard.ContainsText()) return;
            string[] lines = SplitLines(Clipboard.GetText());
            int start = (isFromCurrentRow && dgv.CurrentRow != null) ? dgv.CurrentRow.Index : 0;
            for (int i = 0; i < lines.Length; i++)
            {
                int r = start + i;
                if (r >= dgv.RowCount || dgv.Rows[r].IsNewRow) break;
                // A line copied from a whole row keeps only its first cell.
                dgv[intCol, r].Value = lines[i].Split('\t')[0];
            }
        }

        static string[] SplitLines(string text)
        {
            List<string> lines = text.Replace("\r\n", "\n").Split('\n').ToList();
            if (lines.Count > 0 && lines[lines.Count - 1] == "") lines.RemoveAt(lines.Count - 1);
            return lines.ToArray();
        }

        /// <summary>Index for a new grid row: one more than the largest number in column intCol.</summary>
        public static byte GetIndexFromBuffers(DataGridView dgv, int intCol, int intStart)
        {
            int max = intStart;
            if (dgv != null)
            {
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    object v = dgv[intCol, i].Value;
                    int n;
                    if (v != null && int.TryParse(v.ToString(), out n) && n > max) max = n;
                }
            }
            return (byte)Math.Min(255, max + 1);
        }

        /// <summary>Index of the first item of a list (combo box or combo column) that contains str; 0 when none.</summary>
        public static int GetSelectedIndexWhichContainedPartString(object oList, string str)
        {
            IList items = null;
            if (oList is ComboBox) items = ((ComboBox)oList).Items;
            else if (oList is DataGridViewComboBoxColumn) items = ((DataGridViewComboBoxColumn)oList).Items;
            else if (oList is ListBox) items = ((ListBox)oList).Items;
            if (items == null || str == null) return 0;
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != null && items[i].ToString().Contains(str)) return i;
            }
            return 0;
        }
        #endregion

        #region 通用
        /// <summary>Milliseconds from dtFrom to dtTo (negative when dtTo is earlier).</summary>
        public static double Compare(DateTime dtTo, DateTime dtFrom)
        {
            return (dtTo - dtFrom).TotalMilliseconds;
        }

        /// <summary>Milliseconds between the two times, whichever is later.</summary>
        public static double Compare2(DateTime dt1, DateTime dt2)
        {
            return Math.Abs((dt1 - dt2).TotalMilliseconds);
        }

        /// <summary>Number of an enum member, given by name or by value.</summary>
        public static int GetEnumValue(Type enumType, object value)
        {
            if (value == null) return 0;
            string s = value.ToString();
            if (value is string)
            {
                int n;
                if (int.TryParse(s, out n)) return n;
                return Convert.ToInt32(Enum.Parse(enumType, s, true));
            }
            return Convert.ToInt32(value);
        }

        /// <summary>True when str is a whole number (an optional sign and digits).</summary>
        public static bool IsNumeric(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;
            str = str.Trim();
            int i = (str.StartsWith("-") || str.StartsWith("+")) ? 1 : 0;
            if (i >= str.Length) return false;
            for (; i < str.Length; i++) if (!char.IsDigit(str[i])) return false;
            return true;
        }

        /// <summary>Bytes as dotted text: {192,168,1,2} gives "192.168.1.2".</summary>
        public static string ByteArrayToString(List<byte> aray)
        {
            if (aray == null) return "";
            return string.Join(".", aray.Select(b => b.ToString()));
        }

        /// <summary>Text split at chSplit into bytes: "192.168.1.2" and '.' give {192,168,1,2}.</summary>
        public static byte[] StringToByteArray(string str, char chSplit)
        {
            if (string.IsNullOrEmpty(str)) return new byte[0];
            return str.Split(chSplit).Select(s => Convert.ToByte(s.Trim())).ToArray();
        }

        /// <summary>MD5 of the UTF-8 text, as 32 lower-case hex digits.</summary>
        public static string UserMd5(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Device names ("subnet-device\remark") sorted by subnet, then device ID; names without
        /// an address keep their order after them.
        /// </summary>
        public static List<string> SortByDeviceName(List<string> names)
        {
            if (names == null) return new List<string>();
            return names.Select((s, i) => new { s, i, key = AddressKey(s) })
                .OrderBy(x => x.key).ThenBy(x => x.i).Select(x => x.s).ToList();
        }

        static int AddressKey(string name)
        {
            if (name == null) return int.MaxValue;
            string addr = name.Split('\\')[0].Trim();
            string[] parts = addr.Split('-');
            byte sub, dev;
            if (parts.Length >= 2 && byte.TryParse(parts[0].Trim(), out sub) && byte.TryParse(parts[1].Trim(), out dev))
                return sub * 256 + dev;
            return int.MaxValue;
        }

        /// <summary>True when a form named strFormName is open; it is then brought to the front.</summary>
        public static bool IsAlreadyOpenedForm(string strFormName)
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == strFormName || frm.GetType().Name == strFormName)
                {
                    if (frm.WindowState == FormWindowState.Minimized) frm.WindowState = FormWindowState.Normal;
                    frm.Activate();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves a borderless form with the mouse while the left button stays down (called from
        /// its MouseDown). The move follows the cursor from where it was pressed.
        /// </summary>
        public static void MoveForm(Form frm)
        {
            if (frm == null) return;
            Point start = Control.MousePosition;
            Point origin = frm.Location;
            while ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                Point now = Control.MousePosition;
                frm.Location = new Point(origin.X + now.X - start.X, origin.Y + now.Y - start.Y);
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
                if (frm.IsDisposed) return;
            }
        }

        /// <summary>
        /// Fits a form onto the working area of its screen: a form larger than the screen is
        /// shrunk to it and centred.
        /// </summary>
        public static void AutoScale(Form frm)
        {
            if (frm == null) return;
            Rectangle area = Screen.FromPoint(Control.MousePosition).WorkingArea;
            int w = Math.Min(frm.Width, area.Width);
            int h = Math.Min(frm.Height, area.Height);
            if (w != frm.Width || h != frm.Height) frm.Size = new Size(w, h);
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = new Point(area.Left + (area.Width - w) / 2, area.Top + (area.Height - h) / 2);
        }

        /// <summary>A copy of img with every colour inverted (alpha kept).</summary>
        public static Image ConvertToInvert(Image img)
        {
            if (img == null) return null;
            Bitmap bmp = new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb);
            using (Bitmap src = new Bitmap(img))
            {
                for (int y = 0; y < src.Height; y++)
                    for (int x = 0; x < src.Width; x++)
                    {
                        Color c = src.GetPixel(x, y);
                        bmp.SetPixel(x, y, Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B));
                    }
            }
            return bmp;
        }

        /// <summary>
        /// DrawNode handler for trees drawn as OwnerDrawText: the selected node keeps its
        /// highlight even when the tree has no focus.
        /// </summary>
        public static void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node == null) return;
            TreeView tv = sender as TreeView;
            Font font = e.Node.NodeFont ?? (tv != null ? tv.Font : SystemFonts.DefaultFont);
            Rectangle bounds = e.Bounds;
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, font, bounds, SystemColors.HighlightText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            else
            {
                e.DrawDefault = true;
            }
        }
        #endregion

        #region 目标参数显示
        /// <summary>
        /// Text of id key from the [public] section of the language file; dflt when the file or
        /// the key is missing.
        /// </summary>
        static string LangText(string key, string dflt)
        {
            if (CsConst.mstrINIDefault == null) return dflt;
            string s = CsConst.mstrINIDefault.IniReadValue("public", key, dflt);
            return string.IsNullOrEmpty(s) ? dflt : s;
        }

        /// <summary>"value(label)"; just the value when the language file has no label.</summary>
        static string WithLabel(string value, string labelKey)
        {
            string label = LangText(labelKey, "");
            return label == "" ? value : value + "(" + label + ")";
        }

        static string NotUsed { get { return CsConst.mstrInvalid ?? "N/A"; } }

        // Words a parameter can be shown as (key of the language file, text when it is missing).
        static string WordOff { get { return LangText("00034", CsConst.Status[0]); } }
        static string WordOn { get { return LangText("00035", CsConst.Status[1]); } }
        static string WordChannelOff { get { return LangText("00036", CsConst.Status[0]); } }
        static string WordChannelOn { get { return LangText("00037", CsConst.Status[1]); } }
        static string WordAuto { get { return LangText("00038", "Auto"); } }
        static string WordNo { get { return LangText("00041", "No"); } }
        static string WordYes { get { return LangText("00042", "Yes"); } }
        static string WordMain { get { return LangText("99862", "Main"); } }
        static string WordAssistant { get { return LangText("99863", "Assistant"); } }

        /// <summary>Panel control types (param 1 of type 95) whose param 2 is closed (0) or open (1).</summary>
        static readonly int[] PanelOnOffControls = { 1, 2, 3, 11, 12, 20, 24 };
        /// <summary>Panel control types (param 1 of type 95) that name a button; param 3 is no (0) or yes (1).</summary>
        static readonly int[] PanelButtonControls = { 15, 16, 17, 18 };

        /// <summary>
        /// Turns the four parameter bytes of a target (as decimal text) into the text of the
        /// target grid, the way FrmGPRSTargets64 shows them: a number gets its meaning in
        /// brackets ("3(label)"), switch states become words, a running time (params 3 and 4,
        /// high*256+low seconds) becomes "MM:SS", unused params become "N/A". strType is the type
        /// text of the grid's type column (InquireKeyFunTypeStringFromDB); a bare type number is
        /// turned into that text. GetParamValue reads the text back (after the callers cut it at
        /// "(").
        /// </summary>
        public static void SetParams(ref string strType, ref string str1, ref string str2, ref string str3, ref string str4, int intDeviceType)
        {
            int type = KeyFunTypeOf(strType);
            if (IsNumeric(strType))
            {
                string text = InquireKeyFunTypeStringFromDB(type);
                if (text != "") strType = text;
            }
            int p1 = ParamNumber(str1), p2 = ParamNumber(str2), p3 = ParamNumber(str3), p4 = ParamNumber(str4);
            switch (type)
            {
                case 0:  // no target
                case 87: // time broadcast: no parameters
                    str1 = NotUsed; str2 = NotUsed; str3 = NotUsed; str4 = NotUsed;
                    break;
                case 85: // scene: area, scene
                    str1 = WithLabel(p1.ToString(), "99840");
                    str2 = WithLabel(p2.ToString(), "99841");
                    str3 = NotUsed; str4 = NotUsed;
                    break;
                case 86: // sequence: area, sequence
                    str1 = WithLabel(p1.ToString(), "99840");
                    str2 = WithLabel(p2.ToString(), "99842");
                    str3 = NotUsed; str4 = NotUsed;
                    break;
                case 88: // universal switch: number, 0 off / 255 on
                    str1 = WithLabel(p1.ToString(), "99843");
                    if (p2 == 0) str2 = WithLabel(WordOff, "99865");
                    else if (p2 == 255) str2 = WithLabel(WordOn, "99865");
                    else str2 = WithLabel(p2.ToString(), "99865");
                    str3 = NotUsed; str4 = NotUsed;
                    break;
                case 89: // single channel: channel, level, running time
                    str1 = WithLabel(p1.ToString(), "99912");
                    str2 = WithLabel(p2.ToString(), "99860");
                    str3 = WithLabel(HDLPF.GetStringFromTime(p3 * 256 + p4, ":"), "99861");
                    str4 = NotUsed;
                    break;
                case 92: // channel control: channel, 0 off / 1 on / 2 auto / level %
                    str1 = WithLabel(p1.ToString(), "99844");
                    if (p2 == 0) str2 = WithLabel(WordChannelOff, "99865");
                    else if (p2 == 1) str2 = WithLabel(WordChannelOn, "99865");
                    else if (p2 == 2) str2 = WithLabel(WordAuto, "99865");
                    else str2 = WithLabel(p2.ToString() + "%", "99865");
                    str3 = NotUsed; str4 = NotUsed;
                    break;
                case 94: // button enable: 1 main / 2 assistant, button number
                    if (p1 == 1) str1 = WordMain;
                    else if (p1 == 2) str1 = WordAssistant;
                    else str1 = p1.ToString();
                    str2 = WithLabel(p2.ToString(), "99864");
                    str3 = NotUsed; str4 = NotUsed;
                    break;
                case 95: // panel control: control type, value, option
                    {
                        string name = InquirePanelControTypeStringFromDB(p1);
                        str1 = name == "" ? p1.ToString() : name;
                        if (p1 == 0)
                        {
                            str2 = NotUsed; str3 = NotUsed;
                        }
                        else if (PanelOnOffControls.Contains(p1))
                        {
                            if (p2 == 0) str2 = WithLabel(WordOff, "99865");
                            else if (p2 == 1) str2 = WithLabel(WordOn, "99865");
                            else str2 = WithLabel(p2.ToString(), "99865");
                            str3 = NotUsed;
                        }
                        else if (PanelButtonControls.Contains(p1))
                        {
                            str2 = p2.ToString();
                            str3 = p3 == 1 ? WordYes : WordNo;
                        }
                        else
                        {
                            str2 = p2.ToString();
                            str3 = p3.ToString();
                        }
                        str4 = NotUsed;
                    }
                    break;
                case 100: // curtain switch: curtain, stop / open / close
                    str1 = WithLabel(p1.ToString(), "99844");
                    str2 = p2 < CsConst.CurtainModes.Length ? CsConst.CurtainModes[p2] : p2.ToString();
                    str3 = NotUsed; str4 = NotUsed;
                    break;
                default: // GPRS, music, RS232 and others: the bytes as they are
                    str1 = p1.ToString(); str2 = p2.ToString(); str3 = p3.ToString(); str4 = p4.ToString();
                    break;
            }
        }

        /// <summary>
        /// Reads the parameter texts of a target grid row (each cut at "(" by the caller) back
        /// into the four parameter bytes of KeyFunType bytType: the reverse of SetParams. Words
        /// are matched against the texts SetParams shows; "N/A" and text that is no number give 0.
        /// </summary>
        public static void GetParamValue(byte bytType, string str1, string str2, string str3, string str4,
            ref byte bytParam1, ref byte bytParam2, ref byte bytParam3, ref byte bytParam4)
        {
            str1 = CutLabel(str1); str2 = CutLabel(str2); str3 = CutLabel(str3); str4 = CutLabel(str4);
            bytParam1 = ParamByte(str1); bytParam2 = ParamByte(str2); bytParam3 = ParamByte(str3); bytParam4 = ParamByte(str4);
            switch (bytType)
            {
                case 0:
                case 87:
                    bytParam1 = 0; bytParam2 = 0; bytParam3 = 0; bytParam4 = 0;
                    break;
                case 85:
                case 86:
                    bytParam3 = 0; bytParam4 = 0;
                    break;
                case 88:
                    if (str2 == WordOff) bytParam2 = 0;
                    else if (str2 == WordOn) bytParam2 = 255;
                    bytParam3 = 0; bytParam4 = 0;
                    break;
                case 89:
                    {
                        int seconds = Math.Min(0xFFFF, HDLPF.GetTimeIntegerFromString(str3, ':'));
                        bytParam3 = (byte)(seconds / 256);
                        bytParam4 = (byte)(seconds % 256);
                    }
                    break;
                case 92:
                    if (str2 == WordChannelOff) bytParam2 = 0;
                    else if (str2 == WordChannelOn) bytParam2 = 1;
                    else if (str2 == WordAuto) bytParam2 = 2;
                    bytParam3 = 0; bytParam4 = 0;
                    break;
                case 94:
                    if (str1 == WordMain) bytParam1 = 1;
                    else if (str1 == WordAssistant) bytParam1 = 2;
                    bytParam3 = 0; bytParam4 = 0;
                    break;
                case 95:
                    if (!IsNumeric(str1)) bytParam1 = (byte)Math.Min(255, getIDFromPanelControlTypeString(str1));
                    if (str2 == WordOff) bytParam2 = 0;
                    else if (str2 == WordOn) bytParam2 = 1;
                    if (str3 == WordYes) bytParam3 = 1;
                    else if (str3 == WordNo) bytParam3 = 0;
                    bytParam4 = 0;
                    break;
                case 100:
                    {
                        int mode = Array.IndexOf(CsConst.CurtainModes, str2);
                        if (mode >= 0) bytParam2 = (byte)mode;
                        bytParam3 = 0; bytParam4 = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// A target of grid row intRow (columns: 0 number, 1 subnet, 2 device, 3 type text, 4..7
        /// parameter texts) as the 9 bytes the callers queue: 0 (the key or block, which callers
        /// set), target number, KeyFunType, subnet, device, Param1..Param4.
        /// </summary>
        public static byte[] GetReadyCMDDataFromDataGrid(DataGridView dgv, int intRow, int intDeviceType)
        {
            byte[] data = new byte[9];
            string id = CellText(dgv, 0, intRow);
            if (IsNumeric(id)) data[1] = ParamByte(id);
            data[2] = (byte)KeyFunTypeOf(CellText(dgv, 3, intRow));
            data[3] = ParamByte(CellText(dgv, 1, intRow));
            data[4] = ParamByte(CellText(dgv, 2, intRow));
            byte p1 = 0, p2 = 0, p3 = 0, p4 = 0;
            GetParamValue(data[2], CellText(dgv, 4, intRow), CellText(dgv, 5, intRow), CellText(dgv, 6, intRow), CellText(dgv, 7, intRow),
                ref p1, ref p2, ref p3, ref p4);
            data[5] = p1; data[6] = p2; data[7] = p3; data[8] = p4;
            return data;
        }

        static string CellText(DataGridView dgv, int col, int row)
        {
            if (dgv == null || col >= dgv.ColumnCount || row < 0 || row >= dgv.RowCount) return "";
            object v = dgv[col, row].Value;
            return v == null ? "" : v.ToString();
        }

        /// <summary>KeyFunType of a type text (or of a type number given as text).</summary>
        static int KeyFunTypeOf(string strType)
        {
            if (string.IsNullOrEmpty(strType)) return 0;
            int n;
            if (int.TryParse(strType.Trim(), out n)) return n;
            return getIDFromControlTypeString(strType);
        }

        static string CutLabel(string s)
        {
            if (s == null) return "";
            int i = s.IndexOf('(');
            return (i >= 0 ? s.Substring(0, i) : s).Trim();
        }

        /// <summary>Number at the start of a parameter text ("12", "12%", "12(label)"); 0 when there is none.</summary>
        static int ParamNumber(string s)
        {
            s = CutLabel(s).Replace("%", "").Trim();
            int n;
            return int.TryParse(s, out n) ? n : 0;
        }

        static byte ParamByte(string s)
        {
            return (byte)Math.Max(0, Math.Min(255, ParamNumber(s)));
        }
        #endregion

        #region 传感器逻辑
        /// <summary>
        /// Puts the logic parameters of a sensor read from the bus into their ranges before they
        /// are kept: bytes 0-1 and 2-3 are the lower and upper brightness (lux, high byte first),
        /// up to MaxLogicLux; bytes 4 and 5 the lower and upper temperature (value + 40, so 0..80
        /// means -40..40 °C). A value out of range (0xFF from a block never written) becomes the
        /// bottom of the range and an upper bound below its lower bound is raised to it. Other
        /// bytes pass unchanged. Returns a new array of intLength bytes.
        /// </summary>
        public static byte[] SetLogicParam(int intDeviceType, byte[] arayParam, int intLength)
        {
            byte[] result = new byte[Math.Max(0, intLength)];
            if (arayParam != null) Array.Copy(arayParam, result, Math.Min(arayParam.Length, result.Length));
            if (result.Length >= 4)
            {
                int low = result[0] * 256 + result[1];
                int high = result[2] * 256 + result[3];
                if (low > MaxLogicLux) low = 0;
                if (high > MaxLogicLux) high = 0;
                if (high < low) high = low;
                result[0] = (byte)(low / 256); result[1] = (byte)(low % 256);
                result[2] = (byte)(high / 256); result[3] = (byte)(high % 256);
            }
            if (result.Length >= 6)
            {
                if (result[4] > MaxLogicTemperature) result[4] = 0;
                if (result[5] > MaxLogicTemperature) result[5] = 0;
                if (result[5] < result[4]) result[5] = result[4];
            }
            return result;
        }

        const int MaxLogicLux = 5000;
        const int MaxLogicTemperature = 80;
        #endregion

        #region 场景和回路
        /// <summary>
        /// Highest scene number of a zone for a device type: 512 for the 512-channel DMX types,
        /// 12 for DMX types with sequences per area, 99 for the other DMX types, 12 for the other
        /// modules (dimmers, relays, RCUs, ...).
        /// </summary>
        public static int GetDeviceMaxSceneCount(int intDeviceType)
        {
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(intDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(intDeviceType))
                return 512;
            if (DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(intDeviceType)) return 12;
            if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(intDeviceType)) return 99;
            return 12;
        }

        /// <summary>
        /// Percentage of a scene level as "NN%": DMX channels keep levels 0..255, so 255 is 100%;
        /// relay channels are 0% when off and 100% when on; other channels keep the percentage
        /// itself. The scene number does not change the value.
        /// </summary>
        public static string GetPercentFromLevel(int intLevel, int intDeviceType, bool isShowRawLevel, byte bytSceneID)
        {
            if (isShowRawLevel) return intLevel.ToString();
            int percent;
            if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(intDeviceType)) percent = (int)Math.Round(Math.Max(0, Math.Min(255, intLevel)) * 100 / 255.0);
            else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(intDeviceType)) percent = intLevel > 0 ? 100 : 0;
            else percent = Math.Max(0, intLevel);
            return percent.ToString() + "%";
        }

        /// <summary>
        /// Label text of a scene level: on or off for relay channels, else the percentage of
        /// GetPercentFromLevel.
        /// </summary>
        public static string GetPercent(int intLevel, int intDeviceType, bool isShowRawLevel, byte bytSceneID)
        {
            if (!isShowRawLevel && RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(intDeviceType))
                return intLevel > 0 ? CsConst.Status[1] : CsConst.Status[0];
            return GetPercentFromLevel(intLevel, intDeviceType, isShowRawLevel, bytSceneID);
        }

        /// <summary>
        /// Remark of channel intChannelID (1-based) of the device intDIndex. With isReadFromDevice
        /// it is read from the device (0xF00E) when the device is online; otherwise, or when it
        /// does not answer, it comes from the project's dimmer/relay/DMX module or from the
        /// remarks IniDeviceChannelRemark collected. Returns whether a remark was found;
        /// strRemark is unchanged when none was.
        /// </summary>
        public static bool GetChannelRemark(int intDeviceType, int intDIndex, bool isReadFromDevice, ref string strRemark, int intChannelID)
        {
            if (isReadFromDevice)
            {
                byte sub, dev; int type;
                if (ZoneSceneCommands.FindOnline(intDIndex, out sub, out dev, out type))
                {
                    DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == intDIndex);
                    string remark = ZoneSceneCommands.ReadChannelRemark(sub, dev, intDeviceType, online == null ? null : online.strIP, intChannelID);
                    if (remark != null)
                    {
                        strRemark = remark;
                        KeepEasyDesignRemark(online, intChannelID, remark);
                        return true;
                    }
                }
            }
            string kept = ProjectChannelRemark(intDIndex, intChannelID);
            if (kept == null)
            {
                DevOnLine online = CsConst.myOnlines == null ? null : CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == intDIndex);
                if (online != null && online.myEasyDesignChannelRemark != null && online.myEasyDesignChannelRemark.Count > 0)
                {
                    string[] first = online.myEasyDesignChannelRemark[0];
                    if (first != null && intChannelID >= 1 && intChannelID <= first.Length) kept = first[intChannelID - 1];
                }
            }
            if (kept == null) return false;
            strRemark = kept;
            return true;
        }

        /// <summary>Puts a channel remark into the first block of the device's easy-design remarks.</summary>
        static void KeepEasyDesignRemark(DevOnLine online, int intChannelID, string strRemark)
        {
            if (online == null || intChannelID < 1) return;
            if (online.myEasyDesignChannelRemark == null) online.myEasyDesignChannelRemark = new List<string[]>();
            if (online.myEasyDesignChannelRemark.Count == 0) online.myEasyDesignChannelRemark.Add(new string[intChannelID]);
            string[] first = online.myEasyDesignChannelRemark[0] ?? new string[intChannelID];
            if (first.Length < intChannelID) Array.Resize(ref first, intChannelID);
            first[intChannelID - 1] = strRemark;
            online.myEasyDesignChannelRemark[0] = first;
        }

        /// <summary>Remark of a channel of the project's dimmer, relay or DMX module intDIndex; null when it has none.</summary>
        static string ProjectChannelRemark(int intDIndex, int intChannelID)
        {
            Dimmer dimmer = CsConst.myDimmers == null ? null : CsConst.myDimmers.FirstOrDefault(d => d.DIndex == intDIndex);
            if (dimmer != null && dimmer.Chans != null)
            {
                Dimmer.Channel ch = dimmer.Chans.FirstOrDefault(c => c.ID == intChannelID);
                if (ch != null && ch.Remark != null) return ch.Remark;
            }
            Relay relay = CsConst.myRelays == null ? null : CsConst.myRelays.FirstOrDefault(d => d.DIndex == intDIndex);
            if (relay != null && relay.Chans != null)
            {
                RelayChannel ch = relay.Chans.FirstOrDefault(c => c.ID == intChannelID);
                if (ch != null && ch.Remark != null) return ch.Remark;
            }
            DMX dmx = CsConst.myDmxs == null ? null : CsConst.myDmxs.FirstOrDefault(d => d.DIndex == intDIndex);
            if (dmx != null && dmx.Chans != null)
            {
                DMX.Channel ch = dmx.Chans.FirstOrDefault(c => c.ID == intChannelID);
                if (ch != null && ch.Remark != null) return ch.Remark;
            }
            return null;
        }

        /// <summary>
        /// Reads the remark of channel (or, with isKey, key) intChannelID of the online device
        /// intDIndex from the device, as Easy Design's "Read all remarks" does for each listed row:
        /// a channel's with 0xF00E, a key's with its key remark read (0xE004). The remark is kept
        /// with the device, and a channel's also in the project's dimmer, relay or DMX module, whose
        /// remark IniDeviceChannelRemark lists first. False when the device does not answer.
        /// </summary>
        public static bool ReadEasyDesignRemark(int intDIndex, int intChannelID, bool isKey)
        {
            DevOnLine online = CsConst.myOnlines == null ? null : CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == intDIndex);
            if (online == null) return false;
            string remark;
            if (isKey)
            {
                RENVETOButton key = new RENVETOButton { ID = (byte)intChannelID };
                if (!key.ReadButtonRemark(online.bytSub, online.bytDev, online.DeviceType, false, 0, online.strIP)) return false;
                remark = key.Remark;
            }
            else
            {
                remark = ZoneSceneCommands.ReadChannelRemark(online.bytSub, online.bytDev, online.DeviceType, online.strIP, intChannelID);
                if (remark == null) return false;
                Dimmer dimmer = CsConst.myDimmers == null ? null : CsConst.myDimmers.FirstOrDefault(d => d.DIndex == intDIndex);
                if (dimmer != null && dimmer.Chans != null) dimmer.Chans.Where(c => c.ID == intChannelID).ToList().ForEach(c => c.Remark = remark);
                Relay relay = CsConst.myRelays == null ? null : CsConst.myRelays.FirstOrDefault(d => d.DIndex == intDIndex);
                if (relay != null && relay.Chans != null) relay.Chans.Where(c => c.ID == intChannelID).ToList().ForEach(c => c.Remark = remark);
                DMX dmx = CsConst.myDmxs == null ? null : CsConst.myDmxs.FirstOrDefault(d => d.DIndex == intDIndex);
                if (dmx != null && dmx.Chans != null) dmx.Chans.Where(c => c.ID == intChannelID).ToList().ForEach(c => c.Remark = remark);
            }
            KeepEasyDesignRemark(online, intChannelID, remark);
            return true;
        }

        /// <summary>
        /// Fills myEasyDesignChannelRemark of every online device with an easy-design layout
        /// (bytSimpleParam: type, subtype, channel count per block): one array of channel
        /// remarks per block, taken from the project's modules; a channel the project has no
        /// remark for keeps the one collected before (null when there was none, which the
        /// easy-design grids show as unread). No bus traffic.
        /// </summary>
        public static void IniDeviceChannelRemark()
        {
            if (CsConst.myOnlines == null) return;
            foreach (DevOnLine online in CsConst.myOnlines)
            {
                if (online == null || !online.isHasSimpleDesign || online.bytSimpleParam == null || online.bytSimpleParam.Length < 3) continue;
                List<string[]> old = online.myEasyDesignChannelRemark;
                List<string[]> remarks = new List<string[]>();
                int blocks = online.bytSimpleParam.Length / 3;
                for (int b = 0; b < blocks; b++)
                {
                    int count = online.bytSimpleParam[2 + b * 3];
                    string[] block = new string[count];
                    string[] oldBlock = (old != null && b < old.Count) ? old[b] : null;
                    for (int k = 1; k <= count; k++)
                    {
                        string r = ProjectChannelRemark(online.intDIndex, k);
                        if (r == null && oldBlock != null && k <= oldBlock.Length) r = oldBlock[k - 1];
                        block[k - 1] = r;
                    }
                    remarks.Add(block);
                }
                online.myEasyDesignChannelRemark = remarks;
            }
        }
        #endregion

        #region 项目数据同步
        /// <summary>
        /// After targets were written to the keys of panel intDIndex, puts the project's panel
        /// (CsConst.myPanels / myEnviroPanels) into the backup buffer under strDevName, so the
        /// project keeps what the device now holds.
        /// </summary>
        public static void sysKeyTargetInfo(string strDevName, int intDIndex)
        {
            object device = null;
            int type = DeviceTypeOfIndex(intDIndex);
            if (CsConst.myPanels != null) device = CsConst.myPanels.FirstOrDefault(p => p.DIndex == intDIndex);
            if (device == null && CsConst.myEnviroPanels != null) device = CsConst.myEnviroPanels.FirstOrDefault(p => p.DIndex == intDIndex);
            if (device == null) return;
            AddBackupsBufferToPublicDevices(device, strDevName, intDIndex, true, false, false, type);
        }

        /// <summary>
        /// After the music key targets of panel intDIndex were read, puts the project's Enviro
        /// panel into the backup buffer under strDevName (colour panels keep no backup).
        /// </summary>
        public static void sysMusicKeyTargetInfo(string strDevName, int intDIndex)
        {
            if (CsConst.myEnviroPanels == null) return;
            EnviroPanel panel = CsConst.myEnviroPanels.FirstOrDefault(p => p.DIndex == intDIndex);
            if (panel == null) return;
            AddBackupsBufferToPublicDevices(panel, strDevName, intDIndex, true, false, false, DeviceTypeOfIndex(intDIndex));
        }

        static int DeviceTypeOfIndex(int intDIndex)
        {
            DevOnLine online = CsConst.myOnlines == null ? null : CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == intDIndex);
            if (online != null) return online.DeviceType;
            if (CsConst.myOFFlineData != null)
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                    if (CsConst.myOFFlineData[i] != null && CsConst.myOFFlineData[i].intOFFlineDeviceIndex == intDIndex) return CsConst.myOFFlineData[i].intDeviceType;
            return 0;
        }

        /// <summary>
        /// Carries a renamed or readdressed device ("subnet-device\remark") into the backup
        /// buffer: the entry of device intDIndex gets the name (isOnlyUpdateName) or is dropped
        /// (isRemove); with isAddNew a missing entry is added. devAddress returns the entry (a new
        /// one when there is none).
        /// </summary>
        public static void UpdateAddressesFromPublicStructs(int intDIndex, string strDevName, bool isRemove,
            bool isOnlyUpdateName, bool isAddNew, ref RenvetoDeviceBackupAndRestore devAddress)
        {
            if (CsConst.myOFFlineData == null) CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();
            int index = -1;
            for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
            {
                if (CsConst.myOFFlineData[i] != null && CsConst.myOFFlineData[i].intOFFlineDeviceIndex == intDIndex)
                {
                    index = i;
                    break;
                }
            }
            if (isRemove)
            {
                if (index >= 0)
                {
                    devAddress = CsConst.myOFFlineData[index];
                    CsConst.myOFFlineData.RemoveAt(index);
                }
                return;
            }
            if (index >= 0)
            {
                CsConst.myOFFlineData[index].myDeviceName = strDevName;
                devAddress = CsConst.myOFFlineData[index];
            }
            else if (isAddNew || !isOnlyUpdateName)
            {
                if (devAddress == null) devAddress = new RenvetoDeviceBackupAndRestore();
                devAddress.intOFFlineDeviceIndex = intDIndex;
                devAddress.myDeviceName = strDevName;
                devAddress.intDeviceType = DeviceTypeOfIndex(intDIndex);
                CsConst.myOFFlineData.Add(devAddress);
            }
        }
        #endregion


        #region 启动设置
        /// <summary>
        /// Reads the start-up preferences of ini\Default.ini (beside the program) into CsConst:
        /// [WizardSetup] SetupMode (edit mode, 0 or 1), isAllwaysShowChooseProject and ProjectName
        /// (the last saved project, opened at the start when the chooser is not always shown),
        /// [UserInformation] isAutoLogin, UserEmail and UserPassword, the keys FrmProject writes
        /// back. Missing or unreadable values keep the current ones.
        /// </summary>
        public static void ReadInfoFromIniFile()
        {
            ReadInfoFromIniFile(Application.StartupPath + @"\ini\Default.ini");
        }

        /// <summary>As ReadInfoFromIniFile(), from the file strPath.</summary>
        internal static void ReadInfoFromIniFile(string strPath)
        {
            IniFile ini = new IniFile(strPath);
            int mode;
            if (int.TryParse(ini.IniReadValue("WizardSetup", "SetupMode", ""), out mode) && (mode == 0 || mode == 1))
                CsConst.MyEditMode = mode;
            bool b;
            if (bool.TryParse(ini.IniReadValue("WizardSetup", "isAllwaysShowChooseProject", ""), out b))
                CsConst.isAllwaysShowChooseProject = b;
            CsConst.strProjectName = ini.IniReadValue("WizardSetup", "ProjectName", CsConst.strProjectName ?? "");
            if (bool.TryParse(ini.IniReadValue("UserInformation", "isAutoLogin", ""), out b))
                CsConst.isAutoLogin = b;
            CsConst.strUserEmail = ini.IniReadValue("UserInformation", "UserEmail", CsConst.strUserEmail ?? "");
            CsConst.strUserPW = ini.IniReadValue("UserInformation", "UserPassword", CsConst.strUserPW ?? "");
        }

        /// <summary>
        /// The program's icon (Icon\ZalteRo.ico beside the program) as a stream, for new Icon(..)
        /// and Image.FromStream(..); each call gives its own stream. With the file missing, the
        /// icon of the program file.
        /// </summary>
        public static Stream GetFormIcon()
        {
            string path = IniFile.NormalizePath(Application.StartupPath + @"\Icon\ZalteRo.ico");
            if (File.Exists(path)) return new MemoryStream(File.ReadAllBytes(path));
            MemoryStream ms = new MemoryStream();
            using (Icon ico = Icon.ExtractAssociatedIcon(Application.ExecutablePath))
                ico.Save(ms);
            ms.Position = 0;
            return ms;
        }

        /// <summary>Weekday names, Sunday first (DayOfWeek order), in the current language.</summary>
        public static string[] Weekdays = new string[7];

        /// <summary>
        /// Fills Weekdays from the language file (keys 00750..00756, the ones the forms show a
        /// DayOfWeek with); a missing key gives the culture's name of the day.
        /// </summary>
        public static void GetWeekdaysFromPublicStruct()
        {
            string[] names = new string[7];
            string[] culture = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames;
            for (int i = 0; i < 7; i++) names[i] = LangText("0075" + i.ToString(), culture[i]);
            Weekdays = names;
        }
        #endregion
    }
}
