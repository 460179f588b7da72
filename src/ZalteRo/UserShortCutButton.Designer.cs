namespace ZalteRo
{
    partial class UserShortCutButton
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
            this.lbShortCut = new System.Windows.Forms.CheckBox();
            this.cbShort = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lbShortCut
            // 
            this.lbShortCut.AutoSize = true;
            this.lbShortCut.Location = new System.Drawing.Point(3, 5);
            this.lbShortCut.Name = "lbShortCut";
            this.lbShortCut.Size = new System.Drawing.Size(75, 21);
            this.lbShortCut.TabIndex = 0;
            this.lbShortCut.Text = "Shortcut";
            this.lbShortCut.CheckedChanged += new System.EventHandler(this.lbShortCut_CheckedChanged);
            // 
            // cbShort
            // 
            this.cbShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShort.FormattingEnabled = true;
            this.cbShort.Location = new System.Drawing.Point(97, 3);
            this.cbShort.Name = "cbShort";
            this.cbShort.Size = new System.Drawing.Size(90, 23);
            this.cbShort.TabIndex = 1;
            this.cbShort.SelectedIndexChanged += new System.EventHandler(this.cbShort_SelectedIndexChanged);
            // 
            // UserShortCutButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cbShort);
            this.Controls.Add(this.lbShortCut);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserShortCutButton";
            this.Size = new System.Drawing.Size(190, 30);
            this.Load += new System.EventHandler(this.UserShortCutButton_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox lbShortCut;
        private System.Windows.Forms.ComboBox cbShort;
    }
}
