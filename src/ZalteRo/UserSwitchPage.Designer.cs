namespace ZalteRo
{
    partial class UserSwitchPage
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
            this.lbLink = new System.Windows.Forms.CheckBox();
            this.cbLink = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbLink
            // 
            this.lbLink.AutoSize = true;
            this.lbLink.Location = new System.Drawing.Point(3, 5);
            this.lbLink.Name = "lbLink";
            this.lbLink.Size = new System.Drawing.Size(80, 21);
            this.lbLink.TabIndex = 0;
            this.lbLink.Text = "Link page";
            this.lbLink.CheckedChanged += new System.EventHandler(this.lbLink_CheckedChanged);
            // 
            // cbLink
            // 
            this.cbLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLink.FormattingEnabled = true;
            this.cbLink.Location = new System.Drawing.Point(97, 3);
            this.cbLink.Name = "cbLink";
            this.cbLink.Size = new System.Drawing.Size(90, 23);
            this.cbLink.TabIndex = 2;
            this.cbLink.SelectedIndexChanged += new System.EventHandler(this.cbLink_SelectedIndexChanged);
            // 
            // UserSwitchPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cbLink);
            this.Controls.Add(this.lbLink);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserSwitchPage";
            this.Size = new System.Drawing.Size(190, 30);
            this.Load += new System.EventHandler(this.UserSwitchPage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox lbLink;
        private System.Windows.Forms.ComboBox cbLink;
    }
}
