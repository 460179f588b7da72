/*
 * Shows and edits the 20 targets of one of six LEDs kept in the host module's LedTargetInfo list,
 * and sends them to the device. Choosing an LED in the combo box rebuilds the grid from that list.
 * Read asks the host module to download that LED's page, then redraws the grid from the list. Save
 * copies the grid back into the list entry, creating the entry if it is missing, and then sends
 * one packet per target. The grid therefore shows device values only after a Read has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The additional targets of the room host's doorbell/status LEDs (HotelModule.LedTargetInfo):
    /// six LEDs with 20 targets each. Read takes one LED's targets from the host (the LED-target
    /// page of DownloadMHRCUInforsFrmDevice); Save writes that LED's targets with 0x202C, the
    /// write the host module uses for them.
    /// </summary>
    public class FrmDoorbellAdditionalTarget : Form
    {
        private const int LedTargetPage = (int)TreeView_Index.GuestRoom_LedTargetSetting;
        private const int TargetsPerLed = 20;

        public int myintDIndex;
        private HotelModule myHotelModule;
        private byte bytSubID;
        private byte bytDevID;
        private int mywdDeviceType;
        private string mystrName;

        private ComboBox cbLed;
        private DataGridView dgvTargets;

        public FrmDoorbellAdditionalTarget(HotelModule oHost, byte bytSubnetID, byte bytDeviceID, int intDeviceType, int intDIndex, string strName)
        {
            myHotelModule = oHost;
            bytSubID = bytSubnetID;
            bytDevID = bytDeviceID;
            mywdDeviceType = intDeviceType;
            myintDIndex = intDIndex;
            mystrName = strName;
            InitializeComponent();
            this.Text = strName;
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnlTop = new FlowLayoutPanel() { Dock = DockStyle.Top, Height = 34 };
            cbLed = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
            for (int i = 1; i <= 6; i++) cbLed.Items.Add("LED " + i);
            Button btnRead = new Button() { Text = "Read", AutoSize = true };
            Button btnSave = new Button() { Text = "Save", AutoSize = true };
            btnRead.Click += new EventHandler(btnRead_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            cbLed.SelectedIndexChanged += new EventHandler(cbLed_SelectedIndexChanged);
            pnlTop.Controls.AddRange(new Control[] { cbLed, btnRead, btnSave });

            dgvTargets = new DataGridView() { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            foreach (string strColumn in new string[] { "No.", "Type", "Subnet ID", "Device ID", "Param 1", "Param 2", "Param 3", "Param 4" })
                dgvTargets.Columns.Add("cl" + dgvTargets.Columns.Count, strColumn);
            dgvTargets.Columns[0].ReadOnly = true;

            this.Controls.Add(dgvTargets);
            this.Controls.Add(pnlTop);
            this.ClientSize = new System.Drawing.Size(620, 560);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmDoorbellAdditionalTarget";
            this.Load += (s, e) => cbLed.SelectedIndex = 0;
        }

        /// <summary>
        /// Finds the entry whose ID is the selected index plus one, so index 2 gives LED 3. With
        /// bCreate set, it appends an empty entry when none exists, which means Save always has one
        /// to fill; redrawing passes false, so no entry is added. Returns null when there is no
        /// host or no selection.
        /// </summary>
        private RENVETOButton SelectedLed(bool bCreate)
        {
            if (myHotelModule == null || cbLed.SelectedIndex < 0) return null;
            if (myHotelModule.LedTargetInfo == null) myHotelModule.LedTargetInfo = new List<RENVETOButton>();
            byte bytID = (byte)(cbLed.SelectedIndex + 1);
            RENVETOButton oLed = myHotelModule.LedTargetInfo.FirstOrDefault(x => x != null && x.ID == bytID);
            if (oLed == null && bCreate)
            {
                oLed = new RENVETOButton();
                oLed.ID = bytID;
                oLed.KeyTargets = new List<UVCMD.ControlTargets>();
                myHotelModule.LedTargetInfo.Add(oLed);
            }
            return oLed;
        }

        private void cbLed_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvTargets.Rows.Clear();
            RENVETOButton oLed = SelectedLed(false);
            for (byte j = 1; j <= TargetsPerLed; j++)
            {
                // Targets are matched by ID 1 to 20, not by list position. A missing LED, or a
                // missing target, shows as a row of zeros.
                UVCMD.ControlTargets oTarget = (oLed == null || oLed.KeyTargets == null) ? null : oLed.KeyTargets.FirstOrDefault(x => x.ID == j);
                if (oTarget == null) dgvTargets.Rows.Add(j, 0, 0, 0, 0, 0, 0, 0);
                else dgvTargets.Rows.Add(j, oTarget.Type, oTarget.SubnetID, oTarget.DeviceID, oTarget.Param1, oTarget.Param2, oTarget.Param3, oTarget.Param4);
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (myHotelModule == null || cbLed.SelectedIndex < 0) return;
            Cursor.Current = Cursors.WaitCursor;
            // The LED number passed is the selection plus one, the same ID that SelectedLed uses.
            // The grid is redrawn afterwards so it shows whatever the list now holds.
            myHotelModule.DownloadMHRCUInforsFrmDevice(mystrName, mywdDeviceType, LedTargetPage, cbLed.SelectedIndex + 1, 0);
            cbLed_SelectedIndexChanged(null, null);
            Cursor.Current = Cursors.Default;
        }

        private byte CellByte(int intColumn, int intRow)
        {
            byte bytValue;
            object oValue = dgvTargets[intColumn, intRow].Value;
            // Blank, non-numeric or out-of-range text such as "300" becomes 0 instead of stopping
            // the save.
            return (oValue != null && byte.TryParse(oValue.ToString(), out bytValue)) ? bytValue : (byte)0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            RENVETOButton oLed = SelectedLed(true);
            if (oLed == null) return;
            // Commits a cell that is still being edited so that its value is read below.
            dgvTargets.EndEdit();
            // The whole target list is replaced, and row i becomes target ID i + 1, so row 0 is
            // target 1.
            oLed.KeyTargets = new List<UVCMD.ControlTargets>();
            for (int i = 0; i < dgvTargets.RowCount; i++)
            {
                UVCMD.ControlTargets oTarget = new UVCMD.ControlTargets();
                oTarget.ID = (byte)(i + 1);
                oTarget.Type = CellByte(1, i);
                oTarget.SubnetID = CellByte(2, i);
                oTarget.DeviceID = CellByte(3, i);
                oTarget.Param1 = CellByte(4, i);
                oTarget.Param2 = CellByte(5, i);
                oTarget.Param3 = CellByte(6, i);
                oTarget.Param4 = CellByte(7, i);
                oLed.KeyTargets.Add(oTarget);
            }
            Cursor.Current = Cursors.WaitCursor;
            bool bWireless = CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType);
            foreach (UVCMD.ControlTargets oTarget in oLed.KeyTargets)
            {
                byte[] bytSnd = new byte[] { oLed.ID, oTarget.ID, oTarget.Type, oTarget.SubnetID, oTarget.DeviceID,
                                             oTarget.Param1, oTarget.Param2, oTarget.Param3, oTarget.Param4 };
                // These shared CsConst fields carry the LED ID and target ID only around this one
                // send and are cleared right after it.
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = bytSnd[0];
                CsConst.bytParam2 = bytSnd[1];
                bool bSent = CsConst.mySends.AddBufToSndList(bytSnd, 0x202C, bytSubID, bytDevID, false, true, true, bWireless, myHotelModule.DevicestrIP);
                CsConst.IsCheckParam2 = false;
                // Stops at the first target that fails to send; the targets after it are kept only
                // in the list. Sends that succeed are spaced 20 ms apart.
                if (!bSent) break;
                HDLUDP.TimeBetwnNext(20);
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
