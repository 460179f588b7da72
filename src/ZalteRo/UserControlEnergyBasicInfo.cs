/*
 * Edits the serial settings of one bus of an energy module, bound directly to the CommonInfo
 * object chosen for that bus. The constructor lays out the controls, fills the lists and shows the
 * stored values before it attaches the change handlers. The handlers still do nothing until Load
 * sets isLoadFinish. After that, each edit writes the index or value straight into the object and
 * raises its save flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Serial settings of the energy module's fieldbus: 1 = Modbus (oModbusCommonInfo), 2 = M-Bus
    /// (oM_BusCommonInfo). Baud rate, parity/stop bits and polling time are shown and edited in
    /// place; a change sets the matching save flag, so the page's upload sends it (as
    /// frmRENVETO_Modbus does for the Modbus module).
    /// </summary>
    public class UserControlEnergyBasicInfo : UserControl
    {
        private EnergyModule.CommonInfo myInfo;
        private bool isLoadFinish = false;
        private GroupBox gbBasic = new GroupBox();
        private Label lbRate = new Label();
        private Label lbBit = new Label();
        private Label lbPolling = new Label();
        private ComboBox cbRate = new ComboBox();
        private ComboBox cbBit = new ComboBox();
        private NumericUpDown nudPollingTime = new NumericUpDown();

        public UserControlEnergyBasicInfo(EnergyModule EM, int intBusType)
        {
            // Any bus type other than 2 picks Modbus.
            myInfo = (intBusType == 2) ? EM.oM_BusCommonInfo : EM.oModbusCommonInfo;

            gbBasic.Name = "gbBasic";
            gbBasic.Text = "Basic info";
            gbBasic.Dock = DockStyle.Fill;
            lbRate.Name = "lbRate";
            lbRate.Text = "Baud Rate:";
            lbBit.Name = "lbBit";
            lbBit.Text = "Stop Bit and Parity Bit:";
            lbPolling.Name = "lbPolling";
            lbPolling.Text = "Polling Time:";
            Label[] labels = { lbRate, lbBit, lbPolling };
            Control[] editors = { cbRate, cbBit, nudPollingTime };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                // Side by side in one row: frmEnergy's panel for them is 60 pixels high.
                labels[i].Location = new Point(10 + i * 320, 24);
                editors[i].Location = new Point(180 + i * 320, 20);
                editors[i].Width = 130;
                gbBasic.Controls.Add(labels[i]);
                gbBasic.Controls.Add(editors[i]);
            }
            cbRate.DropDownStyle = ComboBoxStyle.DropDownList;
            // The stored baud rate is an index into this list, for example 3 for 9600.
            cbRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "14400", "19200", "38400", "57600", "115200" });
            cbBit.DropDownStyle = ComboBoxStyle.DropDownList;
            // The six parity options are the same INI texts frmRENVETO_Modbus shows.
            for (int i = 0; i < 6; i++)
            {
                // Keys "00190" to "00195" of section "public"; the stored parity byte is the item
                // index.
                cbBit.Items.Add(CsConst.mstrINIDefault.IniReadValue("public", "0019" + i, ""));
            }
            nudPollingTime.Minimum = 0;
            nudPollingTime.Maximum = 60;
            this.Controls.Add(gbBasic);

            // A stored index outside the list leaves the box unselected instead of throwing.
            if (myInfo.bytBaudRate < cbRate.Items.Count) cbRate.SelectedIndex = myInfo.bytBaudRate;
            if (myInfo.bytParityBit < cbBit.Items.Count) cbBit.SelectedIndex = myInfo.bytParityBit;
            // Capped at the box's maximum of 60; the stored value is not changed here.
            nudPollingTime.Value = Math.Min(60, myInfo.iPollingTime);
            cbRate.SelectedIndexChanged += new EventHandler(cbRate_SelectedIndexChanged);
            cbBit.SelectedIndexChanged += new EventHandler(cbBit_SelectedIndexChanged);
            nudPollingTime.ValueChanged += new EventHandler(nudPollingTime_ValueChanged);
            this.Load += new EventHandler(UserControlEnergyBasicInfo_Load);
        }

        private void UserControlEnergyBasicInfo_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            isLoadFinish = true;
        }

        private void cbRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoadFinish || cbRate.SelectedIndex < 0) return;
            myInfo.bytBaudRate = Convert.ToByte(cbRate.SelectedIndex);
            myInfo.isSaveBaudRate = true;
        }

        private void cbBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoadFinish || cbBit.SelectedIndex < 0) return;
            myInfo.bytParityBit = Convert.ToByte(cbBit.SelectedIndex);
            // Parity uses the baud-rate save flag.
            myInfo.isSaveBaudRate = true;
        }

        private void nudPollingTime_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoadFinish) return;
            // The number is written as it is, 0..60.
            myInfo.iPollingTime = Convert.ToInt32(nudPollingTime.Value);
            myInfo.isSavePollingTime = true;
        }
    }
}
