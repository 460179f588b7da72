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
    /// changed remark.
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

            RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(clMode, DeviceType);
            isRead = true;
            for (int i = 0; i < myKeys.Count; i++)
            {
                string strName = strNames != null && i < strNames.Length ? strNames[i] : myKeys[i].ID.ToString();
                string strMode = ButtonMode.ConvertorKeyModeToPublicModeGroup(myKeys[i].Mode);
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
                myKeys[e.RowIndex].Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(strValue);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode != 1) { this.Close(); return; }
            Cursor.Current = Cursors.WaitCursor;
            MethodInfo saveModes = myDevice.GetType().GetMethod("SaveButtonModeToDeviceFrmBuf", System.Type.EmptyTypes);
            if (saveModes != null) saveModes.Invoke(myDevice, null);
            foreach (RENVETOButton key in myKeys)
            {
                if (!key.isSaveRemark) continue;
                if (key.ModifyButtonRemark(SubnetID, DeviceID, DeviceType, true, 0, DevicestrIP)) key.isSaveRemark = false;
            }
            Cursor.Current = Cursors.Default;
            this.Close();
        }
    }
}
