namespace ZalteRo
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;
using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class FrmSH5106BG
    {
        // Note: do not modify the contents of this with the code editor.
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSH5106BG));
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            this.tab232 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.dgvRS = new System.Windows.Forms.DataGridView();
            this.clRS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRS3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clRS4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpConfig1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgv1Cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plFreshAirCount = new System.Windows.Forms.Panel();
            this.txtCount1 = new System.Windows.Forms.TextBox();
            this.btnTable1B2 = new System.Windows.Forms.Button();
            this.lbTable1L4 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grpTime1 = new System.Windows.Forms.GroupBox();
            this.numTable1L3 = new System.Windows.Forms.Label();
            this.btnTable1B1 = new System.Windows.Forms.Button();
            this.numTable1T1 = new System.Windows.Forms.NumericUpDown();
            this.lbTime1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.grpConfig2 = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dgv2cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnType = new System.Windows.Forms.Button();
            this.btnTarget = new System.Windows.Forms.Button();
            this.txtCount2 = new System.Windows.Forms.TextBox();
            this.btnTable2B2 = new System.Windows.Forms.Button();
            this.lbTable2L4 = new System.Windows.Forms.Label();
            this.pnlInterval2 = new System.Windows.Forms.Panel();
            this.grpTime2 = new System.Windows.Forms.GroupBox();
            this.lbTable2L2 = new System.Windows.Forms.Label();
            this.btnTable2B1 = new System.Windows.Forms.Button();
            this.numTable2T1 = new System.Windows.Forms.NumericUpDown();
            this.lbTime2 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.grpConfig3 = new System.Windows.Forms.GroupBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.dgv3 = new System.Windows.Forms.DataGridView();
            this.dgv3cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv3cl6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel12 = new System.Windows.Forms.Panel();
            this.txtCount3 = new System.Windows.Forms.TextBox();
            this.btnTable3B2 = new System.Windows.Forms.Button();
            this.lbTable3L4 = new System.Windows.Forms.Label();
            this.pnlInterval3 = new System.Windows.Forms.Panel();
            this.grpTime3 = new System.Windows.Forms.GroupBox();
            this.lbTable3L2 = new System.Windows.Forms.Label();
            this.btnTable3B1 = new System.Windows.Forms.Button();
            this.numTable3T1 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel14 = new System.Windows.Forms.Panel();
            this.grpConfig = new System.Windows.Forms.GroupBox();
            this.panel15 = new System.Windows.Forms.Panel();
            this.dgv4 = new System.Windows.Forms.DataGridView();
            this.dgv4cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv4cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel16 = new System.Windows.Forms.Panel();
            this.txtCount4 = new System.Windows.Forms.TextBox();
            this.btnTable4B2 = new System.Windows.Forms.Button();
            this.lbTable4L4 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.grpTime4 = new System.Windows.Forms.GroupBox();
            this.lbTable4L2 = new System.Windows.Forms.Label();
            this.btnTable4B1 = new System.Windows.Forms.Button();
            this.numTable4T1 = new System.Windows.Forms.NumericUpDown();
            this.lbTime4 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel18 = new System.Windows.Forms.Panel();
            this.grpConfig5 = new System.Windows.Forms.GroupBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.dgv5 = new System.Windows.Forms.DataGridView();
            this.dgv5cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv5cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel20 = new System.Windows.Forms.Panel();
            this.txtCount5 = new System.Windows.Forms.TextBox();
            this.btnTable5B2 = new System.Windows.Forms.Button();
            this.lbTable5L4 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.grpTime5 = new System.Windows.Forms.GroupBox();
            this.lbTable5L2 = new System.Windows.Forms.Label();
            this.btnTable5B1 = new System.Windows.Forms.Button();
            this.numTable5T1 = new System.Windows.Forms.NumericUpDown();
            this.lbTime5 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panel25 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel27 = new System.Windows.Forms.Panel();
            this.dgv6 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel26 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dgvRange = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel23 = new System.Windows.Forms.Panel();
            this.txtCount6 = new System.Windows.Forms.TextBox();
            this.btnTable6B2 = new System.Windows.Forms.Button();
            this.lbTable6L4 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.grpLogic = new System.Windows.Forms.GroupBox();
            this.btnLogic = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grpTime6 = new System.Windows.Forms.GroupBox();
            this.lbTable6L2 = new System.Windows.Forms.Label();
            this.btnTable6B1 = new System.Windows.Forms.Button();
            this.numTable6T1 = new System.Windows.Forms.NumericUpDown();
            this.lbTime6 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.panel13 = new System.Windows.Forms.Panel();
            this.pnlScene = new System.Windows.Forms.Panel();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cbScene = new System.Windows.Forms.ComboBox();
            this.lbScene = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlConfig = new System.Windows.Forms.Panel();
            this.panel31 = new System.Windows.Forms.Panel();
            this.dgvLegrand = new System.Windows.Forms.DataGridView();
            this.panel29 = new System.Windows.Forms.Panel();
            this.btnCount8 = new System.Windows.Forms.Button();
            this.txtCount8 = new System.Windows.Forms.TextBox();
            this.lbCount8 = new System.Windows.Forms.Label();
            this.pnlLEGRAND = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlBottom = new BottomPanel();
            this.btnRef = new System.Windows.Forms.Button();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tab232.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRS)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpConfig1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.plFreshAirCount.SuspendLayout();
            this.panel5.SuspendLayout();
            this.grpTime1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable1T1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.grpConfig2.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.panel8.SuspendLayout();
            this.pnlInterval2.SuspendLayout();
            this.grpTime2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable2T1)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.grpConfig3.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv3)).BeginInit();
            this.panel12.SuspendLayout();
            this.pnlInterval3.SuspendLayout();
            this.grpTime3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable3T1)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.panel14.SuspendLayout();
            this.grpConfig.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv4)).BeginInit();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.grpTime4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable4T1)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.panel18.SuspendLayout();
            this.grpConfig5.SuspendLayout();
            this.panel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv5)).BeginInit();
            this.panel20.SuspendLayout();
            this.panel21.SuspendLayout();
            this.grpTime5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable5T1)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.panel25.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv6)).BeginInit();
            this.panel26.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRange)).BeginInit();
            this.panel23.SuspendLayout();
            this.panel24.SuspendLayout();
            this.grpLogic.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grpTime6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable6T1)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.panel13.SuspendLayout();
            this.pnlScene.SuspendLayout();
            this.panel9.SuspendLayout();
            this.pnlConfig.SuspendLayout();
            this.panel31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLegrand)).BeginInit();
            this.panel29.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab232
            // 
            this.tab232.Controls.Add(this.tabPage1);
            this.tab232.Controls.Add(this.tabPage2);
            this.tab232.Controls.Add(this.tabPage3);
            this.tab232.Controls.Add(this.tabPage4);
            this.tab232.Controls.Add(this.tabPage5);
            this.tab232.Controls.Add(this.tabPage6);
            this.tab232.Controls.Add(this.tabPage7);
            this.tab232.Controls.Add(this.tabPage8);
            this.tab232.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab232.Location = new System.Drawing.Point(0, 0);
            this.tab232.Name = "tab232";
            this.tab232.SelectedIndex = 0;
            this.tab232.Size = new System.Drawing.Size(1004, 619);
            this.tab232.TabIndex = 45;
            this.tab232.SelectedIndexChanged += new System.EventHandler(this.tab232_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.grp1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(996, 591);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "Basic information";
            // 
            // grp1
            // 
            this.grp1.BackColor = System.Drawing.Color.White;
            this.grp1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grp1.Controls.Add(this.dgvRS);
            this.grp1.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp1.Font = new System.Drawing.Font("Calibri", 10F);
            this.grp1.Location = new System.Drawing.Point(0, 0);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(996, 313);
            this.grp1.TabIndex = 1;
            this.grp1.TabStop = false;
            this.grp1.Text = "RS232 serial port configuration";
            // 
            // dgvRS
            // 
            this.dgvRS.AllowUserToAddRows = false;
            this.dgvRS.AllowUserToDeleteRows = false;
            this.dgvRS.AllowUserToResizeRows = false;
            this.dgvRS.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRS.BackgroundColor = System.Drawing.Color.White;
            this.dgvRS.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clRS1,
            this.clRS2,
            this.clRS3,
            this.clRS4});
            this.dgvRS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRS.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRS.EnableHeadersVisualStyles = false;
            this.dgvRS.Location = new System.Drawing.Point(3, 20);
            this.dgvRS.Name = "dgvRS";
            this.dgvRS.RowHeadersVisible = false;
            this.dgvRS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRS.Size = new System.Drawing.Size(990, 290);
            this.dgvRS.TabIndex = 2;
            this.dgvRS.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRS_CellValueChanged);
            this.dgvRS.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvRS_CurrentCellDirtyStateChanged);
            // 
            // clRS1
            // 
            this.clRS1.FillWeight = 47.20231F;
            this.clRS1.HeaderText = "Index";
            this.clRS1.Name = "clRS1";
            this.clRS1.ReadOnly = true;
            this.clRS1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clRS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clRS2
            // 
            this.clRS2.FillWeight = 94.9674F;
            this.clRS2.HeaderText = "Remark";
            this.clRS2.MaxInputLength = 20;
            this.clRS2.Name = "clRS2";
            this.clRS2.ReadOnly = true;
            this.clRS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clRS3
            // 
            this.clRS3.FillWeight = 60F;
            this.clRS3.HeaderText = "Baut rate";
            this.clRS3.Name = "clRS3";
            this.clRS3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clRS4
            // 
            this.clRS4.FillWeight = 84.83349F;
            this.clRS4.HeaderText = "Stop Bit and Parity Bit";
            this.clRS4.Name = "clRS4";
            this.clRS4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(996, 591);
            this.tabPage2.TabIndex = 8;
            this.tabPage2.Text = "Broan fresh air";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpConfig1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(990, 529);
            this.panel1.TabIndex = 4;
            // 
            // grpConfig1
            // 
            this.grpConfig1.Controls.Add(this.panel3);
            this.grpConfig1.Controls.Add(this.plFreshAirCount);
            this.grpConfig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpConfig1.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpConfig1.Location = new System.Drawing.Point(0, 0);
            this.grpConfig1.Name = "grpConfig1";
            this.grpConfig1.Size = new System.Drawing.Size(990, 529);
            this.grpConfig1.TabIndex = 0;
            this.grpConfig1.TabStop = false;
            this.grpConfig1.Text = "Configuration";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgv1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 57);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(984, 469);
            this.panel3.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            this.dgv1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv1Cl1,
            this.dgv1Cl2,
            this.dgv1Cl3,
            this.dgv1Cl4,
            this.dgv1Cl5});
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(0, 0);
            this.dgv1.Name = "dgv1";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(984, 469);
            this.dgv1.TabIndex = 2;
            this.dgv1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
            this.dgv1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv1_CurrentCellDirtyStateChanged);
            // 
            // dgv1Cl1
            // 
            this.dgv1Cl1.FillWeight = 30.58104F;
            this.dgv1Cl1.HeaderText = "Index";
            this.dgv1Cl1.Name = "dgv1Cl1";
            this.dgv1Cl1.ReadOnly = true;
            this.dgv1Cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv1Cl2
            // 
            this.dgv1Cl2.FillWeight = 105.0762F;
            this.dgv1Cl2.HeaderText = "Remark";
            this.dgv1Cl2.MaxInputLength = 10;
            this.dgv1Cl2.Name = "dgv1Cl2";
            this.dgv1Cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv1Cl3
            // 
            this.dgv1Cl3.FillWeight = 164.3427F;
            this.dgv1Cl3.HeaderText = "Fresh air ID";
            this.dgv1Cl3.MaxInputLength = 3;
            this.dgv1Cl3.Name = "dgv1Cl3";
            this.dgv1Cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv1Cl4
            // 
            this.dgv1Cl4.HeaderText = "ID1";
            this.dgv1Cl4.Name = "dgv1Cl4";
            this.dgv1Cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgv1Cl4.Visible = false;
            // 
            // dgv1Cl5
            // 
            this.dgv1Cl5.HeaderText = "ID2";
            this.dgv1Cl5.MaxInputLength = 3;
            this.dgv1Cl5.Name = "dgv1Cl5";
            this.dgv1Cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgv1Cl5.Visible = false;
            // 
            // plFreshAirCount
            // 
            this.plFreshAirCount.Controls.Add(this.txtCount1);
            this.plFreshAirCount.Controls.Add(this.btnTable1B2);
            this.plFreshAirCount.Controls.Add(this.lbTable1L4);
            this.plFreshAirCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.plFreshAirCount.Location = new System.Drawing.Point(3, 20);
            this.plFreshAirCount.Name = "plFreshAirCount";
            this.plFreshAirCount.Size = new System.Drawing.Size(984, 37);
            this.plFreshAirCount.TabIndex = 2;
            this.plFreshAirCount.Visible = false;
            // 
            // txtCount1
            // 
            this.txtCount1.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtCount1.Location = new System.Drawing.Point(172, 6);
            this.txtCount1.Name = "txtCount1";
            this.txtCount1.Size = new System.Drawing.Size(145, 24);
            this.txtCount1.TabIndex = 105;
            this.txtCount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCount1_KeyPress);
            this.txtCount1.Leave += new System.EventHandler(this.txtCount1_Leave);
            // 
            // btnTable1B2
            // 
            this.btnTable1B2.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable1B2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnTable1B2.Location = new System.Drawing.Point(682, 5);
            this.btnTable1B2.Name = "btnTable1B2";
            this.btnTable1B2.Size = new System.Drawing.Size(36, 29);
            this.btnTable1B2.TabIndex = 106;
            this.btnTable1B2.UseVisualStyleBackColor = true;
            this.btnTable1B2.Click += new System.EventHandler(this.btnTable1B2_Click);
            // 
            // lbTable1L4
            // 
            this.lbTable1L4.AutoSize = true;
            this.lbTable1L4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable1L4.Location = new System.Drawing.Point(11, 9);
            this.lbTable1L4.Name = "lbTable1L4";
            this.lbTable1L4.Size = new System.Drawing.Size(71, 17);
            this.lbTable1L4.TabIndex = 104;
            this.lbTable1L4.Text = "Count(1-4):";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.grpTime1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(990, 56);
            this.panel5.TabIndex = 0;
            // 
            // grpTime1
            // 
            this.grpTime1.Controls.Add(this.numTable1L3);
            this.grpTime1.Controls.Add(this.btnTable1B1);
            this.grpTime1.Controls.Add(this.numTable1T1);
            this.grpTime1.Controls.Add(this.lbTime1);
            this.grpTime1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTime1.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTime1.Location = new System.Drawing.Point(0, 0);
            this.grpTime1.Name = "grpTime1";
            this.grpTime1.Size = new System.Drawing.Size(990, 56);
            this.grpTime1.TabIndex = 0;
            this.grpTime1.TabStop = false;
            this.grpTime1.Text = "Select interval";
            // 
            // numTable1L3
            // 
            this.numTable1L3.AutoSize = true;
            this.numTable1L3.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTable1L3.Location = new System.Drawing.Point(242, 26);
            this.numTable1L3.Name = "numTable1L3";
            this.numTable1L3.Size = new System.Drawing.Size(22, 17);
            this.numTable1L3.TabIndex = 103;
            this.numTable1L3.Text = "(S)";
            // 
            // btnTable1B1
            // 
            this.btnTable1B1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable1B1.Image = ((System.Drawing.Image)(resources.GetObject("btnTable1B1.Image")));
            this.btnTable1B1.Location = new System.Drawing.Point(685, 16);
            this.btnTable1B1.Name = "btnTable1B1";
            this.btnTable1B1.Size = new System.Drawing.Size(36, 29);
            this.btnTable1B1.TabIndex = 102;
            this.btnTable1B1.UseVisualStyleBackColor = true;
            this.btnTable1B1.Click += new System.EventHandler(this.btnTable1B1_Click);
            // 
            // numTable1T1
            // 
            this.numTable1T1.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTable1T1.Location = new System.Drawing.Point(175, 21);
            this.numTable1T1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numTable1T1.Name = "numTable1T1";
            this.numTable1T1.Size = new System.Drawing.Size(60, 24);
            this.numTable1T1.TabIndex = 1;
            this.numTable1T1.ValueChanged += new System.EventHandler(this.numTable1T1_ValueChanged);
            // 
            // lbTime1
            // 
            this.lbTime1.AutoSize = true;
            this.lbTime1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTime1.Location = new System.Drawing.Point(14, 23);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new System.Drawing.Size(85, 17);
            this.lbTime1.TabIndex = 0;
            this.lbTime1.Text = "Interval time:";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.panel6);
            this.tabPage3.Controls.Add(this.pnlInterval2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(996, 593);
            this.tabPage3.TabIndex = 9;
            this.tabPage3.Text = "McQuay air conditioner";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.grpConfig2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 59);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(990, 531);
            this.panel6.TabIndex = 4;
            // 
            // grpConfig2
            // 
            this.grpConfig2.Controls.Add(this.panel7);
            this.grpConfig2.Controls.Add(this.panel8);
            this.grpConfig2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpConfig2.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpConfig2.Location = new System.Drawing.Point(0, 0);
            this.grpConfig2.Name = "grpConfig2";
            this.grpConfig2.Size = new System.Drawing.Size(990, 531);
            this.grpConfig2.TabIndex = 0;
            this.grpConfig2.TabStop = false;
            this.grpConfig2.Text = "Configuration";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dgv2);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 57);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(984, 471);
            this.panel7.TabIndex = 1;
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.AllowUserToResizeRows = false;
            this.dgv2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv2.BackgroundColor = System.Drawing.Color.White;
            this.dgv2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv2cl1,
            this.dgv2cl2,
            this.dgv2cl3,
            this.dgv2cl4,
            this.dgv2cl5});
            this.dgv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.Location = new System.Drawing.Point(0, 0);
            this.dgv2.Name = "dgv2";
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(984, 471);
            this.dgv2.TabIndex = 1;
            this.dgv2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellValueChanged);
            this.dgv2.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv2_CurrentCellDirtyStateChanged);
            // 
            // dgv2cl1
            // 
            this.dgv2cl1.FillWeight = 56.17978F;
            this.dgv2cl1.HeaderText = "Index";
            this.dgv2cl1.Name = "dgv2cl1";
            this.dgv2cl1.ReadOnly = true;
            this.dgv2cl1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv2cl2
            // 
            this.dgv2cl2.FillWeight = 111.41F;
            this.dgv2cl2.HeaderText = "Remark";
            this.dgv2cl2.MaxInputLength = 10;
            this.dgv2cl2.Name = "dgv2cl2";
            this.dgv2cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv2cl3
            // 
            this.dgv2cl3.FillWeight = 100.5277F;
            this.dgv2cl3.HeaderText = "AC No.";
            this.dgv2cl3.MaxInputLength = 3;
            this.dgv2cl3.Name = "dgv2cl3";
            this.dgv2cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv2cl4
            // 
            this.dgv2cl4.FillWeight = 100.3793F;
            this.dgv2cl4.HeaderText = "Outdoor no.";
            this.dgv2cl4.MaxInputLength = 3;
            this.dgv2cl4.Name = "dgv2cl4";
            this.dgv2cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv2cl5
            // 
            this.dgv2cl5.FillWeight = 100.5033F;
            this.dgv2cl5.HeaderText = "Indoor no.";
            this.dgv2cl5.MaxInputLength = 3;
            this.dgv2cl5.Name = "dgv2cl5";
            this.dgv2cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btnType);
            this.panel8.Controls.Add(this.btnTarget);
            this.panel8.Controls.Add(this.txtCount2);
            this.panel8.Controls.Add(this.btnTable2B2);
            this.panel8.Controls.Add(this.lbTable2L4);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Font = new System.Drawing.Font("Calibri", 12F);
            this.panel8.Location = new System.Drawing.Point(3, 20);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(984, 37);
            this.panel8.TabIndex = 0;
            // 
            // btnType
            // 
            this.btnType.Location = new System.Drawing.Point(724, 3);
            this.btnType.Name = "btnType";
            this.btnType.Size = new System.Drawing.Size(120, 28);
            this.btnType.TabIndex = 105;
            this.btnType.Text = "Button mode";
            this.btnType.UseVisualStyleBackColor = true;
            this.btnType.Click += new System.EventHandler(this.btnType_Click);
            // 
            // btnTarget
            // 
            this.btnTarget.Location = new System.Drawing.Point(861, 3);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(120, 28);
            this.btnTarget.TabIndex = 104;
            this.btnTarget.Text = "Targets setting";
            this.btnTarget.UseVisualStyleBackColor = true;
            this.btnTarget.Click += new System.EventHandler(this.btnTarget_Click);
            // 
            // txtCount2
            // 
            this.txtCount2.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtCount2.Location = new System.Drawing.Point(172, 7);
            this.txtCount2.Name = "txtCount2";
            this.txtCount2.Size = new System.Drawing.Size(145, 24);
            this.txtCount2.TabIndex = 1;
            this.txtCount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCount2_KeyPress);
            this.txtCount2.Leave += new System.EventHandler(this.txtCount2_Leave);
            // 
            // btnTable2B2
            // 
            this.btnTable2B2.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable2B2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnTable2B2.Location = new System.Drawing.Point(682, 3);
            this.btnTable2B2.Name = "btnTable2B2";
            this.btnTable2B2.Size = new System.Drawing.Size(36, 29);
            this.btnTable2B2.TabIndex = 103;
            this.btnTable2B2.UseVisualStyleBackColor = true;
            this.btnTable2B2.Click += new System.EventHandler(this.btnTable2B2_Click);
            // 
            // lbTable2L4
            // 
            this.lbTable2L4.AutoSize = true;
            this.lbTable2L4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable2L4.Location = new System.Drawing.Point(15, 10);
            this.lbTable2L4.Name = "lbTable2L4";
            this.lbTable2L4.Size = new System.Drawing.Size(78, 17);
            this.lbTable2L4.TabIndex = 0;
            this.lbTable2L4.Text = "Count(1-32):";
            // 
            // pnlInterval2
            // 
            this.pnlInterval2.Controls.Add(this.grpTime2);
            this.pnlInterval2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInterval2.Location = new System.Drawing.Point(3, 3);
            this.pnlInterval2.Name = "pnlInterval2";
            this.pnlInterval2.Size = new System.Drawing.Size(990, 56);
            this.pnlInterval2.TabIndex = 0;
            // 
            // grpTime2
            // 
            this.grpTime2.Controls.Add(this.lbTable2L2);
            this.grpTime2.Controls.Add(this.btnTable2B1);
            this.grpTime2.Controls.Add(this.numTable2T1);
            this.grpTime2.Controls.Add(this.lbTime2);
            this.grpTime2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTime2.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTime2.Location = new System.Drawing.Point(0, 0);
            this.grpTime2.Name = "grpTime2";
            this.grpTime2.Size = new System.Drawing.Size(990, 56);
            this.grpTime2.TabIndex = 0;
            this.grpTime2.TabStop = false;
            this.grpTime2.Text = "Select interval";
            // 
            // lbTable2L2
            // 
            this.lbTable2L2.AutoSize = true;
            this.lbTable2L2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable2L2.Location = new System.Drawing.Point(243, 26);
            this.lbTable2L2.Name = "lbTable2L2";
            this.lbTable2L2.Size = new System.Drawing.Size(22, 17);
            this.lbTable2L2.TabIndex = 104;
            this.lbTable2L2.Text = "(S)";
            // 
            // btnTable2B1
            // 
            this.btnTable2B1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable2B1.Image = ((System.Drawing.Image)(resources.GetObject("btnTable2B1.Image")));
            this.btnTable2B1.Location = new System.Drawing.Point(685, 16);
            this.btnTable2B1.Name = "btnTable2B1";
            this.btnTable2B1.Size = new System.Drawing.Size(36, 29);
            this.btnTable2B1.TabIndex = 102;
            this.btnTable2B1.UseVisualStyleBackColor = true;
            this.btnTable2B1.Click += new System.EventHandler(this.btnTable2B1_Click);
            // 
            // numTable2T1
            // 
            this.numTable2T1.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTable2T1.Location = new System.Drawing.Point(175, 21);
            this.numTable2T1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numTable2T1.Name = "numTable2T1";
            this.numTable2T1.Size = new System.Drawing.Size(60, 24);
            this.numTable2T1.TabIndex = 1;
            this.numTable2T1.ValueChanged += new System.EventHandler(this.numTable2T1_ValueChanged);
            // 
            // lbTime2
            // 
            this.lbTime2.AutoSize = true;
            this.lbTime2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTime2.Location = new System.Drawing.Point(14, 23);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Size = new System.Drawing.Size(85, 17);
            this.lbTime2.TabIndex = 0;
            this.lbTime2.Text = "Interval time:";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.panel10);
            this.tabPage4.Controls.Add(this.pnlInterval3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(996, 593);
            this.tabPage4.TabIndex = 10;
            this.tabPage4.Text = "DOOYA electric curtain";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.grpConfig3);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(3, 59);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(990, 531);
            this.panel10.TabIndex = 4;
            // 
            // grpConfig3
            // 
            this.grpConfig3.Controls.Add(this.panel11);
            this.grpConfig3.Controls.Add(this.panel12);
            this.grpConfig3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpConfig3.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpConfig3.Location = new System.Drawing.Point(0, 0);
            this.grpConfig3.Name = "grpConfig3";
            this.grpConfig3.Size = new System.Drawing.Size(990, 531);
            this.grpConfig3.TabIndex = 0;
            this.grpConfig3.TabStop = false;
            this.grpConfig3.Text = "Configuration";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.dgv3);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 57);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(984, 471);
            this.panel11.TabIndex = 1;
            // 
            // dgv3
            // 
            this.dgv3.AllowUserToAddRows = false;
            this.dgv3.AllowUserToDeleteRows = false;
            this.dgv3.AllowUserToResizeRows = false;
            this.dgv3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv3.BackgroundColor = System.Drawing.Color.White;
            this.dgv3.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv3cl1,
            this.dgv3cl2,
            this.dgv3cl3,
            this.dgv3cl4,
            this.dgv3cl5,
            this.dgv3cl6});
            this.dgv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv3.EnableHeadersVisualStyles = false;
            this.dgv3.Location = new System.Drawing.Point(0, 0);
            this.dgv3.Name = "dgv3";
            this.dgv3.RowHeadersVisible = false;
            this.dgv3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv3.Size = new System.Drawing.Size(984, 471);
            this.dgv3.TabIndex = 1;
            this.dgv3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv3_CellContentClick);
            this.dgv3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Dgv3_CellValueChanged);
            this.dgv3.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv3_CurrentCellDirtyStateChanged);
            // 
            // dgv3cl1
            // 
            this.dgv3cl1.FillWeight = 56.17978F;
            this.dgv3cl1.HeaderText = "Index";
            this.dgv3cl1.Name = "dgv3cl1";
            this.dgv3cl1.ReadOnly = true;
            this.dgv3cl1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv3cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv3cl2
            // 
            this.dgv3cl2.FillWeight = 111.41F;
            this.dgv3cl2.HeaderText = "Remark";
            this.dgv3cl2.MaxInputLength = 10;
            this.dgv3cl2.Name = "dgv3cl2";
            this.dgv3cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv3cl3
            // 
            this.dgv3cl3.FillWeight = 100.5277F;
            this.dgv3cl3.HeaderText = "Curtain no.";
            this.dgv3cl3.MaxInputLength = 3;
            this.dgv3cl3.Name = "dgv3cl3";
            this.dgv3cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv3cl4
            // 
            this.dgv3cl4.FillWeight = 100.3793F;
            this.dgv3cl4.HeaderText = "Curtain high address";
            this.dgv3cl4.MaxInputLength = 3;
            this.dgv3cl4.Name = "dgv3cl4";
            this.dgv3cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv3cl5
            // 
            this.dgv3cl5.FillWeight = 100.5033F;
            this.dgv3cl5.HeaderText = "Curtain low address";
            this.dgv3cl5.MaxInputLength = 3;
            this.dgv3cl5.Name = "dgv3cl5";
            this.dgv3cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv3cl6
            // 
            this.dgv3cl6.HeaderText = "Moter direction";
            this.dgv3cl6.Name = "dgv3cl6";
            this.dgv3cl6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.txtCount3);
            this.panel12.Controls.Add(this.btnTable3B2);
            this.panel12.Controls.Add(this.lbTable3L4);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Font = new System.Drawing.Font("Calibri", 12F);
            this.panel12.Location = new System.Drawing.Point(3, 20);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(984, 37);
            this.panel12.TabIndex = 0;
            // 
            // txtCount3
            // 
            this.txtCount3.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtCount3.Location = new System.Drawing.Point(172, 7);
            this.txtCount3.Name = "txtCount3";
            this.txtCount3.Size = new System.Drawing.Size(145, 24);
            this.txtCount3.TabIndex = 1;
            this.txtCount3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCount2_KeyPress);
            this.txtCount3.Leave += new System.EventHandler(this.txtCount3_Leave);
            // 
            // btnTable3B2
            // 
            this.btnTable3B2.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable3B2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnTable3B2.Location = new System.Drawing.Point(682, 3);
            this.btnTable3B2.Name = "btnTable3B2";
            this.btnTable3B2.Size = new System.Drawing.Size(36, 29);
            this.btnTable3B2.TabIndex = 103;
            this.btnTable3B2.UseVisualStyleBackColor = true;
            this.btnTable3B2.Click += new System.EventHandler(this.btnTable3B2_Click);
            // 
            // lbTable3L4
            // 
            this.lbTable3L4.AutoSize = true;
            this.lbTable3L4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable3L4.Location = new System.Drawing.Point(15, 10);
            this.lbTable3L4.Name = "lbTable3L4";
            this.lbTable3L4.Size = new System.Drawing.Size(78, 17);
            this.lbTable3L4.TabIndex = 0;
            this.lbTable3L4.Text = "Count(1-16):";
            // 
            // pnlInterval3
            // 
            this.pnlInterval3.Controls.Add(this.grpTime3);
            this.pnlInterval3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInterval3.Location = new System.Drawing.Point(3, 3);
            this.pnlInterval3.Name = "pnlInterval3";
            this.pnlInterval3.Size = new System.Drawing.Size(990, 56);
            this.pnlInterval3.TabIndex = 0;
            // 
            // grpTime3
            // 
            this.grpTime3.Controls.Add(this.lbTable3L2);
            this.grpTime3.Controls.Add(this.btnTable3B1);
            this.grpTime3.Controls.Add(this.numTable3T1);
            this.grpTime3.Controls.Add(this.label15);
            this.grpTime3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTime3.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTime3.Location = new System.Drawing.Point(0, 0);
            this.grpTime3.Name = "grpTime3";
            this.grpTime3.Size = new System.Drawing.Size(990, 56);
            this.grpTime3.TabIndex = 0;
            this.grpTime3.TabStop = false;
            this.grpTime3.Text = "Select interval";
            // 
            // lbTable3L2
            // 
            this.lbTable3L2.AutoSize = true;
            this.lbTable3L2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable3L2.Location = new System.Drawing.Point(246, 23);
            this.lbTable3L2.Name = "lbTable3L2";
            this.lbTable3L2.Size = new System.Drawing.Size(22, 17);
            this.lbTable3L2.TabIndex = 104;
            this.lbTable3L2.Text = "(S)";
            // 
            // btnTable3B1
            // 
            this.btnTable3B1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable3B1.Image = ((System.Drawing.Image)(resources.GetObject("btnTable3B1.Image")));
            this.btnTable3B1.Location = new System.Drawing.Point(685, 16);
            this.btnTable3B1.Name = "btnTable3B1";
            this.btnTable3B1.Size = new System.Drawing.Size(36, 29);
            this.btnTable3B1.TabIndex = 102;
            this.btnTable3B1.UseVisualStyleBackColor = true;
            this.btnTable3B1.Click += new System.EventHandler(this.btnTable3B1_Click);
            // 
            // numTable3T1
            // 
            this.numTable3T1.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTable3T1.Location = new System.Drawing.Point(175, 21);
            this.numTable3T1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numTable3T1.Name = "numTable3T1";
            this.numTable3T1.Size = new System.Drawing.Size(60, 24);
            this.numTable3T1.TabIndex = 1;
            this.numTable3T1.ValueChanged += new System.EventHandler(this.numTable3T1_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Calibri", 10F);
            this.label15.Location = new System.Drawing.Point(14, 23);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "Interval time:";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.panel14);
            this.tabPage5.Controls.Add(this.panel17);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(996, 593);
            this.tabPage5.TabIndex = 11;
            this.tabPage5.Text = "KAADAS smart locks";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.grpConfig);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(3, 59);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(990, 531);
            this.panel14.TabIndex = 4;
            // 
            // grpConfig
            // 
            this.grpConfig.Controls.Add(this.panel15);
            this.grpConfig.Controls.Add(this.panel16);
            this.grpConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpConfig.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpConfig.Location = new System.Drawing.Point(0, 0);
            this.grpConfig.Name = "grpConfig";
            this.grpConfig.Size = new System.Drawing.Size(990, 531);
            this.grpConfig.TabIndex = 0;
            this.grpConfig.TabStop = false;
            this.grpConfig.Text = "Configuration";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.dgv4);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(3, 57);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(984, 471);
            this.panel15.TabIndex = 1;
            // 
            // dgv4
            // 
            this.dgv4.AllowUserToAddRows = false;
            this.dgv4.AllowUserToDeleteRows = false;
            this.dgv4.AllowUserToResizeRows = false;
            this.dgv4.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv4.BackgroundColor = System.Drawing.Color.White;
            this.dgv4.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv4cl1,
            this.dgv4cl2,
            this.dgv4cl3,
            this.dgv4cl4,
            this.dgv4cl5,
            this.dgv4cl6});
            this.dgv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv4.EnableHeadersVisualStyles = false;
            this.dgv4.Location = new System.Drawing.Point(0, 0);
            this.dgv4.Name = "dgv4";
            this.dgv4.RowHeadersVisible = false;
            this.dgv4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv4.Size = new System.Drawing.Size(984, 471);
            this.dgv4.TabIndex = 1;
            this.dgv4.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv4_CellValueChanged);
            this.dgv4.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv4_CurrentCellDirtyStateChanged);
            // 
            // dgv4cl1
            // 
            this.dgv4cl1.FillWeight = 56.17978F;
            this.dgv4cl1.HeaderText = "Index";
            this.dgv4cl1.Name = "dgv4cl1";
            this.dgv4cl1.ReadOnly = true;
            this.dgv4cl1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv4cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv4cl2
            // 
            this.dgv4cl2.FillWeight = 111.41F;
            this.dgv4cl2.HeaderText = "Remark";
            this.dgv4cl2.MaxInputLength = 10;
            this.dgv4cl2.Name = "dgv4cl2";
            this.dgv4cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv4cl3
            // 
            this.dgv4cl3.FillWeight = 100.5277F;
            this.dgv4cl3.HeaderText = "UV switch(50-100)";
            this.dgv4cl3.MaxInputLength = 3;
            this.dgv4cl3.Name = "dgv4cl3";
            this.dgv4cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv4cl4
            // 
            this.dgv4cl4.FillWeight = 100.3793F;
            this.dgv4cl4.HeaderText = "Zigbee address1";
            this.dgv4cl4.MaxInputLength = 3;
            this.dgv4cl4.Name = "dgv4cl4";
            this.dgv4cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv4cl5
            // 
            this.dgv4cl5.FillWeight = 100.5033F;
            this.dgv4cl5.HeaderText = "Zigbee address2";
            this.dgv4cl5.MaxInputLength = 3;
            this.dgv4cl5.Name = "dgv4cl5";
            this.dgv4cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv4cl6
            // 
            this.dgv4cl6.HeaderText = "ID3";
            this.dgv4cl6.MaxInputLength = 3;
            this.dgv4cl6.Name = "dgv4cl6";
            this.dgv4cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgv4cl6.Visible = false;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.txtCount4);
            this.panel16.Controls.Add(this.btnTable4B2);
            this.panel16.Controls.Add(this.lbTable4L4);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Font = new System.Drawing.Font("Calibri", 12F);
            this.panel16.Location = new System.Drawing.Point(3, 20);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(984, 37);
            this.panel16.TabIndex = 0;
            // 
            // txtCount4
            // 
            this.txtCount4.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtCount4.Location = new System.Drawing.Point(172, 7);
            this.txtCount4.Name = "txtCount4";
            this.txtCount4.Size = new System.Drawing.Size(145, 24);
            this.txtCount4.TabIndex = 1;
            this.txtCount4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCount2_KeyPress);
            this.txtCount4.Leave += new System.EventHandler(this.txtCount4_Leave);
            // 
            // btnTable4B2
            // 
            this.btnTable4B2.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable4B2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnTable4B2.Location = new System.Drawing.Point(682, 3);
            this.btnTable4B2.Name = "btnTable4B2";
            this.btnTable4B2.Size = new System.Drawing.Size(36, 29);
            this.btnTable4B2.TabIndex = 103;
            this.btnTable4B2.UseVisualStyleBackColor = true;
            this.btnTable4B2.Click += new System.EventHandler(this.btnTable4B2_Click);
            // 
            // lbTable4L4
            // 
            this.lbTable4L4.AutoSize = true;
            this.lbTable4L4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable4L4.Location = new System.Drawing.Point(15, 10);
            this.lbTable4L4.Name = "lbTable4L4";
            this.lbTable4L4.Size = new System.Drawing.Size(78, 17);
            this.lbTable4L4.TabIndex = 0;
            this.lbTable4L4.Text = "Count(1-32):";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.grpTime4);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(3, 3);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(990, 56);
            this.panel17.TabIndex = 0;
            // 
            // grpTime4
            // 
            this.grpTime4.Controls.Add(this.lbTable4L2);
            this.grpTime4.Controls.Add(this.btnTable4B1);
            this.grpTime4.Controls.Add(this.numTable4T1);
            this.grpTime4.Controls.Add(this.lbTime4);
            this.grpTime4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTime4.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTime4.Location = new System.Drawing.Point(0, 0);
            this.grpTime4.Name = "grpTime4";
            this.grpTime4.Size = new System.Drawing.Size(990, 56);
            this.grpTime4.TabIndex = 0;
            this.grpTime4.TabStop = false;
            this.grpTime4.Text = "Select interval";
            // 
            // lbTable4L2
            // 
            this.lbTable4L2.AutoSize = true;
            this.lbTable4L2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable4L2.Location = new System.Drawing.Point(245, 26);
            this.lbTable4L2.Name = "lbTable4L2";
            this.lbTable4L2.Size = new System.Drawing.Size(22, 17);
            this.lbTable4L2.TabIndex = 104;
            this.lbTable4L2.Text = "(S)";
            // 
            // btnTable4B1
            // 
            this.btnTable4B1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable4B1.Image = ((System.Drawing.Image)(resources.GetObject("btnTable4B1.Image")));
            this.btnTable4B1.Location = new System.Drawing.Point(685, 16);
            this.btnTable4B1.Name = "btnTable4B1";
            this.btnTable4B1.Size = new System.Drawing.Size(36, 29);
            this.btnTable4B1.TabIndex = 102;
            this.btnTable4B1.UseVisualStyleBackColor = true;
            this.btnTable4B1.Click += new System.EventHandler(this.btnTable4B1_Click);
            // 
            // numTable4T1
            // 
            this.numTable4T1.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTable4T1.Location = new System.Drawing.Point(175, 21);
            this.numTable4T1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numTable4T1.Name = "numTable4T1";
            this.numTable4T1.Size = new System.Drawing.Size(60, 24);
            this.numTable4T1.TabIndex = 1;
            this.numTable4T1.ValueChanged += new System.EventHandler(this.numTable4T1_ValueChanged);
            // 
            // lbTime4
            // 
            this.lbTime4.AutoSize = true;
            this.lbTime4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTime4.Location = new System.Drawing.Point(14, 23);
            this.lbTime4.Name = "lbTime4";
            this.lbTime4.Size = new System.Drawing.Size(85, 17);
            this.lbTime4.TabIndex = 0;
            this.lbTime4.Text = "Interval time:";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.panel18);
            this.tabPage6.Controls.Add(this.panel21);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(996, 593);
            this.tabPage6.TabIndex = 12;
            this.tabPage6.Text = "HOPE music";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.grpConfig5);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Location = new System.Drawing.Point(3, 59);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(990, 531);
            this.panel18.TabIndex = 4;
            // 
            // grpConfig5
            // 
            this.grpConfig5.Controls.Add(this.panel19);
            this.grpConfig5.Controls.Add(this.panel20);
            this.grpConfig5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpConfig5.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpConfig5.Location = new System.Drawing.Point(0, 0);
            this.grpConfig5.Name = "grpConfig5";
            this.grpConfig5.Size = new System.Drawing.Size(990, 531);
            this.grpConfig5.TabIndex = 0;
            this.grpConfig5.TabStop = false;
            this.grpConfig5.Text = "Configuration";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.dgv5);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel19.Location = new System.Drawing.Point(3, 57);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(984, 471);
            this.panel19.TabIndex = 1;
            // 
            // dgv5
            // 
            this.dgv5.AllowUserToAddRows = false;
            this.dgv5.AllowUserToDeleteRows = false;
            this.dgv5.AllowUserToResizeRows = false;
            this.dgv5.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv5.BackgroundColor = System.Drawing.Color.White;
            this.dgv5.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv5.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgv5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv5cl1,
            this.dgv5cl2,
            this.dgv5cl3,
            this.dgv5cl6,
            this.dgv5cl4,
            this.dgv5cl5});
            this.dgv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv5.EnableHeadersVisualStyles = false;
            this.dgv5.Location = new System.Drawing.Point(0, 0);
            this.dgv5.Name = "dgv5";
            this.dgv5.RowHeadersVisible = false;
            this.dgv5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv5.Size = new System.Drawing.Size(984, 471);
            this.dgv5.TabIndex = 1;
            this.dgv5.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv5_CellValueChanged);
            this.dgv5.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgv5_CurrentCellDirtyStateChanged);
            // 
            // dgv5cl1
            // 
            this.dgv5cl1.FillWeight = 56.17978F;
            this.dgv5cl1.HeaderText = "Index";
            this.dgv5cl1.Name = "dgv5cl1";
            this.dgv5cl1.ReadOnly = true;
            this.dgv5cl1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv5cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv5cl2
            // 
            this.dgv5cl2.FillWeight = 111.41F;
            this.dgv5cl2.HeaderText = "Remark";
            this.dgv5cl2.MaxInputLength = 10;
            this.dgv5cl2.Name = "dgv5cl2";
            this.dgv5cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv5cl3
            // 
            this.dgv5cl3.FillWeight = 100.5277F;
            this.dgv5cl3.HeaderText = "Subnet ID";
            this.dgv5cl3.MaxInputLength = 3;
            this.dgv5cl3.Name = "dgv5cl3";
            this.dgv5cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv5cl6
            // 
            this.dgv5cl6.HeaderText = "Device ID";
            this.dgv5cl6.MaxInputLength = 3;
            this.dgv5cl6.Name = "dgv5cl6";
            this.dgv5cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv5cl4
            // 
            this.dgv5cl4.FillWeight = 100.3793F;
            this.dgv5cl4.HeaderText = "destination music address";
            this.dgv5cl4.MaxInputLength = 3;
            this.dgv5cl4.Name = "dgv5cl4";
            this.dgv5cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv5cl5
            // 
            this.dgv5cl5.FillWeight = 100.5033F;
            this.dgv5cl5.HeaderText = "destination music channel";
            this.dgv5cl5.MaxInputLength = 3;
            this.dgv5cl5.Name = "dgv5cl5";
            this.dgv5cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.txtCount5);
            this.panel20.Controls.Add(this.btnTable5B2);
            this.panel20.Controls.Add(this.lbTable5L4);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel20.Font = new System.Drawing.Font("Calibri", 12F);
            this.panel20.Location = new System.Drawing.Point(3, 20);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(984, 37);
            this.panel20.TabIndex = 0;
            // 
            // txtCount5
            // 
            this.txtCount5.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtCount5.Location = new System.Drawing.Point(172, 7);
            this.txtCount5.Name = "txtCount5";
            this.txtCount5.Size = new System.Drawing.Size(145, 24);
            this.txtCount5.TabIndex = 1;
            this.txtCount5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCount2_KeyPress);
            this.txtCount5.Leave += new System.EventHandler(this.txtCount5_Leave);
            // 
            // btnTable5B2
            // 
            this.btnTable5B2.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable5B2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnTable5B2.Location = new System.Drawing.Point(682, 3);
            this.btnTable5B2.Name = "btnTable5B2";
            this.btnTable5B2.Size = new System.Drawing.Size(36, 29);
            this.btnTable5B2.TabIndex = 103;
            this.btnTable5B2.UseVisualStyleBackColor = true;
            this.btnTable5B2.Click += new System.EventHandler(this.btnTable5B2_Click);
            // 
            // lbTable5L4
            // 
            this.lbTable5L4.AutoSize = true;
            this.lbTable5L4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable5L4.Location = new System.Drawing.Point(15, 10);
            this.lbTable5L4.Name = "lbTable5L4";
            this.lbTable5L4.Size = new System.Drawing.Size(78, 17);
            this.lbTable5L4.TabIndex = 0;
            this.lbTable5L4.Text = "Count(1-32):";
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.grpTime5);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel21.Location = new System.Drawing.Point(3, 3);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(990, 56);
            this.panel21.TabIndex = 0;
            // 
            // grpTime5
            // 
            this.grpTime5.Controls.Add(this.lbTable5L2);
            this.grpTime5.Controls.Add(this.btnTable5B1);
            this.grpTime5.Controls.Add(this.numTable5T1);
            this.grpTime5.Controls.Add(this.lbTime5);
            this.grpTime5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTime5.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTime5.Location = new System.Drawing.Point(0, 0);
            this.grpTime5.Name = "grpTime5";
            this.grpTime5.Size = new System.Drawing.Size(990, 56);
            this.grpTime5.TabIndex = 0;
            this.grpTime5.TabStop = false;
            this.grpTime5.Text = "Select interval";
            // 
            // lbTable5L2
            // 
            this.lbTable5L2.AutoSize = true;
            this.lbTable5L2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable5L2.Location = new System.Drawing.Point(245, 26);
            this.lbTable5L2.Name = "lbTable5L2";
            this.lbTable5L2.Size = new System.Drawing.Size(22, 17);
            this.lbTable5L2.TabIndex = 104;
            this.lbTable5L2.Text = "(S)";
            // 
            // btnTable5B1
            // 
            this.btnTable5B1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable5B1.Image = ((System.Drawing.Image)(resources.GetObject("btnTable5B1.Image")));
            this.btnTable5B1.Location = new System.Drawing.Point(685, 16);
            this.btnTable5B1.Name = "btnTable5B1";
            this.btnTable5B1.Size = new System.Drawing.Size(36, 29);
            this.btnTable5B1.TabIndex = 102;
            this.btnTable5B1.UseVisualStyleBackColor = true;
            this.btnTable5B1.Click += new System.EventHandler(this.btnTable5B1_Click);
            // 
            // numTable5T1
            // 
            this.numTable5T1.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTable5T1.Location = new System.Drawing.Point(175, 21);
            this.numTable5T1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numTable5T1.Name = "numTable5T1";
            this.numTable5T1.Size = new System.Drawing.Size(60, 24);
            this.numTable5T1.TabIndex = 1;
            this.numTable5T1.ValueChanged += new System.EventHandler(this.numTable5T1_ValueChanged);
            // 
            // lbTime5
            // 
            this.lbTime5.AutoSize = true;
            this.lbTime5.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTime5.Location = new System.Drawing.Point(14, 23);
            this.lbTime5.Name = "lbTime5";
            this.lbTime5.Size = new System.Drawing.Size(85, 17);
            this.lbTime5.TabIndex = 0;
            this.lbTime5.Text = "Interval time:";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.panel25);
            this.tabPage7.Controls.Add(this.panel24);
            this.tabPage7.Controls.Add(this.panel4);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(996, 593);
            this.tabPage7.TabIndex = 13;
            this.tabPage7.Text = "Haike sensor";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.groupBox1);
            this.panel25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel25.Location = new System.Drawing.Point(3, 53);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(990, 488);
            this.panel25.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel27);
            this.groupBox1.Controls.Add(this.panel26);
            this.groupBox1.Controls.Add(this.panel23);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(990, 488);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuration";
            // 
            // panel27
            // 
            this.panel27.Controls.Add(this.dgv6);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel27.Location = new System.Drawing.Point(3, 52);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(984, 301);
            this.panel27.TabIndex = 3;
            // 
            // dgv6
            // 
            this.dgv6.AllowUserToAddRows = false;
            this.dgv6.AllowUserToDeleteRows = false;
            this.dgv6.AllowUserToResizeRows = false;
            this.dgv6.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv6.BackgroundColor = System.Drawing.Color.White;
            this.dgv6.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv6.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.Column1});
            this.dgv6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv6.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv6.EnableHeadersVisualStyles = false;
            this.dgv6.Location = new System.Drawing.Point(0, 0);
            this.dgv6.Name = "dgv6";
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgv6.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv6.RowHeadersVisible = false;
            this.dgv6.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv6.RowTemplate.Height = 23;
            this.dgv6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv6.Size = new System.Drawing.Size(984, 301);
            this.dgv6.TabIndex = 3;
            this.dgv6.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dgv6.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 30.58104F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Index";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 105.0762F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Remark";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 10;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 164.3427F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Fresh air ID";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 3;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "ID1";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "ID2";
            this.dataGridViewTextBoxColumn5.MaxInputLength = 3;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Check interval(M)";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel26
            // 
            this.panel26.Controls.Add(this.groupBox2);
            this.panel26.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel26.Location = new System.Drawing.Point(3, 353);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(984, 132);
            this.panel26.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvRange);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(984, 132);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Range";
            // 
            // dgvRange
            // 
            this.dgvRange.AllowUserToAddRows = false;
            this.dgvRange.AllowUserToDeleteRows = false;
            this.dgvRange.AllowUserToResizeColumns = false;
            this.dgvRange.AllowUserToResizeRows = false;
            this.dgvRange.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRange.BackgroundColor = System.Drawing.Color.White;
            this.dgvRange.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRange.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3});
            this.dgvRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRange.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRange.EnableHeadersVisualStyles = false;
            this.dgvRange.Location = new System.Drawing.Point(3, 20);
            this.dgvRange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvRange.Name = "dgvRange";
            this.dgvRange.RowHeadersVisible = false;
            this.dgvRange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRange.Size = new System.Drawing.Size(978, 109);
            this.dgvRange.TabIndex = 2;
            this.dgvRange.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRange_CellClick);
            this.dgvRange.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRange_CellValueChanged);
            this.dgvRange.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvRange_CurrentCellDirtyStateChanged);
            this.dgvRange.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvRange_Scroll);
            // 
            // cl1
            // 
            this.cl1.HeaderText = "Index";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            this.cl2.FillWeight = 117.1055F;
            this.cl2.HeaderText = "Remark";
            this.cl2.MaxInputLength = 20;
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            this.cl3.FillWeight = 214.59F;
            this.cl3.HeaderText = "Range";
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel23
            // 
            this.panel23.Controls.Add(this.txtCount6);
            this.panel23.Controls.Add(this.btnTable6B2);
            this.panel23.Controls.Add(this.lbTable6L4);
            this.panel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel23.Font = new System.Drawing.Font("Calibri", 12F);
            this.panel23.Location = new System.Drawing.Point(3, 20);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(984, 32);
            this.panel23.TabIndex = 0;
            // 
            // txtCount6
            // 
            this.txtCount6.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtCount6.Location = new System.Drawing.Point(172, 4);
            this.txtCount6.Name = "txtCount6";
            this.txtCount6.Size = new System.Drawing.Size(145, 24);
            this.txtCount6.TabIndex = 1;
            this.txtCount6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCount2_KeyPress);
            this.txtCount6.Leave += new System.EventHandler(this.txtCount6_Leave);
            // 
            // btnTable6B2
            // 
            this.btnTable6B2.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable6B2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnTable6B2.Location = new System.Drawing.Point(682, 2);
            this.btnTable6B2.Name = "btnTable6B2";
            this.btnTable6B2.Size = new System.Drawing.Size(36, 29);
            this.btnTable6B2.TabIndex = 103;
            this.btnTable6B2.UseVisualStyleBackColor = true;
            this.btnTable6B2.Click += new System.EventHandler(this.btnTable6B2_Click);
            // 
            // lbTable6L4
            // 
            this.lbTable6L4.AutoSize = true;
            this.lbTable6L4.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable6L4.Location = new System.Drawing.Point(15, 8);
            this.lbTable6L4.Name = "lbTable6L4";
            this.lbTable6L4.Size = new System.Drawing.Size(78, 17);
            this.lbTable6L4.TabIndex = 0;
            this.lbTable6L4.Text = "Count(1-32):";
            // 
            // panel24
            // 
            this.panel24.Controls.Add(this.grpLogic);
            this.panel24.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel24.Location = new System.Drawing.Point(3, 541);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(990, 49);
            this.panel24.TabIndex = 3;
            // 
            // grpLogic
            // 
            this.grpLogic.Controls.Add(this.btnLogic);
            this.grpLogic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLogic.Location = new System.Drawing.Point(0, 0);
            this.grpLogic.Name = "grpLogic";
            this.grpLogic.Size = new System.Drawing.Size(990, 49);
            this.grpLogic.TabIndex = 0;
            this.grpLogic.TabStop = false;
            this.grpLogic.Text = "Logic";
            // 
            // btnLogic
            // 
            this.btnLogic.Location = new System.Drawing.Point(24, 20);
            this.btnLogic.Name = "btnLogic";
            this.btnLogic.Size = new System.Drawing.Size(159, 25);
            this.btnLogic.TabIndex = 0;
            this.btnLogic.Text = "Setting";
            this.btnLogic.UseVisualStyleBackColor = true;
            this.btnLogic.Click += new System.EventHandler(this.btnLogic_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grpTime6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(990, 50);
            this.panel4.TabIndex = 1;
            // 
            // grpTime6
            // 
            this.grpTime6.Controls.Add(this.lbTable6L2);
            this.grpTime6.Controls.Add(this.btnTable6B1);
            this.grpTime6.Controls.Add(this.numTable6T1);
            this.grpTime6.Controls.Add(this.lbTime6);
            this.grpTime6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTime6.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTime6.Location = new System.Drawing.Point(0, 0);
            this.grpTime6.Name = "grpTime6";
            this.grpTime6.Size = new System.Drawing.Size(990, 50);
            this.grpTime6.TabIndex = 0;
            this.grpTime6.TabStop = false;
            this.grpTime6.Text = "Select interval";
            // 
            // lbTable6L2
            // 
            this.lbTable6L2.AutoSize = true;
            this.lbTable6L2.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTable6L2.Location = new System.Drawing.Point(245, 25);
            this.lbTable6L2.Name = "lbTable6L2";
            this.lbTable6L2.Size = new System.Drawing.Size(22, 17);
            this.lbTable6L2.TabIndex = 104;
            this.lbTable6L2.Text = "(S)";
            // 
            // btnTable6B1
            // 
            this.btnTable6B1.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTable6B1.Image = ((System.Drawing.Image)(resources.GetObject("btnTable6B1.Image")));
            this.btnTable6B1.Location = new System.Drawing.Point(685, 16);
            this.btnTable6B1.Name = "btnTable6B1";
            this.btnTable6B1.Size = new System.Drawing.Size(36, 29);
            this.btnTable6B1.TabIndex = 102;
            this.btnTable6B1.UseVisualStyleBackColor = true;
            this.btnTable6B1.Click += new System.EventHandler(this.btnTable6B1_Click);
            // 
            // numTable6T1
            // 
            this.numTable6T1.Font = new System.Drawing.Font("Calibri", 10F);
            this.numTable6T1.Location = new System.Drawing.Point(175, 20);
            this.numTable6T1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numTable6T1.Name = "numTable6T1";
            this.numTable6T1.Size = new System.Drawing.Size(60, 24);
            this.numTable6T1.TabIndex = 1;
            this.numTable6T1.ValueChanged += new System.EventHandler(this.numTable6T1_ValueChanged);
            // 
            // lbTime6
            // 
            this.lbTime6.AutoSize = true;
            this.lbTime6.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTime6.Location = new System.Drawing.Point(14, 23);
            this.lbTime6.Name = "lbTime6";
            this.lbTime6.Size = new System.Drawing.Size(85, 17);
            this.lbTime6.TabIndex = 0;
            this.lbTime6.Text = "Interval time:";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.panel13);
            this.tabPage8.Controls.Add(this.pnlLEGRAND);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(996, 593);
            this.tabPage8.TabIndex = 14;
            this.tabPage8.Text = "LEGRAND->Buspro";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // panel13
            // 
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.pnlScene);
            this.panel13.Controls.Add(this.splitter1);
            this.panel13.Controls.Add(this.pnlConfig);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.Location = new System.Drawing.Point(103, 3);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(890, 587);
            this.panel13.TabIndex = 1;
            // 
            // pnlScene
            // 
            this.pnlScene.Controls.Add(this.pnlTarget);
            this.pnlScene.Controls.Add(this.panel9);
            this.pnlScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene.Location = new System.Drawing.Point(404, 0);
            this.pnlScene.Name = "pnlScene";
            this.pnlScene.Size = new System.Drawing.Size(484, 585);
            this.pnlScene.TabIndex = 2;
            // 
            // pnlTarget
            // 
            this.pnlTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(0, 30);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(484, 555);
            this.pnlTarget.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.cbScene);
            this.panel9.Controls.Add(this.lbScene);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(484, 30);
            this.panel9.TabIndex = 0;
            // 
            // cbScene
            // 
            this.cbScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScene.FormattingEnabled = true;
            this.cbScene.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbScene.Location = new System.Drawing.Point(67, 2);
            this.cbScene.Name = "cbScene";
            this.cbScene.Size = new System.Drawing.Size(130, 23);
            this.cbScene.TabIndex = 1;
            this.cbScene.SelectedIndexChanged += new System.EventHandler(this.cbScene_SelectedIndexChanged);
            // 
            // lbScene
            // 
            this.lbScene.AutoSize = true;
            this.lbScene.Location = new System.Drawing.Point(8, 6);
            this.lbScene.Name = "lbScene";
            this.lbScene.Size = new System.Drawing.Size(41, 17);
            this.lbScene.TabIndex = 0;
            this.lbScene.Text = "Scene";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.Location = new System.Drawing.Point(400, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 585);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnlConfig
            // 
            this.pnlConfig.Controls.Add(this.panel31);
            this.pnlConfig.Controls.Add(this.panel29);
            this.pnlConfig.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlConfig.Location = new System.Drawing.Point(0, 0);
            this.pnlConfig.Name = "pnlConfig";
            this.pnlConfig.Size = new System.Drawing.Size(400, 585);
            this.pnlConfig.TabIndex = 0;
            // 
            // panel31
            // 
            this.panel31.Controls.Add(this.dgvLegrand);
            this.panel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel31.Location = new System.Drawing.Point(0, 30);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(400, 555);
            this.panel31.TabIndex = 4;
            // 
            // dgvLegrand
            // 
            this.dgvLegrand.AllowUserToAddRows = false;
            this.dgvLegrand.AllowUserToDeleteRows = false;
            this.dgvLegrand.AllowUserToResizeRows = false;
            this.dgvLegrand.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLegrand.BackgroundColor = System.Drawing.Color.White;
            this.dgvLegrand.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvLegrand.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvLegrand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLegrand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLegrand.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLegrand.EnableHeadersVisualStyles = false;
            this.dgvLegrand.Location = new System.Drawing.Point(0, 0);
            this.dgvLegrand.Name = "dgvLegrand";
            this.dgvLegrand.RowHeadersVisible = false;
            this.dgvLegrand.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLegrand.Size = new System.Drawing.Size(400, 555);
            this.dgvLegrand.TabIndex = 2;
            this.dgvLegrand.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLegrand_CellValueChanged);
            this.dgvLegrand.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLegrand_CurrentCellDirtyStateChanged);
            this.dgvLegrand.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvLegrand_DataError);
            // 
            // panel29
            // 
            this.panel29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel29.Controls.Add(this.btnCount8);
            this.panel29.Controls.Add(this.txtCount8);
            this.panel29.Controls.Add(this.lbCount8);
            this.panel29.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel29.Location = new System.Drawing.Point(0, 0);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(400, 30);
            this.panel29.TabIndex = 3;
            // 
            // btnCount8
            // 
            this.btnCount8.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnCount8.Image = ((System.Drawing.Image)(resources.GetObject("btnCount8.Image")));
            this.btnCount8.Location = new System.Drawing.Point(259, 1);
            this.btnCount8.Name = "btnCount8";
            this.btnCount8.Size = new System.Drawing.Size(36, 26);
            this.btnCount8.TabIndex = 104;
            this.btnCount8.UseVisualStyleBackColor = true;
            this.btnCount8.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtCount8
            // 
            this.txtCount8.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtCount8.Location = new System.Drawing.Point(82, 2);
            this.txtCount8.Name = "txtCount8";
            this.txtCount8.Size = new System.Drawing.Size(145, 24);
            this.txtCount8.TabIndex = 2;
            this.txtCount8.Leave += new System.EventHandler(this.txtCount8_Leave);
            // 
            // lbCount8
            // 
            this.lbCount8.AutoSize = true;
            this.lbCount8.Location = new System.Drawing.Point(5, 6);
            this.lbCount8.Name = "lbCount8";
            this.lbCount8.Size = new System.Drawing.Size(45, 17);
            this.lbCount8.TabIndex = 0;
            this.lbCount8.Text = "Count:";
            // 
            // pnlLEGRAND
            // 
            this.pnlLEGRAND.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLEGRAND.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLEGRAND.Location = new System.Drawing.Point(3, 3);
            this.pnlLEGRAND.Name = "pnlLEGRAND";
            this.pnlLEGRAND.Size = new System.Drawing.Size(100, 587);
            this.pnlLEGRAND.TabIndex = 0;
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
            this.tsbl4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 654);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1004, 28);
            this.statusStrip1.TabIndex = 84;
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
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 23);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tab232);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1004, 619);
            this.panel2.TabIndex = 85;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.White;
            this.pnlBottom.Controls.Add(this.btnRef);
            this.pnlBottom.Controls.Add(this.btnSaveAndClose);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 619);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1004, 35);
            this.pnlBottom.TabIndex = 83;
            // 
            // btnRef
            // 
            this.btnRef.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef.Location = new System.Drawing.Point(262, 5);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(140, 26);
            this.btnRef.TabIndex = 20;
            this.btnRef.Tag = "0";
            this.btnRef.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose.Location = new System.Drawing.Point(582, 5);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(140, 26);
            this.btnSaveAndClose.TabIndex = 19;
            this.btnSaveAndClose.Tag = "2";
            this.btnSaveAndClose.Text = "Save && Close";
            this.btnSaveAndClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnSaveAndClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave.Location = new System.Drawing.Point(422, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 26);
            this.btnSave.TabIndex = 18;
            this.btnSave.Tag = "1";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmSH5106BG
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1004, 682);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmSH5106BG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSH5106BG";
            this.Load += new System.EventHandler(this.FrmSH5106BG_Load);
            this.Shown += new System.EventHandler(this.FrmSH5106BG_Shown);
            this.tab232.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRS)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpConfig1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.plFreshAirCount.ResumeLayout(false);
            this.plFreshAirCount.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.grpTime1.ResumeLayout(false);
            this.grpTime1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable1T1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.grpConfig2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.pnlInterval2.ResumeLayout(false);
            this.grpTime2.ResumeLayout(false);
            this.grpTime2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable2T1)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.grpConfig3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv3)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.pnlInterval3.ResumeLayout(false);
            this.grpTime3.ResumeLayout(false);
            this.grpTime3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable3T1)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.grpConfig.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv4)).EndInit();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.grpTime4.ResumeLayout(false);
            this.grpTime4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable4T1)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.grpConfig5.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv5)).EndInit();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.grpTime5.ResumeLayout(false);
            this.grpTime5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable5T1)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.panel25.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv6)).EndInit();
            this.panel26.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRange)).EndInit();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.grpLogic.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.grpTime6.ResumeLayout(false);
            this.grpTime6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTable6T1)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.pnlScene.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.pnlConfig.ResumeLayout(false);
            this.panel31.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLegrand)).EndInit();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
