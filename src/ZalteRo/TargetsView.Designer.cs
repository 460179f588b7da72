namespace ZalteRo
{
    partial class TargetsView
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.DataGridView dgvTarget;
        public System.Windows.Forms.ComboBox cbControlType;
        private System.Windows.Forms.TextBox txtSub;
        private System.Windows.Forms.TextBox txtDev;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private System.Windows.Forms.ToolStripButton tsbDelete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvTarget = new System.Windows.Forms.DataGridView();
            this.cbControlType = new System.Windows.Forms.ComboBox();
            this.txtSub = new System.Windows.Forms.TextBox();
            this.txtDev = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTarget)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            string[] names = { "clID", "clSubnet", "clDevice", "clType", "clParam1", "clParam2", "clParam3", "clParam4" };
            string[] heads = { "ID", "Subnet", "Device", "Type", "Param1", "Param2", "Param3", "Param4" };
            for (int i = 0; i < names.Length; i++)
            {
                System.Windows.Forms.DataGridViewTextBoxColumn col = new System.Windows.Forms.DataGridViewTextBoxColumn();
                col.Name = names[i];
                col.HeaderText = heads[i];
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                col.ReadOnly = i < 4;
                col.Width = i == 3 ? 140 : 70;
                this.dgvTarget.Columns.Add(col);
            }
            this.dgvTarget.AllowUserToAddRows = false;
            this.dgvTarget.AllowUserToDeleteRows = false;
            this.dgvTarget.RowHeadersVisible = false;
            this.dgvTarget.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTarget.Name = "dgvTarget";
            this.dgvTarget.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTarget_CellClick);
            this.dgvTarget.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTarget_CellValueChanged);
            this.dgvTarget.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvTarget_Scroll);
            this.cbControlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbControlType.SelectedIndexChanged += new System.EventHandler(this.cbControlType_SelectedIndexChanged);
            this.txtSub.MaxLength = 3;
            this.txtSub.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            this.txtSub.TextChanged += new System.EventHandler(this.txtSub_TextChanged);
            this.txtDev.MaxLength = 3;
            this.txtDev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            this.txtDev.TextChanged += new System.EventHandler(this.txtDev_TextChanged);
            this.tsbAdd.Text = "+";
            this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
            this.tsbDelete.Text = "-";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbAdd, this.tsbDelete });
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Controls.Add(this.dgvTarget);
            this.Controls.Add(this.toolStrip1);
            this.Name = "TargetsView";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTarget)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
