namespace ZalteRo
{
    partial class Connetion
    {
        private System.ComponentModel.IContainer components = null;
        private IPAddressNew ipServer;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ipServer = new IPAddressNew();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            System.Windows.Forms.Label lbServer = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lbPort = new System.Windows.Forms.Label();
            this.SuspendLayout();
            lbServer.Text = "Server";
            lbServer.Location = new System.Drawing.Point(8, 10);
            lbServer.Size = new System.Drawing.Size(70, 18);
            this.ipServer.Location = new System.Drawing.Point(80, 8);
            this.ipServer.Size = new System.Drawing.Size(140, 21);
            lbPort.Text = "Port";
            lbPort.Location = new System.Drawing.Point(8, 38);
            lbPort.Size = new System.Drawing.Size(70, 18);
            this.txtPort.Location = new System.Drawing.Point(80, 36);
            this.txtPort.Size = new System.Drawing.Size(60, 21);
            this.txtPort.MaxLength = 5;
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            this.btnRead.Location = new System.Drawing.Point(80, 66);
            this.btnRead.Size = new System.Drawing.Size(65, 25);
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnSave.Location = new System.Drawing.Point(155, 66);
            this.btnSave.Size = new System.Drawing.Size(65, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.Controls.Add(lbServer);
            this.Controls.Add(this.ipServer);
            this.Controls.Add(lbPort);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnSave);
            this.Name = "Connetion";
            this.Size = new System.Drawing.Size(240, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
