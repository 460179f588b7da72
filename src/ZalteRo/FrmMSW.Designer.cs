namespace ZalteRo
{
    partial class FrmMSW
    {
        /// <summary>Plain layout of the wind and rain sensor form: sensor, logic and simulation tabs, status on the right.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tab12in1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checklistSensor = new System.Windows.Forms.CheckedListBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lbCom1 = new System.Windows.Forms.Label();
            this.sbCom1 = new System.Windows.Forms.HScrollBar();
            this.lbComV1 = new System.Windows.Forms.Label();
            this.lbCom2 = new System.Windows.Forms.Label();
            this.sbCom2 = new System.Windows.Forms.HScrollBar();
            this.lbComV2 = new System.Windows.Forms.Label();
            this.lbCom3 = new System.Windows.Forms.Label();
            this.sbCom3 = new System.Windows.Forms.HScrollBar();
            this.lbComV3 = new System.Windows.Forms.Label();
            this.lbCom4 = new System.Windows.Forms.Label();
            this.sbCom4 = new System.Windows.Forms.HScrollBar();
            this.lbComV4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbTime1 = new System.Windows.Forms.Label();
            this.sbTime1 = new System.Windows.Forms.HScrollBar();
            this.lbTimeValue1 = new System.Windows.Forms.Label();
            this.lbTime2 = new System.Windows.Forms.Label();
            this.sbTime2 = new System.Windows.Forms.HScrollBar();
            this.lbTimeValue2 = new System.Windows.Forms.Label();
            this.lbGrade = new System.Windows.Forms.Label();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.lbR1 = new System.Windows.Forms.Label();
            this.sbR1 = new System.Windows.Forms.HScrollBar();
            this.lbRV1 = new System.Windows.Forms.Label();
            this.lbR2 = new System.Windows.Forms.Label();
            this.sbR2 = new System.Windows.Forms.HScrollBar();
            this.lbRV2 = new System.Windows.Forms.Label();
            this.lbR3 = new System.Windows.Forms.Label();
            this.sbR3 = new System.Windows.Forms.HScrollBar();
            this.lbRV3 = new System.Windows.Forms.Label();
            this.lbR4 = new System.Windows.Forms.Label();
            this.sbR4 = new System.Windows.Forms.HScrollBar();
            this.lbRV4 = new System.Windows.Forms.Label();
            this.lbCurRain = new System.Windows.Forms.Label();
            this.lbRainValue = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dgvLogic = new System.Windows.Forms.DataGridView();
            this.clL1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clL2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clL3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clL4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbDelay = new System.Windows.Forms.Label();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.tvLogic = new System.Windows.Forms.Panel();
            this.gbLogicRelation = new System.Windows.Forms.GroupBox();
            this.rbOr = new System.Windows.Forms.RadioButton();
            this.rbAnd = new System.Windows.Forms.RadioButton();
            this.p1 = new System.Windows.Forms.Panel();
            this.chbTemp = new System.Windows.Forms.CheckBox();
            this.cbTemp1 = new System.Windows.Forms.ComboBox();
            this.lb5 = new System.Windows.Forms.Label();
            this.cbTemp2 = new System.Windows.Forms.ComboBox();
            this.p2 = new System.Windows.Forms.Panel();
            this.chbBrightness = new System.Windows.Forms.CheckBox();
            this.NumBr1 = new System.Windows.Forms.NumericUpDown();
            this.lb6 = new System.Windows.Forms.Label();
            this.NumBr2 = new System.Windows.Forms.NumericUpDown();
            this.p6 = new System.Windows.Forms.Panel();
            this.chbHumidity = new System.Windows.Forms.CheckBox();
            this.numHumidity1 = new System.Windows.Forms.NumericUpDown();
            this.lb10 = new System.Windows.Forms.Label();
            this.numHumidity2 = new System.Windows.Forms.NumericUpDown();
            this.p3 = new System.Windows.Forms.Panel();
            this.chbRain = new System.Windows.Forms.CheckBox();
            this.cbRain1 = new System.Windows.Forms.ComboBox();
            this.lb9 = new System.Windows.Forms.Label();
            this.cbRain2 = new System.Windows.Forms.ComboBox();
            this.p5 = new System.Windows.Forms.Panel();
            this.chbWind = new System.Windows.Forms.CheckBox();
            this.lb8 = new System.Windows.Forms.Label();
            this.txtWind = new System.Windows.Forms.TextBox();
            this.p7 = new System.Windows.Forms.Panel();
            this.chbUV1 = new System.Windows.Forms.CheckBox();
            this.lb11 = new System.Windows.Forms.Label();
            this.txtUVID1 = new System.Windows.Forms.TextBox();
            this.lb12 = new System.Windows.Forms.Label();
            this.txtUVRemark1 = new System.Windows.Forms.TextBox();
            this.cbUV1 = new System.Windows.Forms.ComboBox();
            this.chbAuto1 = new System.Windows.Forms.CheckBox();
            this.txtUVAuto1 = new System.Windows.Forms.TextBox();
            this.p8 = new System.Windows.Forms.Panel();
            this.chbUV2 = new System.Windows.Forms.CheckBox();
            this.lb13 = new System.Windows.Forms.Label();
            this.txtUVID2 = new System.Windows.Forms.TextBox();
            this.lb14 = new System.Windows.Forms.Label();
            this.txtUVRemark2 = new System.Windows.Forms.TextBox();
            this.cbUV2 = new System.Windows.Forms.ComboBox();
            this.chbAuto2 = new System.Windows.Forms.CheckBox();
            this.txtUVAuto2 = new System.Windows.Forms.TextBox();
            this.p9 = new System.Windows.Forms.Panel();
            this.chbLogic = new System.Windows.Forms.CheckBox();
            this.lbLogicNum = new System.Windows.Forms.Label();
            this.cbLogicNum = new System.Windows.Forms.ComboBox();
            this.lbLogicStatus = new System.Windows.Forms.Label();
            this.cbLogicStatu = new System.Windows.Forms.ComboBox();
            this.lbTrue = new System.Windows.Forms.Label();
            this.truetime = new ZalteRo.TimeText(":");
            this.btnTure = new System.Windows.Forms.Button();
            this.lbFalse = new System.Windows.Forms.Label();
            this.falsetime = new ZalteRo.TimeText(":");
            this.btnFalse = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lbState = new System.Windows.Forms.Label();
            this.chb0 = new System.Windows.Forms.CheckBox();
            this.sb0 = new System.Windows.Forms.HScrollBar();
            this.lb0 = new System.Windows.Forms.Label();
            this.chb1 = new System.Windows.Forms.CheckBox();
            this.numLuxTest = new System.Windows.Forms.NumericUpDown();
            this.lb1 = new System.Windows.Forms.Label();
            this.chb2 = new System.Windows.Forms.CheckBox();
            this.sb2 = new System.Windows.Forms.HScrollBar();
            this.lb2 = new System.Windows.Forms.Label();
            this.chb3 = new System.Windows.Forms.CheckBox();
            this.sb3 = new System.Windows.Forms.HScrollBar();
            this.lb3 = new System.Windows.Forms.Label();
            this.chb4 = new System.Windows.Forms.CheckBox();
            this.txtWindTest = new System.Windows.Forms.TextBox();
            this.btnAdjustWind = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbS1 = new System.Windows.Forms.Label();
            this.lvSV1 = new System.Windows.Forms.Label();
            this.lbS2 = new System.Windows.Forms.Label();
            this.lvSV2 = new System.Windows.Forms.Label();
            this.lbS3 = new System.Windows.Forms.Label();
            this.lvSV3 = new System.Windows.Forms.Label();
            this.lbS4 = new System.Windows.Forms.Label();
            this.lvSV4 = new System.Windows.Forms.Label();
            this.lbS5 = new System.Windows.Forms.Label();
            this.lvSV5 = new System.Windows.Forms.Label();
            this.btnRefStatus = new System.Windows.Forms.Button();
            this.chbUpdata = new System.Windows.Forms.CheckBox();
            this.lbUV1 = new System.Windows.Forms.Label();
            this.lbUV2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRef3 = new System.Windows.Forms.Button();
            this.btnSave3 = new System.Windows.Forms.Button();
            this.btnSaveAndClose3 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbarP2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblProgressValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.timerSensor = new System.Windows.Forms.Timer(this.components);
            this.tab12in1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).BeginInit();
            this.panel4.SuspendLayout();
            this.tvLogic.SuspendLayout();
            this.gbLogicRelation.SuspendLayout();
            this.p1.SuspendLayout();
            this.p2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumBr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBr2)).BeginInit();
            this.p6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity2)).BeginInit();
            this.p3.SuspendLayout();
            this.p5.SuspendLayout();
            this.p7.SuspendLayout();
            this.p8.SuspendLayout();
            this.p9.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLuxTest)).BeginInit();
            this.pnlRight.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmNew.SuspendLayout();
            this.SuspendLayout();
            // checklistSensor
            this.checklistSensor.Location = new System.Drawing.Point(8, 22);
            this.checklistSensor.Size = new System.Drawing.Size(220, 170);
            this.checklistSensor.Name = "checklistSensor";
            this.checklistSensor.CheckOnClick = true;
            // groupBox4
            this.groupBox4.Location = new System.Drawing.Point(8, 6);
            this.groupBox4.Size = new System.Drawing.Size(238, 202);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Text = "Sensors enabled";
            // lbCom1
            this.lbCom1.Location = new System.Drawing.Point(8, 22);
            this.lbCom1.Size = new System.Drawing.Size(110, 20);
            this.lbCom1.Name = "lbCom1";
            this.lbCom1.Text = "Temperature";
            // sbCom1
            this.sbCom1.Location = new System.Drawing.Point(124, 22);
            this.sbCom1.Size = new System.Drawing.Size(170, 17);
            this.sbCom1.Name = "sbCom1";
            this.sbCom1.Minimum = -10;
            this.sbCom1.Maximum = 10;
            this.sbCom1.LargeChange = 1;
            // lbComV1
            this.lbComV1.Location = new System.Drawing.Point(300, 22);
            this.lbComV1.Size = new System.Drawing.Size(80, 20);
            this.lbComV1.Name = "lbComV1";
            this.lbComV1.Text = "0C";
            // lbCom2
            this.lbCom2.Location = new System.Drawing.Point(8, 48);
            this.lbCom2.Size = new System.Drawing.Size(110, 20);
            this.lbCom2.Name = "lbCom2";
            this.lbCom2.Text = "Brightness";
            // sbCom2
            this.sbCom2.Location = new System.Drawing.Point(124, 48);
            this.sbCom2.Size = new System.Drawing.Size(170, 17);
            this.sbCom2.Name = "sbCom2";
            this.sbCom2.Minimum = -100;
            this.sbCom2.Maximum = 100;
            this.sbCom2.LargeChange = 1;
            // lbComV2
            this.lbComV2.Location = new System.Drawing.Point(300, 48);
            this.lbComV2.Size = new System.Drawing.Size(80, 20);
            this.lbComV2.Name = "lbComV2";
            this.lbComV2.Text = "0Lux";
            // lbCom3
            this.lbCom3.Location = new System.Drawing.Point(8, 74);
            this.lbCom3.Size = new System.Drawing.Size(110, 20);
            this.lbCom3.Name = "lbCom3";
            this.lbCom3.Text = "Humidity";
            // sbCom3
            this.sbCom3.Location = new System.Drawing.Point(124, 74);
            this.sbCom3.Size = new System.Drawing.Size(170, 17);
            this.sbCom3.Name = "sbCom3";
            this.sbCom3.Minimum = -20;
            this.sbCom3.Maximum = 20;
            this.sbCom3.LargeChange = 1;
            // lbComV3
            this.lbComV3.Location = new System.Drawing.Point(300, 74);
            this.lbComV3.Size = new System.Drawing.Size(80, 20);
            this.lbComV3.Name = "lbComV3";
            this.lbComV3.Text = "0%RH";
            // lbCom4
            this.lbCom4.Location = new System.Drawing.Point(8, 100);
            this.lbCom4.Size = new System.Drawing.Size(110, 20);
            this.lbCom4.Name = "lbCom4";
            this.lbCom4.Text = "Wind";
            // sbCom4
            this.sbCom4.Location = new System.Drawing.Point(124, 100);
            this.sbCom4.Size = new System.Drawing.Size(170, 17);
            this.sbCom4.Name = "sbCom4";
            this.sbCom4.Minimum = -25;
            this.sbCom4.Maximum = 25;
            this.sbCom4.LargeChange = 1;
            // lbComV4
            this.lbComV4.Location = new System.Drawing.Point(300, 100);
            this.lbComV4.Size = new System.Drawing.Size(80, 20);
            this.lbComV4.Name = "lbComV4";
            this.lbComV4.Text = "0.0M/S";
            // groupBox5
            this.groupBox5.Location = new System.Drawing.Point(252, 6);
            this.groupBox5.Size = new System.Drawing.Size(390, 130);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Text = "Compensation";
            // lbTime1
            this.lbTime1.Location = new System.Drawing.Point(8, 22);
            this.lbTime1.Size = new System.Drawing.Size(110, 20);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Text = "Rain time";
            // sbTime1
            this.sbTime1.Location = new System.Drawing.Point(124, 22);
            this.sbTime1.Size = new System.Drawing.Size(170, 17);
            this.sbTime1.Name = "sbTime1";
            this.sbTime1.Minimum = 0;
            this.sbTime1.Maximum = 255;
            this.sbTime1.LargeChange = 1;
            // lbTimeValue1
            this.lbTimeValue1.Location = new System.Drawing.Point(300, 22);
            this.lbTimeValue1.Size = new System.Drawing.Size(80, 20);
            this.lbTimeValue1.Name = "lbTimeValue1";
            this.lbTimeValue1.Text = "0S";
            // lbTime2
            this.lbTime2.Location = new System.Drawing.Point(8, 48);
            this.lbTime2.Size = new System.Drawing.Size(110, 20);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Text = "Dry time";
            // sbTime2
            this.sbTime2.Location = new System.Drawing.Point(124, 48);
            this.sbTime2.Size = new System.Drawing.Size(170, 17);
            this.sbTime2.Name = "sbTime2";
            this.sbTime2.Minimum = 0;
            this.sbTime2.Maximum = 255;
            this.sbTime2.LargeChange = 1;
            // lbTimeValue2
            this.lbTimeValue2.Location = new System.Drawing.Point(300, 48);
            this.lbTimeValue2.Size = new System.Drawing.Size(80, 20);
            this.lbTimeValue2.Name = "lbTimeValue2";
            this.lbTimeValue2.Text = "0S";
            // lbGrade
            this.lbGrade.Location = new System.Drawing.Point(8, 74);
            this.lbGrade.Size = new System.Drawing.Size(110, 20);
            this.lbGrade.Name = "lbGrade";
            this.lbGrade.Text = "Rain grade";
            // rb1
            this.rb1.Location = new System.Drawing.Point(124, 74);
            this.rb1.Size = new System.Drawing.Size(90, 22);
            this.rb1.Name = "rb1";
            this.rb1.Text = "Default";
            // rb2
            this.rb2.Location = new System.Drawing.Point(220, 74);
            this.rb2.Size = new System.Drawing.Size(90, 22);
            this.rb2.Name = "rb2";
            this.rb2.Text = "Custom";
            // lbR1
            this.lbR1.Location = new System.Drawing.Point(8, 102);
            this.lbR1.Size = new System.Drawing.Size(110, 20);
            this.lbR1.Name = "lbR1";
            this.lbR1.Text = "Light rain";
            // sbR1
            this.sbR1.Location = new System.Drawing.Point(124, 102);
            this.sbR1.Size = new System.Drawing.Size(170, 17);
            this.sbR1.Name = "sbR1";
            this.sbR1.Minimum = 0;
            this.sbR1.Maximum = 1000;
            this.sbR1.LargeChange = 1;
            // lbRV1
            this.lbRV1.Location = new System.Drawing.Point(300, 102);
            this.lbRV1.Size = new System.Drawing.Size(80, 20);
            this.lbRV1.Name = "lbRV1";
            this.lbRV1.Text = "0";
            // lbR2
            this.lbR2.Location = new System.Drawing.Point(8, 128);
            this.lbR2.Size = new System.Drawing.Size(110, 20);
            this.lbR2.Name = "lbR2";
            this.lbR2.Text = "Moderate rain";
            // sbR2
            this.sbR2.Location = new System.Drawing.Point(124, 128);
            this.sbR2.Size = new System.Drawing.Size(170, 17);
            this.sbR2.Name = "sbR2";
            this.sbR2.Minimum = 0;
            this.sbR2.Maximum = 1000;
            this.sbR2.LargeChange = 1;
            // lbRV2
            this.lbRV2.Location = new System.Drawing.Point(300, 128);
            this.lbRV2.Size = new System.Drawing.Size(80, 20);
            this.lbRV2.Name = "lbRV2";
            this.lbRV2.Text = "0";
            // lbR3
            this.lbR3.Location = new System.Drawing.Point(8, 154);
            this.lbR3.Size = new System.Drawing.Size(110, 20);
            this.lbR3.Name = "lbR3";
            this.lbR3.Text = "Heavy rain";
            // sbR3
            this.sbR3.Location = new System.Drawing.Point(124, 154);
            this.sbR3.Size = new System.Drawing.Size(170, 17);
            this.sbR3.Name = "sbR3";
            this.sbR3.Minimum = 0;
            this.sbR3.Maximum = 1000;
            this.sbR3.LargeChange = 1;
            // lbRV3
            this.lbRV3.Location = new System.Drawing.Point(300, 154);
            this.lbRV3.Size = new System.Drawing.Size(80, 20);
            this.lbRV3.Name = "lbRV3";
            this.lbRV3.Text = "0";
            // lbR4
            this.lbR4.Location = new System.Drawing.Point(8, 180);
            this.lbR4.Size = new System.Drawing.Size(110, 20);
            this.lbR4.Name = "lbR4";
            this.lbR4.Text = "Rainstorm";
            // sbR4
            this.sbR4.Location = new System.Drawing.Point(124, 180);
            this.sbR4.Size = new System.Drawing.Size(170, 17);
            this.sbR4.Name = "sbR4";
            this.sbR4.Minimum = 0;
            this.sbR4.Maximum = 1000;
            this.sbR4.LargeChange = 1;
            // lbRV4
            this.lbRV4.Location = new System.Drawing.Point(300, 180);
            this.lbRV4.Size = new System.Drawing.Size(80, 20);
            this.lbRV4.Name = "lbRV4";
            this.lbRV4.Text = "0";
            // lbCurRain
            this.lbCurRain.Location = new System.Drawing.Point(8, 206);
            this.lbCurRain.Size = new System.Drawing.Size(110, 20);
            this.lbCurRain.Name = "lbCurRain";
            this.lbCurRain.Text = "Current rain value";
            // lbRainValue
            this.lbRainValue.Location = new System.Drawing.Point(124, 206);
            this.lbRainValue.Size = new System.Drawing.Size(80, 20);
            this.lbRainValue.Name = "lbRainValue";
            this.lbRainValue.Text = "0";
            // groupBox1
            this.groupBox1.Location = new System.Drawing.Point(8, 214);
            this.groupBox1.Size = new System.Drawing.Size(390, 236);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Rain";
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Sensor";
            this.tabPage1.AutoScroll = true;
            // clL1
            this.clL1.Name = "clL1";
            this.clL1.HeaderText = "ID";
            this.clL1.ReadOnly = true;
            this.clL1.Width = 50;
            // clL2
            this.clL2.Name = "clL2";
            this.clL2.HeaderText = "Remark";
            this.clL2.Width = 150;
            // clL3
            this.clL3.Name = "clL3";
            this.clL3.HeaderText = "Enable";
            this.clL3.ReadOnly = true;
            // clL4
            this.clL4.Name = "clL4";
            this.clL4.HeaderText = "Recovery";
            this.clL4.ReadOnly = true;
            // dgvLogic
            this.dgvLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLogic.Size = new System.Drawing.Size(400, 200);
            this.dgvLogic.Name = "dgvLogic";
            this.dgvLogic.AllowUserToAddRows = false;
            this.dgvLogic.AllowUserToDeleteRows = false;
            this.dgvLogic.RowHeadersVisible = false;
            this.dgvLogic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogic.ReadOnly = false;
            // lbDelay
            this.lbDelay.Location = new System.Drawing.Point(8, 6);
            this.lbDelay.Size = new System.Drawing.Size(80, 20);
            this.lbDelay.Name = "lbDelay";
            this.lbDelay.Text = "Delay (s)";
            // txtDelay
            this.txtDelay.Location = new System.Drawing.Point(94, 6);
            this.txtDelay.Size = new System.Drawing.Size(60, 23);
            this.txtDelay.Name = "txtDelay";
            // panel4
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Size = new System.Drawing.Size(300, 32);
            this.panel4.Name = "panel4";
            // panel5
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Size = new System.Drawing.Size(300, 30);
            this.panel5.Name = "panel5";
            // rbOr
            this.rbOr.Location = new System.Drawing.Point(8, 22);
            this.rbOr.Size = new System.Drawing.Size(90, 22);
            this.rbOr.Name = "rbOr";
            this.rbOr.Text = "OR";
            // rbAnd
            this.rbAnd.Location = new System.Drawing.Point(104, 22);
            this.rbAnd.Size = new System.Drawing.Size(90, 22);
            this.rbAnd.Name = "rbAnd";
            this.rbAnd.Text = "AND";
            // gbLogicRelation
            this.gbLogicRelation.Location = new System.Drawing.Point(8, 6);
            this.gbLogicRelation.Size = new System.Drawing.Size(204, 54);
            this.gbLogicRelation.Name = "gbLogicRelation";
            this.gbLogicRelation.Text = "Relation";
            // chbTemp
            this.chbTemp.Location = new System.Drawing.Point(8, 6);
            this.chbTemp.Size = new System.Drawing.Size(140, 22);
            this.chbTemp.Name = "chbTemp";
            this.chbTemp.Text = "Temperature";
            this.chbTemp.Tag = "0";
            // cbTemp1
            this.cbTemp1.Location = new System.Drawing.Point(154, 6);
            this.cbTemp1.Size = new System.Drawing.Size(70, 23);
            this.cbTemp1.Name = "cbTemp1";
            this.cbTemp1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // lb5
            this.lb5.Location = new System.Drawing.Point(230, 6);
            this.lb5.Size = new System.Drawing.Size(20, 20);
            this.lb5.Name = "lb5";
            this.lb5.Text = "~";
            // cbTemp2
            this.cbTemp2.Location = new System.Drawing.Point(256, 6);
            this.cbTemp2.Size = new System.Drawing.Size(70, 23);
            this.cbTemp2.Name = "cbTemp2";
            this.cbTemp2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // p1
            this.p1.Location = new System.Drawing.Point(8, 66);
            this.p1.Size = new System.Drawing.Size(336, 39);
            this.p1.Name = "p1";
            // chbBrightness
            this.chbBrightness.Location = new System.Drawing.Point(8, 6);
            this.chbBrightness.Size = new System.Drawing.Size(140, 22);
            this.chbBrightness.Name = "chbBrightness";
            this.chbBrightness.Text = "Brightness (Lux)";
            this.chbBrightness.Tag = "1";
            // NumBr1
            this.NumBr1.Location = new System.Drawing.Point(154, 6);
            this.NumBr1.Size = new System.Drawing.Size(90, 23);
            this.NumBr1.Name = "NumBr1";
            this.NumBr1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NumBr1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // lb6
            this.lb6.Location = new System.Drawing.Point(250, 6);
            this.lb6.Size = new System.Drawing.Size(20, 20);
            this.lb6.Name = "lb6";
            this.lb6.Text = "~";
            // NumBr2
            this.NumBr2.Location = new System.Drawing.Point(276, 6);
            this.NumBr2.Size = new System.Drawing.Size(90, 23);
            this.NumBr2.Name = "NumBr2";
            this.NumBr2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NumBr2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // p2
            this.p2.Location = new System.Drawing.Point(8, 111);
            this.p2.Size = new System.Drawing.Size(376, 39);
            this.p2.Name = "p2";
            // chbHumidity
            this.chbHumidity.Location = new System.Drawing.Point(8, 6);
            this.chbHumidity.Size = new System.Drawing.Size(140, 22);
            this.chbHumidity.Name = "chbHumidity";
            this.chbHumidity.Text = "Humidity (%RH)";
            this.chbHumidity.Tag = "2";
            // numHumidity1
            this.numHumidity1.Location = new System.Drawing.Point(154, 6);
            this.numHumidity1.Size = new System.Drawing.Size(90, 23);
            this.numHumidity1.Name = "numHumidity1";
            this.numHumidity1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numHumidity1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            // lb10
            this.lb10.Location = new System.Drawing.Point(250, 6);
            this.lb10.Size = new System.Drawing.Size(20, 20);
            this.lb10.Name = "lb10";
            this.lb10.Text = "~";
            // numHumidity2
            this.numHumidity2.Location = new System.Drawing.Point(276, 6);
            this.numHumidity2.Size = new System.Drawing.Size(90, 23);
            this.numHumidity2.Name = "numHumidity2";
            this.numHumidity2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numHumidity2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            // p6
            this.p6.Location = new System.Drawing.Point(8, 156);
            this.p6.Size = new System.Drawing.Size(376, 39);
            this.p6.Name = "p6";
            // chbRain
            this.chbRain.Location = new System.Drawing.Point(8, 6);
            this.chbRain.Size = new System.Drawing.Size(140, 22);
            this.chbRain.Name = "chbRain";
            this.chbRain.Text = "Rain";
            this.chbRain.Tag = "3";
            // cbRain1
            this.cbRain1.Location = new System.Drawing.Point(154, 6);
            this.cbRain1.Size = new System.Drawing.Size(110, 23);
            this.cbRain1.Name = "cbRain1";
            this.cbRain1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // lb9
            this.lb9.Location = new System.Drawing.Point(270, 6);
            this.lb9.Size = new System.Drawing.Size(20, 20);
            this.lb9.Name = "lb9";
            this.lb9.Text = "~";
            // cbRain2
            this.cbRain2.Location = new System.Drawing.Point(296, 6);
            this.cbRain2.Size = new System.Drawing.Size(110, 23);
            this.cbRain2.Name = "cbRain2";
            this.cbRain2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // p3
            this.p3.Location = new System.Drawing.Point(8, 201);
            this.p3.Size = new System.Drawing.Size(416, 39);
            this.p3.Name = "p3";
            // chbWind
            this.chbWind.Location = new System.Drawing.Point(8, 6);
            this.chbWind.Size = new System.Drawing.Size(140, 22);
            this.chbWind.Name = "chbWind";
            this.chbWind.Text = "Wind (M/S)";
            this.chbWind.Tag = "4";
            // lb8
            this.lb8.Location = new System.Drawing.Point(154, 6);
            this.lb8.Size = new System.Drawing.Size(20, 20);
            this.lb8.Name = "lb8";
            this.lb8.Text = ">=";
            // txtWind
            this.txtWind.Location = new System.Drawing.Point(180, 6);
            this.txtWind.Size = new System.Drawing.Size(70, 23);
            this.txtWind.Name = "txtWind";
            // p5
            this.p5.Location = new System.Drawing.Point(8, 246);
            this.p5.Size = new System.Drawing.Size(260, 39);
            this.p5.Name = "p5";
            // chbUV1
            this.chbUV1.Location = new System.Drawing.Point(8, 6);
            this.chbUV1.Size = new System.Drawing.Size(140, 22);
            this.chbUV1.Name = "chbUV1";
            this.chbUV1.Text = "Universal switch 1";
            this.chbUV1.Tag = "5";
            // lb11
            this.lb11.Location = new System.Drawing.Point(154, 6);
            this.lb11.Size = new System.Drawing.Size(25, 20);
            this.lb11.Name = "lb11";
            this.lb11.Text = "ID";
            // txtUVID1
            this.txtUVID1.Location = new System.Drawing.Point(185, 6);
            this.txtUVID1.Size = new System.Drawing.Size(45, 23);
            this.txtUVID1.Name = "txtUVID1";
            // lb12
            this.lb12.Location = new System.Drawing.Point(236, 6);
            this.lb12.Size = new System.Drawing.Size(50, 20);
            this.lb12.Name = "lb12";
            this.lb12.Text = "Remark";
            // txtUVRemark1
            this.txtUVRemark1.Location = new System.Drawing.Point(292, 6);
            this.txtUVRemark1.Size = new System.Drawing.Size(100, 23);
            this.txtUVRemark1.Name = "txtUVRemark1";
            // cbUV1
            this.cbUV1.Location = new System.Drawing.Point(398, 6);
            this.cbUV1.Size = new System.Drawing.Size(70, 23);
            this.cbUV1.Name = "cbUV1";
            this.cbUV1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // chbAuto1
            this.chbAuto1.Location = new System.Drawing.Point(474, 6);
            this.chbAuto1.Size = new System.Drawing.Size(75, 22);
            this.chbAuto1.Name = "chbAuto1";
            this.chbAuto1.Text = "Auto off";
            // txtUVAuto1
            this.txtUVAuto1.Location = new System.Drawing.Point(555, 6);
            this.txtUVAuto1.Size = new System.Drawing.Size(50, 23);
            this.txtUVAuto1.Name = "txtUVAuto1";
            // p7
            this.p7.Location = new System.Drawing.Point(8, 291);
            this.p7.Size = new System.Drawing.Size(615, 39);
            this.p7.Name = "p7";
            // chbUV2
            this.chbUV2.Location = new System.Drawing.Point(8, 6);
            this.chbUV2.Size = new System.Drawing.Size(140, 22);
            this.chbUV2.Name = "chbUV2";
            this.chbUV2.Text = "Universal switch 2";
            this.chbUV2.Tag = "6";
            // lb13
            this.lb13.Location = new System.Drawing.Point(154, 6);
            this.lb13.Size = new System.Drawing.Size(25, 20);
            this.lb13.Name = "lb13";
            this.lb13.Text = "ID";
            // txtUVID2
            this.txtUVID2.Location = new System.Drawing.Point(185, 6);
            this.txtUVID2.Size = new System.Drawing.Size(45, 23);
            this.txtUVID2.Name = "txtUVID2";
            // lb14
            this.lb14.Location = new System.Drawing.Point(236, 6);
            this.lb14.Size = new System.Drawing.Size(50, 20);
            this.lb14.Name = "lb14";
            this.lb14.Text = "Remark";
            // txtUVRemark2
            this.txtUVRemark2.Location = new System.Drawing.Point(292, 6);
            this.txtUVRemark2.Size = new System.Drawing.Size(100, 23);
            this.txtUVRemark2.Name = "txtUVRemark2";
            // cbUV2
            this.cbUV2.Location = new System.Drawing.Point(398, 6);
            this.cbUV2.Size = new System.Drawing.Size(70, 23);
            this.cbUV2.Name = "cbUV2";
            this.cbUV2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // chbAuto2
            this.chbAuto2.Location = new System.Drawing.Point(474, 6);
            this.chbAuto2.Size = new System.Drawing.Size(75, 22);
            this.chbAuto2.Name = "chbAuto2";
            this.chbAuto2.Text = "Auto off";
            // txtUVAuto2
            this.txtUVAuto2.Location = new System.Drawing.Point(555, 6);
            this.txtUVAuto2.Size = new System.Drawing.Size(50, 23);
            this.txtUVAuto2.Name = "txtUVAuto2";
            // p8
            this.p8.Location = new System.Drawing.Point(8, 336);
            this.p8.Size = new System.Drawing.Size(615, 39);
            this.p8.Name = "p8";
            // chbLogic
            this.chbLogic.Location = new System.Drawing.Point(8, 6);
            this.chbLogic.Size = new System.Drawing.Size(140, 22);
            this.chbLogic.Name = "chbLogic";
            this.chbLogic.Text = "Logic";
            this.chbLogic.Tag = "7";
            // lbLogicNum
            this.lbLogicNum.Location = new System.Drawing.Point(154, 6);
            this.lbLogicNum.Size = new System.Drawing.Size(70, 20);
            this.lbLogicNum.Name = "lbLogicNum";
            this.lbLogicNum.Text = "Logic No.";
            // cbLogicNum
            this.cbLogicNum.Location = new System.Drawing.Point(230, 6);
            this.cbLogicNum.Size = new System.Drawing.Size(60, 23);
            this.cbLogicNum.Name = "cbLogicNum";
            this.cbLogicNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogicNum.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24" });
            // lbLogicStatus
            this.lbLogicStatus.Location = new System.Drawing.Point(296, 6);
            this.lbLogicStatus.Size = new System.Drawing.Size(50, 20);
            this.lbLogicStatus.Name = "lbLogicStatus";
            this.lbLogicStatus.Text = "Status";
            // cbLogicStatu
            this.cbLogicStatu.Location = new System.Drawing.Point(352, 6);
            this.cbLogicStatu.Size = new System.Drawing.Size(80, 23);
            this.cbLogicStatu.Name = "cbLogicStatu";
            this.cbLogicStatu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // p9
            this.p9.Location = new System.Drawing.Point(8, 381);
            this.p9.Size = new System.Drawing.Size(442, 39);
            this.p9.Name = "p9";
            // lbTrue
            this.lbTrue.Location = new System.Drawing.Point(8, 426);
            this.lbTrue.Size = new System.Drawing.Size(80, 20);
            this.lbTrue.Name = "lbTrue";
            this.lbTrue.Text = "True delay";
            // truetime
            this.truetime.Location = new System.Drawing.Point(94, 426);
            this.truetime.Size = new System.Drawing.Size(130, 25);
            this.truetime.Name = "truetime";
            // btnTure
            this.btnTure.Location = new System.Drawing.Point(230, 426);
            this.btnTure.Size = new System.Drawing.Size(100, 27);
            this.btnTure.Name = "btnTure";
            this.btnTure.Text = "True targets";
            // lbFalse
            this.lbFalse.Location = new System.Drawing.Point(8, 459);
            this.lbFalse.Size = new System.Drawing.Size(80, 20);
            this.lbFalse.Name = "lbFalse";
            this.lbFalse.Text = "False delay";
            // falsetime
            this.falsetime.Location = new System.Drawing.Point(94, 459);
            this.falsetime.Size = new System.Drawing.Size(130, 25);
            this.falsetime.Name = "falsetime";
            // btnFalse
            this.btnFalse.Location = new System.Drawing.Point(230, 459);
            this.btnFalse.Size = new System.Drawing.Size(100, 27);
            this.btnFalse.Name = "btnFalse";
            this.btnFalse.Text = "False targets";
            // tvLogic
            this.tvLogic.Dock = System.Windows.Forms.DockStyle.Right;
            this.tvLogic.Location = new System.Drawing.Point(0, 0);
            this.tvLogic.Size = new System.Drawing.Size(600, 496);
            this.tvLogic.Name = "tvLogic";
            this.tvLogic.AutoScroll = true;
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Logic";
            // lbState
            this.lbState.Location = new System.Drawing.Point(8, 22);
            this.lbState.Size = new System.Drawing.Size(300, 20);
            this.lbState.Name = "lbState";
            this.lbState.Text = "";
            // chb0
            this.chb0.Location = new System.Drawing.Point(8, 48);
            this.chb0.Size = new System.Drawing.Size(140, 22);
            this.chb0.Name = "chb0";
            this.chb0.Text = "Temperature";
            // sb0
            this.sb0.Location = new System.Drawing.Point(154, 48);
            this.sb0.Size = new System.Drawing.Size(170, 17);
            this.sb0.Name = "sb0";
            this.sb0.Minimum = -40;
            this.sb0.Maximum = 60;
            this.sb0.LargeChange = 1;
            // lb0
            this.lb0.Location = new System.Drawing.Point(330, 48);
            this.lb0.Size = new System.Drawing.Size(80, 20);
            this.lb0.Name = "lb0";
            this.lb0.Text = "0C";
            // chb1
            this.chb1.Location = new System.Drawing.Point(8, 76);
            this.chb1.Size = new System.Drawing.Size(140, 22);
            this.chb1.Name = "chb1";
            this.chb1.Text = "Brightness (Lux)";
            // numLuxTest
            this.numLuxTest.Location = new System.Drawing.Point(154, 76);
            this.numLuxTest.Size = new System.Drawing.Size(90, 23);
            this.numLuxTest.Name = "numLuxTest";
            this.numLuxTest.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numLuxTest.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            // lb1
            this.lb1.Location = new System.Drawing.Point(250, 76);
            this.lb1.Size = new System.Drawing.Size(10, 20);
            this.lb1.Name = "lb1";
            this.lb1.Text = "";
            // chb2
            this.chb2.Location = new System.Drawing.Point(8, 105);
            this.chb2.Size = new System.Drawing.Size(140, 22);
            this.chb2.Name = "chb2";
            this.chb2.Text = "Humidity";
            // sb2
            this.sb2.Location = new System.Drawing.Point(154, 105);
            this.sb2.Size = new System.Drawing.Size(170, 17);
            this.sb2.Name = "sb2";
            this.sb2.Minimum = 0;
            this.sb2.Maximum = 100;
            this.sb2.LargeChange = 1;
            // lb2
            this.lb2.Location = new System.Drawing.Point(330, 105);
            this.lb2.Size = new System.Drawing.Size(80, 20);
            this.lb2.Name = "lb2";
            this.lb2.Text = "0%RH";
            // chb3
            this.chb3.Location = new System.Drawing.Point(8, 133);
            this.chb3.Size = new System.Drawing.Size(140, 22);
            this.chb3.Name = "chb3";
            this.chb3.Text = "Rain";
            // sb3
            this.sb3.Location = new System.Drawing.Point(154, 133);
            this.sb3.Size = new System.Drawing.Size(170, 17);
            this.sb3.Name = "sb3";
            this.sb3.Minimum = 0;
            this.sb3.Maximum = 4;
            this.sb3.LargeChange = 1;
            // lb3
            this.lb3.Location = new System.Drawing.Point(330, 133);
            this.lb3.Size = new System.Drawing.Size(120, 20);
            this.lb3.Name = "lb3";
            this.lb3.Text = "";
            // chb4
            this.chb4.Location = new System.Drawing.Point(8, 161);
            this.chb4.Size = new System.Drawing.Size(140, 22);
            this.chb4.Name = "chb4";
            this.chb4.Text = "Wind (M/S)";
            // txtWindTest
            this.txtWindTest.Location = new System.Drawing.Point(154, 161);
            this.txtWindTest.Size = new System.Drawing.Size(90, 23);
            this.txtWindTest.Name = "txtWindTest";
            this.txtWindTest.Text = "0.00";
            // btnAdjustWind
            this.btnAdjustWind.Location = new System.Drawing.Point(250, 161);
            this.btnAdjustWind.Size = new System.Drawing.Size(110, 27);
            this.btnAdjustWind.Name = "btnAdjustWind";
            this.btnAdjustWind.Text = "Adjust wind";
            // btn1
            this.btn1.Location = new System.Drawing.Point(8, 194);
            this.btn1.Size = new System.Drawing.Size(100, 27);
            this.btn1.Name = "btn1";
            this.btn1.Text = "Simulate";
            this.btn1.Tag = "1";
            // btn2
            this.btn2.Location = new System.Drawing.Point(114, 194);
            this.btn2.Size = new System.Drawing.Size(100, 27);
            this.btn2.Name = "btn2";
            this.btn2.Text = "Stop";
            this.btn2.Tag = "2";
            // groupBox8
            this.groupBox8.Location = new System.Drawing.Point(8, 6);
            this.groupBox8.Size = new System.Drawing.Size(460, 231);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Text = "Simulation";
            // tabPage6
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Simulation";
            // tab12in1
            this.tab12in1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab12in1.Size = new System.Drawing.Size(120, 23);
            this.tab12in1.Name = "tab12in1";
            this.tab12in1.ContextMenuStrip = this.cmNew;
            // lbS1
            this.lbS1.Location = new System.Drawing.Point(8, 22);
            this.lbS1.Size = new System.Drawing.Size(90, 20);
            this.lbS1.Name = "lbS1";
            this.lbS1.Text = "Temperature";
            // lvSV1
            this.lvSV1.Location = new System.Drawing.Point(104, 22);
            this.lvSV1.Size = new System.Drawing.Size(120, 20);
            this.lvSV1.Name = "lvSV1";
            this.lvSV1.Text = "";
            // lbS2
            this.lbS2.Location = new System.Drawing.Point(8, 48);
            this.lbS2.Size = new System.Drawing.Size(90, 20);
            this.lbS2.Name = "lbS2";
            this.lbS2.Text = "Brightness";
            // lvSV2
            this.lvSV2.Location = new System.Drawing.Point(104, 48);
            this.lvSV2.Size = new System.Drawing.Size(120, 20);
            this.lvSV2.Name = "lvSV2";
            this.lvSV2.Text = "";
            // lbS3
            this.lbS3.Location = new System.Drawing.Point(8, 74);
            this.lbS3.Size = new System.Drawing.Size(90, 20);
            this.lbS3.Name = "lbS3";
            this.lbS3.Text = "Wind";
            // lvSV3
            this.lvSV3.Location = new System.Drawing.Point(104, 74);
            this.lvSV3.Size = new System.Drawing.Size(120, 40);
            this.lvSV3.Name = "lvSV3";
            this.lvSV3.Text = "";
            // lbS4
            this.lbS4.Location = new System.Drawing.Point(8, 120);
            this.lbS4.Size = new System.Drawing.Size(90, 20);
            this.lbS4.Name = "lbS4";
            this.lbS4.Text = "Rain";
            // lvSV4
            this.lvSV4.Location = new System.Drawing.Point(104, 120);
            this.lvSV4.Size = new System.Drawing.Size(120, 20);
            this.lvSV4.Name = "lvSV4";
            this.lvSV4.Text = "";
            // lbS5
            this.lbS5.Location = new System.Drawing.Point(8, 146);
            this.lbS5.Size = new System.Drawing.Size(90, 20);
            this.lbS5.Name = "lbS5";
            this.lbS5.Text = "Humidity";
            // lvSV5
            this.lvSV5.Location = new System.Drawing.Point(104, 146);
            this.lvSV5.Size = new System.Drawing.Size(120, 20);
            this.lvSV5.Name = "lvSV5";
            this.lvSV5.Text = "";
            // btnRefStatus
            this.btnRefStatus.Location = new System.Drawing.Point(8, 172);
            this.btnRefStatus.Size = new System.Drawing.Size(100, 27);
            this.btnRefStatus.Name = "btnRefStatus";
            this.btnRefStatus.Text = "Refresh";
            // chbUpdata
            this.chbUpdata.Location = new System.Drawing.Point(8, 205);
            this.chbUpdata.Size = new System.Drawing.Size(140, 22);
            this.chbUpdata.Name = "chbUpdata";
            this.chbUpdata.Text = "Auto refresh";
            // groupBox2
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Size = new System.Drawing.Size(234, 237);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "Status";
            // lbUV1
            this.lbUV1.Location = new System.Drawing.Point(8, 249);
            this.lbUV1.Size = new System.Drawing.Size(220, 40);
            this.lbUV1.Name = "lbUV1";
            this.lbUV1.Text = "";
            // lbUV2
            this.lbUV2.Location = new System.Drawing.Point(8, 295);
            this.lbUV2.Size = new System.Drawing.Size(220, 40);
            this.lbUV2.Name = "lbUV2";
            this.lbUV2.Text = "";
            // pnlRight
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(0, 0);
            this.pnlRight.Size = new System.Drawing.Size(240, 345);
            this.pnlRight.Name = "pnlRight";
            // btnRef3
            this.btnRef3.Location = new System.Drawing.Point(8, 6);
            this.btnRef3.Size = new System.Drawing.Size(100, 27);
            this.btnRef3.Name = "btnRef3";
            this.btnRef3.Text = "Read";
            // btnSave3
            this.btnSave3.Location = new System.Drawing.Point(114, 6);
            this.btnSave3.Size = new System.Drawing.Size(100, 27);
            this.btnSave3.Name = "btnSave3";
            this.btnSave3.Text = "Save";
            // btnSaveAndClose3
            this.btnSaveAndClose3.Location = new System.Drawing.Point(220, 6);
            this.btnSaveAndClose3.Size = new System.Drawing.Size(130, 27);
            this.btnSaveAndClose3.Name = "btnSaveAndClose3";
            this.btnSaveAndClose3.Text = "Save and close";
            // panel1
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(800, 36);
            this.panel1.Name = "panel1";
            // toolStripStatusLabel1
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Device:";
            // tsl2
            this.tsl2.Name = "tsl2";
            // tsl3
            this.tsl3.Name = "tsl3";
            // tsbar
            this.tsbar.Name = "tsbar";
            // tsbl4
            this.tsbl4.Name = "tsbl4";
            // sbarP2
            this.sbarP2.Name = "sbarP2";
            // lblProgressValue
            this.lblProgressValue.Name = "lblProgressValue";
            // statusStrip1
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.Name = "statusStrip1";
            // tmRead
            this.tmRead.Name = "tmRead";
            this.tmRead.Text = "Read";
            // toolStripSeparator9
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // cmNew
            this.cmNew.Location = new System.Drawing.Point(0, 0);
            this.cmNew.Size = new System.Drawing.Size(120, 30);
            this.cmNew.Name = "cmNew";
            // timerSensor
            this.timerSensor.Interval = 3000;
            this.groupBox4.Controls.Add(this.checklistSensor);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.groupBox5.Controls.Add(this.lbCom1);
            this.groupBox5.Controls.Add(this.sbCom1);
            this.groupBox5.Controls.Add(this.lbComV1);
            this.groupBox5.Controls.Add(this.lbCom2);
            this.groupBox5.Controls.Add(this.sbCom2);
            this.groupBox5.Controls.Add(this.lbComV2);
            this.groupBox5.Controls.Add(this.lbCom3);
            this.groupBox5.Controls.Add(this.sbCom3);
            this.groupBox5.Controls.Add(this.lbComV3);
            this.groupBox5.Controls.Add(this.lbCom4);
            this.groupBox5.Controls.Add(this.sbCom4);
            this.groupBox5.Controls.Add(this.lbComV4);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.lbTime1);
            this.groupBox1.Controls.Add(this.sbTime1);
            this.groupBox1.Controls.Add(this.lbTimeValue1);
            this.groupBox1.Controls.Add(this.lbTime2);
            this.groupBox1.Controls.Add(this.sbTime2);
            this.groupBox1.Controls.Add(this.lbTimeValue2);
            this.groupBox1.Controls.Add(this.lbGrade);
            this.groupBox1.Controls.Add(this.rb1);
            this.groupBox1.Controls.Add(this.rb2);
            this.groupBox1.Controls.Add(this.lbR1);
            this.groupBox1.Controls.Add(this.sbR1);
            this.groupBox1.Controls.Add(this.lbRV1);
            this.groupBox1.Controls.Add(this.lbR2);
            this.groupBox1.Controls.Add(this.sbR2);
            this.groupBox1.Controls.Add(this.lbRV2);
            this.groupBox1.Controls.Add(this.lbR3);
            this.groupBox1.Controls.Add(this.sbR3);
            this.groupBox1.Controls.Add(this.lbRV3);
            this.groupBox1.Controls.Add(this.lbR4);
            this.groupBox1.Controls.Add(this.sbR4);
            this.groupBox1.Controls.Add(this.lbRV4);
            this.groupBox1.Controls.Add(this.lbCurRain);
            this.groupBox1.Controls.Add(this.lbRainValue);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tab12in1.Controls.Add(this.tabPage1);
            this.dgvLogic.Columns.Add(this.clL1);
            this.dgvLogic.Columns.Add(this.clL2);
            this.dgvLogic.Columns.Add(this.clL3);
            this.dgvLogic.Columns.Add(this.clL4);
            this.panel5.Controls.Add(this.dgvLogic);
            this.panel4.Controls.Add(this.lbDelay);
            this.panel4.Controls.Add(this.txtDelay);
            this.panel5.Controls.Add(this.panel4);
            this.tabPage4.Controls.Add(this.panel5);
            this.gbLogicRelation.Controls.Add(this.rbOr);
            this.gbLogicRelation.Controls.Add(this.rbAnd);
            this.tvLogic.Controls.Add(this.gbLogicRelation);
            this.p1.Controls.Add(this.chbTemp);
            this.p1.Controls.Add(this.cbTemp1);
            this.p1.Controls.Add(this.lb5);
            this.p1.Controls.Add(this.cbTemp2);
            this.tvLogic.Controls.Add(this.p1);
            this.p2.Controls.Add(this.chbBrightness);
            this.p2.Controls.Add(this.NumBr1);
            this.p2.Controls.Add(this.lb6);
            this.p2.Controls.Add(this.NumBr2);
            this.tvLogic.Controls.Add(this.p2);
            this.p6.Controls.Add(this.chbHumidity);
            this.p6.Controls.Add(this.numHumidity1);
            this.p6.Controls.Add(this.lb10);
            this.p6.Controls.Add(this.numHumidity2);
            this.tvLogic.Controls.Add(this.p6);
            this.p3.Controls.Add(this.chbRain);
            this.p3.Controls.Add(this.cbRain1);
            this.p3.Controls.Add(this.lb9);
            this.p3.Controls.Add(this.cbRain2);
            this.tvLogic.Controls.Add(this.p3);
            this.p5.Controls.Add(this.chbWind);
            this.p5.Controls.Add(this.lb8);
            this.p5.Controls.Add(this.txtWind);
            this.tvLogic.Controls.Add(this.p5);
            this.p7.Controls.Add(this.chbUV1);
            this.p7.Controls.Add(this.lb11);
            this.p7.Controls.Add(this.txtUVID1);
            this.p7.Controls.Add(this.lb12);
            this.p7.Controls.Add(this.txtUVRemark1);
            this.p7.Controls.Add(this.cbUV1);
            this.p7.Controls.Add(this.chbAuto1);
            this.p7.Controls.Add(this.txtUVAuto1);
            this.tvLogic.Controls.Add(this.p7);
            this.p8.Controls.Add(this.chbUV2);
            this.p8.Controls.Add(this.lb13);
            this.p8.Controls.Add(this.txtUVID2);
            this.p8.Controls.Add(this.lb14);
            this.p8.Controls.Add(this.txtUVRemark2);
            this.p8.Controls.Add(this.cbUV2);
            this.p8.Controls.Add(this.chbAuto2);
            this.p8.Controls.Add(this.txtUVAuto2);
            this.tvLogic.Controls.Add(this.p8);
            this.p9.Controls.Add(this.chbLogic);
            this.p9.Controls.Add(this.lbLogicNum);
            this.p9.Controls.Add(this.cbLogicNum);
            this.p9.Controls.Add(this.lbLogicStatus);
            this.p9.Controls.Add(this.cbLogicStatu);
            this.tvLogic.Controls.Add(this.p9);
            this.tvLogic.Controls.Add(this.lbTrue);
            this.tvLogic.Controls.Add(this.truetime);
            this.tvLogic.Controls.Add(this.btnTure);
            this.tvLogic.Controls.Add(this.lbFalse);
            this.tvLogic.Controls.Add(this.falsetime);
            this.tvLogic.Controls.Add(this.btnFalse);
            this.tabPage4.Controls.Add(this.tvLogic);
            this.tab12in1.Controls.Add(this.tabPage4);
            this.groupBox8.Controls.Add(this.lbState);
            this.groupBox8.Controls.Add(this.chb0);
            this.groupBox8.Controls.Add(this.sb0);
            this.groupBox8.Controls.Add(this.lb0);
            this.groupBox8.Controls.Add(this.chb1);
            this.groupBox8.Controls.Add(this.numLuxTest);
            this.groupBox8.Controls.Add(this.lb1);
            this.groupBox8.Controls.Add(this.chb2);
            this.groupBox8.Controls.Add(this.sb2);
            this.groupBox8.Controls.Add(this.lb2);
            this.groupBox8.Controls.Add(this.chb3);
            this.groupBox8.Controls.Add(this.sb3);
            this.groupBox8.Controls.Add(this.lb3);
            this.groupBox8.Controls.Add(this.chb4);
            this.groupBox8.Controls.Add(this.txtWindTest);
            this.groupBox8.Controls.Add(this.btnAdjustWind);
            this.groupBox8.Controls.Add(this.btn1);
            this.groupBox8.Controls.Add(this.btn2);
            this.tabPage6.Controls.Add(this.groupBox8);
            this.tab12in1.Controls.Add(this.tabPage6);
            this.Controls.Add(this.tab12in1);
            this.groupBox2.Controls.Add(this.lbS1);
            this.groupBox2.Controls.Add(this.lvSV1);
            this.groupBox2.Controls.Add(this.lbS2);
            this.groupBox2.Controls.Add(this.lvSV2);
            this.groupBox2.Controls.Add(this.lbS3);
            this.groupBox2.Controls.Add(this.lvSV3);
            this.groupBox2.Controls.Add(this.lbS4);
            this.groupBox2.Controls.Add(this.lvSV4);
            this.groupBox2.Controls.Add(this.lbS5);
            this.groupBox2.Controls.Add(this.lvSV5);
            this.groupBox2.Controls.Add(this.btnRefStatus);
            this.groupBox2.Controls.Add(this.chbUpdata);
            this.pnlRight.Controls.Add(this.groupBox2);
            this.pnlRight.Controls.Add(this.lbUV1);
            this.pnlRight.Controls.Add(this.lbUV2);
            this.Controls.Add(this.pnlRight);
            this.panel1.Controls.Add(this.btnRef3);
            this.panel1.Controls.Add(this.btnSave3);
            this.panel1.Controls.Add(this.btnSaveAndClose3);
            this.Controls.Add(this.panel1);
            this.statusStrip1.Items.Add(this.toolStripStatusLabel1);
            this.statusStrip1.Items.Add(this.tsl2);
            this.statusStrip1.Items.Add(this.tsl3);
            this.statusStrip1.Items.Add(this.tsbar);
            this.statusStrip1.Items.Add(this.tsbl4);
            this.statusStrip1.Items.Add(this.sbarP2);
            this.statusStrip1.Items.Add(this.lblProgressValue);
            this.Controls.Add(this.statusStrip1);
            this.cmNew.Items.Add(this.tmRead);
            this.cmNew.Items.Add(this.toolStripSeparator9);
            this.Load += new System.EventHandler(this.FrmMSW_Load);
            this.Shown += new System.EventHandler(this.FrmMSW_Shown);
            this.tmRead.Click += new System.EventHandler(this.tmRead_Click);
            this.tab12in1.SelectedIndexChanged += new System.EventHandler(this.tab12in1_SelectedIndexChanged);
            this.btnRefStatus.Click += new System.EventHandler(this.btnRefStatus_Click);
            this.cbRain1.SelectedIndexChanged += new System.EventHandler(this.cbRain1_SelectedIndexChanged);
            this.chbUpdata.CheckedChanged += new System.EventHandler(this.chbUpdata_CheckedChanged);
            this.timerSensor.Tick += new System.EventHandler(this.timerSensor_Tick);
            this.dgvLogic.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogic_CellClick);
            this.dgvLogic.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogic_CellValueChanged);
            this.dgvLogic.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLogic_CurrentCellDirtyStateChanged);
            this.chbTemp.CheckedChanged += new System.EventHandler(this.chbTemp_CheckedChanged);
            this.txtUVID1.TextChanged += new System.EventHandler(this.txtUVID1_TextChanged);
            this.txtUVID2.TextChanged += new System.EventHandler(this.txtUVID2_TextChanged);
            this.sbCom1.ValueChanged += new System.EventHandler(this.sbCom1_ValueChanged);
            this.sbCom2.ValueChanged += new System.EventHandler(this.sbCom2_ValueChanged);
            this.sbCom3.ValueChanged += new System.EventHandler(this.sbCom3_ValueChanged);
            this.sbCom4.ValueChanged += new System.EventHandler(this.sbCom4_ValueChanged);
            this.sb0.ValueChanged += new System.EventHandler(this.sb0_ValueChanged);
            this.sb2.ValueChanged += new System.EventHandler(this.sb2_ValueChanged);
            this.sb3.ValueChanged += new System.EventHandler(this.sb3_ValueChanged);
            this.checklistSensor.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checklistSensor_ItemCheck);
            this.txtDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDelay_KeyPress);
            this.txtDelay.Leave += new System.EventHandler(this.txtDelay_Leave);
            this.btnTure.Click += new System.EventHandler(this.btnTure_Click);
            this.btnFalse.Click += new System.EventHandler(this.btnFalse_Click);
            this.cbTemp1.SelectedIndexChanged += new System.EventHandler(this.cbTemp1_SelectedIndexChanged);
            this.NumBr1.ValueChanged += new System.EventHandler(this.NumBr1_ValueChanged);
            this.numHumidity1.ValueChanged += new System.EventHandler(this.numHumidity1_ValueChanged);
            this.txtWind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWind_KeyPress);
            this.txtWind.TextChanged += new System.EventHandler(this.txtWind_TextChanged);
            this.txtUVRemark1.TextChanged += new System.EventHandler(this.txtUVRemark1_TextChanged);
            this.txtUVRemark1.Leave += new System.EventHandler(this.txtUVRemark1_Leave);
            this.cbUV1.SelectedIndexChanged += new System.EventHandler(this.cbUV1_SelectedIndexChanged);
            this.txtUVRemark2.Leave += new System.EventHandler(this.txtUVRemark2_Leave);
            this.txtUVRemark2.TextChanged += new System.EventHandler(this.txtUVRemark2_TextChanged);
            this.cbLogicNum.SelectedIndexChanged += new System.EventHandler(this.cbLogicNum_SelectedIndexChanged);
            this.cbLogicStatu.SelectedIndexChanged += new System.EventHandler(this.cbLogicStatu_SelectedIndexChanged);
            this.truetime.UserControlTextChanged += new ZalteRo.TimeText.TextChangedEventHandler(this.truetime_TextChanged);
            this.btnSave3.Click += new System.EventHandler(this.btnSave3_Click);
            this.btnSaveAndClose3.Click += new System.EventHandler(this.btnSaveAndClose3_Click);
            this.rbOr.CheckedChanged += new System.EventHandler(this.rbOr_CheckedChanged);
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            this.sbTime1.ValueChanged += new System.EventHandler(this.sbTime1_ValueChanged);
            this.sbTime2.ValueChanged += new System.EventHandler(this.sbTime2_ValueChanged);
            this.sbR1.ValueChanged += new System.EventHandler(this.sbR1_ValueChanged);
            this.sbR2.ValueChanged += new System.EventHandler(this.sbR2_ValueChanged);
            this.sbR3.ValueChanged += new System.EventHandler(this.sbR3_ValueChanged);
            this.sbR4.ValueChanged += new System.EventHandler(this.sbR4_ValueChanged);
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            this.btnAdjustWind.Click += new System.EventHandler(this.btnAdjustWind_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMSW_FormClosing);
            this.chbBrightness.CheckedChanged += new System.EventHandler(this.chbTemp_CheckedChanged);
            this.chbHumidity.CheckedChanged += new System.EventHandler(this.chbTemp_CheckedChanged);
            this.chbRain.CheckedChanged += new System.EventHandler(this.chbTemp_CheckedChanged);
            this.chbWind.CheckedChanged += new System.EventHandler(this.chbTemp_CheckedChanged);
            this.chbUV1.CheckedChanged += new System.EventHandler(this.chbTemp_CheckedChanged);
            this.chbUV2.CheckedChanged += new System.EventHandler(this.chbTemp_CheckedChanged);
            this.chbLogic.CheckedChanged += new System.EventHandler(this.chbTemp_CheckedChanged);
            this.cbTemp2.SelectedIndexChanged += new System.EventHandler(this.cbTemp1_SelectedIndexChanged);
            this.NumBr2.ValueChanged += new System.EventHandler(this.NumBr1_ValueChanged);
            this.numHumidity2.ValueChanged += new System.EventHandler(this.numHumidity1_ValueChanged);
            this.cbRain2.SelectedIndexChanged += new System.EventHandler(this.cbRain1_SelectedIndexChanged);
            this.falsetime.UserControlTextChanged += new ZalteRo.TimeText.TextChangedEventHandler(this.truetime_TextChanged);
            this.btn2.Click += new System.EventHandler(this.btn1_Click);
            this.rbAnd.CheckedChanged += new System.EventHandler(this.rbOr_CheckedChanged);
            this.btnRef3.Click += new System.EventHandler(this.tmRead_Click);
            this.ClientSize = new System.Drawing.Size(1180, 700);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmMSW";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tab12in1.ResumeLayout(false);
            this.tab12in1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tvLogic.ResumeLayout(false);
            this.tvLogic.PerformLayout();
            this.gbLogicRelation.ResumeLayout(false);
            this.gbLogicRelation.PerformLayout();
            this.p1.ResumeLayout(false);
            this.p1.PerformLayout();
            this.p2.ResumeLayout(false);
            this.p2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumBr1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBr2)).EndInit();
            this.p6.ResumeLayout(false);
            this.p6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity2)).EndInit();
            this.p3.ResumeLayout(false);
            this.p3.PerformLayout();
            this.p5.ResumeLayout(false);
            this.p5.PerformLayout();
            this.p7.ResumeLayout(false);
            this.p7.PerformLayout();
            this.p8.ResumeLayout(false);
            this.p8.PerformLayout();
            this.p9.ResumeLayout(false);
            this.p9.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLuxTest)).EndInit();
            this.pnlRight.ResumeLayout(false);
            this.pnlRight.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmNew.ResumeLayout(false);
            this.cmNew.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
