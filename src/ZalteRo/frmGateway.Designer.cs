using ZalteRo.Properties;

namespace ZalteRo
{
    public partial class frmGateway
    {
#if DUPLICATE_OF_FRMGATEWAY_CS // these fields and Dispose are declared in frmGateway.cs and frmGateway.LogicItems.cs
        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl31;
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Panel panel15;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endif

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGateway));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl31 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbarP2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel20 = new System.Windows.Forms.Panel();
            this.pnlConn = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel29 = new System.Windows.Forms.Panel();
            this.grpDriver = new System.Windows.Forms.GroupBox();
            this.grpJW = new System.Windows.Forms.GroupBox();
            this.txtWD = new System.Windows.Forms.TextBox();
            this.txtJD = new System.Windows.Forms.TextBox();
            this.lbWD = new System.Windows.Forms.Label();
            this.lbJD = new System.Windows.Forms.Label();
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
            this.lbTime = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.pnlNet = new System.Windows.Forms.Panel();
            this.GbRf = new System.Windows.Forms.GroupBox();
            this.btnEnterMode = new System.Windows.Forms.Button();
            this.btnSetupMode = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.lbRfState = new System.Windows.Forms.Label();
            this.lbState1 = new System.Windows.Forms.Label();
            this.cboAES = new System.Windows.Forms.ComboBox();
            this.lbASE = new System.Windows.Forms.Label();
            this.cboChn = new System.Windows.Forms.ComboBox();
            this.tbPSK = new System.Windows.Forms.TextBox();
            this.lbPSK = new System.Windows.Forms.Label();
            this.lbChn = new System.Windows.Forms.Label();
            this.cboCF = new System.Windows.Forms.ComboBox();
            this.lbCF = new System.Windows.Forms.Label();
            this.tbSSID = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grpDeviceInfo = new System.Windows.Forms.GroupBox();
            this.pnlProperties = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.dgOnline = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDel = new System.Windows.Forms.ToolStripMenuItem();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlDriver = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnlScene = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btnUnpinless = new System.Windows.Forms.Button();
            this.btnAddDeviceToScene = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.dgvScenes = new System.Windows.Forms.DataGridView();
            this.clSceneList0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clSceneList1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSceneList2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSceneList3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDelScene = new System.Windows.Forms.ToolStripMenuItem();
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnAddScene = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnAddZone = new System.Windows.Forms.Button();
            this.cbZone = new System.Windows.Forms.ComboBox();
            this.lbChooseZone = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel24 = new System.Windows.Forms.Panel();
            this.pnlDiagram = new System.Windows.Forms.Panel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.pnlLogicInfo2 = new System.Windows.Forms.Panel();
            this.pnlLogicInfo3 = new System.Windows.Forms.Panel();
            this.pnlInputAndRelaytion = new System.Windows.Forms.Panel();
            this.pnlLogicInfo = new System.Windows.Forms.Panel();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.grpInput = new System.Windows.Forms.GroupBox();
            this.pnlInput2 = new System.Windows.Forms.Panel();
            this.pnlInput1 = new System.Windows.Forms.Panel();
            this.btnAddnewInput = new System.Windows.Forms.Button();
            this.panel26 = new System.Windows.Forms.Panel();
            this.UserTime1 = new ZalteRo.UserTime1();
            this.lbLogicDelay = new System.Windows.Forms.Label();
            this.rbL3 = new System.Windows.Forms.RadioButton();
            this.rbL2 = new System.Windows.Forms.RadioButton();
            this.rbL1 = new System.Windows.Forms.RadioButton();
            this.lbLogic1 = new System.Windows.Forms.Label();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.pnlOutput = new System.Windows.Forms.Panel();
            this.pnlOutput2 = new System.Windows.Forms.Panel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.pnlOutInfo2 = new System.Windows.Forms.Panel();
            this.pnlOutpuInfo4 = new System.Windows.Forms.Panel();
            this.pnlOutputInfo3 = new System.Windows.Forms.Panel();
            this.btnAddNewOutput = new System.Windows.Forms.Button();
            this.pnlOutputInfo1 = new System.Windows.Forms.Panel();
            this.tsOutput = new System.Windows.Forms.ToolStrip();
            this.tsbOutput = new System.Windows.Forms.ToolStripButton();
            this.panel25 = new System.Windows.Forms.Panel();
            this.pnlLogicInfo1 = new System.Windows.Forms.Panel();
            this.pnlTime1 = new System.Windows.Forms.Panel();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.pnlTime3 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.lbHint2 = new System.Windows.Forms.Label();
            this.numSun2 = new System.Windows.Forms.NumericUpDown();
            this.lbHint = new System.Windows.Forms.Label();
            this.numSun1 = new System.Windows.Forms.NumericUpDown();
            this.lb1 = new System.Windows.Forms.Label();
            this.cbSunrise = new System.Windows.Forms.ComboBox();
            this.lbSun = new System.Windows.Forms.Label();
            this.chbTriggle = new System.Windows.Forms.CheckBox();
            this.grpRepeat = new System.Windows.Forms.Panel();
            this.chbTime = new System.Windows.Forms.CheckBox();
            this.pnlTime4 = new System.Windows.Forms.Panel();
            this.pnlTime6 = new System.Windows.Forms.Panel();
            this.pnlTime5 = new System.Windows.Forms.Panel();
            this.btnAddTime = new System.Windows.Forms.Button();
            this.lbTimeList = new System.Windows.Forms.Label();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlLogicLeft = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.dgvLogic = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDelLogic = new System.Windows.Forms.ToolStripMenuItem();
            this.panel22 = new System.Windows.Forms.Panel();
            this.btnAddLogic = new System.Windows.Forms.Button();
            this.panel21 = new System.Windows.Forms.Panel();
            this.btnLogic2 = new System.Windows.Forms.Button();
            this.btnLogic1 = new System.Windows.Forms.Button();
            this.p1 = new System.Windows.Forms.Panel();
            this.btnUpdateDriver = new System.Windows.Forms.Button();
            this.btnRestar = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.cms4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDelInput = new System.Windows.Forms.ToolStripMenuItem();
            this.cms5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDelOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.cms6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDeleteOutputGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.cms7 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmDeleteTime = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel19.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel29.SuspendLayout();
            this.grpJW.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).BeginInit();
            this.panel16.SuspendLayout();
            this.GbRf.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grpDeviceInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).BeginInit();
            this.cms.SuspendLayout();
            this.panel17.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).BeginInit();
            this.cms2.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel24.SuspendLayout();
            this.pnlList.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlLogicInfo2.SuspendLayout();
            this.pnlLogicInfo3.SuspendLayout();
            this.pnlInputAndRelaytion.SuspendLayout();
            this.pnlLogicInfo.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.grpInput.SuspendLayout();
            this.pnlInput1.SuspendLayout();
            this.panel26.SuspendLayout();
            this.pnlOutput.SuspendLayout();
            this.pnlOutput2.SuspendLayout();
            this.panel28.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.pnlOutInfo2.SuspendLayout();
            this.pnlOutputInfo3.SuspendLayout();
            this.pnlOutputInfo1.SuspendLayout();
            this.tsOutput.SuspendLayout();
            this.pnlLogicInfo1.SuspendLayout();
            this.pnlTime1.SuspendLayout();
            this.grpTime.SuspendLayout();
            this.pnlTime3.SuspendLayout();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSun2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSun1)).BeginInit();
            this.pnlTime4.SuspendLayout();
            this.pnlTime5.SuspendLayout();
            this.pnlLogicLeft.SuspendLayout();
            this.panel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).BeginInit();
            this.cms3.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel21.SuspendLayout();
            this.p1.SuspendLayout();
            this.panel14.SuspendLayout();
            this.cms4.SuspendLayout();
            this.cms5.SuspendLayout();
            this.cms6.SuspendLayout();
            this.cms7.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsl2,
            this.tsl31,
            this.sbarP2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1220, 26);
            this.statusStrip1.TabIndex = 81;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Calibri", 10F);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(150, 21);
            this.toolStripStatusLabel1.Text = "Device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 21);
            this.tsl2.Text = "|";
            // 
            // tsl31
            // 
            this.tsl31.AutoSize = false;
            this.tsl31.Name = "tsl31";
            this.tsl31.Size = new System.Drawing.Size(300, 21);
            // 
            // sbarP2
            // 
            this.sbarP2.Name = "sbarP2";
            this.sbarP2.Size = new System.Drawing.Size(0, 21);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.pnlControl);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(1220, 720);
            this.pnlInfo.TabIndex = 82;
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.panel15);
            this.pnlControl.Controls.Add(this.panel14);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(0, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(1220, 720);
            this.pnlControl.TabIndex = 16;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.panel19);
            this.panel15.Controls.Add(this.p1);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(1220, 694);
            this.panel15.TabIndex = 2;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.tabControl1);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(1220, 663);
            this.panel19.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1220, 663);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.panel20);
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.panel16);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1212, 635);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "Basic Setup";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.pnlConn);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Location = new System.Drawing.Point(567, 3);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(642, 629);
            this.panel20.TabIndex = 80;
            // 
            // pnlConn
            // 
            this.pnlConn.BackColor = System.Drawing.Color.White;
            this.pnlConn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConn.Location = new System.Drawing.Point(0, 0);
            this.pnlConn.Name = "pnlConn";
            this.pnlConn.Size = new System.Drawing.Size(642, 629);
            this.pnlConn.TabIndex = 78;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel29);
            this.panel2.Controls.Add(this.grpJW);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(299, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(268, 629);
            this.panel2.TabIndex = 79;
            // 
            // panel29
            // 
            this.panel29.Controls.Add(this.grpDriver);
            this.panel29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel29.Location = new System.Drawing.Point(0, 211);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(268, 418);
            this.panel29.TabIndex = 4;
            // 
            // grpDriver
            // 
            this.grpDriver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDriver.Location = new System.Drawing.Point(0, 0);
            this.grpDriver.Name = "grpDriver";
            this.grpDriver.Size = new System.Drawing.Size(268, 418);
            this.grpDriver.TabIndex = 2;
            this.grpDriver.TabStop = false;
            this.grpDriver.Text = "Enable driver";
            // 
            // grpJW
            // 
            this.grpJW.Controls.Add(this.txtWD);
            this.grpJW.Controls.Add(this.txtJD);
            this.grpJW.Controls.Add(this.lbWD);
            this.grpJW.Controls.Add(this.lbJD);
            this.grpJW.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpJW.Location = new System.Drawing.Point(0, 128);
            this.grpJW.Name = "grpJW";
            this.grpJW.Size = new System.Drawing.Size(268, 83);
            this.grpJW.TabIndex = 3;
            this.grpJW.TabStop = false;
            this.grpJW.Text = "Longitude/Latitude";
            // 
            // txtWD
            // 
            this.txtWD.Location = new System.Drawing.Point(92, 51);
            this.txtWD.Name = "txtWD";
            this.txtWD.Size = new System.Drawing.Size(100, 24);
            this.txtWD.TabIndex = 3;
            this.txtWD.Text = "0.0";
            // 
            // txtJD
            // 
            this.txtJD.Location = new System.Drawing.Point(92, 23);
            this.txtJD.Name = "txtJD";
            this.txtJD.Size = new System.Drawing.Size(100, 24);
            this.txtJD.TabIndex = 2;
            this.txtJD.Text = "0.0";
            this.txtJD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtJD_KeyPress);
            // 
            // lbWD
            // 
            this.lbWD.AutoSize = true;
            this.lbWD.Location = new System.Drawing.Point(6, 54);
            this.lbWD.Name = "lbWD";
            this.lbWD.Size = new System.Drawing.Size(59, 17);
            this.lbWD.TabIndex = 1;
            this.lbWD.Text = "Latitude:";
            // 
            // lbJD
            // 
            this.lbJD.AutoSize = true;
            this.lbJD.Location = new System.Drawing.Point(6, 26);
            this.lbJD.Name = "lbJD";
            this.lbJD.Size = new System.Drawing.Size(68, 17);
            this.lbJD.TabIndex = 0;
            this.lbJD.Text = "Longitude:";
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
            this.groupBox1.Controls.Add(this.lbTime);
            this.groupBox1.Controls.Add(this.lbDate);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 128);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Date setting for timer";
            // 
            // btnSaveSysTime
            // 
            this.btnSaveSysTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnSaveSysTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveSysTime.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveSysTime.Location = new System.Drawing.Point(180, 89);
            this.btnSaveSysTime.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveSysTime.Name = "btnSaveSysTime";
            this.btnSaveSysTime.Size = new System.Drawing.Size(81, 27);
            this.btnSaveSysTime.TabIndex = 114;
            this.btnSaveSysTime.Text = "Save";
            this.btnSaveSysTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveSysTime.UseVisualStyleBackColor = false;
            this.btnSaveSysTime.Click += new System.EventHandler(this.btnSaveSysTime_Click);
            // 
            // btnReadSysTime
            // 
            this.btnReadSysTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnReadSysTime.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnReadSysTime.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnReadSysTime.Location = new System.Drawing.Point(92, 89);
            this.btnReadSysTime.Margin = new System.Windows.Forms.Padding(4);
            this.btnReadSysTime.Name = "btnReadSysTime";
            this.btnReadSysTime.Size = new System.Drawing.Size(80, 27);
            this.btnReadSysTime.TabIndex = 113;
            this.btnReadSysTime.Text = "Read";
            this.btnReadSysTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReadSysTime.UseVisualStyleBackColor = false;
            this.btnReadSysTime.Click += new System.EventHandler(this.btnReadSysTime_Click);
            // 
            // DatePicker
            // 
            this.DatePicker.CustomFormat = "";
            this.DatePicker.Location = new System.Drawing.Point(52, 24);
            this.DatePicker.Name = "DatePicker";
            this.DatePicker.Size = new System.Drawing.Size(198, 24);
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
            this.numTime3.Location = new System.Drawing.Point(200, 57);
            this.numTime3.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTime3.Name = "numTime3";
            this.numTime3.Size = new System.Drawing.Size(50, 24);
            this.numTime3.TabIndex = 10;
            this.numTime3.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            this.numTime3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogicDelay_KeyPress);
            // 
            // lbTime2
            // 
            this.lbTime2.AutoSize = true;
            this.lbTime2.Location = new System.Drawing.Point(182, 61);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Size = new System.Drawing.Size(12, 17);
            this.lbTime2.TabIndex = 9;
            this.lbTime2.Text = ":";
            // 
            // numTime2
            // 
            this.numTime2.Location = new System.Drawing.Point(126, 57);
            this.numTime2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numTime2.Name = "numTime2";
            this.numTime2.Size = new System.Drawing.Size(50, 24);
            this.numTime2.TabIndex = 8;
            this.numTime2.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            this.numTime2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogicDelay_KeyPress);
            // 
            // lbTime1
            // 
            this.lbTime1.AutoSize = true;
            this.lbTime1.Location = new System.Drawing.Point(108, 61);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new System.Drawing.Size(12, 17);
            this.lbTime1.TabIndex = 7;
            this.lbTime1.Text = ":";
            // 
            // numTime1
            // 
            this.numTime1.Location = new System.Drawing.Point(52, 57);
            this.numTime1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numTime1.Name = "numTime1";
            this.numTime1.Size = new System.Drawing.Size(50, 24);
            this.numTime1.TabIndex = 6;
            this.numTime1.ValueChanged += new System.EventHandler(this.numTime1_ValueChanged);
            this.numTime1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogicDelay_KeyPress);
            // 
            // btnPC
            // 
            this.btnPC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnPC.Location = new System.Drawing.Point(6, 89);
            this.btnPC.Name = "btnPC";
            this.btnPC.Size = new System.Drawing.Size(79, 27);
            this.btnPC.TabIndex = 3;
            this.btnPC.Text = "PC Time";
            this.btnPC.UseVisualStyleBackColor = false;
            this.btnPC.Click += new System.EventHandler(this.btnPC_Click);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new System.Drawing.Point(6, 61);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(40, 17);
            this.lbTime.TabIndex = 1;
            this.lbTime.Text = "Time:";
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.Location = new System.Drawing.Point(6, 27);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(40, 17);
            this.lbDate.TabIndex = 0;
            this.lbDate.Text = "Date:";
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Transparent;
            this.panel16.Controls.Add(this.pnlNet);
            this.panel16.Controls.Add(this.GbRf);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel16.Location = new System.Drawing.Point(3, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(296, 629);
            this.panel16.TabIndex = 77;
            // 
            // pnlNet
            // 
            this.pnlNet.BackColor = System.Drawing.Color.White;
            this.pnlNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNet.Location = new System.Drawing.Point(0, 0);
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.Size = new System.Drawing.Size(296, 416);
            this.pnlNet.TabIndex = 6;
            // 
            // GbRf
            // 
            this.GbRf.BackColor = System.Drawing.Color.White;
            this.GbRf.Controls.Add(this.btnEnterMode);
            this.GbRf.Controls.Add(this.btnSetupMode);
            this.GbRf.Controls.Add(this.btnRead);
            this.GbRf.Controls.Add(this.btnModify);
            this.GbRf.Controls.Add(this.lbRfState);
            this.GbRf.Controls.Add(this.lbState1);
            this.GbRf.Controls.Add(this.cboAES);
            this.GbRf.Controls.Add(this.lbASE);
            this.GbRf.Controls.Add(this.cboChn);
            this.GbRf.Controls.Add(this.tbPSK);
            this.GbRf.Controls.Add(this.lbPSK);
            this.GbRf.Controls.Add(this.lbChn);
            this.GbRf.Controls.Add(this.cboCF);
            this.GbRf.Controls.Add(this.lbCF);
            this.GbRf.Controls.Add(this.tbSSID);
            this.GbRf.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GbRf.Location = new System.Drawing.Point(0, 416);
            this.GbRf.Name = "GbRf";
            this.GbRf.Size = new System.Drawing.Size(296, 213);
            this.GbRf.TabIndex = 5;
            this.GbRf.TabStop = false;
            this.GbRf.Text = "Wireless parameter";
            // 
            // btnEnterMode
            // 
            this.btnEnterMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnEnterMode.Location = new System.Drawing.Point(5, 185);
            this.btnEnterMode.Name = "btnEnterMode";
            this.btnEnterMode.Size = new System.Drawing.Size(153, 25);
            this.btnEnterMode.TabIndex = 129;
            this.btnEnterMode.Tag = "0";
            this.btnEnterMode.Text = "Enter public channel";
            this.btnEnterMode.UseVisualStyleBackColor = false;
            this.btnEnterMode.Click += new System.EventHandler(this.btnEnterMode_Click);
            // 
            // btnSetupMode
            // 
            this.btnSetupMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnSetupMode.Location = new System.Drawing.Point(5, 157);
            this.btnSetupMode.Name = "btnSetupMode";
            this.btnSetupMode.Size = new System.Drawing.Size(153, 24);
            this.btnSetupMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetupMode.TabIndex = 128;
            this.btnSetupMode.Tag = "0";
            this.btnSetupMode.Text = "Start setup";
            this.btnSetupMode.UseVisualStyleBackColor = false;
            this.btnSetupMode.Click += new System.EventHandler(this.btnSetupMode_Click);
            // 
            // btnRead
            // 
            this.btnRead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnRead.Image = ((System.Drawing.Image)(resources.GetObject("btnRead.Image")));
            this.btnRead.Location = new System.Drawing.Point(204, 157);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(70, 24);
            this.btnRead.TabIndex = 127;
            this.btnRead.Text = "Read";
            this.btnRead.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRead.UseVisualStyleBackColor = false;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnModify.Image = ((System.Drawing.Image)(resources.GetObject("btnModify.Image")));
            this.btnModify.Location = new System.Drawing.Point(204, 185);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(70, 24);
            this.btnModify.TabIndex = 126;
            this.btnModify.Text = "Save";
            this.btnModify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // lbRfState
            // 
            this.lbRfState.Location = new System.Drawing.Point(92, 130);
            this.lbRfState.Name = "lbRfState";
            this.lbRfState.Size = new System.Drawing.Size(148, 27);
            this.lbRfState.TabIndex = 124;
            this.lbRfState.Text = "Normal Status";
            this.lbRfState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbState1
            // 
            this.lbState1.AutoSize = true;
            this.lbState1.Location = new System.Drawing.Point(12, 136);
            this.lbState1.Name = "lbState1";
            this.lbState1.Size = new System.Drawing.Size(47, 17);
            this.lbState1.TabIndex = 123;
            this.lbState1.Text = "Status:";
            // 
            // cboAES
            // 
            this.cboAES.Enabled = false;
            this.cboAES.FormattingEnabled = true;
            this.cboAES.Items.AddRange(new object[] {
            "AES"});
            this.cboAES.Location = new System.Drawing.Point(92, 75);
            this.cboAES.Name = "cboAES";
            this.cboAES.Size = new System.Drawing.Size(148, 23);
            this.cboAES.TabIndex = 122;
            this.cboAES.Text = "AES-128";
            // 
            // lbASE
            // 
            this.lbASE.AutoSize = true;
            this.lbASE.Location = new System.Drawing.Point(11, 78);
            this.lbASE.Name = "lbASE";
            this.lbASE.Size = new System.Drawing.Size(72, 17);
            this.lbASE.TabIndex = 121;
            this.lbASE.Text = "Encryption:";
            // 
            // cboChn
            // 
            this.cboChn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboChn.FormattingEnabled = true;
            this.cboChn.Location = new System.Drawing.Point(92, 47);
            this.cboChn.Name = "cboChn";
            this.cboChn.Size = new System.Drawing.Size(148, 23);
            this.cboChn.TabIndex = 120;
            this.cboChn.SelectedIndexChanged += new System.EventHandler(this.cboChn_SelectedIndexChanged);
            // 
            // tbPSK
            // 
            this.tbPSK.Location = new System.Drawing.Point(92, 103);
            this.tbPSK.MaxLength = 16;
            this.tbPSK.Name = "tbPSK";
            this.tbPSK.Size = new System.Drawing.Size(148, 24);
            this.tbPSK.TabIndex = 119;
            this.tbPSK.Tag = "2";
            this.tbPSK.TextChanged += new System.EventHandler(this.tbPSK_TextChanged);
            // 
            // lbPSK
            // 
            this.lbPSK.AutoSize = true;
            this.lbPSK.Location = new System.Drawing.Point(11, 111);
            this.lbPSK.Name = "lbPSK";
            this.lbPSK.Size = new System.Drawing.Size(65, 17);
            this.lbPSK.TabIndex = 118;
            this.lbPSK.Text = "Password:";
            // 
            // lbChn
            // 
            this.lbChn.AutoSize = true;
            this.lbChn.Location = new System.Drawing.Point(12, 50);
            this.lbChn.Name = "lbChn";
            this.lbChn.Size = new System.Drawing.Size(57, 17);
            this.lbChn.TabIndex = 116;
            this.lbChn.Text = "Channel:";
            // 
            // cboCF
            // 
            this.cboCF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCF.FormattingEnabled = true;
            this.cboCF.Items.AddRange(new object[] {
            "WPAN",
            "SRD",
            "ISM"});
            this.cboCF.Location = new System.Drawing.Point(92, 21);
            this.cboCF.Name = "cboCF";
            this.cboCF.Size = new System.Drawing.Size(148, 23);
            this.cboCF.TabIndex = 115;
            this.cboCF.SelectedIndexChanged += new System.EventHandler(this.cboCF_SelectedIndexChanged);
            // 
            // lbCF
            // 
            this.lbCF.AutoSize = true;
            this.lbCF.Location = new System.Drawing.Point(12, 24);
            this.lbCF.Name = "lbCF";
            this.lbCF.Size = new System.Drawing.Size(41, 17);
            this.lbCF.TabIndex = 114;
            this.lbCF.Text = "Band:";
            // 
            // tbSSID
            // 
            this.tbSSID.Location = new System.Drawing.Point(91, 21);
            this.tbSSID.MaxLength = 5;
            this.tbSSID.Name = "tbSSID";
            this.tbSSID.ReadOnly = true;
            this.tbSSID.Size = new System.Drawing.Size(149, 24);
            this.tbSSID.TabIndex = 117;
            this.tbSSID.Tag = "1";
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.panel4);
            this.tabPage1.Controls.Add(this.splitter1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1212, 635);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Device";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grpDeviceInfo);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(590, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(619, 629);
            this.panel4.TabIndex = 8;
            // 
            // grpDeviceInfo
            // 
            this.grpDeviceInfo.Controls.Add(this.pnlProperties);
            this.grpDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDeviceInfo.Location = new System.Drawing.Point(0, 0);
            this.grpDeviceInfo.Name = "grpDeviceInfo";
            this.grpDeviceInfo.Size = new System.Drawing.Size(619, 629);
            this.grpDeviceInfo.TabIndex = 0;
            this.grpDeviceInfo.TabStop = false;
            this.grpDeviceInfo.Text = "Current selected device information";
            // 
            // pnlProperties
            // 
            this.pnlProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProperties.Location = new System.Drawing.Point(3, 20);
            this.pnlProperties.Name = "pnlProperties";
            this.pnlProperties.Size = new System.Drawing.Size(613, 606);
            this.pnlProperties.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(587, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 629);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 629);
            this.panel1.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(584, 629);
            this.panel6.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.pnlDriver);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(584, 629);
            this.panel3.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel18);
            this.panel5.Controls.Add(this.panel17);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(200, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(384, 629);
            this.panel5.TabIndex = 52;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.dgOnline);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Location = new System.Drawing.Point(0, 31);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(384, 598);
            this.panel18.TabIndex = 52;
            // 
            // dgOnline
            // 
            this.dgOnline.AllowDrop = true;
            this.dgOnline.AllowUserToAddRows = false;
            this.dgOnline.AllowUserToDeleteRows = false;
            this.dgOnline.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgOnline.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgOnline.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgOnline.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgOnline.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl5,
            this.cl6,
            this.cl7});
            this.dgOnline.ContextMenuStrip = this.cms;
            this.dgOnline.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOnline.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgOnline.EnableHeadersVisualStyles = false;
            this.dgOnline.Location = new System.Drawing.Point(0, 0);
            this.dgOnline.MultiSelect = false;
            this.dgOnline.Name = "dgOnline";
            this.dgOnline.RowHeadersVisible = false;
            this.dgOnline.RowHeadersWidth = 48;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgOnline.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgOnline.RowTemplate.Height = 23;
            this.dgOnline.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgOnline.Size = new System.Drawing.Size(384, 598);
            this.dgOnline.TabIndex = 50;
            this.dgOnline.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOnline_CellClick);
            this.dgOnline.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOnline_CellValueChanged);
            this.dgOnline.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgOnline_CurrentCellDirtyStateChanged);
            // 
            // cl1
            // 
            this.cl1.FillWeight = 39.04654F;
            this.cl1.HeaderText = "";
            this.cl1.Name = "cl1";
            this.cl1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cl2
            // 
            this.cl2.HeaderText = "Param 1";
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl2.Visible = false;
            // 
            // cl3
            // 
            this.cl3.HeaderText = "Param2";
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl3.Visible = false;
            // 
            // cl4
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl4.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl4.FillWeight = 63.59507F;
            this.cl4.HeaderText = "Subnet ID";
            this.cl4.MaxInputLength = 3;
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl5
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl5.DefaultCellStyle = dataGridViewCellStyle5;
            this.cl5.FillWeight = 71.74185F;
            this.cl5.HeaderText = "Device ID";
            this.cl5.MaxInputLength = 3;
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl6
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl6.DefaultCellStyle = dataGridViewCellStyle6;
            this.cl6.FillWeight = 148.4013F;
            this.cl6.HeaderText = "Name";
            this.cl6.MaxInputLength = 20;
            this.cl6.Name = "cl6";
            this.cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl7
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl7.DefaultCellStyle = dataGridViewCellStyle7;
            this.cl7.HeaderText = "UID";
            this.cl7.Name = "cl7";
            this.cl7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl7.Visible = false;
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDel});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(166, 26);
            // 
            // tsmDel
            // 
            this.tsmDel.Name = "tsmDel";
            this.tsmDel.Size = new System.Drawing.Size(165, 22);
            this.tsmDel.Text = "Delete selected";
            this.tsmDel.Click += new System.EventHandler(this.tsmDel_Click);
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnSearch);
            this.panel17.Controls.Add(this.btnAdd);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(384, 31);
            this.panel17.TabIndex = 51;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnSearch.Location = new System.Drawing.Point(152, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(127, 26);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Send search CMD";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAdd.Location = new System.Drawing.Point(6, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(127, 26);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add device";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlDriver
            // 
            this.pnlDriver.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDriver.Location = new System.Drawing.Point(0, 0);
            this.pnlDriver.Name = "pnlDriver";
            this.pnlDriver.Size = new System.Drawing.Size(200, 629);
            this.pnlDriver.TabIndex = 51;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.panel8);
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1212, 635);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Scene";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panel11);
            this.panel8.Controls.Add(this.panel10);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 34);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1206, 598);
            this.panel8.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.pnlScene);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(300, 31);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(906, 567);
            this.panel11.TabIndex = 3;
            // 
            // pnlScene
            // 
            this.pnlScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene.Location = new System.Drawing.Point(0, 0);
            this.pnlScene.Name = "pnlScene";
            this.pnlScene.Size = new System.Drawing.Size(906, 567);
            this.pnlScene.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.btnUnpinless);
            this.panel10.Controls.Add(this.btnAddDeviceToScene);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(300, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(906, 31);
            this.panel10.TabIndex = 2;
            // 
            // btnUnpinless
            // 
            this.btnUnpinless.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnUnpinless.Location = new System.Drawing.Point(204, 2);
            this.btnUnpinless.Name = "btnUnpinless";
            this.btnUnpinless.Size = new System.Drawing.Size(160, 26);
            this.btnUnpinless.TabIndex = 7;
            this.btnUnpinless.Text = "Unpinless selected";
            this.btnUnpinless.UseVisualStyleBackColor = false;
            this.btnUnpinless.Click += new System.EventHandler(this.btnUnpinless_Click);
            // 
            // btnAddDeviceToScene
            // 
            this.btnAddDeviceToScene.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddDeviceToScene.Location = new System.Drawing.Point(6, 2);
            this.btnAddDeviceToScene.Name = "btnAddDeviceToScene";
            this.btnAddDeviceToScene.Size = new System.Drawing.Size(160, 26);
            this.btnAddDeviceToScene.TabIndex = 6;
            this.btnAddDeviceToScene.Text = "Add bind device";
            this.btnAddDeviceToScene.UseVisualStyleBackColor = false;
            this.btnAddDeviceToScene.Click += new System.EventHandler(this.btnAddDeviceToScene_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel13);
            this.panel9.Controls.Add(this.panel12);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(300, 598);
            this.panel9.TabIndex = 0;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.dgvScenes);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 31);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(300, 567);
            this.panel13.TabIndex = 54;
            // 
            // dgvScenes
            // 
            this.dgvScenes.AllowDrop = true;
            this.dgvScenes.AllowUserToAddRows = false;
            this.dgvScenes.AllowUserToDeleteRows = false;
            this.dgvScenes.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvScenes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvScenes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScenes.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScenes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvScenes.ColumnHeadersHeight = 40;
            this.dgvScenes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSceneList0,
            this.clSceneList1,
            this.clSceneList2,
            this.clSceneList3});
            this.dgvScenes.ContextMenuStrip = this.cms2;
            this.dgvScenes.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvScenes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScenes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvScenes.EnableHeadersVisualStyles = false;
            this.dgvScenes.Location = new System.Drawing.Point(0, 0);
            this.dgvScenes.MultiSelect = false;
            this.dgvScenes.Name = "dgvScenes";
            this.dgvScenes.RowHeadersVisible = false;
            this.dgvScenes.RowHeadersWidth = 48;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvScenes.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvScenes.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvScenes.RowTemplate.Height = 23;
            this.dgvScenes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScenes.Size = new System.Drawing.Size(300, 567);
            this.dgvScenes.TabIndex = 52;
            this.dgvScenes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScenes_CellValueChanged);
            this.dgvScenes.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvScenes_CurrentCellDirtyStateChanged);
            this.dgvScenes.SelectionChanged += new System.EventHandler(this.dgvScenes_SelectionChanged);
            // 
            // clSceneList0
            // 
            this.clSceneList0.FillWeight = 47.03467F;
            this.clSceneList0.HeaderText = "";
            this.clSceneList0.Name = "clSceneList0";
            // 
            // clSceneList1
            // 
            this.clSceneList1.FillWeight = 67.52011F;
            this.clSceneList1.HeaderText = "ID";
            this.clSceneList1.Name = "clSceneList1";
            this.clSceneList1.ReadOnly = true;
            this.clSceneList1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSceneList2
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 9F);
            this.clSceneList2.DefaultCellStyle = dataGridViewCellStyle11;
            this.clSceneList2.FillWeight = 210.3126F;
            this.clSceneList2.HeaderText = "Name";
            this.clSceneList2.MaxInputLength = 20;
            this.clSceneList2.Name = "clSceneList2";
            this.clSceneList2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSceneList3
            // 
            this.clSceneList3.HeaderText = "uid";
            this.clSceneList3.Name = "clSceneList3";
            this.clSceneList3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clSceneList3.Visible = false;
            // 
            // cms2
            // 
            this.cms2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelScene});
            this.cms2.Name = "cms";
            this.cms2.Size = new System.Drawing.Size(166, 26);
            // 
            // tsmDelScene
            // 
            this.tsmDelScene.Name = "tsmDelScene";
            this.tsmDelScene.Size = new System.Drawing.Size(165, 22);
            this.tsmDelScene.Text = "Delete selected";
            this.tsmDelScene.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.btnAddScene);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(300, 31);
            this.panel12.TabIndex = 53;
            // 
            // btnAddScene
            // 
            this.btnAddScene.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddScene.Location = new System.Drawing.Point(0, 0);
            this.btnAddScene.Name = "btnAddScene";
            this.btnAddScene.Size = new System.Drawing.Size(300, 31);
            this.btnAddScene.TabIndex = 3;
            this.btnAddScene.Text = "Add scene";
            this.btnAddScene.UseVisualStyleBackColor = false;
            this.btnAddScene.Click += new System.EventHandler(this.btnAddScene_Click);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnAddZone);
            this.panel7.Controls.Add(this.cbZone);
            this.panel7.Controls.Add(this.lbChooseZone);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1206, 31);
            this.panel7.TabIndex = 0;
            // 
            // btnAddZone
            // 
            this.btnAddZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddZone.Location = new System.Drawing.Point(306, 3);
            this.btnAddZone.Name = "btnAddZone";
            this.btnAddZone.Size = new System.Drawing.Size(160, 23);
            this.btnAddZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddZone.TabIndex = 2;
            this.btnAddZone.Text = "Add new zone";
            this.btnAddZone.UseVisualStyleBackColor = false;
            this.btnAddZone.Click += new System.EventHandler(this.btnAddZone_Click);
            // 
            // cbZone
            // 
            this.cbZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZone.FormattingEnabled = true;
            this.cbZone.Location = new System.Drawing.Point(109, 4);
            this.cbZone.Name = "cbZone";
            this.cbZone.Size = new System.Drawing.Size(191, 23);
            this.cbZone.TabIndex = 1;
            this.cbZone.SelectedIndexChanged += new System.EventHandler(this.cbZone_SelectedIndexChanged);
            // 
            // lbChooseZone
            // 
            this.lbChooseZone.AutoSize = true;
            this.lbChooseZone.Location = new System.Drawing.Point(3, 6);
            this.lbChooseZone.Name = "lbChooseZone";
            this.lbChooseZone.Size = new System.Drawing.Size(82, 17);
            this.lbChooseZone.TabIndex = 0;
            this.lbChooseZone.Text = "Choose zone:";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel24);
            this.tabPage4.Controls.Add(this.panel21);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1212, 637);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Logic";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.pnlDiagram);
            this.panel24.Controls.Add(this.pnlList);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel24.Location = new System.Drawing.Point(3, 34);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(1206, 600);
            this.panel24.TabIndex = 4;
            // 
            // pnlDiagram
            // 
            this.pnlDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDiagram.Location = new System.Drawing.Point(1201, 0);
            this.pnlDiagram.Name = "pnlDiagram";
            this.pnlDiagram.Size = new System.Drawing.Size(5, 600);
            this.pnlDiagram.TabIndex = 3;
            this.pnlDiagram.Visible = false;
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.groupBox2);
            this.pnlList.Controls.Add(this.splitter2);
            this.pnlList.Controls.Add(this.pnlLogicLeft);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(1201, 600);
            this.pnlList.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.splitter4);
            this.groupBox2.Controls.Add(this.pnlLogicInfo2);
            this.groupBox2.Controls.Add(this.pnlLogicInfo1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(287, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(914, 600);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Current selected logic information";
            // 
            // splitter4
            // 
            this.splitter4.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter4.Location = new System.Drawing.Point(3, 220);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(908, 3);
            this.splitter4.TabIndex = 2;
            this.splitter4.TabStop = false;
            // 
            // pnlLogicInfo2
            // 
            this.pnlLogicInfo2.Controls.Add(this.pnlLogicInfo3);
            this.pnlLogicInfo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogicInfo2.Location = new System.Drawing.Point(3, 220);
            this.pnlLogicInfo2.Name = "pnlLogicInfo2";
            this.pnlLogicInfo2.Size = new System.Drawing.Size(908, 377);
            this.pnlLogicInfo2.TabIndex = 1;
            // 
            // pnlLogicInfo3
            // 
            this.pnlLogicInfo3.Controls.Add(this.pnlInputAndRelaytion);
            this.pnlLogicInfo3.Controls.Add(this.splitter3);
            this.pnlLogicInfo3.Controls.Add(this.pnlOutput);
            this.pnlLogicInfo3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogicInfo3.Location = new System.Drawing.Point(0, 0);
            this.pnlLogicInfo3.Name = "pnlLogicInfo3";
            this.pnlLogicInfo3.Size = new System.Drawing.Size(908, 377);
            this.pnlLogicInfo3.TabIndex = 4;
            this.pnlLogicInfo3.Text = "Current selected logic information";
            // 
            // pnlInputAndRelaytion
            // 
            this.pnlInputAndRelaytion.Controls.Add(this.pnlLogicInfo);
            this.pnlInputAndRelaytion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInputAndRelaytion.Location = new System.Drawing.Point(0, 0);
            this.pnlInputAndRelaytion.Name = "pnlInputAndRelaytion";
            this.pnlInputAndRelaytion.Size = new System.Drawing.Size(435, 377);
            this.pnlInputAndRelaytion.TabIndex = 6;
            // 
            // pnlLogicInfo
            // 
            this.pnlLogicInfo.Controls.Add(this.pnlInput);
            this.pnlLogicInfo.Controls.Add(this.panel26);
            this.pnlLogicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLogicInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlLogicInfo.Name = "pnlLogicInfo";
            this.pnlLogicInfo.Size = new System.Drawing.Size(435, 377);
            this.pnlLogicInfo.TabIndex = 3;
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.grpInput);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput.Location = new System.Drawing.Point(0, 67);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(435, 310);
            this.pnlInput.TabIndex = 2;
            // 
            // grpInput
            // 
            this.grpInput.Controls.Add(this.pnlInput2);
            this.grpInput.Controls.Add(this.pnlInput1);
            this.grpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInput.Location = new System.Drawing.Point(0, 0);
            this.grpInput.Name = "grpInput";
            this.grpInput.Size = new System.Drawing.Size(435, 310);
            this.grpInput.TabIndex = 0;
            this.grpInput.TabStop = false;
            this.grpInput.Text = "Input";
            // 
            // pnlInput2
            // 
            this.pnlInput2.AutoScroll = true;
            this.pnlInput2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput2.Location = new System.Drawing.Point(3, 52);
            this.pnlInput2.Name = "pnlInput2";
            this.pnlInput2.Size = new System.Drawing.Size(429, 255);
            this.pnlInput2.TabIndex = 1;
            this.pnlInput2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlInput2_Scroll);
            this.pnlInput2.SizeChanged += new System.EventHandler(this.pnlInput2_SizeChanged);
            // 
            // pnlInput1
            // 
            this.pnlInput1.Controls.Add(this.btnAddnewInput);
            this.pnlInput1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInput1.Location = new System.Drawing.Point(3, 20);
            this.pnlInput1.Name = "pnlInput1";
            this.pnlInput1.Size = new System.Drawing.Size(429, 32);
            this.pnlInput1.TabIndex = 0;
            // 
            // btnAddnewInput
            // 
            this.btnAddnewInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddnewInput.Location = new System.Drawing.Point(8, 3);
            this.btnAddnewInput.Name = "btnAddnewInput";
            this.btnAddnewInput.Size = new System.Drawing.Size(255, 25);
            this.btnAddnewInput.TabIndex = 2;
            this.btnAddnewInput.Text = "Add new input";
            this.btnAddnewInput.UseVisualStyleBackColor = false;
            this.btnAddnewInput.Click += new System.EventHandler(this.btnAddnewInput_Click);
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.UserTime1);
            this.panel26.Controls.Add(this.lbLogicDelay);
            this.panel26.Controls.Add(this.rbL3);
            this.panel26.Controls.Add(this.rbL2);
            this.panel26.Controls.Add(this.rbL1);
            this.panel26.Controls.Add(this.lbLogic1);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel26.Location = new System.Drawing.Point(0, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(435, 67);
            this.panel26.TabIndex = 1;
            // 
            // UserTime1
            // 
            this.UserTime1.BackColor = System.Drawing.Color.White;
            this.UserTime1.Font = new System.Drawing.Font("Calibri", 10F);
            this.UserTime1.Location = new System.Drawing.Point(71, 33);
            this.UserTime1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UserTime1.Name = "UserTime1";
            this.UserTime1.Size = new System.Drawing.Size(309, 28);
            this.UserTime1.TabIndex = 5;
            this.UserTime1.UserControlText = "0";
            this.UserTime1.UserControlTextChanged += new ZalteRo.UserTime1.TextChangedEventHandler(this.UserTime1_UserControlTextChanged);
            // 
            // lbLogicDelay
            // 
            this.lbLogicDelay.AutoSize = true;
            this.lbLogicDelay.Location = new System.Drawing.Point(6, 38);
            this.lbLogicDelay.Name = "lbLogicDelay";
            this.lbLogicDelay.Size = new System.Drawing.Size(44, 17);
            this.lbLogicDelay.TabIndex = 4;
            this.lbLogicDelay.Text = "Delay:";
            // 
            // rbL3
            // 
            this.rbL3.AutoSize = true;
            this.rbL3.Location = new System.Drawing.Point(281, 5);
            this.rbL3.Name = "rbL3";
            this.rbL3.Size = new System.Drawing.Size(73, 21);
            this.rbL3.TabIndex = 3;
            this.rbL3.Text = "Average";
            this.rbL3.UseVisualStyleBackColor = true;
            this.rbL3.CheckedChanged += new System.EventHandler(this.rbL1_CheckedChanged);
            // 
            // rbL2
            // 
            this.rbL2.AutoSize = true;
            this.rbL2.Location = new System.Drawing.Point(221, 5);
            this.rbL2.Name = "rbL2";
            this.rbL2.Size = new System.Drawing.Size(40, 21);
            this.rbL2.TabIndex = 2;
            this.rbL2.TabStop = true;
            this.rbL2.Text = "Or";
            this.rbL2.UseVisualStyleBackColor = true;
            this.rbL2.CheckedChanged += new System.EventHandler(this.rbL1_CheckedChanged);
            // 
            // rbL1
            // 
            this.rbL1.AutoSize = true;
            this.rbL1.Location = new System.Drawing.Point(151, 5);
            this.rbL1.Name = "rbL1";
            this.rbL1.Size = new System.Drawing.Size(48, 21);
            this.rbL1.TabIndex = 1;
            this.rbL1.TabStop = true;
            this.rbL1.Text = "And";
            this.rbL1.UseVisualStyleBackColor = true;
            this.rbL1.CheckedChanged += new System.EventHandler(this.rbL1_CheckedChanged);
            // 
            // lbLogic1
            // 
            this.lbLogic1.AutoSize = true;
            this.lbLogic1.Location = new System.Drawing.Point(7, 7);
            this.lbLogic1.Name = "lbLogic1";
            this.lbLogic1.Size = new System.Drawing.Size(120, 17);
            this.lbLogic1.TabIndex = 0;
            this.lbLogic1.Text = "Logic input relation:";
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter3.Location = new System.Drawing.Point(435, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(3, 377);
            this.splitter3.TabIndex = 5;
            this.splitter3.TabStop = false;
            // 
            // pnlOutput
            // 
            this.pnlOutput.Controls.Add(this.pnlOutput2);
            this.pnlOutput.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlOutput.Location = new System.Drawing.Point(438, 0);
            this.pnlOutput.Name = "pnlOutput";
            this.pnlOutput.Size = new System.Drawing.Size(470, 377);
            this.pnlOutput.TabIndex = 4;
            // 
            // pnlOutput2
            // 
            this.pnlOutput2.Controls.Add(this.panel28);
            this.pnlOutput2.Controls.Add(this.panel25);
            this.pnlOutput2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutput2.Location = new System.Drawing.Point(0, 0);
            this.pnlOutput2.Name = "pnlOutput2";
            this.pnlOutput2.Size = new System.Drawing.Size(470, 377);
            this.pnlOutput2.TabIndex = 25;
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.grpOutput);
            this.panel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel28.Location = new System.Drawing.Point(0, 5);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(470, 372);
            this.panel28.TabIndex = 25;
            // 
            // grpOutput
            // 
            this.grpOutput.Controls.Add(this.pnlOutInfo2);
            this.grpOutput.Controls.Add(this.pnlOutputInfo1);
            this.grpOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpOutput.Location = new System.Drawing.Point(0, 0);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(470, 372);
            this.grpOutput.TabIndex = 23;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "Output";
            // 
            // pnlOutInfo2
            // 
            this.pnlOutInfo2.Controls.Add(this.pnlOutpuInfo4);
            this.pnlOutInfo2.Controls.Add(this.pnlOutputInfo3);
            this.pnlOutInfo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutInfo2.Location = new System.Drawing.Point(3, 59);
            this.pnlOutInfo2.Name = "pnlOutInfo2";
            this.pnlOutInfo2.Size = new System.Drawing.Size(464, 310);
            this.pnlOutInfo2.TabIndex = 5;
            // 
            // pnlOutpuInfo4
            // 
            this.pnlOutpuInfo4.AutoScroll = true;
            this.pnlOutpuInfo4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOutpuInfo4.Location = new System.Drawing.Point(0, 36);
            this.pnlOutpuInfo4.Name = "pnlOutpuInfo4";
            this.pnlOutpuInfo4.Size = new System.Drawing.Size(464, 274);
            this.pnlOutpuInfo4.TabIndex = 1;
            this.pnlOutpuInfo4.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlOutpuInfo4_Scroll);
            this.pnlOutpuInfo4.SizeChanged += new System.EventHandler(this.pnlOutpuInfo4_SizeChanged);
            // 
            // pnlOutputInfo3
            // 
            this.pnlOutputInfo3.Controls.Add(this.btnAddNewOutput);
            this.pnlOutputInfo3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOutputInfo3.Location = new System.Drawing.Point(0, 0);
            this.pnlOutputInfo3.Name = "pnlOutputInfo3";
            this.pnlOutputInfo3.Size = new System.Drawing.Size(464, 36);
            this.pnlOutputInfo3.TabIndex = 0;
            // 
            // btnAddNewOutput
            // 
            this.btnAddNewOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddNewOutput.Location = new System.Drawing.Point(8, 7);
            this.btnAddNewOutput.Name = "btnAddNewOutput";
            this.btnAddNewOutput.Size = new System.Drawing.Size(195, 25);
            this.btnAddNewOutput.TabIndex = 3;
            this.btnAddNewOutput.Text = "Add new output";
            this.btnAddNewOutput.UseVisualStyleBackColor = false;
            this.btnAddNewOutput.Click += new System.EventHandler(this.btnAddNewOutput_Click);
            // 
            // pnlOutputInfo1
            // 
            this.pnlOutputInfo1.Controls.Add(this.tsOutput);
            this.pnlOutputInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOutputInfo1.Location = new System.Drawing.Point(3, 20);
            this.pnlOutputInfo1.Name = "pnlOutputInfo1";
            this.pnlOutputInfo1.Size = new System.Drawing.Size(464, 39);
            this.pnlOutputInfo1.TabIndex = 4;
            this.pnlOutputInfo1.Visible = false;
            // 
            // tsOutput
            // 
            this.tsOutput.AutoSize = false;
            this.tsOutput.BackColor = System.Drawing.Color.White;
            this.tsOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOutput});
            this.tsOutput.Location = new System.Drawing.Point(0, 0);
            this.tsOutput.Name = "tsOutput";
            this.tsOutput.Size = new System.Drawing.Size(464, 39);
            this.tsOutput.TabIndex = 0;
            // 
            // tsbOutput
            // 
            this.tsbOutput.Image = ((System.Drawing.Image)(resources.GetObject("tsbOutput.Image")));
            this.tsbOutput.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOutput.Name = "tsbOutput";
            this.tsbOutput.Size = new System.Drawing.Size(78, 36);
            this.tsbOutput.Text = "New group";
            this.tsbOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbOutput.Click += new System.EventHandler(this.tsbOutput_Click);
            // 
            // panel25
            // 
            this.panel25.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel25.Location = new System.Drawing.Point(0, 0);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(470, 5);
            this.panel25.TabIndex = 24;
            // 
            // pnlLogicInfo1
            // 
            this.pnlLogicInfo1.Controls.Add(this.pnlTime1);
            this.pnlLogicInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLogicInfo1.Location = new System.Drawing.Point(3, 20);
            this.pnlLogicInfo1.Name = "pnlLogicInfo1";
            this.pnlLogicInfo1.Size = new System.Drawing.Size(908, 200);
            this.pnlLogicInfo1.TabIndex = 0;
            // 
            // pnlTime1
            // 
            this.pnlTime1.Controls.Add(this.grpTime);
            this.pnlTime1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTime1.Location = new System.Drawing.Point(0, 0);
            this.pnlTime1.Name = "pnlTime1";
            this.pnlTime1.Size = new System.Drawing.Size(908, 200);
            this.pnlTime1.TabIndex = 1;
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.pnlTime3);
            this.grpTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTime.Location = new System.Drawing.Point(0, 0);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(908, 200);
            this.grpTime.TabIndex = 0;
            this.grpTime.TabStop = false;
            this.grpTime.Text = "Time and date";
            // 
            // pnlTime3
            // 
            this.pnlTime3.Controls.Add(this.panel27);
            this.pnlTime3.Controls.Add(this.pnlTime4);
            this.pnlTime3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTime3.Location = new System.Drawing.Point(3, 20);
            this.pnlTime3.Name = "pnlTime3";
            this.pnlTime3.Size = new System.Drawing.Size(902, 177);
            this.pnlTime3.TabIndex = 1;
            // 
            // panel27
            // 
            this.panel27.AutoScroll = true;
            this.panel27.Controls.Add(this.lbHint2);
            this.panel27.Controls.Add(this.numSun2);
            this.panel27.Controls.Add(this.lbHint);
            this.panel27.Controls.Add(this.numSun1);
            this.panel27.Controls.Add(this.lb1);
            this.panel27.Controls.Add(this.cbSunrise);
            this.panel27.Controls.Add(this.lbSun);
            this.panel27.Controls.Add(this.chbTriggle);
            this.panel27.Controls.Add(this.grpRepeat);
            this.panel27.Controls.Add(this.chbTime);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel27.Location = new System.Drawing.Point(386, 0);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(516, 177);
            this.panel27.TabIndex = 2;
            // 
            // lbHint2
            // 
            this.lbHint2.AutoSize = true;
            this.lbHint2.Location = new System.Drawing.Point(427, 35);
            this.lbHint2.Name = "lbHint2";
            this.lbHint2.Size = new System.Drawing.Size(73, 17);
            this.lbHint2.TabIndex = 30;
            this.lbHint2.Text = "Max:2 hour";
            // 
            // numSun2
            // 
            this.numSun2.Location = new System.Drawing.Point(319, 32);
            this.numSun2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numSun2.Name = "numSun2";
            this.numSun2.Size = new System.Drawing.Size(50, 24);
            this.numSun2.TabIndex = 26;
            this.numSun2.ValueChanged += new System.EventHandler(this.numSun1_ValueChanged);
            this.numSun2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogicDelay_KeyPress);
            // 
            // lbHint
            // 
            this.lbHint.AutoSize = true;
            this.lbHint.Location = new System.Drawing.Point(376, 35);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(41, 17);
            this.lbHint.TabIndex = 29;
            this.lbHint.Text = "(H:M)";
            // 
            // numSun1
            // 
            this.numSun1.Location = new System.Drawing.Point(246, 32);
            this.numSun1.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numSun1.Name = "numSun1";
            this.numSun1.Size = new System.Drawing.Size(50, 24);
            this.numSun1.TabIndex = 27;
            this.numSun1.ValueChanged += new System.EventHandler(this.numSun1_ValueChanged);
            this.numSun1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogicDelay_KeyPress);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(301, 35);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(12, 17);
            this.lb1.TabIndex = 28;
            this.lb1.Text = ":";
            // 
            // cbSunrise
            // 
            this.cbSunrise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSunrise.FormattingEnabled = true;
            this.cbSunrise.Location = new System.Drawing.Point(108, 32);
            this.cbSunrise.Name = "cbSunrise";
            this.cbSunrise.Size = new System.Drawing.Size(132, 23);
            this.cbSunrise.TabIndex = 4;
            this.cbSunrise.SelectedIndexChanged += new System.EventHandler(this.cbSunrise_SelectedIndexChanged);
            // 
            // lbSun
            // 
            this.lbSun.AutoSize = true;
            this.lbSun.Location = new System.Drawing.Point(8, 35);
            this.lbSun.Name = "lbSun";
            this.lbSun.Size = new System.Drawing.Size(94, 17);
            this.lbSun.TabIndex = 3;
            this.lbSun.Text = "Sunrise/Sunset:";
            // 
            // chbTriggle
            // 
            this.chbTriggle.AutoSize = true;
            this.chbTriggle.Location = new System.Drawing.Point(169, 4);
            this.chbTriggle.Name = "chbTriggle";
            this.chbTriggle.Size = new System.Drawing.Size(123, 21);
            this.chbTriggle.TabIndex = 2;
            this.chbTriggle.Text = "Trigger only once";
            this.chbTriggle.UseVisualStyleBackColor = true;
            this.chbTriggle.CheckedChanged += new System.EventHandler(this.chbTriggle_CheckedChanged);
            // 
            // grpRepeat
            // 
            this.grpRepeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRepeat.Location = new System.Drawing.Point(3, 59);
            this.grpRepeat.Name = "grpRepeat";
            this.grpRepeat.Size = new System.Drawing.Size(510, 115);
            this.grpRepeat.TabIndex = 1;
            this.grpRepeat.Text = "Repeat";
            // 
            // chbTime
            // 
            this.chbTime.AutoSize = true;
            this.chbTime.Location = new System.Drawing.Point(11, 5);
            this.chbTime.Name = "chbTime";
            this.chbTime.Size = new System.Drawing.Size(122, 21);
            this.chbTime.TabIndex = 0;
            this.chbTime.Text = "Chinese calendar";
            this.chbTime.UseVisualStyleBackColor = true;
            this.chbTime.CheckedChanged += new System.EventHandler(this.chbTime_CheckedChanged);
            // 
            // pnlTime4
            // 
            this.pnlTime4.AutoScroll = true;
            this.pnlTime4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTime4.Controls.Add(this.pnlTime6);
            this.pnlTime4.Controls.Add(this.pnlTime5);
            this.pnlTime4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTime4.Location = new System.Drawing.Point(0, 0);
            this.pnlTime4.Name = "pnlTime4";
            this.pnlTime4.Size = new System.Drawing.Size(386, 177);
            this.pnlTime4.TabIndex = 1;
            // 
            // pnlTime6
            // 
            this.pnlTime6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTime6.Location = new System.Drawing.Point(0, 28);
            this.pnlTime6.Name = "pnlTime6";
            this.pnlTime6.Size = new System.Drawing.Size(384, 147);
            this.pnlTime6.TabIndex = 2;
            this.pnlTime6.SizeChanged += new System.EventHandler(this.pnlTime6_SizeChanged);
            // 
            // pnlTime5
            // 
            this.pnlTime5.Controls.Add(this.btnAddTime);
            this.pnlTime5.Controls.Add(this.lbTimeList);
            this.pnlTime5.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTime5.Location = new System.Drawing.Point(0, 0);
            this.pnlTime5.Name = "pnlTime5";
            this.pnlTime5.Size = new System.Drawing.Size(384, 28);
            this.pnlTime5.TabIndex = 1;
            // 
            // btnAddTime
            // 
            this.btnAddTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddTime.Location = new System.Drawing.Point(81, 2);
            this.btnAddTime.Name = "btnAddTime";
            this.btnAddTime.Size = new System.Drawing.Size(182, 23);
            this.btnAddTime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddTime.TabIndex = 1;
            this.btnAddTime.Text = "Add new time";
            this.btnAddTime.UseVisualStyleBackColor = false;
            this.btnAddTime.Click += new System.EventHandler(this.btnAddTime_Click);
            // 
            // lbTimeList
            // 
            this.lbTimeList.AutoSize = true;
            this.lbTimeList.Location = new System.Drawing.Point(5, 5);
            this.lbTimeList.Name = "lbTimeList";
            this.lbTimeList.Size = new System.Drawing.Size(59, 17);
            this.lbTimeList.TabIndex = 0;
            this.lbTimeList.Text = "Time list:";
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(284, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 600);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // pnlLogicLeft
            // 
            this.pnlLogicLeft.Controls.Add(this.panel23);
            this.pnlLogicLeft.Controls.Add(this.panel22);
            this.pnlLogicLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLogicLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLogicLeft.Name = "pnlLogicLeft";
            this.pnlLogicLeft.Size = new System.Drawing.Size(284, 600);
            this.pnlLogicLeft.TabIndex = 1;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.dgvLogic);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel23.Location = new System.Drawing.Point(0, 31);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(284, 569);
            this.panel23.TabIndex = 55;
            // 
            // dgvLogic
            // 
            this.dgvLogic.AllowDrop = true;
            this.dgvLogic.AllowUserToAddRows = false;
            this.dgvLogic.AllowUserToDeleteRows = false;
            this.dgvLogic.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvLogic.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvLogic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLogic.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLogic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvLogic.ColumnHeadersHeight = 40;
            this.dgvLogic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dgvLogic.ContextMenuStrip = this.cms3;
            this.dgvLogic.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLogic.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLogic.EnableHeadersVisualStyles = false;
            this.dgvLogic.Location = new System.Drawing.Point(0, 0);
            this.dgvLogic.MultiSelect = false;
            this.dgvLogic.Name = "dgvLogic";
            this.dgvLogic.RowHeadersVisible = false;
            this.dgvLogic.RowHeadersWidth = 48;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvLogic.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvLogic.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvLogic.RowTemplate.Height = 23;
            this.dgvLogic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogic.Size = new System.Drawing.Size(284, 569);
            this.dgvLogic.TabIndex = 53;
            this.dgvLogic.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLogic_CellValueChanged);
            this.dgvLogic.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLogic_CurrentCellDirtyStateChanged);
            this.dgvLogic.SelectionChanged += new System.EventHandler(this.dgvLogic_SelectionChanged);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.FillWeight = 47.03467F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 67.52011F;
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 9F);
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn2.FillWeight = 210.3126F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 20;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "uid";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // cms3
            // 
            this.cms3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelLogic});
            this.cms3.Name = "cms";
            this.cms3.Size = new System.Drawing.Size(166, 26);
            // 
            // tsmDelLogic
            // 
            this.tsmDelLogic.Name = "tsmDelLogic";
            this.tsmDelLogic.Size = new System.Drawing.Size(165, 22);
            this.tsmDelLogic.Text = "Delete selected";
            this.tsmDelLogic.Click += new System.EventHandler(this.toolStripMenuItem1_Click_1);
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.btnAddLogic);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(284, 31);
            this.panel22.TabIndex = 54;
            // 
            // btnAddLogic
            // 
            this.btnAddLogic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnAddLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddLogic.Location = new System.Drawing.Point(0, 0);
            this.btnAddLogic.Name = "btnAddLogic";
            this.btnAddLogic.Size = new System.Drawing.Size(284, 31);
            this.btnAddLogic.TabIndex = 3;
            this.btnAddLogic.Text = "Add logic";
            this.btnAddLogic.UseVisualStyleBackColor = false;
            this.btnAddLogic.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.btnLogic2);
            this.panel21.Controls.Add(this.btnLogic1);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel21.Location = new System.Drawing.Point(3, 3);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(1206, 31);
            this.panel21.TabIndex = 0;
            this.panel21.Visible = false;
            // 
            // btnLogic2
            // 
            this.btnLogic2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnLogic2.Location = new System.Drawing.Point(306, 3);
            this.btnLogic2.Name = "btnLogic2";
            this.btnLogic2.Size = new System.Drawing.Size(250, 25);
            this.btnLogic2.TabIndex = 1;
            this.btnLogic2.Text = "Logical relation diagram\n";
            this.btnLogic2.UseVisualStyleBackColor = false;
            this.btnLogic2.Visible = false;
            this.btnLogic2.Click += new System.EventHandler(this.btnLogic2_Click);
            // 
            // btnLogic1
            // 
            this.btnLogic1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnLogic1.Location = new System.Drawing.Point(4, 3);
            this.btnLogic1.Name = "btnLogic1";
            this.btnLogic1.Size = new System.Drawing.Size(250, 25);
            this.btnLogic1.TabIndex = 0;
            this.btnLogic1.Text = "Logic list";
            this.btnLogic1.UseVisualStyleBackColor = false;
            this.btnLogic1.Click += new System.EventHandler(this.btnLogic1_Click);
            // 
            // p1
            // 
            this.p1.Controls.Add(this.btnUpdateDriver);
            this.p1.Controls.Add(this.btnRestar);
            this.p1.Controls.Add(this.btnUpdate);
            this.p1.Controls.Add(this.btnRefresh);
            this.p1.Controls.Add(this.btnSaveAndClose);
            this.p1.Controls.Add(this.btnUpload);
            this.p1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p1.Location = new System.Drawing.Point(0, 663);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(1220, 31);
            this.p1.TabIndex = 0;
            // 
            // btnUpdateDriver
            // 
            this.btnUpdateDriver.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnUpdateDriver.Location = new System.Drawing.Point(138, 4);
            this.btnUpdateDriver.Name = "btnUpdateDriver";
            this.btnUpdateDriver.Size = new System.Drawing.Size(118, 23);
            this.btnUpdateDriver.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpdateDriver.TabIndex = 32;
            this.btnUpdateDriver.Text = "Update driver";
            this.btnUpdateDriver.UseVisualStyleBackColor = false;
            this.btnUpdateDriver.Click += new System.EventHandler(this.btnUpdateDriver_Click);
            // 
            // btnRestar
            // 
            this.btnRestar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnRestar.Location = new System.Drawing.Point(7, 4);
            this.btnRestar.Name = "btnRestar";
            this.btnRestar.Size = new System.Drawing.Size(118, 23);
            this.btnRestar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRestar.TabIndex = 31;
            this.btnRestar.Text = "Restart device";
            this.btnRestar.UseVisualStyleBackColor = false;
            this.btnRestar.Click += new System.EventHandler(this.btnRestar_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnUpdate.Location = new System.Drawing.Point(266, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(118, 23);
            this.btnUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpdate.TabIndex = 30;
            this.btnUpdate.Text = "Update list";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnRefresh.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnRefresh.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefresh.Location = new System.Drawing.Point(401, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(127, 24);
            this.btnRefresh.TabIndex = 29;
            this.btnRefresh.Tag = "0";
            this.btnRefresh.Text = "Read";
            this.btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnGetAllDeviceList_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnSaveAndClose.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveAndClose.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new System.Drawing.Point(728, 3);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(140, 25);
            this.btnSaveAndClose.TabIndex = 28;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = false;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose4_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(148)))), ((int)(((byte)(224)))));
            this.btnUpload.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnUpload.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnUpload.Location = new System.Drawing.Point(558, 3);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(140, 25);
            this.btnUpload.TabIndex = 27;
            this.btnUpload.Tag = "1";
            this.btnUpload.Text = "Save";
            this.btnUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpload.UseVisualStyleBackColor = false;
            this.btnUpload.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.statusStrip1);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(0, 694);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(1220, 26);
            this.panel14.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog2";
            this.openFileDialog1.Filter = "json files (*.json)|*.json";
            this.openFileDialog1.Multiselect = true;
            // 
            // cms4
            // 
            this.cms4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelInput});
            this.cms4.Name = "cms";
            this.cms4.Size = new System.Drawing.Size(114, 26);
            // 
            // tsmDelInput
            // 
            this.tsmDelInput.Name = "tsmDelInput";
            this.tsmDelInput.Size = new System.Drawing.Size(113, 22);
            this.tsmDelInput.Text = "Delete";
            this.tsmDelInput.Click += new System.EventHandler(this.tsmDelInput_Click);
            // 
            // cms5
            // 
            this.cms5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDelOutput});
            this.cms5.Name = "cms";
            this.cms5.Size = new System.Drawing.Size(114, 26);
            // 
            // tsmDelOutput
            // 
            this.tsmDelOutput.Name = "tsmDelOutput";
            this.tsmDelOutput.Size = new System.Drawing.Size(113, 22);
            this.tsmDelOutput.Text = "Delete";
            this.tsmDelOutput.Click += new System.EventHandler(this.tsmDelOutput_Click);
            // 
            // cms6
            // 
            this.cms6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDeleteOutputGroup});
            this.cms6.Name = "cms";
            this.cms6.Size = new System.Drawing.Size(114, 26);
            // 
            // tsmDeleteOutputGroup
            // 
            this.tsmDeleteOutputGroup.Name = "tsmDeleteOutputGroup";
            this.tsmDeleteOutputGroup.Size = new System.Drawing.Size(113, 22);
            this.tsmDeleteOutputGroup.Text = "Delete";
            this.tsmDeleteOutputGroup.Click += new System.EventHandler(this.toolStripMenuItem1_Click_2);
            // 
            // cms7
            // 
            this.cms7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDeleteTime});
            this.cms7.Name = "cms";
            this.cms7.Size = new System.Drawing.Size(114, 26);
            // 
            // tsmDeleteTime
            // 
            this.tsmDeleteTime.Name = "tsmDeleteTime";
            this.tsmDeleteTime.Size = new System.Drawing.Size(113, 22);
            this.tsmDeleteTime.Text = "Delete";
            this.tsmDeleteTime.Click += new System.EventHandler(this.toolStripMenuItem1_Click_3);
            // 
            // frmGateway
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1220, 720);
            this.Controls.Add(this.pnlInfo);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmGateway";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advanced scenes and logics";
            this.Load += new System.EventHandler(this.frmHotelMain_Load);
            this.Shown += new System.EventHandler(this.frmHotelMain_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel29.ResumeLayout(false);
            this.grpJW.ResumeLayout(false);
            this.grpJW.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTime1)).EndInit();
            this.panel16.ResumeLayout(false);
            this.GbRf.ResumeLayout(false);
            this.GbRf.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.grpDeviceInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOnline)).EndInit();
            this.cms.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).EndInit();
            this.cms2.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel24.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlLogicInfo2.ResumeLayout(false);
            this.pnlLogicInfo3.ResumeLayout(false);
            this.pnlInputAndRelaytion.ResumeLayout(false);
            this.pnlLogicInfo.ResumeLayout(false);
            this.pnlInput.ResumeLayout(false);
            this.grpInput.ResumeLayout(false);
            this.pnlInput1.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.pnlOutput.ResumeLayout(false);
            this.pnlOutput2.ResumeLayout(false);
            this.panel28.ResumeLayout(false);
            this.grpOutput.ResumeLayout(false);
            this.pnlOutInfo2.ResumeLayout(false);
            this.pnlOutputInfo3.ResumeLayout(false);
            this.pnlOutputInfo1.ResumeLayout(false);
            this.tsOutput.ResumeLayout(false);
            this.tsOutput.PerformLayout();
            this.pnlLogicInfo1.ResumeLayout(false);
            this.pnlTime1.ResumeLayout(false);
            this.grpTime.ResumeLayout(false);
            this.pnlTime3.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSun2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSun1)).EndInit();
            this.pnlTime4.ResumeLayout(false);
            this.pnlTime5.ResumeLayout(false);
            this.pnlTime5.PerformLayout();
            this.pnlLogicLeft.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogic)).EndInit();
            this.cms3.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.p1.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.cms4.ResumeLayout(false);
            this.cms5.ResumeLayout(false);
            this.cms6.ResumeLayout(false);
            this.cms7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
