namespace ZalteRo
{
    partial class TimeHourMinuteSecond
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker dtpTime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            this.dtpTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTime.CustomFormat = "HH:mm:ss";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Value = System.DateTime.Today;
            this.dtpTime.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            this.Controls.Add(this.dtpTime);
            this.Name = "TimeHourMinuteSecond";
            this.Size = new System.Drawing.Size(100, 21);
            this.ResumeLayout(false);
        }
    }
}
