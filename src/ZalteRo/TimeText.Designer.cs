namespace ZalteRo
{
    partial class TimeText
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox minute;
        public System.Windows.Forms.TextBox sencond;
        private System.Windows.Forms.Label lbSeparator;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.minute = new System.Windows.Forms.TextBox();
            this.sencond = new System.Windows.Forms.TextBox();
            this.lbSeparator = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.minute.Dock = System.Windows.Forms.DockStyle.Left;
            this.minute.Width = 40;
            this.minute.MaxLength = 3;
            this.lbSeparator.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbSeparator.Width = 10;
            this.lbSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sencond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sencond.MaxLength = 2;
            this.Controls.Add(this.sencond);
            this.Controls.Add(this.lbSeparator);
            this.Controls.Add(this.minute);
            this.Name = "TimeText";
            this.Size = new System.Drawing.Size(100, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
