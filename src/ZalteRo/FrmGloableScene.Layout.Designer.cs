namespace ZalteRo
{
    partial class FrmGloableScene
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGloableScene));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlZone = new System.Windows.Forms.Panel();
            this.pnlZone1 = new System.Windows.Forms.Panel();
            this.btnAddNewZone = new System.Windows.Forms.Button();
            this.lbZone2 = new System.Windows.Forms.Label();
            this.lbZone1 = new System.Windows.Forms.Label();
            this.pnlZone2 = new System.Windows.Forms.Panel();
            this.pnlChannle = new System.Windows.Forms.Panel();
            this.pnlChannel2 = new System.Windows.Forms.Panel();
            this.pnlChannel4 = new System.Windows.Forms.Panel();
            this.pnlChannel3 = new System.Windows.Forms.Panel();
            this.lbChannel3 = new System.Windows.Forms.Label();
            this.lbChannel2 = new System.Windows.Forms.Label();
            this.lbChannel1 = new System.Windows.Forms.Label();
            this.chbOutput = new System.Windows.Forms.CheckBox();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.pnlTarget4 = new System.Windows.Forms.Panel();
            this.pnlTarget1 = new System.Windows.Forms.Panel();
            this.cbChooseDevice2 = new System.Windows.Forms.ComboBox();
            this.cbChooseDevice = new System.Windows.Forms.ComboBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.P5 = new System.Windows.Forms.Panel();
            this.P9 = new System.Windows.Forms.Panel();
            this.pnlTargetScene = new System.Windows.Forms.Panel();
            this.pnlScene2 = new System.Windows.Forms.Panel();
            this.pnlScene1 = new System.Windows.Forms.Panel();
            this.lbScene5 = new System.Windows.Forms.Label();
            this.lbScene3 = new System.Windows.Forms.Label();
            this.lbScene2 = new System.Windows.Forms.Label();
            this.lbScene1 = new System.Windows.Forms.Label();
            this.lbScene6 = new System.Windows.Forms.Label();
            this.pnlScene3 = new System.Windows.Forms.Panel();
            this.lbCount = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.P8 = new System.Windows.Forms.Panel();
            this.dgvScenes = new System.Windows.Forms.DataGridView();
            this.clS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clS4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddScene = new System.Windows.Forms.Button();
            this.P1 = new System.Windows.Forms.Panel();
            this.P13 = new System.Windows.Forms.Panel();
            this.P2 = new System.Windows.Forms.Panel();
            this.P15 = new System.Windows.Forms.Panel();
            this.P16 = new System.Windows.Forms.Panel();
            this.P14 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.P18 = new System.Windows.Forms.Panel();
            this.btnSwitch = new System.Windows.Forms.Button();
            this.btnSysRuntime = new System.Windows.Forms.Button();
            this.btnSysName = new System.Windows.Forms.Button();
            this.P17 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbModel = new System.Windows.Forms.Label();
            this.P20 = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlZone.SuspendLayout();
            this.pnlZone1.SuspendLayout();
            this.pnlChannle.SuspendLayout();
            this.pnlChannel2.SuspendLayout();
            this.pnlChannel3.SuspendLayout();
            this.pnlTarget.SuspendLayout();
            this.P3.SuspendLayout();
            this.P5.SuspendLayout();
            this.P9.SuspendLayout();
            this.pnlScene1.SuspendLayout();
            this.pnlScene3.SuspendLayout();
            this.P8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).BeginInit();
            this.P1.SuspendLayout();
            this.P13.SuspendLayout();
            this.P2.SuspendLayout();
            this.P15.SuspendLayout();
            this.P16.SuspendLayout();
            this.P14.SuspendLayout();
            this.P4.SuspendLayout();
            this.P18.SuspendLayout();
            this.P17.SuspendLayout();
            this.panel1.SuspendLayout();
            this.P20.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlZone
            // 
            this.pnlZone.Controls.Add(this.pnlZone2);
            this.pnlZone.Controls.Add(this.pnlZone1);
            this.pnlZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZone.Location = new System.Drawing.Point(0, 0);
            this.pnlZone.Name = "pnlZone";
            this.pnlZone.Size = new System.Drawing.Size(236, 529);
            this.pnlZone.TabIndex = 1;
            // 
            // pnlZone1
            // 
            this.pnlZone1.Controls.Add(this.btnAddNewZone);
            this.pnlZone1.Controls.Add(this.lbZone2);
            this.pnlZone1.Controls.Add(this.lbZone1);
            this.pnlZone1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZone1.Location = new System.Drawing.Point(0, 0);
            this.pnlZone1.Name = "pnlZone1";
            this.pnlZone1.Size = new System.Drawing.Size(236, 22);
            this.pnlZone1.TabIndex = 0;
            // 
            // btnAddNewZone
            // 
            this.btnAddNewZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.btnAddNewZone.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAddNewZone.FlatAppearance.BorderSize = 0;
            this.btnAddNewZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewZone.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNewZone.Image")));
            this.btnAddNewZone.Location = new System.Drawing.Point(206, 3);
            this.btnAddNewZone.Name = "btnAddNewZone";
            this.btnAddNewZone.Size = new System.Drawing.Size(26, 17);
            this.btnAddNewZone.TabIndex = 0;
            this.btnAddNewZone.UseVisualStyleBackColor = false;
            this.btnAddNewZone.Click += new System.EventHandler(this.btnAddNewZone_Click);
            // 
            // lbZone2
            // 
            this.lbZone2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbZone2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbZone2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbZone2.Location = new System.Drawing.Point(60, 0);
            this.lbZone2.Name = "lbZone2";
            this.lbZone2.Size = new System.Drawing.Size(176, 22);
            this.lbZone2.TabIndex = 4;
            this.lbZone2.Text = "Remark";
            this.lbZone2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbZone1
            // 
            this.lbZone1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbZone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbZone1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbZone1.Location = new System.Drawing.Point(0, 0);
            this.lbZone1.Name = "lbZone1";
            this.lbZone1.Size = new System.Drawing.Size(60, 22);
            this.lbZone1.TabIndex = 3;
            this.lbZone1.Text = "Zone ID";
            this.lbZone1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlZone2
            // 
            this.pnlZone2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZone2.Location = new System.Drawing.Point(0, 0);
            this.pnlZone2.Name = "pnlZone2";
            this.pnlZone2.Size = new System.Drawing.Size(236, 529);
            this.pnlZone2.TabIndex = 1;
            this.pnlZone2.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pnlZone_ControlAdded);
            // 
            // pnlChannle
            // 
            this.pnlChannle.Controls.Add(this.pnlChannel2);
            this.pnlChannle.Location = new System.Drawing.Point(40, 16);
            this.pnlChannle.Name = "pnlChannle";
            this.pnlChannle.Size = new System.Drawing.Size(207, 159);
            this.pnlChannle.TabIndex = 2;
            // 
            // pnlChannel2
            // 
            this.pnlChannel2.AutoScroll = true;
            this.pnlChannel2.Controls.Add(this.pnlChannel4);
            this.pnlChannel2.Controls.Add(this.pnlChannel3);
            this.pnlChannel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChannel2.Location = new System.Drawing.Point(0, 0);
            this.pnlChannel2.Name = "pnlChannel2";
            this.pnlChannel2.Size = new System.Drawing.Size(207, 159);
            this.pnlChannel2.TabIndex = 1;
            // 
            // pnlChannel4
            // 
            this.pnlChannel4.AutoScroll = true;
            this.pnlChannel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChannel4.Location = new System.Drawing.Point(0, 22);
            this.pnlChannel4.Name = "pnlChannel4";
            this.pnlChannel4.Size = new System.Drawing.Size(207, 137);
            this.pnlChannel4.TabIndex = 1;
            this.pnlChannel4.SizeChanged += new System.EventHandler(this.pnlChannel4_SizeChanged);
            // 
            // pnlChannel3
            // 
            this.pnlChannel3.Controls.Add(this.lbChannel3);
            this.pnlChannel3.Controls.Add(this.lbChannel2);
            this.pnlChannel3.Controls.Add(this.lbChannel1);
            this.pnlChannel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlChannel3.Location = new System.Drawing.Point(0, 0);
            this.pnlChannel3.Name = "pnlChannel3";
            this.pnlChannel3.Size = new System.Drawing.Size(207, 22);
            this.pnlChannel3.TabIndex = 0;
            // 
            // lbChannel3
            // 
            this.lbChannel3.BackColor = System.Drawing.Color.Gainsboro;
            this.lbChannel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbChannel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbChannel3.Location = new System.Drawing.Point(215, 0);
            this.lbChannel3.Name = "lbChannel3";
            this.lbChannel3.Size = new System.Drawing.Size(80, 22);
            this.lbChannel3.TabIndex = 10;
            this.lbChannel3.Text = "Test";
            this.lbChannel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbChannel2
            // 
            this.lbChannel2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbChannel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbChannel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbChannel2.Location = new System.Drawing.Point(55, 0);
            this.lbChannel2.Name = "lbChannel2";
            this.lbChannel2.Size = new System.Drawing.Size(160, 22);
            this.lbChannel2.TabIndex = 9;
            this.lbChannel2.Text = "Remark";
            this.lbChannel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbChannel1
            // 
            this.lbChannel1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbChannel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbChannel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbChannel1.Location = new System.Drawing.Point(0, 0);
            this.lbChannel1.Name = "lbChannel1";
            this.lbChannel1.Size = new System.Drawing.Size(55, 22);
            this.lbChannel1.TabIndex = 7;
            this.lbChannel1.Text = "Chn no.";
            this.lbChannel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbOutput
            // 
            this.chbOutput.AutoSize = true;
            this.chbOutput.BackColor = System.Drawing.Color.Gainsboro;
            this.chbOutput.FlatAppearance.BorderSize = 0;
            this.chbOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chbOutput.Location = new System.Drawing.Point(301, 1);
            this.chbOutput.Name = "chbOutput";
            this.chbOutput.Size = new System.Drawing.Size(104, 21);
            this.chbOutput.TabIndex = 24;
            this.chbOutput.Text = "Output on site";
            this.chbOutput.UseVisualStyleBackColor = false;
            this.chbOutput.CheckedChanged += new System.EventHandler(this.chbOutput_CheckedChanged);
            // 
            // pnlTarget
            // 
            this.pnlTarget.Controls.Add(this.pnlTarget4);
            this.pnlTarget.Controls.Add(this.pnlTarget1);
            this.pnlTarget.Location = new System.Drawing.Point(26, 203);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(299, 119);
            this.pnlTarget.TabIndex = 3;
            this.pnlTarget.Visible = false;
            // 
            // pnlTarget4
            // 
            this.pnlTarget4.AutoScroll = true;
            this.pnlTarget4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget4.Location = new System.Drawing.Point(0, 30);
            this.pnlTarget4.Name = "pnlTarget4";
            this.pnlTarget4.Size = new System.Drawing.Size(299, 89);
            this.pnlTarget4.TabIndex = 2;
            this.pnlTarget4.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlTarget4_Scroll);
            this.pnlTarget4.SizeChanged += new System.EventHandler(this.pnlTarget4_SizeChanged);
            // 
            // pnlTarget1
            // 
            this.pnlTarget1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTarget1.Location = new System.Drawing.Point(0, 0);
            this.pnlTarget1.Name = "pnlTarget1";
            this.pnlTarget1.Size = new System.Drawing.Size(299, 30);
            this.pnlTarget1.TabIndex = 2;
            this.pnlTarget1.Visible = false;
            // 
            // cbChooseDevice2
            // 
            this.cbChooseDevice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChooseDevice2.FormattingEnabled = true;
            this.cbChooseDevice2.Location = new System.Drawing.Point(6, 3);
            this.cbChooseDevice2.Name = "cbChooseDevice2";
            this.cbChooseDevice2.Size = new System.Drawing.Size(300, 23);
            this.cbChooseDevice2.TabIndex = 2;
            this.cbChooseDevice2.Visible = false;
            this.cbChooseDevice2.SelectedIndexChanged += new System.EventHandler(this.cbChooseDevice2_SelectedIndexChanged);
            // 
            // cbChooseDevice
            // 
            this.cbChooseDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChooseDevice.FormattingEnabled = true;
            this.cbChooseDevice.Location = new System.Drawing.Point(6, 3);
            this.cbChooseDevice.Name = "cbChooseDevice";
            this.cbChooseDevice.Size = new System.Drawing.Size(180, 23);
            this.cbChooseDevice.TabIndex = 0;
            this.cbChooseDevice.SelectedIndexChanged += new System.EventHandler(this.cbChooseDevice_SelectedIndexChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.P5);
            this.P3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(979, 531);
            this.P3.TabIndex = 2;
            // 
            // P5
            // 
            this.P5.Controls.Add(this.P9);
            this.P5.Controls.Add(this.P8);
            this.P5.Controls.Add(this.P1);
            this.P5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(979, 531);
            this.P5.TabIndex = 1;
            // 
            // P9
            // 
            this.P9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P9.Controls.Add(this.pnlTargetScene);
            this.P9.Controls.Add(this.pnlScene2);
            this.P9.Controls.Add(this.pnlScene1);
            this.P9.Controls.Add(this.pnlScene3);
            this.P9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P9.Location = new System.Drawing.Point(598, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(381, 531);
            this.P9.TabIndex = 4;
            // 
            // pnlTargetScene
            // 
            this.pnlTargetScene.AllowDrop = true;
            this.pnlTargetScene.AutoScroll = true;
            this.pnlTargetScene.Location = new System.Drawing.Point(17, 262);
            this.pnlTargetScene.Name = "pnlTargetScene";
            this.pnlTargetScene.Size = new System.Drawing.Size(388, 118);
            this.pnlTargetScene.TabIndex = 2;
            this.pnlTargetScene.Visible = false;
            this.pnlTargetScene.SizeChanged += new System.EventHandler(this.pnlScene2_SizeChanged);
            this.pnlTargetScene.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pnlScene2_ControlAdded);
            this.pnlTargetScene.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.pnlScene2_ControlRemoved);
            // 
            // pnlScene2
            // 
            this.pnlScene2.AllowDrop = true;
            this.pnlScene2.AutoScroll = true;
            this.pnlScene2.Location = new System.Drawing.Point(7, 97);
            this.pnlScene2.Name = "pnlScene2";
            this.pnlScene2.Size = new System.Drawing.Size(388, 118);
            this.pnlScene2.TabIndex = 1;
            this.pnlScene2.Visible = false;
            this.pnlScene2.SizeChanged += new System.EventHandler(this.pnlScene2_SizeChanged);
            this.pnlScene2.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.pnlScene2_ControlAdded);
            this.pnlScene2.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.pnlScene2_ControlRemoved);
            this.pnlScene2.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlScene2_DragDrop);
            this.pnlScene2.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlScene2_DragEnter);
            // 
            // pnlScene1
            // 
            this.pnlScene1.Controls.Add(this.chbOutput);
            this.pnlScene1.Controls.Add(this.lbScene5);
            this.pnlScene1.Controls.Add(this.lbScene3);
            this.pnlScene1.Controls.Add(this.lbScene2);
            this.pnlScene1.Controls.Add(this.lbScene1);
            this.pnlScene1.Controls.Add(this.lbScene6);
            this.pnlScene1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlScene1.Location = new System.Drawing.Point(0, 30);
            this.pnlScene1.Name = "pnlScene1";
            this.pnlScene1.Size = new System.Drawing.Size(379, 23);
            this.pnlScene1.TabIndex = 4;
            // 
            // lbScene5
            // 
            this.lbScene5.BackColor = System.Drawing.Color.Gainsboro;
            this.lbScene5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbScene5.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbScene5.Location = new System.Drawing.Point(565, 0);
            this.lbScene5.Name = "lbScene5";
            this.lbScene5.Size = new System.Drawing.Size(60, 23);
            this.lbScene5.TabIndex = 12;
            this.lbScene5.Text = "Remove";
            this.lbScene5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbScene3
            // 
            this.lbScene3.BackColor = System.Drawing.Color.Gainsboro;
            this.lbScene3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbScene3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbScene3.Location = new System.Drawing.Point(395, 0);
            this.lbScene3.Name = "lbScene3";
            this.lbScene3.Size = new System.Drawing.Size(170, 23);
            this.lbScene3.TabIndex = 11;
            this.lbScene3.Text = "Level";
            this.lbScene3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbScene2
            // 
            this.lbScene2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbScene2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbScene2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbScene2.Location = new System.Drawing.Point(235, 0);
            this.lbScene2.Name = "lbScene2";
            this.lbScene2.Size = new System.Drawing.Size(160, 23);
            this.lbScene2.TabIndex = 10;
            this.lbScene2.Text = "Channel remark";
            this.lbScene2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbScene1
            // 
            this.lbScene1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbScene1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbScene1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbScene1.Location = new System.Drawing.Point(180, 0);
            this.lbScene1.Name = "lbScene1";
            this.lbScene1.Size = new System.Drawing.Size(55, 23);
            this.lbScene1.TabIndex = 9;
            this.lbScene1.Text = "Chn no.";
            this.lbScene1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbScene6
            // 
            this.lbScene6.BackColor = System.Drawing.Color.Gainsboro;
            this.lbScene6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbScene6.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbScene6.Location = new System.Drawing.Point(0, 0);
            this.lbScene6.Name = "lbScene6";
            this.lbScene6.Size = new System.Drawing.Size(180, 23);
            this.lbScene6.TabIndex = 8;
            this.lbScene6.Text = "Device";
            this.lbScene6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbScene6.Visible = false;
            // 
            // pnlScene3
            // 
            this.pnlScene3.Controls.Add(this.lbCount);
            this.pnlScene3.Controls.Add(this.btnRead);
            this.pnlScene3.Controls.Add(this.btnSave);
            this.pnlScene3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlScene3.Location = new System.Drawing.Point(0, 0);
            this.pnlScene3.Name = "pnlScene3";
            this.pnlScene3.Size = new System.Drawing.Size(379, 30);
            this.pnlScene3.TabIndex = 3;
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(9, 6);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(38, 17);
            this.lbCount.TabIndex = 5;
            this.lbCount.Text = "          ";
            // 
            // btnRead
            // 
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Location = new System.Drawing.Point(77, 2);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(140, 25);
            this.btnRead.TabIndex = 1;
            this.btnRead.Text = "Read current level";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.tsbReadLevel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(222, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // P8
            // 
            this.P8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P8.Controls.Add(this.dgvScenes);
            this.P8.Controls.Add(this.btnAddScene);
            this.P8.Dock = System.Windows.Forms.DockStyle.Left;
            this.P8.Location = new System.Drawing.Point(238, 0);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(360, 531);
            this.P8.TabIndex = 3;
            // 
            // dgvScenes
            // 
            this.dgvScenes.AllowUserToAddRows = false;
            this.dgvScenes.AllowUserToDeleteRows = false;
            this.dgvScenes.AllowUserToResizeColumns = false;
            this.dgvScenes.AllowUserToResizeRows = false;
            this.dgvScenes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScenes.BackgroundColor = System.Drawing.Color.White;
            this.dgvScenes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvScenes.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScenes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvScenes.ColumnHeadersHeight = 22;
            this.dgvScenes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clS1,
            this.clS2,
            this.clS3,
            this.clS4});
            this.dgvScenes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScenes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvScenes.EnableHeadersVisualStyles = false;
            this.dgvScenes.Location = new System.Drawing.Point(0, 0);
            this.dgvScenes.MultiSelect = false;
            this.dgvScenes.Name = "dgvScenes";
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScenes.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvScenes.RowHeadersVisible = false;
            this.dgvScenes.RowTemplate.Height = 30;
            this.dgvScenes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScenes.Size = new System.Drawing.Size(358, 529);
            this.dgvScenes.TabIndex = 2;
            this.dgvScenes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScenes_CellClick);
            this.dgvScenes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScenes_CellValueChanged);
            this.dgvScenes.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvScenes_ColumnWidthChanged);
            this.dgvScenes.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvScenes_CurrentCellDirtyStateChanged);
            this.dgvScenes.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvScenes_RowsAdded);
            this.dgvScenes.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvScenes_RowsRemoved);
            this.dgvScenes.SelectionChanged += new System.EventHandler(this.dgvScenes_SelectionChanged);
            // 
            // clS1
            // 
            this.clS1.FillWeight = 58.82351F;
            this.clS1.HeaderText = "Scene no.";
            this.clS1.Name = "clS1";
            this.clS1.ReadOnly = true;
            this.clS1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS2
            // 
            this.clS2.FillWeight = 145.4217F;
            this.clS2.HeaderText = "Remark";
            this.clS2.MaxInputLength = 20;
            this.clS2.Name = "clS2";
            this.clS2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS3
            // 
            this.clS3.FillWeight = 95.75467F;
            this.clS3.HeaderText = "Runtime(mm:ss)";
            this.clS3.Name = "clS3";
            this.clS3.ReadOnly = true;
            this.clS3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clS3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clS4
            // 
            this.clS4.HeaderText = "Dali time";
            this.clS4.Name = "clS4";
            this.clS4.ReadOnly = true;
            this.clS4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clS4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clS4.Visible = false;
            // 
            // btnAddScene
            // 
            this.btnAddScene.BackColor = System.Drawing.Color.Gainsboro;
            this.btnAddScene.FlatAppearance.BorderSize = 0;
            this.btnAddScene.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddScene.Image = ((System.Drawing.Image)(resources.GetObject("btnAddScene.Image")));
            this.btnAddScene.Location = new System.Drawing.Point(214, 2);
            this.btnAddScene.Name = "btnAddScene";
            this.btnAddScene.Size = new System.Drawing.Size(26, 26);
            this.btnAddScene.TabIndex = 19;
            this.btnAddScene.UseVisualStyleBackColor = false;
            this.btnAddScene.SizeChanged += new System.EventHandler(this.btnAddScene_SizeChanged);
            this.btnAddScene.Click += new System.EventHandler(this.btnAddScene_Click);
            // 
            // P1
            // 
            this.P1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P1.Controls.Add(this.pnlZone);
            this.P1.Dock = System.Windows.Forms.DockStyle.Left;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(238, 531);
            this.P1.TabIndex = 2;
            // 
            // P13
            // 
            this.P13.Controls.Add(this.P2);
            this.P13.Controls.Add(this.P15);
            this.P13.Controls.Add(this.P14);
            this.P13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P13.Location = new System.Drawing.Point(0, 0);
            this.P13.Name = "P13";
            this.P13.Size = new System.Drawing.Size(1298, 561);
            this.P13.TabIndex = 3;
            // 
            // P2
            // 
            this.P2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P2.Controls.Add(this.pnlChannle);
            this.P2.Controls.Add(this.pnlTarget);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(979, 30);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(319, 531);
            this.P2.TabIndex = 5;
            // 
            // P15
            // 
            this.P15.Controls.Add(this.P16);
            this.P15.Dock = System.Windows.Forms.DockStyle.Left;
            this.P15.Location = new System.Drawing.Point(0, 30);
            this.P15.Name = "P15";
            this.P15.Size = new System.Drawing.Size(979, 531);
            this.P15.TabIndex = 4;
            // 
            // P16
            // 
            this.P16.Controls.Add(this.P3);
            this.P16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P16.Location = new System.Drawing.Point(0, 0);
            this.P16.Name = "P16";
            this.P16.Size = new System.Drawing.Size(979, 531);
            this.P16.TabIndex = 3;
            // 
            // P14
            // 
            this.P14.Controls.Add(this.P4);
            this.P14.Dock = System.Windows.Forms.DockStyle.Top;
            this.P14.Location = new System.Drawing.Point(0, 0);
            this.P14.Name = "P14";
            this.P14.Size = new System.Drawing.Size(1298, 30);
            this.P14.TabIndex = 3;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.P18);
            this.P4.Controls.Add(this.P17);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(1298, 30);
            this.P4.TabIndex = 0;
            // 
            // P18
            // 
            this.P18.Controls.Add(this.btnSwitch);
            this.P18.Controls.Add(this.btnSysRuntime);
            this.P18.Controls.Add(this.btnSysName);
            this.P18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P18.Location = new System.Drawing.Point(770, 0);
            this.P18.Name = "P18";
            this.P18.Size = new System.Drawing.Size(528, 30);
            this.P18.TabIndex = 23;
            // 
            // btnSwitch
            // 
            this.btnSwitch.Location = new System.Drawing.Point(174, 2);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(130, 23);
            this.btnSwitch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSwitch.TabIndex = 4;
            this.btnSwitch.Tag = "0";
            this.btnSwitch.Text = "Switch view";
            this.btnSwitch.UseVisualStyleBackColor = true;
            this.btnSwitch.Click += new System.EventHandler(this.tsbTarget_Click);
            // 
            // btnSysRuntime
            // 
            this.btnSysRuntime.Location = new System.Drawing.Point(308, 3);
            this.btnSysRuntime.Name = "btnSysRuntime";
            this.btnSysRuntime.Size = new System.Drawing.Size(150, 23);
            this.btnSysRuntime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSysRuntime.TabIndex = 3;
            this.btnSysRuntime.Text = "Sync scene runtime";
            this.btnSysRuntime.UseVisualStyleBackColor = true;
            this.btnSysRuntime.Click += new System.EventHandler(this.tsbRuntime_Click);
            // 
            // btnSysName
            // 
            this.btnSysName.Location = new System.Drawing.Point(40, 2);
            this.btnSysName.Name = "btnSysName";
            this.btnSysName.Size = new System.Drawing.Size(130, 23);
            this.btnSysName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSysName.TabIndex = 2;
            this.btnSysName.Text = "Sync scene name";
            this.btnSysName.UseVisualStyleBackColor = true;
            this.btnSysName.Click += new System.EventHandler(this.tsbRemark_Click);
            // 
            // P17
            // 
            this.P17.Controls.Add(this.panel1);
            this.P17.Controls.Add(this.P20);
            this.P17.Dock = System.Windows.Forms.DockStyle.Left;
            this.P17.Location = new System.Drawing.Point(0, 0);
            this.P17.Name = "P17";
            this.P17.Size = new System.Drawing.Size(770, 30);
            this.P17.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbModel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(311, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(459, 30);
            this.panel1.TabIndex = 6;
            // 
            // lbModel
            // 
            this.lbModel.AutoSize = true;
            this.lbModel.Location = new System.Drawing.Point(7, 6);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(44, 17);
            this.lbModel.TabIndex = 3;
            this.lbModel.Text = "            ";
            // 
            // P20
            // 
            this.P20.Controls.Add(this.cbChooseDevice2);
            this.P20.Controls.Add(this.cbChooseDevice);
            this.P20.Dock = System.Windows.Forms.DockStyle.Left;
            this.P20.Location = new System.Drawing.Point(0, 0);
            this.P20.Name = "P20";
            this.P20.Size = new System.Drawing.Size(311, 30);
            this.P20.TabIndex = 5;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "iconfinder_arrow-left_227602.png");
            this.imageList1.Images.SetKeyName(1, "iconfinder_arrow-right_227601.png");
            // 
            // FrmGloableScene
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1298, 561);
            this.Controls.Add(this.P13);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmGloableScene";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Global scenes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmGloableScene_Load);
            this.pnlZone.ResumeLayout(false);
            this.pnlZone1.ResumeLayout(false);
            this.pnlChannle.ResumeLayout(false);
            this.pnlChannel2.ResumeLayout(false);
            this.pnlChannel3.ResumeLayout(false);
            this.pnlTarget.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P9.ResumeLayout(false);
            this.pnlScene1.ResumeLayout(false);
            this.pnlScene1.PerformLayout();
            this.pnlScene3.ResumeLayout(false);
            this.pnlScene3.PerformLayout();
            this.P8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScenes)).EndInit();
            this.P1.ResumeLayout(false);
            this.P13.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P15.ResumeLayout(false);
            this.P16.ResumeLayout(false);
            this.P14.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P18.ResumeLayout(false);
            this.P17.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.P20.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
