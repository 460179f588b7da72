namespace ZalteRo
{
    partial class frmIRACC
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIRACC));
            this.tab232 = new System.Windows.Forms.TabControl();
            this.cmNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.importListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabACsetting = new System.Windows.Forms.TabPage();
            this.grpAC3 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvAC = new System.Windows.Forms.DataGridView();
            this.clAC1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAC9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel39 = new System.Windows.Forms.Panel();
            this.lbCurCountValue = new System.Windows.Forms.Label();
            this.lbCurZone = new System.Windows.Forms.Label();
            this.btnReadAC = new System.Windows.Forms.Button();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.lbCount = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlSetting = new System.Windows.Forms.Panel();
            this.dgvZhongHong = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lbAcCountValue = new System.Windows.Forms.Label();
            this.lbAcCount = new System.Windows.Forms.Label();
            this.btnACCount = new System.Windows.Forms.Button();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlNet = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbCurTempValue = new System.Windows.Forms.Label();
            this.lbCurTemp = new System.Windows.Forms.Label();
            this.lbTempTypeValue = new System.Windows.Forms.Label();
            this.lbTempType = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.lbT8 = new System.Windows.Forms.Label();
            this.cbSpeed = new System.Windows.Forms.ComboBox();
            this.lbT7 = new System.Windows.Forms.Label();
            this.lbHeatTempValue4 = new System.Windows.Forms.Label();
            this.lbHeatTempValue3 = new System.Windows.Forms.Label();
            this.lbHeatTempValue2 = new System.Windows.Forms.Label();
            this.lbHeatTempValue1 = new System.Windows.Forms.Label();
            this.sbHeatTemp4 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp3 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp2 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp1 = new System.Windows.Forms.HScrollBar();
            this.lbT6 = new System.Windows.Forms.Label();
            this.lbT5 = new System.Windows.Forms.Label();
            this.lbT4 = new System.Windows.Forms.Label();
            this.lbT3 = new System.Windows.Forms.Label();
            this.cbPower = new System.Windows.Forms.ComboBox();
            this.lbT2 = new System.Windows.Forms.Label();
            this.cbACNO = new System.Windows.Forms.ComboBox();
            this.lbT1 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.btnRef8 = new System.Windows.Forms.Button();
            this.btnSaveAndClose8 = new System.Windows.Forms.Button();
            this.btnSave8 = new System.Windows.Forms.Button();
            this.imgs = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tab232.SuspendLayout();
            this.cmNew.SuspendLayout();
            this.tabACsetting.SuspendLayout();
            this.grpAC3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAC)).BeginInit();
            this.panel39.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZhongHong)).BeginInit();
            this.panel4.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel30.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab232
            // 
            this.tab232.ContextMenuStrip = this.cmNew;
            this.tab232.Controls.Add(this.tabACsetting);
            this.tab232.Controls.Add(this.tabPage2);
            this.tab232.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab232.Location = new System.Drawing.Point(0, 0);
            this.tab232.Name = "tab232";
            this.tab232.SelectedIndex = 0;
            this.tab232.Size = new System.Drawing.Size(868, 614);
            this.tab232.TabIndex = 44;
            this.tab232.SelectedIndexChanged += new System.EventHandler(this.tab232_SelectedIndexChanged);
            // 
            // cmNew
            // 
            this.cmNew.Font = new System.Drawing.Font("Calibri", 12F);
            this.cmNew.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmRead,
            this.toolStripSeparator9,
            this.importListToolStripMenuItem});
            this.cmNew.Name = "cmNew";
            this.cmNew.Size = new System.Drawing.Size(420, 58);
            // 
            // tmRead
            // 
            this.tmRead.Name = "tmRead";
            this.tmRead.Size = new System.Drawing.Size(419, 24);
            this.tmRead.Tag = "0";
            this.tmRead.Text = "Refresh(Clear memory data and reread from device )";
            this.tmRead.Click += new System.EventHandler(this.tmRead_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(416, 6);
            // 
            // importListToolStripMenuItem
            // 
            this.importListToolStripMenuItem.Name = "importListToolStripMenuItem";
            this.importListToolStripMenuItem.Size = new System.Drawing.Size(419, 24);
            this.importListToolStripMenuItem.Text = "Import List";
            // 
            // tabACsetting
            // 
            this.tabACsetting.BackColor = System.Drawing.Color.White;
            this.tabACsetting.Controls.Add(this.grpAC3);
            this.tabACsetting.Location = new System.Drawing.Point(4, 24);
            this.tabACsetting.Name = "tabACsetting";
            this.tabACsetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabACsetting.Size = new System.Drawing.Size(860, 586);
            this.tabACsetting.TabIndex = 7;
            this.tabACsetting.Text = "AC setting";
            // 
            // grpAC3
            // 
            this.grpAC3.Controls.Add(this.panel1);
            this.grpAC3.Controls.Add(this.panel39);
            this.grpAC3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAC3.Location = new System.Drawing.Point(3, 3);
            this.grpAC3.Name = "grpAC3";
            this.grpAC3.Size = new System.Drawing.Size(854, 580);
            this.grpAC3.TabIndex = 0;
            this.grpAC3.TabStop = false;
            this.grpAC3.Text = "AC information";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvAC);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(848, 523);
            this.panel1.TabIndex = 3;
            // 
            // dgvAC
            // 
            this.dgvAC.AllowUserToAddRows = false;
            this.dgvAC.AllowUserToDeleteRows = false;
            this.dgvAC.AllowUserToResizeRows = false;
            this.dgvAC.BackgroundColor = System.Drawing.Color.White;
            this.dgvAC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAC.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clAC1,
            this.clAC2,
            this.clAC3,
            this.clAC5,
            this.clAC6,
            this.clAC7,
            this.clAC8,
            this.clAC9});
            this.dgvAC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvAC.EnableHeadersVisualStyles = false;
            this.dgvAC.Location = new System.Drawing.Point(0, 0);
            this.dgvAC.Name = "dgvAC";
            this.dgvAC.RowHeadersVisible = false;
            this.dgvAC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAC.Size = new System.Drawing.Size(848, 523);
            this.dgvAC.TabIndex = 1;
            this.dgvAC.ColumnHeadersHeightChanged += new System.EventHandler(this.dgvAC_ColumnHeadersHeightChanged);
            this.dgvAC.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAC_CellClick);
            this.dgvAC.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAC_CellValueChanged);
            this.dgvAC.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvAC_CurrentCellDirtyStateChanged);
            this.dgvAC.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvAC_Scroll);
            // 
            // clAC1
            // 
            this.clAC1.FillWeight = 56.17978F;
            this.clAC1.HeaderText = "Index";
            this.clAC1.Name = "clAC1";
            this.clAC1.ReadOnly = true;
            this.clAC1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clAC1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clAC1.Width = 62;
            // 
            // clAC2
            // 
            this.clAC2.FillWeight = 111.41F;
            this.clAC2.HeaderText = "Remark";
            this.clAC2.MaxInputLength = 20;
            this.clAC2.Name = "clAC2";
            this.clAC2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clAC2.Width = 122;
            // 
            // clAC3
            // 
            this.clAC3.FillWeight = 100.5277F;
            this.clAC3.HeaderText = "AC NO.";
            this.clAC3.MaxInputLength = 3;
            this.clAC3.Name = "clAC3";
            this.clAC3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clAC3.Width = 111;
            // 
            // clAC5
            // 
            this.clAC5.HeaderText = "Valid ID count";
            this.clAC5.MaxInputLength = 2;
            this.clAC5.Name = "clAC5";
            this.clAC5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clAC5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clAC5.Width = 109;
            // 
            // clAC6
            // 
            this.clAC6.FillWeight = 100.3793F;
            this.clAC6.HeaderText = "ID 1";
            this.clAC6.MaxInputLength = 5;
            this.clAC6.Name = "clAC6";
            this.clAC6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clAC6.Width = 140;
            // 
            // clAC7
            // 
            this.clAC7.FillWeight = 100.5033F;
            this.clAC7.HeaderText = "ID 2";
            this.clAC7.MaxInputLength = 5;
            this.clAC7.Name = "clAC7";
            this.clAC7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clAC7.Width = 140;
            // 
            // clAC8
            // 
            this.clAC8.HeaderText = "ID 3";
            this.clAC8.MaxInputLength = 5;
            this.clAC8.Name = "clAC8";
            this.clAC8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clAC8.Width = 140;
            // 
            // clAC9
            // 
            this.clAC9.HeaderText = "ID 4";
            this.clAC9.MaxInputLength = 5;
            this.clAC9.Name = "clAC9";
            this.clAC9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clAC9.Width = 140;
            // 
            // panel39
            // 
            this.panel39.Controls.Add(this.lbCurCountValue);
            this.panel39.Controls.Add(this.lbCurZone);
            this.panel39.Controls.Add(this.btnReadAC);
            this.panel39.Controls.Add(this.txtCount);
            this.panel39.Controls.Add(this.lbCount);
            this.panel39.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel39.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel39.Location = new System.Drawing.Point(3, 20);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(848, 34);
            this.panel39.TabIndex = 2;
            // 
            // lbCurCountValue
            // 
            this.lbCurCountValue.AutoSize = true;
            this.lbCurCountValue.Location = new System.Drawing.Point(522, 8);
            this.lbCurCountValue.Name = "lbCurCountValue";
            this.lbCurCountValue.Size = new System.Drawing.Size(15, 17);
            this.lbCurCountValue.TabIndex = 4;
            this.lbCurCountValue.Text = "0";
            // 
            // lbCurZone
            // 
            this.lbCurZone.AutoSize = true;
            this.lbCurZone.Location = new System.Drawing.Point(414, 8);
            this.lbCurZone.Name = "lbCurZone";
            this.lbCurZone.Size = new System.Drawing.Size(90, 17);
            this.lbCurZone.TabIndex = 3;
            this.lbCurZone.Text = "Real AC count:";
            // 
            // btnReadAC
            // 
            this.btnReadAC.Location = new System.Drawing.Point(272, 5);
            this.btnReadAC.Name = "btnReadAC";
            this.btnReadAC.Size = new System.Drawing.Size(112, 25);
            this.btnReadAC.TabIndex = 2;
            this.btnReadAC.Text = "Read";
            this.btnReadAC.UseVisualStyleBackColor = true;
            this.btnReadAC.Click += new System.EventHandler(this.btnRef8_Click);
            // 
            // txtCount
            // 
            this.txtCount.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtCount.Location = new System.Drawing.Point(166, 5);
            this.txtCount.MaxLength = 2;
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(89, 24);
            this.txtCount.TabIndex = 1;
            this.txtCount.Text = "1";
            this.txtCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCount_KeyPress);
            this.txtCount.Leave += new System.EventHandler(this.txtCount_Leave);
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbCount.Location = new System.Drawing.Point(3, 8);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(157, 17);
            this.lbCount.TabIndex = 0;
            this.lbCount.Text = "Input read AC count(1-64):";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.pnlSetting);
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(860, 586);
            this.tabPage2.TabIndex = 8;
            this.tabPage2.Text = "AC setting";
            // 
            // pnlSetting
            // 
            this.pnlSetting.Controls.Add(this.dgvZhongHong);
            this.pnlSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSetting.Location = new System.Drawing.Point(3, 37);
            this.pnlSetting.Name = "pnlSetting";
            this.pnlSetting.Size = new System.Drawing.Size(854, 546);
            this.pnlSetting.TabIndex = 4;
            // 
            // dgvZhongHong
            // 
            this.dgvZhongHong.AllowUserToAddRows = false;
            this.dgvZhongHong.AllowUserToDeleteRows = false;
            this.dgvZhongHong.AllowUserToResizeRows = false;
            this.dgvZhongHong.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZhongHong.BackgroundColor = System.Drawing.Color.White;
            this.dgvZhongHong.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvZhongHong.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvZhongHong.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZhongHong.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn3});
            this.dgvZhongHong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvZhongHong.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvZhongHong.EnableHeadersVisualStyles = false;
            this.dgvZhongHong.Location = new System.Drawing.Point(0, 0);
            this.dgvZhongHong.Name = "dgvZhongHong";
            this.dgvZhongHong.RowHeadersVisible = false;
            this.dgvZhongHong.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZhongHong.Size = new System.Drawing.Size(854, 546);
            this.dgvZhongHong.TabIndex = 2;
            this.dgvZhongHong.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvZhongHong_CellValueChanged);
            this.dgvZhongHong.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvZhongHong_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 56.17978F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Index";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.FillWeight = 100.3793F;
            this.dataGridViewTextBoxColumn5.HeaderText = "ID";
            this.dataGridViewTextBoxColumn5.MaxInputLength = 5;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 100.5277F;
            this.dataGridViewTextBoxColumn3.HeaderText = "AC NO.";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 3;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbAcCountValue);
            this.panel4.Controls.Add(this.lbAcCount);
            this.panel4.Controls.Add(this.btnACCount);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(854, 34);
            this.panel4.TabIndex = 3;
            // 
            // lbAcCountValue
            // 
            this.lbAcCountValue.AutoSize = true;
            this.lbAcCountValue.Location = new System.Drawing.Point(121, 8);
            this.lbAcCountValue.Name = "lbAcCountValue";
            this.lbAcCountValue.Size = new System.Drawing.Size(15, 17);
            this.lbAcCountValue.TabIndex = 4;
            this.lbAcCountValue.Text = "0";
            // 
            // lbAcCount
            // 
            this.lbAcCount.AutoSize = true;
            this.lbAcCount.Location = new System.Drawing.Point(13, 8);
            this.lbAcCount.Name = "lbAcCount";
            this.lbAcCount.Size = new System.Drawing.Size(90, 17);
            this.lbAcCount.TabIndex = 3;
            this.lbAcCount.Text = "Real AC count:";
            // 
            // btnACCount
            // 
            this.btnACCount.Location = new System.Drawing.Point(209, 3);
            this.btnACCount.Name = "btnACCount";
            this.btnACCount.Size = new System.Drawing.Size(112, 25);
            this.btnACCount.TabIndex = 2;
            this.btnACCount.Text = "Read";
            this.btnACCount.UseVisualStyleBackColor = true;
            this.btnACCount.Click += new System.EventHandler(this.btnACCount_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlNet);
            this.pnlLeft.Controls.Add(this.panel2);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Font = new System.Drawing.Font("Calibri", 12F);
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(266, 614);
            this.pnlLeft.TabIndex = 0;
            // 
            // pnlNet
            // 
            this.pnlNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNet.Location = new System.Drawing.Point(0, 300);
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.Size = new System.Drawing.Size(266, 314);
            this.pnlNet.TabIndex = 105;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbCurTempValue);
            this.panel2.Controls.Add(this.lbCurTemp);
            this.panel2.Controls.Add(this.lbTempTypeValue);
            this.panel2.Controls.Add(this.lbTempType);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnRead);
            this.panel2.Controls.Add(this.cbMode);
            this.panel2.Controls.Add(this.lbT8);
            this.panel2.Controls.Add(this.cbSpeed);
            this.panel2.Controls.Add(this.lbT7);
            this.panel2.Controls.Add(this.lbHeatTempValue4);
            this.panel2.Controls.Add(this.lbHeatTempValue3);
            this.panel2.Controls.Add(this.lbHeatTempValue2);
            this.panel2.Controls.Add(this.lbHeatTempValue1);
            this.panel2.Controls.Add(this.sbHeatTemp4);
            this.panel2.Controls.Add(this.sbHeatTemp3);
            this.panel2.Controls.Add(this.sbHeatTemp2);
            this.panel2.Controls.Add(this.sbHeatTemp1);
            this.panel2.Controls.Add(this.lbT6);
            this.panel2.Controls.Add(this.lbT5);
            this.panel2.Controls.Add(this.lbT4);
            this.panel2.Controls.Add(this.lbT3);
            this.panel2.Controls.Add(this.cbPower);
            this.panel2.Controls.Add(this.lbT2);
            this.panel2.Controls.Add(this.cbACNO);
            this.panel2.Controls.Add(this.lbT1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(266, 300);
            this.panel2.TabIndex = 104;
            // 
            // lbCurTempValue
            // 
            this.lbCurTempValue.AutoSize = true;
            this.lbCurTempValue.Location = new System.Drawing.Point(169, 59);
            this.lbCurTempValue.Name = "lbCurTempValue";
            this.lbCurTempValue.Size = new System.Drawing.Size(25, 17);
            this.lbCurTempValue.TabIndex = 30;
            this.lbCurTempValue.Text = "0 C";
            // 
            // lbCurTemp
            // 
            this.lbCurTemp.AutoSize = true;
            this.lbCurTemp.Location = new System.Drawing.Point(5, 59);
            this.lbCurTemp.Name = "lbCurTemp";
            this.lbCurTemp.Size = new System.Drawing.Size(131, 17);
            this.lbCurTemp.TabIndex = 29;
            this.lbCurTemp.Text = "Current temperature:";
            // 
            // lbTempTypeValue
            // 
            this.lbTempTypeValue.AutoSize = true;
            this.lbTempTypeValue.Location = new System.Drawing.Point(169, 34);
            this.lbTempTypeValue.Name = "lbTempTypeValue";
            this.lbTempTypeValue.Size = new System.Drawing.Size(15, 17);
            this.lbTempTypeValue.TabIndex = 28;
            this.lbTempTypeValue.Text = "C";
            // 
            // lbTempType
            // 
            this.lbTempType.AutoSize = true;
            this.lbTempType.Location = new System.Drawing.Point(5, 34);
            this.lbTempType.Name = "lbTempType";
            this.lbTempType.Size = new System.Drawing.Size(114, 17);
            this.lbTempType.TabIndex = 27;
            this.lbTempType.Text = "Temperature type:";
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave.Location = new System.Drawing.Point(171, 269);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 29);
            this.btnSave.TabIndex = 26;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRead
            // 
            this.btnRead.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRead.Location = new System.Drawing.Point(96, 269);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(69, 29);
            this.btnRead.TabIndex = 25;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(74, 241);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(143, 23);
            this.cbMode.TabIndex = 24;
            // 
            // lbT8
            // 
            this.lbT8.AutoSize = true;
            this.lbT8.Location = new System.Drawing.Point(5, 244);
            this.lbT8.Name = "lbT8";
            this.lbT8.Size = new System.Drawing.Size(45, 17);
            this.lbT8.TabIndex = 23;
            this.lbT8.Text = "Mode:";
            // 
            // cbSpeed
            // 
            this.cbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpeed.FormattingEnabled = true;
            this.cbSpeed.Location = new System.Drawing.Point(74, 211);
            this.cbSpeed.Name = "cbSpeed";
            this.cbSpeed.Size = new System.Drawing.Size(143, 23);
            this.cbSpeed.TabIndex = 22;
            // 
            // lbT7
            // 
            this.lbT7.AutoSize = true;
            this.lbT7.Location = new System.Drawing.Point(5, 214);
            this.lbT7.Name = "lbT7";
            this.lbT7.Size = new System.Drawing.Size(68, 17);
            this.lbT7.TabIndex = 21;
            this.lbT7.Text = "Fan speed:";
            // 
            // lbHeatTempValue4
            // 
            this.lbHeatTempValue4.AutoSize = true;
            this.lbHeatTempValue4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTempValue4.Location = new System.Drawing.Point(226, 190);
            this.lbHeatTempValue4.Name = "lbHeatTempValue4";
            this.lbHeatTempValue4.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue4.TabIndex = 20;
            this.lbHeatTempValue4.Text = "20C";
            // 
            // lbHeatTempValue3
            // 
            this.lbHeatTempValue3.AutoSize = true;
            this.lbHeatTempValue3.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTempValue3.Location = new System.Drawing.Point(226, 163);
            this.lbHeatTempValue3.Name = "lbHeatTempValue3";
            this.lbHeatTempValue3.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue3.TabIndex = 19;
            this.lbHeatTempValue3.Text = "20C";
            // 
            // lbHeatTempValue2
            // 
            this.lbHeatTempValue2.AutoSize = true;
            this.lbHeatTempValue2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTempValue2.Location = new System.Drawing.Point(226, 138);
            this.lbHeatTempValue2.Name = "lbHeatTempValue2";
            this.lbHeatTempValue2.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue2.TabIndex = 18;
            this.lbHeatTempValue2.Text = "20C";
            // 
            // lbHeatTempValue1
            // 
            this.lbHeatTempValue1.AutoSize = true;
            this.lbHeatTempValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHeatTempValue1.Location = new System.Drawing.Point(226, 114);
            this.lbHeatTempValue1.Name = "lbHeatTempValue1";
            this.lbHeatTempValue1.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue1.TabIndex = 17;
            this.lbHeatTempValue1.Text = "20C";
            // 
            // sbHeatTemp4
            // 
            this.sbHeatTemp4.LargeChange = 1;
            this.sbHeatTemp4.Location = new System.Drawing.Point(73, 188);
            this.sbHeatTemp4.Name = "sbHeatTemp4";
            this.sbHeatTemp4.Size = new System.Drawing.Size(144, 17);
            this.sbHeatTemp4.TabIndex = 16;
            this.sbHeatTemp4.Tag = "4";
            this.sbHeatTemp4.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // sbHeatTemp3
            // 
            this.sbHeatTemp3.LargeChange = 1;
            this.sbHeatTemp3.Location = new System.Drawing.Point(73, 163);
            this.sbHeatTemp3.Name = "sbHeatTemp3";
            this.sbHeatTemp3.Size = new System.Drawing.Size(144, 17);
            this.sbHeatTemp3.TabIndex = 15;
            this.sbHeatTemp3.Tag = "3";
            this.sbHeatTemp3.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // sbHeatTemp2
            // 
            this.sbHeatTemp2.LargeChange = 1;
            this.sbHeatTemp2.Location = new System.Drawing.Point(74, 136);
            this.sbHeatTemp2.Name = "sbHeatTemp2";
            this.sbHeatTemp2.Size = new System.Drawing.Size(143, 17);
            this.sbHeatTemp2.TabIndex = 14;
            this.sbHeatTemp2.Tag = "2";
            this.sbHeatTemp2.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // sbHeatTemp1
            // 
            this.sbHeatTemp1.LargeChange = 1;
            this.sbHeatTemp1.Location = new System.Drawing.Point(73, 112);
            this.sbHeatTemp1.Name = "sbHeatTemp1";
            this.sbHeatTemp1.Size = new System.Drawing.Size(144, 17);
            this.sbHeatTemp1.TabIndex = 13;
            this.sbHeatTemp1.Tag = "1";
            this.sbHeatTemp1.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // lbT6
            // 
            this.lbT6.AutoSize = true;
            this.lbT6.Location = new System.Drawing.Point(5, 186);
            this.lbT6.Name = "lbT6";
            this.lbT6.Size = new System.Drawing.Size(32, 17);
            this.lbT6.TabIndex = 7;
            this.lbT6.Text = "Dry:";
            // 
            // lbT5
            // 
            this.lbT5.AutoSize = true;
            this.lbT5.Location = new System.Drawing.Point(5, 161);
            this.lbT5.Name = "lbT5";
            this.lbT5.Size = new System.Drawing.Size(39, 17);
            this.lbT5.TabIndex = 6;
            this.lbT5.Text = "Auto:";
            // 
            // lbT4
            // 
            this.lbT4.AutoSize = true;
            this.lbT4.Location = new System.Drawing.Point(5, 134);
            this.lbT4.Name = "lbT4";
            this.lbT4.Size = new System.Drawing.Size(57, 17);
            this.lbT4.TabIndex = 5;
            this.lbT4.Text = "Heating:";
            // 
            // lbT3
            // 
            this.lbT3.AutoSize = true;
            this.lbT3.Location = new System.Drawing.Point(5, 110);
            this.lbT3.Name = "lbT3";
            this.lbT3.Size = new System.Drawing.Size(53, 17);
            this.lbT3.TabIndex = 4;
            this.lbT3.Text = "Cooling:";
            // 
            // cbPower
            // 
            this.cbPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPower.FormattingEnabled = true;
            this.cbPower.Location = new System.Drawing.Point(96, 82);
            this.cbPower.Name = "cbPower";
            this.cbPower.Size = new System.Drawing.Size(121, 23);
            this.cbPower.TabIndex = 3;
            // 
            // lbT2
            // 
            this.lbT2.AutoSize = true;
            this.lbT2.Location = new System.Drawing.Point(5, 85);
            this.lbT2.Name = "lbT2";
            this.lbT2.Size = new System.Drawing.Size(66, 17);
            this.lbT2.TabIndex = 2;
            this.lbT2.Text = "AC Power:";
            // 
            // cbACNO
            // 
            this.cbACNO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbACNO.FormattingEnabled = true;
            this.cbACNO.Items.AddRange(new object[] {
            "1"});
            this.cbACNO.Location = new System.Drawing.Point(96, 5);
            this.cbACNO.Name = "cbACNO";
            this.cbACNO.Size = new System.Drawing.Size(121, 23);
            this.cbACNO.TabIndex = 1;
            // 
            // lbT1
            // 
            this.lbT1.AutoSize = true;
            this.lbT1.Location = new System.Drawing.Point(7, 8);
            this.lbT1.Name = "lbT1";
            this.lbT1.Size = new System.Drawing.Size(52, 17);
            this.lbT1.TabIndex = 0;
            this.lbT1.Text = "AC NO.:";
            // 
            // panel30
            // 
            this.panel30.Controls.Add(this.btnRef8);
            this.panel30.Controls.Add(this.btnSaveAndClose8);
            this.panel30.Controls.Add(this.btnSave8);
            this.panel30.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel30.Location = new System.Drawing.Point(0, 614);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(1134, 40);
            this.panel30.TabIndex = 1;
            // 
            // btnRef8
            // 
            this.btnRef8.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef8.Location = new System.Drawing.Point(322, 3);
            this.btnRef8.Name = "btnRef8";
            this.btnRef8.Size = new System.Drawing.Size(140, 32);
            this.btnRef8.TabIndex = 20;
            this.btnRef8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef8.UseVisualStyleBackColor = true;
            this.btnRef8.Click += new System.EventHandler(this.btnRef8_Click);
            // 
            // btnSaveAndClose8
            // 
            this.btnSaveAndClose8.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose8.Location = new System.Drawing.Point(693, 3);
            this.btnSaveAndClose8.Name = "btnSaveAndClose8";
            this.btnSaveAndClose8.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose8.TabIndex = 19;
            this.btnSaveAndClose8.Text = "Save && Close";
            this.btnSaveAndClose8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose8.UseVisualStyleBackColor = true;
            this.btnSaveAndClose8.Click += new System.EventHandler(this.btnSaveAndClose8_Click);
            // 
            // btnSave8
            // 
            this.btnSave8.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave8.Location = new System.Drawing.Point(515, 3);
            this.btnSave8.Name = "btnSave8";
            this.btnSave8.Size = new System.Drawing.Size(140, 32);
            this.btnSave8.TabIndex = 18;
            this.btnSave8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave8.UseVisualStyleBackColor = true;
            this.btnSave8.Click += new System.EventHandler(this.btnSave8_Click);
            // 
            // imgs
            // 
            this.imgs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgs.ImageStream")));
            this.imgs.TransparentColor = System.Drawing.Color.Transparent;
            this.imgs.Images.SetKeyName(0, "Relay on.bmp");
            this.imgs.Images.SetKeyName(1, "Light2.ICO");
            this.imgs.Images.SetKeyName(2, "NOSELECT.ico");
            this.imgs.Images.SetKeyName(3, "SELECT.ico");
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsl3,
            this.tsbar,
            this.tsbl4,
            this.tsbHint});
            this.statusStrip1.Location = new System.Drawing.Point(0, 654);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1134, 28);
            this.statusStrip1.TabIndex = 82;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(150, 23);
            this.tsl1.Text = "Current device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 23);
            this.tsl2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(83, 23);
            this.tsl3.Text = "                         ";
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
            this.tsbHint.Size = new System.Drawing.Size(128, 23);
            this.tsbHint.Text = "toolStripStatusLabel1";
            this.tsbHint.Visible = false;
            // 
            // OpenFile
            // 
            this.OpenFile.FileName = "openFileDialog1";
            this.OpenFile.Filter = "TXT FILE(*.txt)|*.txt\"";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tab232);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(266, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(868, 614);
            this.panel3.TabIndex = 83;
            // 
            // frmIRACC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1134, 682);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.panel30);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frmIRACC";
            this.Text = "frmRS232";
            this.Load += new System.EventHandler(this.frmRS232_Load);
            this.Shown += new System.EventHandler(this.frmRS232_Shown);
            this.tab232.ResumeLayout(false);
            this.cmNew.ResumeLayout(false);
            this.tabACsetting.ResumeLayout(false);
            this.grpAC3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAC)).EndInit();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.pnlSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZhongHong)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "FlashWindow")]

        public static extern bool FlashWindow(System.IntPtr hwnd, bool bInvert);


        private byte SubNetID;
        private byte DeviceID;
        private NetworkInForm networkinfo;
        private System.Windows.Forms.TabControl tab232;

        private System.Windows.Forms.ImageList imgs;

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;

        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.ToolStripStatusLabel tsbHint;
        private System.Windows.Forms.ContextMenuStrip cmNew;
        private System.Windows.Forms.ToolStripMenuItem tmRead;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.OpenFileDialog OpenFile;
        private System.Windows.Forms.TabPage tabACsetting;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Button btnRef8;
        private System.Windows.Forms.Button btnSaveAndClose8;
        private System.Windows.Forms.Button btnSave8;
        private System.Windows.Forms.GroupBox grpAC3;
        private System.Windows.Forms.DataGridView dgvAC;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.Panel panel39;
        private System.Windows.Forms.ToolStripMenuItem importListToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbCurTempValue;
        private System.Windows.Forms.Label lbCurTemp;
        private System.Windows.Forms.Label lbTempTypeValue;
        private System.Windows.Forms.Label lbTempType;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lbT8;
        private System.Windows.Forms.ComboBox cbSpeed;
        private System.Windows.Forms.Label lbT7;
        private System.Windows.Forms.Label lbHeatTempValue4;
        private System.Windows.Forms.Label lbHeatTempValue3;
        private System.Windows.Forms.Label lbHeatTempValue2;
        private System.Windows.Forms.Label lbHeatTempValue1;
        private System.Windows.Forms.HScrollBar sbHeatTemp4;
        private System.Windows.Forms.HScrollBar sbHeatTemp3;
        private System.Windows.Forms.HScrollBar sbHeatTemp2;
        private System.Windows.Forms.HScrollBar sbHeatTemp1;
        private System.Windows.Forms.Label lbT6;
        private System.Windows.Forms.Label lbT5;
        private System.Windows.Forms.Label lbT4;
        private System.Windows.Forms.Label lbT3;
        private System.Windows.Forms.ComboBox cbPower;
        private System.Windows.Forms.Label lbT2;
        private System.Windows.Forms.ComboBox cbACNO;
        private System.Windows.Forms.Label lbT1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnReadAC;
        private System.Windows.Forms.Label lbCurCountValue;
        private System.Windows.Forms.Label lbCurZone;
        private System.Windows.Forms.Panel pnlNet;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC5;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC6;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC7;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC8;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC9;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lbAcCountValue;
        private System.Windows.Forms.Label lbAcCount;
        private System.Windows.Forms.Button btnACCount;
        private System.Windows.Forms.Panel pnlSetting;
        private System.Windows.Forms.DataGridView dgvZhongHong;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;


    }
}
