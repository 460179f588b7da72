using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class FrmRENVETOClound
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要移动或者更改代码内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRENVETOClound));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteZone = new System.Windows.Forms.Button();
            this.btnNewZone = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.cbAccount = new System.Windows.Forms.ComboBox();
            this.lbAccount = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.dgvGateway = new System.Windows.Forms.DataGridView();
            this.clSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnDeleteGateway = new System.Windows.Forms.Button();
            this.btnGatewayDevice = new System.Windows.Forms.Button();
            this.btnModifyPassword = new System.Windows.Forms.Button();
            this.btnAddNewGateway = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnCount5 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCount1 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnCount4 = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnCount3 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnCount6 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnCount2 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.grpScene = new System.Windows.Forms.GroupBox();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnlScene = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.btnModifyScene = new System.Windows.Forms.Button();
            this.btnUnpinless = new System.Windows.Forms.Button();
            this.btnAddDeviceToScene = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlScene1 = new System.Windows.Forms.Panel();
            this.btnHide = new System.Windows.Forms.Button();
            this.dgvScene = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnDeleteScene = new System.Windows.Forms.Button();
            this.btnAddScene = new System.Windows.Forms.Button();
            this.btnModifySence = new System.Windows.Forms.Button();
            this.txtScene = new System.Windows.Forms.TextBox();
            this.lbS1 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.grpCurRoom = new System.Windows.Forms.GroupBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.tabRoomInfo = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.btnUnpinlessDeviceInRoom = new System.Windows.Forms.Button();
            this.btnBindDeviceToRoom = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel28 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.btnUnpinlessSceneInRoom = new System.Windows.Forms.Button();
            this.btnAddBindSceneToRoom = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlRoom1 = new System.Windows.Forms.Panel();
            this.btnHideRoom = new System.Windows.Forms.Button();
            this.dgvRoom = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.btnDeleteRoom = new System.Windows.Forms.Button();
            this.btnAddNewRoom = new System.Windows.Forms.Button();
            this.btnModifyRoomName = new System.Windows.Forms.Button();
            this.txtRoom = new System.Windows.Forms.TextBox();
            this.lbRoom = new System.Windows.Forms.Label();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslStatus = new System.Windows.Forms.ToolStripLabel();
            this.tslProcess = new System.Windows.Forms.ToolStripLabel();
            this.tsPorocessBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tslProcessValue = new System.Windows.Forms.ToolStripLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGateway)).BeginInit();
            this.panel8.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.grpScene.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel17.SuspendLayout();
            this.pnlScene1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScene)).BeginInit();
            this.panel14.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.grpCurRoom.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.panel22.SuspendLayout();
            this.tabRoomInfo.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel23.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel27.SuspendLayout();
            this.pnlRoom1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoom)).BeginInit();
            this.panel25.SuspendLayout();
            this.panel26.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDeleteZone);
            this.panel1.Controls.Add(this.btnNewZone);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.cbAccount);
            this.panel1.Controls.Add(this.lbAccount);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 34);
            this.panel1.TabIndex = 0;
            // 
            // btnDeleteZone
            // 
            this.btnDeleteZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteZone.Location = new System.Drawing.Point(826, 5);
            this.btnDeleteZone.Name = "btnDeleteZone";
            this.btnDeleteZone.Size = new System.Drawing.Size(160, 23);
            this.btnDeleteZone.TabIndex = 5;
            this.btnDeleteZone.Text = "Delete selected house";
            this.btnDeleteZone.UseVisualStyleBackColor = true;
            this.btnDeleteZone.Click += new System.EventHandler(this.btnDeleteZone_Click);
            // 
            // btnNewZone
            // 
            this.btnNewZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewZone.Location = new System.Drawing.Point(653, 4);
            this.btnNewZone.Name = "btnNewZone";
            this.btnNewZone.Size = new System.Drawing.Size(160, 23);
            this.btnNewZone.TabIndex = 4;
            this.btnNewZone.Text = "Add new house";
            this.btnNewZone.UseVisualStyleBackColor = true;
            this.btnNewZone.Click += new System.EventHandler(this.btnNewZone_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(480, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(160, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Modify house name";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cbAccount
            // 
            this.cbAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccount.FormattingEnabled = true;
            this.cbAccount.Location = new System.Drawing.Point(119, 4);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new System.Drawing.Size(345, 23);
            this.cbAccount.TabIndex = 1;
            this.cbAccount.SelectedIndexChanged += new System.EventHandler(this.cbAccount_SelectedIndexChanged);
            // 
            // lbAccount
            // 
            this.lbAccount.AutoSize = true;
            this.lbAccount.Location = new System.Drawing.Point(7, 7);
            this.lbAccount.Name = "lbAccount";
            this.lbAccount.Size = new System.Drawing.Size(88, 17);
            this.lbAccount.TabIndex = 0;
            this.lbAccount.Text = "Choose house:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grpInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 34);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1004, 528);
            this.panel2.TabIndex = 1;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.panel9);
            this.grpInfo.Controls.Add(this.pnlStatus);
            this.grpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpInfo.Location = new System.Drawing.Point(0, 0);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(1004, 528);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Current house information";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.tabControl1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 20);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(998, 480);
            this.panel9.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(998, 480);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.panel10);
            this.tabPage1.Controls.Add(this.panel8);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(990, 452);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Gateway";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.dgvGateway);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 39);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(984, 410);
            this.panel10.TabIndex = 52;
            // 
            // dgvGateway
            // 
            this.dgvGateway.AllowDrop = true;
            this.dgvGateway.AllowUserToAddRows = false;
            this.dgvGateway.AllowUserToDeleteRows = false;
            this.dgvGateway.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvGateway.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGateway.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGateway.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGateway.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGateway.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSubID,
            this.clDevID,
            this.clName,
            this.Remark,
            this.Column1});
            this.dgvGateway.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvGateway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGateway.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvGateway.EnableHeadersVisualStyles = false;
            this.dgvGateway.Location = new System.Drawing.Point(0, 0);
            this.dgvGateway.MultiSelect = false;
            this.dgvGateway.Name = "dgvGateway";
            this.dgvGateway.ReadOnly = true;
            this.dgvGateway.RowHeadersVisible = false;
            this.dgvGateway.RowHeadersWidth = 48;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvGateway.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGateway.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvGateway.RowTemplate.Height = 23;
            this.dgvGateway.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGateway.Size = new System.Drawing.Size(984, 410);
            this.dgvGateway.TabIndex = 50;
            this.dgvGateway.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGateway_CellMouseDoubleClick);
            // 
            // clSubID
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F);
            this.clSubID.DefaultCellStyle = dataGridViewCellStyle4;
            this.clSubID.FillWeight = 64.69871F;
            this.clSubID.HeaderText = "Project name";
            this.clSubID.Name = "clSubID";
            this.clSubID.ReadOnly = true;
            this.clSubID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDevID
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDevID.DefaultCellStyle = dataGridViewCellStyle5;
            this.clDevID.FillWeight = 66.71198F;
            this.clDevID.HeaderText = "User name";
            this.clDevID.Name = "clDevID";
            this.clDevID.ReadOnly = true;
            this.clDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clName
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.clName.DefaultCellStyle = dataGridViewCellStyle6;
            this.clName.FillWeight = 138.1457F;
            this.clName.HeaderText = "Password";
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            this.clName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clName.Visible = false;
            // 
            // Remark
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            this.Remark.DefaultCellStyle = dataGridViewCellStyle7;
            this.Remark.FillWeight = 128.6904F;
            this.Remark.HeaderText = "MAC";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Visible = false;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnDeleteGateway);
            this.panel8.Controls.Add(this.btnGatewayDevice);
            this.panel8.Controls.Add(this.btnModifyPassword);
            this.panel8.Controls.Add(this.btnAddNewGateway);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(984, 36);
            this.panel8.TabIndex = 51;
            // 
            // btnDeleteGateway
            // 
            this.btnDeleteGateway.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteGateway.Location = new System.Drawing.Point(643, 5);
            this.btnDeleteGateway.Name = "btnDeleteGateway";
            this.btnDeleteGateway.Size = new System.Drawing.Size(160, 25);
            this.btnDeleteGateway.TabIndex = 3;
            this.btnDeleteGateway.Text = "Delete selected gateway";
            this.btnDeleteGateway.UseVisualStyleBackColor = true;
            this.btnDeleteGateway.Click += new System.EventHandler(this.btnDeleteGateway_Click);
            // 
            // btnGatewayDevice
            // 
            this.btnGatewayDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGatewayDevice.Location = new System.Drawing.Point(470, 5);
            this.btnGatewayDevice.Name = "btnGatewayDevice";
            this.btnGatewayDevice.Size = new System.Drawing.Size(160, 25);
            this.btnGatewayDevice.TabIndex = 2;
            this.btnGatewayDevice.Tag = "1";
            this.btnGatewayDevice.Text = "Device under gateway";
            this.btnGatewayDevice.UseVisualStyleBackColor = true;
            this.btnGatewayDevice.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // btnModifyPassword
            // 
            this.btnModifyPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyPassword.Location = new System.Drawing.Point(295, 5);
            this.btnModifyPassword.Name = "btnModifyPassword";
            this.btnModifyPassword.Size = new System.Drawing.Size(160, 25);
            this.btnModifyPassword.TabIndex = 1;
            this.btnModifyPassword.Text = "Modify password";
            this.btnModifyPassword.UseVisualStyleBackColor = true;
            this.btnModifyPassword.Click += new System.EventHandler(this.btnModifyPassword_Click);
            // 
            // btnAddNewGateway
            // 
            this.btnAddNewGateway.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNewGateway.Location = new System.Drawing.Point(120, 5);
            this.btnAddNewGateway.Name = "btnAddNewGateway";
            this.btnAddNewGateway.Size = new System.Drawing.Size(160, 25);
            this.btnAddNewGateway.TabIndex = 0;
            this.btnAddNewGateway.Text = "Add new";
            this.btnAddNewGateway.UseVisualStyleBackColor = true;
            this.btnAddNewGateway.Click += new System.EventHandler(this.btnAddNewGateway_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.tableLayoutPanel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(990, 452);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Device under gateway";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Controls.Add(this.panel7, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(984, 446);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnCount5);
            this.panel7.Controls.Add(this.btn5);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(659, 226);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(322, 217);
            this.panel7.TabIndex = 5;
            // 
            // btnCount5
            // 
            this.btnCount5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCount5.Enabled = false;
            this.btnCount5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount5.Location = new System.Drawing.Point(269, 190);
            this.btnCount5.Name = "btnCount5";
            this.btnCount5.Size = new System.Drawing.Size(50, 25);
            this.btnCount5.TabIndex = 5;
            this.btnCount5.Tag = "5";
            this.btnCount5.Text = "0";
            this.btnCount5.UseVisualStyleBackColor = true;
            // 
            // btn5
            // 
            this.btn5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn5.Image = ((System.Drawing.Image)(resources.GetObject("btn5.Image")));
            this.btn5.Location = new System.Drawing.Point(0, 0);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(322, 217);
            this.btn5.TabIndex = 4;
            this.btn5.Tag = "5";
            this.btn5.Text = "Universal switch";
            this.btn5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn5.UseVisualStyleBackColor = true;
            this.btn5.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCount1);
            this.panel3.Controls.Add(this.btn1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(322, 217);
            this.panel3.TabIndex = 1;
            // 
            // btnCount1
            // 
            this.btnCount1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCount1.Enabled = false;
            this.btnCount1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount1.Location = new System.Drawing.Point(269, 190);
            this.btnCount1.Name = "btnCount1";
            this.btnCount1.Size = new System.Drawing.Size(50, 25);
            this.btnCount1.TabIndex = 1;
            this.btnCount1.Tag = "1";
            this.btnCount1.Text = "0";
            this.btnCount1.UseVisualStyleBackColor = true;
            // 
            // btn1
            // 
            this.btn1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1.Image = ((System.Drawing.Image)(resources.GetObject("btn1.Image")));
            this.btn1.Location = new System.Drawing.Point(0, 0);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(322, 217);
            this.btn1.TabIndex = 0;
            this.btn1.Tag = "1";
            this.btn1.Text = "Dimmer";
            this.btn1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnCount4);
            this.panel6.Controls.Add(this.btn4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(331, 226);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(322, 217);
            this.panel6.TabIndex = 1;
            // 
            // btnCount4
            // 
            this.btnCount4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCount4.Enabled = false;
            this.btnCount4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount4.Location = new System.Drawing.Point(269, 190);
            this.btnCount4.Name = "btnCount4";
            this.btnCount4.Size = new System.Drawing.Size(50, 25);
            this.btnCount4.TabIndex = 4;
            this.btnCount4.Tag = "4";
            this.btnCount4.Text = "0";
            this.btnCount4.UseVisualStyleBackColor = true;
            // 
            // btn4
            // 
            this.btn4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn4.Image = ((System.Drawing.Image)(resources.GetObject("btn4.Image")));
            this.btn4.Location = new System.Drawing.Point(0, 0);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(322, 217);
            this.btn4.TabIndex = 3;
            this.btn4.Tag = "4";
            this.btn4.Text = "RGB";
            this.btn4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn4.UseVisualStyleBackColor = true;
            this.btn4.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnCount3);
            this.panel5.Controls.Add(this.btn3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 226);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(322, 217);
            this.panel5.TabIndex = 1;
            // 
            // btnCount3
            // 
            this.btnCount3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCount3.Enabled = false;
            this.btnCount3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount3.Location = new System.Drawing.Point(269, 190);
            this.btnCount3.Name = "btnCount3";
            this.btnCount3.Size = new System.Drawing.Size(50, 25);
            this.btnCount3.TabIndex = 3;
            this.btnCount3.Tag = "3";
            this.btnCount3.Text = "0";
            this.btnCount3.UseVisualStyleBackColor = true;
            // 
            // btn3
            // 
            this.btn3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn3.Image = ((System.Drawing.Image)(resources.GetObject("btn3.Image")));
            this.btn3.Location = new System.Drawing.Point(0, 0);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(322, 217);
            this.btn3.TabIndex = 2;
            this.btn3.Tag = "3";
            this.btn3.Text = "Curtain";
            this.btn3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnCount6);
            this.panel11.Controls.Add(this.btn6);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(331, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(322, 217);
            this.panel11.TabIndex = 6;
            // 
            // btnCount6
            // 
            this.btnCount6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCount6.Enabled = false;
            this.btnCount6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount6.Location = new System.Drawing.Point(269, 190);
            this.btnCount6.Name = "btnCount6";
            this.btnCount6.Size = new System.Drawing.Size(50, 25);
            this.btnCount6.TabIndex = 1;
            this.btnCount6.Tag = "6";
            this.btnCount6.Text = "0";
            this.btnCount6.UseVisualStyleBackColor = true;
            // 
            // btn6
            // 
            this.btn6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn6.Image = ((System.Drawing.Image)(resources.GetObject("btn6.Image")));
            this.btn6.Location = new System.Drawing.Point(0, 0);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(322, 217);
            this.btn6.TabIndex = 0;
            this.btn6.Tag = "6";
            this.btn6.Text = "Relay";
            this.btn6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn6.UseVisualStyleBackColor = true;
            this.btn6.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnCount2);
            this.panel4.Controls.Add(this.btn2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(659, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(322, 217);
            this.panel4.TabIndex = 1;
            // 
            // btnCount2
            // 
            this.btnCount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCount2.Enabled = false;
            this.btnCount2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCount2.Location = new System.Drawing.Point(269, 190);
            this.btnCount2.Name = "btnCount2";
            this.btnCount2.Size = new System.Drawing.Size(50, 25);
            this.btnCount2.TabIndex = 2;
            this.btnCount2.Tag = "2";
            this.btnCount2.Text = "0";
            this.btnCount2.UseVisualStyleBackColor = true;
            // 
            // btn2
            // 
            this.btn2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn2.Image = ((System.Drawing.Image)(resources.GetObject("btn2.Image")));
            this.btn2.Location = new System.Drawing.Point(0, 0);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(322, 217);
            this.btn2.TabIndex = 1;
            this.btn2.Tag = "2";
            this.btn2.Text = "AC panel";
            this.btn2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btnGatewayDevice_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.panel15);
            this.tabPage3.Controls.Add(this.panel14);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(990, 452);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Scene";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.panel16);
            this.panel15.Controls.Add(this.splitter1);
            this.panel15.Controls.Add(this.pnlScene1);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(3, 36);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(984, 413);
            this.panel15.TabIndex = 4;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.grpScene);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(203, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(781, 413);
            this.panel16.TabIndex = 4;
            // 
            // grpScene
            // 
            this.grpScene.Controls.Add(this.pnlInfo);
            this.grpScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpScene.Location = new System.Drawing.Point(0, 0);
            this.grpScene.Name = "grpScene";
            this.grpScene.Size = new System.Drawing.Size(781, 413);
            this.grpScene.TabIndex = 0;
            this.grpScene.TabStop = false;
            this.grpScene.Text = "Current selected scene information";
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.panel13);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(3, 20);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(775, 390);
            this.pnlInfo.TabIndex = 0;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.pnlScene);
            this.panel13.Controls.Add(this.panel17);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(775, 390);
            this.panel13.TabIndex = 1;
            // 
            // pnlScene
            // 
            this.pnlScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene.Location = new System.Drawing.Point(0, 28);
            this.pnlScene.Name = "pnlScene";
            this.pnlScene.Size = new System.Drawing.Size(775, 362);
            this.pnlScene.TabIndex = 1;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.btnModifyScene);
            this.panel17.Controls.Add(this.btnUnpinless);
            this.panel17.Controls.Add(this.btnAddDeviceToScene);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(775, 28);
            this.panel17.TabIndex = 0;
            // 
            // btnModifyScene
            // 
            this.btnModifyScene.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyScene.Location = new System.Drawing.Point(610, 2);
            this.btnModifyScene.Name = "btnModifyScene";
            this.btnModifyScene.Size = new System.Drawing.Size(160, 23);
            this.btnModifyScene.TabIndex = 6;
            this.btnModifyScene.Text = "Save change";
            this.btnModifyScene.UseVisualStyleBackColor = true;
            this.btnModifyScene.Click += new System.EventHandler(this.btnModifyScene_Click);
            // 
            // btnUnpinless
            // 
            this.btnUnpinless.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnpinless.Location = new System.Drawing.Point(437, 2);
            this.btnUnpinless.Name = "btnUnpinless";
            this.btnUnpinless.Size = new System.Drawing.Size(160, 23);
            this.btnUnpinless.TabIndex = 5;
            this.btnUnpinless.Text = "Unpinless selected";
            this.btnUnpinless.UseVisualStyleBackColor = true;
            this.btnUnpinless.Click += new System.EventHandler(this.btnUnpinless_Click);
            // 
            // btnAddDeviceToScene
            // 
            this.btnAddDeviceToScene.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddDeviceToScene.Location = new System.Drawing.Point(264, 2);
            this.btnAddDeviceToScene.Name = "btnAddDeviceToScene";
            this.btnAddDeviceToScene.Size = new System.Drawing.Size(160, 23);
            this.btnAddDeviceToScene.TabIndex = 4;
            this.btnAddDeviceToScene.Text = "Add bind device";
            this.btnAddDeviceToScene.UseVisualStyleBackColor = true;
            this.btnAddDeviceToScene.Click += new System.EventHandler(this.btnAddDeviceToScene_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 413);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // pnlScene1
            // 
            this.pnlScene1.Controls.Add(this.btnHide);
            this.pnlScene1.Controls.Add(this.dgvScene);
            this.pnlScene1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlScene1.Location = new System.Drawing.Point(0, 0);
            this.pnlScene1.Name = "pnlScene1";
            this.pnlScene1.Size = new System.Drawing.Size(200, 413);
            this.pnlScene1.TabIndex = 0;
            this.pnlScene1.SizeChanged += new System.EventHandler(this.pnlScene1_SizeChanged);
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(177, 1);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(20, 48);
            this.btnHide.TabIndex = 52;
            this.btnHide.Tag = "0";
            this.btnHide.Text = "<";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // dgvScene
            // 
            this.dgvScene.AllowDrop = true;
            this.dgvScene.AllowUserToAddRows = false;
            this.dgvScene.AllowUserToDeleteRows = false;
            this.dgvScene.AllowUserToResizeColumns = false;
            this.dgvScene.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvScene.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvScene.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScene.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScene.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvScene.ColumnHeadersHeight = 50;
            this.dgvScene.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.clS2});
            this.dgvScene.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScene.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvScene.EnableHeadersVisualStyles = false;
            this.dgvScene.Location = new System.Drawing.Point(0, 0);
            this.dgvScene.MultiSelect = false;
            this.dgvScene.Name = "dgvScene";
            this.dgvScene.ReadOnly = true;
            this.dgvScene.RowHeadersVisible = false;
            this.dgvScene.RowHeadersWidth = 48;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvScene.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvScene.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvScene.RowTemplate.Height = 23;
            this.dgvScene.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScene.Size = new System.Drawing.Size(200, 413);
            this.dgvScene.TabIndex = 51;
            this.dgvScene.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScene_CellClick);
            this.dgvScene.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvScene_MouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 9F);
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn1.FillWeight = 64.69871F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS2
            // 
            this.clS2.HeaderText = "ID";
            this.clS2.Name = "clS2";
            this.clS2.ReadOnly = true;
            this.clS2.Visible = false;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.panel12);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(3, 3);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(984, 33);
            this.panel14.TabIndex = 3;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.btnDeleteScene);
            this.panel12.Controls.Add(this.btnAddScene);
            this.panel12.Controls.Add(this.btnModifySence);
            this.panel12.Controls.Add(this.txtScene);
            this.panel12.Controls.Add(this.lbS1);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(984, 33);
            this.panel12.TabIndex = 0;
            // 
            // btnDeleteScene
            // 
            this.btnDeleteScene.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteScene.Location = new System.Drawing.Point(816, 4);
            this.btnDeleteScene.Name = "btnDeleteScene";
            this.btnDeleteScene.Size = new System.Drawing.Size(160, 23);
            this.btnDeleteScene.TabIndex = 7;
            this.btnDeleteScene.Text = "Delete selected scene";
            this.btnDeleteScene.UseVisualStyleBackColor = true;
            this.btnDeleteScene.Click += new System.EventHandler(this.btnDeleteScene_Click);
            // 
            // btnAddScene
            // 
            this.btnAddScene.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddScene.Location = new System.Drawing.Point(643, 4);
            this.btnAddScene.Name = "btnAddScene";
            this.btnAddScene.Size = new System.Drawing.Size(160, 23);
            this.btnAddScene.TabIndex = 6;
            this.btnAddScene.Text = "Add new scene";
            this.btnAddScene.UseVisualStyleBackColor = true;
            this.btnAddScene.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnModifySence
            // 
            this.btnModifySence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifySence.Location = new System.Drawing.Point(470, 4);
            this.btnModifySence.Name = "btnModifySence";
            this.btnModifySence.Size = new System.Drawing.Size(160, 23);
            this.btnModifySence.TabIndex = 3;
            this.btnModifySence.Text = "Modify scene name";
            this.btnModifySence.UseVisualStyleBackColor = true;
            this.btnModifySence.Click += new System.EventHandler(this.btnModifySence_Click);
            // 
            // txtScene
            // 
            this.txtScene.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtScene.Location = new System.Drawing.Point(109, 4);
            this.txtScene.MaxLength = 20;
            this.txtScene.Name = "txtScene";
            this.txtScene.Size = new System.Drawing.Size(345, 24);
            this.txtScene.TabIndex = 1;
            // 
            // lbS1
            // 
            this.lbS1.AutoSize = true;
            this.lbS1.Location = new System.Drawing.Point(3, 7);
            this.lbS1.Name = "lbS1";
            this.lbS1.Size = new System.Drawing.Size(80, 17);
            this.lbS1.TabIndex = 0;
            this.lbS1.Text = "Scene name:";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.panel18);
            this.tabPage4.Controls.Add(this.panel25);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(990, 452);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "Room";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.panel19);
            this.panel18.Controls.Add(this.splitter2);
            this.panel18.Controls.Add(this.pnlRoom1);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Location = new System.Drawing.Point(3, 36);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(984, 413);
            this.panel18.TabIndex = 4;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.grpCurRoom);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(203, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(781, 413);
            this.panel19.TabIndex = 4;
            // 
            // grpCurRoom
            // 
            this.grpCurRoom.Controls.Add(this.panel20);
            this.grpCurRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCurRoom.Location = new System.Drawing.Point(0, 0);
            this.grpCurRoom.Name = "grpCurRoom";
            this.grpCurRoom.Size = new System.Drawing.Size(781, 413);
            this.grpCurRoom.TabIndex = 0;
            this.grpCurRoom.TabStop = false;
            this.grpCurRoom.Text = "Current selected room information";
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.panel21);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Location = new System.Drawing.Point(3, 20);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(775, 390);
            this.panel20.TabIndex = 0;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel21.Location = new System.Drawing.Point(0, 0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(775, 390);
            this.panel21.TabIndex = 1;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.tabRoomInfo);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(775, 390);
            this.panel22.TabIndex = 1;
            // 
            // tabRoomInfo
            // 
            this.tabRoomInfo.Controls.Add(this.tabPage5);
            this.tabRoomInfo.Controls.Add(this.tabPage6);
            this.tabRoomInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRoomInfo.Location = new System.Drawing.Point(0, 0);
            this.tabRoomInfo.Name = "tabRoomInfo";
            this.tabRoomInfo.SelectedIndex = 0;
            this.tabRoomInfo.Size = new System.Drawing.Size(775, 390);
            this.tabRoomInfo.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.panel24);
            this.tabPage5.Controls.Add(this.panel23);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(767, 362);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Current room binded device";
            // 
            // panel24
            // 
            this.panel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel24.Location = new System.Drawing.Point(3, 36);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(761, 323);
            this.panel24.TabIndex = 1;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.btnUnpinlessDeviceInRoom);
            this.panel23.Controls.Add(this.btnBindDeviceToRoom);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel23.Location = new System.Drawing.Point(3, 3);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(761, 33);
            this.panel23.TabIndex = 0;
            // 
            // btnUnpinlessDeviceInRoom
            // 
            this.btnUnpinlessDeviceInRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnpinlessDeviceInRoom.Location = new System.Drawing.Point(430, 5);
            this.btnUnpinlessDeviceInRoom.Name = "btnUnpinlessDeviceInRoom";
            this.btnUnpinlessDeviceInRoom.Size = new System.Drawing.Size(160, 23);
            this.btnUnpinlessDeviceInRoom.TabIndex = 6;
            this.btnUnpinlessDeviceInRoom.Text = "Unpinless selected";
            this.btnUnpinlessDeviceInRoom.UseVisualStyleBackColor = true;
            this.btnUnpinlessDeviceInRoom.Click += new System.EventHandler(this.btnUnpinlessDeviceInRoom_Click);
            // 
            // btnBindDeviceToRoom
            // 
            this.btnBindDeviceToRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBindDeviceToRoom.Location = new System.Drawing.Point(257, 5);
            this.btnBindDeviceToRoom.Name = "btnBindDeviceToRoom";
            this.btnBindDeviceToRoom.Size = new System.Drawing.Size(160, 23);
            this.btnBindDeviceToRoom.TabIndex = 4;
            this.btnBindDeviceToRoom.Text = "Add bind device";
            this.btnBindDeviceToRoom.UseVisualStyleBackColor = true;
            this.btnBindDeviceToRoom.Click += new System.EventHandler(this.btnBindDeviceToRoom_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.panel28);
            this.tabPage6.Controls.Add(this.panel27);
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(767, 362);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Current room binded scene";
            // 
            // panel28
            // 
            this.panel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel28.Location = new System.Drawing.Point(3, 36);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(761, 323);
            this.panel28.TabIndex = 2;
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.btnUnpinlessSceneInRoom);
            this.panel27.Controls.Add(this.btnAddBindSceneToRoom);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel27.Location = new System.Drawing.Point(3, 3);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(761, 33);
            this.panel27.TabIndex = 1;
            // 
            // btnUnpinlessSceneInRoom
            // 
            this.btnUnpinlessSceneInRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnpinlessSceneInRoom.Location = new System.Drawing.Point(430, 5);
            this.btnUnpinlessSceneInRoom.Name = "btnUnpinlessSceneInRoom";
            this.btnUnpinlessSceneInRoom.Size = new System.Drawing.Size(160, 23);
            this.btnUnpinlessSceneInRoom.TabIndex = 7;
            this.btnUnpinlessSceneInRoom.Text = "Unpinless selected";
            this.btnUnpinlessSceneInRoom.UseVisualStyleBackColor = true;
            this.btnUnpinlessSceneInRoom.Click += new System.EventHandler(this.btnUnpinlessSceneInRoom_Click);
            // 
            // btnAddBindSceneToRoom
            // 
            this.btnAddBindSceneToRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddBindSceneToRoom.Location = new System.Drawing.Point(257, 5);
            this.btnAddBindSceneToRoom.Name = "btnAddBindSceneToRoom";
            this.btnAddBindSceneToRoom.Size = new System.Drawing.Size(160, 23);
            this.btnAddBindSceneToRoom.TabIndex = 4;
            this.btnAddBindSceneToRoom.Text = "Add bind scene";
            this.btnAddBindSceneToRoom.UseVisualStyleBackColor = true;
            this.btnAddBindSceneToRoom.Click += new System.EventHandler(this.btnAddBindSceneToRoom_Click);
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(200, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 413);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // pnlRoom1
            // 
            this.pnlRoom1.Controls.Add(this.btnHideRoom);
            this.pnlRoom1.Controls.Add(this.dgvRoom);
            this.pnlRoom1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRoom1.Location = new System.Drawing.Point(0, 0);
            this.pnlRoom1.Name = "pnlRoom1";
            this.pnlRoom1.Size = new System.Drawing.Size(200, 413);
            this.pnlRoom1.TabIndex = 0;
            this.pnlRoom1.SizeChanged += new System.EventHandler(this.pnlRoom1_SizeChanged);
            // 
            // btnHideRoom
            // 
            this.btnHideRoom.Location = new System.Drawing.Point(177, 1);
            this.btnHideRoom.Name = "btnHideRoom";
            this.btnHideRoom.Size = new System.Drawing.Size(20, 48);
            this.btnHideRoom.TabIndex = 52;
            this.btnHideRoom.Tag = "0";
            this.btnHideRoom.Text = "<";
            this.btnHideRoom.UseVisualStyleBackColor = true;
            this.btnHideRoom.Click += new System.EventHandler(this.btnHideRoom_Click);
            // 
            // dgvRoom
            // 
            this.dgvRoom.AllowDrop = true;
            this.dgvRoom.AllowUserToAddRows = false;
            this.dgvRoom.AllowUserToDeleteRows = false;
            this.dgvRoom.AllowUserToResizeColumns = false;
            this.dgvRoom.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvRoom.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvRoom.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRoom.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRoom.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvRoom.ColumnHeadersHeight = 50;
            this.dgvRoom.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dgvRoom.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRoom.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRoom.EnableHeadersVisualStyles = false;
            this.dgvRoom.Location = new System.Drawing.Point(0, 0);
            this.dgvRoom.MultiSelect = false;
            this.dgvRoom.Name = "dgvRoom";
            this.dgvRoom.ReadOnly = true;
            this.dgvRoom.RowHeadersVisible = false;
            this.dgvRoom.RowHeadersWidth = 48;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvRoom.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvRoom.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvRoom.RowTemplate.Height = 23;
            this.dgvRoom.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRoom.Size = new System.Drawing.Size(200, 413);
            this.dgvRoom.TabIndex = 51;
            this.dgvRoom.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRoom_CellClick);
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 9F);
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn2.FillWeight = 64.69871F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "ID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.panel26);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel25.Location = new System.Drawing.Point(3, 3);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(984, 33);
            this.panel25.TabIndex = 3;
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.btnDeleteRoom);
            this.panel26.Controls.Add(this.btnAddNewRoom);
            this.panel26.Controls.Add(this.btnModifyRoomName);
            this.panel26.Controls.Add(this.txtRoom);
            this.panel26.Controls.Add(this.lbRoom);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel26.Location = new System.Drawing.Point(0, 0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(984, 33);
            this.panel26.TabIndex = 0;
            // 
            // btnDeleteRoom
            // 
            this.btnDeleteRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteRoom.Location = new System.Drawing.Point(816, 4);
            this.btnDeleteRoom.Name = "btnDeleteRoom";
            this.btnDeleteRoom.Size = new System.Drawing.Size(160, 23);
            this.btnDeleteRoom.TabIndex = 7;
            this.btnDeleteRoom.Text = "Delete selected room";
            this.btnDeleteRoom.UseVisualStyleBackColor = true;
            this.btnDeleteRoom.Click += new System.EventHandler(this.btnDeleteRoom_Click);
            // 
            // btnAddNewRoom
            // 
            this.btnAddNewRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNewRoom.Location = new System.Drawing.Point(643, 4);
            this.btnAddNewRoom.Name = "btnAddNewRoom";
            this.btnAddNewRoom.Size = new System.Drawing.Size(160, 23);
            this.btnAddNewRoom.TabIndex = 6;
            this.btnAddNewRoom.Text = "Add new room";
            this.btnAddNewRoom.UseVisualStyleBackColor = true;
            this.btnAddNewRoom.Click += new System.EventHandler(this.btnAddNewRoom_Click);
            // 
            // btnModifyRoomName
            // 
            this.btnModifyRoomName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModifyRoomName.Location = new System.Drawing.Point(470, 4);
            this.btnModifyRoomName.Name = "btnModifyRoomName";
            this.btnModifyRoomName.Size = new System.Drawing.Size(160, 23);
            this.btnModifyRoomName.TabIndex = 3;
            this.btnModifyRoomName.Text = "Modify room name";
            this.btnModifyRoomName.UseVisualStyleBackColor = true;
            this.btnModifyRoomName.Click += new System.EventHandler(this.btnModifyRoomName_Click);
            // 
            // txtRoom
            // 
            this.txtRoom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRoom.Location = new System.Drawing.Point(109, 4);
            this.txtRoom.MaxLength = 20;
            this.txtRoom.Name = "txtRoom";
            this.txtRoom.Size = new System.Drawing.Size(345, 24);
            this.txtRoom.TabIndex = 1;
            // 
            // lbRoom
            // 
            this.lbRoom.AutoSize = true;
            this.lbRoom.Location = new System.Drawing.Point(3, 7);
            this.lbRoom.Name = "lbRoom";
            this.lbRoom.Size = new System.Drawing.Size(80, 17);
            this.lbRoom.TabIndex = 0;
            this.lbRoom.Text = "Room name:";
            // 
            // pnlStatus
            // 
            this.pnlStatus.Controls.Add(this.toolStrip1);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(3, 500);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(998, 25);
            this.pnlStatus.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus,
            this.tslProcess,
            this.tsPorocessBar,
            this.tslProcessValue});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(998, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslStatus
            // 
            this.tslStatus.Name = "tslStatus";
            this.tslStatus.Size = new System.Drawing.Size(129, 22);
            this.tslStatus.Text = "Geting gateway list...";
            // 
            // tslProcess
            // 
            this.tslProcess.Name = "tslProcess";
            this.tslProcess.Size = new System.Drawing.Size(54, 22);
            this.tslProcess.Text = "process:";
            // 
            // tsPorocessBar
            // 
            this.tsPorocessBar.Name = "tsPorocessBar";
            this.tsPorocessBar.Size = new System.Drawing.Size(100, 22);
            // 
            // tslProcessValue
            // 
            this.tslProcessValue.Name = "tslProcessValue";
            this.tslProcessValue.Size = new System.Drawing.Size(25, 22);
            this.tslProcessValue.Text = "0%";
            // 
            // timer1
            // 
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmRENVETOClound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 562);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(1020, 600);
            this.Name = "FrmRENVETOClound";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RENVETO Clound";
            this.Load += new System.EventHandler(this.FrmRENVETOClound_Load);
            this.Shown += new System.EventHandler(this.FrmRENVETOClound_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGateway)).EndInit();
            this.panel8.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.grpScene.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.pnlScene1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScene)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.grpCurRoom.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.tabRoomInfo.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel23.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            this.pnlRoom1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRoom)).EndInit();
            this.panel25.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbAccount;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cbAccount;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView dgvGateway;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnCount4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnCount3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnCount2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnCount1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnCount5;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslStatus;
        private System.Windows.Forms.ToolStripLabel tslProcess;
        private System.Windows.Forms.ToolStripProgressBar tsPorocessBar;
        private System.Windows.Forms.ToolStripLabel tslProcessValue;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnGatewayDevice;
        private System.Windows.Forms.Button btnModifyPassword;
        private System.Windows.Forms.Button btnAddNewGateway;
        private System.Windows.Forms.Button btnDeleteGateway;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button btnCount6;
        private System.Windows.Forms.Button btn6;
        private System.Windows.Forms.Button btnNewZone;
        private System.Windows.Forms.Button btnDeleteZone;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSubID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pnlScene1;
        private System.Windows.Forms.GroupBox grpScene;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button btnModifySence;
        private System.Windows.Forms.TextBox txtScene;
        private System.Windows.Forms.Label lbS1;
        private System.Windows.Forms.DataGridView dgvScene;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clS2;
        private System.Windows.Forms.Button btnAddScene;
        private System.Windows.Forms.Button btnDeleteScene;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel pnlScene;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button btnUnpinless;
        private System.Windows.Forms.Button btnAddDeviceToScene;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Button btnModifyScene;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.GroupBox grpCurRoom;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlRoom1;
        private System.Windows.Forms.Button btnHideRoom;
        private System.Windows.Forms.DataGridView dgvRoom;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Button btnDeleteRoom;
        private System.Windows.Forms.Button btnAddNewRoom;
        private System.Windows.Forms.Button btnModifyRoomName;
        private System.Windows.Forms.TextBox txtRoom;
        private System.Windows.Forms.Label lbRoom;
        private System.Windows.Forms.TabControl tabRoomInfo;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Button btnUnpinlessDeviceInRoom;
        private System.Windows.Forms.Button btnBindDeviceToRoom;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Button btnUnpinlessSceneInRoom;
        private System.Windows.Forms.Button btnAddBindSceneToRoom;

        //------------补充代码
        private int myZoneSelectedIndex = -1;
        private bool isLoad = true;
        private string strEdiutRoomURL = "https://developer.cloud.example/api/EdiutRoom";
        private string strDeleteRoomURL = "https://developer.cloud.example/api/DeleteRoom";
        private string strAddRoomURL = "https://developer.cloud.example/api/AddRoom"; 
        private string strRoomByRegionListURL = "https://developer.cloud.example/api/RoomByRegionList";
        private string strRemoveBindSceneToDeviceURL = "https://developer.cloud.example/api/RemoveBindSceneToDevice";
        private string strSaveCurrentSceneInfoURL = "https://developer.cloud.example/api/BindDeviceToScene";
        private string strGetCurrentSceneInfoURL = "https://developer.cloud.example/api/GetBindDeviceBySceneList";
        private string setGetSceneURL = "https://developer.cloud.example/api/SceneByRegionList";
        private string strAddSceneURL = "https://developer.cloud.example/api/AddScene";
        private string strEdiutSceneURL = "https://developer.cloud.example/api/EdiutScene";
        private string strDeleteSceneURL = "https://developer.cloud.example/api/DeleteScene";
        private string strGetHomeListURL = "https://developer.cloud.example/api/HomeList";
        public string strAddZoneUrl = "https://developer.cloud.example/api/AddHome";
        public string strEidtZoneUrl = "https://developer.cloud.example/api/EditHome";
        public string strDeleteZoneUrl = "https://developer.cloud.example/api/DeleteHome";
        public string strGetGateWayUrl = "https://developer.cloud.example/api/GatewayByRegionList";
        public string strGetDeviceListUrl = "https://developer.cloud.example/api/DeviceByRegionList";
        public string strUploadDeviceUrl = "https://developer.cloud.example/api/UploadDevices";
        public string strUpdateGatewayUrl = "https://developer.cloud.example/api/UpdateGateway";
        public string strDeleteGatewayUrl = "https://developer.cloud.example/api/DelGateway";
        private ElriTia.CloudInfo myCloundInfo = null;
        public static System.ComponentModel.BackgroundWorker upLoadBackgroundWorker = new System.ComponentModel.BackgroundWorker();

        private bool isGetRoomList = false;
        private bool isGetCurrentRoomInfo = false;
        private bool isModifyRoomName = false;
        private bool isAddNewRoom = false;
        private bool isDeleteRoom = false;
        private bool isGetGateway = false;
        public bool isGetDeviceList = false;
        private bool isAddGateway = false;
        private bool isModifyGateway = false;
        private bool isDeleteGateway = false;
        private bool isAddZone = false;
        private bool isDeleteZone = false;
        private bool isModifyZoneName = false;
        private bool isGetScene = false;
        private bool isAddNewScene = false;
        private bool isModifyScene = false;
        private bool isDeleteScene = false;
        private bool isRemoveBindSceneToDevice = false;
        public bool isGetCurrentSceneInfo=false;
        private bool isSaveCurrentSceneInfo = false;
        private string strDeleteRoomParam = "";
        private string strModifyRoomParam="";
        private string strDeleteGatewayParam = "";
        private string strDeleteScenesParam = "";
        private string strModifyScenesParam = "";
        private string strAddRoomParam = "";
        private string strAddZoneParam = "";
        private string strAddSceneParam = "";
        private string strDeleteZoneParam = "";
        private string strOldPassword="";
        private string strModifyZoneName = "";
        private int CurrentSelectSceneID = 0;
        private int CurrentSelectRoomID = 0;
        private ElriTia.Devices AddGatewayTmp = null;
        public bool isDownLoadorUpload = false;
        private FrmLoading frmLoad = null;
        private int MaxDeviceCount = 6;
        private delegate void FlushClient2(object[] tmp);//创建代理
        private UserTable table = new UserTable();

        public FrmRENVETOClound()
        {
            InitializeComponent();
        }
        public FrmRENVETOClound(string stremail, string strmdpassword, ElriTia.CloudInfo cloundinfo)
        {
            InitializeComponent();
            strEmail = stremail;
            strMD5Password = strmdpassword;
            myCloundInfo = cloundinfo;     
        }

        public void LoaAllAccount(bool isRefreshGateway)
        {
            try
            {
                isLoad = true;
                cbAccount.Items.Clear();
                for (int i = 0; i < myCloundInfo.myZoneInfo.Count; i++)
                {
                    cbAccount.Items.Add(myCloundInfo.myZoneInfo[i].RegionName);
                }
                if (cbAccount.Items.Count > myZoneSelectedIndex) 
                    cbAccount.SelectedIndex = myZoneSelectedIndex;
                if (cbAccount.SelectedIndex < 0 && cbAccount.Items.Count > 0)
                    cbAccount.SelectedIndex = 0;
            }
            catch (Exception eee)
            {
            }
                
            isLoad = false;
            if (isRefreshGateway)
                cbAccount_SelectedIndexChanged(null, null);
        }

        private void FrmRENVETOClound_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            pnlStatus.Visible = false;

            pnlScene.Controls.Clear();
            table.Dock = DockStyle.Fill;
            table.dgvTable.CellValueChanged += new DataGridViewCellEventHandler(dgvTable_CellValueChanged);
            pnlScene.Controls.Add(table);
        }
        private void dgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (isLoad) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

                if (table.dgvTable[e.ColumnIndex, e.RowIndex].Value == null)
                    table.dgvTable[e.ColumnIndex, e.RowIndex].Value = "";

                string DataType = table.dgvTable[4, e.RowIndex].Value.ToString();
                string DeviceType = table.dgvTable[2, e.RowIndex].Value.ToString();
                int DeviceOBJId = Convert.ToInt32(table.dgvTable[6, e.RowIndex].Value.ToString());
                if (e.ColumnIndex == 7)
                {
                    string tmpdata = table.dgvTable[7, e.RowIndex].Value.ToString();
                    int tt = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count;
                    ElriTia.SceneObjectiveRes ccc = null;
                    for (int ii = 0; ii < tt; ii++)
                    {
                        ElriTia.SceneObjectiveRes vv = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[ii];
                        if (vv.SceneOBJId == DeviceOBJId)
                        {
                            vv.isNeedUpdate = true;
                            ccc = vv;
                            break;
                        }
                    }
                    if (ccc != null)
                    {
                        if (DataType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00001", ""))
                        {
                            ccc.DataString = tmpdata;
                            ccc.DataBytes[1] = Convert.ToByte(ccc.DataString.ToString());
                        }
                        else if (DataType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00005", ""))
                        {
                            ccc.DataString = tmpdata;
                            ccc.DataBytes[1] = Convert.ToByte(ccc.DataString.ToString());
                        }
                        else if (DataType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00003", ""))
                        {
                            ccc.DataString = tmpdata;
                            ccc.DataBytes[1] = Convert.ToByte(ccc.DataString.ToString());
                        }
                        else if (DataType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00004", ""))//rgb
                        { 
                            ccc.DataString = tmpdata;
                            string[] tmpValue = ccc.DataString.Split(',');

                            ccc.DataBytes[1] = Convert.ToByte(tmpValue[0]);
                            ccc.DataBytes[6] = Convert.ToByte(tmpValue[1]);
                            ccc.DataBytes[7] = Convert.ToByte(tmpValue[2]);
                            ccc.DataBytes[8] = Convert.ToByte(tmpValue[3]);
                        }
                        else if (DataType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00002", "") &&
                                 DeviceType == CsConst.mstrINIDefault.IniReadValue("CloundDeviceType", "00002", ""))
                        {
                            ccc.DataString = tmpdata;
                            string[] asString = ccc.DataString.Split(','); 
                            ccc.DataBytes[0] = Convert.ToByte(asString[0]);
                            ccc.DataBytes[1] = Convert.ToByte(asString[1]);
                        }
                    }
                }
            }
            catch (Exception eee)
            {
                System.Diagnostics.Debug.WriteLine(eee.ToString());
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbAccount.SelectedIndex < 0) return;
                string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "99373", "");
                string mstrCaption = CsConst.mstrINIDefault.IniReadValue("Public", "99372", "");
                FrmInputCardNum frm1 = new FrmInputCardNum(mstrTmp, mstrCaption);
                frm1.ShowDialog();
                if (CsConst.mstrInputString != "")
                {
                    iniAllProcessBool();
                    isModifyZoneName = true;

                    ElriTia.ZoneInfo tmp = new ElriTia.ZoneInfo();
                    tmp.Id = myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID;
                    tmp.Name = CsConst.mstrInputString;
                    strModifyZoneName = Newtonsoft.Json.JsonConvert.SerializeObject(tmp);
                    startBackground();
                }

            }
            catch (Exception eee)
            {
            }
        }
        private void cbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (cbAccount.SelectedIndex < 0) return;
            SaveScenesWhenChooseZone();
            try
            {
                myZoneSelectedIndex = cbAccount.SelectedIndex;
                btnDownload_Click(null, null);
            }
            catch (Exception eee)
            {
            }

        }
        private void SaveScenesWhenChooseZone()
        {/*选择区域时如果当前场景有属性未保存提示保存*/
            try
            {
                if (tabControl1.SelectedTab == tabPage3)
                {
                    if (!(dgvScene.RowCount > 0))
                        return;
                    if (dgvScene.CurrentRow == null)
                        return;
                    if (CurrentSelectSceneID < 0)
                        return;

                    bool bNeedSave = false;
                    if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList != null &&
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count > 0)
                    {
                        if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList != null)
                        {
                            
                            for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                            {
                                ElriTia.SceneObjectiveRes tmpobject =
                                    myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                                if (tmpobject.isNeedUpdate)
                                {
                                    bNeedSave = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (bNeedSave)
                    {
                        btnModifyScene_Click(null, null);
                    }

                }

            }
            catch (Exception eee)
            {
            }
        }
        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (cbAccount.SelectedIndex < 0) return;
            iniAllProcessBool();
            if (tabControl1.SelectedTab == tabPage1)
            {
                isGetGateway = true;
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                isGetDeviceList = true;
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {/*当场景接口iuse为1时，该设备被添加入场景，不可编辑，需重新读取场景信息*/
                if (!myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[1])
                {
                    isGetDeviceList = true;
                    startBackground();
                }
                iniAllProcessBool();
                isGetScene = true;
            }
            else if (tabControl1.SelectedTab == tabPage4)
            {
                isGetRoomList = true;
            }

            startBackground();
        }

        public void startBackground()
        {
            if (frmLoad != null) frmLoad.Close();
            tslProcess.Visible = true;
            pnlStatus.Visible = true;
            tsPorocessBar.Visible = true;
            tslProcessValue.Visible = true;
            upLoadBackgroundWorker = new BackgroundWorker();
            upLoadBackgroundWorker.WorkerReportsProgress = true;
            upLoadBackgroundWorker.DoWork += new DoWorkEventHandler(upLoadBackgroundWorker_DoWork);
            upLoadBackgroundWorker.ProgressChanged +=new ProgressChangedEventHandler(upLoadBackgroundWorker_ProgressChanged);
            upLoadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            //开始异步操作
            upLoadBackgroundWorker.RunWorkerAsync();  
            frmLoad = new FrmLoading(); 
            frmLoad.ShowDialog();
        }     
        private void upLoadBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                {
                    if (e.UserState != null)
                    {
                        string mstrSetDefaultServerResult = e.UserState.ToString();
                        tslStatus.Text = mstrSetDefaultServerResult;
                    }
                    tsPorocessBar.Value = e.ProgressPercentage;
                    tslProcessValue.Text = e.ProgressPercentage.ToString() + "%";
                }
            }
            catch (Exception eee)
            {
                System.Diagnostics.Debug.WriteLine(eee.ToString());
            }
        }
        private void ThreadFunction1(object[] obj)
        {
            dgvScene.Rows.Add(obj);
        }
        private void ThreadFunction3(object[] obj)
        {
            dgvGateway.Rows.Add(obj);
        }
        private void ThreadFunction4(object[] obj)
        {
            dgvRoom.Rows.Add(obj);
        }
        private void upLoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                isDownLoadorUpload = true;
                string mstrSetDefaultServerResult=CsConst.mstrINIDefault.IniReadValue("Public", "02060", "");
                if (isGetDeviceList)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02061", "");
                if (isAddGateway)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02063", "");
                if (isModifyGateway)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02076", "");
                if (isDeleteGateway)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02080", "");
                if (isAddZone)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02086", "");
                if (isDeleteZone)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02089", "");
                if (isModifyZoneName)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02091", "");
                if (isGetScene)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02094", "");
                if (isAddNewScene)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02096", "");
                if (isDeleteScene)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02098", "");
                if (isModifyScene)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02100", "");
                if (isGetCurrentSceneInfo)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02102", "");
                if (isSaveCurrentSceneInfo)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02105", "");
                if (isRemoveBindSceneToDevice)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02108", "");
                if (isGetRoomList)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02110", "");
                if (isGetCurrentRoomInfo)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02112", "");
                if (isAddNewRoom)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02114", "");
                if (isModifyRoomName)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02116", "");
                if (isDeleteRoom)
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02118", "");

                if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                    upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                if (isGetGateway)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strGetGateWayUrl, myCloundInfo, true, false, false, false,false,
                        myZoneSelectedIndex,0))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02062", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isGetDeviceList)
                {
                    if(HTTPTransfer.PostMothsRENVETOCound(strGetDeviceListUrl, myCloundInfo, false, true, false, false, false,
                        myZoneSelectedIndex, 0))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02062", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isAddGateway)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strUploadDeviceUrl, AddGatewayTmp, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02064", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isModifyGateway)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strUpdateGatewayUrl,
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index], myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02075", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isDeleteGateway)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strDeleteGatewayUrl,strDeleteGatewayParam,true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02079", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isAddZone)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strAddZoneUrl, strAddZoneParam,true, myCloundInfo))
                    {
                        if (HTTPTransfer.PostMothsRENVETOCound(strGetHomeListURL, myCloundInfo, true))
                        {
                            if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                                upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                        }
                        else
                        {
                            isDownLoadorUpload = false;
                        }
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                    }
                    if (!isDownLoadorUpload)
                    {
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02087", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isDeleteZone)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strDeleteZoneUrl, strDeleteZoneParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02090", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isModifyZoneName)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strEidtZoneUrl, strModifyZoneName, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02092", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isAddNewScene)
                {//调用后台添加场景借口 
                    if (HTTPTransfer.PostMothsRENVETOCound(strAddSceneURL, strAddSceneParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02097", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isGetScene)
                {//获取场景
                    if (HTTPTransfer.PostMothsRENVETOCound(setGetSceneURL, myCloundInfo, false, false, true,false,false, 
                        myZoneSelectedIndex,0))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02095", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isModifyScene)
                {//修改场景信息
                    if (HTTPTransfer.PostMothsRENVETOCound(strEdiutSceneURL, strModifyScenesParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02101", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isDeleteScene)
                {//调用接口删除场景
                    if (HTTPTransfer.PostMothsRENVETOCound(strDeleteSceneURL, strDeleteScenesParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02099", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isGetCurrentSceneInfo)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strGetCurrentSceneInfoURL, myCloundInfo, false, false, false, true,false, 
                        myZoneSelectedIndex, CurrentSelectSceneID))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02103", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isSaveCurrentSceneInfo)
                {
                    int progress = 0;
                    for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                    {
                        ElriTia.SceneObjectiveRes temp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[
                            CurrentSelectSceneID].myObjectList[i];
                        if (temp.isNeedUpdate)
                        {
                            string tempJson = Newtonsoft.Json.JsonConvert.SerializeObject(temp);
                            if (HTTPTransfer.PostMothsRENVETOCound(strSaveCurrentSceneInfoURL, tempJson, true, myCloundInfo))
                            {
                                temp.isNeedUpdate = false;
                            }
                            else
                            { 
                                isDownLoadorUpload = false;
                                break;
                            }
                        }
                        progress = (i * 100) / myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count;
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(progress, mstrSetDefaultServerResult);
                    }
                    if (isDownLoadorUpload)
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02106", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(progress, mstrSetDefaultServerResult);
                    }
                }
                if (isRemoveBindSceneToDevice)
                {
                    int progress = 0;
                    for (int i = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count - 1; i >= 0; i--)
                    {
                        ElriTia.SceneObjectiveRes temp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[
                            CurrentSelectSceneID].myObjectList[i];
                        if (temp.isNeedDelete)
                        {
                            string tempJson = Newtonsoft.Json.JsonConvert.SerializeObject(temp);
                            if (HTTPTransfer.PostMothsRENVETOCound(strRemoveBindSceneToDeviceURL, tempJson, true,
                                myCloundInfo))
                            {
                                temp.isDeleteSuccee = true;
                                myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.RemoveAt(i);
                            }
                            else
                            {
                                isDownLoadorUpload = false;
                                break;
                            }
                        }
                        progress = (i * 100) /
                                   myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].
                                       myObjectList.Count;
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(progress, mstrSetDefaultServerResult);
                    }
                    mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02108", "");
                    if (isDownLoadorUpload)
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(progress, mstrSetDefaultServerResult);
                    }
                }
                if (isGetRoomList)//调 后台 获取房间列表
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strRoomByRegionListURL, myCloundInfo, false, false, false,
                        false,true, myZoneSelectedIndex, 0))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02113", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isGetCurrentRoomInfo)
                {
                    
                }
                if (isAddNewRoom)
                { //调接口新增房间
                    if (HTTPTransfer.PostMothsRENVETOCound(strAddRoomURL, strAddRoomParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02115", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isModifyRoomName)
                {//调后台修改房间名
                    if (HTTPTransfer.PostMothsRENVETOCound(strEdiutRoomURL, strModifyRoomParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02117", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
                if (isDeleteRoom)
                {//调后台删除房间
                    if (HTTPTransfer.PostMothsRENVETOCound(strDeleteRoomURL, strDeleteRoomParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(100, mstrSetDefaultServerResult);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        mstrSetDefaultServerResult = CsConst.mstrINIDefault.IniReadValue("Public", "02119", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                            upLoadBackgroundWorker.ReportProgress(0, mstrSetDefaultServerResult);
                    }
                }
            }
            catch (Exception eee)
            {

            }
        }
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
            try
            {
                if (isDownLoadorUpload)
                {
                    if (isGetGateway)
                    {
                        dgvGateway.Rows.Clear();
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList.Count; i++)
                        {
                            ElriTia.Gateway tmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[i];
                            string strMAC = tmp.MAC;
                            strMAC = strMAC.Substring(0, 2) + "." + strMAC.Substring(2, 2) + "." + strMAC.Substring(4, 2) + "." +
                                     strMAC.Substring(6, 2) + "." + strMAC.Substring(8, 2) + "." + strMAC.Substring(10, 2) + "." +
                                     strMAC.Substring(12, 2) + "." + strMAC.Substring(14, 2);
                            object[] objArray = new object[] { tmp.ProjectName.ToString(), tmp.UserName.ToString(), tmp.Password.ToString(),
                            strMAC, tmp.Id.ToString()};
                            if (this.dgvGateway.InvokeRequired)//这个代码是这样的，如果在自己的进程里，就返回false,如果在外部的进程里就返回true  
                            {
                                FlushClient2 fc = new FlushClient2(ThreadFunction3);
                                //fc为代理的名称，不是函数，用Invoke调用ThreadFunction函数，内传object，实际传入ThreadFunction函数内  
                                this.dgvGateway.Invoke(fc, new object[] { objArray });

                            }
                            else
                            {
                                //直接调用ThreadFunction函数  
                                ThreadFunction3(objArray);
                            }

                        }
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[0] = true;
                        btnAddNewGateway.Enabled = dgvGateway.RowCount == 0;
                    }
                    if (isGetDeviceList)
                    {
                        //显示设备数量
                        if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList != null)
                        {/*刷新数量*/             
                            iniAllDevice();
                        }
                        if (CsConst.isRefreshDeviceListInEditCloundDeviceForm)
                        {/*如果设备编辑窗口已经打开刷新设备列表*/
                            CsConst.isRefreshDeviceListInEditCloundDeviceForm = false;/*刷新成功复位*/
                            foreach (Form tmp in Application.OpenForms)
                            {
                                if (tmp.Name == "FrmRENVETOCloundDevicesInfo")
                                {

                                    if ((tmp as FrmRENVETOCloundDevicesInfo).strEmail == strEmail &&
                                        (tmp as FrmRENVETOCloundDevicesInfo).strMD5Password == strMD5Password)
                                    {
                                        tmp.TopMost = true;
                                        tmp.WindowState = FormWindowState.Normal;
                                        tmp.Activate();
                                        tmp.TopMost = false;
                                        (tmp as FrmRENVETOCloundDevicesInfo).RefreshDeviceList();
                                    }
                                    break;
                                }
                            }
                        }
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[1] = true; 
                    }
                    if (isAddGateway)
                    {/*添加网关后获取网关列表*/
                        iniAllProcessBool();                        
                        isGetGateway = true;
                        startBackground();
                    }
                    if (isModifyGateway)
                    {
                        dgvGateway[2, dgvGateway.CurrentRow.Index].Value =
                            myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password;
                    }
                    if (isDeleteGateway)
                    {
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList.RemoveAt(dgvGateway.CurrentRow.Index);
                        dgvGateway.Rows.RemoveAt(dgvGateway.CurrentRow.Index);
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[1] = false;
                    }
                    if (isAddZone)
                    {
                        if (!(cbAccount.SelectedIndex < 0))
                            LoaAllAccount(false);
                        else
                            LoaAllAccount(true);
                        
                    }
                    if (isDeleteZone)
                    { 
                        dgvGateway.Rows.Clear();
                        dgvScene.Rows.Clear();
                        clearAllSceneControl();
                        for (int i =1; i <= MaxDeviceCount; i++)
                        {
                            Button btn = (this.Controls.Find("btnCount" + i.ToString(), true)[0] as Button);
                            btn.Text = "0";
                        }
                        myCloundInfo.myZoneInfo.RemoveAt(myZoneSelectedIndex);
                        cbAccount.Items.RemoveAt(myZoneSelectedIndex);
                    }
                    if (isModifyZoneName)
                    {
                        isLoad = true;
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionName = CsConst.mstrInputString;
                        cbAccount.Items.Clear();
                        for (int i = 0; i < myCloundInfo.myZoneInfo.Count; i++)
                            cbAccount.Items.Add(myCloundInfo.myZoneInfo[i].RegionName);

                        cbAccount.SelectedIndex = myZoneSelectedIndex;
                    }
                    if (isGetScene)
                    {
                        isLoad = true;
                        txtScene.Text = "";
                        dgvScene.Rows.Clear();
                        clearAllSceneControl();
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count; i++)
                        {
                            ElriTia.Scenes tmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[i];
                            object[] objArray = new object[] { tmp.SceneMark.ToString(), tmp.Id.ToString()};
                            if (this.dgvScene.InvokeRequired)//这个代码是这样的，如果在自己的进程里，就返回false,如果在外部的进程里就返回true  
                            {
                                FlushClient2 fc = new FlushClient2(ThreadFunction1);
                                //fc为代理的名称，不是函数，用Invoke调用ThreadFunction函数，内传object，实际传入ThreadFunction函数内  
                                this.dgvScene.Invoke(fc, new object[] { objArray });

                            }
                            else
                            {
                                //直接调用ThreadFunction函数  
                                ThreadFunction1(objArray);
                            }
                        }
                        isLoad = false;
                        if (dgvScene.RowCount > 0)
                        {
                            if (CurrentSelectSceneID >= dgvScene.RowCount)
                            {
                                CurrentSelectSceneID = 0;
                            }
                            dgvScene.CurrentCell = dgvScene.Rows[CurrentSelectSceneID].Cells[0];
                            dgvScene_CellClick(dgvScene, new DataGridViewCellEventArgs(0, CurrentSelectSceneID));
                        }
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[2] = true;
                    }
                    if (isAddNewScene)
                    {
                        iniAllProcessBool();                       
                        isGetScene = true;
                        startBackground();
                    }
                    if (isDeleteScene)
                    {
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.RemoveAt(CurrentSelectSceneID);
                        dgvScene.Rows.RemoveAt(CurrentSelectSceneID);
                        if (dgvScene.RowCount > 0)
                        {
                            CurrentSelectSceneID = 0;                     
                            dgvScene.CurrentCell = dgvScene.Rows[CurrentSelectSceneID].Cells[0];
                            dgvScene_CellClick(dgvScene, new DataGridViewCellEventArgs(0, CurrentSelectSceneID));
                        }
                    }
                    if(isModifyScene)
                    {
                        dgvScene[0, CurrentSelectSceneID].Value=
                            myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].SceneMark;
                    }
                    if (isGetCurrentSceneInfo)
                    {
                        isLoad = true;//loat=false;不获取场景信息
                        clearAllSceneControl();
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                        {
                            ElriTia.SceneObjectiveRes tmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                            string strDeviceType = CsConst.mstrINIDefault.IniReadValue("CloundDeviceType", "000" +
                                    RENVETOSysPF.GetEnumValue(typeof(ElriTia.DeviceType), tmp.DeviceType).ToString("d2"), "");
                            string strDataType = CsConst.mstrINIDefault.IniReadValue("CloundControlType", "000" +
                                    RENVETOSysPF.GetEnumValue(typeof(ElriTia.DeviceType), tmp.DeviceType).ToString("d2"), "");
                            object[] objArray = new object[] { false, tmp.DeviceName, strDeviceType, tmp.MAC, 
                                strDataType, "", tmp.SceneOBJId.ToString(),tmp.DataString,
                            tmp.LoopID.ToString(),tmp.DeviceID.ToString()};
                            table.dgvTable.Rows.Add(objArray);

                        }
                        table.dgvTable_SizeChanged(null, null);
                    }
                    if (isGetRoomList)
                    {//显示场景房间列表
                        isLoad = true;//loat=false;不获取场景信息
                        txtRoom.Text = "";
                        dgvRoom.Rows.Clear();
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList.Count; i++)
                        {
                            ElriTia.RoomInfoRes tmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[i];
                            object[] objArray = new object[] { tmp.RoomName.ToString(), tmp.Id.ToString() };
                            if (this.dgvRoom.InvokeRequired)//这个代码是这样的，如果在自己的进程里，就返回false,如果在外部的进程里就返回true  
                            {
                                FlushClient2 fc = new FlushClient2(ThreadFunction4);
                                //fc为代理的名称，不是函数，用Invoke调用ThreadFunction函数，内传object，实际传入ThreadFunction函数内  
                                this.dgvRoom.Invoke(fc, new object[] { objArray });

                            }
                            else
                            {
                                //直接调用ThreadFunction函数  
                                ThreadFunction4(objArray);
                            }
                        }
                        isLoad = false;
                        if (dgvRoom.RowCount > 0)
                        {
                            if (CurrentSelectRoomID >= dgvRoom.RowCount)
                            {
                                CurrentSelectRoomID = 0;
                            }
                            dgvRoom.CurrentCell = dgvRoom.Rows[CurrentSelectRoomID].Cells[0];
                            dgvRoom_CellClick(dgvRoom, new DataGridViewCellEventArgs(0, CurrentSelectRoomID));
                        }
                    }
                    if (isAddNewRoom)
                    {
                        iniAllProcessBool();
                        isGetRoomList = true;
                        startBackground();
                    }
                    if (isModifyRoomName)
                    {                        
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID].RoomName =
                            myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID].RoomMark;
                        dgvRoom[0, CurrentSelectRoomID].Value =
                            myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID].RoomMark;
                    }
                    if (isDeleteRoom)
                    {                        
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList.RemoveAt(CurrentSelectRoomID);
                        dgvRoom.Rows.RemoveAt(CurrentSelectRoomID);
                        if (dgvRoom.RowCount > 0)
                        {
                            CurrentSelectRoomID = 0;
                            dgvRoom.CurrentCell = dgvRoom.Rows[CurrentSelectRoomID].Cells[0];
                            dgvRoom_CellClick(dgvRoom, new DataGridViewCellEventArgs(0, CurrentSelectRoomID));
                        }                        
                    }
                }
                else
                {
                    if (isModifyGateway)
                    {//修改失败复位数据
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password
                            =strOldPassword;                       
                    }
                    if (isModifyScene)
                    {
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].SceneMark =
                            dgvScene[0, CurrentSelectSceneID].Value.ToString();                       
                    }
                    tslProcess.Visible = false;
                    tsPorocessBar.Visible = false;
                    tslProcessValue.Visible = false;
                }
                if (isRemoveBindSceneToDevice)
                {
                    //显示调失败或成功的数据
                    for (int i = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count-1; i >= 0; i--)
                    {
                        ElriTia.SceneObjectiveRes temp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                        if (temp.isDeleteSuccee)
                        {
                            myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Remove(temp);
                        }                    
                    }
                    isLoad = true;//loat=false;不获取场景信息                    
                    clearAllSceneControl();
                    for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                    {
                        ElriTia.SceneObjectiveRes tmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                        string strDeviceType = CsConst.mstrINIDefault.IniReadValue("CloundDeviceType", "000" +
                            RENVETOSysPF.GetEnumValue(typeof(ElriTia.DeviceType), tmp.DeviceType).ToString("d2"), "");
                        string strDataType = CsConst.mstrINIDefault.IniReadValue("CloundControlType", "000" +
                                RENVETOSysPF.GetEnumValue(typeof(ElriTia.DeviceType), tmp.DeviceType).ToString("d2"), "");
                        object[] objArray = new object[] { false, tmp.DeviceName, strDeviceType, tmp.MAC, 
                                strDataType, "", tmp.SceneOBJId.ToString(),tmp.DataString,
                            tmp.LoopID.ToString(),tmp.DeviceID.ToString()};
                        table.dgvTable.Rows.Add(objArray);        
                    }
                    table.dgvTable_SizeChanged(null, null);
                }
            }
            catch (Exception eee)
            {
                System.Diagnostics.Debug.WriteLine(eee.ToString());
            }
            isLoad = false;
            timer1.Enabled = true;
            if (frmLoad != null) frmLoad.Close();
        }
        private void clearAllSceneControl()
        {
            try
            {

                table.dgvTable.Rows.Clear();
                table.ControCount = 0;
                while (table.dgvTable.Controls.Count>2)
                {                    
                    for (int i = 0; i < table.dgvTable.Controls.Count;i++)
                    {
                        if (table.dgvTable.Controls[i].Name.Contains("Control"))
                        {
                            table.dgvTable.Controls.Remove(table.dgvTable.Controls[i]);                        
                        }
                    }
                    
                }
            }
            catch (Exception eee)
            {
            }
        }
        private void FrmRENVETOClound_Shown(object sender, EventArgs e)
        {
            isLoad = false;
            tabControl1_SelectedIndexChanged(null, null);
        }

        private void tsbCencle_Click(object sender, EventArgs e)
        {
            try
            {
                isDownLoadorUpload = false;
            }
            catch (Exception eee)
            {
            }
        }
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlStatus.Visible = false;
            if (isLoad) return;
            if (cbAccount.SelectedIndex < 0) return;
            if (!myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[tabControl1.SelectedIndex])
                btnDownload_Click(null, null);
            else
            {
                showInfo();
            }

        }
        private void showInfo()
        {
            try
            {
                if (tabControl1.SelectedTab == tabPage1)
                {
                    dgvGateway.Rows.Clear();
                    for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList.Count; i++)
                    {
                        ElriTia.Gateway tmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[i];
                        string strMAC = tmp.MAC;
                        strMAC = strMAC.Substring(0, 2) + "." + strMAC.Substring(2, 2) + "." + strMAC.Substring(4, 2) + "." +
                                 strMAC.Substring(6, 2) + "." + strMAC.Substring(8, 2) + "." + strMAC.Substring(10, 2) + "." +
                                 strMAC.Substring(12, 2) + "." + strMAC.Substring(14, 2);
                        /*网关sn*/
                        object[] objArray = new object[] {tmp.ProjectName.ToString(), tmp.UserName.ToString(), tmp.Password.ToString(),
                            strMAC, tmp.Id.ToString()};
                        dgvGateway.Rows.Add(objArray);
                    }
                }
                else if (tabControl1.SelectedTab == tabPage2)
                {
                    if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList != null)
                    {
                        iniAllDevice();
                    }
                    if (CsConst.isRefreshDeviceListInEditCloundDeviceForm)
                    {/*如果设备编辑窗口已经打开刷新设备列表*/
                        CsConst.isRefreshDeviceListInEditCloundDeviceForm = false;/*刷新成功复位*/
                        foreach (Form tmp in Application.OpenForms)
                        {
                            if (tmp.Name == "FrmRENVETOCloundDevicesInfo")
                            {

                                if ((tmp as FrmRENVETOCloundDevicesInfo).strEmail == strEmail &&
                                    (tmp as FrmRENVETOCloundDevicesInfo).strMD5Password == strMD5Password)
                                {
                                    tmp.TopMost = true;
                                    tmp.WindowState = FormWindowState.Normal;
                                    tmp.Activate();
                                    tmp.TopMost = false;
                                    (tmp as FrmRENVETOCloundDevicesInfo).RefreshDeviceList();
                                }
                                break;
                            }
                        }
                    }
                }
                else if (tabControl1.SelectedTab == tabPage3)
                {
                    isLoad = true;
                    txtScene.Text = "";
                    dgvScene.Rows.Clear();
                    clearAllSceneControl();
                    for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count; i++)
                    {
                        ElriTia.Scenes tmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[i];
                        object[] objArray = new object[] { tmp.SceneMark.ToString(), tmp.Id.ToString()};
                        if (this.dgvScene.InvokeRequired)//这个代码是这样的，如果在自己的进程里，就返回false,如果在外部的进程里就返回true  
                        {
                            FlushClient2 fc = new FlushClient2(ThreadFunction1);
                            //fc为代理的名称，不是函数，用Invoke调用ThreadFunction函数，内传object，实际传入ThreadFunction函数内  
                            this.dgvScene.Invoke(fc, new object[] { objArray });

                        }
                        else
                        {
                            //直接调用ThreadFunction函数  
                            ThreadFunction1(objArray);
                        }
                    }
                    if (dgvScene.RowCount > 0)
                    {
                        if (CurrentSelectSceneID >= dgvScene.RowCount)
                            CurrentSelectSceneID = 0;
                        dgvScene.CurrentCell = dgvScene.Rows[CurrentSelectSceneID].Cells[0];
                        dgvScene_CellClick(dgvScene, new DataGridViewCellEventArgs(0, CurrentSelectSceneID));
                    }

                    if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count > 0)
                    {
                        txtScene.Text = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].SceneMark;
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                        {
                            ElriTia.SceneObjectiveRes tmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                            string strDeviceType = CsConst.mstrINIDefault.IniReadValue("CloundDeviceType", "000" +
                                    RENVETOSysPF.GetEnumValue(typeof(ElriTia.DeviceType), tmp.DeviceType).ToString("d2"), "");
                            string strDataType = CsConst.mstrINIDefault.IniReadValue("CloundControlType", "000" +
                                    RENVETOSysPF.GetEnumValue(typeof(ElriTia.DeviceType), tmp.DeviceType).ToString("d2"), "");
                            object[] objArray = new object[] { false, tmp.DeviceName, strDeviceType, tmp.MAC, 
                                strDataType, "", tmp.SceneOBJId.ToString(),tmp.DataString,
                            tmp.LoopID.ToString(),tmp.DeviceID.ToString()};
                            table.dgvTable.Rows.Add(objArray);
                        }
                        table.dgvTable_SizeChanged(null, null);
                    }
                }

            }
            catch (Exception eee)
            {
            }
            isLoad = false;
        }
        public void iniAllProcessBool()
        {
            pnlStatus.Visible = false;
            isAddZone = false;
            isDeleteZone = false;
            isAddGateway = false;
            isGetDeviceList = false;
            isGetGateway = false;
            isModifyGateway = false;
            isDeleteGateway = false;
            isModifyZoneName = false;
            isModifyScene = false;
            isAddNewScene = false;
            isGetScene = false;
            isDeleteScene = false;
            isGetCurrentSceneInfo = false;
            isSaveCurrentSceneInfo = false;
            isRemoveBindSceneToDevice = false;
            isGetRoomList = false;
            isGetCurrentRoomInfo = false;
            isModifyRoomName = false;
            isAddNewRoom = false;
            isDeleteRoom = false;
        }
        public void iniAllDevice()
        {
            try
            {
                for (int i = 1; i <= MaxDeviceCount; i++)
                {
                    Button btn = (this.Controls.Find("btnCount" + i.ToString(), true)[0] as Button);
                    btn.Text = "0";
                    int iDeviceCount = 0;
                    if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList != null)
                    {
                        for (int ii = 0; ii < myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList.Count; ii++)
                        {
                            ElriTia.Device Devices = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList[ii];
                            if (!Devices.isDelete)
                            {
                                if (i == 1)
                                {
                                    if (Devices.DeviceType.ToLower() == ElriTia.DeviceType.LightDimming.ToString().ToLower())
                                    {
                                        iDeviceCount = iDeviceCount + 1;
                                    }
                                }
                                else if (i == 2)
                                {
                                    if (Devices.DeviceType.ToLower() == ElriTia.DeviceType.ACPanel.ToString().ToLower())
                                    {
                                        iDeviceCount = iDeviceCount + 1;
                                    }
                                }
                                else if (i == 3)
                                {
                                    if (Devices.DeviceType.ToLower() == ElriTia.DeviceType.CurtainModule.ToString().ToLower())
                                    {
                                        iDeviceCount = iDeviceCount + 1;
                                    }
                                }
                                else if (i == 4)
                                {
                                    if (Devices.DeviceType.ToLower() == ElriTia.DeviceType.LightRGB.ToString().ToLower())
                                    {
                                        iDeviceCount = iDeviceCount + 1;
                                    }
                                }
                                else if (i == 5)
                                {
                                    if (Devices.DeviceType.ToLower() == ElriTia.DeviceType.UVSwitch.ToString().ToLower())
                                    {
                                        iDeviceCount = iDeviceCount + 1;
                                    }
                                }
                                else if (i == 6)
                                {
                                    if (Devices.DeviceType.ToLower() == ElriTia.DeviceType.LightSwitch.ToString().ToLower())
                                    {
                                        iDeviceCount = iDeviceCount + 1;
                                    }
                                }
                            }
                           
                        }
                    }
                    btn.Text = iDeviceCount.ToString();
                }
            }
            catch (Exception eee)
            {
            }
        }
        /// <summary>
        /// 显示指定网关下的设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGatewayDevice_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbAccount.SelectedIndex < 0) return;
                if (!(dgvGateway.RowCount > 0))
                {
                    string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "02083", "");
                    DialogResult result = MessageBox.Show(mstrTmp, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (myCloundInfo == null) return;
                int iDeviceInfoType = Convert.ToInt32((sender as Button).Tag.ToString());

                bool isNewForm = true;
                foreach (Form tmp in Application.OpenForms)
                {
                    if (tmp.Name == "FrmRENVETOCloundDevicesInfo")
                    {

                        if ((tmp as FrmRENVETOCloundDevicesInfo).strEmail == strEmail &&
                            (tmp as FrmRENVETOCloundDevicesInfo).strMD5Password == strMD5Password)
                        {
                            isNewForm = false;
                            tmp.TopMost = true;
                            tmp.WindowState = FormWindowState.Normal;
                            tmp.Activate();
                            tmp.TopMost = false;
                        }
                        break;
                    }
                }
                if (isNewForm)
                {
                    iniAllProcessBool();
                    isGetDeviceList = true;
                    startBackground();
                    FrmRENVETOCloundDevicesInfo frmDeviceInfo = new FrmRENVETOCloundDevicesInfo(myCloundInfo, 0, iDeviceInfoType,this, myZoneSelectedIndex);
                    frmDeviceInfo.Show();
                }
            }
            catch (Exception eee)
            {
            }
 
        }



        private void btnModifyPassword_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dgvGateway.RowCount > 0))
                    return;
                if (dgvGateway.SelectedRows == null)
                {
                    string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "02072", "");
                    DialogResult result = MessageBox.Show(mstrTmp, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                iniAllProcessBool();
                strOldPassword = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password;
                FrmRENVETOCloundInputGatewayInfo frmInputWangguan = new FrmRENVETOCloundInputGatewayInfo(true,
               myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index]);               
                if (frmInputWangguan.ShowDialog() == DialogResult.OK)
                {
                    myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password =
                        frmInputWangguan.GetNewPassWord();
                    isModifyGateway = true;
                    startBackground();
                }
            }
            catch (Exception eee)
            {
            }
        }

        private void btnAddNewGateway_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbAccount.SelectedIndex < 0) return;
                AddGatewayTmp = null;
                iniAllProcessBool();
                int RegionID=myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID;
                FrmRENVETOCloundInputGatewayInfo frmInputWangguan = new FrmRENVETOCloundInputGatewayInfo(RegionID);
                if (frmInputWangguan.ShowDialog() == DialogResult.OK)
                {
                    AddGatewayTmp = frmInputWangguan.SetGatewayInfo();
                    isAddGateway = true; startBackground();                    
                }
            }
            catch (Exception eee)
            {
            }
        }

        private void btnDeleteGateway_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dgvGateway.RowCount > 0))
                    return;
                if (dgvGateway.SelectedRows == null)
                {
                    string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "02072", "");
                    DialogResult result = MessageBox.Show(mstrTmp, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return;
                }
                string mstrTmpp = CsConst.mstrINIDefault.IniReadValue("Public", "02078", "");
                if (MessageBox.Show(mstrTmpp, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    string strPassword = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password.ToString();
                    FrmRENVETOCloundInputGatewayInfo frmInputWangguan = new FrmRENVETOCloundInputGatewayInfo(true, strPassword,
                    myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index]);               
                    if (frmInputWangguan.ShowDialog() == DialogResult.OK)
                    {
                        strDeleteGatewayParam = "{\"Id\":\"" + dgvGateway[4, dgvGateway.CurrentRow.Index].Value.ToString() + "\"}";
                        iniAllProcessBool();
                        isDeleteGateway = true; 
                        startBackground();                        
                    }
                }
            }
            catch (Exception eee)
            {
            }
        }

        private void dgvGateway_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if (myCloundInfo == null) return;
                bool isNewForm = true;
                foreach (Form tmp in Application.OpenForms)
                {
                    if (tmp.Name == "FrmRENVETOCloundDevicesInfo")
                    {

                        if ((tmp as FrmRENVETOCloundDevicesInfo).strEmail == strEmail &&
                            (tmp as FrmRENVETOCloundDevicesInfo).strMD5Password == strMD5Password)
                        {
                            isNewForm = false;
                            tmp.TopMost = true;
                            tmp.WindowState = FormWindowState.Normal;
                            tmp.Activate();
                            tmp.TopMost = false;
                        }
                        break;
                    }
                }
                if (isNewForm)
                {
                    FrmRENVETOCloundDevicesInfo frmDeviceInfo = new FrmRENVETOCloundDevicesInfo(myCloundInfo, e.RowIndex, 1,this, myZoneSelectedIndex);
                    frmDeviceInfo.Show();
                }
            }
            catch (Exception eee)
            { }
        } 
        private void btnNewZone_Click(object sender, EventArgs e)
        {
            checkNeedSaveCurrentSave();
            string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "99373", "");
            string mstrCaption = CsConst.mstrINIDefault.IniReadValue("Public", "99372", "");
            FrmInputCardNum frm1 = new FrmInputCardNum(mstrTmp, mstrCaption);
            frm1.ShowDialog();
            if (CsConst.mstrInputString != "")
            {
                iniAllProcessBool();
                isAddZone = true;
                strAddZoneParam = Newtonsoft.Json.JsonConvert.SerializeObject(new { Name = CsConst.mstrInputString });        
                startBackground();                    
            }
        }

        private void btnDeleteZone_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbAccount.SelectedIndex < 0) return;
                string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "02088", "");
                if (MessageBox.Show(mstrTmp, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    strDeleteZoneParam = "{\"Id\":\"" + myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID.ToString() + "\"}";
                    iniAllProcessBool();
                    isDeleteZone = true; startBackground();                    
                }
            }
            catch (Exception eee)
            { }
        }

        private void checkNeedSaveCurrentSave()
        {/*选择区域时如果当前场景有属性未保存提示保存*/
            try
            {
                if (!(dgvScene.RowCount > 0))
                    return;
                if (dgvScene.CurrentRow == null)
                    return;
                if (CurrentSelectSceneID < 0)
                    return;

                bool bNeedSave = false;
                if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList != null &&
                    myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count > 0)
                {
                    if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList != null)
                    {
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                        {
                            ElriTia.SceneObjectiveRes tmpobject =
                                myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                            if (tmpobject.isNeedUpdate)
                            {
                                bNeedSave = true;
                                break;
                            }
                        }
                    }
                }
                if (bNeedSave)
                {
                    string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "02104", "");
                    DialogResult result = MessageBox.Show(mstrTmp, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.OK)
                    {
                        btnModifyScene_Click(null, null);
                    }
                }
            }
            catch (Exception eee)
            {
                System.Diagnostics.Debug.WriteLine(eee.ToString());
            }
        }
        private void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!(e.RowIndex < 0))
                {
                    if (!isLoad) checkNeedSaveCurrentSave();
                    CurrentSelectSceneID = e.RowIndex;
                    txtScene.Text = dgvScene[0, e.RowIndex].Value.ToString();
                    if (isLoad) return;
                    iniAllProcessBool();
                    isGetCurrentSceneInfo = true;
                    startBackground();
                }
            }
            catch (Exception eee)
            {
            }
      
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                checkNeedSaveCurrentSave();
                string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "99369", "");
                string mstrCaption = CsConst.mstrINIDefault.IniReadValue("Public", "99368", "");
                FrmInputCardNum frm1 = new FrmInputCardNum(mstrTmp, mstrCaption);
                frm1.ShowDialog();
                if (CsConst.mstrInputString != "")
                {
                    iniAllProcessBool();
                    isAddNewScene = true;
                    ElriTia.Scenes ss = new ElriTia.Scenes();
                    ss.RegionID = myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID;
                    ss.SceneMark = CsConst.mstrInputString;
                    strAddSceneParam = Newtonsoft.Json.JsonConvert.SerializeObject(ss);
                    startBackground();                    
                }

            }
            catch (Exception eee)
            {
            }
        }

        private void btnModifySence_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dgvScene.RowCount > 0))
                    return;
                if (dgvScene.CurrentRow == null)
                    return;
                if (CurrentSelectSceneID < 0)
                    return;
                if (txtScene.Text.Trim() == dgvScene[0, CurrentSelectSceneID].Value.ToString())
                {
                    string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "99367", "");
                    DialogResult result = MessageBox.Show(mstrTmp, "",  MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    return;
                }
                iniAllProcessBool();
                ElriTia.Scenes ss = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID];
                ss.SceneMark = txtScene.Text.Trim();
                strModifyScenesParam = Newtonsoft.Json.JsonConvert.SerializeObject(ss);
                isModifyScene=true;
                startBackground();                   
            }
            catch (Exception eee)
            { }
        }

        private void btnDeleteScene_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dgvScene.RowCount > 0))
                    return;
                string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "02093", "");
                if (MessageBox.Show(mstrTmp, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    iniAllProcessBool();
                    isDeleteScene = true; 
                    ElriTia.Scenes ss = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID];
                    strDeleteScenesParam = Newtonsoft.Json.JsonConvert.SerializeObject(ss);
                    startBackground();                    
                }
            }
            catch (Exception eee)
            {}

        }

        private void dgvScene_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (pnlStatus.Visible)
            {
                pnlStatus.Visible = false;
                timer1.Enabled = false;
            }
        }
        private void btnUnpinless_Click(object sender, EventArgs e)
        {
            try
            {
                string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "02107", "");
                if (MessageBox.Show(mstrTmp, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    for (int i = 0; i < table.dgvTable.RowCount; i++)
                    {
                        if (table.dgvTable.Rows[i].Cells[0].Value.ToString().ToLower() == "true")
                        {
                            myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i].isNeedDelete = true;
                            myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i].isDeleteSuccee = false;
                        }
                    }
                    iniAllProcessBool();
                    isRemoveBindSceneToDevice = true;
                    startBackground();                    
                }

            }
            catch (Exception eee)
            {
            }
        }

        private void btnAddDeviceToScene_Click(object sender, EventArgs e)
        {
            try
            {
                checkNeedSaveCurrentSave();

                CsConst.UploadRENVETOCloundResult = false;
                FrmAddBindDevice ffb = new FrmAddBindDevice(myCloundInfo, myZoneSelectedIndex, CurrentSelectSceneID, this);
                ffb.ShowDialog();
                if (CsConst.UploadRENVETOCloundResult)
                {
                    dgvScene_CellClick(dgvScene, new DataGridViewCellEventArgs(0, CurrentSelectSceneID));
                }
            }
            catch (Exception eee)
            {
            }
            
        }

        private void pnlScene1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                btnHide.Left = pnlScene1.Width - btnHide.Width;
                if (Convert.ToInt32(btnHide.Tag) == 1)
                {
                    btnHide.Height = pnlScene1.Height;
                    btnHide.Left = pnlScene1.Left;
                    btnHide.Width = pnlScene1.Width; ;
                }
            }
            catch (Exception eee)
            {
            }
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            try
            {
                int state = Convert.ToInt32(btnHide.Tag);
                if (state == 0)
                {
                    btnHide.Width = 20;
                    pnlScene1.Width = btnHide.Width;
                    btnHide.Text = ">";
                    btnHide.Tag = 1;
                    btnHide.Height = pnlScene1.Height;
                }
                else if (state == 1)
                {
                    btnHide.Text = "<";
                    pnlScene1.Width = 200;
                    btnHide.Tag = 0;
                    btnHide.Width = 20; 
                    btnHide.Left = pnlScene1.Width - btnHide.Width;
                    btnHide.Height = dgvScene.ColumnHeadersHeight;
                }
            }
            catch (Exception eee)
            {
            }
        }

        private void btnModifyScene_Click(object sender, EventArgs e)
        {
            try
            {
                iniAllProcessBool();
                isSaveCurrentSceneInfo = true;
                startBackground();                    
            }
            catch (Exception eee)
            {
            }
        }

        private void btnHideRoom_Click(object sender, EventArgs e)
        {
            try
            {                
                int state = Convert.ToInt32(btnHideRoom.Tag);
                if (state == 0)
                {
                    btnHideRoom.Width = 20;
                    pnlRoom1.Width = btnHideRoom.Width;
                    btnHideRoom.Text = ">";
                    btnHideRoom.Tag = 1;
                    btnHideRoom.Left = pnlRoom1.Width - btnHideRoom.Width;
                    btnHideRoom.Height = pnlRoom1.Height;
                }
                else if (state == 1)
                {
                    btnHideRoom.Text = "<";
                    pnlRoom1.Width = 200;
                    btnHideRoom.Tag = 0;
                    btnHideRoom.Width = 20;
                    btnHideRoom.Left = pnlRoom1.Width - btnHideRoom.Width;
                    btnHideRoom.Height = dgvRoom.ColumnHeadersHeight;
                }
            }
            catch (Exception eee)
            {
            }
        }

        private void btnModifyRoomName_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dgvRoom.RowCount > 0))
                    return;
                if (dgvRoom.CurrentRow == null)
                    return;
                if (CurrentSelectRoomID < 0)
                    return;
                if (txtRoom.Text.Trim() == dgvRoom[0, CurrentSelectRoomID].Value.ToString())
                {
                    string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "99363", "");
                    DialogResult result = MessageBox.Show(mstrTmp, "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    return;
                }
                iniAllProcessBool();
                //修改当前房间名
                isModifyRoomName = true;
                ElriTia.RoomInfoRes ss = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID];
                ss.RoomMark = txtRoom.Text.Trim();
                strModifyRoomParam = Newtonsoft.Json.JsonConvert.SerializeObject(ss);
                startBackground(); 
            }
            catch (Exception eee)
            {
            }
        }

        private void btnAddNewRoom_Click(object sender, EventArgs e)
        {
            //新增房间
            string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "99362", "");
            string mstrCaption = CsConst.mstrINIDefault.IniReadValue("Public", "99361", "");
            FrmInputCardNum frm1 = new FrmInputCardNum(mstrTmp, mstrCaption);
            frm1.ShowDialog();
            if (CsConst.mstrInputString != "")
            {
                iniAllProcessBool();
                isAddNewRoom = true;
                ElriTia.RoomInfoRes ss = new ElriTia.RoomInfoRes();
                ss.RegionID = myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID;
                ss.RoomMark = CsConst.mstrInputString;
                strAddRoomParam = Newtonsoft.Json.JsonConvert.SerializeObject(ss);
                startBackground();
            }
        }

        private void btnDeleteRoom_Click(object sender, EventArgs e)
        {
            //删除房间
            if (!(dgvRoom.RowCount > 0))
                return;
            if (dgvRoom.CurrentRow == null)
                return;
            if (CurrentSelectRoomID < 0)
            {
                return;
            }
            try
            {
                string mstrTmp = CsConst.mstrINIDefault.IniReadValue("Public", "02109", "");
                if (MessageBox.Show(mstrTmp, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) 
                    == DialogResult.OK)
                {
                    iniAllProcessBool();
                    isDeleteRoom = true;
                    ElriTia.RoomInfoRes ss = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID];
                    strDeleteRoomParam = Newtonsoft.Json.JsonConvert.SerializeObject(ss);
                    startBackground();
                }
            }
            catch (Exception eee)
            {
            }
        }

        private void dgvRoom_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!(e.RowIndex < 0))
                {
                    CurrentSelectRoomID = e.RowIndex;
                    txtRoom.Text = dgvRoom[0, e.RowIndex].Value.ToString();
                    if (isLoad) return;//获取信息
                    iniAllProcessBool();
                    isGetCurrentRoomInfo = true;
                    startBackground();
                }
            }
            catch (Exception eee)
            {
            }
        }

        private void pnlRoom1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                btnHideRoom.Left = pnlRoom1.Width - btnHideRoom.Width;
                if (Convert.ToInt32(btnHideRoom.Tag) == 1)
                {
                    btnHideRoom.Left = pnlRoom1.Left;
                    btnHideRoom.Height = pnlRoom1.Height;
                    btnHideRoom.Width = pnlRoom1.Width;
                }
            }
            catch (Exception eee)
            {
            }
        }

        private void btnBindDeviceToRoom_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception eee)
            {
            }
        }

        private void btnUnpinlessDeviceInRoom_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception eee)
            {
            }
        }

        private void btnAddBindSceneToRoom_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception eee)
            {
            }
        }

        private void btnUnpinlessSceneInRoom_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception eee)
            {
            }
        }
    }
}
