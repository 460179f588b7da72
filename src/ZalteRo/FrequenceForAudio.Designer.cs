namespace ZalteRo
{
    partial class FrequenceForAudio
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown nudValue;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nudValue = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.SuspendLayout();
            this.nudValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudValue.Minimum = 0;
            this.nudValue.Maximum = 65535;
            this.nudValue.ValueChanged += new System.EventHandler(this.nudValue_ValueChanged);
            this.Controls.Add(this.nudValue);
            this.Name = "FrequenceForAudio";
            this.Size = new System.Drawing.Size(80, 21);
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
