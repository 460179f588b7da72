namespace ZalteRo
{
    partial class UserCurtainControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCurtainControl));
            this.P3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.tbsub = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbdev = new System.Windows.Forms.TextBox();
            this.tbchannel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSmallType = new System.Windows.Forms.ComboBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbremark = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.P3.SuspendLayout();
            this.P2.SuspendLayout();
            this.SuspendLayout();
            // 
            // P3
            // 
            this.P3.Controls.Add(this.label2);
            this.P3.Controls.Add(this.tbsub);
            this.P3.Controls.Add(this.label3);
            this.P3.Controls.Add(this.label5);
            this.P3.Controls.Add(this.tbdev);
            this.P3.Controls.Add(this.tbchannel);
            this.P3.Controls.Add(this.label4);
            this.P3.Controls.Add(this.cbSmallType);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 30);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(360, 60);
            this.P3.TabIndex = 21;
            this.P3.Visible = false;
            this.P3.VisibleChanged += new System.EventHandler(this.P2_VisibleChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "Subnet ID:";
            // 
            // tbsub
            // 
            this.tbsub.Location = new System.Drawing.Point(78, 5);
            this.tbsub.MaxLength = 3;
            this.tbsub.Name = "tbsub";
            this.tbsub.Size = new System.Drawing.Size(44, 24);
            this.tbsub.TabIndex = 8;
            this.tbsub.TextChanged += new System.EventHandler(this.tbsub_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(128, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "Device ID:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(250, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 17);
            this.label5.TabIndex = 15;
            this.label5.Text = "Channel:";
            // 
            // tbdev
            // 
            this.tbdev.Location = new System.Drawing.Point(204, 5);
            this.tbdev.MaxLength = 3;
            this.tbdev.Name = "tbdev";
            this.tbdev.Size = new System.Drawing.Size(44, 24);
            this.tbdev.TabIndex = 10;
            this.tbdev.TextChanged += new System.EventHandler(this.tbsub_TextChanged);
            // 
            // tbchannel
            // 
            this.tbchannel.Location = new System.Drawing.Point(313, 5);
            this.tbchannel.MaxLength = 3;
            this.tbchannel.Name = "tbchannel";
            this.tbchannel.Size = new System.Drawing.Size(44, 24);
            this.tbchannel.TabIndex = 14;
            this.tbchannel.TextChanged += new System.EventHandler(this.tbsub_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 17);
            this.label4.TabIndex = 13;
            this.label4.Text = "Type:";
            // 
            // cbSmallType
            // 
            this.cbSmallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSmallType.FormattingEnabled = true;
            this.cbSmallType.Location = new System.Drawing.Point(78, 34);
            this.cbSmallType.Name = "cbSmallType";
            this.cbSmallType.Size = new System.Drawing.Size(170, 23);
            this.cbSmallType.TabIndex = 12;
            this.cbSmallType.SelectedIndexChanged += new System.EventHandler(this.cbSmallType_SelectedIndexChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.btnDelete);
            this.P2.Controls.Add(this.label1);
            this.P2.Controls.Add(this.tbremark);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(360, 30);
            this.P2.TabIndex = 20;
            this.P2.Visible = false;
            this.P2.VisibleChanged += new System.EventHandler(this.P2_VisibleChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "Remark:";
            // 
            // tbremark
            // 
            this.tbremark.Location = new System.Drawing.Point(78, 3);
            this.tbremark.MaxLength = 20;
            this.tbremark.Name = "tbremark";
            this.tbremark.Size = new System.Drawing.Size(170, 24);
            this.tbremark.TabIndex = 6;
            this.tbremark.TextChanged += new System.EventHandler(this.tbremark_TextChanged);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.Location = new System.Drawing.Point(328, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(25, 25);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // UserCurtainControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserCurtainControl";
            this.Size = new System.Drawing.Size(360, 140);
            this.Load += new System.EventHandler(this.UserCurtainControl_Load);
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbsub;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbdev;
        public System.Windows.Forms.TextBox tbchannel;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbSmallType;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbremark;
        public System.Windows.Forms.Button btnDelete;
    }
}
