namespace ZalteRo
{
    partial class FrmThirdSensor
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl31 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbarP2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tab12in1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.grpRegister = new System.Windows.Forms.GroupBox();
            this.lbHint = new System.Windows.Forms.Label();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.txtRegisterRemark = new System.Windows.Forms.TextBox();
            this.lbRegisterRemark = new System.Windows.Forms.Label();
            this.cbRegister = new System.Windows.Forms.ComboBox();
            this.lbChooseChannel = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lbCodeLenValue = new System.Windows.Forms.Label();
            this.lbRegisterLength = new System.Windows.Forms.Label();
            this.btnRegister = new System.Windows.Forms.Button();
            this.txtRegister = new System.Windows.Forms.TextBox();
            this.lbRegister = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbTarget = new System.Windows.Forms.ComboBox();
            this.lbTarget = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.btnRef = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.clSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDesp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.statusStrip1.SuspendLayout();
            this.tab12in1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.grpRegister.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsl2,
            this.tsl31,
            this.tsbl4,
            this.sbarP2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 648);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1004, 33);
            this.statusStrip1.TabIndex = 81;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(150, 28);
            this.toolStripStatusLabel1.Text = "Current device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 28);
            this.tsl2.Text = "|";
            // 
            // tsl31
            // 
            this.tsl31.Name = "tsl31";
            this.tsl31.Size = new System.Drawing.Size(62, 28);
            this.tsl31.Text = "                  ";
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 28);
            // 
            // sbarP2
            // 
            this.sbarP2.Name = "sbarP2";
            this.sbarP2.Size = new System.Drawing.Size(0, 28);
            // 
            // tab12in1
            // 
            this.tab12in1.Controls.Add(this.tabPage1);
            this.tab12in1.Controls.Add(this.tabPage2);
            this.tab12in1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab12in1.Font = new System.Drawing.Font("Calibri", 10F);
            this.tab12in1.Location = new System.Drawing.Point(0, 0);
            this.tab12in1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab12in1.Name = "tab12in1";
            this.tab12in1.SelectedIndex = 0;
            this.tab12in1.Size = new System.Drawing.Size(1004, 607);
            this.tab12in1.TabIndex = 82;
            this.tab12in1.SelectedIndexChanged += new System.EventHandler(this.tab12in1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.grpRegister);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(996, 579);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "Basic information";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvChannel);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(990, 454);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Channel register information";
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvChannel.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvChannel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChannel.BackgroundColor = System.Drawing.Color.White;
            this.dgvChannel.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSubID,
            this.clDevID,
            this.clName,
            this.Remark,
            this.clDesp,
            this.Column14,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dgvChannel.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChannel.EnableHeadersVisualStyles = false;
            this.dgvChannel.Location = new System.Drawing.Point(3, 20);
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.RowHeadersWidth = 10;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvChannel.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvChannel.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgvChannel.RowTemplate.Height = 23;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new System.Drawing.Size(984, 431);
            this.dgvChannel.TabIndex = 50;
            this.dgvChannel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellClick);
            this.dgvChannel.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellContentClick);
            this.dgvChannel.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannel.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvChannel_CurrentCellDirtyStateChanged);
            this.dgvChannel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvChannel_Scroll);
            this.dgvChannel.SelectionChanged += new System.EventHandler(this.dgvChannel_SelectionChanged);
            // 
            // grpRegister
            // 
            this.grpRegister.Controls.Add(this.lbHint);
            this.grpRegister.Controls.Add(this.btnDeleteAll);
            this.grpRegister.Controls.Add(this.txtRegisterRemark);
            this.grpRegister.Controls.Add(this.lbRegisterRemark);
            this.grpRegister.Controls.Add(this.cbRegister);
            this.grpRegister.Controls.Add(this.lbChooseChannel);
            this.grpRegister.Controls.Add(this.btnSelect);
            this.grpRegister.Controls.Add(this.lbCodeLenValue);
            this.grpRegister.Controls.Add(this.lbRegisterLength);
            this.grpRegister.Controls.Add(this.btnRegister);
            this.grpRegister.Controls.Add(this.txtRegister);
            this.grpRegister.Controls.Add(this.lbRegister);
            this.grpRegister.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpRegister.Location = new System.Drawing.Point(3, 458);
            this.grpRegister.Name = "grpRegister";
            this.grpRegister.Size = new System.Drawing.Size(990, 117);
            this.grpRegister.TabIndex = 2;
            this.grpRegister.TabStop = false;
            this.grpRegister.Text = "Register device";
            // 
            // lbHint
            // 
            this.lbHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHint.AutoSize = true;
            this.lbHint.ForeColor = System.Drawing.Color.Red;
            this.lbHint.Location = new System.Drawing.Point(497, 57);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(71, 17);
            this.lbHint.TabIndex = 11;
            this.lbHint.Text = "                     ";
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteAll.Location = new System.Drawing.Point(691, 53);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(207, 25);
            this.btnDeleteAll.TabIndex = 10;
            this.btnDeleteAll.Text = "Delete all register device";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // txtRegisterRemark
            // 
            this.txtRegisterRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegisterRemark.Location = new System.Drawing.Point(181, 89);
            this.txtRegisterRemark.MaxLength = 20;
            this.txtRegisterRemark.Name = "txtRegisterRemark";
            this.txtRegisterRemark.Size = new System.Drawing.Size(286, 24);
            this.txtRegisterRemark.TabIndex = 9;
            // 
            // lbRegisterRemark
            // 
            this.lbRegisterRemark.AutoSize = true;
            this.lbRegisterRemark.Location = new System.Drawing.Point(6, 92);
            this.lbRegisterRemark.Name = "lbRegisterRemark";
            this.lbRegisterRemark.Size = new System.Drawing.Size(168, 17);
            this.lbRegisterRemark.TabIndex = 8;
            this.lbRegisterRemark.Text = "Set register channel remark:";
            // 
            // cbRegister
            // 
            this.cbRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegister.FormattingEnabled = true;
            this.cbRegister.Location = new System.Drawing.Point(181, 57);
            this.cbRegister.Name = "cbRegister";
            this.cbRegister.Size = new System.Drawing.Size(286, 23);
            this.cbRegister.TabIndex = 7;
            // 
            // lbChooseChannel
            // 
            this.lbChooseChannel.AutoSize = true;
            this.lbChooseChannel.Location = new System.Drawing.Point(6, 60);
            this.lbChooseChannel.Name = "lbChooseChannel";
            this.lbChooseChannel.Size = new System.Drawing.Size(146, 17);
            this.lbChooseChannel.TabIndex = 6;
            this.lbChooseChannel.Text = "Choose register channel:";
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(691, 84);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(207, 25);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "Query";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lbCodeLenValue
            // 
            this.lbCodeLenValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCodeLenValue.AutoSize = true;
            this.lbCodeLenValue.Location = new System.Drawing.Point(640, 28);
            this.lbCodeLenValue.Name = "lbCodeLenValue";
            this.lbCodeLenValue.Size = new System.Drawing.Size(15, 17);
            this.lbCodeLenValue.TabIndex = 4;
            this.lbCodeLenValue.Text = "0";
            // 
            // lbRegisterLength
            // 
            this.lbRegisterLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRegisterLength.AutoSize = true;
            this.lbRegisterLength.Location = new System.Drawing.Point(497, 28);
            this.lbRegisterLength.Name = "lbRegisterLength";
            this.lbRegisterLength.Size = new System.Drawing.Size(128, 17);
            this.lbRegisterLength.TabIndex = 3;
            this.lbRegisterLength.Text = "Register code length:";
            // 
            // btnRegister
            // 
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegister.Location = new System.Drawing.Point(691, 23);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(207, 25);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // txtRegister
            // 
            this.txtRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegister.Location = new System.Drawing.Point(181, 25);
            this.txtRegister.MaxLength = 19;
            this.txtRegister.Name = "txtRegister";
            this.txtRegister.Size = new System.Drawing.Size(286, 24);
            this.txtRegister.TabIndex = 1;
            this.txtRegister.TextChanged += new System.EventHandler(this.txtRegister_TextChanged);
            // 
            // lbRegister
            // 
            this.lbRegister.AutoSize = true;
            this.lbRegister.Location = new System.Drawing.Point(6, 28);
            this.lbRegister.Name = "lbRegister";
            this.lbRegister.Size = new System.Drawing.Size(119, 17);
            this.lbRegister.TabIndex = 0;
            this.lbRegister.Text = "Input register code:";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.pnlTarget);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(996, 579);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "Channel target information";
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(3, 67);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(990, 509);
            this.pnlTarget.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rb4);
            this.panel2.Controls.Add(this.rb3);
            this.panel2.Controls.Add(this.rb2);
            this.panel2.Controls.Add(this.rb1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(990, 32);
            this.panel2.TabIndex = 1;
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Location = new System.Drawing.Point(361, 5);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(88, 21);
            this.rb4.TabIndex = 3;
            this.rb4.TabStop = true;
            this.rb4.Tag = "1";
            this.rb4.Text = "Low power";
            this.rb4.UseVisualStyleBackColor = true;
            this.rb4.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(216, 5);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(72, 21);
            this.rb3.TabIndex = 2;
            this.rb3.TabStop = true;
            this.rb3.Tag = "1";
            this.rb3.Text = "Remove";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(112, 5);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(44, 21);
            this.rb2.TabIndex = 1;
            this.rb2.TabStop = true;
            this.rb2.Tag = "1";
            this.rb2.Text = "ON";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(18, 5);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(47, 21);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Tag = "1";
            this.rb1.Text = "OFF";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbTarget);
            this.panel1.Controls.Add(this.lbTarget);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(990, 32);
            this.panel1.TabIndex = 0;
            // 
            // cbTarget
            // 
            this.cbTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTarget.FormattingEnabled = true;
            this.cbTarget.Location = new System.Drawing.Point(140, 4);
            this.cbTarget.Name = "cbTarget";
            this.cbTarget.Size = new System.Drawing.Size(148, 23);
            this.cbTarget.TabIndex = 1;
            this.cbTarget.SelectedIndexChanged += new System.EventHandler(this.cbTarget_SelectedIndexChanged);
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Location = new System.Drawing.Point(15, 7);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(99, 17);
            this.lbTarget.TabIndex = 0;
            this.lbTarget.Text = "Choose channel:";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.btnRef);
            this.panel16.Controls.Add(this.btnSaveAndClose);
            this.panel16.Controls.Add(this.btnSave);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(1004, 41);
            this.panel16.TabIndex = 1;
            // 
            // btnRef
            // 
            this.btnRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRef.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef.Location = new System.Drawing.Point(223, 5);
            this.btnRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(140, 32);
            this.btnRef.TabIndex = 17;
            this.btnRef.Text = "Read";
            this.btnRef.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef5_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAndClose.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new System.Drawing.Point(594, 5);
            this.btnSaveAndClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose.TabIndex = 16;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave.Location = new System.Drawing.Point(412, 5);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 32);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel16);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 607);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1004, 41);
            this.panel3.TabIndex = 83;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tab12in1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1004, 607);
            this.panel4.TabIndex = 84;
            // 
            // clSubID
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F);
            this.clSubID.DefaultCellStyle = dataGridViewCellStyle4;
            this.clSubID.FillWeight = 75.76579F;
            this.clSubID.HeaderText = "Channel ID";
            this.clSubID.Name = "clSubID";
            this.clSubID.ReadOnly = true;
            this.clSubID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDevID
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDevID.DefaultCellStyle = dataGridViewCellStyle5;
            this.clDevID.FillWeight = 101.1106F;
            this.clDevID.HeaderText = "Status";
            this.clDevID.Name = "clDevID";
            this.clDevID.ReadOnly = true;
            this.clDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clName
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.clName.DefaultCellStyle = dataGridViewCellStyle6;
            this.clName.FillWeight = 140.2163F;
            this.clName.HeaderText = "Name";
            this.clName.MaxInputLength = 20;
            this.clName.Name = "clName";
            this.clName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Remark
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            this.Remark.DefaultCellStyle = dataGridViewCellStyle7;
            this.Remark.FillWeight = 171.1874F;
            this.Remark.HeaderText = "Information";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDesp
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDesp.DefaultCellStyle = dataGridViewCellStyle8;
            this.clDesp.FillWeight = 71.07789F;
            this.clDesp.HeaderText = "Alarm";
            this.clDesp.Name = "clDesp";
            this.clDesp.ReadOnly = true;
            this.clDesp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column14
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 9F);
            this.Column14.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column14.FillWeight = 75.87125F;
            this.Column14.HeaderText = "Delete register";
            this.Column14.Name = "Column14";
            this.Column14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column1
            // 
            this.Column1.FillWeight = 88.51772F;
            this.Column1.HeaderText = "Push enable";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Column2
            // 
            this.Column2.FillWeight = 104.3255F;
            this.Column2.HeaderText = "Push subnet ID";
            this.Column2.MaxInputLength = 3;
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.FillWeight = 101.0055F;
            this.Column3.HeaderText = "Push device ID";
            this.Column3.MaxInputLength = 3;
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Control target ";
            this.Column4.Name = "Column4";
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // FrmThirdSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 681);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FrmThirdSensor";
            this.Text = "FrmThirdSensor";
            this.Load += new System.EventHandler(this.FrmThirdSensor_Load);
            this.Shown += new System.EventHandler(this.FrmThirdSensor_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tab12in1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.grpRegister.ResumeLayout(false);
            this.grpRegister.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl31;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.ToolStripStatusLabel sbarP2;
        private System.Windows.Forms.TabControl tab12in1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox grpRegister;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.TextBox txtRegister;
        private System.Windows.Forms.Label lbRegister;
        private System.Windows.Forms.Label lbCodeLenValue;
        private System.Windows.Forms.Label lbRegisterLength;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgvChannel;
        private System.Windows.Forms.ComboBox cbRegister;
        private System.Windows.Forms.Label lbChooseChannel;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtRegisterRemark;
        private System.Windows.Forms.Label lbRegisterRemark;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbTarget;
        private System.Windows.Forms.Label lbTarget;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSubID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDesp;
        private System.Windows.Forms.DataGridViewButtonColumn Column14;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column4;
    }
}
