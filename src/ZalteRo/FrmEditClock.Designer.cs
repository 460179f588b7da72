namespace ZalteRo
{
    partial class FrmEditClock
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnPCTime;
        private System.Windows.Forms.Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnPCTime = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpTime.Location = new System.Drawing.Point(12, 12);
            this.dtpTime.Size = new System.Drawing.Size(240, 21);
            this.btnRead.Location = new System.Drawing.Point(12, 44);
            this.btnRead.Size = new System.Drawing.Size(75, 25);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnPCTime.Location = new System.Drawing.Point(94, 44);
            this.btnPCTime.Size = new System.Drawing.Size(75, 25);
            this.btnPCTime.Text = "PC time";
            this.btnPCTime.Click += new System.EventHandler(this.btnPCTime_Click);
            this.btnSave.Location = new System.Drawing.Point(177, 44);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.ClientSize = new System.Drawing.Size(264, 80);
            this.Controls.Add(this.dtpTime);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnPCTime);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditClock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
