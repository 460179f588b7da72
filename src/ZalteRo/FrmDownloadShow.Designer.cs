namespace ZalteRo
{
    partial class FrmDownloadShow
    {
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker worker;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lbPercent;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lbPercent = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            this.pbProgress.Location = new System.Drawing.Point(12, 12);
            this.pbProgress.Size = new System.Drawing.Size(300, 23);
            this.lbPercent.Location = new System.Drawing.Point(12, 42);
            this.lbPercent.Size = new System.Drawing.Size(100, 18);
            this.lbPercent.Text = "0%";
            this.btnCancel.Location = new System.Drawing.Point(237, 40);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(324, 75);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lbPercent);
            this.Controls.Add(this.btnCancel);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmDownloadShow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.FrmDownloadShow_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDownloadShow_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
