namespace ZalteRo
{
    partial class frmSixPortGateway
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabFilterSetting = new System.Windows.Forms.TabPage();
            this.dgvFilterSetting = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OperationCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllFilter = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbPageList = new System.Windows.Forms.TableLayoutPanel();
            this.btnPage6 = new System.Windows.Forms.Button();
            this.btnPage5 = new System.Windows.Forms.Button();
            this.btnPage4 = new System.Windows.Forms.Button();
            this.btnPage3 = new System.Windows.Forms.Button();
            this.btnPage2 = new System.Windows.Forms.Button();
            this.btnPage1 = new System.Windows.Forms.Button();
            this.pnlFlow = new System.Windows.Forms.Panel();
            this.lbFlow = new System.Windows.Forms.Label();
            this.lbRate = new System.Windows.Forms.Label();
            this.lbRateUnit = new System.Windows.Forms.Label();
            this.txtFilterNum2 = new System.Windows.Forms.TextBox();
            this.lbFilterInfo = new System.Windows.Forms.Label();
            this.txtFilterNum1 = new System.Windows.Forms.TextBox();
            this.lbTo = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabPortSetting = new System.Windows.Forms.TabPage();
            this.gbxPassDevice = new System.Windows.Forms.GroupBox();
            this.dgvPortSetting = new System.Windows.Forms.DataGridView();
            this.Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartDeviceNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EndDeviceNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PortEnable = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FilterEnable = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabSixPortGateway = new System.Windows.Forms.TabControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.btnSaveAndClose1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabFilterSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilterSetting)).BeginInit();
            this.panel1.SuspendLayout();
            this.tbPageList.SuspendLayout();
            this.pnlFlow.SuspendLayout();
            this.tabPortSetting.SuspendLayout();
            this.gbxPassDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortSetting)).BeginInit();
            this.tabSixPortGateway.SuspendLayout();
            this.panel3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabFilterSetting
            // 
            this.tabFilterSetting.BackColor = System.Drawing.SystemColors.Control;
            this.tabFilterSetting.Controls.Add(this.dgvFilterSetting);
            this.tabFilterSetting.Controls.Add(this.panel1);
            this.tabFilterSetting.Location = new System.Drawing.Point(4, 24);
            this.tabFilterSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabFilterSetting.Name = "tabFilterSetting";
            this.tabFilterSetting.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabFilterSetting.Size = new System.Drawing.Size(782, 495);
            this.tabFilterSetting.TabIndex = 1;
            this.tabFilterSetting.Text = "Filter setting";
            // 
            // dgvFilterSetting
            // 
            this.dgvFilterSetting.AllowDrop = true;
            this.dgvFilterSetting.AllowUserToAddRows = false;
            this.dgvFilterSetting.AllowUserToDeleteRows = false;
            this.dgvFilterSetting.AllowUserToResizeRows = false;
            this.dgvFilterSetting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFilterSetting.BackgroundColor = System.Drawing.Color.White;
            this.dgvFilterSetting.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFilterSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFilterSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFilterSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.DeviceNum,
            this.OperationCode,
            this.AllFilter});
            this.dgvFilterSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFilterSetting.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvFilterSetting.EnableHeadersVisualStyles = false;
            this.dgvFilterSetting.Location = new System.Drawing.Point(3, 104);
            this.dgvFilterSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvFilterSetting.Name = "dgvFilterSetting";
            this.dgvFilterSetting.RowHeadersVisible = false;
            this.dgvFilterSetting.RowTemplate.Height = 27;
            this.dgvFilterSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFilterSetting.Size = new System.Drawing.Size(776, 387);
            this.dgvFilterSetting.TabIndex = 0;
            this.dgvFilterSetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFilterSetting_CellValueChanged);
            this.dgvFilterSetting.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvFilterSetting_CurrentCellDirtyStateChanged);
            this.dgvFilterSetting.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvFilterSetting_EditingControlShowing);
            // 
            // Number
            // 
            this.Number.HeaderText = "Filter No.";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            // 
            // DeviceNum
            // 
            this.DeviceNum.HeaderText = "Device ID";
            this.DeviceNum.MaxInputLength = 3;
            this.DeviceNum.Name = "DeviceNum";
            // 
            // OperationCode
            // 
            this.OperationCode.HeaderText = "Operation code(hex)";
            this.OperationCode.MaxInputLength = 4;
            this.OperationCode.Name = "OperationCode";
            // 
            // AllFilter
            // 
            this.AllFilter.HeaderText = "All filter";
            this.AllFilter.Name = "AllFilter";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbPageList);
            this.panel1.Controls.Add(this.pnlFlow);
            this.panel1.Controls.Add(this.txtFilterNum2);
            this.panel1.Controls.Add(this.lbFilterInfo);
            this.panel1.Controls.Add(this.txtFilterNum1);
            this.panel1.Controls.Add(this.lbTo);
            this.panel1.Controls.Add(this.btnRead);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 100);
            this.panel1.TabIndex = 14;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // tbPageList
            // 
            this.tbPageList.ColumnCount = 6;
            this.tbPageList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tbPageList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tbPageList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tbPageList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tbPageList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tbPageList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tbPageList.Controls.Add(this.btnPage6, 5, 0);
            this.tbPageList.Controls.Add(this.btnPage5, 4, 0);
            this.tbPageList.Controls.Add(this.btnPage4, 3, 0);
            this.tbPageList.Controls.Add(this.btnPage3, 2, 0);
            this.tbPageList.Controls.Add(this.btnPage2, 1, 0);
            this.tbPageList.Controls.Add(this.btnPage1, 0, 0);
            this.tbPageList.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPageList.Location = new System.Drawing.Point(0, 0);
            this.tbPageList.Name = "tbPageList";
            this.tbPageList.RowCount = 1;
            this.tbPageList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPageList.Size = new System.Drawing.Size(776, 40);
            this.tbPageList.TabIndex = 14;
            // 
            // btnPage6
            // 
            this.btnPage6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPage6.Location = new System.Drawing.Point(648, 3);
            this.btnPage6.Name = "btnPage6";
            this.btnPage6.Size = new System.Drawing.Size(125, 34);
            this.btnPage6.TabIndex = 5;
            this.btnPage6.Tag = "6";
            this.btnPage6.Text = "6";
            this.btnPage6.UseVisualStyleBackColor = true;
            this.btnPage6.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // btnPage5
            // 
            this.btnPage5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPage5.Location = new System.Drawing.Point(519, 3);
            this.btnPage5.Name = "btnPage5";
            this.btnPage5.Size = new System.Drawing.Size(123, 34);
            this.btnPage5.TabIndex = 4;
            this.btnPage5.Tag = "5";
            this.btnPage5.Text = "5";
            this.btnPage5.UseVisualStyleBackColor = true;
            this.btnPage5.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // btnPage4
            // 
            this.btnPage4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPage4.Location = new System.Drawing.Point(390, 3);
            this.btnPage4.Name = "btnPage4";
            this.btnPage4.Size = new System.Drawing.Size(123, 34);
            this.btnPage4.TabIndex = 3;
            this.btnPage4.Tag = "4";
            this.btnPage4.Text = "4";
            this.btnPage4.UseVisualStyleBackColor = true;
            this.btnPage4.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // btnPage3
            // 
            this.btnPage3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPage3.Location = new System.Drawing.Point(261, 3);
            this.btnPage3.Name = "btnPage3";
            this.btnPage3.Size = new System.Drawing.Size(123, 34);
            this.btnPage3.TabIndex = 2;
            this.btnPage3.Tag = "3";
            this.btnPage3.Text = "3";
            this.btnPage3.UseVisualStyleBackColor = true;
            this.btnPage3.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // btnPage2
            // 
            this.btnPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPage2.Location = new System.Drawing.Point(132, 3);
            this.btnPage2.Name = "btnPage2";
            this.btnPage2.Size = new System.Drawing.Size(123, 34);
            this.btnPage2.TabIndex = 1;
            this.btnPage2.Tag = "2";
            this.btnPage2.Text = "2";
            this.btnPage2.UseVisualStyleBackColor = true;
            this.btnPage2.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // btnPage1
            // 
            this.btnPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPage1.Location = new System.Drawing.Point(3, 3);
            this.btnPage1.Name = "btnPage1";
            this.btnPage1.Size = new System.Drawing.Size(123, 34);
            this.btnPage1.TabIndex = 0;
            this.btnPage1.Tag = "1";
            this.btnPage1.Text = "1";
            this.btnPage1.UseVisualStyleBackColor = true;
            this.btnPage1.Click += new System.EventHandler(this.btnPage1_Click);
            // 
            // pnlFlow
            // 
            this.pnlFlow.Controls.Add(this.lbFlow);
            this.pnlFlow.Controls.Add(this.lbRate);
            this.pnlFlow.Controls.Add(this.lbRateUnit);
            this.pnlFlow.Location = new System.Drawing.Point(20, 49);
            this.pnlFlow.Name = "pnlFlow";
            this.pnlFlow.Size = new System.Drawing.Size(180, 39);
            this.pnlFlow.TabIndex = 13;
            // 
            // lbFlow
            // 
            this.lbFlow.AutoSize = true;
            this.lbFlow.Location = new System.Drawing.Point(3, 11);
            this.lbFlow.Name = "lbFlow";
            this.lbFlow.Size = new System.Drawing.Size(38, 17);
            this.lbFlow.TabIndex = 13;
            this.lbFlow.Text = "Flow:";
            // 
            // lbRate
            // 
            this.lbRate.AutoSize = true;
            this.lbRate.Location = new System.Drawing.Point(57, 11);
            this.lbRate.Name = "lbRate";
            this.lbRate.Size = new System.Drawing.Size(35, 17);
            this.lbRate.TabIndex = 12;
            this.lbRate.Text = "Rate";
            // 
            // lbRateUnit
            // 
            this.lbRateUnit.AutoSize = true;
            this.lbRateUnit.Location = new System.Drawing.Point(123, 11);
            this.lbRateUnit.Name = "lbRateUnit";
            this.lbRateUnit.Size = new System.Drawing.Size(31, 17);
            this.lbRateUnit.TabIndex = 11;
            this.lbRateUnit.Text = "M/S";
            // 
            // txtFilterNum2
            // 
            this.txtFilterNum2.Location = new System.Drawing.Point(512, 53);
            this.txtFilterNum2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFilterNum2.Name = "txtFilterNum2";
            this.txtFilterNum2.Size = new System.Drawing.Size(73, 24);
            this.txtFilterNum2.TabIndex = 5;
            this.txtFilterNum2.Text = "5";
            this.txtFilterNum2.TextChanged += new System.EventHandler(this.txtFilterNum2_TextChanged);
            this.txtFilterNum2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilterNum2_KeyDown);
            this.txtFilterNum2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilterNum_KeyPress);
            this.txtFilterNum2.Leave += new System.EventHandler(this.txtFilterNum2_Leave);
            // 
            // lbFilterInfo
            // 
            this.lbFilterInfo.AutoSize = true;
            this.lbFilterInfo.Location = new System.Drawing.Point(246, 56);
            this.lbFilterInfo.Name = "lbFilterInfo";
            this.lbFilterInfo.Size = new System.Drawing.Size(146, 17);
            this.lbFilterInfo.TabIndex = 6;
            this.lbFilterInfo.Text = "Filter information(1-100)";
            // 
            // txtFilterNum1
            // 
            this.txtFilterNum1.Location = new System.Drawing.Point(394, 53);
            this.txtFilterNum1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtFilterNum1.Name = "txtFilterNum1";
            this.txtFilterNum1.Size = new System.Drawing.Size(73, 24);
            this.txtFilterNum1.TabIndex = 4;
            this.txtFilterNum1.Text = "1";
            this.txtFilterNum1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilterNum_KeyPress);
            this.txtFilterNum1.Leave += new System.EventHandler(this.txtFilterNum1_Leave);
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Location = new System.Drawing.Point(480, 57);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(21, 17);
            this.lbTo.TabIndex = 7;
            this.lbTo.Text = "To";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(589, 47);
            this.btnRead.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(125, 32);
            this.btnRead.TabIndex = 8;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRef_Click);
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
            this.tsl2.Size = new System.Drawing.Size(18, 23);
            this.tsl2.Text = "|";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(160, 23);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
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
            // tsbHint
            // 
            this.tsbHint.Name = "tsbHint";
            this.tsbHint.Size = new System.Drawing.Size(160, 23);
            this.tsbHint.Text = "toolStripStatusLabel1";
            this.tsbHint.Visible = false;
            // 
            // tabPortSetting
            // 
            this.tabPortSetting.BackColor = System.Drawing.SystemColors.Control;
            this.tabPortSetting.Controls.Add(this.gbxPassDevice);
            this.tabPortSetting.Location = new System.Drawing.Point(4, 24);
            this.tabPortSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPortSetting.Name = "tabPortSetting";
            this.tabPortSetting.Size = new System.Drawing.Size(782, 495);
            this.tabPortSetting.TabIndex = 0;
            this.tabPortSetting.Text = "Port setting";
            // 
            // gbxPassDevice
            // 
            this.gbxPassDevice.BackColor = System.Drawing.Color.White;
            this.gbxPassDevice.Controls.Add(this.dgvPortSetting);
            this.gbxPassDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxPassDevice.Location = new System.Drawing.Point(0, 0);
            this.gbxPassDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbxPassDevice.Name = "gbxPassDevice";
            this.gbxPassDevice.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbxPassDevice.Size = new System.Drawing.Size(782, 495);
            this.gbxPassDevice.TabIndex = 0;
            this.gbxPassDevice.TabStop = false;
            this.gbxPassDevice.Text = "Allow to pass device informatication";
            // 
            // dgvPortSetting
            // 
            this.dgvPortSetting.AllowDrop = true;
            this.dgvPortSetting.AllowUserToAddRows = false;
            this.dgvPortSetting.AllowUserToResizeRows = false;
            this.dgvPortSetting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPortSetting.BackgroundColor = System.Drawing.Color.White;
            this.dgvPortSetting.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPortSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPortSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPortSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Port,
            this.StartDeviceNum,
            this.EndDeviceNum,
            this.PortEnable,
            this.FilterEnable});
            this.dgvPortSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPortSetting.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvPortSetting.EnableHeadersVisualStyles = false;
            this.dgvPortSetting.Location = new System.Drawing.Point(3, 21);
            this.dgvPortSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvPortSetting.Name = "dgvPortSetting";
            this.dgvPortSetting.RowHeadersVisible = false;
            this.dgvPortSetting.RowTemplate.Height = 27;
            this.dgvPortSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPortSetting.Size = new System.Drawing.Size(776, 470);
            this.dgvPortSetting.TabIndex = 0;
            this.dgvPortSetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPortSetting_CellValueChanged);
            this.dgvPortSetting.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPortSetting_CurrentCellDirtyStateChanged);
            this.dgvPortSetting.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPortSetting_EditingControlShowing);
            // 
            // Port
            // 
            this.Port.HeaderText = "Port";
            this.Port.Name = "Port";
            this.Port.ReadOnly = true;
            // 
            // StartDeviceNum
            // 
            this.StartDeviceNum.HeaderText = "Start device ID";
            this.StartDeviceNum.MaxInputLength = 3;
            this.StartDeviceNum.Name = "StartDeviceNum";
            // 
            // EndDeviceNum
            // 
            this.EndDeviceNum.HeaderText = "End device ID";
            this.EndDeviceNum.MaxInputLength = 3;
            this.EndDeviceNum.Name = "EndDeviceNum";
            // 
            // PortEnable
            // 
            this.PortEnable.HeaderText = "Port enable";
            this.PortEnable.Items.AddRange(new object[] {
            "Invalid",
            "Valid"});
            this.PortEnable.Name = "PortEnable";
            this.PortEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // FilterEnable
            // 
            this.FilterEnable.HeaderText = "Filter enable";
            this.FilterEnable.Items.AddRange(new object[] {
            "Invalid",
            "Valid"});
            this.FilterEnable.Name = "FilterEnable";
            this.FilterEnable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FilterEnable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // tabSixPortGateway
            // 
            this.tabSixPortGateway.Controls.Add(this.tabPortSetting);
            this.tabSixPortGateway.Controls.Add(this.tabFilterSetting);
            this.tabSixPortGateway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSixPortGateway.Location = new System.Drawing.Point(0, 0);
            this.tabSixPortGateway.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabSixPortGateway.Name = "tabSixPortGateway";
            this.tabSixPortGateway.SelectedIndex = 0;
            this.tabSixPortGateway.Size = new System.Drawing.Size(790, 523);
            this.tabSixPortGateway.TabIndex = 92;
            this.tabSixPortGateway.SelectedIndexChanged += new System.EventHandler(this.tabSixPortGateway_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btnRef1);
            this.panel3.Controls.Add(this.btnSaveAndClose1);
            this.panel3.Controls.Add(this.btnSave1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 523);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(790, 40);
            this.panel3.TabIndex = 94;
            // 
            // btnRef1
            // 
            this.btnRef1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef1.Location = new System.Drawing.Point(216, 5);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(140, 32);
            this.btnRef1.TabIndex = 11;
            this.btnRef1.Text = "Read";
            this.btnRef1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef1.UseVisualStyleBackColor = true;
            this.btnRef1.Click += new System.EventHandler(this.btnRef1_Click);
            // 
            // btnSaveAndClose1
            // 
            this.btnSaveAndClose1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose1.Location = new System.Drawing.Point(585, 5);
            this.btnSaveAndClose1.Name = "btnSaveAndClose1";
            this.btnSaveAndClose1.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose1.TabIndex = 10;
            this.btnSaveAndClose1.Text = "Save && Close";
            this.btnSaveAndClose1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose1.UseVisualStyleBackColor = true;
            this.btnSaveAndClose1.Click += new System.EventHandler(this.btnSaveAndClose1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave1.Location = new System.Drawing.Point(401, 5);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(140, 32);
            this.btnSave1.TabIndex = 9;
            this.btnSave1.Text = "Save";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.tsl3,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5});
            this.statusStrip1.Location = new System.Drawing.Point(0, 563);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(790, 28);
            this.statusStrip1.TabIndex = 93;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(150, 23);
            this.toolStripStatusLabel2.Text = "Device:";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(14, 23);
            this.toolStripStatusLabel3.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.Font = new System.Drawing.Font("Calibri", 10F);
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(74, 23);
            this.tsl3.Text = "                      ";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 22);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(0, 23);
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(128, 23);
            this.toolStripStatusLabel5.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel5.Visible = false;
            // 
            // frmSixPortGateway
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(790, 591);
            this.Controls.Add(this.tabSixPortGateway);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmSixPortGateway";
            this.Text = "frmSixPortGateway";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSixPortGateway_FormClosing);
            this.Load += new System.EventHandler(this.frmSixPortGateway_Load);
            this.Shown += new System.EventHandler(this.frmSixPortGateway_Shown);
            this.tabFilterSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilterSetting)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tbPageList.ResumeLayout(false);
            this.pnlFlow.ResumeLayout(false);
            this.pnlFlow.PerformLayout();
            this.tabPortSetting.ResumeLayout(false);
            this.gbxPassDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPortSetting)).EndInit();
            this.tabSixPortGateway.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tabFilterSetting;
        private System.Windows.Forms.TabPage tabPortSetting;
        private System.Windows.Forms.TabControl tabSixPortGateway;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.ToolStripStatusLabel tsbHint;
        private System.Windows.Forms.GroupBox gbxPassDevice;
        private System.Windows.Forms.DataGridView dgvPortSetting;

        private System.Windows.Forms.Panel pnlFlow;
        private System.Windows.Forms.Label lbFlow;
        private System.Windows.Forms.Label lbRate;
        private System.Windows.Forms.Label lbRateUnit;
        private System.Windows.Forms.TextBox txtFilterNum2;
        private System.Windows.Forms.Label lbFilterInfo;
        private System.Windows.Forms.TextBox txtFilterNum1;
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.DataGridView dgvFilterSetting;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnRef1;
        private System.Windows.Forms.Button btnSaveAndClose1;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn OperationCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AllFilter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn StartDeviceNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn EndDeviceNum;
        private System.Windows.Forms.DataGridViewComboBoxColumn PortEnable;
        private System.Windows.Forms.DataGridViewComboBoxColumn FilterEnable;
        private System.Windows.Forms.TableLayoutPanel tbPageList;
        private System.Windows.Forms.Button btnPage6;
        private System.Windows.Forms.Button btnPage5;
        private System.Windows.Forms.Button btnPage4;
        private System.Windows.Forms.Button btnPage3;
        private System.Windows.Forms.Button btnPage2;
        private System.Windows.Forms.Button btnPage1;
    }
}
