namespace ZalteRo
{
    partial class FrmVingcard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRef = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvHistory = new System.Windows.Forms.DataGridView();
            this.clH1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clH2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clH3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lbType = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.chbCycle = new System.Windows.Forms.CheckBox();
            this.lb2 = new System.Windows.Forms.Label();
            this.txtCycle = new System.Windows.Forms.TextBox();
            this.lbCycle = new System.Windows.Forms.Label();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.lb1 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lbTime = new System.Windows.Forms.Label();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabKeys = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel33 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.clK11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK9 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnTargets = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.panel1.SuspendLayout();
            this.grp2.SuspendLayout();
            this.grp1.SuspendLayout();
            this.tab.SuspendLayout();
            this.tabKeys.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.panel4.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsl3,
            this.tsbl4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 532);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(933, 30);
            this.statusStrip1.TabIndex = 82;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(150, 25);
            this.tsl1.Text = "Device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 25);
            this.tsl2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(77, 25);
            this.tsl3.Text = "                       ";
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 25);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.btnRef);
            this.panel3.Controls.Add(this.btnSaveAndClose);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 495);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(933, 37);
            this.panel3.TabIndex = 83;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave.Location = new System.Drawing.Point(374, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 28);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRef
            // 
            this.btnRef.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef.Location = new System.Drawing.Point(248, 3);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(120, 28);
            this.btnRef.TabIndex = 12;
            this.btnRef.Text = "Read";
            this.btnRef.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new System.Drawing.Point(500, 3);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(120, 28);
            this.btnSaveAndClose.TabIndex = 11;
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // tabBasic
            // 
            this.tabBasic.BackColor = System.Drawing.Color.White;
            this.tabBasic.Controls.Add(this.groupBox1);
            this.tabBasic.Controls.Add(this.grp2);
            this.tabBasic.Controls.Add(this.grp1);
            this.tabBasic.Location = new System.Drawing.Point(4, 24);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(925, 467);
            this.tabBasic.TabIndex = 3;
            this.tabBasic.Text = "Basic Information";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 123);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(919, 341);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lock status";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvHistory);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 60);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(913, 278);
            this.panel2.TabIndex = 1;
            // 
            // dgvHistory
            // 
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.AllowUserToResizeRows = false;
            this.dgvHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgvHistory.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clH1,
            this.clH2,
            this.clH3});
            this.dgvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistory.EnableHeadersVisualStyles = false;
            this.dgvHistory.Location = new System.Drawing.Point(0, 0);
            this.dgvHistory.MultiSelect = false;
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistory.Size = new System.Drawing.Size(913, 278);
            this.dgvHistory.TabIndex = 1;
            // 
            // clH1
            // 
            this.clH1.FillWeight = 36.03604F;
            this.clH1.HeaderText = "Index";
            this.clH1.Name = "clH1";
            this.clH1.ReadOnly = true;
            this.clH1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clH2
            // 
            this.clH2.FillWeight = 92.76243F;
            this.clH2.HeaderText = "Name";
            this.clH2.Name = "clH2";
            this.clH2.ReadOnly = true;
            this.clH2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clH3
            // 
            this.clH3.FillWeight = 55.10571F;
            this.clH3.HeaderText = "Result";
            this.clH3.Name = "clH3";
            this.clH3.ReadOnly = true;
            this.clH3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbType);
            this.panel1.Controls.Add(this.lbType);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(913, 40);
            this.panel1.TabIndex = 0;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(156, 10);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(237, 23);
            this.cbType.TabIndex = 2;
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.Location = new System.Drawing.Point(15, 13);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(123, 17);
            this.lbType.TabIndex = 1;
            this.lbType.Text = "Choose refresh type:";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(420, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(244, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh lock status";
            this.btnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grp2
            // 
            this.grp2.Controls.Add(this.chbCycle);
            this.grp2.Controls.Add(this.lb2);
            this.grp2.Controls.Add(this.txtCycle);
            this.grp2.Controls.Add(this.lbCycle);
            this.grp2.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp2.Location = new System.Drawing.Point(3, 63);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(919, 60);
            this.grp2.TabIndex = 1;
            this.grp2.TabStop = false;
            this.grp2.Text = "Lock status inquiry cycle";
            // 
            // chbCycle
            // 
            this.chbCycle.AutoSize = true;
            this.chbCycle.Enabled = false;
            this.chbCycle.Location = new System.Drawing.Point(21, 26);
            this.chbCycle.Name = "chbCycle";
            this.chbCycle.Size = new System.Drawing.Size(65, 21);
            this.chbCycle.TabIndex = 6;
            this.chbCycle.Text = "Enable";
            this.chbCycle.UseVisualStyleBackColor = true;
            this.chbCycle.CheckedChanged += new System.EventHandler(this.chbCycle_CheckedChanged);
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(335, 28);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(28, 17);
            this.lb2.TabIndex = 5;
            this.lb2.Text = "(M)";
            // 
            // txtCycle
            // 
            this.txtCycle.Location = new System.Drawing.Point(221, 25);
            this.txtCycle.MaxLength = 3;
            this.txtCycle.Name = "txtCycle";
            this.txtCycle.Size = new System.Drawing.Size(100, 24);
            this.txtCycle.TabIndex = 4;
            this.txtCycle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
            this.txtCycle.Leave += new System.EventHandler(this.txtCycle_Leave);
            // 
            // lbCycle
            // 
            this.lbCycle.AutoSize = true;
            this.lbCycle.Location = new System.Drawing.Point(118, 28);
            this.lbCycle.Name = "lbCycle";
            this.lbCycle.Size = new System.Drawing.Size(93, 17);
            this.lbCycle.TabIndex = 3;
            this.lbCycle.Text = "Cycle(1-254M):";
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.lb1);
            this.grp1.Controls.Add(this.txtTime);
            this.grp1.Controls.Add(this.lbTime);
            this.grp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp1.Location = new System.Drawing.Point(3, 3);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(919, 60);
            this.grp1.TabIndex = 0;
            this.grp1.TabStop = false;
            this.grp1.Text = "Allowable access time";
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(243, 28);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(22, 17);
            this.lb1.TabIndex = 2;
            this.lb1.Text = "(S)";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(129, 25);
            this.txtTime.MaxLength = 3;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(100, 24);
            this.txtTime.TabIndex = 1;
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
            this.txtTime.Leave += new System.EventHandler(this.txtTime_Leave);
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new System.Drawing.Point(18, 28);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(86, 17);
            this.lbTime.TabIndex = 0;
            this.lbTime.Text = "Time(1-255S):";
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabBasic);
            this.tab.Controls.Add(this.tabKeys);
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Location = new System.Drawing.Point(0, 0);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(933, 495);
            this.tab.TabIndex = 84;
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // tabKeys
            // 
            this.tabKeys.BackColor = System.Drawing.Color.White;
            this.tabKeys.Controls.Add(this.panel7);
            this.tabKeys.Location = new System.Drawing.Point(4, 24);
            this.tabKeys.Name = "tabKeys";
            this.tabKeys.Padding = new System.Windows.Forms.Padding(3);
            this.tabKeys.Size = new System.Drawing.Size(925, 467);
            this.tabKeys.TabIndex = 5;
            this.tabKeys.Text = "Button settings";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(919, 461);
            this.panel7.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.panel33);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(919, 461);
            this.panel9.TabIndex = 1;
            // 
            // panel33
            // 
            this.panel33.Controls.Add(this.panel5);
            this.panel33.Controls.Add(this.panel4);
            this.panel33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel33.Location = new System.Drawing.Point(0, 0);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(919, 461);
            this.panel33.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.dgvKey);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(919, 398);
            this.panel5.TabIndex = 2;
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.AllowUserToResizeRows = false;
            this.dgvKey.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clK11,
            this.clK2,
            this.clK3,
            this.clK4,
            this.clK9});
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvKey.EnableHeadersVisualStyles = false;
            this.dgvKey.Location = new System.Drawing.Point(0, 0);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.ReadOnly = true;
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKey.Size = new System.Drawing.Size(919, 398);
            this.dgvKey.TabIndex = 1;
            this.dgvKey.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellClick);
            this.dgvKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellValueChanged);
            this.dgvKey.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKey_CurrentCellDirtyStateChanged);
            // 
            // clK11
            // 
            this.clK11.FillWeight = 48.63221F;
            this.clK11.HeaderText = "ID";
            this.clK11.Name = "clK11";
            this.clK11.ReadOnly = true;
            this.clK11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK2
            // 
            this.clK2.FillWeight = 112.185F;
            this.clK2.HeaderText = "Name";
            this.clK2.MaxInputLength = 20;
            this.clK2.Name = "clK2";
            this.clK2.ReadOnly = true;
            this.clK2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK3
            // 
            this.clK3.FillWeight = 130.4382F;
            this.clK3.HeaderText = "Mode";
            this.clK3.Name = "clK3";
            this.clK3.ReadOnly = true;
            this.clK3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clK3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK4
            // 
            this.clK4.FillWeight = 108.7446F;
            this.clK4.HeaderText = "OFF Delay";
            this.clK4.Name = "clK4";
            this.clK4.ReadOnly = true;
            this.clK4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK4.Visible = false;
            // 
            // clK9
            // 
            this.clK9.HeaderText = "Test";
            this.clK9.Name = "clK9";
            this.clK9.ReadOnly = true;
            this.clK9.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox9);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 398);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(919, 63);
            this.panel4.TabIndex = 1;
            // 
            // groupBox9
            // 
            this.groupBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox9.Controls.Add(this.btnTargets);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox9.Location = new System.Drawing.Point(0, 0);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(919, 63);
            this.groupBox9.TabIndex = 0;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Targets setting";
            // 
            // btnTargets
            // 
            this.btnTargets.Location = new System.Drawing.Point(6, 21);
            this.btnTargets.Name = "btnTargets";
            this.btnTargets.Size = new System.Drawing.Size(177, 32);
            this.btnTargets.TabIndex = 0;
            this.btnTargets.Text = "Targets setting";
            this.btnTargets.UseVisualStyleBackColor = true;
            this.btnTargets.Click += new System.EventHandler(this.btnTargets_Click);
            // 
            // FrmVingcard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(933, 562);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmVingcard";
            this.Text = "FrmVingcard";
            this.Load += new System.EventHandler(this.FrmVingcard_Load);
            this.Shown += new System.EventHandler(this.FrmVingcard_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grp2.ResumeLayout(false);
            this.grp2.PerformLayout();
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.tab.ResumeLayout(false);
            this.tabKeys.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.panel4.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.GroupBox grp2;
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.TextBox txtCycle;
        private System.Windows.Forms.Label lbCycle;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.TextBox txtTime;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.CheckBox chbCycle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvHistory;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clH1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clH2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clH3;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lbType;
        private System.Windows.Forms.TabPage tabKeys;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridView dgvKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK11;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK4;
        private System.Windows.Forms.DataGridViewButtonColumn clK9;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button btnTargets;
    }
}
