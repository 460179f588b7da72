using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The targets grid: one row per control target with the columns ID, subnet, device, type
    /// (its display text) and parameters 1 to 4. A cell click puts the subnet, device and type
    /// editors over the clicked row; the parameter cells are edited in place. The tool strip adds
    /// and removes rows, up to MaxCount (or the count shown in the caller's lbMaxCount).
    /// </summary>
    public partial class TargetsView : UserControl
    {
        public int DeviceType;
        public int MaxCount = 255;
        /// <summary>Whether a cell click shows the in-cell editors.</summary>
        public bool isShowControls = true;
        /// <summary>Alarm the shown targets belong to (energy meters: 0..3).</summary>
        public int iAlarmType;
        /// <summary>The energy meter channel the shown targets belong to.</summary>
        public object ChannelInfo;
        /// <summary>The energy meter model, for the constructor that takes it.</summary>
        public object MyObject;

        private TextBox txtFrmTmp;
        private TextBox txtToTmp;
        private Label lbMaxCountTmp;
        private bool isLoading = false;
        private int editedRow = -1;

        public TargetsView()
        {
            InitializeComponent();
            LoadControlTypes();
            dgvTarget.Controls.Add(txtSub);
            dgvTarget.Controls.Add(txtDev);
            dgvTarget.Controls.Add(cbControlType);
            setAllControlVisible(false);
        }

        public TargetsView(int deviceType) : this()
        {
            DeviceType = deviceType;
            LoadControlTypes();
        }

        public TargetsView(int deviceType, int maxCount) : this(deviceType)
        {
            MaxCount = maxCount;
        }

        /// <summary>For an energy meter: the model whose alarm targets are shown.</summary>
        public TargetsView(object obj) : this()
        {
            MyObject = obj;
        }

        /// <summary>With the caller's range boxes and limit label: new rows are numbered from txtFrm.</summary>
        public TargetsView(int deviceType, TextBox txtFrm, TextBox txtTo, Label lbMaxCount) : this(deviceType)
        {
            txtFrmTmp = txtFrm;
            txtToTmp = txtTo;
            lbMaxCountTmp = lbMaxCount;
        }

        public TargetsView(int deviceType, TextBox txtFrm, TextBox txtTo, Label lbMaxCount, bool showControls)
            : this(deviceType, txtFrm, txtTo, lbMaxCount)
        {
            isShowControls = showControls;
        }

        /// <summary>Fills the type list with the key function types a target of this device can have.</summary>
        private void LoadControlTypes()
        {
            if (CsConst.mstrINIDefault == null) return;
            RENVETOSysPF.AddControlTypeToControl(cbControlType, DeviceType);
        }

        public void setAllControlVisible(bool TF)
        {
            txtSub.Visible = TF;
            txtDev.Visible = TF;
            cbControlType.Visible = TF;
        }

        public void setInsertVisble(bool TF)
        {
            tsbAdd.Visible = TF;
        }

        public void setParam4Visible(bool TF)
        {
            dgvTarget.Columns[7].Visible = TF;
        }

        public void setIndexWidth(int width)
        {
            dgvTarget.Columns[0].Width = width;
        }

        private int CurrentMax()
        {
            int max;
            if (lbMaxCountTmp != null && int.TryParse(lbMaxCountTmp.Text, out max)) return max;
            return MaxCount;
        }

        private static void PlaceOver(DataGridView dgv, int col, int row, Control ctl)
        {
            System.Drawing.Rectangle rect = dgv.GetCellDisplayRectangle(col, row, true);
            ctl.Location = rect.Location;
            ctl.Size = new System.Drawing.Size(rect.Width, Math.Max(ctl.Height, rect.Height));
            ctl.Visible = rect.Width > 0;
            ctl.BringToFront();
        }

        /// <summary>Puts the editors over the clicked row, loaded with its values.</summary>
        public void dgvTarget_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            setAllControlVisible(false);
            if (e.RowIndex < 0 || e.RowIndex >= dgvTarget.RowCount) return;
            if (!isShowControls) return;
            isLoading = true;
            editedRow = e.RowIndex;
            txtSub.Text = Convert.ToString(dgvTarget[1, e.RowIndex].Value);
            txtDev.Text = Convert.ToString(dgvTarget[2, e.RowIndex].Value);
            string strType = Convert.ToString(dgvTarget[3, e.RowIndex].Value);
            if (strType != "" && !cbControlType.Items.Contains(strType)) cbControlType.Items.Add(strType);
            cbControlType.Text = strType;
            isLoading = false;
            PlaceOver(dgvTarget, 1, e.RowIndex, txtSub);
            PlaceOver(dgvTarget, 2, e.RowIndex, txtDev);
            PlaceOver(dgvTarget, 3, e.RowIndex, cbControlType);
        }

        /// <summary>The row the editors were placed over (not the current row, which Enter moves on).</summary>
        private int EditedRow()
        {
            return editedRow;
        }

        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) e.Handled = true;
        }

        private void txtSub_TextChanged(object sender, EventArgs e)
        {
            WriteAddress(txtSub, 1);
        }

        private void txtDev_TextChanged(object sender, EventArgs e)
        {
            WriteAddress(txtDev, 2);
        }

        private void WriteAddress(TextBox box, int col)
        {
            int row = EditedRow();
            if (isLoading || row < 0 || !box.Visible) return;
            int v;
            if (!int.TryParse(box.Text, out v)) return;
            if (v > 255) { box.Text = "255"; return; }
            dgvTarget[col, row].Value = v.ToString();
        }

        private void cbControlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int row = EditedRow();
            if (isLoading || row < 0 || !cbControlType.Visible) return;
            dgvTarget[3, row].Value = cbControlType.Text;
            // The invalid type (the first entry) carries no parameters.
            if (cbControlType.SelectedIndex == 0)
                for (int i = 4; i <= 7; i++) dgvTarget[i, row].Value = "N/A";
            else
                for (int i = 4; i <= 7; i++)
                    if (dgvTarget[i, row].Value == null || dgvTarget[i, row].Value.ToString() == "N/A") dgvTarget[i, row].Value = "0";
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            if (dgvTarget.RowCount >= CurrentMax()) return;
            int id = 1;
            if (dgvTarget.RowCount > 0)
                id = Convert.ToInt32(dgvTarget[0, dgvTarget.RowCount - 1].Value) + 1;
            else if (txtFrmTmp != null && int.TryParse(txtFrmTmp.Text, out int frm))
                id = frm;
            string strInvalid = cbControlType.Items.Count > 0 ? cbControlType.Items[0].ToString() : "";
            dgvTarget.Rows.Add(new object[] { id.ToString(), "0", "0", strInvalid, "N/A", "N/A", "N/A", "N/A" });
            if (txtToTmp != null) txtToTmp.Text = id.ToString();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            setAllControlVisible(false);
            for (int i = dgvTarget.RowCount - 1; i >= 0; i--)
                if (dgvTarget.Rows[i].Selected) dgvTarget.Rows.RemoveAt(i);
        }

        private void dgvTarget_Scroll(object sender, ScrollEventArgs e)
        {
            setAllControlVisible(false);
        }

        /// <summary>Shows the targets: ID, subnet, device, type text and the four parameters.</summary>
        public void ShowTargets(System.Collections.Generic.List<UVCMD.ControlTargets> targets)
        {
            setAllControlVisible(false);
            dgvTarget.Rows.Clear();
            if (targets == null) return;
            foreach (UVCMD.ControlTargets t in targets)
            {
                string strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(t.Type);
                dgvTarget.Rows.Add(new object[] { t.ID.ToString(), t.SubnetID.ToString(), t.DeviceID.ToString(), strType,
                    t.Param1.ToString(), t.Param2.ToString(), t.Param3.ToString(), t.Param4.ToString() });
            }
        }

        /// <summary>The targets of the grid rows; parameter cells count by their leading number ("N/A" is 0).</summary>
        public System.Collections.Generic.List<UVCMD.ControlTargets> GetTargets()
        {
            System.Collections.Generic.List<UVCMD.ControlTargets> result = new System.Collections.Generic.List<UVCMD.ControlTargets>();
            for (int i = 0; i < dgvTarget.RowCount; i++) result.Add(RowTarget(i));
            return result;
        }

        private UVCMD.ControlTargets RowTarget(int i)
        {
            UVCMD.ControlTargets t = new UVCMD.ControlTargets();
            t.ID = CellByte(0, i);
            t.SubnetID = CellByte(1, i);
            t.DeviceID = CellByte(2, i);
            t.Type = (byte)RENVETOSysPF.getIDFromControlTypeString(Convert.ToString(dgvTarget[3, i].Value));
            t.Param1 = CellByte(4, i);
            t.Param2 = CellByte(5, i);
            t.Param3 = CellByte(6, i);
            t.Param4 = CellByte(7, i);
            return t;
        }

        /// <summary>
        /// For an energy meter's alarm (iAlarmType of ChannelInfo): an edited row goes into that
        /// alarm's target list, marked for saving. The host fills the grid with isLoadFinshed cleared.
        /// </summary>
        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            EnergyModule em = MyObject as EnergyModule;
            EnergyModule.ChannelInfo channel = ChannelInfo as EnergyModule.ChannelInfo;
            if (em == null || channel == null || !em.isLoadFinshed || e.RowIndex < 0) return;
            var targets = new[] { channel.OverCurrentTarget, channel.OverLoadTarget, channel.OverVTarget, channel.LowVTarget }[iAlarmType];
            if (e.RowIndex >= targets.Count) return;
            targets[e.RowIndex].cmdTarget = RowTarget(e.RowIndex);
            targets[e.RowIndex].isSaveAlarmTarget = true;
        }

        private byte CellByte(int col, int row)
        {
            string s = Convert.ToString(dgvTarget[col, row].Value).Split('(')[0].Trim();
            int v;
            if (!int.TryParse(s, out v) || v < 0 || v > 255) v = 0;
            return (byte)v;
        }
    }
}
