namespace ZalteRo
{
    partial class IPAddressNew
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txt1;
        private System.Windows.Forms.TextBox txt2;
        private System.Windows.Forms.TextBox txt3;
        private System.Windows.Forms.TextBox txt4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txt1 = new System.Windows.Forms.TextBox();
            this.txt2 = new System.Windows.Forms.TextBox();
            this.txt3 = new System.Windows.Forms.TextBox();
            this.txt4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            System.Windows.Forms.TextBox[] boxes = { this.txt1, this.txt2, this.txt3, this.txt4 };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].MaxLength = 3;
                boxes[i].Text = "0";
                boxes[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                boxes[i].Location = new System.Drawing.Point(i * 34, 0);
                boxes[i].Size = new System.Drawing.Size(32, 21);
                boxes[i].TabIndex = i;
                this.Controls.Add(boxes[i]);
            }
            this.Name = "IPAddressNew";
            this.Size = new System.Drawing.Size(136, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
