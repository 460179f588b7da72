using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Settings of the four-inch touch panels (FourCunTouchPanleDeviceType) over their common
    /// protocol (CommonConfig): one tab per kind of page, each page shown by its user control
    /// (UserBasicControl with its shortcut and link-page buttons, UserLightControl,
    /// UserCurtainControl, UserButtonControl, UserSensorControl, UserFloorHeatingControl,
    /// userMusicControl, and UserThirdPartyControl for the RS232 pages). The controls edit the
    /// model in place; Read fills it from the device, Save writes what was changed.
    /// </summary>
    public partial class FrmFourInchPanel : Form
    {
        private CommonConfig myCommonConfig;
        private string strName;
        private int mintIDIndex;
        private int mintDeviceType;
        private byte SubNetID;
        private byte DevID;

        public FrmFourInchPanel()
        {
            InitializeComponent();
        }

        public FrmFourInchPanel(CommonConfig oConfig, string strname, int intDIndex, int intDeviceType)
        {
            InitializeComponent();
            myCommonConfig = oConfig;
            strName = strname;
            mintIDIndex = intDIndex;
            mintDeviceType = intDeviceType;
            string strAddress = strName.Split('\\')[0].Trim();
            SubNetID = Convert.ToByte(strAddress.Split('-')[0]);
            DevID = Convert.ToByte(strAddress.Split('-')[1]);
            this.Text = strName;
        }

        private void FrmFourInchPanel_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            ShowAllPages();
            // Under Mono the controls of a page once shown, built again while it is hidden (a Read
            // from another tab), load as hidden and show none of their settings: a page shown is
            // built again from the model.
            tabControl1.SelectedIndexChanged += (s, e) => ShowAllPages();
        }

        /// <summary>Reads every page of the panel into the model, then shows it.</summary>
        public bool ReadFromDevice()
        {
            Cursor.Current = Cursors.WaitCursor;
            bool blnOK = myCommonConfig.DownloadConfig(mintDeviceType, strName, 0, 0, 0);
            // CommonConfig reads the AC, floor heating, music and fresh air items (pages 6-9) one
            // item at a time, the item given as num1.
            byte[] bytCounts = { myCommonConfig.ACHVACCount, myCommonConfig.FHPanleCount, myCommonConfig.MusicThirdCount, myCommonConfig.FreshAirSysCount };
            for (int intPage = 6; intPage <= 9; intPage++)
                for (byte i = 1; blnOK && i <= bytCounts[intPage - 6]; i++)
                    blnOK = myCommonConfig.readAllTypeChannel(intPage, mintDeviceType, SubNetID, DevID, i, 0);
            Cursor.Current = Cursors.Default;
            ShowAllPages();
            lbStatus.Text = blnOK ? "Read done" : "Read failed";
            return blnOK;
        }

        /// <summary>Writes the settings the controls marked as changed.</summary>
        public bool SaveToDevice()
        {
            Cursor.Current = Cursors.WaitCursor;
            bool blnOK = myCommonConfig.saveAdTouchPanleInfo(mintDeviceType, strName, 0);
            Cursor.Current = Cursors.Default;
            lbStatus.Text = blnOK ? "Save done" : "Save failed";
            return blnOK;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadFromDevice();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveToDevice();
        }

        /// <summary>Builds the controls of every tab again from the model.</summary>
        public void ShowAllPages()
        {
            if (myCommonConfig == null) return;
            string strIP = myCommonConfig.DevicestrIP;

            tabBasic.Controls.Clear();
            UserBasicControl oBasic = new UserBasicControl(mintDeviceType, myCommonConfig.myCommonBasicInfo, SubNetID, DevID, strIP, myCommonConfig.myCommonButton);
            oBasic.Dock = DockStyle.Fill;
            tabBasic.Controls.Add(oBasic);

            FillPage(flpLight, myCommonConfig.myCommonLight, x =>
            {
                UserLightControl o = new UserLightControl(mintDeviceType, x);
                o.UserControlRemove += (s, c) => flpLight.Controls.Remove((Control)s);
                return o;
            });
            FillPage(flpCurtain, myCommonConfig.myCommonCurtain, x =>
            {
                UserCurtainControl o = new UserCurtainControl(mintDeviceType, x);
                o.UserControlRemove += (s, c) => flpCurtain.Controls.Remove((Control)s);
                return o;
            });
            FillPage(flpButton, myCommonConfig.myCommonButton, x => new UserButtonControl(mintDeviceType, x, mintIDIndex, SubNetID, DevID));
            FillPage(flpSensor, myCommonConfig.myCommonSensor, x => new UserSensorControl(mintDeviceType, x));
            FillPage(flpHeat, myCommonConfig.myCommonHeat, x => new UserFloorHeatingControl(mintDeviceType, x));
            FillPage(flpMusic, myCommonConfig.myCommonMusic, x => new userMusicControl(mintDeviceType, x));

            tabRS232.Controls.Clear();
            if (FourCunTouchPanleDeviceType.intThirdPartyRS232DeviceType.Contains(mintDeviceType))
            {
                UserThirdPartyControl oRS232 = new UserThirdPartyControl(myCommonConfig, 20, 1, mintDeviceType);
                oRS232.Dock = DockStyle.Fill;
                tabRS232.Controls.Add(oRS232);
            }
        }

        private static void FillPage<T>(FlowLayoutPanel flp, List<T> items, Func<T, Control> create)
        {
            flp.Controls.Clear();
            if (items == null) return;
            foreach (T item in items)
            {
                if (item == null) continue;
                flp.Controls.Add(create(item));
            }
        }
    }
}
