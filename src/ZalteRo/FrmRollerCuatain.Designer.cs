namespace ZalteRo
{
    partial class FrmRollerCuatain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRollerCuatain));
            this.lbSList = new System.Windows.Forms.TabControl();
            this.cmNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tabRev = new System.Windows.Forms.TabPage();
            this.pnlWireless = new System.Windows.Forms.Panel();
            this.grpTest = new System.Windows.Forms.GroupBox();
            this.lb = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.cbTest = new System.Windows.Forms.ComboBox();
            this.btnrefence = new System.Windows.Forms.Button();
            this.lbPercent = new System.Windows.Forms.Label();
            this.grpSetup = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSopen = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnSOff = new System.Windows.Forms.Button();
            this.btnOff = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btnMomentary = new System.Windows.Forms.Button();
            this.cbMomentary = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSaveOther = new System.Windows.Forms.Button();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.lbSList.SuspendLayout();
            this.cmNew.SuspendLayout();
            this.tabRev.SuspendLayout();
            this.grpTest.SuspendLayout();
            this.grpSetup.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbSList
            // 
            this.lbSList.ContextMenuStrip = this.cmNew;
            this.lbSList.Controls.Add(this.tabRev);
            this.lbSList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSList.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbSList.Location = new System.Drawing.Point(0, 0);
            this.lbSList.Name = "lbSList";
            this.lbSList.SelectedIndex = 0;
            this.lbSList.Size = new System.Drawing.Size(843, 652);
            this.lbSList.TabIndex = 85;
            // 
            // cmNew
            // 
            this.cmNew.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmRead,
            this.toolStripSeparator9});
            this.cmNew.Name = "cmNew";
            this.cmNew.Size = new System.Drawing.Size(418, 34);
            // 
            // tmRead
            // 
            this.tmRead.Font = new System.Drawing.Font("Calibri", 12F);
            this.tmRead.Name = "tmRead";
            this.tmRead.Size = new System.Drawing.Size(417, 24);
            this.tmRead.Tag = "0";
            this.tmRead.Text = "Refresh(Clear memory data and reread from device )";
            this.tmRead.Click += new System.EventHandler(this.tmRead_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(414, 6);
            // 
            // tabRev
            // 
            this.tabRev.BackColor = System.Drawing.Color.White;
            this.tabRev.Controls.Add(this.pnlWireless);
            this.tabRev.Controls.Add(this.grpTest);
            this.tabRev.Controls.Add(this.grpSetup);
            this.tabRev.Controls.Add(this.groupBox1);
            this.tabRev.Location = new System.Drawing.Point(4, 24);
            this.tabRev.Name = "tabRev";
            this.tabRev.Padding = new System.Windows.Forms.Padding(3);
            this.tabRev.Size = new System.Drawing.Size(835, 624);
            this.tabRev.TabIndex = 0;
            this.tabRev.Text = "Curtain Setting";
            // 
            // pnlWireless
            // 
            this.pnlWireless.Location = new System.Drawing.Point(552, 10);
            this.pnlWireless.Name = "pnlWireless";
            this.pnlWireless.Size = new System.Drawing.Size(269, 230);
            this.pnlWireless.TabIndex = 108;
            // 
            // grpTest
            // 
            this.grpTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpTest.Controls.Add(this.lb);
            this.grpTest.Controls.Add(this.btnTest);
            this.grpTest.Controls.Add(this.cbTest);
            this.grpTest.Controls.Add(this.btnrefence);
            this.grpTest.Controls.Add(this.lbPercent);
            this.grpTest.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTest.Location = new System.Drawing.Point(8, 331);
            this.grpTest.Name = "grpTest";
            this.grpTest.Size = new System.Drawing.Size(538, 94);
            this.grpTest.TabIndex = 1;
            this.grpTest.TabStop = false;
            this.grpTest.Text = "Test after setup";
            // 
            // lb
            // 
            this.lb.AutoSize = true;
            this.lb.Font = new System.Drawing.Font("Calibri", 10F);
            this.lb.Location = new System.Drawing.Point(23, 26);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(102, 17);
            this.lb.TabIndex = 103;
            this.lb.Text = "Current percent:";
            // 
            // btnTest
            // 
            this.btnTest.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTest.Location = new System.Drawing.Point(413, 55);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(109, 30);
            this.btnTest.TabIndex = 102;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // cbTest
            // 
            this.cbTest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTest.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbTest.FormattingEnabled = true;
            this.cbTest.Location = new System.Drawing.Point(23, 59);
            this.cbTest.Name = "cbTest";
            this.cbTest.Size = new System.Drawing.Size(189, 23);
            this.cbTest.TabIndex = 101;
            // 
            // btnrefence
            // 
            this.btnrefence.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnrefence.Image = ((System.Drawing.Image)(resources.GetObject("btnrefence.Image")));
            this.btnrefence.Location = new System.Drawing.Point(413, 21);
            this.btnrefence.Name = "btnrefence";
            this.btnrefence.Size = new System.Drawing.Size(106, 26);
            this.btnrefence.TabIndex = 100;
            this.btnrefence.UseVisualStyleBackColor = true;
            this.btnrefence.Click += new System.EventHandler(this.btnrefence_Click);
            // 
            // lbPercent
            // 
            this.lbPercent.AutoSize = true;
            this.lbPercent.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbPercent.ForeColor = System.Drawing.Color.Blue;
            this.lbPercent.Location = new System.Drawing.Point(143, 26);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(42, 17);
            this.lbPercent.TabIndex = 0;
            this.lbPercent.Text = "label1";
            // 
            // grpSetup
            // 
            this.grpSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpSetup.Controls.Add(this.groupBox3);
            this.grpSetup.Controls.Add(this.groupBox4);
            this.grpSetup.Controls.Add(this.panel9);
            this.grpSetup.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpSetup.Location = new System.Drawing.Point(8, 74);
            this.grpSetup.Name = "grpSetup";
            this.grpSetup.Size = new System.Drawing.Size(538, 251);
            this.grpSetup.TabIndex = 0;
            this.grpSetup.TabStop = false;
            this.grpSetup.Text = "Installation and ranging";
            // 
            // groupBox3
            // 
            this.groupBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox3.Controls.Add(this.btnSopen);
            this.groupBox3.Controls.Add(this.btnOpen);
            this.groupBox3.Location = new System.Drawing.Point(3, 86);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(535, 80);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Sure open position";
            // 
            // btnSopen
            // 
            this.btnSopen.Enabled = false;
            this.btnSopen.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSopen.Location = new System.Drawing.Point(410, 23);
            this.btnSopen.Name = "btnSopen";
            this.btnSopen.Size = new System.Drawing.Size(106, 30);
            this.btnSopen.TabIndex = 2;
            this.btnSopen.Text = "Sure";
            this.btnSopen.UseVisualStyleBackColor = true;
            this.btnSopen.Click += new System.EventHandler(this.btnSopen_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Enabled = false;
            this.btnOpen.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnOpen.Location = new System.Drawing.Point(20, 23);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(189, 30);
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "Begin sure open position";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox4.Controls.Add(this.btnSOff);
            this.groupBox4.Controls.Add(this.btnOff);
            this.groupBox4.Location = new System.Drawing.Point(3, 172);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(535, 66);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sure off position";
            // 
            // btnSOff
            // 
            this.btnSOff.Enabled = false;
            this.btnSOff.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSOff.Location = new System.Drawing.Point(410, 23);
            this.btnSOff.Name = "btnSOff";
            this.btnSOff.Size = new System.Drawing.Size(106, 30);
            this.btnSOff.TabIndex = 3;
            this.btnSOff.Text = "Sure";
            this.btnSOff.UseVisualStyleBackColor = true;
            this.btnSOff.Click += new System.EventHandler(this.btnSOff_Click);
            // 
            // btnOff
            // 
            this.btnOff.Enabled = false;
            this.btnOff.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnOff.Location = new System.Drawing.Point(20, 23);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new System.Drawing.Size(189, 30);
            this.btnOff.TabIndex = 2;
            this.btnOff.Text = "Begin sure off position";
            this.btnOff.UseVisualStyleBackColor = true;
            this.btnOff.Click += new System.EventHandler(this.btnOff_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btnMomentary);
            this.panel9.Controls.Add(this.cbMomentary);
            this.panel9.Controls.Add(this.btnStart);
            this.panel9.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel9.Location = new System.Drawing.Point(3, 20);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(529, 59);
            this.panel9.TabIndex = 0;
            // 
            // btnMomentary
            // 
            this.btnMomentary.Enabled = false;
            this.btnMomentary.Location = new System.Drawing.Point(410, 11);
            this.btnMomentary.Name = "btnMomentary";
            this.btnMomentary.Size = new System.Drawing.Size(106, 30);
            this.btnMomentary.TabIndex = 2;
            this.btnMomentary.Text = "Momentary";
            this.btnMomentary.UseVisualStyleBackColor = true;
            this.btnMomentary.Click += new System.EventHandler(this.btnMomentary_Click);
            // 
            // cbMomentary
            // 
            this.cbMomentary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMomentary.Enabled = false;
            this.cbMomentary.FormattingEnabled = true;
            this.cbMomentary.Location = new System.Drawing.Point(248, 15);
            this.cbMomentary.Name = "cbMomentary";
            this.cbMomentary.Size = new System.Drawing.Size(149, 23);
            this.cbMomentary.TabIndex = 1;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(20, 11);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(189, 30);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start debug";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox1.Controls.Add(this.btnSaveOther);
            this.groupBox1.Controls.Add(this.rb2);
            this.groupBox1.Controls.Add(this.rb1);
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox1.Location = new System.Drawing.Point(8, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(538, 55);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Motor running";
            // 
            // btnSaveOther
            // 
            this.btnSaveOther.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSaveOther.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveOther.Image")));
            this.btnSaveOther.Location = new System.Drawing.Point(413, 19);
            this.btnSaveOther.Name = "btnSaveOther";
            this.btnSaveOther.Size = new System.Drawing.Size(106, 25);
            this.btnSaveOther.TabIndex = 102;
            this.btnSaveOther.UseVisualStyleBackColor = true;
            this.btnSaveOther.Click += new System.EventHandler(this.btnSaveOther_Click);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb2.Location = new System.Drawing.Point(139, 24);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(87, 21);
            this.rb2.TabIndex = 5;
            this.rb2.Tag = "1";
            this.rb2.Text = "Backwards";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb1.Location = new System.Drawing.Point(23, 23);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(73, 21);
            this.rb1.TabIndex = 4;
            this.rb1.TabStop = true;
            this.rb1.Tag = "0";
            this.rb1.Text = "Forward";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.tsl3,
            this.tsbar,
            this.tsbl4,
            this.tsbHint});
            this.statusStrip1.Location = new System.Drawing.Point(0, 652);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(843, 30);
            this.statusStrip1.TabIndex = 87;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(150, 25);
            this.toolStripStatusLabel1.Text = "Current device:";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(14, 25);
            this.toolStripStatusLabel2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.AutoSize = false;
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(160, 25);
            this.tsl3.Text = "toolStripStatusLabel1";
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(100, 24);
            this.tsbar.Visible = false;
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
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "TXT File|*.txt";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // FrmRollerCuatain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(843, 682);
            this.Controls.Add(this.lbSList);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.Name = "FrmRollerCuatain";
            this.Text = "FrmRollerCuatain";
            this.Load += new System.EventHandler(this.FrmRollerCuatain_Load);
            this.Shown += new System.EventHandler(this.FrmRollerCuatain_Shown);
            this.lbSList.ResumeLayout(false);
            this.cmNew.ResumeLayout(false);
            this.tabRev.ResumeLayout(false);
            this.grpTest.ResumeLayout(false);
            this.grpTest.PerformLayout();
            this.grpSetup.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl lbSList;
        private System.Windows.Forms.TabPage tabRev;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.ToolStripStatusLabel tsbHint;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.GroupBox grpSetup;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnSOff;
        private System.Windows.Forms.Button btnOff;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSopen;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button btnMomentary;
        private System.Windows.Forms.ComboBox cbMomentary;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnSaveOther;
        private System.Windows.Forms.ContextMenuStrip cmNew;
        private System.Windows.Forms.ToolStripMenuItem tmRead;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.GroupBox grpTest;
        private System.Windows.Forms.Label lb;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.ComboBox cbTest;
        private System.Windows.Forms.Button btnrefence;
        private System.Windows.Forms.Label lbPercent;
        private System.Windows.Forms.Panel pnlWireless;
    }
}
