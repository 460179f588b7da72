namespace ZalteRo
{
    partial class NetworkInForm
    {
        private System.ComponentModel.IContainer components = null;
        private IPAddressNew ipAddress;
        private IPAddressNew ipGateway;
        private IPAddressNew ipMask;
        private System.Windows.Forms.TextBox txtMAC;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ipAddress = new IPAddressNew();
            this.ipGateway = new IPAddressNew();
            this.ipMask = new IPAddressNew();
            this.txtMAC = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            string[] captions = { "IP", "Gateway", "MAC", "Mask" };
            System.Windows.Forms.Control[] boxes = { this.ipAddress, this.ipGateway, this.txtMAC, this.ipMask };
            for (int i = 0; i < boxes.Length; i++)
            {
                System.Windows.Forms.Label lb = new System.Windows.Forms.Label();
                lb.Text = captions[i];
                lb.Location = new System.Drawing.Point(8, 10 + i * 28);
                lb.Size = new System.Drawing.Size(70, 18);
                boxes[i].Location = new System.Drawing.Point(80, 8 + i * 28);
                boxes[i].Size = new System.Drawing.Size(140, 21);
                this.Controls.Add(lb);
                this.Controls.Add(boxes[i]);
            }
            this.btnRead.Location = new System.Drawing.Point(80, 122);
            this.btnRead.Size = new System.Drawing.Size(65, 25);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnSave.Location = new System.Drawing.Point(155, 122);
            this.btnSave.Size = new System.Drawing.Size(65, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnSave);
            this.Name = "NetworkInForm";
            this.Size = new System.Drawing.Size(240, 155);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
