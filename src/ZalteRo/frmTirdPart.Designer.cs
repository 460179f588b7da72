namespace ZalteRo
{
    partial class frmTirdPart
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
            this.lbIP = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cboSelect = new System.Windows.Forms.ComboBox();
            this.lbSelect = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslbUpLoadProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbUpLoadProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tsslbUpLoadProgressValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDownload = new System.Windows.Forms.Button();
            this.txtIP = new IPAddressNew();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbIP
            // 
            this.lbIP.AutoSize = true;
            this.lbIP.Location = new System.Drawing.Point(40, 68);
            this.lbIP.Name = "lbIP";
            this.lbIP.Size = new System.Drawing.Size(23, 17);
            this.lbIP.TabIndex = 10;
            this.lbIP.Text = "IP:";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(343, 107);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(117, 25);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(200, 107);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(117, 25);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "Upload";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboSelect
            // 
            this.cboSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelect.FormattingEnabled = true;
            this.cboSelect.Items.AddRange(new object[] {
            "Xiao Bai ",
            "RENVETO-ON",
            "SolbeVio"});
            this.cboSelect.Location = new System.Drawing.Point(130, 12);
            this.cboSelect.Name = "cboSelect";
            this.cboSelect.Size = new System.Drawing.Size(280, 23);
            this.cboSelect.TabIndex = 7;
            this.cboSelect.SelectedIndexChanged += new System.EventHandler(this.cboSelect_SelectedIndexChanged);
            // 
            // lbSelect
            // 
            this.lbSelect.AutoSize = true;
            this.lbSelect.Location = new System.Drawing.Point(41, 16);
            this.lbSelect.Name = "lbSelect";
            this.lbSelect.Size = new System.Drawing.Size(46, 17);
            this.lbSelect.TabIndex = 6;
            this.lbSelect.Text = "Select:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10F);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslbUpLoadProgress,
            this.tspbUpLoadProgress,
            this.tsslbUpLoadProgressValue});
            this.statusStrip1.Location = new System.Drawing.Point(0, 147);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(499, 26);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslbUpLoadProgress
            // 
            this.tsslbUpLoadProgress.Name = "tsslbUpLoadProgress";
            this.tsslbUpLoadProgress.Size = new System.Drawing.Size(103, 21);
            this.tsslbUpLoadProgress.Text = "Upload progress:";
            // 
            // tspbUpLoadProgress
            // 
            this.tspbUpLoadProgress.Name = "tspbUpLoadProgress";
            this.tspbUpLoadProgress.Size = new System.Drawing.Size(280, 20);
            // 
            // tsslbUpLoadProgressValue
            // 
            this.tsslbUpLoadProgressValue.Name = "tsslbUpLoadProgressValue";
            this.tsslbUpLoadProgressValue.Size = new System.Drawing.Size(25, 21);
            this.tsslbUpLoadProgressValue.Text = "0%";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDownload);
            this.panel1.Controls.Add(this.lbSelect);
            this.panel1.Controls.Add(this.cboSelect);
            this.panel1.Controls.Add(this.txtIP);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lbIP);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(499, 147);
            this.panel1.TabIndex = 13;
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(57, 107);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(117, 25);
            this.btnDownload.TabIndex = 12;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // txtIP
            // 
            this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIP.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtIP.Location = new System.Drawing.Point(129, 64);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(280, 25);
            this.txtIP.TabIndex = 11;
            // 
            // frmTirdPart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(499, 173);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmTirdPart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRENVETO_ON_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRENVETO_ON_FormClosed);
            this.Load += new System.EventHandler(this.frmRENVETO_ON_Load);
            this.Shown += new System.EventHandler(this.frmRENVETO_ON_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IPAddressNew txtIP;
        private System.Windows.Forms.Label lbIP;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cboSelect;
        private System.Windows.Forms.Label lbSelect;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslbUpLoadProgress;
        private System.Windows.Forms.ToolStripProgressBar tspbUpLoadProgress;
        private System.Windows.Forms.ToolStripStatusLabel tsslbUpLoadProgressValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDownload;
    }
}
