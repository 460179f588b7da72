namespace ZalteRo
{
    partial class FrmConnectLogicTable
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rb4;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.CheckBox chb4;
        private System.Windows.Forms.CheckBox chb3;
        private System.Windows.Forms.CheckBox chb2;
        private System.Windows.Forms.CheckBox chb1;
        private System.Windows.Forms.Label lbH4;
        private System.Windows.Forms.Label lbH3;
        private System.Windows.Forms.Label lbH2;
        private System.Windows.Forms.Label lbH1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chb4 = new System.Windows.Forms.CheckBox();
            this.chb3 = new System.Windows.Forms.CheckBox();
            this.chb2 = new System.Windows.Forms.CheckBox();
            this.chb1 = new System.Windows.Forms.CheckBox();
            this.lbH4 = new System.Windows.Forms.Label();
            this.lbH3 = new System.Windows.Forms.Label();
            this.lbH2 = new System.Windows.Forms.Label();
            this.lbH1 = new System.Windows.Forms.Label();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chb4);
            this.groupBox1.Controls.Add(this.chb3);
            this.groupBox1.Controls.Add(this.chb2);
            this.groupBox1.Controls.Add(this.chb1);
            this.groupBox1.Controls.Add(this.lbH4);
            this.groupBox1.Controls.Add(this.lbH3);
            this.groupBox1.Controls.Add(this.lbH2);
            this.groupBox1.Controls.Add(this.lbH1);
            this.groupBox1.Controls.Add(this.rb4);
            this.groupBox1.Controls.Add(this.rb3);
            this.groupBox1.Controls.Add(this.rb2);
            this.groupBox1.Controls.Add(this.rb1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 187);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select end point";
            // 
            // chb4
            // 
            this.chb4.AutoSize = true;
            this.chb4.Location = new System.Drawing.Point(248, 148);
            this.chb4.Name = "chb4";
            this.chb4.Size = new System.Drawing.Size(89, 21);
            this.chb4.TabIndex = 11;
            this.chb4.Tag = "4";
            this.chb4.Text = "Disconnect";
            this.chb4.UseVisualStyleBackColor = true;
            this.chb4.CheckedChanged += new System.EventHandler(this.chb1_CheckedChanged);
            // 
            // chb3
            // 
            this.chb3.AutoSize = true;
            this.chb3.Location = new System.Drawing.Point(248, 107);
            this.chb3.Name = "chb3";
            this.chb3.Size = new System.Drawing.Size(89, 21);
            this.chb3.TabIndex = 10;
            this.chb3.Tag = "3";
            this.chb3.Text = "Disconnect";
            this.chb3.UseVisualStyleBackColor = true;
            this.chb3.CheckedChanged += new System.EventHandler(this.chb1_CheckedChanged);
            // 
            // chb2
            // 
            this.chb2.AutoSize = true;
            this.chb2.Location = new System.Drawing.Point(248, 66);
            this.chb2.Name = "chb2";
            this.chb2.Size = new System.Drawing.Size(89, 21);
            this.chb2.TabIndex = 9;
            this.chb2.Tag = "2";
            this.chb2.Text = "Disconnect";
            this.chb2.UseVisualStyleBackColor = true;
            this.chb2.CheckedChanged += new System.EventHandler(this.chb1_CheckedChanged);
            // 
            // chb1
            // 
            this.chb1.AutoSize = true;
            this.chb1.Location = new System.Drawing.Point(248, 23);
            this.chb1.Name = "chb1";
            this.chb1.Size = new System.Drawing.Size(89, 21);
            this.chb1.TabIndex = 8;
            this.chb1.Tag = "1";
            this.chb1.Text = "Disconnect";
            this.chb1.UseVisualStyleBackColor = true;
            this.chb1.CheckedChanged += new System.EventHandler(this.chb1_CheckedChanged);
            // 
            // lbH4
            // 
            this.lbH4.AutoSize = true;
            this.lbH4.Location = new System.Drawing.Point(116, 150);
            this.lbH4.Name = "lbH4";
            this.lbH4.Size = new System.Drawing.Size(46, 17);
            this.lbH4.TabIndex = 7;
            this.lbH4.Text = "Usable";
            // 
            // lbH3
            // 
            this.lbH3.AutoSize = true;
            this.lbH3.Location = new System.Drawing.Point(116, 109);
            this.lbH3.Name = "lbH3";
            this.lbH3.Size = new System.Drawing.Size(46, 17);
            this.lbH3.TabIndex = 6;
            this.lbH3.Text = "Usable";
            // 
            // lbH2
            // 
            this.lbH2.AutoSize = true;
            this.lbH2.Location = new System.Drawing.Point(116, 66);
            this.lbH2.Name = "lbH2";
            this.lbH2.Size = new System.Drawing.Size(46, 17);
            this.lbH2.TabIndex = 5;
            this.lbH2.Text = "Usable";
            // 
            // lbH1
            // 
            this.lbH1.AutoSize = true;
            this.lbH1.Location = new System.Drawing.Point(116, 26);
            this.lbH1.Name = "lbH1";
            this.lbH1.Size = new System.Drawing.Size(46, 17);
            this.lbH1.TabIndex = 4;
            this.lbH1.Text = "Usable";
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Location = new System.Drawing.Point(12, 147);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(33, 21);
            this.rb4.TabIndex = 3;
            this.rb4.Tag = "4";
            this.rb4.Text = "4";
            this.rb4.UseVisualStyleBackColor = true;
            this.rb4.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(12, 106);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(33, 21);
            this.rb3.TabIndex = 2;
            this.rb3.Tag = "3";
            this.rb3.Text = "3";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(12, 63);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(33, 21);
            this.rb2.TabIndex = 1;
            this.rb2.Tag = "2";
            this.rb2.Text = "2";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(12, 23);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(33, 21);
            this.rb1.TabIndex = 0;
            this.rb1.Tag = "1";
            this.rb1.Text = "1";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(12, 193);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(120, 28);
            this.btnConfirm.TabIndex = 2;
            this.btnConfirm.Text = "Comfirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmConnectLogicTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(350, 225);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConnectLogicTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmConnectLogicTable_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
