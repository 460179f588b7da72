namespace ZalteRo
{
    partial class frmButtonSetup
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvKey;
        private System.Windows.Forms.DataGridViewComboBoxColumn clMode;
        private System.Windows.Forms.Button btnSave;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.clMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            System.Windows.Forms.DataGridViewTextBoxColumn clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.SuspendLayout();
            clName.HeaderText = "Key";
            clName.ReadOnly = true;
            clRemark.HeaderText = "Remark";
            clRemark.MaxInputLength = 20;
            clRemark.Width = 180;
            this.clMode.HeaderText = "Mode";
            this.clMode.Width = 180;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { clName, clRemark, this.clMode });
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKey.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKey_CurrentCellDirtyStateChanged);
            this.dgvKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellValueChanged);
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSave.Height = 28;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.dgvKey);
            this.Controls.Add(this.btnSave);
            this.Name = "frmButtonSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
