/*
 * Shows one device output channel as a row and converts between the level the device keeps and a
 * 0..100 percent shown on a track bar, a text box and an on/off box. The constructor reads ID and
 * Remark from the channel object by reflection and works out the device type and channel count. It
 * then draws the level through ShowLevel while isLoad is set, so filling the controls does not
 * fire the user-change handlers. Every user edit ends in ChangeLevel, which stores the level in
 * the scene or the channel-list entry and raises mySingleChannelOuputOnsiteDeleget. Callers push
 * levels in with SetPercent, SetSceneLevel and setZeroSceneInfo, which first move to the UI thread
 * and never raise the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// One output channel of a dimmer, relay, DMX, MS04 or RCU module as a row: the device and
    /// channel, its remark, and its level (track bar and percentage for dimmable channels, an on/off
    /// box for switched ones). In the channel list (isSceneView false) a row is dragged into a
    /// scene; in a scene (isSceneView true) its level is kept in the zone's scene levels
    /// (GloableScen.myGloableScenSceneLevele) for SceneID.
    /// </summary>
    public partial class UserChannel : UserControl
    {
        /// <summary>
        /// Receives the address, the channel number and the level in the device's own scale (0..255
        /// for DMX), not the percent that is shown.
        /// </summary>
        public delegate void SingleChannelOuputOnsiteDeleget(byte bytSubnetID, byte bytDeviceID, int ChannelID, byte bytLevel, string DevicestrIP);
        /// <summary>Raised when the user changes the level, to send it to the channel on site.</summary>
        public event SingleChannelOuputOnsiteDeleget mySingleChannelOuputOnsiteDeleget;

        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        /// <summary>
        /// Treated as 1-based: the scene level list is indexed with ChannelID - 1.
        /// </summary>
        public byte ChannelID;
        public string DevicestrIP = "";
        /// <summary>The channel object of the device model (Dimmer.Channel, RelayChannel, DMX.Channel, MHRCU.Channel).</summary>
        public object Myobj;
        public bool isSceneView;
        public GloableScen GloableScenTmp;
        public byte SceneID;
        public GloableScenChannelList GloableScenChannelListTmp;
        /// <summary>0 a dimmable channel, 1 a switched channel.</summary>
        public byte ChannelKind;
        /// <summary>The level as the device keeps it (DMX 0..255, other channels 0..100).</summary>
        public byte bytLevel;
        /// <summary>
        /// True while code rather than the user writes the controls; the change handlers return at
        /// once while it is set, so showing a level does not send it again.
        /// </summary>
        public bool isLoad = false;
        /// <summary>
        /// Within this class these two flags are read only by lbChannel_MouseDown, where they turn
        /// a click into a toggle (Ctrl) or a range selection (Shift) instead of a drag.
        /// </summary>
        public bool isMultiSelected = false;
        public bool isShiftSlected = false;
        /// <summary>
        /// Set once in the constructor and used as the size of a new scene level list.
        /// </summary>
        public int MaxChannelCount;
        public int MaxSceneCount;

        public byte DevID
        {
            get { return DeviceID; }
        }

        public int DevType
        {
            get { return DeviceType; }
        }

        private bool _IsEffect;
        public bool IsEffect
        {
            get { return _IsEffect; }
            // A write also goes to the channel-list entry, while the constructor sets _IsEffect
            // directly so that loading does not write the value back.
            set
            {
                _IsEffect = value;
                if (GloableScenChannelListTmp != null) GloableScenChannelListTmp.IsEffect = value;
            }
        }

        /// <summary>
        /// Binds no channel and leaves the controls as designed.
        /// </summary>
        public UserChannel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A channel row without a scene. DeviceType 0 takes the type from the online list.
        /// </summary>
        public UserChannel(object obj, byte bytSubnetID, byte bytDeviceID, string strIP, int intDeviceType, bool isScene, byte bytKind)
            : this(obj, bytSubnetID, bytDeviceID, strIP, intDeviceType, isScene, bytKind, null, 0, null)
        {
        }

        /// <summary>
        /// gloableScen and bytSceneID select the scene level entry; channelList supplies IsEffect,
        /// the starting level, and the channel number when obj has no ID.
        /// </summary>
        public UserChannel(object obj, byte bytSubnetID, byte bytDeviceID, string strIP, int intDeviceType, bool isScene, byte bytKind,
            GloableScen gloableScen, byte bytSceneID, GloableScenChannelList channelList)
        {
            InitializeComponent();
            // Covers the whole setup so handlers fired by filling the controls do nothing; it is
            // cleared at the end.
            isLoad = true;
            Myobj = obj;
            SubnetID = bytSubnetID;
            DeviceID = bytDeviceID;
            DevicestrIP = strIP ?? "";
            DeviceType = intDeviceType;
            // Type 0 means unknown: the device is looked up by subnet and device ID in
            // CsConst.myOnlines, taking its type and, if no IP was given, its IP; a device that is
            // not online keeps type 0.
            if (DeviceType == 0)
            {
                DevOnLine online = CsConst.myOnlines.Where(P => P.bytSub == bytSubnetID && P.bytDev == bytDeviceID).FirstOrDefault();
                if (online != null)
                {
                    DeviceType = online.DeviceType;
                    if (DevicestrIP == "") DevicestrIP = online.strIP ?? "";
                }
            }
            isSceneView = isScene;
            ChannelKind = bytKind;
            GloableScenTmp = gloableScen;
            SceneID = bytSceneID;
            GloableScenChannelListTmp = channelList;

            // Channel objects of different classes are read by member name, so any type with an ID
            // or Remark field or property works; Convert.ToByte throws if the ID is above 255.
            object id = GetMember(obj, "ID");
            if (id != null) ChannelID = Convert.ToByte(id);
            else if (channelList != null) ChannelID = channelList.ChannleID;
            string strRemark = GetMember(obj, "Remark") as string;

            // The count from the device-type table is replaced for hotel mix modules: 12 for MS04
            // types with areas, 22 for RCU-only types, and 20 when the type is also in the MxRCU
            // list.
            MaxChannelCount = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);
            if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(DeviceType)) MaxChannelCount = 12;
            else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType))
            {
                MaxChannelCount = 22;
                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType)) MaxChannelCount = 20;
            }
            MaxSceneCount = RENVETOSysPF.GetDeviceMaxSceneCount(DeviceType);

            // For example subnet 1, device 5, channel 3 gives the items "1-5" and "CH3" in
            // lbChannel and "1-5 CH3" in lbHint.
            lbChannel.Items.Add(SubnetID.ToString() + "-" + DeviceID.ToString());
            lbChannel.Items.Add("CH" + ChannelID.ToString());
            lbHint.Items.Add(SubnetID.ToString() + "-" + DeviceID.ToString() + " CH" + ChannelID.ToString());
            txtRemark.Text = strRemark ?? "";
            lblChannel.Text = isSceneView ? SceneID.ToString() : ChannelID.ToString();

            // Kind 0 shows P4 and kind 1 shows P5; the level is kept in bytLevel either way.
            P4.Visible = ChannelKind == 0;
            P5.Visible = ChannelKind == 1;
            // In a scene the level controls start locked, and ticking chkSelect unlocks them.
            chkSelect.Visible = isSceneView;
            tbarLevel.Enabled = !isSceneView;
            txtLevel.ReadOnly = isSceneView;
            if (channelList != null)
            {
                _IsEffect = channelList.IsEffect;
                // Clamped into the byte range before the cast.
                bytLevel = (byte)Math.Max(0, Math.Min(255, channelList.Level));
            }
            ShowLevel();
            isLoad = false;
        }

        /// <summary>
        /// Looks first for a public field, then a public property, by exact name; it returns null
        /// when obj is null or has neither, and callers handle that.
        /// </summary>
        private static object GetMember(object obj, string strName)
        {
            if (obj == null) return null;
            Type t = obj.GetType();
            FieldInfo f = t.GetField(strName);
            if (f != null) return f.GetValue(obj);
            PropertyInfo p = t.GetProperty(strName);
            if (p != null) return p.GetValue(obj, null);
            return null;
        }

        /// <summary>
        /// Strips the percent sign from the device-type text of RENVETOSysPF.GetPercentFromLevel
        /// and parses it; text that is not a number falls back to the raw level. The result is
        /// clamped to 0..100, so a raw level of 200 with unparsable text gives 100.
        /// </summary>
        private int LevelToPercent(int intLevel)
        {
            string s = RENVETOSysPF.GetPercentFromLevel(intLevel, DeviceType, false, SceneID).Replace("%", "");
            int percent;
            if (!int.TryParse(s, out percent)) percent = intLevel;
            return Math.Max(0, Math.Min(100, percent));
        }

        /// <summary>
        /// The reverse of LevelToPercent for user input. DMX types scale to 0..255: 50 gives 12750
        /// / 100.0 = 127.5, which Math.Round rounds to even, 128. Switched channels become 0 or
        /// 100, and other channels keep the percent as their level.
        /// </summary>
        private byte PercentToLevel(int percent)
        {
            percent = Math.Max(0, Math.Min(100, percent));
            if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(DeviceType)) return (byte)Math.Round(percent * 255 / 100.0);
            if (ChannelKind == 1) return (byte)(percent > 0 ? 100 : 0);
            return (byte)percent;
        }

        private void ShowLevel()
        {
            // Saves isLoad and restores it instead of clearing it, so a caller that set the guard
            // keeps it; without the guard, setting these controls would fire their handlers and
            // send the level again.
            bool old = isLoad;
            isLoad = true;
            int percent = LevelToPercent(bytLevel);
            // percent is already within 0..100; a Value outside the track bar's Minimum..Maximum
            // would throw.
            tbarLevel.Value = percent;
            txtLevel.Text = percent.ToString();
            lblLevel.Text = RENVETOSysPF.GetPercent(bytLevel, DeviceType, false, SceneID);
            chkOn.Checked = bytLevel > 0;
            // Status text 1 when on, 0 when off.
            chkOn.Text = chkOn.Checked ? CsConst.Status[1] : CsConst.Status[0];
            isLoad = old;
        }

        /// <summary>Shows a level as the device keeps it, without sending or storing it.</summary>
        public void SetPercent(byte Level)
        {
            // Can be called from any thread: it runs itself again on the UI thread and returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { SetPercent(Level); }));
                return;
            }
            bytLevel = Level;
            // Only in the channel list does the row's entry follow the shown level; in a scene
            // view the entry is not changed here.
            if (GloableScenChannelListTmp != null && !isSceneView) GloableScenChannelListTmp.Level = Level;
            ShowLevel();
        }

        /// <summary>The level entry of this channel's device for SceneID in its zone (made when missing).</summary>
        private GloableScenSceneLevele GetSceneLevels(bool isCreate)
        {
            // Finds the entry by subnet, device and scene, and returns null without a zone. With
            // isCreate a missing entry is added to the zone. Any entry that is returned has a list
            // at least ChannelID long, padded with zeros, so LevelList[ChannelID - 1] is valid;
            // even a read pads an existing list.
            if (GloableScenTmp == null) return null;
            GloableScenSceneLevele levels = GloableScenTmp.myGloableScenSceneLevele.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID && P.SceneID == SceneID).FirstOrDefault();
            if (levels == null && isCreate)
            {
                levels = new GloableScenSceneLevele();
                levels.SubnetID = SubnetID;
                levels.DeviceID = DeviceID;
                levels.DeviceType = DeviceType;
                levels.DevicestrIP = DevicestrIP;
                levels.ZoneID = GloableScenTmp.ZoneID;
                levels.SceneID = SceneID;
                // Zero-filled and sized to the larger of the two, for example 12 zeros for a
                // 12-channel device on channel 3, or 14 for channel 14.
                levels.LevelList = new byte[Math.Max(MaxChannelCount, ChannelID)].ToList();
                GloableScenTmp.myGloableScenSceneLevele.Add(levels);
            }
            if (levels != null && levels.LevelList == null) levels.LevelList = new List<byte>();
            if (levels != null)
                while (levels.LevelList.Count < ChannelID) levels.LevelList.Add(0);
            return levels;
        }

        /// <summary>Shows the level this channel has in scene SceneID of its zone, as read or set.</summary>
        public void SetSceneLevel()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(SetSceneLevel));
                return;
            }
            // Reads without creating, so a scene that has no entry for this device leaves the
            // shown level unchanged.
            GloableScenSceneLevele levels = GetSceneLevels(false);
            if (levels == null || levels.LevelList == null || levels.LevelList.Count < ChannelID) return;
            isLoad = true;
            bytLevel = levels.LevelList[ChannelID - 1];
            ShowLevel();
            isLoad = false;
        }

        /// <summary>Scene 0 switches the zone off: every level is 0 and cannot be changed.</summary>
        public void setZeroSceneInfo()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(setZeroSceneInfo));
                return;
            }
            // The three level controls stay locked until chkSelect changes, because its handler
            // sets their state again.
            isLoad = true;
            bytLevel = 0;
            ShowLevel();
            tbarLevel.Enabled = false;
            txtLevel.ReadOnly = true;
            chkOn.Enabled = false;
            isLoad = false;
        }

        /// <summary>A level set by the user: kept in the scene and sent on site.</summary>
        private void ChangeLevel(byte Level)
        {
            // The common end of every user edit, with Level already in device scale. In a scene
            // view the scene entry is created if needed, its slot ChannelID - 1 is set and
            // isSaveLevel raised, and the channel-list entry follows. In the list only the entry
            // is written. The event fires in both cases, even when the level is unchanged.
            bytLevel = Level;
            ShowLevel();
            if (isSceneView)
            {
                GloableScenSceneLevele levels = GetSceneLevels(true);
                if (levels != null)
                {
                    levels.LevelList[ChannelID - 1] = Level;
                    levels.isSaveLevel = true;
                }
                if (GloableScenChannelListTmp != null) GloableScenChannelListTmp.Level = Level;
            }
            else if (GloableScenChannelListTmp != null)
            {
                GloableScenChannelListTmp.Level = Level;
            }
            if (mySingleChannelOuputOnsiteDeleget != null)
                mySingleChannelOuputOnsiteDeleget(SubnetID, DeviceID, ChannelID, Level, DevicestrIP);
        }

        private void tbarLevel_Scroll(object sender, EventArgs e)
        {
            // Ignored while code moves the bar.
            if (isLoad) return;
            ChangeLevel(PercentToLevel(tbarLevel.Value));
        }

        private void txtLevel_Leave(object sender, EventArgs e)
        {
            // Runs when the box is left and on Enter. Text that is not a whole number brings back
            // the current level; numbers outside 0..100 are clamped by PercentToLevel, so "150%"
            // becomes 100.
            if (isLoad || txtLevel.ReadOnly) return;
            int percent;
            if (!int.TryParse(txtLevel.Text.Replace("%", "").Trim(), out percent))
            {
                ShowLevel();
                return;
            }
            ChangeLevel(PercentToLevel(percent));
        }

        private void txtLevel_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes null event args, which txtLevel_Leave does not use.
            if (e.KeyCode == Keys.Enter) txtLevel_Leave(txtLevel, null);
        }

        private void chkOn_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            // On means full: PercentToLevel(100) gives 255 for DMX types and 100 for other
            // channels.
            ChangeLevel(PercentToLevel(chkOn.Checked ? 100 : 0));
        }

        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Outside a scene the controls are enabled; in a scene only while the row is ticked.
            // There is no isLoad guard here, so this also runs when code ticks the box, and it
            // unlocks rows locked by setZeroSceneInfo.
            tbarLevel.Enabled = chkSelect.Checked || !isSceneView;
            txtLevel.ReadOnly = !tbarLevel.Enabled;
            chkOn.Enabled = tbarLevel.Enabled;
        }

        private void nudCoefficient_ValueChanged(object sender, EventArgs e)
        {
            // Only the channel-list entry is written; nothing is sent on site.
            if (isLoad || GloableScenChannelListTmp == null) return;
            GloableScenChannelListTmp.DimmingCoefficient = Convert.ToInt32(nudCoefficient.Value);
        }

        private void nudFixedLevel_ValueChanged(object sender, EventArgs e)
        {
            if (isLoad || GloableScenChannelListTmp == null) return;
            GloableScenChannelListTmp.FixedLevel = Convert.ToInt32(nudFixedLevel.Value);
        }

        /// <summary>
        /// With Ctrl held the row's selection box is toggled, with Shift every row between the last
        /// selected one and this one is selected; otherwise a channel row of the channel list is
        /// dragged (to drop it into a scene).
        /// </summary>
        public void lbChannel_MouseDown(object sender, MouseEventArgs e)
        {
            // Any exception is only written to the debug output.
            try
            {
                if (isMultiSelected)
                {
                    chkSelect.Checked = !chkSelect.Checked;
                    return;
                }
                if (isShiftSlected && this.Parent != null)
                {
                    // For Shift, visible sibling rows of the same view are taken in screen order
                    // (by Top), and every row between this one and the lowest ticked row is
                    // ticked. With rows 0..5 and row 4 ticked, a Shift-click on row 1 ticks rows 1
                    // to 4; with none ticked only this row is ticked.
                    List<UserChannel> rows = this.Parent.Controls.OfType<UserChannel>().Where(P => P.Visible && P.isSceneView == this.isSceneView).OrderBy(P => P.Top).ToList();
                    int me = rows.IndexOf(this);
                    int last = rows.FindLastIndex(P => P.chkSelect.Checked && P != this);
                    if (last < 0) last = me;
                    for (int i = Math.Min(me, last); i <= Math.Max(me, last); i++) rows[i].chkSelect.Checked = true;
                    return;
                }
                if (!isSceneView && e != null && e.Button == MouseButtons.Left)
                {
                    // The drag data is the row itself, offered as Copy.
                    this.DoDragDrop(this, DragDropEffects.Copy);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }
}
