namespace ZalteRo
{
    partial class userSwitch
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
            this.lb1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbSwitch = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb1
            // 
            this.lb1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb1.Location = new System.Drawing.Point(0, 0);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(91, 30);
            this.lb1.TabIndex = 10;
            this.lb1.Text = "Switch status:";
            this.lb1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb1.Click += new System.EventHandler(this.lb1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbSwitch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(91, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(108, 30);
            this.panel1.TabIndex = 11;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // cbSwitch
            // 
            this.cbSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSwitch.BackColor = System.Drawing.Color.White;
            this.cbSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSwitch.FormattingEnabled = true;
            this.cbSwitch.Location = new System.Drawing.Point(6, 4);
            this.cbSwitch.Name = "cbSwitch";
            this.cbSwitch.Size = new System.Drawing.Size(99, 23);
            this.cbSwitch.TabIndex = 0;
            this.cbSwitch.SelectedIndexChanged += new System.EventHandler(this.cbSwitch_SelectedIndexChanged);
            this.cbSwitch.Click += new System.EventHandler(this.cbSwitch_Click);
            // 
            // userSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lb1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "userSwitch";
            this.Size = new System.Drawing.Size(199, 30);
            this.Load += new System.EventHandler(this.userSwitch_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.ComboBox cbSwitch;
        public System.Windows.Forms.Label lb1;
    }
}
