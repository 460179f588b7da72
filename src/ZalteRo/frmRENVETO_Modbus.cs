/*
 * Edits one RENVETO_Modbus object: the serial settings (baud rate, stop and parity bit, polling
 * time, Modbus mode) and a grid of Modbus devices with their register addresses. Load fills the
 * lists and grid from that object and adds an ACValueTypeUserControl to the template group box.
 * Shown then either reads the page from the device or redisplays it. Control change handlers write
 * into the object and set its save flags, but only once isLoadFinish is true. The Read and Save
 * buttons place a request in the shared CsConst lists and open FrmDownloadShow to carry it out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmRENVETO_Modbus : Form
    {
        /// <summary>
        /// The object being edited; the constructor that takes an argument replaces it, and every
        /// edit is written straight into it.
        /// </summary>
        private RENVETO_Modbus hm = new RENVETO_Modbus();
        private ACValueTypeUserControl temp = null;
        /// <summary>
        /// Stays false while controls are being filled, so the change events raised by setting
        /// SelectedIndex or Value neither write back to hm nor set save flags.
        /// </summary>
        private bool isLoadFinish = false;

        /// <summary>
        /// Zero until Shown sets it to 1; it is sent as byte 4 of the request and selects the entry
        /// in MyRead2UpFlags.
        /// </summary>
        private int MyActivePage = 0;

        public frmRENVETO_Modbus(RENVETO_Modbus temp)
        {
            InitializeComponent();

            hm = temp;
        }

        public frmRENVETO_Modbus()
        {
            InitializeComponent();
        }

        private void frmRENVETO_Modbus_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs while isLoadFinish is still false, so filling the controls leaves hm
                // unchanged.
                LoadValue();

                temp = new ACValueTypeUserControl(hm);

                temp.Dock = DockStyle.Fill;

                gbValueTypes.Controls.Add(temp);
            }
            catch { }
        }

        #region 窗体内元素

        public void LoadValue()
        {
            try
            {
                cbBit.Items.Clear();
                for (int i = 0; i < 6; i++)
                {
                    // Six entries come from INI keys "00190" to "00195" in section "public"; the
                    // chosen index is what is stored as bytParityBit.
                    cbBit.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0019" + i, ""));
                }

                clACNo.Items.Clear();
                // Index 0 holds an INI placeholder text and index n holds "n" for 1 to 128, so
                // list index and AC number match, which DisplayAcList and the cell handler rely
                // on.
                clACNo.Items.Add(CsConst.mstrINIDefault.IniReadValue("TargetType", "00000", ""));
                for (int i = 1; i <= 128; i++)
                {
                    clACNo.Items.Add(i.ToString());
                }

                // If a stored index is outside its list, this throws and the catch skips the
                // remaining steps, including DisplayAcList.
                cbRate.SelectedIndex = hm.oCommonInfo.bytBaudRate;
                cbBit.SelectedIndex = hm.oCommonInfo.bytParityBit;
                nudPollingTime.Value = hm.oCommonInfo.iPollingTime;
                cbModbusMode.SelectedIndex = hm.bModbusMode;

                DisplayAcList();
            }
            catch { }
        }

        private void cbModbusMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoadFinish)
            {
                hm.bModbusMode = Convert.ToByte(cbModbusMode.SelectedIndex);
            }
        }

        private void nudPollingTime_ValueChanged(object sender, EventArgs e)
        {
            if (isLoadFinish)
            {
                // The designer limits the control to 0 to 60, so the byte conversion fits.
                hm.oCommonInfo.iPollingTime = Convert.ToByte(nudPollingTime.Value);
                hm.oCommonInfo.isSavePollingTime = true;
            }
        }

        private void cbBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoadFinish)
            {
                hm.oCommonInfo.bytParityBit = Convert.ToByte(cbBit.SelectedIndex);
                // Both serial settings share the isSaveBaudRate flag.
                hm.oCommonInfo.isSaveBaudRate = true;
            }
        }

        private void cbRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoadFinish)
            {
                hm.oCommonInfo.bytBaudRate = Convert.ToByte(cbRate.SelectedIndex);
                hm.oCommonInfo.isSaveBaudRate = true;
            }
        }

        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!isLoadFinish) return;

            int tRow = dgvChannel.CurrentCell.RowIndex;
            int tColumn = dgvChannel.CurrentCell.ColumnIndex;
            try
            {
                // The edited cell's text is copied to every selected row, so with full-row
                // selection one edit updates several devices at once.
                string tValue = dgvChannel[tColumn, tRow].Value.ToString();
                for (int i = 0; i < dgvChannel.SelectedRows.Count; i++)
                {
                    tRow = dgvChannel.SelectedRows[i].Index;
                    // Column 0 holds the 1-based number that DisplayAcList gives each device in
                    // list order, so subtracting 1 gives its index in ModbusDevice.
                    int iDevicesNo = Convert.ToInt16(dgvChannel.Rows[tRow].Cells[0].Value) - 1;
                    dgvChannel[tColumn, tRow].Value = tValue;
                    if (dgvChannel.CurrentCell.ColumnIndex == 1)
                    {
                        hm.ModbusDevice[iDevicesNo].sRemark = tValue;
                        hm.ModbusDevice[iDevicesNo].isSaveModbusDevice = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 2)
                    {
                        // IndexOf returns 0 for the placeholder and n for "n", so the stored value
                        // is the AC number shown.
                        hm.ModbusDevice[iDevicesNo].bHDLACNo = Convert.ToByte(clACNo.Items.IndexOf(tValue));
                        hm.ModbusDevice[iDevicesNo].isSaveModbusDevice = true;
                    }
                    else if (dgvChannel.CurrentCell.ColumnIndex == 3)
                    {
                        hm.ModbusDevice[iDevicesNo].bIndoorAddress = Convert.ToInt32(tValue.ToString());
                        hm.ModbusDevice[iDevicesNo].isSaveModbusDevice = true;
                    }
                    else
                    {
                        // Register columns 4 to 9 are parsed as hex and split into a high and low
                        // byte at (column-4)*2; for example "1A2" in the Speed column (6) gives
                        // 418, stored as 1 and 162 at indices 4 and 5.
                        int tString = Convert.ToInt32(tValue.ToString(), 16);
                        hm.ModbusDevice[iDevicesNo].RegisterList[(tColumn - 4) * 2] = Convert.ToByte(tString / 256);
                        hm.ModbusDevice[iDevicesNo].RegisterList[(tColumn - 4) * 2 + 1] = Convert.ToByte(tString % 256);
                        hm.ModbusDevice[iDevicesNo].isSaveModbusDevice = true;
                    }
                }
            }
            catch { }
        }
        #endregion

        #region 上下载工具栏

        private void btnRefreshPage1_Click(object sender, EventArgs e)
        {
            // Tag 0 means read from the device.
            tsbDown_Click(0);
        }

        private void btnSavePage1_Click(object sender, EventArgs e)
        {
            // Tag 1 means save to the device.
            tsbDown_Click(1);
        }

        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                // Only in edit mode 1 is the device contacted; in other modes a read just
                // redisplays hm and a save does nothing.
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    CsConst.MyUPload2DownLists = new List<Byte[]>();
                    string sDeviceName = hm.DeviceName;
                    // The part of DeviceName before the first backslash must be two numbers joined
                    // by '-', e.g. "1-20" gives ID0 = 1 and ID1 = 20; any other form throws and
                    // the catch skips the request.
                    string[] areaSubnet = sDeviceName.Split('\\');
                    string sValue = areaSubnet[0].ToString();
                    Byte ID0 = Byte.Parse(sValue.Split('-')[0]);
                    Byte ID1 = Byte.Parse(sValue.Split('-')[1]);
                    int iValue = 1;
                    int iStart = 1;
                    // The 11-byte request holds the two IDs, device type (high, low), page, DIndex
                    // (high, low), start 1 and count 1, each of the last two as a high and low
                    // byte.
                    Byte[] tmp = new Byte[11] { ID0, ID1, (byte)(hm.intDeviceType / 256), (byte)(hm.intDeviceType % 256), (byte)MyActivePage, (byte)(hm.DIndex / 256), (byte)(hm.DIndex % 256), Convert.ToByte(iStart / 256), Convert.ToByte(iStart % 256), Convert.ToByte(iValue / 256), Convert.ToByte(iValue % 256) };
                    CsConst.MyUPload2DownLists.Add(tmp);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow oForm = new FrmDownloadShow();
                    // The form is refreshed only when a read dialog closes, so the values read are
                    // shown.
                    if (bytTag == 0) oForm.FormClosing += UpdateDisplayInformationAccordingly;
                    oForm.ShowDialog();
                }
                else
                {
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch { }
        }

        private void DisplayAcList()
        {
            dgvChannel.Rows.Clear();
            try
            {
                if (hm.ModbusDevice == null || hm.ModbusDevice.Count == 0) return;
                int i = 1;
                foreach (var item in hm.ModbusDevice)
                {
                    // Each of the six registers is rebuilt from a byte pair as high*256+low; bytes
                    // 1 and 162 show as 418.
                    int[] imaxValue = { item.RegisterList[0] * 256 + item.RegisterList[1], item.RegisterList[2] * 256 + item.RegisterList[3], item.RegisterList[4] * 256 + item.RegisterList[5], item.RegisterList[6] * 256 + item.RegisterList[7], item.RegisterList[8] * 256 + item.RegisterList[9], item.RegisterList[10] * 256 + item.RegisterList[11] };
                    string sAC = clACNo.Items[0].ToString();
                    // Any AC number outside 1 to 128 is shown as the placeholder entry.
                    if (item.bHDLACNo >= 1 && item.bHDLACNo <= 128) sAC = clACNo.Items[item.bHDLACNo].ToString();
                    object[] osRow = { i.ToString(), item.sRemark, sAC, item.bIndoorAddress, imaxValue[0], imaxValue[1], imaxValue[2], imaxValue[3], imaxValue[4], imaxValue[5], clTemplate.Items[0] };
                    dgvChannel.Rows.Add(osRow);
                    i++;
                }
            }
            catch { }
        }

        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The settings read are shown as LoadValue shows them, without marking them changed.
                isLoadFinish = false;
                LoadValue();
                isLoadFinish = true;
                // The template control is reloaded from the same hm object.
                temp.LoadDGVBasicPart(hm);
            }
            catch { }
        }

        #endregion

        private void frmRENVETO_Modbus_Shown(object sender, EventArgs e)
        {
            try
            {
                isLoadFinish = true;

                MyActivePage = 1;
                // The flag for this page tells whether it has been read already; if not, it is
                // read from the device, otherwise only redisplayed.
                if (!hm.MyRead2UpFlags[MyActivePage - 1])
                {
                    tsbDown_Click(0);
                }
                else
                {
                    UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch { }
        }

        private void dgvChannel_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on each edit makes a combo box choice raise CellValueChanged at once,
            // without the user leaving the cell.
            dgvChannel.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

    }
}
