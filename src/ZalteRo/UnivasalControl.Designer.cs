namespace ZalteRo
{
    partial class UnivasalControl
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox txt1;
        public System.Windows.Forms.TextBox txt2;
        private System.Windows.Forms.Label lbSeparator;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txt1 = new System.Windows.Forms.TextBox();
            this.txt2 = new System.Windows.Forms.TextBox();
            this.lbSeparator = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.txt1.Dock = System.Windows.Forms.DockStyle.Left;
            this.txt1.Width = 40;
            this.txt1.MaxLength = 3;
            this.lbSeparator.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbSeparator.Width = 10;
            this.lbSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txt2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt2.MaxLength = 3;
            this.Controls.Add(this.txt2);
            this.Controls.Add(this.lbSeparator);
            this.Controls.Add(this.txt1);
            this.Name = "UnivasalControl";
            this.Size = new System.Drawing.Size(100, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
