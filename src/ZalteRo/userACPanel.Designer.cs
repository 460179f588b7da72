namespace ZalteRo
{
    partial class userACPanel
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
            this.cb1 = new System.Windows.Forms.ComboBox();
            this.P1 = new System.Windows.Forms.Panel();
            this.P2 = new System.Windows.Forms.Panel();
            this.cb2 = new System.Windows.Forms.ComboBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb1
            // 
            this.cb1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb1.FormattingEnabled = true;
            this.cb1.Items.AddRange(new object[] {
            "Temperature"});
            this.cb1.Location = new System.Drawing.Point(3, 3);
            this.cb1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb1.Name = "cb1";
            this.cb1.Size = new System.Drawing.Size(84, 23);
            this.cb1.TabIndex = 0;
            this.cb1.SelectedIndexChanged += new System.EventHandler(this.cb1_SelectedIndexChanged);
            // 
            // P1
            // 
            this.P1.Controls.Add(this.cb1);
            this.P1.Dock = System.Windows.Forms.DockStyle.Left;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(90, 30);
            this.P1.TabIndex = 1;
            // 
            // P2
            // 
            this.P2.Controls.Add(this.cb2);
            this.P2.Dock = System.Windows.Forms.DockStyle.Left;
            this.P2.Location = new System.Drawing.Point(90, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(72, 30);
            this.P2.TabIndex = 2;
            // 
            // cb2
            // 
            this.cb2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb2.FormattingEnabled = true;
            this.cb2.Items.AddRange(new object[] {
            "Temperature"});
            this.cb2.Location = new System.Drawing.Point(0, 3);
            this.cb2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb2.Name = "cb2";
            this.cb2.Size = new System.Drawing.Size(70, 23);
            this.cb2.TabIndex = 0;
            this.cb2.SelectedIndexChanged += new System.EventHandler(this.cb2_SelectedIndexChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.txtValue);
            this.P3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P3.Location = new System.Drawing.Point(162, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(38, 30);
            this.P3.TabIndex = 3;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(4, 3);
            this.txtValue.MaxLength = 2;
            this.txtValue.Multiline = true;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(31, 24);
            this.txtValue.TabIndex = 1;
            this.txtValue.Text = "0";
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            // 
            // userACPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "userACPanel";
            this.Size = new System.Drawing.Size(200, 30);
            this.Load += new System.EventHandler(this.userACPanel_Load);
            this.P1.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cb1;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.ComboBox cb2;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.TextBox txtValue;
    }
}
