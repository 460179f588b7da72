using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Edits the targets of one key of a device (panel, dry contact module, hotel module, ...).
    /// cbKey picks the key; its targets (RENVETOButton.KeyTargets) are shown in a TargetsView,
    /// read from the device with readTargetInfo and, on save, put back into KeyTargets and written
    /// with SaveTargetInfo. The group number (ON/OFF table, or the wireless address) goes with both.
    /// DIndex and FunctionType tell the callers which device and which function the window edits.
    /// </summary>
    public partial class FrmPanelKeyTarget : Form
    {
        public int DIndex = -1;
        public int FunctionType;

        protected object myDevice;
        protected List<RENVETOButton> myKeys = new List<RENVETOButton>();
        protected byte bytGroup;
        protected int DeviceType;
        protected byte SubnetID;
        protected byte DeviceID;
        protected string DevicestrIP = "";
        protected int MaxCount = 20;
        protected TargetsView myTargetsView;

        protected FrmPanelKeyTarget()
        {
            InitializeComponent();
        }

        public FrmPanelKeyTarget(string strDevName, object device, int intGroup, int intKeyIndex, int deviceType, int functionType) : this()
        {
            FunctionType = functionType;
            Setup(strDevName, device, KeysOf(device, functionType), (byte)intGroup, intKeyIndex, deviceType);
        }

        /// <summary>Takes the device, its keys and the key to show; used by the constructors.</summary>
        protected void Setup(string strDevName, object device, List<RENVETOButton> keys, byte group, int intKeyIndex, int deviceType)
        {
            myDevice = device;
            myKeys = keys ?? new List<RENVETOButton>();
            bytGroup = group;
            DeviceType = deviceType;
            this.Text = strDevName;
            string strAddress = (strDevName ?? "").Split('\\')[0];
            string[] parts = strAddress.Split('-');
            if (parts.Length >= 2)
            {
                byte.TryParse(parts[0].Trim(), out SubnetID);
                byte.TryParse(parts[1].Trim(), out DeviceID);
            }
            DevicestrIP = Convert.ToString(Member(device, "DevicestrIP")) ?? "";
            object dindex = Member(device, "DIndex");
            if (dindex is int) DIndex = (int)dindex;
            else
            {
                DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.bytSub == SubnetID && p.bytDev == DeviceID);
                if (online != null) DIndex = online.intDIndex;
            }

            myTargetsView = new TargetsView(DeviceType, MaxCount);
            myTargetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTargetsView);

            cbKey.Items.Clear();
            foreach (RENVETOButton key in myKeys)
                cbKey.Items.Add(key.ID.ToString() + "-" + key.Remark);
            if (intKeyIndex >= 0 && intKeyIndex < cbKey.Items.Count) cbKey.SelectedIndex = intKeyIndex;
        }

        /// <summary>
        /// The key list of a device model: MSKeys, PanelKey or myRENVETOButton, whichever it has; a
        /// hotel module has both, its dry contacts (MSKeys) and, for function 1, its panel keys (PanelKey).
        /// </summary>
        internal static List<RENVETOButton> KeysOf(object device, int functionType = 0)
        {
            foreach (string name in functionType == 1 ? new string[] { "PanelKey", "MSKeys", "myRENVETOButton" } : new string[] { "MSKeys", "PanelKey", "myRENVETOButton" })
            {
                IEnumerable list = Member(device, name) as IEnumerable;
                if (list != null) return list.OfType<RENVETOButton>().ToList();
            }
            return new List<RENVETOButton>();
        }

        /// <summary>Value of a field or property of a model whose class varies by family; null when it has none.</summary>
        internal static object Member(object obj, string name)
        {
            if (obj == null) return null;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = obj.GetType().GetField(name, flags);
            if (field != null) return field.GetValue(obj);
            PropertyInfo prop = obj.GetType().GetProperty(name, flags);
            if (prop != null && prop.GetIndexParameters().Length == 0) return prop.GetValue(obj, null);
            return null;
        }

        protected RENVETOButton CurrentKey
        {
            get { return cbKey.SelectedIndex >= 0 && cbKey.SelectedIndex < myKeys.Count ? myKeys[cbKey.SelectedIndex] : null; }
        }

        private void cbKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            RENVETOButton key = CurrentKey;
            if (key == null) return;
            // Targets not held yet are read from the device (direct connection only).
            if ((key.KeyTargets == null || key.KeyTargets.Count == 0) && CsConst.MyEditMode == 1)
                ReadTargetsFromDevice();
            else
                myTargetsView.ShowTargets(key.KeyTargets);
        }

        /// <summary>Reads the current key's targets from the device into KeyTargets and shows them.</summary>
        public void ReadTargetsFromDevice()
        {
            RENVETOButton key = CurrentKey;
            if (key == null) return;
            Cursor.Current = Cursors.WaitCursor;
            key.readTargetInfo(SubnetID, DeviceID, DeviceType, true, bytGroup, MaxCount, DevicestrIP);
            Cursor.Current = Cursors.Default;
            myTargetsView.ShowTargets(key.KeyTargets);
        }

        /// <summary>
        /// Puts the grid's targets into the current key's KeyTargets; on a direct connection they
        /// are also written to the device. Returns false when no key is chosen or the write fails.
        /// </summary>
        public bool SaveTargetsToModel()
        {
            RENVETOButton key = CurrentKey;
            if (key == null) return false;
            key.KeyTargets = myTargetsView.GetTargets();
            if (CsConst.MyEditMode != 1) return true;
            Cursor.Current = Cursors.WaitCursor;
            bool result = key.SaveTargetInfo(SubnetID, DeviceID, DeviceType, true, bytGroup, DevicestrIP);
            Cursor.Current = Cursors.Default;
            return result;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadTargetsFromDevice();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveTargetsToModel();
        }
    }
}
