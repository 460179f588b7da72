/*
 * Fills the security form's controls at startup, reads one settings page from a device on request,
 * and repaints the active tab from the in-memory `mySecurity` model. `Initialization` loads fixed
 * choices and hosts seven `TargetsView` controls. It sizes the area lists by device type and
 * removes two tabs for four-zone devices. `tsbDown_Click` packs the selected tab and its choices
 * into one 13-byte record in `CsConst.MyUPload2DownLists` and shows `FrmDownloadShow`. When
 * `bytTag` is 0, closing that dialog calls `UpdateDisplayInformationAccordingly`, which picks a
 * display method by tab name. Each display method copies `mySecurity` fields into controls while
 * the shared `isRead` flag is set.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using static ZalteRo.Security;
namespace ZalteRo
{
    public partial class FrmSecurity : Form
    {
        /// <summary>
        /// Builds every fixed choice on the form. Display methods index `mySecurity.MyArea` by the
        /// area combos' `SelectedIndex`, which this sets to 0. They also use the `myTagetsView`
        /// fields created here, so this has to run before any of them.
        /// </summary>
        private void Initialization()
        {
            // Items are the numbers 1-12 in order, so a month's combo index is month minus 1.
            // `DisPalyBasicInformation` relies on this when it subtracts 1.
            for (int i = 1; i <= 12; i++) //月
            {
                cbM1.Items.Add(i);
                cbM2.Items.Add(i);
            }
            // Same rule for days 1-31: day 5 sits at index 4.
            for (int i = 1; i <= 31; i++) //天
            {
                cbD1.Items.Add(i);
                cbD2.Items.Add(i);
            }
            // Row order is meaningful: `tsbDown_Click` sends the selected row index as `param2`,
            // so row 0 is the first buzzer event.
            string[] strArrKeyFunType = new string[]
            { 
                "进门蜂鸣器开", "进门蜂鸣器关", "出门蜂鸣器开", "出门蜂鸣器最后5S", "出门蜂鸣器关", "报警蜂鸣器开", "报警蜂鸣器关", "室内报警开", "室内报警关", "室外报警开", "室外报警关", "火警开", "火警关", "出门语音"
            }; 
            // Language 0 swaps in English labels with the same count and order, so a row index
            // means the same event in either language.
            if (CsConst.iLanguageId == 0)
            {
                strArrKeyFunType = new string[]
                { 
                    "ENTER BUZZER ON", "ENTER BUZZER OFF", "EXIT BUZZER ON", "EXIT BUZZER 5S LEFT", "EXIT BUZZER OFF", "ALARM BUZZER ON", "ALARM BUZZER OFF", "INDOOR BUZZER ON", "INDOOR BUZZER OFF", "OUTDOOR BUZZER ON", "OUTDOOR BUZZER OFF", "FIRE BUZZER ON", "FIRE BUZZER OFF", "BEEP TONE"
                }; 
            } 
            // The bound 14 is fixed and must equal the label array length. The first cell of each
            // row is left null.
            for (int i = 0; i < 14; i++ )
            {
                this.dgvBasicSettingType.Rows.Add(new object[] { null, strArrKeyFunType[i] });
            }

            // Six arming modes; the row index becomes `param2` when the arming page is read.
            string[] strArrKeyFunTypeArming = new string[]
            { 
                "假期布防", "离开布防", "晚上布防", "晚上有客布防", "白天布防", "撤防"
            };
            if (CsConst.iLanguageId == 0)
            {
                strArrKeyFunTypeArming = new string[]
                { 
                    "VACATION ARM", "AWAY ARM", "NIGHT ARM", "NIGHT_G ARM", "DAY ARM", "DISARM ARM"
                }; 
            } 
            for (int i = 0; i < 6; i++)
            {
                this.dgvArmingSettingType.Rows.Add(new object[] { null, strArrKeyFunTypeArming[i] });
            }

            // Fourteen alarm names fill the alarm grid and are reused below for the dial-out mode
            // list.
            string[] strArrKeyFunTypeAlarm = new string[]
            { 
                "假期报警", "离开报警", "晚上报警", "晚上有客报警", "白天报警", "无声报警", "掉电报警", "温度报警", "火警", "煤气报警", "紧急报警", "突发报警", "电流报警", "报警重启" 
            };
            if (CsConst.iLanguageId == 0)
            {
                strArrKeyFunTypeAlarm = new string[]
                { 
                    "VACATION ALARM", "AWAY ALARM", "NIGHT ALARM", "NIGHT_G ALARM", "DAY ALARM", "SILEN ALARM", "POWER ALARM", "TEMPE ALARM", "FIRE ALARM", "GAS ALARM", "PANIC ALARM", "EMERGENCY ALARM", "CURREN ALARM", "ALARM RESET"  
                }; 
            } 
            for (int i = 0; i < 14; i++)
            {
                this.dgvAlarmCommandsType.Rows.Add(new object[] { null, strArrKeyFunTypeAlarm[i] });
            }

            // Starts at 4, so a device type found in neither list also gets four areas and no
            // dial-out modes.
            int iAreaCount = 4; 
            // Cleared first so that only eight-zone devices end up with dial-out mode entries.
            this.cmbAutoDialOutMode.Items.Clear();

            if (SecurityDeviceTypeList.RENVETOSecurityDeviceFourZone.Contains(mywdDevicerType))
            {
                iAreaCount = 4;  
            }
            else if (SecurityDeviceTypeList.RENVETOSecurityDeviceEightZone.Contains(mywdDevicerType))
            {
                iAreaCount = 8;
                // Takes only the first 13 alarm names and leaves out the last one. The chosen
                // index is sent as `param2` and also indexes `MyAutoDialOutMode` in
                // `ShowAutoModeParmater`.
                for (int i = 0; i < 13; i++)
                {
                    this.cmbAutoDialOutMode.Items.Add(strArrKeyFunTypeAlarm[i]);
                }
            } 
            // Areas are shown from 1 but read back by zero-based `SelectedIndex`: choosing "3"
            // gives index 2. That value is sent as `param1` and used as the `MyArea` index.
            for (int i = 1; i <= iAreaCount; i++)
            { 
                this.cmbBasicSettingSelectArea.Items.Add(i);
                this.cmbAlarmCommandsSelectArea.Items.Add(i);
                this.cmbArmingSettingSelectArea.Items.Add(i);
                this.cmbVacationSettingSelectArea.Items.Add(i);
                this.cmbByPassSettingSelectArea.Items.Add(i);
                this.cmbAutoDialOutSelectArea.Items.Add(i);
                this.cmbAdvancedSelectArea.Items.Add(i);
            } 
            // Selecting the first area keeps every area combo off -1, which would otherwise fail
            // as a `MyArea` index.
            this.cmbBasicSettingSelectArea.SelectedIndex = 0;
            this.cmbAlarmCommandsSelectArea.SelectedIndex = 0;
            this.cmbArmingSettingSelectArea.SelectedIndex = 0;
            this.cmbVacationSettingSelectArea.SelectedIndex = 0;
            this.cmbByPassSettingSelectArea.SelectedIndex = 0;
            this.cmbAutoDialOutSelectArea.SelectedIndex = 0;
            this.cmbAdvancedSelectArea.SelectedIndex = 0;  

            //假期设置1-8个
            myTagetsView1 = new TargetsView(mywdDevicerType, 8);
            // The three 8-target views (1, 5 and 6) call `setInsertVisble(false)`; the four
            // 32-target views do not. All seven call `setParam4Visible(false)`.
            myTagetsView1.setInsertVisble(false);
            myTagetsView1.setParam4Visible(false); 
            // The panel is cleared before adding, so each panel holds only the one view created
            // here.
            pnlTarget1.Controls.Clear();
            myTagetsView1.Dock = DockStyle.Fill; 
            pnlTarget1.Controls.Add(myTagetsView1); 
            //报警消除1-32个目标
            myTagetsView2 = new TargetsView(mywdDevicerType, 32);
            myTagetsView2.setParam4Visible(false);
            pnlTarget2.Controls.Clear();
            myTagetsView2.Dock = DockStyle.Fill;
            pnlTarget2.Controls.Add(myTagetsView2); 
            //布防1-32个目标
            myTagetsView3 = new TargetsView(mywdDevicerType, 32);
            myTagetsView3.setParam4Visible(false); 
            pnlTarget3.Controls.Clear();
            myTagetsView3.Dock = DockStyle.Fill;
            pnlTarget3.Controls.Add(myTagetsView3); 
            //企图闯入1-32个目标
            myTagetsView4 = new TargetsView(mywdDevicerType, 32);
            myTagetsView4.setParam4Visible(false);
            pnlTarget4.Controls.Clear();
            myTagetsView4.Dock = DockStyle.Fill;
            pnlTarget4.Controls.Add(myTagetsView4); 
            //撤防1-8个
            myTagetsView5 = new TargetsView(mywdDevicerType, 8);
            myTagetsView5.setParam4Visible(false);
            myTagetsView5.setInsertVisble(false);
            pnlTarget5.Controls.Clear();
            myTagetsView5.Dock = DockStyle.Fill;
            pnlTarget5.Controls.Add(myTagetsView5);
            //自动拨号1-8个目标
            myTagetsView6 = new TargetsView(mywdDevicerType, 8);
            myTagetsView6.setParam4Visible(false);
            myTagetsView6.setInsertVisble(false);
            pnlTarget6.Controls.Clear();
            myTagetsView6.Dock = DockStyle.Fill;
            pnlTarget6.Controls.Add(myTagetsView6);
            //高级布防1-32个目标
            myTagetsView7 = new TargetsView(mywdDevicerType, 32);
            myTagetsView7.setParam4Visible(false);
            pnlTarget7.Controls.Clear();
            myTagetsView7.Dock = DockStyle.Fill;
            pnlTarget7.Controls.Add(myTagetsView7); 
            // The two arming modes are fixed English strings and do not follow
            // `CsConst.iLanguageId`.
            cmbArmingSettingMode.Items.Clear();
            cmbArmingSettingMode.Items.Add("Auto Arming");
            cmbArmingSettingMode.Items.Add("Auto DisArming");
            cmbArmingSettingMode.SelectedIndex = 0; 

            // The same `setAllControlVisible(false)` call is repeated at the start of
            // `tsbDown_Click` and inside `DisPlaytAutoDialOut`.
            setAllControlVisible(false);
            rdoVacationSettingTargetsON.Checked = true;
            rdo9th.Checked = true;
            rdoBeepModeDefault.Checked = true;
            // Only eight-zone devices have mode items, and setting index 0 on an empty combo would
            // throw `ArgumentOutOfRangeException`.
            if (cmbAutoDialOutMode.Items.Count > 0) cmbAutoDialOutMode.SelectedIndex = 0;

            // Once these two tabs are removed, `tsbDown_Click` and
            // `UpdateDisplayInformationAccordingly` can never find them selected on a four-zone
            // device.
            if (SecurityDeviceTypeList.RENVETOSecurityDeviceFourZone.Contains(mywdDevicerType))
            {
                tabSecurity.TabPages.Remove(tabAutoDialOut);
                tabSecurity.TabPages.Remove(tabAdvancedSecurity); 
            }
        } 
         
        /// <summary>
        /// Lets through digits and backspace (character 8) and marks every other typed key as
        /// handled, which drops it.
        /// </summary>
        private void txtOutdoor_KeyPress(object sender, KeyPressEventArgs e)
        {
            //************限定textbox只能输入数字
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Builds a single request from the selected tab and hands it to `FrmDownloadShow`.
        /// `bytTag` is stored in `CsConst.MyUpload2Down`; only the value 0 makes the form repaint
        /// itself when the dialog closes.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        { 
            setAllControlVisible(false);
            bool isEdit = true;
            // Edit mode 1 passes `false` to `HDLPF.UploadOrReadGoOn`, and nothing is queued unless
            // that call returns true.
            if (CsConst.MyEditMode == 1) isEdit = false;
            if (HDLPF.UploadOrReadGoOn(Text, bytTag, isEdit)) 
            {
                Cursor.Current = Cursors.WaitCursor;
                // A fresh list means this call's record is the only one queued.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                string[] mystrNameArr = new string[2];
                // `mystrName` is read as "subnet-device" before the first backslash. For example,
                // "1-25\Name" gives subnet 1 and device 25. `Byte.Parse` throws on text that is
                // not a number from 0 to 255, and this code is outside any try block.
                mystrNameArr = mystrName.Split('\\');
                string str = mystrNameArr[0].ToString();
                byte subnetID = Byte.Parse(str.Split('-')[0]);
                byte deviceID = Byte.Parse(str.Split('-')[1]);
                 
                // Defaults: the current area and 1 for every other parameter. Each tab branch
                // overwrites only the parameters it uses, so the basic information page sends
                // these values unchanged.
                int param1 = iCurrentAreaID;
                int param2 = 1;
                int param3 = 1;
                int param4 = 1;
                int param5 = 1;
                int param6 = 1;
                // This is a separate `if` rather than part of the else-if chain below. Only one
                // tab can be selected, so only one branch sets `MyActivePage`.
                if (tabSecurity.SelectedTab == tabBasicInformation)
                {
                    MyActivePage = 1; 
                }
                //开关及蜂鸣器
                if (tabSecurity.SelectedTab == tabBasicSetting)
                {
                    param1 = cmbBasicSettingSelectArea.SelectedIndex;
                    if (dgvBasicSettingType.CurrentRow.Index >= 0) param2 = dgvBasicSettingType.CurrentRow.Index; 
                    // Beep mode maps the five radio buttons to 0-4 and stays 0 when none is
                    // checked.
                    param3 = 0;
                    if (rdoBeepModeDefault.Checked) param3 = 0;
                    else if (rdoBeepModeOne.Checked) param3 = 1;
                    else if (rdoBeepModeTwo.Checked) param3 = 2;
                    else if (rdoBeepModeThree.Checked) param3 = 3;
                    else if (rdoBeepModeFour.Checked) param3 = 4; 
                    MyActivePage = 2; 
                }
                else if (tabSecurity.SelectedTab == tabArmingSetting)
                {
                    param1 = cmbArmingSettingSelectArea.SelectedIndex;
                    // A negative row index is replaced by 0. Both read-count boxes are parsed with
                    // `Convert.ToInt32`, which throws on empty or non-numeric text.
                    param2 = dgvArmingSettingType.CurrentRow.Index;
                    if (dgvArmingSettingType.CurrentRow.Index < 0) param2 = 0;
                    param3 = Convert.ToInt32(txtArmingSettingReadNum1.Text);
                    param4 = Convert.ToInt32(txtArmingSettingReadNum2.Text);
                    MyActivePage = 3; 
                }
                else if (tabSecurity.SelectedTab == tabAlarmCommands)
                {
                    param1 = cmbAlarmCommandsSelectArea.SelectedIndex;
                    param2 = dgvAlarmCommandsType.CurrentRow.Index;
                    if (dgvAlarmCommandsType.CurrentRow.Index < 0) param2 = 0;
                    param3 = Convert.ToInt32(txtAlarmCommandsReadNum1.Text);
                    param4 = Convert.ToInt32(txtAlarmCommandsReadNum2.Text);
                    MyActivePage = 4; 
                }
                else if (tabSecurity.SelectedTab == tabVacationSetting)
                {
                    param1 = cmbVacationSettingSelectArea.SelectedIndex;
                    // A null current cell or a negative row falls back to the first vacation row
                    // (0). Otherwise the value is a row index from 0 to 7.
                    if (dgvVacationSettingType.CurrentCell == null ||dgvVacationSettingType.CurrentCell.RowIndex < 0) param2 = 0;
                    else param2 = Convert.ToInt32(dgvVacationSettingType.CurrentCell.RowIndex);
                    // Targets ON gives 0 and OFF gives 1. If neither radio button is checked,
                    // `param3` keeps its default of 1.
                    if (rdoVacationSettingTargetsOFF.Checked) param3 = 1; 
                    if (rdoVacationSettingTargetsON.Checked) param3 = 0; 
                    param4 = Convert.ToInt32(txtVacation1.Text);
                    param5 = Convert.ToInt32(txtVacation2.Text);
                    MyActivePage = 5;
                }
                else if (tabSecurity.SelectedTab == tabByPassSetting)
                {
                    param1 = cmbByPassSettingSelectArea.SelectedIndex;
                    // The bypass tab has two sub-tabs, giving page 6 or 7. If neither is selected,
                    // `MyActivePage` keeps whatever value it already had.
                    if (tabByPassSettingType.SelectedTab == tabAlarmByPass)
                    {
                        param2 = Convert.ToInt32(txtAlarmByPassTypeNum1.Text);
                        param3 = Convert.ToInt32(txtAlarmByPassTypeNum2.Text);
                        // `param4` is the ID shown in the first column of the current bypass row,
                        // or 1 when the grid is empty.
                        if (dgvAlarmPassType.RowCount > 0 && dgvAlarmPassType.CurrentRow.Index >= 0) param4 = Convert.ToInt32(dgvAlarmPassType[0, dgvAlarmPassType.CurrentRow.Index].Value.ToString());
                        else param4 = 1; 
                        MyActivePage = 6; 
                    }
                    else if (tabByPassSettingType.SelectedTab == tabArmingSettings)
                    {
                        param2 = Convert.ToInt32(txtArmingSettingsNum1.Text);
                        param3 = Convert.ToInt32(txtArmingSettingsNum2.Text); 
                        MyActivePage = 7; 
                    }
                }
                else if (tabSecurity.SelectedTab == tabAutoDialOut)
                {
                    param1 = cmbAutoDialOutSelectArea.SelectedIndex;
                    // An unselected mode (-1) becomes 255 when it is cast to a byte below.
                    param2 = cmbAutoDialOutMode.SelectedIndex; 
                    MyActivePage = 8; 
                }
                else if (tabSecurity.SelectedTab == tabAdvancedSecurity)
                {
                    param1 = cmbAdvancedSelectArea.SelectedIndex;
                    param2 = 1;
                    // `rdo10th` gives 2; otherwise the value stays 1, and `Initialization` checks
                    // `rdo9th` by default.
                    if (rdo10th.Checked) param2 = 2; 
                    param3 = Convert.ToInt32(txtAdvancedSecurityNum1.Text);
                    param4 = Convert.ToInt32(txtAdvancedSecurityNum2.Text); 
                    MyActivePage = 9; 
                }

                // Record layout is: subnet, device, device type high and low byte, page,
                // `mintIDIndex` high and low byte, then `param1` to `param6`. A device type of
                // 3049 gives 11 and 233 (11*256 = 2816, remainder 233). Each parameter is cut to
                // one byte, so 300 is sent as 44.
                byte[] MyData2 = { subnetID, deviceID, (byte)(mywdDevicerType / 256), (byte)(mywdDevicerType % 256), (byte)MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), (byte)param1, (byte)param2, (byte)param3, (byte)param4, (byte)param5, (byte)param6 };
                 
                CsConst.MyUPload2DownLists.Add(MyData2); 
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow frmDownloadShow = new FrmDownloadShow();
                // The repaint handler is attached only for `bytTag` 0, so other operations close
                // the dialog without refreshing the tab.
                if (CsConst.MyUpload2Down == 0) frmDownloadShow.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                // `ShowDialog` blocks until the dialog closes. The `FormClosing` handler therefore
                // refreshes the tab before this call returns.
                frmDownloadShow.ShowDialog(); 
            } 
        }

        /// <summary>
        /// Picks the display method by the selected tab's `Name` string. These strings must match
        /// the designer names, and any tab that matches none is not refreshed. Afterwards the form
        /// is raised to the front.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            switch (tabSecurity.SelectedTab.Name)
            {
                //基本信息
                case "tabBasicInformation":
                    DisPalyBasicInformation();
                    break;
                //开关及蜂鸣器
                case "tabBasicSetting":
                    DisplayBasicSetting();
                    break;
                //资料及模式设置
                case "tabArmingSetting":
                    DisplayArmingSetting();
                    break;
                //防区设置
                case "tabAlarmCommands":
                    DisPlayAlarmCommands();
                    break;
                //假期设置
                case "tabVacationSetting":
                    DisPlayVacationSetting();
                    break;
                //旁路设置
                case "tabByPassSetting":
                    // The bypass page refreshes only the grid on whichever sub-tab is selected.
                    if (tabByPassSettingType.SelectedTab.Name == "tabAlarmByPass") DisPlayByPassSettingAlarmByPass();
                    else if (tabByPassSettingType.SelectedTab.Name == "tabArmingSettings") DisPlayByPassSettingArming();
                    break;
                case "tabAutoDialOut":
                    DisPlaytAutoDialOut();
                    break;
                case "tabAdvancedSecurity":
                    DisPlaytAdvancedSecurity();
                    break;
                default:
                    break;
            }

            // Setting `TopMost` true and then false lifts the form above other windows, restores
            // it if minimized, and leaves it as an ordinary window.
            TopMost = true;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            Activate();
            TopMost = false;
        }

        /// <summary>
        /// Copies the broadcast-time flag, daylight saving settings and device clock into the basic
        /// information controls. Any exception stops the copy at the failing control, and the empty
        /// catch leaves the remaining controls unchanged.
        /// </summary>
        private void DisPalyBasicInformation()
        { 
            try
            {
                isRead = true;
                chkBroafcastTime.Checked = mySecurity.BrodcastTime;
                // Daylight saving bytes are: [0] enable flag, [1] start month, [2] start day, [3]
                // end month, [4] end day. Subtracting 1 gives the combo index, so month 3 selects
                // index 2.
                chkDaylightSavingEnable.Checked = (mySecurity.DayLightSavingTime[0] == 1);
                cbM1.SelectedIndex = mySecurity.DayLightSavingTime[1] - 1;
                cbD1.SelectedIndex = mySecurity.DayLightSavingTime[2] - 1;
                cbM2.SelectedIndex = mySecurity.DayLightSavingTime[3] - 1;
                cbD2.SelectedIndex = mySecurity.DayLightSavingTime[4] - 1;  

                // Clock bytes are: [0] year counted from 2000, [1] month, [2] day, [3] hour, [4]
                // minute, [5] second. The hour, minute and second controls take the raw bytes,
                // before the checks below.
                this.numTimeHour.Value = (decimal)mySecurity.DateSettingForTime[3];
                this.numTimeMinute.Value = (decimal)mySecurity.DateSettingForTime[4];
                this.numTimeSecond.Value = (decimal)mySecurity.DateSettingForTime[5];  
                int yy = Convert.ToInt32(mySecurity.DateSettingForTime[0]) + 2000;
                byte MM = mySecurity.DateSettingForTime[1];
                byte dd = mySecurity.DateSettingForTime[2];

                byte HH = mySecurity.DateSettingForTime[3];
                byte mm = mySecurity.DateSettingForTime[4];
                byte ss = mySecurity.DateSettingForTime[5];

                if(HH > 23) HH = 0;
                if(mm > 59) mm = 0;
                if (ss > 59) ss = 0;
                // Month and day outside 1-12 and 1-31 are forced to 1, so a zero byte becomes the
                // first month or day. The year is the byte plus 2000.
                if (MM > 12 || MM < 1) MM = 1;
                if (dd > 31 || dd < 1) dd = 1;
                DateTime sdt = new DateTime(yy, Convert.ToInt32(MM), Convert.ToInt32(dd));
                DatePicker.Value = sdt;
                // The handler is called directly with null sender and arguments, so it must not
                // rely on either.
                DatePicker_ValueChanged(null, null);
            }
            catch
            { }
            // Placed after the try/catch, so an exception thrown in the try still clears `isRead`.
            isRead = false;
        }

        /// <summary>
        /// Shows the selected area's name, enable flag and delay values. `AreaDelayParameters`
        /// bytes are: [0] siren delay flag, [1] siren delay, [2] entry delay, [3] exit delay, [4]
        /// reset after alarm, [5] more-people-leave flag.
        /// </summary>
        private void DisplayBasicSetting()
        { 
            try
            {
                isRead = true;
                if (mySecurity == null) return;
                if (mySecurity.MyArea == null) return;
                // With no area selected (-1), the first area (0) is used instead.
                iCurrentAreaID = cmbBasicSettingSelectArea.SelectedIndex;
                if (cmbBasicSettingSelectArea.SelectedIndex < 0) iCurrentAreaID = 0;
                byte[] tmpArea = mySecurity.MyArea[iCurrentAreaID].AreaDelayParameters; 
                txtBasicSettingSelectAreaRemark.Text = mySecurity.MyArea[iCurrentAreaID].AreaName;
                chkBasicSettingSelectAreaEnable.Checked = mySecurity.MyArea[iCurrentAreaID].AreaEnable;
                chkSirenDelay.Checked = (tmpArea[0] == 1);
                txtSirenDelay.Text = tmpArea[1].ToString();
                txtEntryDelay.Text = tmpArea[2].ToString();
                txtExitDelay.Text = tmpArea[3].ToString();
                txtResetAfterAlarm.Text = tmpArea[4].ToString(); 
                chkMorePeopleLeaveMode.Checked = (tmpArea[5] == 1);

                // A synthetic click on the grid's current row makes the row handler refresh the
                // event-specific part. A null `CurrentRow` throws here, and the catch ends the
                // method.
                dgvBasicSettingType_CellClick(dgvBasicSettingType, new DataGridViewCellEventArgs(0, dgvBasicSettingType.CurrentRow.Index));
            }
            catch
            { }
            isRead = false;
        }

        /// <summary>
        /// Sets the area-enabled label from one of two INI text keys, depending on `AreaEnable`,
        /// then refreshes the current arming row through its click handler.
        /// </summary>
        private void DisplayArmingSetting()
        { 
            try
            {
                isRead = true;
                if (mySecurity == null) return;
                if (mySecurity.MyArea == null) return;
                iCurrentAreaID = cmbArmingSettingSelectArea.SelectedIndex;
                if (cmbArmingSettingSelectArea.SelectedIndex < 0) iCurrentAreaID = 0;
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].AreaEnable) lbArmingSettingAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99817");
                else lbArmingSettingAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99816");
                dgvArmingSettingType_CellClick(dgvArmingSettingType, new DataGridViewCellEventArgs(0, dgvArmingSettingType.CurrentRow.Index));
            }
            catch
            { }
            isRead = false;
            // Called after `isRead` is cleared, so the mode handler runs as it would for a normal
            // user change.
            cmbArmingSettingMode_SelectedIndexChanged(cmbArmingSettingMode, null);
        }

        /// <summary>
        /// Same pattern as the arming page: the area-enabled label first, then a synthetic click on
        /// the current alarm row.
        /// </summary>
        private void DisPlayAlarmCommands()
        { 
            try
            {
                if (mySecurity.MyArea[cmbAlarmCommandsSelectArea.SelectedIndex].AreaEnable) lbAlarmCommandsAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99817");
                else lbAlarmCommandsAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99816");

                isRead = true;
                if (mySecurity == null) return;
                if (mySecurity.MyArea == null) return;
                iCurrentAreaID = cmbAlarmCommandsSelectArea.SelectedIndex;
                if (cmbAlarmCommandsSelectArea.SelectedIndex < 0) iCurrentAreaID = 0;
                dgvAlarmCommandsType_CellClick(dgvAlarmCommandsType, new DataGridViewCellEventArgs(0, dgvAlarmCommandsType.CurrentRow.Index));
            }
            catch
            { }
            isRead = false;
        }

        /// <summary>
        /// Rebuilds the eight vacation rows of the selected area and also empties `myTagetsView4`'s
        /// grid. Each entry's 7 bytes are [0] enable, [1-3] start and [4-6] end, joined by colons
        /// without padding: 8, 5, 0 becomes "8:5:0".
        /// </summary>
        private void DisPlayVacationSetting()
        { 
            try
            {
                if (mySecurity.MyArea[cmbVacationSettingSelectArea.SelectedIndex].AreaEnable) lbVacationSettingAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99817");
                else lbVacationSettingAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99816");

                isRead = true;
                dgvVacationSettingType.Rows.Clear();
                myTagetsView4.dgvTarget.Rows.Clear();
                for (int i = 0; i < 8; i++)
                {
                    SecurityArea.SecurityVacationSettingStartTimeAndEndTime tmp = mySecurity.MyArea[cmbVacationSettingSelectArea.SelectedIndex].MyVacationSettingStartTimeAndEndTime[i];
                    bool isEnable = (tmp.VacationSettingEnableAndStartTimeAndEndTime[0] == 1);
                    string StartTime = tmp.VacationSettingEnableAndStartTimeAndEndTime[1] + ":" + tmp.VacationSettingEnableAndStartTimeAndEndTime[2] + ":" + tmp.VacationSettingEnableAndStartTimeAndEndTime[3];
                    string EndTime = tmp.VacationSettingEnableAndStartTimeAndEndTime[4] + ":" + tmp.VacationSettingEnableAndStartTimeAndEndTime[5] + ":" + tmp.VacationSettingEnableAndStartTimeAndEndTime[6];
                    this.dgvVacationSettingType.Rows.Add(new object[] { i + 1, isEnable, StartTime, EndTime });
                    // This check sits inside the loop, so the selection and click repeat on every
                    // pass once the remembered row exists. For example, with
                    // `intVacationSettingType` at 2, they run for i = 2 through 7, six times.
                    if (dgvVacationSettingType.RowCount > intVacationSettingType)
                    {
                        this.dgvVacationSettingType.Rows[intVacationSettingType].Selected = true;
                        dgvVacationSettingType_CellClick(dgvVacationSettingType, new DataGridViewCellEventArgs(0, intVacationSettingType));
                        this.dgvVacationSettingType.CurrentCell = this.dgvVacationSettingType.Rows[intVacationSettingType].Cells[0];
                    }
                }
            }
            catch
            { }
            isRead = false;
        }

        /// <summary>
        /// Refills the alarm bypass grid from the selected area's bypass list. It first clears this
        /// grid, `myTagetsView5`'s grid and the bypass arming grid.
        /// </summary>
        private void DisPlayByPassSettingAlarmByPass()
        { 
            try
            {
                if (mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].AreaEnable) lbByPassSettingAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99817");
                else lbByPassSettingAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99816");

                isRead = true;
                dgvAlarmPassType.Rows.Clear();
                myTagetsView5.dgvTarget.Rows.Clear();
                dgvByPassSettingArmingSetting.Rows.Clear();

                for(int i = 1; i <= mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MyAlarmByPassParameters.Count; i++)
                { 
                    SecurityArea.AlarmByPassParameters tmp = mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MyAlarmByPassParameters[i - 1];
                     
                    // The trigger text comes from the grid's combo column items. A trigger value
                    // past the end of the list falls back to item 0.
                    string alarmbypasstrigger = dgvcmbAlarmPassTypeTrigger.Items[0].ToString();
                    if (tmp.AlarmByPassTrigger < dgvcmbAlarmPassTypeTrigger.Items.Count) alarmbypasstrigger = dgvcmbAlarmPassTypeTrigger.Items[tmp.AlarmByPassTrigger].ToString();

                    string alarmbypassalarm = CsConst.mstrINIDefault.IniReadValue("Public", "99484");
                    // Alarm values 0 and 255 show the text for INI key 99484; any other value
                    // shows key 99485.
                    if (tmp.AlarmByPassAlarm != 0 && tmp.AlarmByPassAlarm != 255)
                    {
                        alarmbypassalarm = CsConst.mstrINIDefault.IniReadValue("Public", "99485");
                    }

                    // Status 1 and 2 each have their own text; every other value shows key 01560.
                    string alarmbypassstate = CsConst.mstrINIDefault.IniReadValue("Public", "01560");
                    if(tmp.AlarmByPassStatus == 1) alarmbypassstate = CsConst.mstrINIDefault.IniReadValue("Public", "01561");
                    else if (tmp.AlarmByPassStatus == 2) alarmbypassstate = CsConst.mstrINIDefault.IniReadValue("Public", "01562");
                    else alarmbypassstate = CsConst.mstrINIDefault.IniReadValue("Public", "01560");
                     
                    this.dgvAlarmPassType.Rows.Add(
                        new object[] { tmp.ID.ToString(), (tmp.AlarmByPassAlarmEnable == 1), tmp.AlarmByPassSubnetID.ToString(), tmp.AlarmByPassDeviceID.ToString(), tmp.AlarmByPassChannelID.ToString(), (tmp.AlarmByPassBypassEnable == 1),
                            alarmbypasstrigger, alarmbypassstate,  alarmbypassalarm, tmp.AlarmByPassRemark });
                }
                // Selects the remembered row `intAlarmPassType` again if it still exists. Here the
                // current cell is set before the synthetic click, the reverse of the vacation
                // page.
                if (dgvAlarmPassType.RowCount > intAlarmPassType)
                {
                    this.dgvAlarmPassType.Rows[intAlarmPassType].Selected = true;
                    this.dgvAlarmPassType.CurrentCell = this.dgvAlarmPassType.Rows[intAlarmPassType].Cells[0];
                    dgvAlarmPassType_CellClick(dgvAlarmPassType, new DataGridViewCellEventArgs(0, intAlarmPassType));
                }
            }
            catch
            { }
            isRead = false;
        }

        /// <summary>
        /// Lists the selected area's bypass arming entries as ID, subnet, device and remark rows.
        /// </summary>
        private void DisPlayByPassSettingArming()
        { 
            try
            {
                if (mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].AreaEnable) lbByPassSettingAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99817");
                else lbByPassSettingAreaEnable.Text = CsConst.mstrINIDefault.IniReadValue("public", "99816");

                isRead = true; 
                dgvByPassSettingArmingSetting.Rows.Clear();
                for (int i = 1; i <= mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MyByPassSettingArming.Count; i++)
                {
                    SecurityArea.ByPassSettingArming tmp = mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MyByPassSettingArming[i - 1]; 
                    this.dgvByPassSettingArmingSetting.Rows.Add(new object[] { tmp.ID.ToString(), tmp.SubnetID.ToString(), tmp.DeviceID.ToString(), tmp.Remark });
                }
            }
            catch
            { }
            isRead = false;
        }

        /// <summary>
        /// Shows the area's GPRS subnet and device, the delay flag and value, and its eight
        /// dial-out targets. Each target type is mapped by `GetIDAccordinglyRightControlType` to a
        /// byte, turned into text by `RENVETOSysPF.InquireKeyFunTypeStringFromDB`, and its four
        /// parameters are rewritten for the device type by `SetParams`.
        /// </summary>
        private void DisPlaytAutoDialOut()
        { 
            try
            {
                if (mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AreaEnable) label7.Text = CsConst.mstrINIDefault.IniReadValue("public", "99817");
                else label7.Text = CsConst.mstrINIDefault.IniReadValue("public", "99816");

                isRead = true;
                SecurityArea tmp = mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex]; 
                txtGPRSSubID.Text = tmp.GPRSSubID.ToString();
                txtGPRSDevID.Text = tmp.GPRSDevID.ToString();
                chkEnableDelay.Checked = tmp.EnableDelay == 1;
                txtEnableDelay.Text = tmp.EnableDelayValue.ToString();
                myTagetsView6.dgvTarget.Rows.Clear();
                setAllControlVisible(false); 
                // The fixed count of 8 requires `MyAutoDialOutParametersTargets` to hold at least
                // eight entries. Otherwise the catch stops the fill partway through.
                for (int i = 1; i <= 8; i++)
                {
                    UVCMD.ControlTargets control = tmp.MyAutoDialOutParametersTargets[i - 1];
                    string strid = "";
                    strid = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlType(control.Type)));  
                    string param1 = "0";
                    string param2 = "0";
                    string param3 = "0";
                    string param4 = "0";
                    param1 = control.Param1.ToString();
                    param2 = control.Param2.ToString();
                    param3 = control.Param3.ToString();
                    param4 = control.Param4.ToString(); 
                    // `SetParams` takes all five strings by `ref`, so the grid shows whatever text
                    // it leaves in them, not the raw numbers.
                    RENVETOSysPF.SetParams(ref strid, ref param1, ref param2, ref param3, ref param4,mywdDevicerType); 
                    myTagetsView6.dgvTarget.Rows.Add(new object[] { control.ID.ToString(), control.SubnetID.ToString(), control.DeviceID.ToString(), strid,  param1, param2, param3, param4 }); 
                }
            }
            catch
            { }
            isRead = false;
            // Called after `isRead` is cleared, so the dial-out mode handler refreshes the
            // mode-dependent part for the current mode as a normal change.
            cmbAutoDialOutMode_SelectedIndexChanged(cmbAutoDialOutMode, null); 
        }

        /// <summary>
        /// Shows the 24 parameter bytes of the selected area's chosen dial-out mode as four message
        /// groups of six: an enable flag, a message number, then four numeric values. Group k
        /// starts at byte 6*(k-1), so group 3 starts at byte 12. A byte a `NumericUpDown` rejects
        /// throws, and the catch leaves that control and every later one unchanged.
        /// </summary>
        private void ShowAutoModeParmater()
        {
            try
            {
                SecurityArea tmp = mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex];
                SecurityArea.AutoDialOutMode ADOMmode = tmp.MyAutoDialOutMode[cmbAutoDialOutMode.SelectedIndex];
                chkMessage1.Checked = ADOMmode.AutoDialOutModeParameters[0] == 1;
                txtMessage1.Text = ADOMmode.AutoDialOutModeParameters[1].ToString();
                numericUpDown1.Value = (decimal)ADOMmode.AutoDialOutModeParameters[2];
                numericUpDown2.Value = (decimal)ADOMmode.AutoDialOutModeParameters[3];
                numericUpDown3.Value = (decimal)ADOMmode.AutoDialOutModeParameters[4];
                numericUpDown4.Value = (decimal)ADOMmode.AutoDialOutModeParameters[5];
                chkMessage2.Checked = ADOMmode.AutoDialOutModeParameters[6] == 1;
                txtMessage2.Text = ADOMmode.AutoDialOutModeParameters[7].ToString();
                numericUpDown21.Value = (decimal)ADOMmode.AutoDialOutModeParameters[8];
                numericUpDown22.Value = (decimal)ADOMmode.AutoDialOutModeParameters[9];
                numericUpDown23.Value = (decimal)ADOMmode.AutoDialOutModeParameters[10];
                numericUpDown24.Value = (decimal)ADOMmode.AutoDialOutModeParameters[11];
                chkMessage3.Checked = ADOMmode.AutoDialOutModeParameters[12] == 1;
                txtMessage3.Text = ADOMmode.AutoDialOutModeParameters[13].ToString();
                numericUpDown31.Value = (decimal)ADOMmode.AutoDialOutModeParameters[14];
                numericUpDown32.Value = (decimal)ADOMmode.AutoDialOutModeParameters[15];
                numericUpDown33.Value = (decimal)ADOMmode.AutoDialOutModeParameters[16];
                numericUpDown34.Value = (decimal)ADOMmode.AutoDialOutModeParameters[17];
                chkMessage4.Checked = ADOMmode.AutoDialOutModeParameters[18] == 1;
                txtMessage4.Text = ADOMmode.AutoDialOutModeParameters[19].ToString();
                numericUpDown41.Value = (decimal)ADOMmode.AutoDialOutModeParameters[20];
                numericUpDown42.Value = (decimal)ADOMmode.AutoDialOutModeParameters[21];
                numericUpDown43.Value = (decimal)ADOMmode.AutoDialOutModeParameters[22];
                numericUpDown44.Value = (decimal)ADOMmode.AutoDialOutModeParameters[23];
            }
            catch
            { }
        }
    }
}
