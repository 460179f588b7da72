using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Sets the remark and mode of the keys of a device (dry contact module, dimmer, relay, hotel
    /// module). The grid shows the keys (only those of arayKeyIDs when given, named by strNames when
    /// given); edits go straight into the keys. Save writes them on a direct connection: the model's
    /// own SaveButtonModeToDeviceFrmBuf for the modes when it has one, ModifyButtonRemark for each
    /// changed remark. The keys of a model without it are dry contacts: their modes are the dry
    /// modes, and a room host or dry-contact module saves them as its own dry-contact page does.
    /// </summary>
    public partial class frmButtonSetup : Form
    {
        private object myDevice;
        private List<RENVETOButton> myKeys;
        private int DeviceType;
        private byte SubnetID;
        private byte DeviceID;
        private string DevicestrIP = "";
        private bool isRead = false;
        private MethodInfo saveModes;

        public frmButtonSetup(object device, string strDevName, byte[] arayKeyIDs, int deviceType, string[] strNames)
        {
            InitializeComponent();
            myDevice = device;
            DeviceType = deviceType;
            this.Text = strDevName;
            string[] parts = (strDevName ?? "").Split('\\')[0].Split('-');
            if (parts.Length >= 2)
            {
                byte.TryParse(parts[0].Trim(), out SubnetID);
                byte.TryParse(parts[1].Trim(), out DeviceID);
            }
            DevicestrIP = Convert.ToString(FrmPanelKeyTarget.Member(device, "DevicestrIP")) ?? "";
            myKeys = FrmPanelKeyTarget.KeysOf(device);
            if (arayKeyIDs != null) myKeys = myKeys.Where(k => arayKeyIDs.Contains((byte)k.ID)).ToList();

            saveModes = device.GetType().GetMethod("SaveButtonModeToDeviceFrmBuf", System.Type.EmptyTypes);
            if (saveModes != null) RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(clMode, DeviceType);
            else RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(clMode, DeviceType);
            isRead = true;
            for (int i = 0; i < myKeys.Count; i++)
            {
                string strName = strNames != null && i < strNames.Length ? strNames[i] : myKeys[i].ID.ToString();
                string strMode = saveModes != null ? ButtonMode.ConvertorKeyModeToPublicModeGroup(myKeys[i].Mode) : DryMode.ConvertorKeyModeToPublicModeGroup(myKeys[i].Mode, false, null);
                // A combo cell whose value is not among its items is a data error: unknown modes show as the first.
                if (!clMode.Items.Contains(strMode) && clMode.Items.Count > 0) strMode = clMode.Items[0].ToString();
                dgvKey.Rows.Add(new object[] { strName, myKeys[i].Remark, strMode });
            }
            isRead = false;
        }

        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isRead || e.RowIndex < 0 || e.RowIndex >= myKeys.Count) return;
            string strValue = Convert.ToString(dgvKey[e.ColumnIndex, e.RowIndex].Value);
            if (e.ColumnIndex == 1)
            {
                myKeys[e.RowIndex].Remark = strValue;
                myKeys[e.RowIndex].isSaveRemark = true;
            }
            else if (e.ColumnIndex == 2)
            {
                myKeys[e.RowIndex].Mode = saveModes != null ? ButtonMode.ConvertorKeyModesToPublicModeGroup(strValue) : DryMode.ConvertorKeyModesToPublicModeGroup(strValue);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode != 1) { this.Close(); return; }
            Cursor.Current = Cursors.WaitCursor;
            if (saveModes != null) saveModes.Invoke(myDevice, null);
            // A room host's dry contacts (remarks 0xD220, modes 0xD207) and a dry-contact module's keys
            // (remarks 0xE006, modes 0xE00A) are saved with their own page's save.
            if (myDevice is HotelModule) ((HotelModule)myDevice).UploadPanelInfosToDevice(Text, DeviceType, 4, 0, 0);
            else if (myDevice is MS04) ((MS04)myDevice).UploadMS04ToDevice(Text, DeviceType, 1, 0, 0);
            else foreach (RENVETOButton key in myKeys)
            {
                if (!key.isSaveRemark) continue;
                if (key.ModifyButtonRemark(SubnetID, DeviceID, DeviceType, true, 0, DevicestrIP)) key.isSaveRemark = false;
            }
            Cursor.Current = Cursors.Default;
            this.Close();
        }
    }
}
