namespace ZalteRo
{
    partial class frmMSOUT
    {
        /// <summary>Plain layout of the outdoor sensor form: sensor, logic, security, simulation and tamper tabs, status on the right.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tab12in1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checklistLED = new System.Windows.Forms.CheckedListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checklistSensor = new System.Windows.Forms.CheckedListBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lbTempCompen = new System.Windows.Forms.Label();
            this.sbS1 = new System.Windows.Forms.HScrollBar();
            this.lbS1 = new System.Windows.Forms.Label();
            this.lbBrightnessCompen = new System.Windows.Forms.Label();
            this.sbS2 = new System.Windows.Forms.HScrollBar();
            this.lbS2 = new System.Windows.Forms.Label();
            this.lbHumidityCompen = new System.Windows.Forms.Label();
            this.sbS3 = new System.Windows.Forms.HScrollBar();
            this.lbS3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.sbS4 = new System.Windows.Forms.HScrollBar();
            this.lbS4 = new System.Windows.Forms.Label();
            this.grpTemperatureBroad = new System.Windows.Forms.GroupBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dgvLogic = new System.Windows.Forms.DataGridView();
            this.clL1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clL2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clL3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clL4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDelay = new System.Windows.Forms.Panel();
            this.lbDelay = new System.Windows.Forms.Label();
            this.txtDelay = new System.Windows.Forms.TextBox();
            this.tvLogic = new System.Windows.Forms.Panel();
            this.gbLogicRelation = new System.Windows.Forms.GroupBox();
            this.rbOr = new System.Windows.Forms.RadioButton();
            this.rbAnd = new System.Windows.Forms.RadioButton();
            this.p1 = new System.Windows.Forms.Panel();
            this.chbTemp = new System.Windows.Forms.CheckBox();
            this.cbTemp1 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbTemp2 = new System.Windows.Forms.ComboBox();
            this.p2 = new System.Windows.Forms.Panel();
            this.checkboxBright = new System.Windows.Forms.CheckBox();
            this.NumBr1 = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.NumBr2 = new System.Windows.Forms.NumericUpDown();
            this.p3 = new System.Windows.Forms.Panel();
            this.chbHumidity = new System.Windows.Forms.CheckBox();
            this.numHumidity1 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numHumidity2 = new System.Windows.Forms.NumericUpDown();
            this.p5 = new System.Windows.Forms.Panel();
            this.chbWave = new System.Windows.Forms.CheckBox();
            this.cbWave = new System.Windows.Forms.ComboBox();
            this.p6 = new System.Windows.Forms.Panel();
            this.chbDry1 = new System.Windows.Forms.CheckBox();
            this.cbDry1 = new System.Windows.Forms.ComboBox();
            this.chbDry2 = new System.Windows.Forms.CheckBox();
            this.cbDry2 = new System.Windows.Forms.ComboBox();
            this.p7 = new System.Windows.Forms.Panel();
            this.checkboxUV1 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtUVID1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtUVRemark1 = new System.Windows.Forms.TextBox();
            this.cbUV1 = new System.Windows.Forms.ComboBox();
            this.checkAuto1 = new System.Windows.Forms.CheckBox();
            this.txtUVAuto1 = new System.Windows.Forms.TextBox();
            this.p8 = new System.Windows.Forms.Panel();
            this.checkboxUV2 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtUVID2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtUVRemark2 = new System.Windows.Forms.TextBox();
            this.cbUV2 = new System.Windows.Forms.ComboBox();
            this.checkAuto2 = new System.Windows.Forms.CheckBox();
            this.txtUVAuto2 = new System.Windows.Forms.TextBox();
            this.p9 = new System.Windows.Forms.Panel();
            this.CheckBoxLogic = new System.Windows.Forms.CheckBox();
            this.lbLogicNum = new System.Windows.Forms.Label();
            this.cbLogicNum = new System.Windows.Forms.ComboBox();
            this.lbLogicStatus = new System.Windows.Forms.Label();
            this.cbLogicStatu = new System.Windows.Forms.ComboBox();
            this.lbTime1 = new System.Windows.Forms.Label();
            this.truetime = new ZalteRo.TimeText(":");
            this.btnTure = new System.Windows.Forms.Button();
            this.lbTime2 = new System.Windows.Forms.Label();
            this.falsetime = new ZalteRo.TimeText(":");
            this.btnFalse = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvSec = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lbState = new System.Windows.Forms.Label();
            this.chb0 = new System.Windows.Forms.CheckBox();
            this.sb0 = new System.Windows.Forms.HScrollBar();
            this.lb0 = new System.Windows.Forms.Label();
            this.chb1 = new System.Windows.Forms.CheckBox();
            this.sb1 = new System.Windows.Forms.HScrollBar();
            this.lb1 = new System.Windows.Forms.Label();
            this.chb2 = new System.Windows.Forms.CheckBox();
            this.sb2 = new System.Windows.Forms.HScrollBar();
            this.lb2 = new System.Windows.Forms.Label();
            this.chb3 = new System.Windows.Forms.CheckBox();
            this.sb3 = new System.Windows.Forms.HScrollBar();
            this.lb3 = new System.Windows.Forms.Label();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvAlarm = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.lbStatus1 = new System.Windows.Forms.Label();
            this.lbStatusValue1 = new System.Windows.Forms.Label();
            this.lbStatus2 = new System.Windows.Forms.Label();
            this.lbStatusValue2 = new System.Windows.Forms.Label();
            this.lbStatus3 = new System.Windows.Forms.Label();
            this.lbStatusValue3 = new System.Windows.Forms.Label();
            this.lbStatus4 = new System.Windows.Forms.Label();
            this.lbStatusValue4 = new System.Windows.Forms.Label();
            this.lbStatus5 = new System.Windows.Forms.Label();
            this.lbStatusValue5 = new System.Windows.Forms.Label();
            this.lbStatus6 = new System.Windows.Forms.Label();
            this.lbStatusValue6 = new System.Windows.Forms.Label();
            this.btnRefStatus = new System.Windows.Forms.Button();
            this.chbUpdata = new System.Windows.Forms.CheckBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnRef3 = new System.Windows.Forms.Button();
            this.btnSave3 = new System.Windows.Forms.Button();
            this.btnSaveAndClose3 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl31 = new System.Windows.Forms.ToolStripStatusLabel();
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
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.grpTemperatureBroad.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).BeginInit();
            this.pnlDelay.SuspendLayout();
            this.tvLogic.SuspendLayout();
            this.gbLogicRelation.SuspendLayout();
            this.p1.SuspendLayout();
            this.p2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumBr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBr2)).BeginInit();
            this.p3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity2)).BeginInit();
            this.p5.SuspendLayout();
            this.p6.SuspendLayout();
            this.p7.SuspendLayout();
            this.p8.SuspendLayout();
            this.p9.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSec)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarm)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpStatus.SuspendLayout();
            this.panel14.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmNew.SuspendLayout();
            this.SuspendLayout();
            // checklistLED
            this.checklistLED.Location = new System.Drawing.Point(8, 22);
            this.checklistLED.Size = new System.Drawing.Size(200, 60);
            this.checklistLED.Name = "checklistLED";
            this.checklistLED.CheckOnClick = true;
            // groupBox3
            this.groupBox3.Location = new System.Drawing.Point(8, 6);
            this.groupBox3.Size = new System.Drawing.Size(218, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "LED";
            // checklistSensor
            this.checklistSensor.Location = new System.Drawing.Point(8, 22);
            this.checklistSensor.Size = new System.Drawing.Size(220, 170);
            this.checklistSensor.Name = "checklistSensor";
            this.checklistSensor.CheckOnClick = true;
            // groupBox4
            this.groupBox4.Location = new System.Drawing.Point(232, 6);
            this.groupBox4.Size = new System.Drawing.Size(238, 202);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Text = "Sensors enabled";
            // lbTempCompen
            this.lbTempCompen.Location = new System.Drawing.Point(8, 22);
            this.lbTempCompen.Size = new System.Drawing.Size(110, 20);
            this.lbTempCompen.Name = "lbTempCompen";
            this.lbTempCompen.Text = "Temperature";
            // sbS1
            this.sbS1.Location = new System.Drawing.Point(124, 22);
            this.sbS1.Size = new System.Drawing.Size(170, 17);
            this.sbS1.Name = "sbS1";
            this.sbS1.Minimum = -10;
            this.sbS1.Maximum = 10;
            this.sbS1.LargeChange = 1;
            // lbS1
            this.lbS1.Location = new System.Drawing.Point(300, 22);
            this.lbS1.Size = new System.Drawing.Size(80, 20);
            this.lbS1.Name = "lbS1";
            this.lbS1.Text = "0 C";
            // lbBrightnessCompen
            this.lbBrightnessCompen.Location = new System.Drawing.Point(8, 48);
            this.lbBrightnessCompen.Size = new System.Drawing.Size(110, 20);
            this.lbBrightnessCompen.Name = "lbBrightnessCompen";
            this.lbBrightnessCompen.Text = "Brightness";
            // sbS2
            this.sbS2.Location = new System.Drawing.Point(124, 48);
            this.sbS2.Size = new System.Drawing.Size(170, 17);
            this.sbS2.Name = "sbS2";
            this.sbS2.Minimum = -100;
            this.sbS2.Maximum = 100;
            this.sbS2.LargeChange = 1;
            // lbS2
            this.lbS2.Location = new System.Drawing.Point(300, 48);
            this.lbS2.Size = new System.Drawing.Size(80, 20);
            this.lbS2.Name = "lbS2";
            this.lbS2.Text = "0 Lux";
            // lbHumidityCompen
            this.lbHumidityCompen.Location = new System.Drawing.Point(8, 74);
            this.lbHumidityCompen.Size = new System.Drawing.Size(110, 20);
            this.lbHumidityCompen.Name = "lbHumidityCompen";
            this.lbHumidityCompen.Text = "Humidity";
            // sbS3
            this.sbS3.Location = new System.Drawing.Point(124, 74);
            this.sbS3.Size = new System.Drawing.Size(170, 17);
            this.sbS3.Name = "sbS3";
            this.sbS3.Minimum = -100;
            this.sbS3.Maximum = 100;
            this.sbS3.LargeChange = 1;
            // lbS3
            this.lbS3.Location = new System.Drawing.Point(300, 74);
            this.lbS3.Size = new System.Drawing.Size(80, 20);
            this.lbS3.Name = "lbS3";
            this.lbS3.Text = "0 %RH";
            // groupBox5
            this.groupBox5.Location = new System.Drawing.Point(8, 214);
            this.groupBox5.Size = new System.Drawing.Size(390, 104);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Text = "Compensation";
            // label4
            this.label4.Location = new System.Drawing.Point(8, 22);
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Name = "label4";
            this.label4.Text = "Microwave";
            // sbS4
            this.sbS4.Location = new System.Drawing.Point(124, 22);
            this.sbS4.Size = new System.Drawing.Size(170, 17);
            this.sbS4.Name = "sbS4";
            this.sbS4.Minimum = 0;
            this.sbS4.Maximum = 100;
            this.sbS4.LargeChange = 1;
            // lbS4
            this.lbS4.Location = new System.Drawing.Point(300, 22);
            this.lbS4.Size = new System.Drawing.Size(80, 20);
            this.lbS4.Name = "lbS4";
            this.lbS4.Text = "0 %";
            // groupBox6
            this.groupBox6.Location = new System.Drawing.Point(404, 214);
            this.groupBox6.Size = new System.Drawing.Size(390, 52);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Text = "Sensitivity";
            // grpTemperatureBroad
            this.grpTemperatureBroad.Location = new System.Drawing.Point(8, 324);
            this.grpTemperatureBroad.Size = new System.Drawing.Size(640, 130);
            this.grpTemperatureBroad.Name = "grpTemperatureBroad";
            this.grpTemperatureBroad.Text = "Temperature broadcast";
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
            // lbDelay
            this.lbDelay.Location = new System.Drawing.Point(8, 6);
            this.lbDelay.Size = new System.Drawing.Size(80, 20);
            this.lbDelay.Name = "lbDelay";
            this.lbDelay.Text = "Delay (s)";
            // txtDelay
            this.txtDelay.Location = new System.Drawing.Point(94, 6);
            this.txtDelay.Size = new System.Drawing.Size(60, 23);
            this.txtDelay.Name = "txtDelay";
            // pnlDelay
            this.pnlDelay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDelay.Location = new System.Drawing.Point(0, 0);
            this.pnlDelay.Size = new System.Drawing.Size(300, 32);
            this.pnlDelay.Name = "pnlDelay";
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
            // cbTemp1
            this.cbTemp1.Location = new System.Drawing.Point(154, 6);
            this.cbTemp1.Size = new System.Drawing.Size(70, 23);
            this.cbTemp1.Name = "cbTemp1";
            this.cbTemp1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // label21
            this.label21.Location = new System.Drawing.Point(230, 6);
            this.label21.Size = new System.Drawing.Size(20, 20);
            this.label21.Name = "label21";
            this.label21.Text = "~";
            // cbTemp2
            this.cbTemp2.Location = new System.Drawing.Point(256, 6);
            this.cbTemp2.Size = new System.Drawing.Size(70, 23);
            this.cbTemp2.Name = "cbTemp2";
            this.cbTemp2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // p1
            this.p1.Location = new System.Drawing.Point(8, 66);
            this.p1.Size = new System.Drawing.Size(336, 39);
            this.p1.Name = "p1";
            // checkboxBright
            this.checkboxBright.Location = new System.Drawing.Point(8, 6);
            this.checkboxBright.Size = new System.Drawing.Size(140, 22);
            this.checkboxBright.Name = "checkboxBright";
            this.checkboxBright.Text = "Brightness (Lux)";
            // NumBr1
            this.NumBr1.Location = new System.Drawing.Point(154, 6);
            this.NumBr1.Size = new System.Drawing.Size(90, 23);
            this.NumBr1.Name = "NumBr1";
            this.NumBr1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NumBr1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // label17
            this.label17.Location = new System.Drawing.Point(250, 6);
            this.label17.Size = new System.Drawing.Size(20, 20);
            this.label17.Name = "label17";
            this.label17.Text = "~";
            // NumBr2
            this.NumBr2.Location = new System.Drawing.Point(276, 6);
            this.NumBr2.Size = new System.Drawing.Size(90, 23);
            this.NumBr2.Name = "NumBr2";
            this.NumBr2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NumBr2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // p2
            this.p2.Location = new System.Drawing.Point(8, 111);
            this.p2.Size = new System.Drawing.Size(376, 39);
            this.p2.Name = "p2";
            // chbHumidity
            this.chbHumidity.Location = new System.Drawing.Point(8, 6);
            this.chbHumidity.Size = new System.Drawing.Size(140, 22);
            this.chbHumidity.Name = "chbHumidity";
            this.chbHumidity.Text = "Humidity (%RH)";
            // numHumidity1
            this.numHumidity1.Location = new System.Drawing.Point(154, 6);
            this.numHumidity1.Size = new System.Drawing.Size(90, 23);
            this.numHumidity1.Name = "numHumidity1";
            this.numHumidity1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numHumidity1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            // label1
            this.label1.Location = new System.Drawing.Point(250, 6);
            this.label1.Size = new System.Drawing.Size(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "~";
            // numHumidity2
            this.numHumidity2.Location = new System.Drawing.Point(276, 6);
            this.numHumidity2.Size = new System.Drawing.Size(90, 23);
            this.numHumidity2.Name = "numHumidity2";
            this.numHumidity2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numHumidity2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            // p3
            this.p3.Location = new System.Drawing.Point(8, 156);
            this.p3.Size = new System.Drawing.Size(376, 39);
            this.p3.Name = "p3";
            // chbWave
            this.chbWave.Location = new System.Drawing.Point(8, 6);
            this.chbWave.Size = new System.Drawing.Size(140, 22);
            this.chbWave.Name = "chbWave";
            this.chbWave.Text = "Microwave";
            // cbWave
            this.cbWave.Location = new System.Drawing.Point(154, 6);
            this.cbWave.Size = new System.Drawing.Size(110, 23);
            this.cbWave.Name = "cbWave";
            this.cbWave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // p5
            this.p5.Location = new System.Drawing.Point(8, 201);
            this.p5.Size = new System.Drawing.Size(274, 39);
            this.p5.Name = "p5";
            // chbDry1
            this.chbDry1.Location = new System.Drawing.Point(8, 6);
            this.chbDry1.Size = new System.Drawing.Size(140, 22);
            this.chbDry1.Name = "chbDry1";
            this.chbDry1.Text = "Dry contact 1";
            // cbDry1
            this.cbDry1.Location = new System.Drawing.Point(154, 6);
            this.cbDry1.Size = new System.Drawing.Size(110, 23);
            this.cbDry1.Name = "cbDry1";
            this.cbDry1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // chbDry2
            this.chbDry2.Location = new System.Drawing.Point(270, 6);
            this.chbDry2.Size = new System.Drawing.Size(140, 22);
            this.chbDry2.Name = "chbDry2";
            this.chbDry2.Text = "Dry contact 2";
            // cbDry2
            this.cbDry2.Location = new System.Drawing.Point(416, 6);
            this.cbDry2.Size = new System.Drawing.Size(110, 23);
            this.cbDry2.Name = "cbDry2";
            this.cbDry2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // p6
            this.p6.Location = new System.Drawing.Point(8, 246);
            this.p6.Size = new System.Drawing.Size(536, 39);
            this.p6.Name = "p6";
            // checkboxUV1
            this.checkboxUV1.Location = new System.Drawing.Point(8, 6);
            this.checkboxUV1.Size = new System.Drawing.Size(140, 22);
            this.checkboxUV1.Name = "checkboxUV1";
            this.checkboxUV1.Text = "Universal switch 1";
            // label12
            this.label12.Location = new System.Drawing.Point(154, 6);
            this.label12.Size = new System.Drawing.Size(25, 20);
            this.label12.Name = "label12";
            this.label12.Text = "ID";
            // txtUVID1
            this.txtUVID1.Location = new System.Drawing.Point(185, 6);
            this.txtUVID1.Size = new System.Drawing.Size(45, 23);
            this.txtUVID1.Name = "txtUVID1";
            // label11
            this.label11.Location = new System.Drawing.Point(236, 6);
            this.label11.Size = new System.Drawing.Size(50, 20);
            this.label11.Name = "label11";
            this.label11.Text = "Remark";
            // txtUVRemark1
            this.txtUVRemark1.Location = new System.Drawing.Point(292, 6);
            this.txtUVRemark1.Size = new System.Drawing.Size(100, 23);
            this.txtUVRemark1.Name = "txtUVRemark1";
            // cbUV1
            this.cbUV1.Location = new System.Drawing.Point(398, 6);
            this.cbUV1.Size = new System.Drawing.Size(70, 23);
            this.cbUV1.Name = "cbUV1";
            this.cbUV1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // checkAuto1
            this.checkAuto1.Location = new System.Drawing.Point(474, 6);
            this.checkAuto1.Size = new System.Drawing.Size(75, 22);
            this.checkAuto1.Name = "checkAuto1";
            this.checkAuto1.Text = "Auto off";
            // txtUVAuto1
            this.txtUVAuto1.Location = new System.Drawing.Point(555, 6);
            this.txtUVAuto1.Size = new System.Drawing.Size(50, 23);
            this.txtUVAuto1.Name = "txtUVAuto1";
            // p7
            this.p7.Location = new System.Drawing.Point(8, 291);
            this.p7.Size = new System.Drawing.Size(615, 39);
            this.p7.Name = "p7";
            // checkboxUV2
            this.checkboxUV2.Location = new System.Drawing.Point(8, 6);
            this.checkboxUV2.Size = new System.Drawing.Size(140, 22);
            this.checkboxUV2.Name = "checkboxUV2";
            this.checkboxUV2.Text = "Universal switch 2";
            // label14
            this.label14.Location = new System.Drawing.Point(154, 6);
            this.label14.Size = new System.Drawing.Size(25, 20);
            this.label14.Name = "label14";
            this.label14.Text = "ID";
            // txtUVID2
            this.txtUVID2.Location = new System.Drawing.Point(185, 6);
            this.txtUVID2.Size = new System.Drawing.Size(45, 23);
            this.txtUVID2.Name = "txtUVID2";
            // label13
            this.label13.Location = new System.Drawing.Point(236, 6);
            this.label13.Size = new System.Drawing.Size(50, 20);
            this.label13.Name = "label13";
            this.label13.Text = "Remark";
            // txtUVRemark2
            this.txtUVRemark2.Location = new System.Drawing.Point(292, 6);
            this.txtUVRemark2.Size = new System.Drawing.Size(100, 23);
            this.txtUVRemark2.Name = "txtUVRemark2";
            // cbUV2
            this.cbUV2.Location = new System.Drawing.Point(398, 6);
            this.cbUV2.Size = new System.Drawing.Size(70, 23);
            this.cbUV2.Name = "cbUV2";
            this.cbUV2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // checkAuto2
            this.checkAuto2.Location = new System.Drawing.Point(474, 6);
            this.checkAuto2.Size = new System.Drawing.Size(75, 22);
            this.checkAuto2.Name = "checkAuto2";
            this.checkAuto2.Text = "Auto off";
            // txtUVAuto2
            this.txtUVAuto2.Location = new System.Drawing.Point(555, 6);
            this.txtUVAuto2.Size = new System.Drawing.Size(50, 23);
            this.txtUVAuto2.Name = "txtUVAuto2";
            // p8
            this.p8.Location = new System.Drawing.Point(8, 336);
            this.p8.Size = new System.Drawing.Size(615, 39);
            this.p8.Name = "p8";
            // CheckBoxLogic
            this.CheckBoxLogic.Location = new System.Drawing.Point(8, 6);
            this.CheckBoxLogic.Size = new System.Drawing.Size(140, 22);
            this.CheckBoxLogic.Name = "CheckBoxLogic";
            this.CheckBoxLogic.Text = "Logic";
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
            // lbTime1
            this.lbTime1.Location = new System.Drawing.Point(8, 426);
            this.lbTime1.Size = new System.Drawing.Size(80, 20);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Text = "True delay";
            // truetime
            this.truetime.Location = new System.Drawing.Point(94, 426);
            this.truetime.Size = new System.Drawing.Size(130, 25);
            this.truetime.Name = "truetime";
            // btnTure
            this.btnTure.Location = new System.Drawing.Point(230, 426);
            this.btnTure.Size = new System.Drawing.Size(100, 27);
            this.btnTure.Name = "btnTure";
            this.btnTure.Text = "True targets";
            // lbTime2
            this.lbTime2.Location = new System.Drawing.Point(8, 459);
            this.lbTime2.Size = new System.Drawing.Size(80, 20);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Text = "False delay";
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
            this.tvLogic.Size = new System.Drawing.Size(640, 496);
            this.tvLogic.Name = "tvLogic";
            this.tvLogic.AutoScroll = true;
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Logic";
            // ID
            this.ID.Name = "ID";
            this.ID.HeaderText = "No.";
            this.ID.Width = 50;
            // dataGridViewTextBoxColumn1
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.HeaderText = "Type";
            // dataGridViewCheckBoxColumn1
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Enable";
            // dataGridViewTextBoxColumn2
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.HeaderText = "Remark";
            // SecSubID
            this.SecSubID.Name = "SecSubID";
            this.SecSubID.HeaderText = "Subnet ID";
            // SecDevID
            this.SecDevID.Name = "SecDevID";
            this.SecDevID.HeaderText = "Device ID";
            // cl6
            this.cl6.Name = "cl6";
            this.cl6.HeaderText = "Area";
            // dgvSec
            this.dgvSec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSec.Size = new System.Drawing.Size(400, 200);
            this.dgvSec.Name = "dgvSec";
            this.dgvSec.AllowUserToAddRows = false;
            this.dgvSec.AllowUserToDeleteRows = false;
            this.dgvSec.RowHeadersVisible = false;
            this.dgvSec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSec.ReadOnly = true;
            // panel3
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Size = new System.Drawing.Size(300, 30);
            this.panel3.Name = "panel3";
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Security";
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
            this.sb0.Minimum = 0;
            this.sb0.Maximum = 100;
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
            this.chb1.Text = "Brightness";
            // sb1
            this.sb1.Location = new System.Drawing.Point(154, 76);
            this.sb1.Size = new System.Drawing.Size(170, 17);
            this.sb1.Name = "sb1";
            this.sb1.Minimum = 0;
            this.sb1.Maximum = 5000;
            this.sb1.LargeChange = 1;
            // lb1
            this.lb1.Location = new System.Drawing.Point(330, 76);
            this.lb1.Size = new System.Drawing.Size(80, 20);
            this.lb1.Name = "lb1";
            this.lb1.Text = "0Lux";
            // chb2
            this.chb2.Location = new System.Drawing.Point(8, 104);
            this.chb2.Size = new System.Drawing.Size(140, 22);
            this.chb2.Name = "chb2";
            this.chb2.Text = "Humidity";
            // sb2
            this.sb2.Location = new System.Drawing.Point(154, 104);
            this.sb2.Size = new System.Drawing.Size(170, 17);
            this.sb2.Name = "sb2";
            this.sb2.Minimum = 0;
            this.sb2.Maximum = 100;
            this.sb2.LargeChange = 1;
            // lb2
            this.lb2.Location = new System.Drawing.Point(330, 104);
            this.lb2.Size = new System.Drawing.Size(80, 20);
            this.lb2.Name = "lb2";
            this.lb2.Text = "0%RH";
            // chb3
            this.chb3.Location = new System.Drawing.Point(8, 132);
            this.chb3.Size = new System.Drawing.Size(140, 22);
            this.chb3.Name = "chb3";
            this.chb3.Text = "Microwave";
            // sb3
            this.sb3.Location = new System.Drawing.Point(154, 132);
            this.sb3.Size = new System.Drawing.Size(170, 17);
            this.sb3.Name = "sb3";
            this.sb3.Minimum = 0;
            this.sb3.Maximum = 1;
            this.sb3.LargeChange = 1;
            // lb3
            this.lb3.Location = new System.Drawing.Point(330, 132);
            this.lb3.Size = new System.Drawing.Size(120, 20);
            this.lb3.Name = "lb3";
            this.lb3.Text = "";
            // btn1
            this.btn1.Location = new System.Drawing.Point(8, 160);
            this.btn1.Size = new System.Drawing.Size(100, 27);
            this.btn1.Name = "btn1";
            this.btn1.Text = "Simulate";
            this.btn1.Tag = "1";
            // btn2
            this.btn2.Location = new System.Drawing.Point(114, 160);
            this.btn2.Size = new System.Drawing.Size(100, 27);
            this.btn2.Name = "btn2";
            this.btn2.Text = "Stop";
            this.btn2.Tag = "2";
            // groupBox8
            this.groupBox8.Location = new System.Drawing.Point(8, 6);
            this.groupBox8.Size = new System.Drawing.Size(460, 197);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Text = "Simulation";
            // tabPage6
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Simulation";
            // dataGridViewTextBoxColumn3
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.HeaderText = "No.";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 50;
            // dataGridViewCheckBoxColumn2
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.HeaderText = "Enable";
            // dataGridViewTextBoxColumn5
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.HeaderText = "ON voltage";
            // dataGridViewTextBoxColumn6
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.HeaderText = "OFF voltage";
            // dataGridViewTextBoxColumn7
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.HeaderText = "Read ON";
            // dataGridViewTextBoxColumn8
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.HeaderText = "Read OFF";
            // Column1
            this.Column1.Name = "Column1";
            this.Column1.HeaderText = "Targets";
            // dgvAlarm
            this.dgvAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAlarm.Size = new System.Drawing.Size(400, 200);
            this.dgvAlarm.Name = "dgvAlarm";
            this.dgvAlarm.AllowUserToAddRows = false;
            this.dgvAlarm.AllowUserToDeleteRows = false;
            this.dgvAlarm.RowHeadersVisible = false;
            this.dgvAlarm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // groupBox1
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Size = new System.Drawing.Size(300, 100);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "Tamper";
            // panel7
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Size = new System.Drawing.Size(300, 30);
            this.panel7.Name = "panel7";
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Dry contact tamper";
            // tab12in1
            this.tab12in1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab12in1.Size = new System.Drawing.Size(120, 23);
            this.tab12in1.Name = "tab12in1";
            this.tab12in1.ContextMenuStrip = this.cmNew;
            // lbStatus1
            this.lbStatus1.Location = new System.Drawing.Point(8, 22);
            this.lbStatus1.Size = new System.Drawing.Size(90, 20);
            this.lbStatus1.Name = "lbStatus1";
            this.lbStatus1.Text = "Temperature";
            // lbStatusValue1
            this.lbStatusValue1.Location = new System.Drawing.Point(104, 22);
            this.lbStatusValue1.Size = new System.Drawing.Size(120, 20);
            this.lbStatusValue1.Name = "lbStatusValue1";
            this.lbStatusValue1.Text = "";
            // lbStatus2
            this.lbStatus2.Location = new System.Drawing.Point(8, 48);
            this.lbStatus2.Size = new System.Drawing.Size(90, 20);
            this.lbStatus2.Name = "lbStatus2";
            this.lbStatus2.Text = "Brightness";
            // lbStatusValue2
            this.lbStatusValue2.Location = new System.Drawing.Point(104, 48);
            this.lbStatusValue2.Size = new System.Drawing.Size(120, 20);
            this.lbStatusValue2.Name = "lbStatusValue2";
            this.lbStatusValue2.Text = "";
            // lbStatus3
            this.lbStatus3.Location = new System.Drawing.Point(8, 74);
            this.lbStatus3.Size = new System.Drawing.Size(90, 20);
            this.lbStatus3.Name = "lbStatus3";
            this.lbStatus3.Text = "Humidity";
            // lbStatusValue3
            this.lbStatusValue3.Location = new System.Drawing.Point(104, 74);
            this.lbStatusValue3.Size = new System.Drawing.Size(120, 20);
            this.lbStatusValue3.Name = "lbStatusValue3";
            this.lbStatusValue3.Text = "";
            // lbStatus4
            this.lbStatus4.Location = new System.Drawing.Point(8, 100);
            this.lbStatus4.Size = new System.Drawing.Size(90, 20);
            this.lbStatus4.Name = "lbStatus4";
            this.lbStatus4.Text = "Microwave";
            // lbStatusValue4
            this.lbStatusValue4.Location = new System.Drawing.Point(104, 100);
            this.lbStatusValue4.Size = new System.Drawing.Size(120, 20);
            this.lbStatusValue4.Name = "lbStatusValue4";
            this.lbStatusValue4.Text = "";
            // lbStatus5
            this.lbStatus5.Location = new System.Drawing.Point(8, 126);
            this.lbStatus5.Size = new System.Drawing.Size(90, 20);
            this.lbStatus5.Name = "lbStatus5";
            this.lbStatus5.Text = "Dry contact 1";
            // lbStatusValue5
            this.lbStatusValue5.Location = new System.Drawing.Point(104, 126);
            this.lbStatusValue5.Size = new System.Drawing.Size(120, 20);
            this.lbStatusValue5.Name = "lbStatusValue5";
            this.lbStatusValue5.Text = "";
            // lbStatus6
            this.lbStatus6.Location = new System.Drawing.Point(8, 152);
            this.lbStatus6.Size = new System.Drawing.Size(90, 20);
            this.lbStatus6.Name = "lbStatus6";
            this.lbStatus6.Text = "Dry contact 2";
            // lbStatusValue6
            this.lbStatusValue6.Location = new System.Drawing.Point(104, 152);
            this.lbStatusValue6.Size = new System.Drawing.Size(120, 20);
            this.lbStatusValue6.Name = "lbStatusValue6";
            this.lbStatusValue6.Text = "";
            // btnRefStatus
            this.btnRefStatus.Location = new System.Drawing.Point(8, 178);
            this.btnRefStatus.Size = new System.Drawing.Size(100, 27);
            this.btnRefStatus.Name = "btnRefStatus";
            this.btnRefStatus.Text = "Refresh";
            // chbUpdata
            this.chbUpdata.Location = new System.Drawing.Point(8, 211);
            this.chbUpdata.Size = new System.Drawing.Size(140, 22);
            this.chbUpdata.Name = "chbUpdata";
            this.chbUpdata.Text = "Auto refresh";
            // grpStatus
            this.grpStatus.Location = new System.Drawing.Point(8, 6);
            this.grpStatus.Size = new System.Drawing.Size(234, 243);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Text = "Status";
            // panel1
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(250, 259);
            this.panel1.Name = "panel1";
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
            // panel14
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(0, 0);
            this.panel14.Size = new System.Drawing.Size(800, 36);
            this.panel14.Name = "panel14";
            // toolStripStatusLabel1
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "Device:";
            // tsl2
            this.tsl2.Name = "tsl2";
            // tsl31
            this.tsl31.Name = "tsl31";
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
            this.groupBox3.Controls.Add(this.checklistLED);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.groupBox4.Controls.Add(this.checklistSensor);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.groupBox5.Controls.Add(this.lbTempCompen);
            this.groupBox5.Controls.Add(this.sbS1);
            this.groupBox5.Controls.Add(this.lbS1);
            this.groupBox5.Controls.Add(this.lbBrightnessCompen);
            this.groupBox5.Controls.Add(this.sbS2);
            this.groupBox5.Controls.Add(this.lbS2);
            this.groupBox5.Controls.Add(this.lbHumidityCompen);
            this.groupBox5.Controls.Add(this.sbS3);
            this.groupBox5.Controls.Add(this.lbS3);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.sbS4);
            this.groupBox6.Controls.Add(this.lbS4);
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.grpTemperatureBroad);
            this.tab12in1.Controls.Add(this.tabPage1);
            this.dgvLogic.Columns.Add(this.clL1);
            this.dgvLogic.Columns.Add(this.clL2);
            this.dgvLogic.Columns.Add(this.clL3);
            this.dgvLogic.Columns.Add(this.clL4);
            this.panel5.Controls.Add(this.dgvLogic);
            this.pnlDelay.Controls.Add(this.lbDelay);
            this.pnlDelay.Controls.Add(this.txtDelay);
            this.panel5.Controls.Add(this.pnlDelay);
            this.tabPage4.Controls.Add(this.panel5);
            this.gbLogicRelation.Controls.Add(this.rbOr);
            this.gbLogicRelation.Controls.Add(this.rbAnd);
            this.tvLogic.Controls.Add(this.gbLogicRelation);
            this.p1.Controls.Add(this.chbTemp);
            this.p1.Controls.Add(this.cbTemp1);
            this.p1.Controls.Add(this.label21);
            this.p1.Controls.Add(this.cbTemp2);
            this.tvLogic.Controls.Add(this.p1);
            this.p2.Controls.Add(this.checkboxBright);
            this.p2.Controls.Add(this.NumBr1);
            this.p2.Controls.Add(this.label17);
            this.p2.Controls.Add(this.NumBr2);
            this.tvLogic.Controls.Add(this.p2);
            this.p3.Controls.Add(this.chbHumidity);
            this.p3.Controls.Add(this.numHumidity1);
            this.p3.Controls.Add(this.label1);
            this.p3.Controls.Add(this.numHumidity2);
            this.tvLogic.Controls.Add(this.p3);
            this.p5.Controls.Add(this.chbWave);
            this.p5.Controls.Add(this.cbWave);
            this.tvLogic.Controls.Add(this.p5);
            this.p6.Controls.Add(this.chbDry1);
            this.p6.Controls.Add(this.cbDry1);
            this.p6.Controls.Add(this.chbDry2);
            this.p6.Controls.Add(this.cbDry2);
            this.tvLogic.Controls.Add(this.p6);
            this.p7.Controls.Add(this.checkboxUV1);
            this.p7.Controls.Add(this.label12);
            this.p7.Controls.Add(this.txtUVID1);
            this.p7.Controls.Add(this.label11);
            this.p7.Controls.Add(this.txtUVRemark1);
            this.p7.Controls.Add(this.cbUV1);
            this.p7.Controls.Add(this.checkAuto1);
            this.p7.Controls.Add(this.txtUVAuto1);
            this.tvLogic.Controls.Add(this.p7);
            this.p8.Controls.Add(this.checkboxUV2);
            this.p8.Controls.Add(this.label14);
            this.p8.Controls.Add(this.txtUVID2);
            this.p8.Controls.Add(this.label13);
            this.p8.Controls.Add(this.txtUVRemark2);
            this.p8.Controls.Add(this.cbUV2);
            this.p8.Controls.Add(this.checkAuto2);
            this.p8.Controls.Add(this.txtUVAuto2);
            this.tvLogic.Controls.Add(this.p8);
            this.p9.Controls.Add(this.CheckBoxLogic);
            this.p9.Controls.Add(this.lbLogicNum);
            this.p9.Controls.Add(this.cbLogicNum);
            this.p9.Controls.Add(this.lbLogicStatus);
            this.p9.Controls.Add(this.cbLogicStatu);
            this.tvLogic.Controls.Add(this.p9);
            this.tvLogic.Controls.Add(this.lbTime1);
            this.tvLogic.Controls.Add(this.truetime);
            this.tvLogic.Controls.Add(this.btnTure);
            this.tvLogic.Controls.Add(this.lbTime2);
            this.tvLogic.Controls.Add(this.falsetime);
            this.tvLogic.Controls.Add(this.btnFalse);
            this.tabPage4.Controls.Add(this.tvLogic);
            this.tab12in1.Controls.Add(this.tabPage4);
            this.dgvSec.Columns.Add(this.ID);
            this.dgvSec.Columns.Add(this.dataGridViewTextBoxColumn1);
            this.dgvSec.Columns.Add(this.dataGridViewCheckBoxColumn1);
            this.dgvSec.Columns.Add(this.dataGridViewTextBoxColumn2);
            this.dgvSec.Columns.Add(this.SecSubID);
            this.dgvSec.Columns.Add(this.SecDevID);
            this.dgvSec.Columns.Add(this.cl6);
            this.panel3.Controls.Add(this.dgvSec);
            this.tabPage3.Controls.Add(this.panel3);
            this.tab12in1.Controls.Add(this.tabPage3);
            this.groupBox8.Controls.Add(this.lbState);
            this.groupBox8.Controls.Add(this.chb0);
            this.groupBox8.Controls.Add(this.sb0);
            this.groupBox8.Controls.Add(this.lb0);
            this.groupBox8.Controls.Add(this.chb1);
            this.groupBox8.Controls.Add(this.sb1);
            this.groupBox8.Controls.Add(this.lb1);
            this.groupBox8.Controls.Add(this.chb2);
            this.groupBox8.Controls.Add(this.sb2);
            this.groupBox8.Controls.Add(this.lb2);
            this.groupBox8.Controls.Add(this.chb3);
            this.groupBox8.Controls.Add(this.sb3);
            this.groupBox8.Controls.Add(this.lb3);
            this.groupBox8.Controls.Add(this.btn1);
            this.groupBox8.Controls.Add(this.btn2);
            this.tabPage6.Controls.Add(this.groupBox8);
            this.tab12in1.Controls.Add(this.tabPage6);
            this.dgvAlarm.Columns.Add(this.dataGridViewTextBoxColumn3);
            this.dgvAlarm.Columns.Add(this.dataGridViewCheckBoxColumn2);
            this.dgvAlarm.Columns.Add(this.dataGridViewTextBoxColumn5);
            this.dgvAlarm.Columns.Add(this.dataGridViewTextBoxColumn6);
            this.dgvAlarm.Columns.Add(this.dataGridViewTextBoxColumn7);
            this.dgvAlarm.Columns.Add(this.dataGridViewTextBoxColumn8);
            this.dgvAlarm.Columns.Add(this.Column1);
            this.groupBox1.Controls.Add(this.dgvAlarm);
            this.panel7.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.panel7);
            this.tab12in1.Controls.Add(this.tabPage2);
            this.Controls.Add(this.tab12in1);
            this.grpStatus.Controls.Add(this.lbStatus1);
            this.grpStatus.Controls.Add(this.lbStatusValue1);
            this.grpStatus.Controls.Add(this.lbStatus2);
            this.grpStatus.Controls.Add(this.lbStatusValue2);
            this.grpStatus.Controls.Add(this.lbStatus3);
            this.grpStatus.Controls.Add(this.lbStatusValue3);
            this.grpStatus.Controls.Add(this.lbStatus4);
            this.grpStatus.Controls.Add(this.lbStatusValue4);
            this.grpStatus.Controls.Add(this.lbStatus5);
            this.grpStatus.Controls.Add(this.lbStatusValue5);
            this.grpStatus.Controls.Add(this.lbStatus6);
            this.grpStatus.Controls.Add(this.lbStatusValue6);
            this.grpStatus.Controls.Add(this.btnRefStatus);
            this.grpStatus.Controls.Add(this.chbUpdata);
            this.panel1.Controls.Add(this.grpStatus);
            this.Controls.Add(this.panel1);
            this.panel14.Controls.Add(this.btnRef3);
            this.panel14.Controls.Add(this.btnSave3);
            this.panel14.Controls.Add(this.btnSaveAndClose3);
            this.Controls.Add(this.panel14);
            this.statusStrip1.Items.Add(this.toolStripStatusLabel1);
            this.statusStrip1.Items.Add(this.tsl2);
            this.statusStrip1.Items.Add(this.tsl31);
            this.statusStrip1.Items.Add(this.tsbar);
            this.statusStrip1.Items.Add(this.tsbl4);
            this.statusStrip1.Items.Add(this.sbarP2);
            this.statusStrip1.Items.Add(this.lblProgressValue);
            this.Controls.Add(this.statusStrip1);
            this.cmNew.Items.Add(this.tmRead);
            this.cmNew.Items.Add(this.toolStripSeparator9);
            this.Load += new System.EventHandler(this.frm12in1_Load);
            this.Shown += new System.EventHandler(this.frm12in1_Shown);
            this.tab12in1.SelectedIndexChanged += new System.EventHandler(this.tab12in1_SelectedIndexChanged);
            this.tmRead.Click += new System.EventHandler(this.tmRead_Click);
            this.sb0.ValueChanged += new System.EventHandler(this.sb0_ValueChanged);
            this.sb2.ValueChanged += new System.EventHandler(this.sb2_ValueChanged);
            this.timerSensor.Tick += new System.EventHandler(this.timerSensor_Tick);
            this.txtUVRemark1.Leave += new System.EventHandler(this.txtUVRemark1_Leave);
            this.rbOr.CheckedChanged += new System.EventHandler(this.rbOr_CheckedChanged);
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            this.sb1.ValueChanged += new System.EventHandler(this.sb1_ValueChanged);
            this.dgvLogic.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogic_CellClick);
            this.dgvLogic.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogic_CellValueChanged);
            this.dgvLogic.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLogic_CurrentCellDirtyStateChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm7in1_FormClosing);
            this.checklistLED.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checklistLED_ItemCheck);
            this.checklistSensor.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checklistSensor_ItemCheck);
            this.sbS1.ValueChanged += new System.EventHandler(this.sbS1_ValueChanged);
            this.sbS2.ValueChanged += new System.EventHandler(this.sbS2_ValueChanged);
            this.sbS3.ValueChanged += new System.EventHandler(this.sbS3_ValueChanged);
            this.sbS4.ValueChanged += new System.EventHandler(this.sbS4_ValueChanged);
            this.numHumidity1.ValueChanged += new System.EventHandler(this.numHumidity1_ValueChanged);
            this.cbWave.SelectedIndexChanged += new System.EventHandler(this.cbWave_SelectedIndexChanged);
            this.sb3.ValueChanged += new System.EventHandler(this.sb3_ValueChanged);
            this.dgvAlarm.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvAlarm_CurrentCellDirtyStateChanged);
            this.dgvAlarm.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlarm_CellValueChanged);
            this.dgvAlarm.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAlarm_CellContentClick);
            this.btnTure.Click += new System.EventHandler(this.btnTure_Click_1);
            this.btnFalse.Click += new System.EventHandler(this.btnFalse_Click);
            this.btnRefStatus.Click += new System.EventHandler(this.btnRefStatus_Click);
            this.chbUpdata.CheckedChanged += new System.EventHandler(this.chbUpdata_CheckedChanged);
            this.btnSave3.Click += new System.EventHandler(this.btnSave3_Click);
            this.btnSaveAndClose3.Click += new System.EventHandler(this.btnSaveAndClose3_Click);
            this.txtDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFrm_KeyPress);
            this.txtUVID1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFrm_KeyPress);
            this.txtUVID2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFrm_KeyPress);
            this.txtUVAuto1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFrm_KeyPress);
            this.txtUVAuto2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFrm_KeyPress);
            this.numHumidity2.ValueChanged += new System.EventHandler(this.numHumidity1_ValueChanged);
            this.btn2.Click += new System.EventHandler(this.btn1_Click);
            this.rbAnd.CheckedChanged += new System.EventHandler(this.rbOr_CheckedChanged);
            this.btnRef3.Click += new System.EventHandler(this.tmRead_Click);
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmMSOUT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tab12in1.ResumeLayout(false);
            this.tab12in1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.grpTemperatureBroad.ResumeLayout(false);
            this.grpTemperatureBroad.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).EndInit();
            this.pnlDelay.ResumeLayout(false);
            this.pnlDelay.PerformLayout();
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
            this.p3.ResumeLayout(false);
            this.p3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHumidity2)).EndInit();
            this.p5.ResumeLayout(false);
            this.p5.PerformLayout();
            this.p6.ResumeLayout(false);
            this.p6.PerformLayout();
            this.p7.ResumeLayout(false);
            this.p7.PerformLayout();
            this.p8.ResumeLayout(false);
            this.p8.PerformLayout();
            this.p9.ResumeLayout(false);
            this.p9.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSec)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAlarm)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmNew.ResumeLayout(false);
            this.cmNew.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
