namespace ZalteRo
{
    partial class FrmHintDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.CheckBox chbNoHint;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbMessage = new System.Windows.Forms.Label();
            this.chbNoHint = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lbMessage.Location = new System.Drawing.Point(12, 12);
            this.lbMessage.Size = new System.Drawing.Size(340, 70);
            this.chbNoHint.Location = new System.Drawing.Point(12, 88);
            this.chbNoHint.Size = new System.Drawing.Size(180, 20);
            this.chbNoHint.Name = "chbNoHint";
            this.btnOK.Location = new System.Drawing.Point(196, 112);
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(277, 112);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(364, 147);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.chbNoHint);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHintDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmHintDialog_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
