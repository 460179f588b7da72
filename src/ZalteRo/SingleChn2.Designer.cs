namespace ZalteRo
{
    partial class SingleChn2
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lb1;
        private System.Windows.Forms.TrackBar tbLevel;
        private System.Windows.Forms.TextBox txtLevel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lb1 = new System.Windows.Forms.Label();
            this.tbLevel = new System.Windows.Forms.TrackBar();
            this.txtLevel = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.lb1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb1.Width = 40;
            this.lb1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtLevel.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtLevel.Width = 36;
            this.txtLevel.MaxLength = 3;
            this.txtLevel.Text = "0";
            this.tbLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel.AutoSize = false;
            this.tbLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Controls.Add(this.tbLevel);
            this.Controls.Add(this.txtLevel);
            this.Controls.Add(this.lb1);
            this.Name = "SingleChn2";
            this.Size = new System.Drawing.Size(180, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
