/*
 * Hosts the settings form for one security device. Both constructors call InitializeComponent
 * first. The full constructor also keeps the device object, name, index and type, and parses the
 * subnet and device bytes from the name's leading "subnet-device" text. It places two hidden time
 * editors inside the vacation grid, and each one writes its text into the current row's start cell
 * (column 2) or end cell (column 3). It also fills the bypass grid's trigger combo column. Load
 * runs Initialization with isRead held true, so handlers that test isRead can skip work while
 * controls are being filled; closing sets isRead again.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace ZalteRo
{
    public partial class FrmSecurity : Form
    {
        /// <summary>
        /// Device object handed to the full constructor; it stays null when the form is built with
        /// the parameterless constructor.
        /// </summary>
        private Security mySecurity = null;
        /// <summary>
        /// Full device name as given to the constructor, also shown in the status strip and title
        /// bar; its text before the first backslash carries the "subnet-device" pair that SubNetID
        /// and DeviceID are parsed from.
        /// </summary>
        private string mystrName = string.Empty;
        /// <summary>
        /// Parsed from the name by Convert.ToByte, so a part above 255 or with non-digit characters
        /// throws and the full constructor fails; it stays 0 after the parameterless constructor.
        /// </summary>
        private byte SubNetID;
        /// <summary>
        /// Second number of the "subnet-device" pair, parsed like SubNetID; for "1-25\Hall" it
        /// holds 25.
        /// </summary>
        private byte DeviceID;
        /// <summary>
        /// Public index given to the full constructor; -1 means the parameterless constructor was
        /// used and no index was set.
        /// </summary>
        public int mintIDIndex = -1;
        /// <summary>
        /// Device type number stored as passed to the full constructor; 0 when the parameterless
        /// constructor is used.
        /// </summary>
        private int mywdDevicerType = 0;
        private int iCurrentAreaID = 0;

        /// <summary>
        /// True while the form fills its controls (during Load and a page's display) and once it
        /// closes.
        /// </summary>
        private bool isRead = false;

        /// <summary>
        /// Starts at page 0, the first tab, when the form is created.
        /// </summary>
        private int MyActivePage = 0;
        private UVCMD.ControlTargets TempCMD = new UVCMD.ControlTargets();//定义一个临时委托,用于回调事件调用
        /// <summary>
        /// The form creates its seven TargetsView instances up front, one field each, so every
        /// instance belongs to this form alone.
        /// </summary>
        private TargetsView myTagetsView1 = new TargetsView();
        private TargetsView myTagetsView2 = new TargetsView();
        private TargetsView myTagetsView3 = new TargetsView();
        private TargetsView myTagetsView4 = new TargetsView();
        private TargetsView myTagetsView5 = new TargetsView();
        private TargetsView myTagetsView6 = new TargetsView();
        private TargetsView myTagetsView7 = new TargetsView();
        private int intVacationSettingType = 0;
        /// <summary>
        /// Start-time editor: the constructor adds it to the vacation grid's own Controls and hides
        /// it, and its change handler copies its text into column 2 of the current row.
        /// </summary>
        private TimeHourMinuteSecond timeStartTime = new TimeHourMinuteSecond();
        /// <summary>
        /// End-time editor, set up like timeStartTime; its change handler writes into column 3 of
        /// the vacation grid's current row.
        /// </summary>
        private TimeHourMinuteSecond timeEndTime = new TimeHourMinuteSecond();
        private int intAlarmPassType = 0;
        /// <summary>
        /// These three fields and the three ending in RAM form two separate sets, each holding a
        /// count and a start and end address. All six start at 0.
        /// </summary>
        private int mwdTotalHistoryNumber = 0;//记录上次读取记录条数
        private int mwdHistoryStartAddress = 0;//记录上次读取记录开始读取的地址
        private int mwdHistoryEndAddress = 0;//记录上次读取记录开始读取的地址终止地址
        private int mwdTotalHistoryNumberRAM = 0;//记录上次读取记录条数
        private int mwdHistoryStartAddressRAM = 0;//记录上次读取记录开始读取的地址
        private int mwdHistoryEndAddressRAM = 0;//记录上次读取记录开始读取的地址终止地址

        /// <summary>
        /// Designer component container; null until InitializeComponent assigns it, if it does.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The control fields from here on have no initializers. The full constructor uses
        /// tsplbDeviceRemark, dgvVacationSettingType, dgvcmbAlarmPassTypeTrigger and pnlBeepTone
        /// right after InitializeComponent, so they must exist by then or the constructor throws
        /// NullReferenceException.
        /// </summary>
        private TabControl tabSecurity;
        private TabPage tabBasicInformation;
        private TabPage tabBasicSetting;
        private TabPage tabArmingSetting;
        private TabPage tabAlarmCommands;
        private TabPage tabVacationSetting;
        private TabPage tabByPassSetting;
        private System.Windows.Forms.Panel pnlRefreshAndSave;
        private Button btnSave;
        private Button btnSaveAndClose;
        private Button btnRefresh;
        private StatusStrip stuDevice;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsl2;
        private ToolStripStatusLabel tsplbDeviceRemark;
        private ToolStripStatusLabel tsbl4;
        private ToolStripStatusLabel sbarP2;
        private System.Windows.Forms.Panel pnltabSecurity;
        private System.Windows.Forms.Panel pnlBasicSetttingSelectArea;
        private TextBox txtExitDelay;
        private TextBox txtResetAfterAlarm;
        private TextBox txtEntryDelay;
        private TextBox txtSirenDelay;
        private Label lbExitDelay;
        private Label lbResetAfterAlarm;
        private Label lbEntryDelay;
        private CheckBox chkSirenDelay;
        private CheckBox chkBasicSettingSelectAreaEnable;
        private TextBox txtBasicSettingSelectAreaRemark;
        private ComboBox cmbBasicSettingSelectArea;
        private Label lbBasicSettingAreaNo;
        private System.Windows.Forms.Panel pnlBasicSettingTypeInfoAndpnlMode;
        private DataGridView dgvBasicSettingType;
        private CheckBox chkMorePeopleLeaveMode;
        private Label lbBasicSettingHint;
        private System.Windows.Forms.Panel pnlArmingSettingSelectArea;
        private Label lbArmingSettingAreaEnable;
        private Label lbArmingSettingHint;
        private ComboBox cmbArmingSettingSelectArea;
        private Label lbArmingSettingAreaNo;
        private DataGridView dgvArmingSettingType;
        private Button btnArmingSettingRead;
        private TextBox txtArmingSettingReadNum2;
        private Label lbArmingSettingArmingTagetTo;
        private TextBox txtArmingSettingReadNum1;
        private Label lbArmingSettingTargetFrom;
        private System.Windows.Forms.Panel pnlArmingSettingArmingTargetFrom;
        private System.Windows.Forms.Panel pnlArmingSettingAll;
        private System.Windows.Forms.Panel pnlArmingSettingModeInfo;
        private ComboBox cmbArmingSettingMode;
        private Label lbArmingSettingMode;
        private System.Windows.Forms.Panel pnlArmingSettingTwoDgvAndArmingTargetFrom;
        private System.Windows.Forms.Panel pnldgvArmingSettingTypeInfoAndpnlArmingSettingArmingTargetFrom;
        private System.Windows.Forms.Panel pnlTarget2;
        private System.Windows.Forms.Panel pnlAlarmCommandsSelectArea;
        private Label lbAlarmCommandsAreaEnable;
        private Label lbAlarmCommandsHint;
        private ComboBox cmbAlarmCommandsSelectArea;
        private Label lbAlarmCommandsAreaNo;
        private System.Windows.Forms.Panel pnlAlarmCommandsTwoDgvAndAlarmTargetFrom;
        private System.Windows.Forms.Panel pnldgvAlarmCommandsTypeInfoAndpnlAlarmCommandsAlarmTargetFrom;
        private System.Windows.Forms.Panel pnlTarget3;
        private System.Windows.Forms.Panel pnlAlarmCommandsAlarmTargetFrom;
        private Label lbAlarmCommandsTargetFrom;
        private Button btnAlarmCommandsRead;
        private TextBox txtAlarmCommandsReadNum1;
        private TextBox txtAlarmCommandsReadNum2;
        private Label lbAlarmCommandsTargetTo;
        private DataGridView dgvAlarmCommandsType;
        private CheckBox chkAlarmCommandsTriggerWhenLeaving;
        private System.Windows.Forms.Panel pnlVacationSettingSelectArea;
        private Label lbVacationSettingAreaEnable;
        private Label lbVacationSettingHint;
        private ComboBox cmbVacationSettingSelectArea;
        private Label lbVacationSettingAreaNo;
        private System.Windows.Forms.Panel pnlVacationSettingTwoDgv;
        private System.Windows.Forms.Panel pnlVacationSettingInfoAndpnlVacationSettingTargetFrom;
        private System.Windows.Forms.Panel pnlTarget4;
        private System.Windows.Forms.Panel pnlVacationSettingTargetFrom;
        private RadioButton rdoVacationSettingTargetsOFF;
        private RadioButton rdoVacationSettingTargetsON;
        private DataGridView dgvVacationSettingType;
        private System.Windows.Forms.Panel pnlByPassSettingSelectArea;
        private Label lbByPassSettingAreaEnable;
        private ComboBox cmbByPassSettingSelectArea;
        private Label lbByPassSettingAreaNo;
        private System.Windows.Forms.Panel pnlArmingSettingModeSelect;
        private CheckBox chkAutoArming1;
        private System.Windows.Forms.Panel pnlAutoArming;
        private System.Windows.Forms.Panel pnlAutoArming3Info;
        private RadioButton rdoAutoArming3NightWithGuests;
        private RadioButton rdoAutoArming3Day;
        private RadioButton rdoAutoArming3Night;
        private RadioButton rdoAutoArming3Away;
        private System.Windows.Forms.Panel pnlAutoArming2Info;
        private RadioButton rdoAutoArming2NightWithGuests;
        private RadioButton rdoAutoArming2Day;
        private RadioButton rdoAutoArming2Night;
        private RadioButton rdoAutoArming2Away;
        private System.Windows.Forms.Panel pnlAutoArming1Info;
        private RadioButton rdoAutoArming1NightWithGuests;
        private RadioButton rdoAutoArming1Day;
        private RadioButton rdoAutoArming1Night;
        private RadioButton rdoAutoArming1Away;
        private CheckBox chkAutoArming3;
        private CheckBox chkAutoArming2;
        private System.Windows.Forms.Panel pnlAutoDisArming;
        private System.Windows.Forms.Panel pnlAutoDisArming3Info;
        private CheckBox chkAutoDisArming3NightWithGuests;
        private CheckBox chkAutoDisArming3Day;
        private CheckBox chkAutoDisArming3Night;
        private CheckBox chkAutoDisArming3Away;
        private System.Windows.Forms.Panel pnlAutoDisArming2Info;
        private CheckBox chkAutoDisArming2NightWithGuests;
        private CheckBox chkAutoDisArming2Day;
        private CheckBox chkAutoDisArming2Night;
        private CheckBox chkAutoDisArming2Away;
        private System.Windows.Forms.Panel pnlAutoDisArming1Info;
        private CheckBox chkAutoDisArming1NightWithGuests;
        private CheckBox chkAutoDisArming1Day;
        private CheckBox chkAutoDisArming1Night;
        private CheckBox chkAutoDisArming1Away;
        private CheckBox chkAutoDisArming3;
        private CheckBox chkAutoDisArming2;
        private CheckBox chkAutoDisArming1;
        private GroupBox grbHistoryLog;
        private DataGridView dgvHistoryLog;
        private System.Windows.Forms.Panel pnlHistoryLog;
        private System.Windows.Forms.Panel pnlHistorySelect;
        private Button btnClearHistroy;
        private Button btnReadHistory;
        private DateTimePicker DateTime1;
        private DateTimePicker DateTime2;
        private Label lbHistoryLogStartTime;
        private Label lbHistoryLogEndTime;
        private System.Windows.Forms.Panel pnlBasicInformation;
        private System.Windows.Forms.Panel pnlgrbDateAndTimeSettingAndgrbDaylightSaving;
        private GroupBox grbDaylightSaving;
        private ComboBox cbD2;
        private ComboBox cbM2;
        private ComboBox cbD1;
        private ComboBox cbM1;
        private Label lbEndTime;
        private Label lbStartTime;
        private GroupBox grbDateAndTimeSetting;
        private CheckBox chkBroafcastTime;
        private Button btnSaveSystemTime;
        private Button btnReadSystemTime;
        private DateTimePicker DatePicker;
        private Label lbTimeHint;
        private Label lbWeek;
        private NumericUpDown numTimeSecond;
        private Label lbTimeMinute;
        private NumericUpDown numTimeMinute;
        private Label lbTimeHour;
        private NumericUpDown numTimeHour;
        private Button btnPCTime;
        private Label lbTime;
        private Label lbDate;
        private TabControl tabByPassSettingType;
        private TabPage tabAlarmByPass;
        private TabPage tabArmingSettings;
        private Label label2;
        private Label label3;
        private CheckBox chkDaylightSavingEnable;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Label label1;
        private Button btnAlarmByPassTypeRead;
        private TextBox txtAlarmByPassTypeNum1;
        private TextBox txtAlarmByPassTypeNum2;
        private Label label4;
        private Label label5;
        private Button btnByPassArmingSettingRead;
        private TextBox txtArmingSettingsNum1;
        private TextBox txtArmingSettingsNum2;
        private Label label6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlTarget5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private DataGridView dgvAlarmPassType;
        private DataGridView dgvByPassSettingArmingSetting;
        private DataGridViewTextBoxColumn dgvtxtArmingSettingIndex;
        private DataGridViewTextBoxColumn dgvtxtArmingSettingSubnetID;
        private DataGridViewTextBoxColumn dgvtxtArmingSettingDeviceID;
        private DataGridViewTextBoxColumn dgvtxtArmingSettingRemark;
        private Button btnSaveDayLightSaving;
        private Button btnRefDayLightSaving;
        private TabPage tabAutoDialOut;
        private System.Windows.Forms.Panel panel7;
        private Label label7;
        private ComboBox cmbAutoDialOutSelectArea;
        private Label label8;
        private System.Windows.Forms.Panel panel11;
        private TextBox txtMessage4;
        private TextBox txtMessage3;
        private TextBox txtMessage2;
        private TextBox txtMessage1;
        private TextBox txtGPRSDevID;
        private TextBox txtGPRSSubID;
        private Label label14;
        private Label label13;
        private Label label12;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private TextBox txtEnableDelay;
        private CheckBox chkEnableDelay;
        private NumericUpDown numericUpDown44;
        private Label label30;
        private NumericUpDown numericUpDown43;
        private NumericUpDown numericUpDown34;
        private Label label28;
        private NumericUpDown numericUpDown33;
        private NumericUpDown numericUpDown24;
        private Label label26;
        private NumericUpDown numericUpDown23;
        private NumericUpDown numericUpDown4;
        private Label label24;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown42;
        private Label label22;
        private NumericUpDown numericUpDown41;
        private NumericUpDown numericUpDown32;
        private Label label20;
        private NumericUpDown numericUpDown31;
        private NumericUpDown numericUpDown22;
        private Label label18;
        private NumericUpDown numericUpDown21;
        private NumericUpDown numericUpDown2;
        private Label label16;
        private NumericUpDown numericUpDown1;
        private ComboBox cmbAutoDialOutMode;
        private CheckBox chkMessage4;
        private CheckBox chkMessage3;
        private CheckBox chkMessage2;
        private CheckBox chkMessage1;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        private TabPage tabAdvancedSecurity;
        private System.Windows.Forms.Panel panel12;
        private Label label35;
        private ComboBox cmbAdvancedSelectArea;
        private Label label36;
        private System.Windows.Forms.Panel panel14;
        private Label label37;
        private Label label38;
        private TextBox txtAdvancedSecurityNum1;
        private TextBox txtAdvancedSecurityNum2;
        private Label label39;
        private System.Windows.Forms.Panel panel13;
        private RadioButton rdo10th;
        private RadioButton rdo9th;
        private System.Windows.Forms.Panel pnl10th;
        private System.Windows.Forms.Panel pnl9th;
        private CheckBox chk9thPanicEnable;
        private CheckBox chk9thAlarmEnable;
        private Label label41;
        private TextBox txt10thPanicEnableValue;
        private TextBox txt10thAlarmEnableValue;
        private CheckBox chk10thPanicEnable;
        private CheckBox chk10thAlarmEnable;
        private Label label40;
        private TextBox txt9thPanicEnableValue;
        private CheckBox chk9th3;
        private CheckBox chk9th4;
        private CheckBox chk9th2;
        private CheckBox chk9th1;
        private TextBox txt9thAlarmEnableValue;
        private System.Windows.Forms.Panel pnl10thAlarm;
        private CheckBox chk10th1;
        private CheckBox chk10th2;
        private CheckBox chk10th4;
        private CheckBox chk10th3;
        private System.Windows.Forms.Panel pnl9thAlarm;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn Column5;
        private ImageList Imgs;
        private Label label10;
        private Label label9;
        private System.Windows.Forms.Panel pnlBeepTone;
        private RadioButton rdoBeepModeFour;
        private RadioButton rdoBeepModeThree;
        private RadioButton rdoBeepModeTwo;
        private RadioButton rdoBeepModeOne;
        private RadioButton rdoBeepModeDefault;
        private System.Windows.Forms.Panel pnlTarget1;
        private GroupBox groupBox1;
        private NumericUpDown numA32;
        private Label lbA3;
        private NumericUpDown numA31;
        private NumericUpDown numA22;
        private Label lbA2;
        private NumericUpDown numA21;
        private NumericUpDown numA12;
        private Label lbA1;
        private NumericUpDown numA11;
        private NumericUpDown numD32;
        private Label lbD3;
        private NumericUpDown numD31;
        private NumericUpDown numD22;
        private Label lbD2;
        private NumericUpDown numD21;
        private NumericUpDown numD12;
        private Label lbD1;
        private NumericUpDown numD11;
        private DataGridViewImageColumn dgvimgBasicSettingTypeImage;
        private DataGridViewTextBoxColumn dgvtxtBasicSettingType;
        private DataGridViewImageColumn dgvimgArmingSettingTypeImage;
        private DataGridViewTextBoxColumn dgvtxtArmingSettingType;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dgvtxtIndex;
        private DataGridViewCheckBoxColumn dgvchkVacationSettingEnable;
        private DataGridViewTextBoxColumn dgvtxtVacationSettingStartTime;
        private DataGridViewTextBoxColumn dgvtxtVacationSettingEndTime;
        private DataGridViewTextBoxColumn dgvtxtAlarmPassTypeIndex;
        private DataGridViewCheckBoxColumn dgvchkAlarmPassTypeAlarm;
        private DataGridViewTextBoxColumn dgvtxtAlarmPassTypeSubnetID;
        private DataGridViewTextBoxColumn dgvtxtAlarmPassTypeDeviceID;
        private DataGridViewTextBoxColumn dgvtxtAlarmPassTypeChannel;
        private DataGridViewCheckBoxColumn dgvchkAlarmPassTypeByPass;
        private DataGridViewComboBoxColumn dgvcmbAlarmPassTypeTrigger;
        private DataGridViewTextBoxColumn dgvtxtAlarmPassTypeStatus;
        private DataGridViewButtonColumn dgvbtnAlarmPassTypeMode;
        private DataGridViewTextBoxColumn dgvtxtAlarmPassTypeRemark;
        private Button btnReadADV;
        private Label lbVacation1;
        private Button btnVacation;
        private TextBox txtVacation1;
        private TextBox txtVacation2;
        private Label lbVacation2;
        private Label label11;
        private System.Windows.Forms.Panel pnlTarget6;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel pnlTarget7;

        /// <summary>
        /// Builds only the controls. mySecurity stays null, SubNetID and DeviceID stay 0,
        /// mintIDIndex stays -1, and the time editors are not attached to the vacation grid or
        /// subscribed.
        /// </summary>
        public FrmSecurity()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the caller's device data, derives the two address bytes from strName, and
        /// prepares the vacation grid's editors and the trigger column. InitializeComponent runs
        /// first because every later step touches controls it creates.
        /// </summary>
        public FrmSecurity(Security oTmp, string strName, int intIndex, int intDeviceType)
        {
            InitializeComponent();
            mySecurity = oTmp;
            mystrName = strName;
            mintIDIndex = intIndex;
            mywdDevicerType = intDeviceType;

            // Split on backslash and keep element 0, the text before the first backslash, or the
            // whole name when there is none. For "1-25\Hall" this gives "1-25".
            string strID = strName.Split('\\')[0].ToString();
            // Splits the id on '-': element 0 is the subnet and element 1 the device, so "1-25"
            // gives SubNetID 1 and DeviceID 25. An id without '-' has no element 1, and the next
            // line throws IndexOutOfRangeException.
            SubNetID = Convert.ToByte(strID.Split('-')[0]);
            DeviceID = Convert.ToByte(strID.Split('-')[1]);

            // The same full name, backslash part included, labels both the status strip and the
            // window title.
            tsplbDeviceRemark.Text = strName;
            this.Text = strName;
            //
            dgvVacationSettingType.Controls.Add(this.timeStartTime);
            dgvVacationSettingType.Controls.Add(this.timeEndTime);
            timeStartTime.Visible = false;
            timeEndTime.Visible = false;
            // Subscribes both editors, so a change in either one updates the current vacation row
            // through the handlers below.
            timeStartTime.UserControlValueChanged += new TimeHourMinuteSecond.TextBoxChangedHandle(TimeStartTime_UserControlValueChanged);
            timeEndTime.UserControlValueChanged += new TimeHourMinuteSecond.TextBoxChangedHandle(TimeEndTime_UserControlValueChanged);
            // Clearing first leaves the trigger column with exactly two entries, index 0 and 1 in
            // this order, read by key from the Public section of the default INI data.
            this.dgvcmbAlarmPassTypeTrigger.Items.Clear();
            this.dgvcmbAlarmPassTypeTrigger.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99577", ""));
            this.dgvcmbAlarmPassTypeTrigger.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99578", ""));

            // The beep-tone radio panel is hidden whenever the full constructor is used.
            pnlBeepTone.Visible = false;
        }
        /// <summary>
        /// Copies the end-time editor's text into column 3 of the vacation grid's current row. When
        /// the grid has no current row, reading CurrentRow.Index throws, the empty catch swallows
        /// it and the change is dropped with no message; any other failure in the write is lost the
        /// same way.
        /// </summary>
        private void TimeEndTime_UserControlValueChanged(object sender, TimeHourMinuteSecond.TextChangeEventArgs e)
        {
            try
            {
                // Row index is read when the event fires, so the value lands in whichever row is
                // current at that moment, not the row where editing began.
                int intRow = dgvVacationSettingType.CurrentRow.Index;
                string ss = timeEndTime.Text;
                // The write happens only while the editor is shown, so a change raised while it is
                // hidden leaves the grid untouched.
                if (timeEndTime.Visible == true)
                {
                    dgvVacationSettingType[3, intRow].Value = ss;
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors the end-time handler for column 2: the start-time editor's text goes into the
        /// current row only while the editor is visible, and an exception such as a missing current
        /// row is swallowed silently.
        /// </summary>
        private void TimeStartTime_UserControlValueChanged(object sender, TimeHourMinuteSecond.TextChangeEventArgs e)
        {
            try
            {
                // Taken from the grid's CurrentRow at event time; with no current row this throws,
                // and the catch below ends the handler.
                int intRow = dgvVacationSettingType.CurrentRow.Index;
                string ss = timeStartTime.Text;
                if (timeStartTime.Visible == true)
                {
                    // Column 2 is the start-time cell, matching the end handler's column 3.
                    dgvVacationSettingType[2, intRow].Value = ss;
                }
            }
            catch { }
        }

        /// <summary>
        /// Load wraps Initialization in isRead = true / false. Any handler that checks the flag can
        /// tell that controls are being filled by code, not edited by the user. After
        /// Initialization returns, the flag drops to false so later user edits are handled
        /// normally.
        /// </summary>
        private void FrmSecurityTest_Load(object sender, EventArgs e)
        {
            isRead = true;
            Initialization();
            isRead = false;
        }

        /// <summary>
        /// Under Mono closing the form raises its grids' SelectionChanged, whose replayed row click
        /// reads the page's targets again (and each read's display again): those handlers return
        /// once the form closes.
        /// </summary>
        private void FrmSecurity_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set and never cleared, and the close is not cancelled here, so from the
            // start of closing on, every handler that checks isRead takes its early return.
            isRead = true;
        }
    }
}
