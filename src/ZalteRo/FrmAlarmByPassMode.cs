using System;
using System.Linq;
using System.Windows.Forms;
using static ZalteRo.Security;

namespace ZalteRo
{
    /// <summary>
    /// Modes of one bypass zone: the arming modes in which the zone alarms (bits of
    /// AlarmByPassAlarm), its normal state and its entry delay times. Save writes the zone with
    /// 0x130 as Security.SecurityArea does.
    /// </summary>
    public partial class FrmAlarmByPassMode : Form
    {
        private SecurityArea.AlarmByPassParameters myParameters = null;
        private byte myAreaID;
        private int myDeviceType;
        private byte SubNetID;
        private byte DeviceID;

        public FrmAlarmByPassMode()
        {
            InitializeComponent();
        }

        public FrmAlarmByPassMode(SecurityArea.AlarmByPassParameters oTmp, byte bytAreaID, int intDeviceType, byte bytSubNetID, byte bytDeviceID)
        {
            InitializeComponent();
            myParameters = oTmp;
            myAreaID = bytAreaID;
            myDeviceType = intDeviceType;
            SubNetID = bytSubNetID;
            DeviceID = bytDeviceID;
        }

        private CheckBox[] ModeBoxes()
        {
            return new CheckBox[] { chkMode0, chkMode1, chkMode2, chkMode3, chkMode4 };
        }

        private void FrmAlarmByPassMode_Load(object sender, EventArgs e)
        {
            if (myParameters == null) return;
            this.Text = this.Text + " " + myParameters.ID.ToString();
            foreach (CheckBox chk in ModeBoxes())
                chk.Checked = RENVETOSysPF.GetBit(myParameters.AlarmByPassAlarm, Convert.ToInt32(chk.Tag)) == 1;
            numNormal.Value = myParameters.AlarmByPassNormal;
            numEntryDelay.Value = myParameters.AlarmByPassEntryDelayTimes;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (myParameters == null) return;
            byte bytAlarm = myParameters.AlarmByPassAlarm;
            foreach (CheckBox chk in ModeBoxes())
            {
                int intBit = Convert.ToInt32(chk.Tag);
                if (chk.Checked) bytAlarm = (byte)(bytAlarm | (1 << intBit));
                else bytAlarm = (byte)(bytAlarm & ~(1 << intBit));
            }
            myParameters.AlarmByPassAlarm = bytAlarm;
            myParameters.AlarmByPassNormal = Convert.ToByte(numNormal.Value);
            myParameters.AlarmByPassEntryDelayTimes = Convert.ToByte(numEntryDelay.Value);

            byte[] arayTmp = new byte[12];
            arayTmp[0] = myAreaID;
            arayTmp[1] = myParameters.ID;
            arayTmp[2] = myParameters.AlarmByPassAlarmEnable;
            arayTmp[3] = myParameters.AlarmByPassSubnetID;
            arayTmp[4] = myParameters.AlarmByPassDeviceID;
            arayTmp[5] = myParameters.AlarmByPassChannelID;
            arayTmp[6] = (byte)(myParameters.AlarmByPassBypassEnable > 1 ? 0 : myParameters.AlarmByPassBypassEnable);
            arayTmp[7] = (byte)(myParameters.AlarmByPassTrigger > 1 ? 0 : myParameters.AlarmByPassTrigger);
            arayTmp[8] = 0;
            arayTmp[9] = myParameters.AlarmByPassAlarm;
            arayTmp[10] = myParameters.AlarmByPassNormal;
            arayTmp[11] = myParameters.AlarmByPassEntryDelayTimes;
            Cursor.Current = Cursors.WaitCursor;
            CsConst.mySends.AddBufToSndList(arayTmp, 0x130, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(myDeviceType));
            Cursor.Current = Cursors.Default;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
