namespace ZalteRo
{
    partial class UserZoneItem
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbCaption;
        private System.Windows.Forms.PictureBox pbIcon;
        public System.Windows.Forms.Button btnEdit;
        public System.Windows.Forms.Button btnDelete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            this.pbIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbIcon.Width = 24;
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbIcon.Visible = false;
            this.pbIcon.Click += new System.EventHandler(this.Item_Click);
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbCaption.AutoSize = true;
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbCaption.Visible = false;
            this.lbCaption.Click += new System.EventHandler(this.Item_Click);
            this.lbName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.Click += new System.EventHandler(this.Item_Click);
            this.lbName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Item_MouseMove);
            this.lbName.MouseLeave += new System.EventHandler(this.Item_MouseLeave);
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEdit.Width = 24;
            this.btnEdit.Text = "...";
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEdit.FlatAppearance.BorderSize = 0;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.Width = 24;
            this.btnDelete.Text = "X";
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.BackColor = System.Drawing.Color.White;
            this.Name = "UserZoneItem";
            this.Size = new System.Drawing.Size(200, 40);
            this.Click += new System.EventHandler(this.Item_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Item_MouseMove);
            this.MouseLeave += new System.EventHandler(this.Item_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
