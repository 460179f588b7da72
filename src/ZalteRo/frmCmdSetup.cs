/*
 * Edits the eight command targets of one tamper input. The constructor takes the subnet and device
 * IDs from the device name, picks the DryTamper for the requested row (creating it if needed) and
 * builds the grid. When the form is shown, targets are read from the device only if
 * CsConst.MyEditMode is 1 and none are held; otherwise the held targets are displayed. Each cell
 * edit is turned into a byte and written straight into its ControlTargets object, and Save sends
 * those objects to the device.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Targets of one dry-contact tamper input of an outdoor sensor (frmMSOUT, alarm page): the
    /// eight commands the input sends when it trips, read (0x1368) and written (0x136A) through
    /// DryTamper. arayInfo[0] is the tamper row, arayInfo[1] is 1 when a row was chosen.
    /// </summary>
    public class frmCmdSetup : Form
    {
        /// <summary>
        /// Sets both the number of grid rows and the number of targets requested from the device.
        /// </summary>
        private const byte TargetCount = 8;

        private MSOUT mySensor;
        private string myDevName;
        private int MyintDeviceType;
        private int mintIDIndex;
        private byte SubNetID;
        private byte DevID;
        private DryTamper oTamper;

        private DataGridView dgvTarget = new DataGridView();
        private Button btnRead = new Button();
        private Button btnSave = new Button();

        public frmCmdSetup(MSOUT mySensor, string strDevName, int intDeviceType, byte[] arayInfo, int intDIndex)
        {
            this.mySensor = mySensor;
            myDevName = strDevName;
            MyintDeviceType = intDeviceType;
            mintIDIndex = intDIndex;
            // The text before the first backslash must be "subnet-device". For example,
            // "1-25\Hall" gives SubNetID 1 and DevID 25; Convert.ToByte throws on non-numeric
            // parts or values above 255.
            string strNode = strDevName.Split('\\')[0];
            SubNetID = Convert.ToByte(strNode.Split('-')[0]);
            DevID = Convert.ToByte(strNode.Split('-')[1]);

            // A null or empty arayInfo selects row 0.
            int intRow = (arayInfo != null && arayInfo.Length > 0) ? arayInfo[0] : 0;
            if (mySensor.alramSetting == null) mySensor.alramSetting = new List<DryTamper>();
            // Pads the sensor's list up to the requested row, giving each new DryTamper its list
            // index as bDryId. An empty list with row 2 gains entries 0, 1 and 2.
            while (mySensor.alramSetting.Count <= intRow)
                mySensor.alramSetting.Add(new DryTamper() { bDryId = Convert.ToByte(mySensor.alramSetting.Count) });
            oTamper = mySensor.alramSetting[intRow];

            dgvTarget.Dock = DockStyle.Fill;
            dgvTarget.AllowUserToAddRows = false;
            dgvTarget.AllowUserToDeleteRows = false;
            dgvTarget.RowHeadersVisible = false;
            foreach (string strHeader in new string[] { "No.", "Type", "Subnet ID", "Device ID", "Param 1", "Param 2", "Param 3", "Param 4" })
                dgvTarget.Columns.Add(strHeader.Replace(" ", ""), strHeader);
            dgvTarget.Columns[0].ReadOnly = true;
            dgvTarget.CellValueChanged += new DataGridViewCellEventHandler(dgvTarget_CellValueChanged);

            System.Windows.Forms.Panel pnlButtons = new System.Windows.Forms.Panel() { Dock = DockStyle.Bottom, Height = 38 };
            btnRead.Text = "Read";
            btnRead.Location = new System.Drawing.Point(8, 6);
            btnRead.Click += new EventHandler(btnRead_Click);
            btnSave.Text = "Save";
            btnSave.Location = new System.Drawing.Point(96, 6);
            btnSave.Click += new EventHandler(btnSave_Click);
            pnlButtons.Controls.Add(btnRead);
            pnlButtons.Controls.Add(btnSave);
            Controls.Add(dgvTarget);
            Controls.Add(pnlButtons);
            ClientSize = new System.Drawing.Size(620, 320);
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmCmdSetup";
            // The title shows the row 1-based: row 0 appears as "tamper 1".
            Text = strDevName + " - tamper " + (intRow + 1).ToString();
            Shown += new EventHandler(frmCmdSetup_Shown);
        }

        private void frmCmdSetup_Shown(object sender, EventArgs e)
        {
            // A device read happens only when CsConst.MyEditMode is 1 and no targets are held;
            // otherwise the held targets are shown without contacting the device.
            if (CsConst.MyEditMode == 1 && (oTamper.alarmTargets == null || oTamper.alarmTargets.Count == 0))
                btnRead_Click(null, null);
            else
                ShowTargets();
        }

        /// <summary>
        /// True while code fills or rewrites cells, so that CellValueChanged does not copy those
        /// values back into the targets.
        /// </summary>
        private bool isShowing = false;

        private void ShowTargets()
        {
            isShowing = true;
            dgvTarget.Rows.Clear();
            if (oTamper.alarmTargets == null) oTamper.alarmTargets = new List<UVCMD.ControlTargets>();
            for (byte i = 1; i <= TargetCount; i++)
            {
                // Pads the list to eight entries with IDs 1 to 8. Entries beyond the eighth are
                // never shown.
                if (oTamper.alarmTargets.Count < i)
                    oTamper.alarmTargets.Add(new UVCMD.ControlTargets() { ID = i });
                UVCMD.ControlTargets oCmd = oTamper.alarmTargets[i - 1];
                dgvTarget.Rows.Add(oCmd.ID.ToString(), oCmd.Type.ToString(), oCmd.SubnetID.ToString(), oCmd.DeviceID.ToString(),
                    oCmd.Param1.ToString(), oCmd.Param2.ToString(), oCmd.Param3.ToString(), oCmd.Param4.ToString());
            }
            isShowing = false;
        }

        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the header row (-1) and the read-only No. column.
            if (isShowing || e.RowIndex < 0 || e.ColumnIndex < 1) return;
            object oValue = dgvTarget[e.ColumnIndex, e.RowIndex].Value;
            // A null cell is treated as "0". The text goes through HDLPF.IsNumStringMode with
            // bounds 0 and 255 before conversion to a byte.
            byte bytValue = Convert.ToByte(HDLPF.IsNumStringMode(oValue == null ? "0" : oValue.ToString(), 0, 255));
            isShowing = true;
            // Writing back the normalized text raises CellValueChanged again; the flag makes that
            // nested call return at once.
            dgvTarget[e.ColumnIndex, e.RowIndex].Value = bytValue.ToString();
            isShowing = false;
            // Row index equals list index because ShowTargets adds rows in list order.
            UVCMD.ControlTargets oCmd = oTamper.alarmTargets[e.RowIndex];
            switch (e.ColumnIndex)
            {
                case 1: oCmd.Type = bytValue; break;
                case 2: oCmd.SubnetID = bytValue; break;
                case 3: oCmd.DeviceID = bytValue; break;
                case 4: oCmd.Param1 = bytValue; break;
                case 5: oCmd.Param2 = bytValue; break;
                case 6: oCmd.Param3 = bytValue; break;
                case 7: oCmd.Param4 = bytValue; break;
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Requests targets 1 through TargetCount into oTamper.
                oTamper.ReadDryContactCMDFromDevice(SubNetID, DevID, MyintDeviceType, false, 1, TargetCount, mySensor.DevicestrIP);
                Cursor.Current = Cursors.Default;
            }
            // Also runs when offline, so the grid shows the held targets again.
            ShowTargets();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so its CellValueChanged updates the target
            // before it is uploaded.
            dgvTarget.EndEdit();
            // Unless CsConst.MyEditMode is 1, edits stay only in the objects held in memory.
            if (CsConst.MyEditMode != 1) return;
            Cursor.Current = Cursors.WaitCursor;
            oTamper.ModifyDryContactCMDFromDevice(SubNetID, DevID, MyintDeviceType, mySensor.DevicestrIP);
            Cursor.Current = Cursors.Default;
        }
    }
}
