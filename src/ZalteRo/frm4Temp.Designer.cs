namespace ZalteRo
{
    partial class frm4Temp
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
            this.components = new System.ComponentModel.Container();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cm4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmSame = new System.Windows.Forms.ToolStripMenuItem();
            this.tmAscend = new System.Windows.Forms.ToolStripMenuItem();
            this.tmdescend = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl31 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabDLP = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvChn = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clSubID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDesp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabResistor = new System.Windows.Forms.TabPage();
            this.dgvResistor = new System.Windows.Forms.DataGridView();
            this.clR1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clR3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clR5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.btnRef2 = new System.Windows.Forms.Button();
            this.btnSaveAndClose2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cm4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabDLP.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChn)).BeginInit();
            this.tabResistor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResistor)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cm4
            // 
            this.cm4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cm4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmSame,
            this.tmAscend,
            this.tmdescend});
            this.cm4.Name = "cMS1";
            this.cm4.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cm4.ShowCheckMargin = true;
            this.cm4.Size = new System.Drawing.Size(179, 70);
            // 
            // tmSame
            // 
            this.tmSame.Name = "tmSame";
            this.tmSame.Size = new System.Drawing.Size(178, 22);
            this.tmSame.Tag = "0";
            this.tmSame.Text = "Sync Column";
            // 
            // tmAscend
            // 
            this.tmAscend.Name = "tmAscend";
            this.tmAscend.Size = new System.Drawing.Size(178, 22);
            this.tmAscend.Tag = "1";
            this.tmAscend.Text = "Ascending from";
            // 
            // tmdescend
            // 
            this.tmdescend.Name = "tmdescend";
            this.tmdescend.Size = new System.Drawing.Size(178, 22);
            this.tmdescend.Tag = "2";
            this.tmdescend.Text = "Descending from";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.tsl31,
            this.toolStripStatusLabel4,
            this.tsbl4,
            this.tsbHint});
            this.statusStrip1.Location = new System.Drawing.Point(0, 433);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(799, 30);
            this.statusStrip1.TabIndex = 83;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(150, 25);
            this.toolStripStatusLabel1.Text = "Device:";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(14, 25);
            this.toolStripStatusLabel2.Text = "|";
            // 
            // tsl31
            // 
            this.tsl31.Name = "tsl31";
            this.tsl31.Size = new System.Drawing.Size(59, 25);
            this.tsl31.Text = "                 ";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(0, 25);
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 25);
            // 
            // tsbHint
            // 
            this.tsbHint.Name = "tsbHint";
            this.tsbHint.Size = new System.Drawing.Size(0, 25);
            this.tsbHint.Visible = false;
            // 
            // tabDLP
            // 
            this.tabDLP.Controls.Add(this.tabBasic);
            this.tabDLP.Controls.Add(this.tabResistor);
            this.tabDLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDLP.Location = new System.Drawing.Point(0, 0);
            this.tabDLP.Name = "tabDLP";
            this.tabDLP.SelectedIndex = 0;
            this.tabDLP.Size = new System.Drawing.Size(799, 397);
            this.tabDLP.TabIndex = 97;
            this.tabDLP.SelectedIndexChanged += new System.EventHandler(this.tabDLP_SelectedIndexChanged);
            // 
            // tabBasic
            // 
            this.tabBasic.BackColor = System.Drawing.Color.White;
            this.tabBasic.Controls.Add(this.groupBox1);
            this.tabBasic.Location = new System.Drawing.Point(4, 24);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(791, 369);
            this.tabBasic.TabIndex = 3;
            this.tabBasic.Text = "Basic Information";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvChn);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(785, 363);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Broadcast temperature";
            // 
            // dgvChn
            // 
            this.dgvChn.AllowDrop = true;
            this.dgvChn.AllowUserToAddRows = false;
            this.dgvChn.AllowUserToDeleteRows = false;
            this.dgvChn.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgvChn.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvChn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChn.BackgroundColor = System.Drawing.Color.White;
            this.dgvChn.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvChn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.clSubID,
            this.clDevID,
            this.Remark,
            this.clDesp});
            this.dgvChn.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvChn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChn.EnableHeadersVisualStyles = false;
            this.dgvChn.Location = new System.Drawing.Point(3, 20);
            this.dgvChn.Name = "dgvChn";
            this.dgvChn.RowHeadersVisible = false;
            this.dgvChn.RowHeadersWidth = 10;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgvChn.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvChn.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgvChn.RowTemplate.Height = 23;
            this.dgvChn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChn.Size = new System.Drawing.Size(779, 340);
            this.dgvChn.TabIndex = 50;
            this.dgvChn.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChn_CellClick);
            this.dgvChn.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgOnline_CellValueChanged);
            this.dgvChn.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgOnline_CurrentCellDirtyStateChanged);
            // 
            // cl1
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cl1.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl1.FillWeight = 77.31959F;
            this.cl1.HeaderText = "Channel";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl2.DefaultCellStyle = dataGridViewCellStyle5;
            this.cl2.FillWeight = 114.614F;
            this.cl2.HeaderText = "Valid/invalid";
            this.cl2.Name = "cl2";
            this.cl2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clSubID
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.clSubID.DefaultCellStyle = dataGridViewCellStyle6;
            this.clSubID.FillWeight = 73.28168F;
            this.clSubID.HeaderText = "SubNet ID";
            this.clSubID.Name = "clSubID";
            this.clSubID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDevID
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDevID.DefaultCellStyle = dataGridViewCellStyle7;
            this.clDevID.FillWeight = 76.94517F;
            this.clDevID.HeaderText = "Device ID";
            this.clDevID.Name = "clDevID";
            this.clDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Remark
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 9F);
            this.Remark.DefaultCellStyle = dataGridViewCellStyle8;
            this.Remark.FillWeight = 160.4129F;
            this.Remark.HeaderText = "Adjust temperature";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            this.Remark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDesp
            // 
            this.clDesp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 9F);
            this.clDesp.DefaultCellStyle = dataGridViewCellStyle9;
            this.clDesp.FillWeight = 97.42664F;
            this.clDesp.HeaderText = "Current temperature";
            this.clDesp.Name = "clDesp";
            this.clDesp.ReadOnly = true;
            this.clDesp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabResistor
            // 
            this.tabResistor.BackColor = System.Drawing.SystemColors.Control;
            this.tabResistor.Controls.Add(this.dgvResistor);
            this.tabResistor.Location = new System.Drawing.Point(4, 24);
            this.tabResistor.Name = "tabResistor";
            this.tabResistor.Padding = new System.Windows.Forms.Padding(3);
            this.tabResistor.Size = new System.Drawing.Size(791, 369);
            this.tabResistor.TabIndex = 9;
            this.tabResistor.Text = "Resistor setting";
            // 
            // dgvResistor
            // 
            this.dgvResistor.AllowDrop = true;
            this.dgvResistor.AllowUserToAddRows = false;
            this.dgvResistor.AllowUserToDeleteRows = false;
            this.dgvResistor.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgvResistor.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvResistor.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvResistor.BackgroundColor = System.Drawing.Color.White;
            this.dgvResistor.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvResistor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvResistor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clR1,
            this.clR2,
            this.clR3,
            this.clR4,
            this.clR5});
            this.dgvResistor.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvResistor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResistor.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvResistor.EnableHeadersVisualStyles = false;
            this.dgvResistor.Location = new System.Drawing.Point(3, 3);
            this.dgvResistor.Name = "dgvResistor";
            this.dgvResistor.RowHeadersVisible = false;
            this.dgvResistor.RowHeadersWidth = 10;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgvResistor.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvResistor.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgvResistor.RowTemplate.Height = 23;
            this.dgvResistor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResistor.Size = new System.Drawing.Size(785, 363);
            this.dgvResistor.TabIndex = 51;
            this.dgvResistor.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvResistor_CellValueChanged);
            this.dgvResistor.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvResistor_CurrentCellDirtyStateChanged);
            // 
            // clR1
            // 
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clR1.DefaultCellStyle = dataGridViewCellStyle13;
            this.clR1.FillWeight = 63.93861F;
            this.clR1.HeaderText = "Channel";
            this.clR1.Name = "clR1";
            this.clR1.ReadOnly = true;
            this.clR1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clR2
            // 
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 9F);
            this.clR2.DefaultCellStyle = dataGridViewCellStyle14;
            this.clR2.FillWeight = 143.5671F;
            this.clR2.HeaderText = "Type";
            this.clR2.Name = "clR2";
            this.clR2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clR3
            // 
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 9F);
            this.clR3.DefaultCellStyle = dataGridViewCellStyle15;
            this.clR3.FillWeight = 98.91867F;
            this.clR3.HeaderText = "R1(customize Ω)";
            this.clR3.Name = "clR3";
            this.clR3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clR4
            // 
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Calibri", 9F);
            this.clR4.DefaultCellStyle = dataGridViewCellStyle16;
            this.clR4.FillWeight = 96.86313F;
            this.clR4.HeaderText = "R2(customize Ω)";
            this.clR4.Name = "clR4";
            this.clR4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clR5
            // 
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Calibri", 9F);
            this.clR5.DefaultCellStyle = dataGridViewCellStyle17;
            this.clR5.FillWeight = 96.71245F;
            this.clR5.HeaderText = "R3(customize Ω)";
            this.clR5.Name = "clR5";
            this.clR5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnSave2);
            this.panel3.Controls.Add(this.btnRef2);
            this.panel3.Controls.Add(this.btnSaveAndClose2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 397);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(799, 36);
            this.panel3.TabIndex = 98;
            // 
            // btnSave2
            // 
            this.btnSave2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave2.Location = new System.Drawing.Point(347, 6);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(120, 24);
            this.btnSave2.TabIndex = 10;
            this.btnSave2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // btnRef2
            // 
            this.btnRef2.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef2.Location = new System.Drawing.Point(221, 6);
            this.btnRef2.Name = "btnRef2";
            this.btnRef2.Size = new System.Drawing.Size(120, 24);
            this.btnRef2.TabIndex = 12;
            this.btnRef2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef2.UseVisualStyleBackColor = true;
            this.btnRef2.Click += new System.EventHandler(this.btnRef2_Click);
            // 
            // btnSaveAndClose2
            // 
            this.btnSaveAndClose2.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose2.Location = new System.Drawing.Point(473, 6);
            this.btnSaveAndClose2.Name = "btnSaveAndClose2";
            this.btnSaveAndClose2.Size = new System.Drawing.Size(120, 24);
            this.btnSaveAndClose2.TabIndex = 11;
            this.btnSaveAndClose2.Text = "Save && Close";
            this.btnSaveAndClose2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveAndClose2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose2.UseVisualStyleBackColor = true;
            this.btnSaveAndClose2.Click += new System.EventHandler(this.btnSaveAndClose2_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabDLP);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(799, 397);
            this.panel1.TabIndex = 99;
            // 
            // frm4Temp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(799, 463);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "frm4Temp";
            this.Text = "frm4Temp";
            this.Load += new System.EventHandler(this.frm4Temp_Load);
            this.Shown += new System.EventHandler(this.frm4Temp_Shown);
            this.cm4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabDLP.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChn)).EndInit();
            this.tabResistor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResistor)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cm4;
        private System.Windows.Forms.ToolStripMenuItem tmSame;
        private System.Windows.Forms.ToolStripMenuItem tmAscend;
        private System.Windows.Forms.ToolStripMenuItem tmdescend;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel tsl31;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel tsbHint;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.TabControl tabDLP;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.TabPage tabResistor;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSave2;
        private System.Windows.Forms.Button btnRef2;
        private System.Windows.Forms.Button btnSaveAndClose2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dgvChn;
        private System.Windows.Forms.DataGridView dgvResistor;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewComboBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSubID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDesp;
        private System.Windows.Forms.DataGridViewTextBoxColumn clR1;
        private System.Windows.Forms.DataGridViewComboBoxColumn clR2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clR3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clR4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clR5;
    }
}
