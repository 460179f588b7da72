namespace ZalteRo
{
    partial class FrmDigitalElectricMeter
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDigitalElectricMeter));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tabDigitalElectricMeter = new System.Windows.Forms.TabControl();
            this.cmNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSaveSysTime = new System.Windows.Forms.Button();
            this.btnReadSysTime = new System.Windows.Forms.Button();
            this.DatePicker = new System.Windows.Forms.DateTimePicker();
            this.lbTimeHint = new System.Windows.Forms.Label();
            this.lbWeek = new System.Windows.Forms.Label();
            this.numTime3 = new System.Windows.Forms.NumericUpDown();
            this.lbTime2 = new System.Windows.Forms.Label();
            this.numTime2 = new System.Windows.Forms.NumericUpDown();
            this.lbTime1 = new System.Windows.Forms.Label();
            this.numTime1 = new System.Windows.Forms.NumericUpDown();
            this.btnPC = new System.Windows.Forms.Button();
            this.chbTime = new System.Windows.Forms.CheckBox();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.grpNet = new System.Windows.Forms.GroupBox();
            this.pnlNet = new System.Windows.Forms.Panel();
            this.tabState = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblMaximumElectricalValue = new System.Windows.Forms.Label();
            this.lblPowerFrequency = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lblWqc = new System.Windows.Forms.Label();
            this.lblWqb = new System.Windows.Forms.Label();
            this.lblWqa = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lblWpc = new System.Windows.Forms.Label();
            this.lblWpb = new System.Windows.Forms.Label();
            this.lblWpa = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lblcosΦc = new System.Windows.Forms.Label();
            this.lblcosΦb = new System.Windows.Forms.Label();
            this.lblcosΦa = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblSc = new System.Windows.Forms.Label();
            this.lblSb = new System.Windows.Forms.Label();
            this.lblSa = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblQc = new System.Windows.Forms.Label();
            this.lblQb = new System.Windows.Forms.Label();
            this.lblQa = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblPc = new System.Windows.Forms.Label();
            this.lblPb = new System.Windows.Forms.Label();
            this.lblPa = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblAc = new System.Windows.Forms.Label();
            this.lblAb = new System.Windows.Forms.Label();
            this.lblAa = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblVc = new System.Windows.Forms.Label();
            this.lblVb = new System.Windows.Forms.Label();
            this.lblVa = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.button6 = new System.Windows.Forms.Button();
            this.btnSaveMaximumElectricalValue = new System.Windows.Forms.Button();
            this.tbMaximumElectricalValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnClearElectricityColumn3 = new System.Windows.Forms.Button();
            this.btnClearElectricityColumn2 = new System.Windows.Forms.Button();
            this.btnClearElectricityColumn1 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnDetectionIntervalSettings = new System.Windows.Forms.Button();
            this.tbDetectionIntervalSettings = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabStatistical = new System.Windows.Forms.TabPage();
            this.panel15 = new System.Windows.Forms.Panel();
            this.chartElectricity = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lblAllElectricityUsed = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.btnRead = new System.Windows.Forms.Button();
            this.nudEndMinute = new System.Windows.Forms.NumericUpDown();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.nudEndHour = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.nudStartMinute = new System.Windows.Forms.NumericUpDown();
            this.nudStartHour = new System.Windows.Forms.NumericUpDown();
            this.lblStart = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.rbMonth = new System.Windows.Forms.RadioButton();
            this.rbWeek = new System.Windows.Forms.RadioButton();
            this.rbDay = new System.Windows.Forms.RadioButton();
            this.rbHour = new System.Windows.Forms.RadioButton();
            this.rbMinute = new System.Windows.Forms.RadioButton();
            this.tabAdjustment = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tabCommunicationSettings = new System.Windows.Forms.TabPage();
            this.panel16 = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.tabLogic = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.btnTure = new System.Windows.Forms.Button();
            this.btnFalse = new System.Windows.Forms.Button();
            this.nudDelaySecond1 = new System.Windows.Forms.NumericUpDown();
            this.nudDelayMinute1 = new System.Windows.Forms.NumericUpDown();
            this.nudDelayHour1 = new System.Windows.Forms.NumericUpDown();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.nudDelaySecond = new System.Windows.Forms.NumericUpDown();
            this.nudDelayMinute = new System.Windows.Forms.NumericUpDown();
            this.nudDelayHour = new System.Windows.Forms.NumericUpDown();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.panel38 = new System.Windows.Forms.Panel();
            this.rbOr = new System.Windows.Forms.RadioButton();
            this.rbAnd = new System.Windows.Forms.RadioButton();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.grbLogicNum = new System.Windows.Forms.GroupBox();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.chkbGeneralSwitch = new System.Windows.Forms.CheckBox();
            this.cbConditions = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.tbGeneralSwitch = new System.Windows.Forms.TextBox();
            this.panel24 = new System.Windows.Forms.Panel();
            this.chkb6 = new System.Windows.Forms.CheckBox();
            this.chkb255 = new System.Windows.Forms.CheckBox();
            this.chkb5 = new System.Windows.Forms.CheckBox();
            this.chkb0 = new System.Windows.Forms.CheckBox();
            this.chkb4 = new System.Windows.Forms.CheckBox();
            this.chkb1 = new System.Windows.Forms.CheckBox();
            this.chkb3 = new System.Windows.Forms.CheckBox();
            this.chkb2 = new System.Windows.Forms.CheckBox();
            this.panel23 = new System.Windows.Forms.Panel();
            this.tbCChannel = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.chkbC = new System.Windows.Forms.CheckBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tbBChannel = new System.Windows.Forms.TextBox();
            this.cbStart = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.nudStartHourLogicFunction = new System.Windows.Forms.NumericUpDown();
            this.tbAChannel = new System.Windows.Forms.TextBox();
            this.nudStartMinuteLogicFunction = new System.Windows.Forms.NumericUpDown();
            this.cbEnd = new System.Windows.Forms.ComboBox();
            this.chkbB = new System.Windows.Forms.CheckBox();
            this.nudEndHourLogicFunction = new System.Windows.Forms.NumericUpDown();
            this.chkbA = new System.Windows.Forms.CheckBox();
            this.nudEndMinuteLogicFunction = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.rb9 = new System.Windows.Forms.RadioButton();
            this.rb7 = new System.Windows.Forms.RadioButton();
            this.rb8 = new System.Windows.Forms.RadioButton();
            this.rb6 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb5 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb0 = new System.Windows.Forms.RadioButton();
            this.pnlLoadImbalance = new System.Windows.Forms.Panel();
            this.txtLoad = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cbLoad = new System.Windows.Forms.ComboBox();
            this.label40 = new System.Windows.Forms.Label();
            this.chbLoad = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtCC4 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtCC3 = new System.Windows.Forms.TextBox();
            this.txtCC2 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtCC1 = new System.Windows.Forms.TextBox();
            this.chkbCA = new System.Windows.Forms.CheckBox();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.txtBC4 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.txtBC3 = new System.Windows.Forms.TextBox();
            this.txtBC2 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtBC1 = new System.Windows.Forms.TextBox();
            this.chkbBA = new System.Windows.Forms.CheckBox();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtAC4 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtAC3 = new System.Windows.Forms.TextBox();
            this.txtAC2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAC1 = new System.Windows.Forms.TextBox();
            this.chkbAA = new System.Windows.Forms.CheckBox();
            this.pnlV3 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.chkbCV = new System.Windows.Forms.CheckBox();
            this.tbVstart3 = new System.Windows.Forms.TextBox();
            this.tbVend3 = new System.Windows.Forms.TextBox();
            this.pnlV2 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.chkbBV = new System.Windows.Forms.CheckBox();
            this.tbVstart2 = new System.Windows.Forms.TextBox();
            this.tbVend2 = new System.Windows.Forms.TextBox();
            this.pnlV1 = new System.Windows.Forms.Panel();
            this.chkbAV = new System.Windows.Forms.CheckBox();
            this.tbVstart1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbVend1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.dgvLogic = new System.Windows.Forms.DataGridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnRefPage3 = new System.Windows.Forms.Button();
            this.btnSaveAndClose3 = new System.Windows.Forms.Button();
            this.btnSavePage3 = new System.Windows.Forms.Button();
            this.img1 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabDigitalElectricMeter.SuspendLayout();
            this.cmNew.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel26.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).BeginInit();
            this.grpNet.SuspendLayout();
            this.tabState.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel14.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel12.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabStatistical.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartElectricity)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartHour)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.panel19.SuspendLayout();
            this.tabAdjustment.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabCommunicationSettings.SuspendLayout();
            this.panel16.SuspendLayout();
            this.tabLogic.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelaySecond1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayMinute1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayHour1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelaySecond)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayHour)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.panel38.SuspendLayout();
            this.grbLogicNum.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartHourLogicFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartMinuteLogicFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndHourLogicFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndMinuteLogicFunction)).BeginInit();
            this.panel34.SuspendLayout();
            this.pnlLoadImbalance.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel30.SuspendLayout();
            this.pnlV3.SuspendLayout();
            this.pnlV2.SuspendLayout();
            this.pnlV1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).BeginInit();
            this.panel4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel2
            //
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1036, 646);
            this.panel2.TabIndex = 86;
            //
            // panel5
            //
            this.panel5.Controls.Add(this.tabDigitalElectricMeter);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1036, 616);
            this.panel5.TabIndex = 77;
            //
            // tabDigitalElectricMeter
            //
            this.tabDigitalElectricMeter.ContextMenuStrip = this.cmNew;
            this.tabDigitalElectricMeter.Controls.Add(this.tabBasic);
            this.tabDigitalElectricMeter.Controls.Add(this.tabState);
            this.tabDigitalElectricMeter.Controls.Add(this.tabStatistical);
            this.tabDigitalElectricMeter.Controls.Add(this.tabAdjustment);
            this.tabDigitalElectricMeter.Controls.Add(this.tabCommunicationSettings);
            this.tabDigitalElectricMeter.Controls.Add(this.tabLogic);
            this.tabDigitalElectricMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDigitalElectricMeter.Location = new System.Drawing.Point(0, 0);
            this.tabDigitalElectricMeter.Name = "tabDigitalElectricMeter";
            this.tabDigitalElectricMeter.SelectedIndex = 0;
            this.tabDigitalElectricMeter.Size = new System.Drawing.Size(1036, 616);
            this.tabDigitalElectricMeter.TabIndex = 75;
            this.tabDigitalElectricMeter.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            //
            // cmNew
            //
            this.cmNew.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmNew.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmRead,
            this.toolStripSeparator9});
            this.cmNew.Name = "cmNew";
            this.cmNew.Size = new System.Drawing.Size(418, 34);
            //
            // tmRead
            //
            this.tmRead.Font = new System.Drawing.Font("Calibri", 12F);
            this.tmRead.Name = "tmRead";
            this.tmRead.Size = new System.Drawing.Size(417, 24);
            this.tmRead.Tag = "0";
            this.tmRead.Text = "Refresh(Clear memory data and reread from device )";
            this.tmRead.Click += new System.EventHandler(this.tmRead_Click);
            //
            // toolStripSeparator9
            //
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(414, 6);
            //
            // tabBasic
            //
            this.tabBasic.BackColor = System.Drawing.Color.White;
            this.tabBasic.Controls.Add(this.panel8);
            this.tabBasic.Location = new System.Drawing.Point(4, 24);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(1028, 588);
            this.tabBasic.TabIndex = 2;
            this.tabBasic.Text = "Basic information";
            //
            // panel8
            //
            this.panel8.Controls.Add(this.panel1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1022, 582);
            this.panel8.TabIndex = 11;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.panel26);
            this.panel1.Controls.Add(this.grpNet);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1022, 582);
            this.panel1.TabIndex = 2;
            //
            // panel26
            //
            this.panel26.Controls.Add(this.groupBox1);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel26.Location = new System.Drawing.Point(318, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(704, 582);
            this.panel26.TabIndex = 64;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.btnSaveSysTime);
            this.groupBox1.Controls.Add(this.btnReadSysTime);
            this.groupBox1.Controls.Add(this.DatePicker);
            this.groupBox1.Controls.Add(this.lbTimeHint);
            this.groupBox1.Controls.Add(this.lbWeek);
            this.groupBox1.Controls.Add(this.numTime3);
            this.groupBox1.Controls.Add(this.lbTime2);
            this.groupBox1.Controls.Add(this.numTime2);
            this.groupBox1.Controls.Add(this.lbTime1);
            this.groupBox1.Controls.Add(this.numTime1);
            this.groupBox1.Controls.Add(this.btnPC);
            this.groupBox1.Controls.Add(this.chbTime);
            this.groupBox1.Controls.Add(this.lbTime);
            this.groupBox1.Controls.Add(this.lbDate);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(704, 153);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Date setting for timer";
            //
            // btnSaveSysTime
            //
            this.btnSaveSysTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveSysTime.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveSysTime.Image")));
            this.btnSaveSysTime.Location = new System.Drawing.Point(343, 113);
            this.btnSaveSysTime.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveSysTime.Name = "btnSaveSysTime";
            this.btnSaveSysTime.Size = new System.Drawing.Size(100, 27);
            this.btnSaveSysTime.TabIndex = 114;
            this.btnSaveSysTime.UseVisualStyleBackColor = true;
            this.btnSaveSysTime.Click += new System.EventHandler(this.btnSaveSysTime_Click);
            //
            // btnReadSysTime
            //
            this.btnReadSysTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnReadSysTime.Image = ((System.Drawing.Image)(resources.GetObject("btnReadSysTime.Image")));
            this.btnReadSysTime.Location = new System.Drawing.Point(243, 113);
            this.btnReadSysTime.Margin = new System.Windows.Forms.Padding(4);
            this.btnReadSysTime.Name = "btnReadSysTime";
            this.btnReadSysTime.Size = new System.Drawing.Size(100, 27);
            this.btnReadSysTime.TabIndex = 113;
            this.btnReadSysTime.UseVisualStyleBackColor = true;
            this.btnReadSysTime.Click += new System.EventHandler(this.btnReadSysTime_Click);
            //
            // DatePicker
            //
            this.DatePicker.CustomFormat = "";
            this.DatePicker.Location = new System.Drawing.Point(94, 21);
            this.DatePicker.Name = "DatePicker";
            this.DatePicker.Size = new System.Drawing.Size(249, 24);
            this.DatePicker.TabIndex = 13;
            this.DatePicker.ValueChanged += new System.EventHandler(this.DatePicker_ValueChanged);
            //
            // lbTimeHint
            //
            this.lbTimeHint.AutoSize = true;
            this.lbTimeHint.Location = new System.Drawing.Point(361, 58);
            this.lbTimeHint.Name = "lbTimeHint";
            this.lbTimeHint.Size = new System.Drawing.Size(70, 17);
            this.lbTimeHint.TabIndex = 12;
            this.lbTimeHint.Text = "(hh:mm:ss)";
            //
            // lbWeek
            //
            this.lbWeek.AutoSize = true;
            this.lbWeek.ForeColor = System.Drawing.Color.Blue;
            this.lbWeek.Location = new System.Drawing.Point(361, 25);
            this.lbWeek.Name = "lbWeek";
            this.lbWeek.Size = new System.Drawing.Size(15, 17);
            this.lbWeek.TabIndex = 11;
            this.lbWeek.Text = "0";
            //
            // numTime3
            //
            this.numTime3.Location = new System.Drawing.Point(269, 52);
            this.numTime3.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTime3.Name = "numTime3";
            this.numTime3.Size = new System.Drawing.Size(75, 24);
            this.numTime3.TabIndex = 10;
            //
            // lbTime2
            //
            this.lbTime2.AutoSize = true;
            this.lbTime2.Location = new System.Drawing.Point(256, 56);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Size = new System.Drawing.Size(12, 17);
            this.lbTime2.TabIndex = 9;
            this.lbTime2.Text = ":";
            //
            // numTime2
            //
            this.numTime2.Location = new System.Drawing.Point(180, 52);
            this.numTime2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTime2.Name = "numTime2";
            this.numTime2.Size = new System.Drawing.Size(75, 24);
            this.numTime2.TabIndex = 8;
            //
            // lbTime1
            //
            this.lbTime1.AutoSize = true;
            this.lbTime1.Location = new System.Drawing.Point(168, 56);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new System.Drawing.Size(12, 17);
            this.lbTime1.TabIndex = 7;
            this.lbTime1.Text = ":";
            //
            // numTime1
            //
            this.numTime1.Location = new System.Drawing.Point(94, 52);
            this.numTime1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numTime1.Name = "numTime1";
            this.numTime1.Size = new System.Drawing.Size(75, 24);
            this.numTime1.TabIndex = 6;
            this.numTime1.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            //
            // btnPC
            //
            this.btnPC.Location = new System.Drawing.Point(143, 112);
            this.btnPC.Name = "btnPC";
            this.btnPC.Size = new System.Drawing.Size(100, 27);
            this.btnPC.TabIndex = 3;
            this.btnPC.Text = "PC Time";
            this.btnPC.UseVisualStyleBackColor = true;
            this.btnPC.Click += new System.EventHandler(this.btnPC_Click);
            //
            // chbTime
            //
            this.chbTime.AutoSize = true;
            this.chbTime.Location = new System.Drawing.Point(24, 94);
            this.chbTime.Name = "chbTime";
            this.chbTime.Size = new System.Drawing.Size(115, 21);
            this.chbTime.TabIndex = 2;
            this.chbTime.Text = "Broadcast Time";
            this.chbTime.UseVisualStyleBackColor = true;
            //
            // lbTime
            //
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new System.Drawing.Point(21, 58);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(40, 17);
            this.lbTime.TabIndex = 1;
            this.lbTime.Text = "Time:";
            //
            // lbDate
            //
            this.lbDate.AutoSize = true;
            this.lbDate.Location = new System.Drawing.Point(21, 25);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(40, 17);
            this.lbDate.TabIndex = 0;
            this.lbDate.Text = "Date:";
            //
            // grpNet
            //
            this.grpNet.Controls.Add(this.pnlNet);
            this.grpNet.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpNet.Location = new System.Drawing.Point(0, 0);
            this.grpNet.Name = "grpNet";
            this.grpNet.Size = new System.Drawing.Size(318, 582);
            this.grpNet.TabIndex = 63;
            this.grpNet.TabStop = false;
            this.grpNet.Text = "Network information";
            //
            // pnlNet
            //
            this.pnlNet.AutoScroll = true;
            this.pnlNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNet.Location = new System.Drawing.Point(3, 20);
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.Size = new System.Drawing.Size(312, 559);
            this.pnlNet.TabIndex = 61;
            //
            // tabState
            //
            this.tabState.BackColor = System.Drawing.Color.White;
            this.tabState.Controls.Add(this.panel6);
            this.tabState.Location = new System.Drawing.Point(4, 24);
            this.tabState.Name = "tabState";
            this.tabState.Padding = new System.Windows.Forms.Padding(3);
            this.tabState.Size = new System.Drawing.Size(1028, 588);
            this.tabState.TabIndex = 5;
            this.tabState.Text = "State information";
            //
            // panel6
            //
            this.panel6.Controls.Add(this.groupBox2);
            this.panel6.Controls.Add(this.groupBox6);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1022, 582);
            this.panel6.TabIndex = 2;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(678, 582);
            this.groupBox2.TabIndex = 64;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "State information";
            //
            // panel3
            //
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.lblMaximumElectricalValue);
            this.panel3.Controls.Add(this.lblPowerFrequency);
            this.panel3.Controls.Add(this.label45);
            this.panel3.Controls.Add(this.label44);
            this.panel3.Controls.Add(this.lblWqc);
            this.panel3.Controls.Add(this.lblWqb);
            this.panel3.Controls.Add(this.lblWqa);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.lblWpc);
            this.panel3.Controls.Add(this.lblWpb);
            this.panel3.Controls.Add(this.lblWpa);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.label43);
            this.panel3.Controls.Add(this.lblcosΦc);
            this.panel3.Controls.Add(this.lblcosΦb);
            this.panel3.Controls.Add(this.lblcosΦa);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.lblSc);
            this.panel3.Controls.Add(this.lblSb);
            this.panel3.Controls.Add(this.lblSa);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.lblQc);
            this.panel3.Controls.Add(this.lblQb);
            this.panel3.Controls.Add(this.lblQa);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.lblPc);
            this.panel3.Controls.Add(this.lblPb);
            this.panel3.Controls.Add(this.lblPa);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.lblAc);
            this.panel3.Controls.Add(this.lblAb);
            this.panel3.Controls.Add(this.lblAa);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.lblVc);
            this.panel3.Controls.Add(this.lblVb);
            this.panel3.Controls.Add(this.lblVa);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(672, 559);
            this.panel3.TabIndex = 61;
            //
            // lblMaximumElectricalValue
            //
            this.lblMaximumElectricalValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMaximumElectricalValue.AutoSize = true;
            this.lblMaximumElectricalValue.ForeColor = System.Drawing.Color.Red;
            this.lblMaximumElectricalValue.Location = new System.Drawing.Point(218, 438);
            this.lblMaximumElectricalValue.Name = "lblMaximumElectricalValue";
            this.lblMaximumElectricalValue.Size = new System.Drawing.Size(65, 17);
            this.lblMaximumElectricalValue.TabIndex = 46;
            this.lblMaximumElectricalValue.Text = "1,000,000";
            //
            // lblPowerFrequency
            //
            this.lblPowerFrequency.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPowerFrequency.AutoSize = true;
            this.lblPowerFrequency.ForeColor = System.Drawing.Color.Red;
            this.lblPowerFrequency.Location = new System.Drawing.Point(218, 402);
            this.lblPowerFrequency.Name = "lblPowerFrequency";
            this.lblPowerFrequency.Size = new System.Drawing.Size(24, 17);
            this.lblPowerFrequency.TabIndex = 45;
            this.lblPowerFrequency.Text = "AA";
            //
            // label45
            //
            this.label45.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label45.AutoSize = true;
            this.label45.ForeColor = System.Drawing.Color.Green;
            this.label45.Location = new System.Drawing.Point(20, 438);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(178, 17);
            this.label45.TabIndex = 44;
            this.label45.Text = "Max electricity degree(KW.H):";
            //
            // label44
            //
            this.label44.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label44.AutoSize = true;
            this.label44.ForeColor = System.Drawing.Color.Green;
            this.label44.Location = new System.Drawing.Point(19, 402);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(168, 17);
            this.label44.TabIndex = 43;
            this.label44.Text = "Power supply frequency(Hz):";
            //
            // lblWqc
            //
            this.lblWqc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWqc.AutoSize = true;
            this.lblWqc.ForeColor = System.Drawing.Color.Blue;
            this.lblWqc.Location = new System.Drawing.Point(569, 331);
            this.lblWqc.Name = "lblWqc";
            this.lblWqc.Size = new System.Drawing.Size(22, 17);
            this.lblWqc.TabIndex = 41;
            this.lblWqc.Text = "CC";
            //
            // lblWqb
            //
            this.lblWqb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWqb.AutoSize = true;
            this.lblWqb.ForeColor = System.Drawing.Color.Blue;
            this.lblWqb.Location = new System.Drawing.Point(427, 331);
            this.lblWqb.Name = "lblWqb";
            this.lblWqb.Size = new System.Drawing.Size(24, 17);
            this.lblWqb.TabIndex = 40;
            this.lblWqb.Text = "BB";
            //
            // lblWqa
            //
            this.lblWqa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWqa.AutoSize = true;
            this.lblWqa.ForeColor = System.Drawing.Color.Blue;
            this.lblWqa.Location = new System.Drawing.Point(285, 331);
            this.lblWqa.Name = "lblWqa";
            this.lblWqa.Size = new System.Drawing.Size(24, 17);
            this.lblWqa.TabIndex = 39;
            this.lblWqa.Text = "AA";
            //
            // label37
            //
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Green;
            this.label37.Location = new System.Drawing.Point(19, 331);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(198, 17);
            this.label37.TabIndex = 38;
            this.label37.Text = "Reactive electricity degree(KW.H)";
            //
            // label38
            //
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label38.ForeColor = System.Drawing.Color.Purple;
            this.label38.Location = new System.Drawing.Point(10, 343);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(646, 17);
            this.label38.TabIndex = 42;
            this.label38.Text = resources.GetString("label38.Text");
            //
            // lblWpc
            //
            this.lblWpc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWpc.AutoSize = true;
            this.lblWpc.ForeColor = System.Drawing.Color.Blue;
            this.lblWpc.Location = new System.Drawing.Point(569, 299);
            this.lblWpc.Name = "lblWpc";
            this.lblWpc.Size = new System.Drawing.Size(22, 17);
            this.lblWpc.TabIndex = 36;
            this.lblWpc.Text = "CC";
            //
            // lblWpb
            //
            this.lblWpb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWpb.AutoSize = true;
            this.lblWpb.ForeColor = System.Drawing.Color.Blue;
            this.lblWpb.Location = new System.Drawing.Point(427, 299);
            this.lblWpb.Name = "lblWpb";
            this.lblWpb.Size = new System.Drawing.Size(24, 17);
            this.lblWpb.TabIndex = 35;
            this.lblWpb.Text = "BB";
            //
            // lblWpa
            //
            this.lblWpa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWpa.AutoSize = true;
            this.lblWpa.ForeColor = System.Drawing.Color.Blue;
            this.lblWpa.Location = new System.Drawing.Point(285, 299);
            this.lblWpa.Name = "lblWpa";
            this.lblWpa.Size = new System.Drawing.Size(24, 17);
            this.lblWpa.TabIndex = 34;
            this.lblWpa.Text = "AA";
            //
            // label42
            //
            this.label42.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Green;
            this.label42.Location = new System.Drawing.Point(19, 299);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(184, 17);
            this.label42.TabIndex = 33;
            this.label42.Text = "Active electricity degree(KW.H)";
            //
            // label43
            //
            this.label43.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label43.ForeColor = System.Drawing.Color.Purple;
            this.label43.Location = new System.Drawing.Point(10, 311);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(646, 17);
            this.label43.TabIndex = 37;
            this.label43.Text = resources.GetString("label43.Text");
            //
            // lblcosΦc
            //
            this.lblcosΦc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblcosΦc.AutoSize = true;
            this.lblcosΦc.ForeColor = System.Drawing.Color.Blue;
            this.lblcosΦc.Location = new System.Drawing.Point(569, 267);
            this.lblcosΦc.Name = "lblcosΦc";
            this.lblcosΦc.Size = new System.Drawing.Size(22, 17);
            this.lblcosΦc.TabIndex = 31;
            this.lblcosΦc.Text = "CC";
            //
            // lblcosΦb
            //
            this.lblcosΦb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblcosΦb.AutoSize = true;
            this.lblcosΦb.ForeColor = System.Drawing.Color.Blue;
            this.lblcosΦb.Location = new System.Drawing.Point(427, 267);
            this.lblcosΦb.Name = "lblcosΦb";
            this.lblcosΦb.Size = new System.Drawing.Size(24, 17);
            this.lblcosΦb.TabIndex = 30;
            this.lblcosΦb.Text = "BB";
            //
            // lblcosΦa
            //
            this.lblcosΦa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblcosΦa.AutoSize = true;
            this.lblcosΦa.ForeColor = System.Drawing.Color.Blue;
            this.lblcosΦa.Location = new System.Drawing.Point(285, 267);
            this.lblcosΦa.Name = "lblcosΦa";
            this.lblcosΦa.Size = new System.Drawing.Size(24, 17);
            this.lblcosΦa.TabIndex = 29;
            this.lblcosΦa.Text = "AA";
            //
            // label32
            //
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Green;
            this.label32.Location = new System.Drawing.Point(19, 267);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(81, 17);
            this.label32.TabIndex = 28;
            this.label32.Text = "Power factor";
            //
            // label33
            //
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label33.ForeColor = System.Drawing.Color.Purple;
            this.label33.Location = new System.Drawing.Point(10, 279);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(646, 17);
            this.label33.TabIndex = 32;
            this.label33.Text = resources.GetString("label33.Text");
            //
            // lblSc
            //
            this.lblSc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSc.AutoSize = true;
            this.lblSc.ForeColor = System.Drawing.Color.Blue;
            this.lblSc.Location = new System.Drawing.Point(569, 234);
            this.lblSc.Name = "lblSc";
            this.lblSc.Size = new System.Drawing.Size(22, 17);
            this.lblSc.TabIndex = 26;
            this.lblSc.Text = "CC";
            //
            // lblSb
            //
            this.lblSb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSb.AutoSize = true;
            this.lblSb.ForeColor = System.Drawing.Color.Blue;
            this.lblSb.Location = new System.Drawing.Point(427, 234);
            this.lblSb.Name = "lblSb";
            this.lblSb.Size = new System.Drawing.Size(24, 17);
            this.lblSb.TabIndex = 25;
            this.lblSb.Text = "BB";
            //
            // lblSa
            //
            this.lblSa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSa.AutoSize = true;
            this.lblSa.ForeColor = System.Drawing.Color.Blue;
            this.lblSa.Location = new System.Drawing.Point(285, 234);
            this.lblSa.Name = "lblSa";
            this.lblSa.Size = new System.Drawing.Size(24, 17);
            this.lblSa.TabIndex = 24;
            this.lblSa.Text = "AA";
            //
            // label27
            //
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Green;
            this.label27.Location = new System.Drawing.Point(19, 234);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(127, 17);
            this.label27.TabIndex = 23;
            this.label27.Text = "Apparent power(KW)";
            //
            // label28
            //
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label28.ForeColor = System.Drawing.Color.Purple;
            this.label28.Location = new System.Drawing.Point(10, 246);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(646, 17);
            this.label28.TabIndex = 27;
            this.label28.Text = resources.GetString("label28.Text");
            //
            // lblQc
            //
            this.lblQc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblQc.AutoSize = true;
            this.lblQc.ForeColor = System.Drawing.Color.Blue;
            this.lblQc.Location = new System.Drawing.Point(569, 201);
            this.lblQc.Name = "lblQc";
            this.lblQc.Size = new System.Drawing.Size(22, 17);
            this.lblQc.TabIndex = 21;
            this.lblQc.Text = "CC";
            //
            // lblQb
            //
            this.lblQb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblQb.AutoSize = true;
            this.lblQb.ForeColor = System.Drawing.Color.Blue;
            this.lblQb.Location = new System.Drawing.Point(427, 201);
            this.lblQb.Name = "lblQb";
            this.lblQb.Size = new System.Drawing.Size(24, 17);
            this.lblQb.TabIndex = 20;
            this.lblQb.Text = "BB";
            //
            // lblQa
            //
            this.lblQa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblQa.AutoSize = true;
            this.lblQa.ForeColor = System.Drawing.Color.Blue;
            this.lblQa.Location = new System.Drawing.Point(285, 201);
            this.lblQa.Name = "lblQa";
            this.lblQa.Size = new System.Drawing.Size(24, 17);
            this.lblQa.TabIndex = 19;
            this.lblQa.Text = "AA";
            //
            // label22
            //
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Green;
            this.label22.Location = new System.Drawing.Point(19, 201);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(123, 17);
            this.label22.TabIndex = 18;
            this.label22.Text = "Reactive power(KW)";
            //
            // label23
            //
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label23.ForeColor = System.Drawing.Color.Purple;
            this.label23.Location = new System.Drawing.Point(10, 213);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(646, 17);
            this.label23.TabIndex = 22;
            this.label23.Text = resources.GetString("label23.Text");
            //
            // lblPc
            //
            this.lblPc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPc.AutoSize = true;
            this.lblPc.ForeColor = System.Drawing.Color.Blue;
            this.lblPc.Location = new System.Drawing.Point(569, 169);
            this.lblPc.Name = "lblPc";
            this.lblPc.Size = new System.Drawing.Size(22, 17);
            this.lblPc.TabIndex = 16;
            this.lblPc.Text = "CC";
            //
            // lblPb
            //
            this.lblPb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPb.AutoSize = true;
            this.lblPb.ForeColor = System.Drawing.Color.Blue;
            this.lblPb.Location = new System.Drawing.Point(427, 169);
            this.lblPb.Name = "lblPb";
            this.lblPb.Size = new System.Drawing.Size(24, 17);
            this.lblPb.TabIndex = 15;
            this.lblPb.Text = "BB";
            //
            // lblPa
            //
            this.lblPa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPa.AutoSize = true;
            this.lblPa.ForeColor = System.Drawing.Color.Blue;
            this.lblPa.Location = new System.Drawing.Point(285, 169);
            this.lblPa.Name = "lblPa";
            this.lblPa.Size = new System.Drawing.Size(24, 17);
            this.lblPa.TabIndex = 14;
            this.lblPa.Text = "AA";
            //
            // label17
            //
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Green;
            this.label17.Location = new System.Drawing.Point(19, 169);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(109, 17);
            this.label17.TabIndex = 13;
            this.label17.Text = "Active power(KW)";
            //
            // label18
            //
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label18.ForeColor = System.Drawing.Color.Purple;
            this.label18.Location = new System.Drawing.Point(10, 181);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(646, 17);
            this.label18.TabIndex = 17;
            this.label18.Text = resources.GetString("label18.Text");
            //
            // lblAc
            //
            this.lblAc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAc.AutoSize = true;
            this.lblAc.ForeColor = System.Drawing.Color.Blue;
            this.lblAc.Location = new System.Drawing.Point(569, 136);
            this.lblAc.Name = "lblAc";
            this.lblAc.Size = new System.Drawing.Size(22, 17);
            this.lblAc.TabIndex = 11;
            this.lblAc.Text = "CC";
            //
            // lblAb
            //
            this.lblAb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAb.AutoSize = true;
            this.lblAb.ForeColor = System.Drawing.Color.Blue;
            this.lblAb.Location = new System.Drawing.Point(427, 136);
            this.lblAb.Name = "lblAb";
            this.lblAb.Size = new System.Drawing.Size(24, 17);
            this.lblAb.TabIndex = 10;
            this.lblAb.Text = "BB";
            //
            // lblAa
            //
            this.lblAa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAa.AutoSize = true;
            this.lblAa.ForeColor = System.Drawing.Color.Blue;
            this.lblAa.Location = new System.Drawing.Point(285, 136);
            this.lblAa.Name = "lblAa";
            this.lblAa.Size = new System.Drawing.Size(24, 17);
            this.lblAa.TabIndex = 9;
            this.lblAa.Text = "AA";
            //
            // label12
            //
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Green;
            this.label12.Location = new System.Drawing.Point(19, 136);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 17);
            this.label12.TabIndex = 8;
            this.label12.Text = "Current(A)";
            //
            // label13
            //
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label13.ForeColor = System.Drawing.Color.Purple;
            this.label13.Location = new System.Drawing.Point(10, 148);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(646, 17);
            this.label13.TabIndex = 12;
            this.label13.Text = resources.GetString("label13.Text");
            //
            // lblVc
            //
            this.lblVc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblVc.AutoSize = true;
            this.lblVc.ForeColor = System.Drawing.Color.Blue;
            this.lblVc.Location = new System.Drawing.Point(569, 103);
            this.lblVc.Name = "lblVc";
            this.lblVc.Size = new System.Drawing.Size(22, 17);
            this.lblVc.TabIndex = 6;
            this.lblVc.Text = "CC";
            //
            // lblVb
            //
            this.lblVb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblVb.AutoSize = true;
            this.lblVb.ForeColor = System.Drawing.Color.Blue;
            this.lblVb.Location = new System.Drawing.Point(427, 103);
            this.lblVb.Name = "lblVb";
            this.lblVb.Size = new System.Drawing.Size(24, 17);
            this.lblVb.TabIndex = 5;
            this.lblVb.Text = "BB";
            //
            // lblVa
            //
            this.lblVa.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblVa.AutoSize = true;
            this.lblVa.ForeColor = System.Drawing.Color.Blue;
            this.lblVa.Location = new System.Drawing.Point(285, 103);
            this.lblVa.Name = "lblVa";
            this.lblVa.Size = new System.Drawing.Size(24, 17);
            this.lblVa.TabIndex = 4;
            this.lblVa.Text = "AA";
            //
            // label4
            //
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Green;
            this.label4.Location = new System.Drawing.Point(20, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "Voltage(V)";
            //
            // label3
            //
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 10.8F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(553, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "C phase";
            //
            // label2
            //
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 10.8F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(412, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "B phase";
            //
            // label1
            //
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 10.8F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(269, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "A phase";
            //
            // label8
            //
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label8.ForeColor = System.Drawing.Color.Purple;
            this.label8.Location = new System.Drawing.Point(10, 115);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(646, 17);
            this.label8.TabIndex = 7;
            this.label8.Text = resources.GetString("label8.Text");
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add(this.groupBox5);
            this.groupBox6.Controls.Add(this.groupBox4);
            this.groupBox6.Controls.Add(this.groupBox3);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox6.Location = new System.Drawing.Point(678, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(344, 582);
            this.groupBox6.TabIndex = 65;
            this.groupBox6.TabStop = false;
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.panel14);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(3, 279);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(338, 148);
            this.groupBox5.TabIndex = 65;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Variable ratio setting of current and power";
            //
            // panel14
            //
            this.panel14.AutoScroll = true;
            this.panel14.Controls.Add(this.button6);
            this.panel14.Controls.Add(this.btnSaveMaximumElectricalValue);
            this.panel14.Controls.Add(this.tbMaximumElectricalValue);
            this.panel14.Controls.Add(this.label7);
            this.panel14.Controls.Add(this.textBox2);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(3, 20);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(332, 125);
            this.panel14.TabIndex = 61;
            //
            // button6
            //
            this.button6.Font = new System.Drawing.Font("Calibri", 9F);
            this.button6.Image = ((System.Drawing.Image)(resources.GetObject("button6.Image")));
            this.button6.Location = new System.Drawing.Point(193, 67);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(100, 33);
            this.button6.TabIndex = 7;
            this.button6.Text = "Refresh rate";
            this.button6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            //
            // btnSaveMaximumElectricalValue
            //
            this.btnSaveMaximumElectricalValue.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnSaveMaximumElectricalValue.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveMaximumElectricalValue.Image")));
            this.btnSaveMaximumElectricalValue.Location = new System.Drawing.Point(85, 67);
            this.btnSaveMaximumElectricalValue.Name = "btnSaveMaximumElectricalValue";
            this.btnSaveMaximumElectricalValue.Size = new System.Drawing.Size(100, 33);
            this.btnSaveMaximumElectricalValue.TabIndex = 6;
            this.btnSaveMaximumElectricalValue.Text = "Save";
            this.btnSaveMaximumElectricalValue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveMaximumElectricalValue.UseVisualStyleBackColor = true;
            this.btnSaveMaximumElectricalValue.Click += new System.EventHandler(this.btnSaveMaximumElectricalValue_Click);
            //
            // tbMaximumElectricalValue
            //
            this.tbMaximumElectricalValue.Location = new System.Drawing.Point(193, 20);
            this.tbMaximumElectricalValue.Name = "tbMaximumElectricalValue";
            this.tbMaximumElectricalValue.Size = new System.Drawing.Size(37, 24);
            this.tbMaximumElectricalValue.TabIndex = 4;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(172, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = ":";
            //
            // textBox2
            //
            this.textBox2.Font = new System.Drawing.Font("Calibri", 10.8F, System.Drawing.FontStyle.Bold);
            this.textBox2.Location = new System.Drawing.Point(130, 20);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(36, 25);
            this.textBox2.TabIndex = 2;
            this.textBox2.Text = "1";
            //
            // groupBox4
            //
            this.groupBox4.Controls.Add(this.panel12);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(3, 128);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(338, 151);
            this.groupBox4.TabIndex = 66;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Remove the electricity";
            //
            // panel12
            //
            this.panel12.AutoScroll = true;
            this.panel12.Controls.Add(this.btnClearElectricityColumn3);
            this.panel12.Controls.Add(this.btnClearElectricityColumn2);
            this.panel12.Controls.Add(this.btnClearElectricityColumn1);
            this.panel12.Controls.Add(this.label6);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.ForeColor = System.Drawing.Color.Red;
            this.panel12.Location = new System.Drawing.Point(3, 20);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(332, 128);
            this.panel12.TabIndex = 61;
            //
            // btnClearElectricityColumn3
            //
            this.btnClearElectricityColumn3.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnClearElectricityColumn3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearElectricityColumn3.Location = new System.Drawing.Point(227, 77);
            this.btnClearElectricityColumn3.Name = "btnClearElectricityColumn3";
            this.btnClearElectricityColumn3.Size = new System.Drawing.Size(102, 33);
            this.btnClearElectricityColumn3.TabIndex = 5;
            this.btnClearElectricityColumn3.Text = "Clear column 3";
            this.btnClearElectricityColumn3.UseVisualStyleBackColor = true;
            //
            // btnClearElectricityColumn2
            //
            this.btnClearElectricityColumn2.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnClearElectricityColumn2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearElectricityColumn2.Location = new System.Drawing.Point(119, 77);
            this.btnClearElectricityColumn2.Name = "btnClearElectricityColumn2";
            this.btnClearElectricityColumn2.Size = new System.Drawing.Size(102, 33);
            this.btnClearElectricityColumn2.TabIndex = 4;
            this.btnClearElectricityColumn2.Text = "Clear column 2";
            this.btnClearElectricityColumn2.UseVisualStyleBackColor = true;
            this.btnClearElectricityColumn2.Click += new System.EventHandler(this.btnClearElectricityColumn2_Click);
            //
            // btnClearElectricityColumn1
            //
            this.btnClearElectricityColumn1.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnClearElectricityColumn1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClearElectricityColumn1.Location = new System.Drawing.Point(11, 77);
            this.btnClearElectricityColumn1.Name = "btnClearElectricityColumn1";
            this.btnClearElectricityColumn1.Size = new System.Drawing.Size(102, 33);
            this.btnClearElectricityColumn1.TabIndex = 3;
            this.btnClearElectricityColumn1.Text = "Clear column 1";
            this.btnClearElectricityColumn1.UseVisualStyleBackColor = true;
            //
            // label6
            //
            this.label6.Font = new System.Drawing.Font("Calibri", 9F);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(42, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(261, 42);
            this.label6.TabIndex = 1;
            this.label6.Text = "Clear the active and reactive electricity degree to 0 when you wait 13 seconds.";
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.panel11);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(3, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(338, 108);
            this.groupBox3.TabIndex = 65;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Detection interval Settings";
            //
            // panel11
            //
            this.panel11.AutoScroll = true;
            this.panel11.Controls.Add(this.btnDetectionIntervalSettings);
            this.panel11.Controls.Add(this.tbDetectionIntervalSettings);
            this.panel11.Controls.Add(this.label5);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 20);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(332, 85);
            this.panel11.TabIndex = 61;
            //
            // btnDetectionIntervalSettings
            //
            this.btnDetectionIntervalSettings.Font = new System.Drawing.Font("Calibri", 9F);
            this.btnDetectionIntervalSettings.Image = ((System.Drawing.Image)(resources.GetObject("btnDetectionIntervalSettings.Image")));
            this.btnDetectionIntervalSettings.Location = new System.Drawing.Point(221, 15);
            this.btnDetectionIntervalSettings.Name = "btnDetectionIntervalSettings";
            this.btnDetectionIntervalSettings.Size = new System.Drawing.Size(75, 33);
            this.btnDetectionIntervalSettings.TabIndex = 2;
            this.btnDetectionIntervalSettings.Text = "Save";
            this.btnDetectionIntervalSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDetectionIntervalSettings.UseVisualStyleBackColor = true;
            this.btnDetectionIntervalSettings.Click += new System.EventHandler(this.btnDetectionIntervalSettings_Click);
            //
            // tbDetectionIntervalSettings
            //
            this.tbDetectionIntervalSettings.Location = new System.Drawing.Point(156, 20);
            this.tbDetectionIntervalSettings.Name = "tbDetectionIntervalSettings";
            this.tbDetectionIntervalSettings.Size = new System.Drawing.Size(47, 24);
            this.tbDetectionIntervalSettings.TabIndex = 1;
            this.tbDetectionIntervalSettings.Text = "6";
            this.tbDetectionIntervalSettings.TextChanged += new System.EventHandler(this.tbDetectionIntervalSettings_TextChanged);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "Interval time(s)：";
            //
            // tabStatistical
            //
            this.tabStatistical.BackColor = System.Drawing.SystemColors.Control;
            this.tabStatistical.Controls.Add(this.panel15);
            this.tabStatistical.Location = new System.Drawing.Point(4, 24);
            this.tabStatistical.Name = "tabStatistical";
            this.tabStatistical.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatistical.Size = new System.Drawing.Size(1028, 588);
            this.tabStatistical.TabIndex = 6;
            this.tabStatistical.Text = "Statistical power consumption";
            //
            // panel15
            //
            this.panel15.BackColor = System.Drawing.Color.White;
            this.panel15.Controls.Add(this.chartElectricity);
            this.panel15.Controls.Add(this.lblAllElectricityUsed);
            this.panel15.Controls.Add(this.panel7);
            this.panel15.Controls.Add(this.groupBox7);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(3, 3);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(1022, 582);
            this.panel15.TabIndex = 12;
            //
            // chartElectricity
            //
            chartArea1.Name = "ChartArea1";
            this.chartElectricity.ChartAreas.Add(chartArea1);
            this.chartElectricity.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.chartElectricity.Legends.Add(legend1);
            this.chartElectricity.Location = new System.Drawing.Point(0, 143);
            this.chartElectricity.Name = "chartElectricity";
            this.chartElectricity.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Berry;
            series1.ChartArea = "ChartArea1";
            series1.IsValueShownAsLabel = true;
            series1.Legend = "Legend1";
            series1.Name = "Electricity";
            this.chartElectricity.Series.Add(series1);
            this.chartElectricity.Size = new System.Drawing.Size(1022, 439);
            this.chartElectricity.TabIndex = 88;
            this.chartElectricity.Text = "chart1";
            //
            // lblAllElectricityUsed
            //
            this.lblAllElectricityUsed.BackColor = System.Drawing.Color.White;
            this.lblAllElectricityUsed.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAllElectricityUsed.ForeColor = System.Drawing.Color.Blue;
            this.lblAllElectricityUsed.Location = new System.Drawing.Point(0, 110);
            this.lblAllElectricityUsed.Name = "lblAllElectricityUsed";
            this.lblAllElectricityUsed.Size = new System.Drawing.Size(1022, 33);
            this.lblAllElectricityUsed.TabIndex = 77;
            this.lblAllElectricityUsed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // panel7
            //
            this.panel7.Controls.Add(this.label9);
            this.panel7.Controls.Add(this.dateTimePicker3);
            this.panel7.Controls.Add(this.dateTimePicker1);
            this.panel7.Controls.Add(this.dateTimePicker2);
            this.panel7.Controls.Add(this.btnRead);
            this.panel7.Controls.Add(this.nudEndMinute);
            this.panel7.Controls.Add(this.comboBox1);
            this.panel7.Controls.Add(this.nudEndHour);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Controls.Add(this.lblEnd);
            this.panel7.Controls.Add(this.label11);
            this.panel7.Controls.Add(this.nudStartMinute);
            this.panel7.Controls.Add(this.nudStartHour);
            this.panel7.Controls.Add(this.lblStart);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 65);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1022, 45);
            this.panel7.TabIndex = 89;
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Calibri", 9F);
            this.label9.Location = new System.Drawing.Point(24, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 14);
            this.label9.TabIndex = 72;
            this.label9.Text = "Chn No:";
            //
            // dateTimePicker3
            //
            this.dateTimePicker3.Checked = false;
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker3.Location = new System.Drawing.Point(692, 12);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(136, 24);
            this.dateTimePicker3.TabIndex = 81;
            this.dateTimePicker3.Visible = false;
            //
            // dateTimePicker1
            //
            this.dateTimePicker1.Checked = false;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(206, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(142, 24);
            this.dateTimePicker1.TabIndex = 67;
            //
            // dateTimePicker2
            //
            this.dateTimePicker2.Checked = false;
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(462, 10);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(136, 24);
            this.dateTimePicker2.TabIndex = 80;
            this.dateTimePicker2.Visible = false;
            //
            // btnRead
            //
            this.btnRead.Location = new System.Drawing.Point(836, 11);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 28);
            this.btnRead.TabIndex = 71;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            //
            // nudEndMinute
            //
            this.nudEndMinute.Location = new System.Drawing.Point(760, 12);
            this.nudEndMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudEndMinute.Name = "nudEndMinute";
            this.nudEndMinute.Size = new System.Drawing.Size(53, 24);
            this.nudEndMinute.TabIndex = 87;
            //
            // comboBox1
            //
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "A",
            "B",
            "C"});
            this.comboBox1.Location = new System.Drawing.Point(87, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(69, 23);
            this.comboBox1.TabIndex = 73;
            //
            // nudEndHour
            //
            this.nudEndHour.Location = new System.Drawing.Point(701, 12);
            this.nudEndHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudEndHour.Name = "nudEndHour";
            this.nudEndHour.Size = new System.Drawing.Size(53, 24);
            this.nudEndHour.TabIndex = 85;
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Calibri", 9F);
            this.label10.Location = new System.Drawing.Point(380, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 14);
            this.label10.TabIndex = 74;
            this.label10.Text = "Start Time:";
            //
            // lblEnd
            //
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(750, 15);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(12, 17);
            this.lblEnd.TabIndex = 86;
            this.lblEnd.Text = ":";
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Calibri", 9F);
            this.label11.Location = new System.Drawing.Point(610, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 14);
            this.label11.TabIndex = 75;
            this.label11.Text = "End Time:";
            //
            // nudStartMinute
            //
            this.nudStartMinute.Location = new System.Drawing.Point(530, 10);
            this.nudStartMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudStartMinute.Name = "nudStartMinute";
            this.nudStartMinute.Size = new System.Drawing.Size(53, 24);
            this.nudStartMinute.TabIndex = 84;
            //
            // nudStartHour
            //
            this.nudStartHour.Location = new System.Drawing.Point(471, 10);
            this.nudStartHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudStartHour.Name = "nudStartHour";
            this.nudStartHour.Size = new System.Drawing.Size(53, 24);
            this.nudStartHour.TabIndex = 82;
            //
            // lblStart
            //
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(520, 13);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(12, 17);
            this.lblStart.TabIndex = 83;
            this.lblStart.Text = ":";
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.panel19);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Location = new System.Drawing.Point(0, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(1022, 65);
            this.groupBox7.TabIndex = 66;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Statistical format selection";
            //
            // panel19
            //
            this.panel19.AutoScroll = true;
            this.panel19.Controls.Add(this.rbMonth);
            this.panel19.Controls.Add(this.rbWeek);
            this.panel19.Controls.Add(this.rbDay);
            this.panel19.Controls.Add(this.rbHour);
            this.panel19.Controls.Add(this.rbMinute);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(3, 20);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(1016, 42);
            this.panel19.TabIndex = 61;
            //
            // rbMonth
            //
            this.rbMonth.AutoSize = true;
            this.rbMonth.Font = new System.Drawing.Font("Calibri", 9F);
            this.rbMonth.Location = new System.Drawing.Point(448, 8);
            this.rbMonth.Name = "rbMonth";
            this.rbMonth.Size = new System.Drawing.Size(109, 18);
            this.rbMonth.TabIndex = 4;
            this.rbMonth.Text = "Query by Month";
            this.rbMonth.UseVisualStyleBackColor = true;
            this.rbMonth.CheckedChanged += new System.EventHandler(this.rbMonth_CheckedChanged);
            //
            // rbWeek
            //
            this.rbWeek.AutoSize = true;
            this.rbWeek.Font = new System.Drawing.Font("Calibri", 9F);
            this.rbWeek.Location = new System.Drawing.Point(589, 8);
            this.rbWeek.Name = "rbWeek";
            this.rbWeek.Size = new System.Drawing.Size(105, 18);
            this.rbWeek.TabIndex = 3;
            this.rbWeek.Text = "Query by Week";
            this.rbWeek.UseVisualStyleBackColor = true;
            this.rbWeek.Visible = false;
            //
            // rbDay
            //
            this.rbDay.AutoSize = true;
            this.rbDay.Font = new System.Drawing.Font("Calibri", 9F);
            this.rbDay.Location = new System.Drawing.Point(316, 8);
            this.rbDay.Name = "rbDay";
            this.rbDay.Size = new System.Drawing.Size(94, 18);
            this.rbDay.TabIndex = 2;
            this.rbDay.Text = "Query by Day";
            this.rbDay.UseVisualStyleBackColor = true;
            this.rbDay.CheckedChanged += new System.EventHandler(this.rbDay_CheckedChanged);
            //
            // rbHour
            //
            this.rbHour.AutoSize = true;
            this.rbHour.Font = new System.Drawing.Font("Calibri", 9F);
            this.rbHour.Location = new System.Drawing.Point(166, 8);
            this.rbHour.Name = "rbHour";
            this.rbHour.Size = new System.Drawing.Size(100, 18);
            this.rbHour.TabIndex = 1;
            this.rbHour.Text = "Query by Hour";
            this.rbHour.UseVisualStyleBackColor = true;
            this.rbHour.CheckedChanged += new System.EventHandler(this.rbDay_CheckedChanged);
            //
            // rbMinute
            //
            this.rbMinute.AutoSize = true;
            this.rbMinute.Checked = true;
            this.rbMinute.Font = new System.Drawing.Font("Calibri", 9F);
            this.rbMinute.Location = new System.Drawing.Point(23, 8);
            this.rbMinute.Name = "rbMinute";
            this.rbMinute.Size = new System.Drawing.Size(113, 18);
            this.rbMinute.TabIndex = 0;
            this.rbMinute.TabStop = true;
            this.rbMinute.Text = "Query by Minute";
            this.rbMinute.UseVisualStyleBackColor = true;
            this.rbMinute.CheckedChanged += new System.EventHandler(this.rbDay_CheckedChanged);
            //
            // tabAdjustment
            //
            this.tabAdjustment.BackColor = System.Drawing.Color.White;
            this.tabAdjustment.Controls.Add(this.panel9);
            this.tabAdjustment.Location = new System.Drawing.Point(4, 24);
            this.tabAdjustment.Name = "tabAdjustment";
            this.tabAdjustment.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdjustment.Size = new System.Drawing.Size(1028, 588);
            this.tabAdjustment.TabIndex = 8;
            this.tabAdjustment.Text = "Adjustment";
            //
            // panel9
            //
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.splitter1);
            this.panel9.Controls.Add(this.panel13);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 3);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1022, 582);
            this.panel9.TabIndex = 15;
            //
            // splitter1
            //
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(642, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 580);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            //
            // panel13
            //
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(645, 580);
            this.panel13.TabIndex = 1;
            //
            // panel10
            //
            this.panel10.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel10.Location = new System.Drawing.Point(645, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(375, 580);
            this.panel10.TabIndex = 0;
            //
            // tabCommunicationSettings
            //
            this.tabCommunicationSettings.BackColor = System.Drawing.Color.White;
            this.tabCommunicationSettings.Controls.Add(this.panel16);
            this.tabCommunicationSettings.Location = new System.Drawing.Point(4, 24);
            this.tabCommunicationSettings.Name = "tabCommunicationSettings";
            this.tabCommunicationSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabCommunicationSettings.Size = new System.Drawing.Size(1028, 588);
            this.tabCommunicationSettings.TabIndex = 12;
            this.tabCommunicationSettings.Text = "Communication Settings";
            //
            // panel16
            //
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel16.Controls.Add(this.splitter2);
            this.panel16.Controls.Add(this.panel17);
            this.panel16.Controls.Add(this.panel18);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(3, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(1022, 582);
            this.panel16.TabIndex = 15;
            //
            // splitter2
            //
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(642, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 580);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            //
            // panel17
            //
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(645, 580);
            this.panel17.TabIndex = 1;
            //
            // panel18
            //
            this.panel18.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel18.Location = new System.Drawing.Point(645, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(375, 580);
            this.panel18.TabIndex = 0;
            //
            // tabLogic
            //
            this.tabLogic.Controls.Add(this.groupBox11);
            this.tabLogic.Controls.Add(this.grbLogicNum);
            this.tabLogic.Controls.Add(this.groupBox8);
            this.tabLogic.Location = new System.Drawing.Point(4, 24);
            this.tabLogic.Name = "tabLogic";
            this.tabLogic.Size = new System.Drawing.Size(1028, 588);
            this.tabLogic.TabIndex = 13;
            this.tabLogic.Text = "Logic function";
            this.tabLogic.UseVisualStyleBackColor = true;
            //
            // groupBox11
            //
            this.groupBox11.Controls.Add(this.label63);
            this.groupBox11.Controls.Add(this.label62);
            this.groupBox11.Controls.Add(this.btnTure);
            this.groupBox11.Controls.Add(this.btnFalse);
            this.groupBox11.Controls.Add(this.nudDelaySecond1);
            this.groupBox11.Controls.Add(this.nudDelayMinute1);
            this.groupBox11.Controls.Add(this.nudDelayHour1);
            this.groupBox11.Controls.Add(this.label54);
            this.groupBox11.Controls.Add(this.label55);
            this.groupBox11.Controls.Add(this.nudDelaySecond);
            this.groupBox11.Controls.Add(this.nudDelayMinute);
            this.groupBox11.Controls.Add(this.nudDelayHour);
            this.groupBox11.Controls.Add(this.label51);
            this.groupBox11.Controls.Add(this.label50);
            this.groupBox11.Controls.Add(this.groupBox9);
            this.groupBox11.Controls.Add(this.label52);
            this.groupBox11.Controls.Add(this.label53);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox11.Location = new System.Drawing.Point(821, 0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(207, 588);
            this.groupBox11.TabIndex = 70;
            this.groupBox11.TabStop = false;
            //
            // label63
            //
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Calibri", 9F);
            this.label63.Location = new System.Drawing.Point(33, 209);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(101, 14);
            this.label63.TabIndex = 133;
            this.label63.Text = "Logic False Delay\r\n";
            //
            // label62
            //
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Calibri", 9F);
            this.label62.Location = new System.Drawing.Point(29, 139);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(102, 14);
            this.label62.TabIndex = 132;
            this.label62.Text = "0-36000s   (h:m:s):";
            //
            // btnTure
            //
            this.btnTure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTure.Location = new System.Drawing.Point(6, 361);
            this.btnTure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTure.Name = "btnTure";
            this.btnTure.Size = new System.Drawing.Size(198, 28);
            this.btnTure.TabIndex = 130;
            this.btnTure.Text = "True targets configuration";
            this.btnTure.UseVisualStyleBackColor = true;
            this.btnTure.Click += new System.EventHandler(this.btnTure_Click);
            //
            // btnFalse
            //
            this.btnFalse.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnFalse.Location = new System.Drawing.Point(6, 397);
            this.btnFalse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalse.Name = "btnFalse";
            this.btnFalse.Size = new System.Drawing.Size(198, 28);
            this.btnFalse.TabIndex = 131;
            this.btnFalse.Text = "False targets configuration";
            this.btnFalse.UseVisualStyleBackColor = true;
            this.btnFalse.Click += new System.EventHandler(this.btnFalse_Click);
            //
            // nudDelaySecond1
            //
            this.nudDelaySecond1.Location = new System.Drawing.Point(145, 249);
            this.nudDelaySecond1.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudDelaySecond1.Name = "nudDelaySecond1";
            this.nudDelaySecond1.Size = new System.Drawing.Size(56, 24);
            this.nudDelaySecond1.TabIndex = 86;
            this.nudDelaySecond1.ValueChanged += new System.EventHandler(this.nudDelayHour1_ValueChanged);
            //
            // nudDelayMinute1
            //
            this.nudDelayMinute1.Location = new System.Drawing.Point(80, 249);
            this.nudDelayMinute1.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudDelayMinute1.Name = "nudDelayMinute1";
            this.nudDelayMinute1.Size = new System.Drawing.Size(56, 24);
            this.nudDelayMinute1.TabIndex = 85;
            this.nudDelayMinute1.ValueChanged += new System.EventHandler(this.nudDelayHour1_ValueChanged);
            //
            // nudDelayHour1
            //
            this.nudDelayHour1.Location = new System.Drawing.Point(16, 249);
            this.nudDelayHour1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudDelayHour1.Name = "nudDelayHour1";
            this.nudDelayHour1.Size = new System.Drawing.Size(56, 24);
            this.nudDelayHour1.TabIndex = 84;
            this.nudDelayHour1.ValueChanged += new System.EventHandler(this.nudDelayHour1_ValueChanged);
            //
            // label54
            //
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Calibri", 9F);
            this.label54.Location = new System.Drawing.Point(71, 253);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(10, 14);
            this.label54.TabIndex = 87;
            this.label54.Text = ":";
            //
            // label55
            //
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Calibri", 9F);
            this.label55.Location = new System.Drawing.Point(135, 253);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(10, 14);
            this.label55.TabIndex = 88;
            this.label55.Text = ":";
            //
            // nudDelaySecond
            //
            this.nudDelaySecond.Location = new System.Drawing.Point(145, 166);
            this.nudDelaySecond.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudDelaySecond.Name = "nudDelaySecond";
            this.nudDelaySecond.Size = new System.Drawing.Size(56, 24);
            this.nudDelaySecond.TabIndex = 81;
            this.nudDelaySecond.ValueChanged += new System.EventHandler(this.nudDelayHour_ValueChanged);
            //
            // nudDelayMinute
            //
            this.nudDelayMinute.Location = new System.Drawing.Point(80, 166);
            this.nudDelayMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudDelayMinute.Name = "nudDelayMinute";
            this.nudDelayMinute.Size = new System.Drawing.Size(56, 24);
            this.nudDelayMinute.TabIndex = 80;
            this.nudDelayMinute.ValueChanged += new System.EventHandler(this.nudDelayHour_ValueChanged);
            //
            // nudDelayHour
            //
            this.nudDelayHour.Location = new System.Drawing.Point(16, 166);
            this.nudDelayHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudDelayHour.Name = "nudDelayHour";
            this.nudDelayHour.Size = new System.Drawing.Size(56, 24);
            this.nudDelayHour.TabIndex = 79;
            this.nudDelayHour.ValueChanged += new System.EventHandler(this.nudDelayHour_ValueChanged);
            //
            // label51
            //
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Calibri", 9F);
            this.label51.Location = new System.Drawing.Point(33, 228);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(117, 14);
            this.label51.TabIndex = 72;
            this.label51.Text = "0 - 36000s      (h:m:s):";
            //
            // label50
            //
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Calibri", 9F);
            this.label50.Location = new System.Drawing.Point(33, 118);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(94, 14);
            this.label50.TabIndex = 71;
            this.label50.Text = "Logic True Delay\r\n";
            //
            // groupBox9
            //
            this.groupBox9.Controls.Add(this.panel38);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox9.Location = new System.Drawing.Point(3, 20);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(201, 82);
            this.groupBox9.TabIndex = 69;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Relation";
            //
            // panel38
            //
            this.panel38.AutoScroll = true;
            this.panel38.Controls.Add(this.rbOr);
            this.panel38.Controls.Add(this.rbAnd);
            this.panel38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel38.Location = new System.Drawing.Point(3, 20);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(195, 59);
            this.panel38.TabIndex = 61;
            //
            // rbOr
            //
            this.rbOr.AutoSize = true;
            this.rbOr.Font = new System.Drawing.Font("Calibri", 9F);
            this.rbOr.Location = new System.Drawing.Point(133, 17);
            this.rbOr.Name = "rbOr";
            this.rbOr.Size = new System.Drawing.Size(40, 18);
            this.rbOr.TabIndex = 2;
            this.rbOr.Text = "OR";
            this.rbOr.UseVisualStyleBackColor = true;
            this.rbOr.CheckedChanged += new System.EventHandler(this.rbAnd_CheckedChanged);
            //
            // rbAnd
            //
            this.rbAnd.AutoSize = true;
            this.rbAnd.Checked = true;
            this.rbAnd.Font = new System.Drawing.Font("Calibri", 9F);
            this.rbAnd.Location = new System.Drawing.Point(22, 17);
            this.rbAnd.Name = "rbAnd";
            this.rbAnd.Size = new System.Drawing.Size(48, 18);
            this.rbAnd.TabIndex = 1;
            this.rbAnd.TabStop = true;
            this.rbAnd.Text = "AND";
            this.rbAnd.UseVisualStyleBackColor = true;
            this.rbAnd.CheckedChanged += new System.EventHandler(this.rbAnd_CheckedChanged);
            //
            // label52
            //
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Calibri", 9F);
            this.label52.Location = new System.Drawing.Point(71, 170);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(10, 14);
            this.label52.TabIndex = 82;
            this.label52.Text = ":";
            //
            // label53
            //
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Calibri", 9F);
            this.label53.Location = new System.Drawing.Point(135, 170);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(10, 14);
            this.label53.TabIndex = 83;
            this.label53.Text = ":";
            //
            // grbLogicNum
            //
            this.grbLogicNum.Controls.Add(this.panel21);
            this.grbLogicNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.grbLogicNum.Location = new System.Drawing.Point(242, 0);
            this.grbLogicNum.Name = "grbLogicNum";
            this.grbLogicNum.Size = new System.Drawing.Size(579, 588);
            this.grbLogicNum.TabIndex = 67;
            this.grbLogicNum.TabStop = false;
            this.grbLogicNum.Text = "Logic Info";
            //
            // panel21
            //
            this.panel21.AutoScroll = true;
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Controls.Add(this.pnlLoadImbalance);
            this.panel21.Controls.Add(this.panel32);
            this.panel21.Controls.Add(this.panel31);
            this.panel21.Controls.Add(this.panel30);
            this.panel21.Controls.Add(this.pnlV3);
            this.panel21.Controls.Add(this.pnlV2);
            this.panel21.Controls.Add(this.pnlV1);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel21.Location = new System.Drawing.Point(3, 20);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(573, 565);
            this.panel21.TabIndex = 61;
            //
            // panel22
            //
            this.panel22.AutoScroll = true;
            this.panel22.Controls.Add(this.panel27);
            this.panel22.Controls.Add(this.panel24);
            this.panel22.Controls.Add(this.panel23);
            this.panel22.Controls.Add(this.panel34);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Location = new System.Drawing.Point(0, 245);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(573, 320);
            this.panel22.TabIndex = 72;
            //
            // panel27
            //
            this.panel27.Controls.Add(this.chkbGeneralSwitch);
            this.panel27.Controls.Add(this.cbConditions);
            this.panel27.Controls.Add(this.label56);
            this.panel27.Controls.Add(this.label57);
            this.panel27.Controls.Add(this.tbGeneralSwitch);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel27.Location = new System.Drawing.Point(0, 243);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(573, 35);
            this.panel27.TabIndex = 94;
            //
            // chkbGeneralSwitch
            //
            this.chkbGeneralSwitch.AutoSize = true;
            this.chkbGeneralSwitch.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbGeneralSwitch.Location = new System.Drawing.Point(10, 5);
            this.chkbGeneralSwitch.Name = "chkbGeneralSwitch";
            this.chkbGeneralSwitch.Size = new System.Drawing.Size(79, 18);
            this.chkbGeneralSwitch.TabIndex = 9;
            this.chkbGeneralSwitch.Text = "UV switch";
            this.chkbGeneralSwitch.UseVisualStyleBackColor = true;
            this.chkbGeneralSwitch.CheckedChanged += new System.EventHandler(this.chkbGeneralSwitch_CheckedChanged);
            //
            // cbConditions
            //
            this.cbConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConditions.FormattingEnabled = true;
            this.cbConditions.Items.AddRange(new object[] {
            "close",
            "open"});
            this.cbConditions.Location = new System.Drawing.Point(427, 3);
            this.cbConditions.Name = "cbConditions";
            this.cbConditions.Size = new System.Drawing.Size(80, 23);
            this.cbConditions.TabIndex = 8;
            this.cbConditions.SelectedIndexChanged += new System.EventHandler(this.cbConditions_SelectedIndexChanged);
            //
            // label56
            //
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Calibri", 9F);
            this.label56.Location = new System.Drawing.Point(170, 9);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(67, 14);
            this.label56.TabIndex = 4;
            this.label56.Text = "Switch NO.:";
            //
            // label57
            //
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Calibri", 9F);
            this.label57.Location = new System.Drawing.Point(355, 9);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(53, 14);
            this.label57.TabIndex = 7;
            this.label57.Text = "Relation";
            //
            // tbGeneralSwitch
            //
            this.tbGeneralSwitch.Location = new System.Drawing.Point(253, 3);
            this.tbGeneralSwitch.Name = "tbGeneralSwitch";
            this.tbGeneralSwitch.Size = new System.Drawing.Size(83, 24);
            this.tbGeneralSwitch.TabIndex = 5;
            this.tbGeneralSwitch.TextChanged += new System.EventHandler(this.tbGeneralSwitch_TextChanged);
            this.tbGeneralSwitch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            //
            // panel24
            //
            this.panel24.Controls.Add(this.chkb6);
            this.panel24.Controls.Add(this.chkb255);
            this.panel24.Controls.Add(this.chkb5);
            this.panel24.Controls.Add(this.chkb0);
            this.panel24.Controls.Add(this.chkb4);
            this.panel24.Controls.Add(this.chkb1);
            this.panel24.Controls.Add(this.chkb3);
            this.panel24.Controls.Add(this.chkb2);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel24.Location = new System.Drawing.Point(0, 183);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(573, 60);
            this.panel24.TabIndex = 93;
            //
            // chkb6
            //
            this.chkb6.AutoSize = true;
            this.chkb6.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkb6.Location = new System.Drawing.Point(323, 34);
            this.chkb6.Name = "chkb6";
            this.chkb6.Size = new System.Drawing.Size(73, 18);
            this.chkb6.TabIndex = 12;
            this.chkb6.Text = "Saturday";
            this.chkb6.UseVisualStyleBackColor = true;
            this.chkb6.CheckedChanged += new System.EventHandler(this.chkb255_CheckedChanged_1);
            //
            // chkb255
            //
            this.chkb255.AutoSize = true;
            this.chkb255.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkb255.Location = new System.Drawing.Point(10, 6);
            this.chkb255.Name = "chkb255";
            this.chkb255.Size = new System.Drawing.Size(64, 18);
            this.chkb255.TabIndex = 5;
            this.chkb255.Text = "Invalid";
            this.chkb255.UseVisualStyleBackColor = true;
            this.chkb255.CheckedChanged += new System.EventHandler(this.chkb255_CheckedChanged);
            //
            // chkb5
            //
            this.chkb5.AutoSize = true;
            this.chkb5.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkb5.Location = new System.Drawing.Point(211, 35);
            this.chkb5.Name = "chkb5";
            this.chkb5.Size = new System.Drawing.Size(59, 18);
            this.chkb5.TabIndex = 11;
            this.chkb5.Text = "Friday";
            this.chkb5.UseVisualStyleBackColor = true;
            this.chkb5.CheckedChanged += new System.EventHandler(this.chkb255_CheckedChanged_1);
            //
            // chkb0
            //
            this.chkb0.AutoSize = true;
            this.chkb0.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkb0.Location = new System.Drawing.Point(108, 6);
            this.chkb0.Name = "chkb0";
            this.chkb0.Size = new System.Drawing.Size(65, 18);
            this.chkb0.TabIndex = 6;
            this.chkb0.Text = "Sunday";
            this.chkb0.UseVisualStyleBackColor = true;
            this.chkb0.CheckedChanged += new System.EventHandler(this.chkb255_CheckedChanged_1);
            //
            // chkb4
            //
            this.chkb4.AutoSize = true;
            this.chkb4.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkb4.Location = new System.Drawing.Point(108, 35);
            this.chkb4.Name = "chkb4";
            this.chkb4.Size = new System.Drawing.Size(75, 18);
            this.chkb4.TabIndex = 10;
            this.chkb4.Text = "Thursday";
            this.chkb4.UseVisualStyleBackColor = true;
            this.chkb4.CheckedChanged += new System.EventHandler(this.chkb255_CheckedChanged_1);
            //
            // chkb1
            //
            this.chkb1.AutoSize = true;
            this.chkb1.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkb1.Location = new System.Drawing.Point(211, 6);
            this.chkb1.Name = "chkb1";
            this.chkb1.Size = new System.Drawing.Size(69, 18);
            this.chkb1.TabIndex = 7;
            this.chkb1.Text = "Monday";
            this.chkb1.UseVisualStyleBackColor = true;
            this.chkb1.CheckedChanged += new System.EventHandler(this.chkb255_CheckedChanged_1);
            //
            // chkb3
            //
            this.chkb3.AutoSize = true;
            this.chkb3.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkb3.Location = new System.Drawing.Point(9, 35);
            this.chkb3.Name = "chkb3";
            this.chkb3.Size = new System.Drawing.Size(90, 18);
            this.chkb3.TabIndex = 9;
            this.chkb3.Text = "Wednesday";
            this.chkb3.UseVisualStyleBackColor = true;
            this.chkb3.CheckedChanged += new System.EventHandler(this.chkb255_CheckedChanged_1);
            //
            // chkb2
            //
            this.chkb2.AutoSize = true;
            this.chkb2.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkb2.Location = new System.Drawing.Point(323, 6);
            this.chkb2.Name = "chkb2";
            this.chkb2.Size = new System.Drawing.Size(70, 18);
            this.chkb2.TabIndex = 8;
            this.chkb2.Text = "Tuseday";
            this.chkb2.UseVisualStyleBackColor = true;
            this.chkb2.CheckedChanged += new System.EventHandler(this.chkb255_CheckedChanged_1);
            //
            // panel23
            //
            this.panel23.Controls.Add(this.tbCChannel);
            this.panel23.Controls.Add(this.label46);
            this.panel23.Controls.Add(this.label49);
            this.panel23.Controls.Add(this.chkbC);
            this.panel23.Controls.Add(this.label48);
            this.panel23.Controls.Add(this.tbBChannel);
            this.panel23.Controls.Add(this.cbStart);
            this.panel23.Controls.Add(this.label47);
            this.panel23.Controls.Add(this.nudStartHourLogicFunction);
            this.panel23.Controls.Add(this.tbAChannel);
            this.panel23.Controls.Add(this.nudStartMinuteLogicFunction);
            this.panel23.Controls.Add(this.cbEnd);
            this.panel23.Controls.Add(this.chkbB);
            this.panel23.Controls.Add(this.nudEndHourLogicFunction);
            this.panel23.Controls.Add(this.chkbA);
            this.panel23.Controls.Add(this.nudEndMinuteLogicFunction);
            this.panel23.Controls.Add(this.label41);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel23.Location = new System.Drawing.Point(0, 73);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(573, 110);
            this.panel23.TabIndex = 92;
            //
            // tbCChannel
            //
            this.tbCChannel.Location = new System.Drawing.Point(429, 76);
            this.tbCChannel.Name = "tbCChannel";
            this.tbCChannel.Size = new System.Drawing.Size(80, 24);
            this.tbCChannel.TabIndex = 91;
            this.tbCChannel.TextChanged += new System.EventHandler(this.tbAChannel_TextChanged);
            this.tbCChannel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            //
            // label46
            //
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Calibri", 9F);
            this.label46.Location = new System.Drawing.Point(6, 73);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(30, 14);
            this.label46.TabIndex = 73;
            this.label46.Text = "End:";
            //
            // label49
            //
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Calibri", 9F);
            this.label49.Location = new System.Drawing.Point(515, 81);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(38, 14);
            this.label49.TabIndex = 90;
            this.label49.Text = "(Kw.h)";
            //
            // chkbC
            //
            this.chkbC.AutoSize = true;
            this.chkbC.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbC.Location = new System.Drawing.Point(265, 80);
            this.chkbC.Name = "chkbC";
            this.chkbC.Size = new System.Drawing.Size(149, 18);
            this.chkbC.TabIndex = 86;
            this.chkbC.Text = "C phase No More than:";
            this.chkbC.UseVisualStyleBackColor = true;
            this.chkbC.CheckedChanged += new System.EventHandler(this.chkbA_CheckedChanged);
            //
            // label48
            //
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Calibri", 9F);
            this.label48.Location = new System.Drawing.Point(515, 11);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(38, 14);
            this.label48.TabIndex = 75;
            this.label48.Text = "(Kw.h)";
            //
            // tbBChannel
            //
            this.tbBChannel.Location = new System.Drawing.Point(429, 41);
            this.tbBChannel.Name = "tbBChannel";
            this.tbBChannel.Size = new System.Drawing.Size(80, 24);
            this.tbBChannel.TabIndex = 89;
            this.tbBChannel.TextChanged += new System.EventHandler(this.tbAChannel_TextChanged);
            this.tbBChannel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            //
            // cbStart
            //
            this.cbStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStart.FormattingEnabled = true;
            this.cbStart.Location = new System.Drawing.Point(50, 14);
            this.cbStart.Name = "cbStart";
            this.cbStart.Size = new System.Drawing.Size(69, 23);
            this.cbStart.TabIndex = 77;
            this.cbStart.SelectedIndexChanged += new System.EventHandler(this.cbStart_SelectedIndexChanged);
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Calibri", 9F);
            this.label47.Location = new System.Drawing.Point(515, 46);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(38, 14);
            this.label47.TabIndex = 88;
            this.label47.Text = "(Kw.h)";
            //
            // nudStartHourLogicFunction
            //
            this.nudStartHourLogicFunction.Location = new System.Drawing.Point(128, 15);
            this.nudStartHourLogicFunction.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudStartHourLogicFunction.Name = "nudStartHourLogicFunction";
            this.nudStartHourLogicFunction.Size = new System.Drawing.Size(56, 24);
            this.nudStartHourLogicFunction.TabIndex = 78;
            this.nudStartHourLogicFunction.ValueChanged += new System.EventHandler(this.nudStartHourLogicFunction_ValueChanged);
            //
            // tbAChannel
            //
            this.tbAChannel.Location = new System.Drawing.Point(429, 6);
            this.tbAChannel.Name = "tbAChannel";
            this.tbAChannel.Size = new System.Drawing.Size(80, 24);
            this.tbAChannel.TabIndex = 87;
            this.tbAChannel.TextChanged += new System.EventHandler(this.tbAChannel_TextChanged);
            this.tbAChannel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            //
            // nudStartMinuteLogicFunction
            //
            this.nudStartMinuteLogicFunction.Location = new System.Drawing.Point(194, 14);
            this.nudStartMinuteLogicFunction.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudStartMinuteLogicFunction.Name = "nudStartMinuteLogicFunction";
            this.nudStartMinuteLogicFunction.Size = new System.Drawing.Size(56, 24);
            this.nudStartMinuteLogicFunction.TabIndex = 79;
            this.nudStartMinuteLogicFunction.ValueChanged += new System.EventHandler(this.nudStartMinuteLogicFunction_ValueChanged);
            //
            // cbEnd
            //
            this.cbEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEnd.FormattingEnabled = true;
            this.cbEnd.Location = new System.Drawing.Point(50, 70);
            this.cbEnd.Name = "cbEnd";
            this.cbEnd.Size = new System.Drawing.Size(69, 23);
            this.cbEnd.TabIndex = 80;
            this.cbEnd.SelectedIndexChanged += new System.EventHandler(this.cbEnd_SelectedIndexChanged);
            //
            // chkbB
            //
            this.chkbB.AutoSize = true;
            this.chkbB.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbB.Location = new System.Drawing.Point(265, 45);
            this.chkbB.Name = "chkbB";
            this.chkbB.Size = new System.Drawing.Size(150, 18);
            this.chkbB.TabIndex = 85;
            this.chkbB.Text = "B phase No More than:";
            this.chkbB.UseVisualStyleBackColor = true;
            this.chkbB.CheckedChanged += new System.EventHandler(this.chkbA_CheckedChanged);
            //
            // nudEndHourLogicFunction
            //
            this.nudEndHourLogicFunction.Location = new System.Drawing.Point(128, 71);
            this.nudEndHourLogicFunction.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudEndHourLogicFunction.Name = "nudEndHourLogicFunction";
            this.nudEndHourLogicFunction.Size = new System.Drawing.Size(56, 24);
            this.nudEndHourLogicFunction.TabIndex = 81;
            this.nudEndHourLogicFunction.ValueChanged += new System.EventHandler(this.nudEndHourLogicFunction_ValueChanged);
            //
            // chkbA
            //
            this.chkbA.AutoSize = true;
            this.chkbA.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbA.Location = new System.Drawing.Point(265, 11);
            this.chkbA.Name = "chkbA";
            this.chkbA.Size = new System.Drawing.Size(150, 18);
            this.chkbA.TabIndex = 84;
            this.chkbA.Text = "A phase No More than:";
            this.chkbA.UseVisualStyleBackColor = true;
            this.chkbA.CheckedChanged += new System.EventHandler(this.chkbA_CheckedChanged);
            //
            // nudEndMinuteLogicFunction
            //
            this.nudEndMinuteLogicFunction.Location = new System.Drawing.Point(194, 70);
            this.nudEndMinuteLogicFunction.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudEndMinuteLogicFunction.Name = "nudEndMinuteLogicFunction";
            this.nudEndMinuteLogicFunction.Size = new System.Drawing.Size(56, 24);
            this.nudEndMinuteLogicFunction.TabIndex = 82;
            this.nudEndMinuteLogicFunction.ValueChanged += new System.EventHandler(this.nudEndMinuteLogicFunction_ValueChanged);
            //
            // label41
            //
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Calibri", 9F);
            this.label41.Location = new System.Drawing.Point(6, 19);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(35, 14);
            this.label41.TabIndex = 72;
            this.label41.Text = "Start:";
            //
            // panel34
            //
            this.panel34.AutoScroll = true;
            this.panel34.Controls.Add(this.rb9);
            this.panel34.Controls.Add(this.rb7);
            this.panel34.Controls.Add(this.rb8);
            this.panel34.Controls.Add(this.rb6);
            this.panel34.Controls.Add(this.rb2);
            this.panel34.Controls.Add(this.rb4);
            this.panel34.Controls.Add(this.rb5);
            this.panel34.Controls.Add(this.rb1);
            this.panel34.Controls.Add(this.rb3);
            this.panel34.Controls.Add(this.rb0);
            this.panel34.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel34.Location = new System.Drawing.Point(0, 0);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(573, 73);
            this.panel34.TabIndex = 71;
            //
            // rb9
            //
            this.rb9.AutoSize = true;
            this.rb9.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb9.Location = new System.Drawing.Point(427, 41);
            this.rb9.Name = "rb9";
            this.rb9.Size = new System.Drawing.Size(119, 18);
            this.rb9.TabIndex = 9;
            this.rb9.Text = "Bet. Time(mm:ss)";
            this.rb9.UseVisualStyleBackColor = true;
            this.rb9.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // rb7
            //
            this.rb7.AutoSize = true;
            this.rb7.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb7.Location = new System.Drawing.Point(7, 39);
            this.rb7.Name = "rb7";
            this.rb7.Size = new System.Drawing.Size(90, 18);
            this.rb7.TabIndex = 8;
            this.rb7.Text = "Every month";
            this.rb7.UseVisualStyleBackColor = true;
            this.rb7.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // rb8
            //
            this.rb8.AutoSize = true;
            this.rb8.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb8.Location = new System.Drawing.Point(427, 8);
            this.rb8.Name = "rb8";
            this.rb8.Size = new System.Drawing.Size(95, 18);
            this.rb8.TabIndex = 7;
            this.rb8.Text = "Time(mm:ss)";
            this.rb8.UseVisualStyleBackColor = true;
            this.rb8.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // rb6
            //
            this.rb6.AutoSize = true;
            this.rb6.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb6.Location = new System.Drawing.Point(227, 41);
            this.rb6.Name = "rb6";
            this.rb6.Size = new System.Drawing.Size(72, 18);
            this.rb6.TabIndex = 6;
            this.rb6.Text = "Bet.Date";
            this.rb6.UseVisualStyleBackColor = true;
            this.rb6.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // rb2
            //
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb2.Location = new System.Drawing.Point(327, 39);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(68, 18);
            this.rb2.TabIndex = 5;
            this.rb2.Text = "Bet.Year";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // rb4
            //
            this.rb4.AutoSize = true;
            this.rb4.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb4.Location = new System.Drawing.Point(123, 39);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(80, 18);
            this.rb4.TabIndex = 4;
            this.rb4.Text = "Bet. Y-M-D";
            this.rb4.UseVisualStyleBackColor = true;
            this.rb4.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // rb5
            //
            this.rb5.AutoSize = true;
            this.rb5.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb5.Location = new System.Drawing.Point(227, 7);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(51, 18);
            this.rb5.TabIndex = 3;
            this.rb5.Text = "Date";
            this.rb5.UseVisualStyleBackColor = true;
            this.rb5.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // rb1
            //
            this.rb1.AutoSize = true;
            this.rb1.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb1.Location = new System.Drawing.Point(326, 8);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(48, 18);
            this.rb1.TabIndex = 2;
            this.rb1.Text = "Year";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // rb3
            //
            this.rb3.AutoSize = true;
            this.rb3.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb3.Location = new System.Drawing.Point(120, 7);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(56, 18);
            this.rb3.TabIndex = 1;
            this.rb3.Text = "Y-M-D";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // rb0
            //
            this.rb0.AutoSize = true;
            this.rb0.Checked = true;
            this.rb0.Font = new System.Drawing.Font("Calibri", 9F);
            this.rb0.Location = new System.Drawing.Point(9, 8);
            this.rb0.Name = "rb0";
            this.rb0.Size = new System.Drawing.Size(63, 18);
            this.rb0.TabIndex = 0;
            this.rb0.TabStop = true;
            this.rb0.Tag = "0";
            this.rb0.Text = "Invalid";
            this.rb0.UseVisualStyleBackColor = true;
            this.rb0.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            //
            // pnlLoadImbalance
            //
            this.pnlLoadImbalance.AutoScroll = true;
            this.pnlLoadImbalance.Controls.Add(this.txtLoad);
            this.pnlLoadImbalance.Controls.Add(this.label36);
            this.pnlLoadImbalance.Controls.Add(this.cbLoad);
            this.pnlLoadImbalance.Controls.Add(this.label40);
            this.pnlLoadImbalance.Controls.Add(this.chbLoad);
            this.pnlLoadImbalance.Controls.Add(this.label39);
            this.pnlLoadImbalance.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLoadImbalance.Location = new System.Drawing.Point(0, 210);
            this.pnlLoadImbalance.Name = "pnlLoadImbalance";
            this.pnlLoadImbalance.Size = new System.Drawing.Size(573, 35);
            this.pnlLoadImbalance.TabIndex = 70;
            //
            // txtLoad
            //
            this.txtLoad.Location = new System.Drawing.Point(265, 3);
            this.txtLoad.Name = "txtLoad";
            this.txtLoad.Size = new System.Drawing.Size(41, 24);
            this.txtLoad.TabIndex = 3;
            this.txtLoad.TextChanged += new System.EventHandler(this.txtLoad_TextChanged);
            this.txtLoad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Calibri", 9F);
            this.label36.Location = new System.Drawing.Point(143, 9);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(111, 14);
            this.label36.TabIndex = 0;
            this.label36.Text = "Min Trigger Margin:";
            //
            // cbLoad
            //
            this.cbLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoad.FormattingEnabled = true;
            this.cbLoad.Location = new System.Drawing.Point(495, 5);
            this.cbLoad.Name = "cbLoad";
            this.cbLoad.Size = new System.Drawing.Size(58, 23);
            this.cbLoad.TabIndex = 6;
            this.cbLoad.SelectedIndexChanged += new System.EventHandler(this.cbLoad_SelectedIndexChanged);
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Calibri", 9F);
            this.label40.Location = new System.Drawing.Point(312, 9);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 14);
            this.label40.TabIndex = 5;
            this.label40.Text = "(Kw)";
            //
            // chbLoad
            //
            this.chbLoad.AutoSize = true;
            this.chbLoad.Font = new System.Drawing.Font("Calibri", 9F);
            this.chbLoad.Location = new System.Drawing.Point(7, 7);
            this.chbLoad.Name = "chbLoad";
            this.chbLoad.Size = new System.Drawing.Size(113, 18);
            this.chbLoad.TabIndex = 4;
            this.chbLoad.Text = "Load Imbalance";
            this.chbLoad.UseVisualStyleBackColor = true;
            this.chbLoad.CheckedChanged += new System.EventHandler(this.chbLoad_CheckedChanged);
            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Calibri", 9F);
            this.label39.Location = new System.Drawing.Point(362, 9);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(120, 14);
            this.label39.TabIndex = 2;
            this.label39.Text = "Unbalanced percent:";
            //
            // panel32
            //
            this.panel32.AutoScroll = true;
            this.panel32.Controls.Add(this.label34);
            this.panel32.Controls.Add(this.label35);
            this.panel32.Controls.Add(this.txtCC4);
            this.panel32.Controls.Add(this.label60);
            this.panel32.Controls.Add(this.txtCC3);
            this.panel32.Controls.Add(this.txtCC2);
            this.panel32.Controls.Add(this.label61);
            this.panel32.Controls.Add(this.txtCC1);
            this.panel32.Controls.Add(this.chkbCA);
            this.panel32.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel32.Location = new System.Drawing.Point(0, 175);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(573, 35);
            this.panel32.TabIndex = 69;
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Calibri", 9F);
            this.label34.Location = new System.Drawing.Point(191, 7);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(34, 14);
            this.label34.TabIndex = 23;
            this.label34.Text = "From";
            //
            // label35
            //
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Calibri", 9F);
            this.label35.Location = new System.Drawing.Point(338, 7);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(19, 14);
            this.label35.TabIndex = 24;
            this.label35.Text = "To";
            //
            // txtCC4
            //
            this.txtCC4.Location = new System.Drawing.Point(445, 4);
            this.txtCC4.MaxLength = 1;
            this.txtCC4.Name = "txtCC4";
            this.txtCC4.Size = new System.Drawing.Size(21, 24);
            this.txtCC4.TabIndex = 22;
            this.txtCC4.TextChanged += new System.EventHandler(this.txtCC3_TextChanged);
            //
            // label60
            //
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(425, 7);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(12, 17);
            this.label60.TabIndex = 21;
            this.label60.Text = ".";
            //
            // txtCC3
            //
            this.txtCC3.Location = new System.Drawing.Point(368, 4);
            this.txtCC3.Name = "txtCC3";
            this.txtCC3.Size = new System.Drawing.Size(51, 24);
            this.txtCC3.TabIndex = 20;
            this.txtCC3.TextChanged += new System.EventHandler(this.txtCC3_TextChanged);
            //
            // txtCC2
            //
            this.txtCC2.Location = new System.Drawing.Point(311, 4);
            this.txtCC2.MaxLength = 1;
            this.txtCC2.Name = "txtCC2";
            this.txtCC2.Size = new System.Drawing.Size(21, 24);
            this.txtCC2.TabIndex = 19;
            this.txtCC2.TextChanged += new System.EventHandler(this.txtCC1_TextChanged);
            //
            // label61
            //
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(291, 7);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(12, 17);
            this.label61.TabIndex = 18;
            this.label61.Text = ".";
            //
            // txtCC1
            //
            this.txtCC1.Location = new System.Drawing.Point(234, 4);
            this.txtCC1.Name = "txtCC1";
            this.txtCC1.Size = new System.Drawing.Size(51, 24);
            this.txtCC1.TabIndex = 17;
            this.txtCC1.TextChanged += new System.EventHandler(this.txtCC1_TextChanged);
            //
            // chkbCA
            //
            this.chkbCA.AutoSize = true;
            this.chkbCA.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbCA.Location = new System.Drawing.Point(7, 6);
            this.chkbCA.Name = "chkbCA";
            this.chkbCA.Size = new System.Drawing.Size(126, 18);
            this.chkbCA.TabIndex = 4;
            this.chkbCA.Text = "C phase Current(A)";
            this.chkbCA.UseVisualStyleBackColor = true;
            this.chkbCA.CheckedChanged += new System.EventHandler(this.chkbCA_CheckedChanged);
            //
            // panel31
            //
            this.panel31.AutoScroll = true;
            this.panel31.Controls.Add(this.label30);
            this.panel31.Controls.Add(this.label31);
            this.panel31.Controls.Add(this.txtBC4);
            this.panel31.Controls.Add(this.label58);
            this.panel31.Controls.Add(this.txtBC3);
            this.panel31.Controls.Add(this.txtBC2);
            this.panel31.Controls.Add(this.label59);
            this.panel31.Controls.Add(this.txtBC1);
            this.panel31.Controls.Add(this.chkbBA);
            this.panel31.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel31.Location = new System.Drawing.Point(0, 140);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(573, 35);
            this.panel31.TabIndex = 68;
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Calibri", 9F);
            this.label30.Location = new System.Drawing.Point(191, 7);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(34, 14);
            this.label30.TabIndex = 17;
            this.label30.Text = "From";
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Calibri", 9F);
            this.label31.Location = new System.Drawing.Point(338, 7);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(19, 14);
            this.label31.TabIndex = 18;
            this.label31.Text = "To";
            //
            // txtBC4
            //
            this.txtBC4.Location = new System.Drawing.Point(445, 4);
            this.txtBC4.MaxLength = 1;
            this.txtBC4.Name = "txtBC4";
            this.txtBC4.Size = new System.Drawing.Size(21, 24);
            this.txtBC4.TabIndex = 16;
            this.txtBC4.TextChanged += new System.EventHandler(this.txtBC3_TextChanged);
            //
            // label58
            //
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(425, 7);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(12, 17);
            this.label58.TabIndex = 15;
            this.label58.Text = ".";
            //
            // txtBC3
            //
            this.txtBC3.Location = new System.Drawing.Point(368, 4);
            this.txtBC3.Name = "txtBC3";
            this.txtBC3.Size = new System.Drawing.Size(51, 24);
            this.txtBC3.TabIndex = 14;
            this.txtBC3.TextChanged += new System.EventHandler(this.txtBC3_TextChanged);
            //
            // txtBC2
            //
            this.txtBC2.Location = new System.Drawing.Point(311, 3);
            this.txtBC2.MaxLength = 1;
            this.txtBC2.Name = "txtBC2";
            this.txtBC2.Size = new System.Drawing.Size(21, 24);
            this.txtBC2.TabIndex = 13;
            this.txtBC2.TextChanged += new System.EventHandler(this.txtBC1_TextChanged);
            //
            // label59
            //
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(291, 6);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(12, 17);
            this.label59.TabIndex = 12;
            this.label59.Text = ".";
            //
            // txtBC1
            //
            this.txtBC1.Location = new System.Drawing.Point(234, 3);
            this.txtBC1.Name = "txtBC1";
            this.txtBC1.Size = new System.Drawing.Size(51, 24);
            this.txtBC1.TabIndex = 11;
            this.txtBC1.TextChanged += new System.EventHandler(this.txtBC1_TextChanged);
            //
            // chkbBA
            //
            this.chkbBA.AutoSize = true;
            this.chkbBA.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbBA.Location = new System.Drawing.Point(7, 6);
            this.chkbBA.Name = "chkbBA";
            this.chkbBA.Size = new System.Drawing.Size(127, 18);
            this.chkbBA.TabIndex = 4;
            this.chkbBA.Text = "B phase Current(A)";
            this.chkbBA.UseVisualStyleBackColor = true;
            this.chkbBA.CheckedChanged += new System.EventHandler(this.chkbBA_CheckedChanged);
            //
            // panel30
            //
            this.panel30.AutoScroll = true;
            this.panel30.Controls.Add(this.label26);
            this.panel30.Controls.Add(this.label29);
            this.panel30.Controls.Add(this.txtAC4);
            this.panel30.Controls.Add(this.label15);
            this.panel30.Controls.Add(this.txtAC3);
            this.panel30.Controls.Add(this.txtAC2);
            this.panel30.Controls.Add(this.label14);
            this.panel30.Controls.Add(this.txtAC1);
            this.panel30.Controls.Add(this.chkbAA);
            this.panel30.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel30.Location = new System.Drawing.Point(0, 105);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(573, 35);
            this.panel30.TabIndex = 67;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Calibri", 9F);
            this.label26.Location = new System.Drawing.Point(191, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(34, 14);
            this.label26.TabIndex = 11;
            this.label26.Text = "From";
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Calibri", 9F);
            this.label29.Location = new System.Drawing.Point(338, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(19, 14);
            this.label29.TabIndex = 12;
            this.label29.Text = "To";
            //
            // txtAC4
            //
            this.txtAC4.Location = new System.Drawing.Point(445, 5);
            this.txtAC4.MaxLength = 1;
            this.txtAC4.Name = "txtAC4";
            this.txtAC4.Size = new System.Drawing.Size(21, 24);
            this.txtAC4.TabIndex = 10;
            this.txtAC4.TextChanged += new System.EventHandler(this.txtAC3_TextChanged);
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(425, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 17);
            this.label15.TabIndex = 9;
            this.label15.Text = ".";
            //
            // txtAC3
            //
            this.txtAC3.Location = new System.Drawing.Point(368, 5);
            this.txtAC3.Name = "txtAC3";
            this.txtAC3.Size = new System.Drawing.Size(51, 24);
            this.txtAC3.TabIndex = 8;
            this.txtAC3.TextChanged += new System.EventHandler(this.txtAC3_TextChanged);
            //
            // txtAC2
            //
            this.txtAC2.Location = new System.Drawing.Point(311, 4);
            this.txtAC2.MaxLength = 1;
            this.txtAC2.Name = "txtAC2";
            this.txtAC2.Size = new System.Drawing.Size(21, 24);
            this.txtAC2.TabIndex = 7;
            this.txtAC2.TextChanged += new System.EventHandler(this.txtAC1_TextChanged);
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(291, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 17);
            this.label14.TabIndex = 6;
            this.label14.Text = ".";
            //
            // txtAC1
            //
            this.txtAC1.Location = new System.Drawing.Point(234, 4);
            this.txtAC1.Name = "txtAC1";
            this.txtAC1.Size = new System.Drawing.Size(51, 24);
            this.txtAC1.TabIndex = 5;
            this.txtAC1.TextChanged += new System.EventHandler(this.txtAC1_TextChanged);
            //
            // chkbAA
            //
            this.chkbAA.AutoSize = true;
            this.chkbAA.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbAA.Location = new System.Drawing.Point(7, 6);
            this.chkbAA.Name = "chkbAA";
            this.chkbAA.Size = new System.Drawing.Size(127, 18);
            this.chkbAA.TabIndex = 4;
            this.chkbAA.Text = "A phase Current(A)";
            this.chkbAA.UseVisualStyleBackColor = true;
            this.chkbAA.CheckedChanged += new System.EventHandler(this.chkbAA_CheckedChanged);
            //
            // pnlV3
            //
            this.pnlV3.AutoScroll = true;
            this.pnlV3.Controls.Add(this.label24);
            this.pnlV3.Controls.Add(this.label25);
            this.pnlV3.Controls.Add(this.chkbCV);
            this.pnlV3.Controls.Add(this.tbVstart3);
            this.pnlV3.Controls.Add(this.tbVend3);
            this.pnlV3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlV3.Location = new System.Drawing.Point(0, 70);
            this.pnlV3.Name = "pnlV3";
            this.pnlV3.Size = new System.Drawing.Size(573, 35);
            this.pnlV3.TabIndex = 66;
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Calibri", 9F);
            this.label24.Location = new System.Drawing.Point(191, 7);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(34, 14);
            this.label24.TabIndex = 5;
            this.label24.Text = "From";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Calibri", 9F);
            this.label25.Location = new System.Drawing.Point(338, 7);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(19, 14);
            this.label25.TabIndex = 6;
            this.label25.Text = "To";
            //
            // chkbCV
            //
            this.chkbCV.AutoSize = true;
            this.chkbCV.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbCV.Location = new System.Drawing.Point(7, 6);
            this.chkbCV.Name = "chkbCV";
            this.chkbCV.Size = new System.Drawing.Size(128, 18);
            this.chkbCV.TabIndex = 4;
            this.chkbCV.Text = "C phase Voltage(V)";
            this.chkbCV.UseVisualStyleBackColor = true;
            this.chkbCV.CheckedChanged += new System.EventHandler(this.chkbCV_CheckedChanged);
            //
            // tbVstart3
            //
            this.tbVstart3.Location = new System.Drawing.Point(234, 4);
            this.tbVstart3.Name = "tbVstart3";
            this.tbVstart3.Size = new System.Drawing.Size(98, 24);
            this.tbVstart3.TabIndex = 3;
            this.tbVstart3.TextChanged += new System.EventHandler(this.tbVstart1_TextChanged);
            this.tbVstart3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            //
            // tbVend3
            //
            this.tbVend3.Location = new System.Drawing.Point(368, 4);
            this.tbVend3.Name = "tbVend3";
            this.tbVend3.Size = new System.Drawing.Size(98, 24);
            this.tbVend3.TabIndex = 1;
            this.tbVend3.TextChanged += new System.EventHandler(this.tbVstart1_TextChanged);
            this.tbVend3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            //
            // pnlV2
            //
            this.pnlV2.AutoScroll = true;
            this.pnlV2.Controls.Add(this.label20);
            this.pnlV2.Controls.Add(this.label21);
            this.pnlV2.Controls.Add(this.chkbBV);
            this.pnlV2.Controls.Add(this.tbVstart2);
            this.pnlV2.Controls.Add(this.tbVend2);
            this.pnlV2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlV2.Location = new System.Drawing.Point(0, 35);
            this.pnlV2.Name = "pnlV2";
            this.pnlV2.Size = new System.Drawing.Size(573, 35);
            this.pnlV2.TabIndex = 65;
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Calibri", 9F);
            this.label20.Location = new System.Drawing.Point(191, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 14);
            this.label20.TabIndex = 5;
            this.label20.Text = "From";
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Calibri", 9F);
            this.label21.Location = new System.Drawing.Point(338, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(19, 14);
            this.label21.TabIndex = 6;
            this.label21.Text = "To";
            //
            // chkbBV
            //
            this.chkbBV.AutoSize = true;
            this.chkbBV.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbBV.Location = new System.Drawing.Point(7, 6);
            this.chkbBV.Name = "chkbBV";
            this.chkbBV.Size = new System.Drawing.Size(129, 18);
            this.chkbBV.TabIndex = 4;
            this.chkbBV.Text = "B phase Voltage(V)";
            this.chkbBV.UseVisualStyleBackColor = true;
            this.chkbBV.CheckedChanged += new System.EventHandler(this.chkbBV_CheckedChanged);
            //
            // tbVstart2
            //
            this.tbVstart2.Location = new System.Drawing.Point(234, 3);
            this.tbVstart2.Name = "tbVstart2";
            this.tbVstart2.Size = new System.Drawing.Size(98, 24);
            this.tbVstart2.TabIndex = 3;
            this.tbVstart2.TextChanged += new System.EventHandler(this.tbVstart1_TextChanged);
            this.tbVstart2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            //
            // tbVend2
            //
            this.tbVend2.Location = new System.Drawing.Point(367, 3);
            this.tbVend2.Name = "tbVend2";
            this.tbVend2.Size = new System.Drawing.Size(99, 24);
            this.tbVend2.TabIndex = 1;
            this.tbVend2.TextChanged += new System.EventHandler(this.tbVstart1_TextChanged);
            this.tbVend2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            //
            // pnlV1
            //
            this.pnlV1.AutoScroll = true;
            this.pnlV1.Controls.Add(this.chkbAV);
            this.pnlV1.Controls.Add(this.tbVstart1);
            this.pnlV1.Controls.Add(this.label16);
            this.pnlV1.Controls.Add(this.tbVend1);
            this.pnlV1.Controls.Add(this.label19);
            this.pnlV1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlV1.Location = new System.Drawing.Point(0, 0);
            this.pnlV1.Name = "pnlV1";
            this.pnlV1.Size = new System.Drawing.Size(573, 35);
            this.pnlV1.TabIndex = 64;
            //
            // chkbAV
            //
            this.chkbAV.AutoSize = true;
            this.chkbAV.Font = new System.Drawing.Font("Calibri", 9F);
            this.chkbAV.Location = new System.Drawing.Point(7, 8);
            this.chkbAV.Name = "chkbAV";
            this.chkbAV.Size = new System.Drawing.Size(129, 18);
            this.chkbAV.TabIndex = 4;
            this.chkbAV.Text = "A phase Voltage(V)";
            this.chkbAV.UseVisualStyleBackColor = true;
            this.chkbAV.CheckedChanged += new System.EventHandler(this.chkbAV_CheckedChanged);
            //
            // tbVstart1
            //
            this.tbVstart1.Location = new System.Drawing.Point(235, 3);
            this.tbVstart1.Name = "tbVstart1";
            this.tbVstart1.Size = new System.Drawing.Size(97, 24);
            this.tbVstart1.TabIndex = 3;
            this.tbVstart1.TextChanged += new System.EventHandler(this.tbVstart1_TextChanged);
            this.tbVstart1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            this.tbVstart1.Leave += new System.EventHandler(this.tbVstart1_Leave);
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Calibri", 9F);
            this.label16.Location = new System.Drawing.Point(191, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "From";
            //
            // tbVend1
            //
            this.tbVend1.Location = new System.Drawing.Point(368, 4);
            this.tbVend1.Name = "tbVend1";
            this.tbVend1.Size = new System.Drawing.Size(98, 24);
            this.tbVend1.TabIndex = 1;
            this.tbVend1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVstart1_KeyPress);
            this.tbVend1.Leave += new System.EventHandler(this.tbVend1_Leave);
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Calibri", 9F);
            this.label19.Location = new System.Drawing.Point(338, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 14);
            this.label19.TabIndex = 2;
            this.label19.Text = "To";
            //
            // groupBox8
            //
            this.groupBox8.Controls.Add(this.panel20);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox8.Location = new System.Drawing.Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(242, 588);
            this.groupBox8.TabIndex = 66;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Logic Info";
            //
            // panel20
            //
            this.panel20.AutoScroll = true;
            this.panel20.Controls.Add(this.dgvLogic);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Location = new System.Drawing.Point(3, 20);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(236, 565);
            this.panel20.TabIndex = 61;
            //
            // dgvLogic
            //
            this.dgvLogic.AllowUserToAddRows = false;
            this.dgvLogic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLogic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLogic.Location = new System.Drawing.Point(0, 0);
            this.dgvLogic.Name = "dgvLogic";
            this.dgvLogic.RowHeadersVisible = false;
            this.dgvLogic.RowTemplate.Height = 27;
            this.dgvLogic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogic.Size = new System.Drawing.Size(236, 565);
            this.dgvLogic.TabIndex = 0;
            this.dgvLogic.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogic_CellClick);
            this.dgvLogic.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogic_CellValueChanged);
            this.dgvLogic.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLogic_CurrentCellDirtyStateChanged);
            //
            // panel4
            //
            this.panel4.Controls.Add(this.btnRefPage3);
            this.panel4.Controls.Add(this.btnSaveAndClose3);
            this.panel4.Controls.Add(this.btnSavePage3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 616);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1036, 30);
            this.panel4.TabIndex = 76;
            //
            // btnRefPage3
            //
            this.btnRefPage3.Image = ((System.Drawing.Image)(resources.GetObject("btnRefPage3.Image")));
            this.btnRefPage3.Location = new System.Drawing.Point(209, 3);
            this.btnRefPage3.Name = "btnRefPage3";
            this.btnRefPage3.Size = new System.Drawing.Size(140, 26);
            this.btnRefPage3.TabIndex = 19;
            this.btnRefPage3.Tag = "0";
            this.btnRefPage3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefPage3.UseVisualStyleBackColor = true;
            this.btnRefPage3.Click += new System.EventHandler(this.btnRefPage3_Click);
            //
            // btnSaveAndClose3
            //
            this.btnSaveAndClose3.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAndClose3.Image")));
            this.btnSaveAndClose3.Location = new System.Drawing.Point(588, 3);
            this.btnSaveAndClose3.Name = "btnSaveAndClose3";
            this.btnSaveAndClose3.Size = new System.Drawing.Size(140, 26);
            this.btnSaveAndClose3.TabIndex = 18;
            this.btnSaveAndClose3.Tag = "2";
            this.btnSaveAndClose3.Text = "Save && Close";
            this.btnSaveAndClose3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose3.UseVisualStyleBackColor = true;
            //
            // btnSavePage3
            //
            this.btnSavePage3.Image = ((System.Drawing.Image)(resources.GetObject("btnSavePage3.Image")));
            this.btnSavePage3.Location = new System.Drawing.Point(398, 3);
            this.btnSavePage3.Name = "btnSavePage3";
            this.btnSavePage3.Size = new System.Drawing.Size(140, 26);
            this.btnSavePage3.TabIndex = 17;
            this.btnSavePage3.Tag = "1";
            this.btnSavePage3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSavePage3.UseVisualStyleBackColor = true;
            this.btnSavePage3.Click += new System.EventHandler(this.btnSavePage3_Click);
            //
            // img1
            //
            this.img1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img1.ImageStream")));
            this.img1.TransparentColor = System.Drawing.Color.Transparent;
            this.img1.Images.SetKeyName(0, "1471330700_Folder.png");
            this.img1.Images.SetKeyName(1, "1471330730_icon-71-document-file-mp3.png");
            this.img1.Images.SetKeyName(2, "1471356172_list-menu.png");
            //
            // statusStrip1
            //
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsl3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 646);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1036, 29);
            this.statusStrip1.TabIndex = 85;
            this.statusStrip1.Text = "statusStrip1";
            //
            // tsl1
            //
            this.tsl1.AutoSize = false;
            this.tsl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(120, 24);
            this.tsl1.Text = "Current device :";
            //
            // tsl2
            //
            this.tsl2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 24);
            this.tsl2.Text = "|";
            //
            // tsl3
            //
            this.tsl3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(77, 24);
            this.tsl3.Text = "                       ";
            //
            // timer1
            //
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // FrmDigitalElectricMeter
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1036, 675);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmDigitalElectricMeter";
            this.Text = "FrmDigitalElectricMeter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDigitalElectricMeter_FormClosing);
            this.Load += new System.EventHandler(this.FrmMzBox_Load);
            this.Shown += new System.EventHandler(this.FrmMzBox_Shown);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tabDigitalElectricMeter.ResumeLayout(false);
            this.cmNew.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).EndInit();
            this.grpNet.ResumeLayout(false);
            this.tabState.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.tabStatistical.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartElectricity)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartHour)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.tabAdjustment.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tabCommunicationSettings.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.tabLogic.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelaySecond1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayMinute1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayHour1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelaySecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDelayHour)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.grbLogicNum.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartHourLogicFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartMinuteLogicFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndHourLogicFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndMinuteLogicFunction)).EndInit();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.pnlLoadImbalance.ResumeLayout(false);
            this.pnlLoadImbalance.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.pnlV3.ResumeLayout(false);
            this.pnlV3.PerformLayout();
            this.pnlV2.ResumeLayout(false);
            this.pnlV2.PerformLayout();
            this.pnlV1.ResumeLayout(false);
            this.pnlV1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).EndInit();
            this.panel4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
