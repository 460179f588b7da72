using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Sets the clock of a panel whose key shows it (key mode clock). Read asks the device for its
    /// time (0xDA00), Save writes the chosen time (0xDA02); both carry the 7 bytes year - 2000,
    /// month, day, hour, minute, second, weekday. "PC time" takes the computer's clock.
    /// </summary>
    public partial class FrmEditClock : Form
    {
        private int DeviceType;
        private byte ButtonID;
        private string DevicestrIP;
        private byte SubnetID;
        private byte DeviceID;

        public FrmEditClock(string strDevName, RENVETOButton key, int deviceType, byte buttonID, string strIP)
        {
            InitializeComponent();
            DeviceType = deviceType;
            ButtonID = buttonID;
            DevicestrIP = strIP ?? "";
            string[] parts = (strDevName ?? "").Split('\\')[0].Split('-');
            if (parts.Length >= 2)
            {
                byte.TryParse(parts[0].Trim(), out SubnetID);
                byte.TryParse(parts[1].Trim(), out DeviceID);
            }
            this.Text = strDevName + "  ID:" + buttonID.ToString() + (key != null ? "  " + key.Remark : "");
            dtpTime.Value = DateTime.Now;
        }

        private bool isWireless
        {
            get { return CsConst.minAllWirelessDeviceType.Contains(DeviceType); }
        }

        /// <summary>Reads the device clock into the picker.</summary>
        public bool ReadClock()
        {
            if (!CsConst.mySends.AddBufToSndList(null, 0xDA00, SubnetID, DeviceID, false, true, true, isWireless, DevicestrIP))
                return false;
            byte[] buf = CsConst.myReceiveTmp.myRevBuf;
            try
            {
                dtpTime.Value = new DateTime(2000 + buf[25], buf[26], buf[27], buf[28], buf[29], buf[30]);
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            return true;
        }

        /// <summary>Writes the picker's time to the device.</summary>
        public bool SaveClock()
        {
            DateTime t = dtpTime.Value;
            byte[] data = { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second, (byte)t.DayOfWeek };
            return CsConst.mySends.AddBufToSndList(data, 0xDA02, SubnetID, DeviceID, false, true, true, isWireless, DevicestrIP);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ReadClock();
            Cursor.Current = Cursors.Default;
        }

        private void btnPCTime_Click(object sender, EventArgs e)
        {
            dtpTime.Value = DateTime.Now;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SaveClock();
            Cursor.Current = Cursors.Default;
        }
    }
}
