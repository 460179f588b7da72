namespace ZalteRo
{
    partial class FrmAddDeviceForAdvGateway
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtMName = new System.Windows.Forms.TextBox();
            this.lbMName = new System.Windows.Forms.Label();
            this.lbM = new System.Windows.Forms.Label();
            this.txtMDev = new System.Windows.Forms.TextBox();
            this.btnManual = new System.Windows.Forms.Button();
            this.lbMDevice = new System.Windows.Forms.Label();
            this.lbMSub = new System.Windows.Forms.Label();
            this.txtMSub = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lbCountValue = new System.Windows.Forms.Label();
            this.lbCount = new System.Windows.Forms.Label();
            this.grpList = new System.Windows.Forms.GroupBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chbAll = new System.Windows.Forms.CheckBox();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dgv2Cl1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgv2Cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tspLight = new System.Windows.Forms.ToolStrip();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btn1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.panel5.SuspendLayout();
            this.grpList.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtMName);
            this.panel2.Controls.Add(this.lbMName);
            this.panel2.Controls.Add(this.lbM);
            this.panel2.Controls.Add(this.txtMDev);
            this.panel2.Controls.Add(this.btnManual);
            this.panel2.Controls.Add(this.lbMDevice);
            this.panel2.Controls.Add(this.lbMSub);
            this.panel2.Controls.Add(this.txtMSub);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1004, 32);
            this.panel2.TabIndex = 1;
            // 
            // txtMName
            // 
            this.txtMName.Location = new System.Drawing.Point(586, 4);
            this.txtMName.Name = "txtMName";
            this.txtMName.Size = new System.Drawing.Size(262, 24);
            this.txtMName.TabIndex = 24;
            // 
            // lbMName
            // 
            this.lbMName.AutoSize = true;
            this.lbMName.Location = new System.Drawing.Point(525, 7);
            this.lbMName.Name = "lbMName";
            this.lbMName.Size = new System.Drawing.Size(46, 17);
            this.lbMName.TabIndex = 23;
            this.lbMName.Text = "Name:";
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.Location = new System.Drawing.Point(12, 7);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(64, 17);
            this.lbM.TabIndex = 22;
            this.lbM.Text = "Manually:";
            // 
            // txtMDev
            // 
            this.txtMDev.Location = new System.Drawing.Point(410, 4);
            this.txtMDev.MaxLength = 3;
            this.txtMDev.Name = "txtMDev";
            this.txtMDev.Size = new System.Drawing.Size(100, 24);
            this.txtMDev.TabIndex = 21;
            this.txtMDev.Text = "0";
            this.txtMDev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMSub_KeyPress);
            // 
            // btnManual
            // 
            this.btnManual.Location = new System.Drawing.Point(882, 1);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(116, 28);
            this.btnManual.TabIndex = 17;
            this.btnManual.Text = "Manually Add";
            this.btnManual.UseVisualStyleBackColor = true;
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // lbMDevice
            // 
            this.lbMDevice.AutoSize = true;
            this.lbMDevice.Location = new System.Drawing.Point(324, 7);
            this.lbMDevice.Name = "lbMDevice";
            this.lbMDevice.Size = new System.Drawing.Size(66, 17);
            this.lbMDevice.TabIndex = 20;
            this.lbMDevice.Text = "Device ID:";
            // 
            // lbMSub
            // 
            this.lbMSub.AutoSize = true;
            this.lbMSub.Location = new System.Drawing.Point(106, 7);
            this.lbMSub.Name = "lbMSub";
            this.lbMSub.Size = new System.Drawing.Size(67, 17);
            this.lbMSub.TabIndex = 18;
            this.lbMSub.Text = "Subnet ID:";
            // 
            // txtMSub
            // 
            this.txtMSub.Location = new System.Drawing.Point(195, 4);
            this.txtMSub.MaxLength = 3;
            this.txtMSub.Name = "txtMSub";
            this.txtMSub.Size = new System.Drawing.Size(100, 24);
            this.txtMSub.TabIndex = 19;
            this.txtMSub.Text = "0";
            this.txtMSub.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMSub_KeyPress);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.grpList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1004, 446);
            this.panel3.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(428, 446);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Add to advance gateway device list";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgv1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 57);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(422, 385);
            this.panel6.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.AllowDrop = true;
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl5,
            this.cl6});
            this.dgv1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.Location = new System.Drawing.Point(0, 0);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 48;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgv1.RowTemplate.Height = 23;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(422, 385);
            this.dgv1.TabIndex = 51;
            this.dgv1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentClick);
            this.dgv1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv1_RowsAdded);
            this.dgv1.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgv1_RowsRemoved);
            // 
            // cl1
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl1.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl1.FillWeight = 64.6296F;
            this.cl1.HeaderText = "Subnet ID";
            this.cl1.MaxInputLength = 3;
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl2.DefaultCellStyle = dataGridViewCellStyle5;
            this.cl2.FillWeight = 68.4458F;
            this.cl2.HeaderText = "Device ID";
            this.cl2.MaxInputLength = 3;
            this.cl2.Name = "cl2";
            this.cl2.ReadOnly = true;
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl3.DefaultCellStyle = dataGridViewCellStyle6;
            this.cl3.FillWeight = 178.8418F;
            this.cl3.HeaderText = "Name";
            this.cl3.MaxInputLength = 20;
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl4
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 9F);
            this.cl4.DefaultCellStyle = dataGridViewCellStyle7;
            this.cl4.HeaderText = "UID";
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl4.Visible = false;
            // 
            // cl5
            // 
            this.cl5.FillWeight = 71.82098F;
            this.cl5.HeaderText = "";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cl6
            // 
            this.cl6.HeaderText = "DeviceType";
            this.cl6.Name = "cl6";
            this.cl6.ReadOnly = true;
            this.cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl6.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbCountValue);
            this.panel5.Controls.Add(this.lbCount);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 21);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(422, 36);
            this.panel5.TabIndex = 0;
            // 
            // lbCountValue
            // 
            this.lbCountValue.AutoSize = true;
            this.lbCountValue.Location = new System.Drawing.Point(63, 10);
            this.lbCountValue.Name = "lbCountValue";
            this.lbCountValue.Size = new System.Drawing.Size(15, 17);
            this.lbCountValue.TabIndex = 1;
            this.lbCountValue.Text = "0";
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(9, 10);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(45, 17);
            this.lbCount.TabIndex = 0;
            this.lbCount.Text = "Count:";
            // 
            // grpList
            // 
            this.grpList.Controls.Add(this.panel8);
            this.grpList.Controls.Add(this.panel7);
            this.grpList.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpList.Location = new System.Drawing.Point(428, 0);
            this.grpList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpList.Name = "grpList";
            this.grpList.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpList.Size = new System.Drawing.Size(576, 446);
            this.grpList.TabIndex = 0;
            this.grpList.TabStop = false;
            this.grpList.Text = "Online device can add to gateway";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.chbAll);
            this.panel8.Controls.Add(this.dgv2);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(3, 21);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(451, 421);
            this.panel8.TabIndex = 2;
            // 
            // chbAll
            // 
            this.chbAll.BackColor = System.Drawing.Color.Gainsboro;
            this.chbAll.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chbAll.Location = new System.Drawing.Point(18, 3);
            this.chbAll.Name = "chbAll";
            this.chbAll.Size = new System.Drawing.Size(20, 20);
            this.chbAll.TabIndex = 54;
            this.chbAll.UseVisualStyleBackColor = false;
            this.chbAll.CheckedChanged += new System.EventHandler(this.chbAll_CheckedChanged);
            // 
            // dgv2
            // 
            this.dgv2.AllowDrop = true;
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgv2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv2.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv2Cl1,
            this.dgv2Cl2,
            this.dgv2Cl3,
            this.dgv2Cl4,
            this.dgv2Cl5,
            this.dgv2Cl6});
            this.dgv2.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv2.EnableHeadersVisualStyles = false;
            this.dgv2.Location = new System.Drawing.Point(0, 0);
            this.dgv2.MultiSelect = false;
            this.dgv2.Name = "dgv2";
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 48;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgv2.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv2.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 10F);
            this.dgv2.RowTemplate.Height = 23;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(451, 421);
            this.dgv2.TabIndex = 52;
            this.dgv2.SizeChanged += new System.EventHandler(this.dgv2_SizeChanged);
            // 
            // dgv2Cl1
            // 
            this.dgv2Cl1.FillWeight = 45.56404F;
            this.dgv2Cl1.HeaderText = "";
            this.dgv2Cl1.Name = "dgv2Cl1";
            this.dgv2Cl1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dgv2Cl2
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgv2Cl2.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgv2Cl2.FillWeight = 65.6897F;
            this.dgv2Cl2.HeaderText = "Subnet ID";
            this.dgv2Cl2.MaxInputLength = 3;
            this.dgv2Cl2.Name = "dgv2Cl2";
            this.dgv2Cl2.ReadOnly = true;
            this.dgv2Cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv2Cl3
            // 
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgv2Cl3.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgv2Cl3.FillWeight = 68.56659F;
            this.dgv2Cl3.HeaderText = "Device ID";
            this.dgv2Cl3.MaxInputLength = 3;
            this.dgv2Cl3.Name = "dgv2Cl3";
            this.dgv2Cl3.ReadOnly = true;
            this.dgv2Cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv2Cl4
            // 
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 9F);
            this.dgv2Cl4.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgv2Cl4.FillWeight = 150.6499F;
            this.dgv2Cl4.HeaderText = "Name";
            this.dgv2Cl4.MaxInputLength = 20;
            this.dgv2Cl4.Name = "dgv2Cl4";
            this.dgv2Cl4.ReadOnly = true;
            this.dgv2Cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv2Cl5
            // 
            this.dgv2Cl5.FillWeight = 153.268F;
            this.dgv2Cl5.HeaderText = "Description";
            this.dgv2Cl5.Name = "dgv2Cl5";
            this.dgv2Cl5.ReadOnly = true;
            this.dgv2Cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv2Cl6
            // 
            this.dgv2Cl6.HeaderText = "devicetype";
            this.dgv2Cl6.Name = "dgv2Cl6";
            this.dgv2Cl6.ReadOnly = true;
            this.dgv2Cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgv2Cl6.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(454, 21);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(119, 421);
            this.panel7.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.tspLight);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 24);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(119, 397);
            this.panel10.TabIndex = 2;
            // 
            // tspLight
            // 
            this.tspLight.BackColor = System.Drawing.Color.White;
            this.tspLight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tspLight.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tspLight.Location = new System.Drawing.Point(0, 0);
            this.tspLight.Name = "tspLight";
            this.tspLight.Size = new System.Drawing.Size(119, 397);
            this.tspLight.TabIndex = 3;
            this.tspLight.Text = "toolStrip1";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btn1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(119, 24);
            this.panel9.TabIndex = 1;
            // 
            // btn1
            // 
            this.btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1.Location = new System.Drawing.Point(0, 0);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(119, 24);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "Bind selected";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnSure);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 478);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 36);
            this.panel1.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(528, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(129, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(369, 5);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(129, 28);
            this.btnSure.TabIndex = 1;
            this.btnSure.Text = "Sure";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 32);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1004, 446);
            this.panel4.TabIndex = 4;
            // 
            // FrmAddDeviceForAdvGateway
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 514);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddDeviceForAdvGateway";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add device to advance gateway";
            this.Load += new System.EventHandler(this.FrmAddDeviceForAdvGateway_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.grpList.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grpList;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Label lbM;
        private System.Windows.Forms.TextBox txtMDev;
        private System.Windows.Forms.Button btnManual;
        private System.Windows.Forms.Label lbMDevice;
        private System.Windows.Forms.Label lbMSub;
        private System.Windows.Forms.TextBox txtMSub;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lbCountValue;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ToolStrip tspLight;
        private System.Windows.Forms.CheckBox chbAll;
        private System.Windows.Forms.TextBox txtMName;
        private System.Windows.Forms.Label lbMName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewImageColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgv2Cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Cl6;
    }
}
