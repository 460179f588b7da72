namespace ZalteRo
{
    partial class FrmAddGloableScene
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
            this.P1 = new System.Windows.Forms.Panel();
            this.lbZone = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.btnMore = new System.Windows.Forms.Button();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.lbZone);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(250, 30);
            this.P1.TabIndex = 0;
            // 
            // lbZone
            // 
            this.lbZone.AutoSize = true;
            this.lbZone.Location = new System.Drawing.Point(86, 6);
            this.lbZone.Name = "lbZone";
            this.lbZone.Size = new System.Drawing.Size(78, 17);
            this.lbZone.TabIndex = 1;
            this.lbZone.Text = "Choose zone";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.P4);
            this.P2.Controls.Add(this.P3);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 30);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(250, 470);
            this.P2.TabIndex = 1;
            // 
            // P4
            // 
            this.P4.AutoScroll = true;
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(250, 440);
            this.P4.TabIndex = 1;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.btnMore);
            this.P3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P3.Location = new System.Drawing.Point(0, 440);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(250, 30);
            this.P3.TabIndex = 0;
            // 
            // btnMore
            // 
            this.btnMore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMore.Location = new System.Drawing.Point(0, 0);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(250, 30);
            this.btnMore.TabIndex = 0;
            this.btnMore.Text = "More zone";
            this.btnMore.UseVisualStyleBackColor = true;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // FrmAddGloableScene
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmAddGloableScene";
            this.Size = new System.Drawing.Size(250, 500);
            this.Load += new System.EventHandler(this.FrmAddGloableScene_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Button btnMore;
        private System.Windows.Forms.Label lbZone;
        public System.Windows.Forms.Panel P4;
    }
}
