namespace ZalteRo
{
    partial class userMusicControl
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlEnable = new System.Windows.Forms.Panel();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.pnlMusic1 = new System.Windows.Forms.Panel();
            this.SourceEnableList = new System.Windows.Forms.CheckedListBox();
            this.lbMusic = new System.Windows.Forms.Label();
            this.P3 = new System.Windows.Forms.Panel();
            this.pnlMusic2 = new System.Windows.Forms.Panel();
            this.SourceChooseList = new System.Windows.Forms.CheckedListBox();
            this.lbMusic2 = new System.Windows.Forms.Label();
            this.pnlMuisc = new System.Windows.Forms.Panel();
            this.pnlFH1 = new System.Windows.Forms.Panel();
            this.txtMusic3 = new System.Windows.Forms.TextBox();
            this.txtMusic2 = new System.Windows.Forms.TextBox();
            this.lbMusic4 = new System.Windows.Forms.Label();
            this.lbMusic1 = new System.Windows.Forms.Label();
            this.txtMusic1 = new System.Windows.Forms.TextBox();
            this.lbMusic3 = new System.Windows.Forms.Label();
            this.lbMusic5 = new System.Windows.Forms.Label();
            this.P1.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlEnable.SuspendLayout();
            this.P2.SuspendLayout();
            this.pnlMusic1.SuspendLayout();
            this.P3.SuspendLayout();
            this.pnlMusic2.SuspendLayout();
            this.pnlMuisc.SuspendLayout();
            this.pnlFH1.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P1.Controls.Add(this.pnlRemark);
            this.P1.Controls.Add(this.pnlEnable);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(626, 35);
            this.P1.TabIndex = 1;
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRemark.Location = new System.Drawing.Point(85, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new System.Drawing.Size(302, 33);
            this.pnlRemark.TabIndex = 4;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(6, 8);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 1;
            this.lbRemark.Text = "Remark:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(71, 5);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(213, 24);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // pnlEnable
            // 
            this.pnlEnable.Controls.Add(this.chbEnable);
            this.pnlEnable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnable.Location = new System.Drawing.Point(0, 0);
            this.pnlEnable.Name = "pnlEnable";
            this.pnlEnable.Size = new System.Drawing.Size(85, 33);
            this.pnlEnable.TabIndex = 3;
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(8, 7);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(65, 21);
            this.chbEnable.TabIndex = 0;
            this.chbEnable.Text = "Enable";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // P2
            // 
            this.P2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P2.Controls.Add(this.pnlMusic1);
            this.P2.Controls.Add(this.lbMusic);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 35);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(626, 163);
            this.P2.TabIndex = 2;
            // 
            // pnlMusic1
            // 
            this.pnlMusic1.Controls.Add(this.SourceEnableList);
            this.pnlMusic1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMusic1.Location = new System.Drawing.Point(0, 22);
            this.pnlMusic1.Name = "pnlMusic1";
            this.pnlMusic1.Size = new System.Drawing.Size(624, 139);
            this.pnlMusic1.TabIndex = 1;
            // 
            // SourceEnableList
            // 
            this.SourceEnableList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SourceEnableList.CheckOnClick = true;
            this.SourceEnableList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SourceEnableList.FormattingEnabled = true;
            this.SourceEnableList.Location = new System.Drawing.Point(0, 0);
            this.SourceEnableList.Name = "SourceEnableList";
            this.SourceEnableList.Size = new System.Drawing.Size(624, 139);
            this.SourceEnableList.TabIndex = 0;
            this.SourceEnableList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.SourceEnableList_ItemCheck);
            // 
            // lbMusic
            // 
            this.lbMusic.BackColor = System.Drawing.Color.Gainsboro;
            this.lbMusic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMusic.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMusic.Location = new System.Drawing.Point(0, 0);
            this.lbMusic.Name = "lbMusic";
            this.lbMusic.Size = new System.Drawing.Size(624, 22);
            this.lbMusic.TabIndex = 0;
            this.lbMusic.Text = "Source enable";
            this.lbMusic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P3
            // 
            this.P3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P3.Controls.Add(this.pnlMusic2);
            this.P3.Controls.Add(this.lbMusic2);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 198);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(626, 154);
            this.P3.TabIndex = 3;
            // 
            // pnlMusic2
            // 
            this.pnlMusic2.Controls.Add(this.SourceChooseList);
            this.pnlMusic2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMusic2.Location = new System.Drawing.Point(0, 22);
            this.pnlMusic2.Name = "pnlMusic2";
            this.pnlMusic2.Size = new System.Drawing.Size(624, 130);
            this.pnlMusic2.TabIndex = 2;
            // 
            // SourceChooseList
            // 
            this.SourceChooseList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SourceChooseList.CheckOnClick = true;
            this.SourceChooseList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SourceChooseList.FormattingEnabled = true;
            this.SourceChooseList.Location = new System.Drawing.Point(0, 0);
            this.SourceChooseList.Name = "SourceChooseList";
            this.SourceChooseList.Size = new System.Drawing.Size(624, 130);
            this.SourceChooseList.TabIndex = 1;
            this.SourceChooseList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.SourceChooseList_ItemCheck);
            // 
            // lbMusic2
            // 
            this.lbMusic2.BackColor = System.Drawing.Color.Gainsboro;
            this.lbMusic2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMusic2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMusic2.Location = new System.Drawing.Point(0, 0);
            this.lbMusic2.Name = "lbMusic2";
            this.lbMusic2.Size = new System.Drawing.Size(624, 22);
            this.lbMusic2.TabIndex = 1;
            this.lbMusic2.Text = "Choose source";
            this.lbMusic2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlMuisc
            // 
            this.pnlMuisc.AllowDrop = true;
            this.pnlMuisc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMuisc.Controls.Add(this.pnlFH1);
            this.pnlMuisc.Controls.Add(this.lbMusic5);
            this.pnlMuisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMuisc.Location = new System.Drawing.Point(0, 352);
            this.pnlMuisc.Name = "pnlMuisc";
            this.pnlMuisc.Size = new System.Drawing.Size(626, 131);
            this.pnlMuisc.TabIndex = 4;
            this.pnlMuisc.Tag = "1";
            this.pnlMuisc.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlMuisc_DragDrop);
            this.pnlMuisc.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlMuisc_DragEnter);
            this.pnlMuisc.DragLeave += new System.EventHandler(this.pnlMuisc_DragLeave);
            // 
            // pnlFH1
            // 
            this.pnlFH1.Controls.Add(this.txtMusic3);
            this.pnlFH1.Controls.Add(this.txtMusic2);
            this.pnlFH1.Controls.Add(this.lbMusic4);
            this.pnlFH1.Controls.Add(this.lbMusic1);
            this.pnlFH1.Controls.Add(this.txtMusic1);
            this.pnlFH1.Controls.Add(this.lbMusic3);
            this.pnlFH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFH1.Location = new System.Drawing.Point(0, 22);
            this.pnlFH1.Name = "pnlFH1";
            this.pnlFH1.Size = new System.Drawing.Size(624, 107);
            this.pnlFH1.TabIndex = 1;
            // 
            // txtMusic3
            // 
            this.txtMusic3.Location = new System.Drawing.Point(293, 78);
            this.txtMusic3.MaxLength = 3;
            this.txtMusic3.Name = "txtMusic3";
            this.txtMusic3.Size = new System.Drawing.Size(107, 24);
            this.txtMusic3.TabIndex = 110;
            this.txtMusic3.TextChanged += new System.EventHandler(this.txtMusic3_TextChanged);
            this.txtMusic3.Leave += new System.EventHandler(this.txtMusic1_Leave);
            // 
            // txtMusic2
            // 
            this.txtMusic2.Location = new System.Drawing.Point(293, 44);
            this.txtMusic2.MaxLength = 3;
            this.txtMusic2.Name = "txtMusic2";
            this.txtMusic2.Size = new System.Drawing.Size(107, 24);
            this.txtMusic2.TabIndex = 109;
            this.txtMusic2.TextChanged += new System.EventHandler(this.txtMusic2_TextChanged);
            this.txtMusic2.Leave += new System.EventHandler(this.txtMusic1_Leave);
            // 
            // lbMusic4
            // 
            this.lbMusic4.AutoSize = true;
            this.lbMusic4.Location = new System.Drawing.Point(206, 81);
            this.lbMusic4.Name = "lbMusic4";
            this.lbMusic4.Size = new System.Drawing.Size(56, 17);
            this.lbMusic4.TabIndex = 106;
            this.lbMusic4.Text = "Zone ID";
            // 
            // lbMusic1
            // 
            this.lbMusic1.AutoSize = true;
            this.lbMusic1.Location = new System.Drawing.Point(206, 13);
            this.lbMusic1.Name = "lbMusic1";
            this.lbMusic1.Size = new System.Drawing.Size(67, 17);
            this.lbMusic1.TabIndex = 104;
            this.lbMusic1.Text = "Subnet ID:";
            // 
            // txtMusic1
            // 
            this.txtMusic1.Location = new System.Drawing.Point(293, 10);
            this.txtMusic1.MaxLength = 3;
            this.txtMusic1.Name = "txtMusic1";
            this.txtMusic1.Size = new System.Drawing.Size(107, 24);
            this.txtMusic1.TabIndex = 108;
            this.txtMusic1.TextChanged += new System.EventHandler(this.txtMusic1_TextChanged);
            this.txtMusic1.Leave += new System.EventHandler(this.txtMusic1_Leave);
            // 
            // lbMusic3
            // 
            this.lbMusic3.AutoSize = true;
            this.lbMusic3.Location = new System.Drawing.Point(206, 47);
            this.lbMusic3.Name = "lbMusic3";
            this.lbMusic3.Size = new System.Drawing.Size(66, 17);
            this.lbMusic3.TabIndex = 105;
            this.lbMusic3.Text = "Device ID:";
            // 
            // lbMusic5
            // 
            this.lbMusic5.BackColor = System.Drawing.Color.Gainsboro;
            this.lbMusic5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMusic5.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMusic5.Location = new System.Drawing.Point(0, 0);
            this.lbMusic5.Name = "lbMusic5";
            this.lbMusic5.Size = new System.Drawing.Size(624, 22);
            this.lbMusic5.TabIndex = 0;
            this.lbMusic5.Text = "Music module";
            this.lbMusic5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // userMusicControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMuisc);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "userMusicControl";
            this.Size = new System.Drawing.Size(626, 483);
            this.Load += new System.EventHandler(this.userMusicControl_Load);
            this.P1.ResumeLayout(false);
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlEnable.ResumeLayout(false);
            this.pnlEnable.PerformLayout();
            this.P2.ResumeLayout(false);
            this.pnlMusic1.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.pnlMusic2.ResumeLayout(false);
            this.pnlMuisc.ResumeLayout(false);
            this.pnlFH1.ResumeLayout(false);
            this.pnlFH1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel pnlEnable;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel pnlMusic1;
        private System.Windows.Forms.CheckedListBox SourceEnableList;
        private System.Windows.Forms.Label lbMusic;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel pnlMusic2;
        private System.Windows.Forms.CheckedListBox SourceChooseList;
        private System.Windows.Forms.Label lbMusic2;
        public System.Windows.Forms.Panel pnlMuisc;
        private System.Windows.Forms.Panel pnlFH1;
        private System.Windows.Forms.TextBox txtMusic3;
        private System.Windows.Forms.TextBox txtMusic2;
        private System.Windows.Forms.Label lbMusic4;
        private System.Windows.Forms.Label lbMusic1;
        private System.Windows.Forms.TextBox txtMusic1;
        private System.Windows.Forms.Label lbMusic3;
        private System.Windows.Forms.Label lbMusic5;
    }
}
