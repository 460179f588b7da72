using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Fields, constructor and page handling of FrmDigitalElectricMeter; InitializeComponent is in
    /// FrmDigitalElectricMeter.Designer.cs. Pages: 1 basic (system time), 2 state, 3 statistics,
    /// 4 adjustment, 5 communication settings, 6 logic.
    /// </summary>
    public partial class FrmDigitalElectricMeter : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TabControl tabDigitalElectricMeter;
        private System.Windows.Forms.ContextMenuStrip cmNew;
        private System.Windows.Forms.ToolStripMenuItem tmRead;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSaveSysTime;
        private System.Windows.Forms.Button btnReadSysTime;
        private System.Windows.Forms.DateTimePicker DatePicker;
        private System.Windows.Forms.Label lbTimeHint;
        private System.Windows.Forms.Label lbWeek;
        private System.Windows.Forms.NumericUpDown numTime3;
        private System.Windows.Forms.Label lbTime2;
        private System.Windows.Forms.NumericUpDown numTime2;
        private System.Windows.Forms.Label lbTime1;
        private System.Windows.Forms.NumericUpDown numTime1;
        private System.Windows.Forms.Button btnPC;
        private System.Windows.Forms.CheckBox chbTime;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.GroupBox grpNet;
        private System.Windows.Forms.Panel pnlNet;
        private System.Windows.Forms.TabPage tabState;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblMaximumElectricalValue;
        private System.Windows.Forms.Label lblPowerFrequency;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lblWqc;
        private System.Windows.Forms.Label lblWqb;
        private System.Windows.Forms.Label lblWqa;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lblWpc;
        private System.Windows.Forms.Label lblWpb;
        private System.Windows.Forms.Label lblWpa;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblcosΦc;
        private System.Windows.Forms.Label lblcosΦb;
        private System.Windows.Forms.Label lblcosΦa;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblSc;
        private System.Windows.Forms.Label lblSb;
        private System.Windows.Forms.Label lblSa;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblQc;
        private System.Windows.Forms.Label lblQb;
        private System.Windows.Forms.Label lblQa;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblPc;
        private System.Windows.Forms.Label lblPb;
        private System.Windows.Forms.Label lblPa;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblAc;
        private System.Windows.Forms.Label lblAb;
        private System.Windows.Forms.Label lblAa;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblVc;
        private System.Windows.Forms.Label lblVb;
        private System.Windows.Forms.Label lblVa;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button btnSaveMaximumElectricalValue;
        private System.Windows.Forms.TextBox tbMaximumElectricalValue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button btnClearElectricityColumn3;
        private System.Windows.Forms.Button btnClearElectricityColumn2;
        private System.Windows.Forms.Button btnClearElectricityColumn1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button btnDetectionIntervalSettings;
        private System.Windows.Forms.TextBox tbDetectionIntervalSettings;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabStatistical;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartElectricity;
        private System.Windows.Forms.Label lblAllElectricityUsed;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.NumericUpDown nudEndMinute;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.NumericUpDown nudEndHour;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nudStartMinute;
        private System.Windows.Forms.NumericUpDown nudStartHour;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.RadioButton rbMonth;
        private System.Windows.Forms.RadioButton rbWeek;
        private System.Windows.Forms.RadioButton rbDay;
        private System.Windows.Forms.RadioButton rbHour;
        private System.Windows.Forms.RadioButton rbMinute;
        private System.Windows.Forms.TabPage tabAdjustment;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TabPage tabCommunicationSettings;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.TabPage tabLogic;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Button btnTure;
        private System.Windows.Forms.Button btnFalse;
        private System.Windows.Forms.NumericUpDown nudDelaySecond1;
        private System.Windows.Forms.NumericUpDown nudDelayMinute1;
        private System.Windows.Forms.NumericUpDown nudDelayHour1;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.NumericUpDown nudDelaySecond;
        private System.Windows.Forms.NumericUpDown nudDelayMinute;
        private System.Windows.Forms.NumericUpDown nudDelayHour;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.RadioButton rbOr;
        private System.Windows.Forms.RadioButton rbAnd;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.GroupBox grbLogicNum;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.CheckBox chkbGeneralSwitch;
        private System.Windows.Forms.ComboBox cbConditions;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox tbGeneralSwitch;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.CheckBox chkb6;
        private System.Windows.Forms.CheckBox chkb255;
        private System.Windows.Forms.CheckBox chkb5;
        private System.Windows.Forms.CheckBox chkb0;
        private System.Windows.Forms.CheckBox chkb4;
        private System.Windows.Forms.CheckBox chkb1;
        private System.Windows.Forms.CheckBox chkb3;
        private System.Windows.Forms.CheckBox chkb2;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.TextBox tbCChannel;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.CheckBox chkbC;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox tbBChannel;
        private System.Windows.Forms.ComboBox cbStart;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.NumericUpDown nudStartHourLogicFunction;
        private System.Windows.Forms.TextBox tbAChannel;
        private System.Windows.Forms.NumericUpDown nudStartMinuteLogicFunction;
        private System.Windows.Forms.ComboBox cbEnd;
        private System.Windows.Forms.CheckBox chkbB;
        private System.Windows.Forms.NumericUpDown nudEndHourLogicFunction;
        private System.Windows.Forms.CheckBox chkbA;
        private System.Windows.Forms.NumericUpDown nudEndMinuteLogicFunction;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.RadioButton rb9;
        private System.Windows.Forms.RadioButton rb7;
        private System.Windows.Forms.RadioButton rb8;
        private System.Windows.Forms.RadioButton rb6;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb5;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb0;
        private System.Windows.Forms.Panel pnlLoadImbalance;
        private System.Windows.Forms.TextBox txtLoad;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cbLoad;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox chbLoad;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtCC4;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtCC3;
        private System.Windows.Forms.TextBox txtCC2;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtCC1;
        private System.Windows.Forms.CheckBox chkbCA;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtBC4;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox txtBC3;
        private System.Windows.Forms.TextBox txtBC2;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtBC1;
        private System.Windows.Forms.CheckBox chkbBA;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtAC4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtAC3;
        private System.Windows.Forms.TextBox txtAC2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtAC1;
        private System.Windows.Forms.CheckBox chkbAA;
        private System.Windows.Forms.Panel pnlV3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox chkbCV;
        private System.Windows.Forms.TextBox tbVstart3;
        private System.Windows.Forms.TextBox tbVend3;
        private System.Windows.Forms.Panel pnlV2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chkbBV;
        private System.Windows.Forms.TextBox tbVstart2;
        private System.Windows.Forms.TextBox tbVend2;
        private System.Windows.Forms.Panel pnlV1;
        private System.Windows.Forms.CheckBox chkbAV;
        private System.Windows.Forms.TextBox tbVstart1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbVend1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.DataGridView dgvLogic;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnRefPage3;
        private System.Windows.Forms.Button btnSaveAndClose3;
        private System.Windows.Forms.Button btnSavePage3;
        private System.Windows.Forms.ImageList img1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer TimerReflashStateInfo;

        private byte SubNetID;
        private byte DeviceID;
        private int MyintDeviceType;
        private int MyActivePage = 1;
        private int myintDIndex;
        private string myDevName;
        private int iLogicNum;
        private bool isRead = false;
        private bool isReading = false;
        private bool isTheFirstTimeShowStateInfo = true;
        private int ProcessValue = 0;
        private Form frmProcessTmp;
        private DigitalElectricMeterData oDigitalElectricMeter = new DigitalElectricMeterData();
        private DigitalElectricMeterData.LogicCondition tempLogicCondition = new DigitalElectricMeterData.LogicCondition();
        private DigitalElectricMeterData.LogicInfo tempLogicInfo;

        public FrmDigitalElectricMeter()
        {
            InitializeComponent();
            TimerReflashStateInfo = new System.Windows.Forms.Timer(this.components);
            TimerReflashStateInfo.Interval = 5000;
            TimerReflashStateInfo.Tick += new EventHandler(TimerReflashStateInfo_Tick);
        }

        /// <param name="strName">"subnet-device\remark" of the meter</param>
        public FrmDigitalElectricMeter(string strName, int intDIndex, int intDeviceType) : this()
        {
            myDevName = strName;
            myintDIndex = intDIndex;
            MyintDeviceType = intDeviceType;
            string strSubDevID = strName.Split('\\')[0];
            SubNetID = Convert.ToByte(strSubDevID.Split('-')[0]);
            DeviceID = Convert.ToByte(strSubDevID.Split('-')[1]);
            tsl3.Text = strName;
            this.Text = strName;
        }

        private void FrmMzBox_Load(object sender, EventArgs e)
        {
            isRead = true;
            cbLoad.Items.Clear();
            for (int i = 1; i <= 10; i++) cbLoad.Items.Add((i * 10).ToString() + "%");
            cbStart.Items.Clear();
            cbEnd.Items.Clear();
            for (int i = 0; i < 100; i++)
            {
                cbStart.Items.Add((2000 + i).ToString());
                cbEnd.Items.Add((2000 + i).ToString());
            }
            if (dgvLogic.Columns.Count == 0)
            {
                dgvLogic.Columns.Add(new DataGridViewTextBoxColumn { Name = "clID", HeaderText = "ID", ReadOnly = true, FillWeight = 30 });
                dgvLogic.Columns.Add(new DataGridViewTextBoxColumn { Name = "clRemark", HeaderText = "Remark" });
                dgvLogic.Columns.Add(new DataGridViewTextBoxColumn { Name = "clRelation", HeaderText = "AND/OR", ReadOnly = true, FillWeight = 40 });
                dgvLogic.Columns.Add(new DataGridViewCheckBoxColumn { Name = "clEnable", HeaderText = "Enable", FillWeight = 40 });
            }
            dgvLogic.SelectionChanged += new EventHandler(dgvLogic_SelectionChanged);
            if (comboBox1.Items.Count > 0 && comboBox1.SelectedIndex < 0) comboBox1.SelectedIndex = 0;
            // Only the meters with logic show the logic page.
            if (!DigitalElectricMeterDeviceTypeList.DigitalElectricMeterWithLogic.Contains(MyintDeviceType))
                tabDigitalElectricMeter.TabPages.Remove(tabLogic);
            isRead = false;
        }

        private void dgvLogic_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvLogic.CurrentRow != null) iLogicNum = dgvLogic.CurrentRow.Index;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage page = tabDigitalElectricMeter.SelectedTab;
            if (page == tabBasic) MyActivePage = 1;
            else if (page == tabState) MyActivePage = 2;
            else if (page == tabStatistical) MyActivePage = 3;
            else if (page == tabAdjustment) MyActivePage = 4;
            else if (page == tabCommunicationSettings) MyActivePage = 5;
            else if (page == tabLogic) MyActivePage = 6;
            if (page != tabState) TimerReflashStateInfo.Stop();
            if (CsConst.MyEditMode != 1) return;
            if (!oDigitalElectricMeter.MyRead2UpFlags[MyActivePage - 1] || page == tabState)
                tsbDown_Click(0);
        }

        /// <summary>
        /// 0 reads the active page from the meter, 1 writes it (the logic blocks that were
        /// opened or changed).
        /// </summary>
        private void tsbDown_Click(int intTag)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (intTag == 0)
                {
                    switch (MyActivePage)
                    {
                        case 1:
                            isReading = true;
                            btnReadSysTime_Click(null, null);
                            isReading = false;
                            DatePicker_ValueChanged(null, null);
                            numTime1_ValueChanged(null, null);
                            oDigitalElectricMeter.MyRead2UpFlags[0] = true;
                            break;
                        case 2:
                            oDigitalElectricMeter.MyRead2UpFlags[1] = true;
                            showStateInfo();
                            break;
                        case 6:
                            if (oDigitalElectricMeter.ReadLogic(SubNetID, DeviceID, MyintDeviceType))
                                oDigitalElectricMeter.MyRead2UpFlags[5] = true;
                            ShowLogicList();
                            break;
                        default:
                            oDigitalElectricMeter.MyRead2UpFlags[MyActivePage - 1] = true;
                            break;
                    }
                }
                else if (MyActivePage == 6)
                {
                    for (int i = 0; i < oDigitalElectricMeter.myLogicInfo.Count; i++)
                    {
                        if (!oDigitalElectricMeter.myLogicInfo[i].isSave && !DigitalElectricMeter.isChangeIndex[i]) continue;
                        if (!oDigitalElectricMeter.SaveLogic(SubNetID, DeviceID, MyintDeviceType, i)) break;
                        DigitalElectricMeter.isChangeIndex[i] = false;
                        HDLUDP.TimeBetwnNext(10);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            isReading = false;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void ShowLogicList()
        {
            isRead = true;
            dgvLogic.Rows.Clear();
            for (int i = 0; i < oDigitalElectricMeter.myLogicInfo.Count; i++)
            {
                DigitalElectricMeterData.LogicInfo info = oDigitalElectricMeter.myLogicInfo[i];
                dgvLogic.Rows.Add(info.ID.ToString(), info.Remark,
                    oDigitalElectricMeter.myLogicCondition[i].bytRelationship == 0 ? "AND" : "OR", info.Enable == 1);
            }
            isRead = false;
            if (dgvLogic.Rows.Count > 0) dgvLogic_CellClick(dgvLogic, new DataGridViewCellEventArgs(0, 0));
        }
    }
}
