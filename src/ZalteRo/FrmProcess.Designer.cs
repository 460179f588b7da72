namespace ZalteRo
{
    partial class FrmProcess
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar pbProcess;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbProcess = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            this.pbProcess.Location = new System.Drawing.Point(12, 12);
            this.pbProcess.Size = new System.Drawing.Size(300, 23);
            this.ClientSize = new System.Drawing.Size(324, 47);
            this.Controls.Add(this.pbProcess);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.FrmProcess_Shown);
            this.ResumeLayout(false);
        }
    }
}
