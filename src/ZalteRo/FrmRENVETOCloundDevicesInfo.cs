using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The devices of one cloud home by kind (1 dimming light, 2 AC panel, 3 curtain, 4 RGB light,
    /// 5 UV switch, 6 light switch): add, rename and delete them and upload the changes through the
    /// account window, which then reads the list back.
    /// </summary>
    public class FrmRENVETOCloundDevicesInfo : Form
    {
        public string strEmail;
        public string strMD5Password;
        private ElriTia.CloudInfo myCloundInfo;
        private int GatewayIndex;
        private int DeviceInfoType;
        private int ZoneIndex;
        private FrmRENVETOClound frmClound;
        private DataGridView dgvDevice = new DataGridView();
        private ComboBox cbType = new ComboBox();
        private Button btnAdd = new Button();
        private Button btnDelete = new Button();
        private Button btnUpload = new Button();
        private bool isLoad = false;
        private static readonly ElriTia.DeviceType[] TypesByButton = {
            ElriTia.DeviceType.LightDimming, ElriTia.DeviceType.ACPanel, ElriTia.DeviceType.CurtainModule,
            ElriTia.DeviceType.LightRGB, ElriTia.DeviceType.UVSwitch, ElriTia.DeviceType.LightSwitch };

        public FrmRENVETOCloundDevicesInfo(ElriTia.CloudInfo cloundinfo, int gatewayIndex, int deviceInfoType, FrmRENVETOClound frmTmp, int zoneIndex)
        {
            myCloundInfo = cloundinfo;
            GatewayIndex = gatewayIndex;
            DeviceInfoType = deviceInfoType;
            frmClound = frmTmp;
            ZoneIndex = zoneIndex;
            strEmail = frmTmp.strEmail;
            strMD5Password = frmTmp.strMD5Password;
            Name = "FrmRENVETOCloundDevicesInfo";
            Text = "Devices";
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;

            FlowLayoutPanel pnlTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.Width = 150;
            foreach (ElriTia.DeviceType t in TypesByButton) cbType.Items.Add(t.ToString());
            cbType.SelectedIndexChanged += delegate { if (!isLoad) RefreshDeviceList(); };
            btnAdd.Text = "Add";
            btnAdd.Click += btnAdd_Click;
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            btnUpload.Text = "Upload";
            btnUpload.Click += btnUpload_Click;
            pnlTop.Controls.AddRange(new Control[] { cbType, btnAdd, btnDelete, btnUpload });

            dgvDevice.Name = "dgvDevice";
            dgvDevice.Dock = DockStyle.Fill;
            dgvDevice.AllowUserToAddRows = false;
            dgvDevice.RowHeadersVisible = false;
            dgvDevice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvDevice.Columns.Add("clName", "Name");
            dgvDevice.Columns.Add("clMAC", "MAC");
            dgvDevice.Columns.Add("clLoop", "Loop");
            dgvDevice.Columns.Add("clId", "ID");
            dgvDevice.Columns["clId"].ReadOnly = true;
            dgvDevice.CellValueChanged += dgvDevice_CellValueChanged;
            Controls.Add(dgvDevice);
            Controls.Add(pnlTop);
            Load += delegate
            {
                isLoad = true;
                cbType.SelectedIndex = (DeviceInfoType >= 1 && DeviceInfoType <= TypesByButton.Length) ? DeviceInfoType - 1 : 0;
                isLoad = false;
                RefreshDeviceList();
            };
        }

        private List<ElriTia.Device> Devices
        {
            get
            {
                ElriTia.ZoneInfo zone = myCloundInfo.myZoneInfo[ZoneIndex];
                if (zone.myDeviceList == null) zone.myDeviceList = new List<ElriTia.Device>();
                return zone.myDeviceList;
            }
        }

        private string SelectedType
        {
            get { return TypesByButton[cbType.SelectedIndex < 0 ? 0 : cbType.SelectedIndex].ToString(); }
        }

        /// <summary>Shows the home's devices of the chosen kind that are not marked deleted.</summary>
        public void RefreshDeviceList()
        {
            isLoad = true;
            dgvDevice.Rows.Clear();
            for (int i = 0; i < Devices.Count; i++)
            {
                ElriTia.Device d = Devices[i];
                if (d.isDelete || d.DeviceType == null || d.DeviceType.ToLower() != SelectedType.ToLower()) continue;
                int row = dgvDevice.Rows.Add(d.DeviceName, d.MAC, d.LoopID.ToString(), d.Id.ToString());
                dgvDevice.Rows[row].Tag = d;
            }
            isLoad = false;
        }

        private void dgvDevice_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad || e.RowIndex < 0) return;
            ElriTia.Device d = dgvDevice.Rows[e.RowIndex].Tag as ElriTia.Device;
            if (d == null) return;
            object v = dgvDevice[e.ColumnIndex, e.RowIndex].Value;
            string s = v == null ? "" : v.ToString();
            int loop;
            if (e.ColumnIndex == 0) d.DeviceName = s;
            else if (e.ColumnIndex == 1) d.MAC = s;
            else if (e.ColumnIndex == 2 && int.TryParse(s, out loop)) d.LoopID = loop;
            if (!d.isNewAdd) d.isNeedUpdate = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ElriTia.Device d = new ElriTia.Device();
            d.DeviceType = SelectedType;
            d.DeviceName = SelectedType + (Devices.Count + 1).ToString();
            d.RegionID = myCloundInfo.myZoneInfo[ZoneIndex].RegionID;
            List<ElriTia.Gateway> gateways = myCloundInfo.myZoneInfo[ZoneIndex].myGatewayList;
            if (gateways != null && GatewayIndex >= 0 && GatewayIndex < gateways.Count) d.MAC = gateways[GatewayIndex].MAC;
            else d.MAC = "";
            d.LoopID = 1;
            d.isNewAdd = true;
            Devices.Add(d);
            RefreshDeviceList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvDevice.CurrentRow == null) return;
            ElriTia.Device d = dgvDevice.CurrentRow.Tag as ElriTia.Device;
            if (d == null) return;
            if (d.isNewAdd) Devices.Remove(d);
            else d.isDelete = true;
            RefreshDeviceList();
        }

        /// <summary>
        /// Sends new, changed and deleted devices (deleted ones carry isDelete) to the cloud, then
        /// lets the account window read the list back and refresh this one.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            dgvDevice.EndEdit();
            Cursor = Cursors.WaitCursor;
            bool ok = true;
            foreach (ElriTia.Device d in Devices.ToArray())
            {
                if (!(d.isNewAdd || d.isNeedUpdate || d.isDelete)) continue;
                ElriTia.Devices common = new ElriTia.Devices();
                common.Device = d;
                if (!HTTPTransfer.PostMothsRENVETOCound(frmClound.strUploadDeviceUrl, common, myCloundInfo))
                {
                    ok = false;
                    break;
                }
                d.isNewAdd = false;
                d.isNeedUpdate = false;
            }
            Cursor = Cursors.Default;
            if (!ok) return;
            CsConst.isRefreshDeviceListInEditCloundDeviceForm = true;
            frmClound.iniAllProcessBool();
            frmClound.isGetDeviceList = true;
            frmClound.startBackground();
        }
    }
}
