namespace ZalteRo
{
    partial class SingleChn
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TrackBar tbLevel;
        private System.Windows.Forms.TextBox txtLevel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbLevel = new System.Windows.Forms.TrackBar();
            this.txtLevel = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.txtLevel.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtLevel.Width = 36;
            this.txtLevel.MaxLength = 3;
            this.txtLevel.Text = "0";
            this.tbLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbLevel.AutoSize = false;
            this.tbLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.Controls.Add(this.tbLevel);
            this.Controls.Add(this.txtLevel);
            this.Name = "SingleChn";
            this.Size = new System.Drawing.Size(150, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
