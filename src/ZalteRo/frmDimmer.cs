using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dimmer module form: its channels with their remarks and the zone each channel belongs to.
    /// Read takes the remarks and the zone table from the device, Save writes the remarks.
    /// </summary>
    public class frmDimmer : Form
    {
        private Dimmer oDimmer = null;
        private string myDevName = "";
        public int myintDIndex = -1;
        private int mywdDeviceType = -1;
        private byte SubNetID = 0;
        private byte DevID = 0;
        private DataGridView dgvChannels;

        public frmDimmer(Dimmer dimmer, string strName, int intDIndex, int wdDeviceType)
        {
            oDimmer = dimmer;
            myDevName = strName;
            myintDIndex = intDIndex;
            mywdDeviceType = wdDeviceType;
            ChannelGridForm.Address(strName, out SubNetID, out DevID);
            dgvChannels = ChannelGridForm.Build(this, new string[] { "Channel", "Remark", "Zone" }, new bool[] { false, true, false },
                btnRead_Click, btnSave_Click, btnSaveAndClose_Click);
            Name = "frmDimmer";
            Text = strName;
            Tag = strName;
            oDimmer.DIndex = intDIndex;
            oDimmer.DeviceName = strName;
            oDimmer.DeviceType = wdDeviceType;
            oDimmer.SubnetID = SubNetID;
            oDimmer.DeviceID = DevID;
            int count = DeviceTypeList.GetMaxValueFromPublicModeGroup(wdDeviceType);
            for (int i = 1; i <= count; i++) oDimmer.readChannelRemark(false, true, i);
            Shown += btnRead_Click;
            LEDConfigurationHost.Add(this, oDimmer, SubNetID, DevID, wdDeviceType);
        }

        private void ShowChannels()
        {
            dgvChannels.Rows.Clear();
            if (oDimmer.Chans == null) return;
            foreach (Dimmer.Channel ch in oDimmer.Chans)
            {
                string strZone = "";
                if (oDimmer.arayZoneChnInfo != null && ch.ID - 1 < oDimmer.arayZoneChnInfo.Length && ch.ID >= 1)
                {
                    byte zone = oDimmer.arayZoneChnInfo[ch.ID - 1];
                    if (zone != 0 && zone != 255) strZone = zone.ToString();
                }
                dgvChannels.Rows.Add(new object[] { ch.ID, ch.Remark, strZone });
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            bool ok = true;
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (Dimmer.Channel ch in oDimmer.Chans)
                {
                    string strRemark = ZoneSceneCommands.ReadChannelRemark(SubNetID, DevID, mywdDeviceType, oDimmer.DevicestrIP, ch.ID);
                    if (strRemark == null) { ok = false; break; }
                    ch.Remark = strRemark;
                    ch.Bln_IsRead = true;
                }
                if (ok) ok = oDimmer.ReadZone(SubNetID, DevID, mywdDeviceType);
                Cursor.Current = Cursors.Default;
            }
            ShowChannels();
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool ok = true;
            for (int i = 0; i < dgvChannels.RowCount; i++)
            {
                int id = Convert.ToInt32(ChannelGridForm.CellText(dgvChannels, 0, i));
                Dimmer.Channel ch = oDimmer.Chans.Where(x => x.ID == id).FirstOrDefault();
                if (ch != null) ch.Remark = ChannelGridForm.CellText(dgvChannels, 1, i);
            }
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (Dimmer.Channel ch in oDimmer.Chans)
                {
                    if (!ZoneSceneCommands.WriteChannelRemark(SubNetID, DevID, mywdDeviceType, oDimmer.DevicestrIP, ch.ID, ch.Remark)) { ok = false; break; }
                }
                Cursor.Current = Cursors.Default;
            }
            ChannelGridForm.ShowResult(this, ok);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            btnSave_Click(sender, e);
            Close();
        }
    }
}
