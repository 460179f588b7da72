namespace ZalteRo
{
    partial class UserHDLON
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserHDLON));
            this.P3 = new System.Windows.Forms.Panel();
            this.P5 = new System.Windows.Forms.Panel();
            this.P6 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.tspLight1 = new System.Windows.Forms.ToolStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.P1 = new System.Windows.Forms.Panel();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.P2 = new System.Windows.Forms.Panel();
            this.P10 = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.P9 = new System.Windows.Forms.Panel();
            this.P11 = new System.Windows.Forms.Panel();
            this.pnlFloor = new System.Windows.Forms.Panel();
            this.pnlFloor2 = new System.Windows.Forms.Panel();
            this.pnlFloor1 = new System.Windows.Forms.Panel();
            this.btnAddRoom = new System.Windows.Forms.Button();
            this.btnAddFloor = new System.Windows.Forms.Button();
            this.P12 = new System.Windows.Forms.Panel();
            this.P13 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.p14 = new System.Windows.Forms.Panel();
            this.P3.SuspendLayout();
            this.P5.SuspendLayout();
            this.P4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P10.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.P9.SuspendLayout();
            this.P11.SuspendLayout();
            this.pnlFloor.SuspendLayout();
            this.pnlFloor1.SuspendLayout();
            this.P12.SuspendLayout();
            this.P13.SuspendLayout();
            this.p14.SuspendLayout();
            this.SuspendLayout();
            // 
            // P3
            // 
            this.P3.Controls.Add(this.P5);
            this.P3.Controls.Add(this.P4);
            this.P3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(370, 444);
            this.P3.TabIndex = 0;
            // 
            // P5
            // 
            this.P5.Controls.Add(this.P6);
            this.P5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(285, 444);
            this.P5.TabIndex = 10;
            // 
            // P6
            // 
            this.P6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P6.Location = new System.Drawing.Point(0, 0);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(285, 444);
            this.P6.TabIndex = 9;
            this.P6.Visible = false;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.tspLight1);
            this.P4.Dock = System.Windows.Forms.DockStyle.Right;
            this.P4.Location = new System.Drawing.Point(285, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(85, 444);
            this.P4.TabIndex = 7;
            // 
            // tspLight1
            // 
            this.tspLight1.BackColor = System.Drawing.Color.White;
            this.tspLight1.Dock = System.Windows.Forms.DockStyle.None;
            this.tspLight1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tspLight1.Location = new System.Drawing.Point(16, 17);
            this.tspLight1.Name = "tspLight1";
            this.tspLight1.Size = new System.Drawing.Size(26, 111);
            this.tspLight1.TabIndex = 6;
            this.tspLight1.Text = "toolStrip1";
            this.tspLight1.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.tspLight_ItemAdded);
            this.tspLight1.VisibleChanged += new System.EventHandler(this.tspLight1_VisibleChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(419, 120);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.VisibleChanged += new System.EventHandler(this.tabControl1_VisibleChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(411, 92);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Binded device";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.tabControl3);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(411, 92);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Scene list";
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage5);
            this.tabControl3.Controls.Add(this.tabPage6);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(3, 3);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(405, 86);
            this.tabControl3.TabIndex = 2;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(397, 58);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Binded device";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(397, 60);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Add form buspro";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.Gainsboro;
            this.btn1.Location = new System.Drawing.Point(321, 2);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(100, 25);
            this.btn1.TabIndex = 0;
            this.btn1.Text = "Download";
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.BackColor = System.Drawing.Color.Gainsboro;
            this.btn2.Location = new System.Drawing.Point(427, 2);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(100, 25);
            this.btn2.TabIndex = 1;
            this.btn2.Text = "Upload";
            this.btn2.UseVisualStyleBackColor = false;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // P1
            // 
            this.P1.Controls.Add(this.btn4);
            this.P1.Controls.Add(this.btn5);
            this.P1.Controls.Add(this.btn3);
            this.P1.Controls.Add(this.btn2);
            this.P1.Controls.Add(this.btn1);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(646, 30);
            this.P1.TabIndex = 4;
            // 
            // btn4
            // 
            this.btn4.BackColor = System.Drawing.Color.Gainsboro;
            this.btn4.Location = new System.Drawing.Point(3, 2);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(100, 25);
            this.btn4.TabIndex = 4;
            this.btn4.Text = "Device list";
            this.btn4.UseVisualStyleBackColor = false;
            this.btn4.Click += new System.EventHandler(this.btn4_Click);
            // 
            // btn5
            // 
            this.btn5.BackColor = System.Drawing.Color.Gainsboro;
            this.btn5.Location = new System.Drawing.Point(109, 2);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(100, 25);
            this.btn5.TabIndex = 3;
            this.btn5.Text = "Room list";
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.Click += new System.EventHandler(this.btn5_Click);
            // 
            // btn3
            // 
            this.btn3.BackColor = System.Drawing.Color.Gainsboro;
            this.btn3.Location = new System.Drawing.Point(215, 2);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(100, 25);
            this.btn3.TabIndex = 2;
            this.btn3.Text = "Gloable scene";
            this.btn3.UseVisualStyleBackColor = false;
            this.btn3.Click += new System.EventHandler(this.btn3_Click);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.P10);
            this.P2.Controls.Add(this.P9);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(646, 414);
            this.P2.TabIndex = 5;
            // 
            // P10
            // 
            this.P10.Controls.Add(this.tabControl2);
            this.P10.Controls.Add(this.tabControl1);
            this.P10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P10.Location = new System.Drawing.Point(215, 0);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(431, 414);
            this.P10.TabIndex = 1;
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Location = new System.Drawing.Point(3, 132);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(419, 97);
            this.tabControl2.TabIndex = 1;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            this.tabControl2.VisibleChanged += new System.EventHandler(this.tabControl2_VisibleChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(411, 69);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Binded device";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(411, 71);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Add form buspro";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // P9
            // 
            this.P9.Controls.Add(this.P11);
            this.P9.Dock = System.Windows.Forms.DockStyle.Left;
            this.P9.Location = new System.Drawing.Point(0, 0);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(215, 414);
            this.P9.TabIndex = 0;
            // 
            // P11
            // 
            this.P11.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.P11.Controls.Add(this.pnlFloor);
            this.P11.Controls.Add(this.pnlFloor1);
            this.P11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P11.Location = new System.Drawing.Point(0, 0);
            this.P11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P11.Name = "P11";
            this.P11.Size = new System.Drawing.Size(215, 414);
            this.P11.TabIndex = 1;
            // 
            // pnlFloor
            // 
            this.pnlFloor.AutoScroll = true;
            this.pnlFloor.Controls.Add(this.pnlFloor2);
            this.pnlFloor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFloor.Location = new System.Drawing.Point(0, 40);
            this.pnlFloor.Name = "pnlFloor";
            this.pnlFloor.Size = new System.Drawing.Size(215, 374);
            this.pnlFloor.TabIndex = 4;
            // 
            // pnlFloor2
            // 
            this.pnlFloor2.AutoScroll = true;
            this.pnlFloor2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFloor2.Location = new System.Drawing.Point(0, 0);
            this.pnlFloor2.Name = "pnlFloor2";
            this.pnlFloor2.Size = new System.Drawing.Size(215, 374);
            this.pnlFloor2.TabIndex = 1;
            // 
            // pnlFloor1
            // 
            this.pnlFloor1.Controls.Add(this.btnAddRoom);
            this.pnlFloor1.Controls.Add(this.btnAddFloor);
            this.pnlFloor1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFloor1.Location = new System.Drawing.Point(0, 0);
            this.pnlFloor1.Name = "pnlFloor1";
            this.pnlFloor1.Size = new System.Drawing.Size(215, 40);
            this.pnlFloor1.TabIndex = 3;
            this.pnlFloor1.Visible = false;
            // 
            // btnAddRoom
            // 
            this.btnAddRoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddRoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRoom.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnAddRoom.ForeColor = System.Drawing.Color.White;
            this.btnAddRoom.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRoom.Image")));
            this.btnAddRoom.Location = new System.Drawing.Point(106, 0);
            this.btnAddRoom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddRoom.Name = "btnAddRoom";
            this.btnAddRoom.Size = new System.Drawing.Size(109, 40);
            this.btnAddRoom.TabIndex = 1;
            this.btnAddRoom.Text = "New room";
            this.btnAddRoom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddRoom.UseVisualStyleBackColor = true;
            this.btnAddRoom.Click += new System.EventHandler(this.btnAddRoom_Click);
            // 
            // btnAddFloor
            // 
            this.btnAddFloor.BackColor = System.Drawing.Color.FromArgb(98, 148, 224);
            this.btnAddFloor.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAddFloor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddFloor.ForeColor = System.Drawing.Color.White;
            this.btnAddFloor.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFloor.Image")));
            this.btnAddFloor.Location = new System.Drawing.Point(0, 0);
            this.btnAddFloor.Name = "btnAddFloor";
            this.btnAddFloor.Size = new System.Drawing.Size(106, 40);
            this.btnAddFloor.TabIndex = 0;
            this.btnAddFloor.Text = "New floor";
            this.btnAddFloor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFloor.UseVisualStyleBackColor = false;
            this.btnAddFloor.Click += new System.EventHandler(this.btnAddFloor_Click);
            // 
            // P12
            // 
            this.P12.Controls.Add(this.P13);
            this.P12.Controls.Add(this.P1);
            this.P12.Dock = System.Windows.Forms.DockStyle.Left;
            this.P12.Location = new System.Drawing.Point(0, 0);
            this.P12.Name = "P12";
            this.P12.Size = new System.Drawing.Size(646, 444);
            this.P12.TabIndex = 6;
            // 
            // P13
            // 
            this.P13.Controls.Add(this.P2);
            this.P13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P13.Location = new System.Drawing.Point(0, 30);
            this.P13.Name = "P13";
            this.P13.Size = new System.Drawing.Size(646, 414);
            this.P13.TabIndex = 6;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.Location = new System.Drawing.Point(646, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 444);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // p14
            // 
            this.p14.Controls.Add(this.P3);
            this.p14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p14.Location = new System.Drawing.Point(650, 0);
            this.p14.Name = "p14";
            this.p14.Size = new System.Drawing.Size(370, 444);
            this.p14.TabIndex = 8;
            // 
            // UserHDLON
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.p14);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.P12);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserHDLON";
            this.Size = new System.Drawing.Size(1020, 444);
            this.Load += new System.EventHandler(this.UserHDLON_Load);
            this.P3.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P10.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.P9.ResumeLayout(false);
            this.P11.ResumeLayout(false);
            this.pnlFloor.ResumeLayout(false);
            this.pnlFloor1.ResumeLayout(false);
            this.P12.ResumeLayout(false);
            this.P13.ResumeLayout(false);
            this.p14.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.ToolStrip tspLight1;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Panel P10;
        private System.Windows.Forms.Panel P9;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel P11;
        private System.Windows.Forms.Panel pnlFloor;
        public System.Windows.Forms.Panel pnlFloor2;
        private System.Windows.Forms.Panel pnlFloor1;
        private System.Windows.Forms.Button btnAddRoom;
        private System.Windows.Forms.Button btnAddFloor;
        private System.Windows.Forms.Panel P12;
        private System.Windows.Forms.Panel P13;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel p14;
    }
}
