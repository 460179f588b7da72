namespace ZalteRo
{
    partial class FrmWirelessReceiver
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox211 = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnSaveAndClose2 = new System.Windows.Forms.Button();
            this.btnSaveKey = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsplbDeviceRemark = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabWirelessReceiver = new System.Windows.Forms.TabControl();
            this.tabBasicInformation = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.grbDimmingValue = new System.Windows.Forms.GroupBox();
            this.hScrollBarDimmingValue = new System.Windows.Forms.HScrollBar();
            this.lbDimmingValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grbAdressOfRemoteControlForRecevingData = new System.Windows.Forms.GroupBox();
            this.lbViewRemoteControlAddress = new System.Windows.Forms.Label();
            this.btnViewRemoteControlAddress = new System.Windows.Forms.Button();
            this.txtAdress8 = new System.Windows.Forms.TextBox();
            this.lb8 = new System.Windows.Forms.Label();
            this.txtAdress6 = new System.Windows.Forms.TextBox();
            this.lb6 = new System.Windows.Forms.Label();
            this.txtAdress4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAdress2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtAdress7 = new System.Windows.Forms.TextBox();
            this.lb7 = new System.Windows.Forms.Label();
            this.txtAdress5 = new System.Windows.Forms.TextBox();
            this.lb5 = new System.Windows.Forms.Label();
            this.txtAdress3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAdress1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlWay = new System.Windows.Forms.Panel();
            this.grbControlWays = new System.Windows.Forms.GroupBox();
            this.rdoNew = new System.Windows.Forms.RadioButton();
            this.rdoOld = new System.Windows.Forms.RadioButton();
            this.tabButtonAssignment = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnButtonsStatus = new System.Windows.Forms.Button();
            this.btnCMD = new System.Windows.Forms.Button();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.clK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cmbAddress = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Next = new System.Windows.Forms.Button();
            this.Pre = new System.Windows.Forms.Button();
            this.cmbPage = new System.Windows.Forms.ComboBox();
            this.lbChoosePage = new System.Windows.Forms.Label();
            this.groupBox211.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabWirelessReceiver.SuspendLayout();
            this.tabBasicInformation.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.grbDimmingValue.SuspendLayout();
            this.grbAdressOfRemoteControlForRecevingData.SuspendLayout();
            this.pnlWay.SuspendLayout();
            this.grbControlWays.SuspendLayout();
            this.tabButtonAssignment.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox211
            // 
            this.groupBox211.BackColor = System.Drawing.Color.White;
            this.groupBox211.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox211.Controls.Add(this.btnRefresh);
            this.groupBox211.Controls.Add(this.btnSaveAndClose2);
            this.groupBox211.Controls.Add(this.btnSaveKey);
            this.groupBox211.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox211.Location = new System.Drawing.Point(0, 530);
            this.groupBox211.Name = "groupBox211";
            this.groupBox211.Size = new System.Drawing.Size(884, 48);
            this.groupBox211.TabIndex = 85;
            this.groupBox211.TabStop = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefresh.Location = new System.Drawing.Point(105, 13);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(138, 28);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "Read";
            this.btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSaveAndClose2
            // 
            this.btnSaveAndClose2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose2.Location = new System.Drawing.Point(459, 13);
            this.btnSaveAndClose2.Name = "btnSaveAndClose2";
            this.btnSaveAndClose2.Size = new System.Drawing.Size(138, 28);
            this.btnSaveAndClose2.TabIndex = 5;
            this.btnSaveAndClose2.Text = "Save && Close";
            this.btnSaveAndClose2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose2.UseVisualStyleBackColor = true;
            this.btnSaveAndClose2.Click += new System.EventHandler(this.btnSaveAndClose2_Click);
            // 
            // btnSaveKey
            // 
            this.btnSaveKey.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveKey.Location = new System.Drawing.Point(282, 13);
            this.btnSaveKey.Name = "btnSaveKey";
            this.btnSaveKey.Size = new System.Drawing.Size(138, 28);
            this.btnSaveKey.TabIndex = 0;
            this.btnSaveKey.Text = "Save";
            this.btnSaveKey.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveKey.UseVisualStyleBackColor = true;
            this.btnSaveKey.Click += new System.EventHandler(this.btnSaveKey_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsplbDeviceRemark,
            this.tsbar,
            this.tsbl4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 578);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(884, 28);
            this.statusStrip1.TabIndex = 84;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(150, 23);
            this.tsl1.Text = "Device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 23);
            this.tsl2.Text = "|";
            // 
            // tsplbDeviceRemark
            // 
            this.tsplbDeviceRemark.AutoSize = false;
            this.tsplbDeviceRemark.Name = "tsplbDeviceRemark";
            this.tsplbDeviceRemark.Size = new System.Drawing.Size(250, 23);
            this.tsplbDeviceRemark.Text = "toolStripStatusLabel1";
            this.tsplbDeviceRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(100, 22);
            this.tsbar.Visible = false;
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 23);
            // 
            // tabWirelessReceiver
            // 
            this.tabWirelessReceiver.Controls.Add(this.tabBasicInformation);
            this.tabWirelessReceiver.Controls.Add(this.tabButtonAssignment);
            this.tabWirelessReceiver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWirelessReceiver.Location = new System.Drawing.Point(0, 0);
            this.tabWirelessReceiver.Name = "tabWirelessReceiver";
            this.tabWirelessReceiver.SelectedIndex = 0;
            this.tabWirelessReceiver.Size = new System.Drawing.Size(884, 530);
            this.tabWirelessReceiver.TabIndex = 86;
            this.tabWirelessReceiver.SelectedIndexChanged += new System.EventHandler(this.tabWirelessReceiver_SelectedIndexChanged);
            // 
            // tabBasicInformation
            // 
            this.tabBasicInformation.BackColor = System.Drawing.Color.White;
            this.tabBasicInformation.Controls.Add(this.panel5);
            this.tabBasicInformation.Location = new System.Drawing.Point(4, 24);
            this.tabBasicInformation.Name = "tabBasicInformation";
            this.tabBasicInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasicInformation.Size = new System.Drawing.Size(876, 502);
            this.tabBasicInformation.TabIndex = 1;
            this.tabBasicInformation.Text = "Basic information";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel9);
            this.panel5.Controls.Add(this.pnlWay);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(870, 496);
            this.panel5.TabIndex = 2;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.grbDimmingValue);
            this.panel9.Controls.Add(this.grbAdressOfRemoteControlForRecevingData);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 80);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(870, 416);
            this.panel9.TabIndex = 1;
            // 
            // grbDimmingValue
            // 
            this.grbDimmingValue.Controls.Add(this.hScrollBarDimmingValue);
            this.grbDimmingValue.Controls.Add(this.lbDimmingValue);
            this.grbDimmingValue.Controls.Add(this.label1);
            this.grbDimmingValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbDimmingValue.Location = new System.Drawing.Point(496, 0);
            this.grbDimmingValue.Name = "grbDimmingValue";
            this.grbDimmingValue.Size = new System.Drawing.Size(374, 416);
            this.grbDimmingValue.TabIndex = 1;
            this.grbDimmingValue.TabStop = false;
            this.grbDimmingValue.Text = "Min. dimming value setting";
            // 
            // hScrollBarDimmingValue
            // 
            this.hScrollBarDimmingValue.Location = new System.Drawing.Point(144, 112);
            this.hScrollBarDimmingValue.Maximum = 50;
            this.hScrollBarDimmingValue.Name = "hScrollBarDimmingValue";
            this.hScrollBarDimmingValue.Size = new System.Drawing.Size(168, 21);
            this.hScrollBarDimmingValue.TabIndex = 2;
            this.hScrollBarDimmingValue.ValueChanged += new System.EventHandler(this.hScrollBarDimmingValue_ValueChanged);
            // 
            // lbDimmingValue
            // 
            this.lbDimmingValue.AutoSize = true;
            this.lbDimmingValue.Location = new System.Drawing.Point(328, 112);
            this.lbDimmingValue.Name = "lbDimmingValue";
            this.lbDimmingValue.Size = new System.Drawing.Size(15, 17);
            this.lbDimmingValue.TabIndex = 1;
            this.lbDimmingValue.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Value:";
            // 
            // grbAdressOfRemoteControlForRecevingData
            // 
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.lbViewRemoteControlAddress);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.btnViewRemoteControlAddress);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.txtAdress8);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.lb8);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.txtAdress6);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.lb6);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.txtAdress4);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.label16);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.txtAdress2);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.label17);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.txtAdress7);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.lb7);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.txtAdress5);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.lb5);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.txtAdress3);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.label7);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.txtAdress1);
            this.grbAdressOfRemoteControlForRecevingData.Controls.Add(this.label6);
            this.grbAdressOfRemoteControlForRecevingData.Dock = System.Windows.Forms.DockStyle.Left;
            this.grbAdressOfRemoteControlForRecevingData.Location = new System.Drawing.Point(0, 0);
            this.grbAdressOfRemoteControlForRecevingData.Name = "grbAdressOfRemoteControlForRecevingData";
            this.grbAdressOfRemoteControlForRecevingData.Size = new System.Drawing.Size(496, 416);
            this.grbAdressOfRemoteControlForRecevingData.TabIndex = 0;
            this.grbAdressOfRemoteControlForRecevingData.TabStop = false;
            this.grbAdressOfRemoteControlForRecevingData.Text = "Adress of remote control for receving data";
            // 
            // lbViewRemoteControlAddress
            // 
            this.lbViewRemoteControlAddress.AutoSize = true;
            this.lbViewRemoteControlAddress.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lbViewRemoteControlAddress.ForeColor = System.Drawing.Color.Red;
            this.lbViewRemoteControlAddress.Location = new System.Drawing.Point(304, 48);
            this.lbViewRemoteControlAddress.Name = "lbViewRemoteControlAddress";
            this.lbViewRemoteControlAddress.Size = new System.Drawing.Size(92, 17);
            this.lbViewRemoteControlAddress.TabIndex = 18;
            this.lbViewRemoteControlAddress.Text = "                            ";
            // 
            // btnViewRemoteControlAddress
            // 
            this.btnViewRemoteControlAddress.Location = new System.Drawing.Point(40, 42);
            this.btnViewRemoteControlAddress.Name = "btnViewRemoteControlAddress";
            this.btnViewRemoteControlAddress.Size = new System.Drawing.Size(240, 32);
            this.btnViewRemoteControlAddress.TabIndex = 17;
            this.btnViewRemoteControlAddress.Text = "View remote control address";
            this.btnViewRemoteControlAddress.UseVisualStyleBackColor = true;
            this.btnViewRemoteControlAddress.Click += new System.EventHandler(this.btnViewRemoteControlAddress_Click);
            // 
            // txtAdress8
            // 
            this.txtAdress8.Location = new System.Drawing.Point(328, 255);
            this.txtAdress8.Name = "txtAdress8";
            this.txtAdress8.Size = new System.Drawing.Size(100, 24);
            this.txtAdress8.TabIndex = 16;
            this.txtAdress8.Tag = "8";
            this.txtAdress8.TextChanged += new System.EventHandler(this.txtAdress1_TextChanged);
            // 
            // lb8
            // 
            this.lb8.AutoSize = true;
            this.lb8.Location = new System.Drawing.Point(256, 259);
            this.lb8.Name = "lb8";
            this.lb8.Size = new System.Drawing.Size(59, 17);
            this.lb8.TabIndex = 15;
            this.lb8.Text = "Adress 8:";
            // 
            // txtAdress6
            // 
            this.txtAdress6.Location = new System.Drawing.Point(328, 202);
            this.txtAdress6.Name = "txtAdress6";
            this.txtAdress6.Size = new System.Drawing.Size(100, 24);
            this.txtAdress6.TabIndex = 14;
            this.txtAdress6.Tag = "6";
            this.txtAdress6.TextChanged += new System.EventHandler(this.txtAdress1_TextChanged);
            // 
            // lb6
            // 
            this.lb6.AutoSize = true;
            this.lb6.Location = new System.Drawing.Point(256, 206);
            this.lb6.Name = "lb6";
            this.lb6.Size = new System.Drawing.Size(59, 17);
            this.lb6.TabIndex = 13;
            this.lb6.Text = "Adress 6:";
            // 
            // txtAdress4
            // 
            this.txtAdress4.Location = new System.Drawing.Point(328, 149);
            this.txtAdress4.Name = "txtAdress4";
            this.txtAdress4.Size = new System.Drawing.Size(100, 24);
            this.txtAdress4.TabIndex = 12;
            this.txtAdress4.Tag = "4";
            this.txtAdress4.TextChanged += new System.EventHandler(this.txtAdress1_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(256, 153);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 17);
            this.label16.TabIndex = 11;
            this.label16.Text = "Adress 4:";
            // 
            // txtAdress2
            // 
            this.txtAdress2.Location = new System.Drawing.Point(328, 96);
            this.txtAdress2.Name = "txtAdress2";
            this.txtAdress2.Size = new System.Drawing.Size(100, 24);
            this.txtAdress2.TabIndex = 10;
            this.txtAdress2.Tag = "2";
            this.txtAdress2.TextChanged += new System.EventHandler(this.txtAdress1_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(256, 100);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 17);
            this.label17.TabIndex = 9;
            this.label17.Text = "Adress 2:";
            // 
            // txtAdress7
            // 
            this.txtAdress7.Location = new System.Drawing.Point(120, 255);
            this.txtAdress7.Name = "txtAdress7";
            this.txtAdress7.Size = new System.Drawing.Size(100, 24);
            this.txtAdress7.TabIndex = 8;
            this.txtAdress7.Tag = "7";
            this.txtAdress7.TextChanged += new System.EventHandler(this.txtAdress1_TextChanged);
            // 
            // lb7
            // 
            this.lb7.AutoSize = true;
            this.lb7.Location = new System.Drawing.Point(32, 255);
            this.lb7.Name = "lb7";
            this.lb7.Size = new System.Drawing.Size(59, 17);
            this.lb7.TabIndex = 7;
            this.lb7.Text = "Adress 7:";
            // 
            // txtAdress5
            // 
            this.txtAdress5.Location = new System.Drawing.Point(120, 202);
            this.txtAdress5.Name = "txtAdress5";
            this.txtAdress5.Size = new System.Drawing.Size(100, 24);
            this.txtAdress5.TabIndex = 6;
            this.txtAdress5.Tag = "5";
            this.txtAdress5.TextChanged += new System.EventHandler(this.txtAdress1_TextChanged);
            // 
            // lb5
            // 
            this.lb5.AutoSize = true;
            this.lb5.Location = new System.Drawing.Point(32, 202);
            this.lb5.Name = "lb5";
            this.lb5.Size = new System.Drawing.Size(59, 17);
            this.lb5.TabIndex = 5;
            this.lb5.Text = "Adress 5:";
            // 
            // txtAdress3
            // 
            this.txtAdress3.Location = new System.Drawing.Point(120, 149);
            this.txtAdress3.Name = "txtAdress3";
            this.txtAdress3.Size = new System.Drawing.Size(100, 24);
            this.txtAdress3.TabIndex = 4;
            this.txtAdress3.Tag = "3";
            this.txtAdress3.TextChanged += new System.EventHandler(this.txtAdress1_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(32, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "Adress 3:";
            // 
            // txtAdress1
            // 
            this.txtAdress1.Location = new System.Drawing.Point(120, 96);
            this.txtAdress1.Name = "txtAdress1";
            this.txtAdress1.Size = new System.Drawing.Size(100, 24);
            this.txtAdress1.TabIndex = 2;
            this.txtAdress1.Tag = "1";
            this.txtAdress1.TextChanged += new System.EventHandler(this.txtAdress1_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "Adress 1:";
            // 
            // pnlWay
            // 
            this.pnlWay.Controls.Add(this.grbControlWays);
            this.pnlWay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWay.Location = new System.Drawing.Point(0, 0);
            this.pnlWay.Name = "pnlWay";
            this.pnlWay.Size = new System.Drawing.Size(870, 80);
            this.pnlWay.TabIndex = 0;
            // 
            // grbControlWays
            // 
            this.grbControlWays.Controls.Add(this.rdoNew);
            this.grbControlWays.Controls.Add(this.rdoOld);
            this.grbControlWays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbControlWays.Location = new System.Drawing.Point(0, 0);
            this.grbControlWays.Name = "grbControlWays";
            this.grbControlWays.Size = new System.Drawing.Size(870, 80);
            this.grbControlWays.TabIndex = 0;
            this.grbControlWays.TabStop = false;
            this.grbControlWays.Text = "Control ways";
            // 
            // rdoNew
            // 
            this.rdoNew.AutoSize = true;
            this.rdoNew.Location = new System.Drawing.Point(144, 40);
            this.rdoNew.Name = "rdoNew";
            this.rdoNew.Size = new System.Drawing.Size(52, 21);
            this.rdoNew.TabIndex = 1;
            this.rdoNew.TabStop = true;
            this.rdoNew.Tag = "1";
            this.rdoNew.Text = "New";
            this.rdoNew.UseVisualStyleBackColor = true;
            this.rdoNew.CheckedChanged += new System.EventHandler(this.rdoOld_CheckedChanged);
            // 
            // rdoOld
            // 
            this.rdoOld.AutoSize = true;
            this.rdoOld.Location = new System.Drawing.Point(48, 40);
            this.rdoOld.Name = "rdoOld";
            this.rdoOld.Size = new System.Drawing.Size(45, 21);
            this.rdoOld.TabIndex = 0;
            this.rdoOld.TabStop = true;
            this.rdoOld.Tag = "0";
            this.rdoOld.Text = "Old";
            this.rdoOld.UseVisualStyleBackColor = true;
            this.rdoOld.CheckedChanged += new System.EventHandler(this.rdoOld_CheckedChanged);
            // 
            // tabButtonAssignment
            // 
            this.tabButtonAssignment.BackColor = System.Drawing.Color.White;
            this.tabButtonAssignment.Controls.Add(this.panel1);
            this.tabButtonAssignment.Location = new System.Drawing.Point(4, 24);
            this.tabButtonAssignment.Name = "tabButtonAssignment";
            this.tabButtonAssignment.Padding = new System.Windows.Forms.Padding(3);
            this.tabButtonAssignment.Size = new System.Drawing.Size(876, 502);
            this.tabButtonAssignment.TabIndex = 2;
            this.tabButtonAssignment.Text = "Button";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnButtonsStatus);
            this.panel1.Controls.Add(this.btnCMD);
            this.panel1.Controls.Add(this.dgvKey);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(870, 496);
            this.panel1.TabIndex = 0;
            // 
            // btnButtonsStatus
            // 
            this.btnButtonsStatus.Location = new System.Drawing.Point(665, 278);
            this.btnButtonsStatus.Name = "btnButtonsStatus";
            this.btnButtonsStatus.Size = new System.Drawing.Size(184, 32);
            this.btnButtonsStatus.TabIndex = 18;
            this.btnButtonsStatus.Text = "Button status";
            this.btnButtonsStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnButtonsStatus.UseVisualStyleBackColor = true;
            this.btnButtonsStatus.Click += new System.EventHandler(this.btnButtonsStatus_Click);
            // 
            // btnCMD
            // 
            this.btnCMD.Location = new System.Drawing.Point(665, 230);
            this.btnCMD.Name = "btnCMD";
            this.btnCMD.Size = new System.Drawing.Size(184, 32);
            this.btnCMD.TabIndex = 17;
            this.btnCMD.Text = "Targets setting";
            this.btnCMD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCMD.UseVisualStyleBackColor = true;
            this.btnCMD.Click += new System.EventHandler(this.btnCMD_Click);
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.AllowUserToResizeColumns = false;
            this.dgvKey.AllowUserToResizeRows = false;
            this.dgvKey.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKey.ColumnHeadersHeight = 24;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clK1,
            this.clK2,
            this.clK3});
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgvKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvKey.EnableHeadersVisualStyles = false;
            this.dgvKey.Location = new System.Drawing.Point(0, 56);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKey.Size = new System.Drawing.Size(626, 440);
            this.dgvKey.TabIndex = 2;
            this.dgvKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellValueChanged);
            this.dgvKey.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKey_CurrentCellDirtyStateChanged);
            // 
            // clK1
            // 
            this.clK1.HeaderText = "ID";
            this.clK1.Name = "clK1";
            this.clK1.ReadOnly = true;
            this.clK1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK1.Width = 60;
            // 
            // clK2
            // 
            this.clK2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clK2.HeaderText = "Name";
            this.clK2.MaxInputLength = 20;
            this.clK2.Name = "clK2";
            this.clK2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK3
            // 
            this.clK3.HeaderText = "Mode";
            this.clK3.Name = "clK3";
            this.clK3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clK3.Width = 200;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.cmbAddress);
            this.panel8.Controls.Add(this.label2);
            this.panel8.Controls.Add(this.Next);
            this.panel8.Controls.Add(this.Pre);
            this.panel8.Controls.Add(this.cmbPage);
            this.panel8.Controls.Add(this.lbChoosePage);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(870, 56);
            this.panel8.TabIndex = 1;
            // 
            // cmbAddress
            // 
            this.cmbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddress.FormattingEnabled = true;
            this.cmbAddress.Location = new System.Drawing.Point(142, 17);
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(121, 23);
            this.cmbAddress.TabIndex = 143;
            this.cmbAddress.SelectedIndexChanged += new System.EventHandler(this.cmbAddress_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 17);
            this.label2.TabIndex = 142;
            this.label2.Text = "Choose addresss no.:";
            // 
            // Next
            // 
            this.Next.Location = new System.Drawing.Point(553, 17);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(20, 29);
            this.Next.TabIndex = 141;
            this.Next.Text = ">";
            this.Next.UseVisualStyleBackColor = true;
            this.Next.Click += new System.EventHandler(this.Next_Click);
            // 
            // Pre
            // 
            this.Pre.Location = new System.Drawing.Point(400, 17);
            this.Pre.Name = "Pre";
            this.Pre.Size = new System.Drawing.Size(20, 29);
            this.Pre.TabIndex = 140;
            this.Pre.Text = "<";
            this.Pre.UseVisualStyleBackColor = true;
            this.Pre.Click += new System.EventHandler(this.Pre_Click);
            // 
            // cmbPage
            // 
            this.cmbPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPage.FormattingEnabled = true;
            this.cmbPage.Items.AddRange(new object[] {
            "PAGE1",
            "PAGE2",
            "PAGE3",
            "PAGE4",
            "PAGE5",
            "PAGE6"});
            this.cmbPage.Location = new System.Drawing.Point(426, 17);
            this.cmbPage.Name = "cmbPage";
            this.cmbPage.Size = new System.Drawing.Size(121, 23);
            this.cmbPage.TabIndex = 1;
            this.cmbPage.SelectedIndexChanged += new System.EventHandler(this.cmbPage_SelectedIndexChanged);
            // 
            // lbChoosePage
            // 
            this.lbChoosePage.AutoSize = true;
            this.lbChoosePage.Location = new System.Drawing.Point(318, 21);
            this.lbChoosePage.Name = "lbChoosePage";
            this.lbChoosePage.Size = new System.Drawing.Size(40, 17);
            this.lbChoosePage.TabIndex = 0;
            this.lbChoosePage.Text = "Page:";
            // 
            // FrmWirelessReceiver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 606);
            this.Controls.Add(this.tabWirelessReceiver);
            this.Controls.Add(this.groupBox211);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmWirelessReceiver";
            this.Text = "WirelessReceiver";
            this.Load += new System.EventHandler(this.FrmWirelessReceiver_Load);
            this.Shown += new System.EventHandler(this.FrmWirelessReceiver_Shown);
            this.groupBox211.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabWirelessReceiver.ResumeLayout(false);
            this.tabBasicInformation.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.grbDimmingValue.ResumeLayout(false);
            this.grbDimmingValue.PerformLayout();
            this.grbAdressOfRemoteControlForRecevingData.ResumeLayout(false);
            this.grbAdressOfRemoteControlForRecevingData.PerformLayout();
            this.pnlWay.ResumeLayout(false);
            this.grbControlWays.ResumeLayout(false);
            this.grbControlWays.PerformLayout();
            this.tabButtonAssignment.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox211;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSaveAndClose2;
        private System.Windows.Forms.Button btnSaveKey;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsplbDeviceRemark;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.TabControl tabWirelessReceiver;
        private System.Windows.Forms.TabPage tabBasicInformation;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox grbAdressOfRemoteControlForRecevingData;
        private System.Windows.Forms.Button btnViewRemoteControlAddress;
        private System.Windows.Forms.TextBox txtAdress8;
        private System.Windows.Forms.Label lb8;
        private System.Windows.Forms.TextBox txtAdress6;
        private System.Windows.Forms.Label lb6;
        private System.Windows.Forms.TextBox txtAdress4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtAdress2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtAdress7;
        private System.Windows.Forms.Label lb7;
        private System.Windows.Forms.TextBox txtAdress5;
        private System.Windows.Forms.Label lb5;
        private System.Windows.Forms.TextBox txtAdress3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtAdress1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlWay;
        private System.Windows.Forms.GroupBox grbControlWays;
        private System.Windows.Forms.RadioButton rdoNew;
        private System.Windows.Forms.RadioButton rdoOld;
        private System.Windows.Forms.TabPage tabButtonAssignment;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button Next;
        private System.Windows.Forms.Button Pre;
        private System.Windows.Forms.ComboBox cmbPage;
        private System.Windows.Forms.Label lbChoosePage;
        private System.Windows.Forms.DataGridView dgvKey;
        private System.Windows.Forms.GroupBox grbDimmingValue;
        private System.Windows.Forms.HScrollBar hScrollBarDimmingValue;
        private System.Windows.Forms.Label lbDimmingValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCMD;
        private System.Windows.Forms.Button btnButtonsStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK2;
        private System.Windows.Forms.DataGridViewComboBoxColumn clK3;
        private System.Windows.Forms.Label lbViewRemoteControlAddress;
    }
}
