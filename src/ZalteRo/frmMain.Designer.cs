namespace ZalteRo
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmTools = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvDevice = new System.Windows.Forms.DataGridView();
            this.clSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clState = new System.Windows.Forms.DataGridViewImageColumn();
            this.clNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSubnetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSpare1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSpare2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clHardware = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTools});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // tsmTools
            // 
            this.tsmTools.Name = "tsmTools";
            this.tsmTools.Size = new System.Drawing.Size(48, 20);
            this.tsmTools.Text = "Tools";
            // 
            // dgvDevice
            // 
            this.dgvDevice.AllowUserToAddRows = false;
            this.dgvDevice.AllowUserToDeleteRows = false;
            this.dgvDevice.BackgroundColor = System.Drawing.Color.White;
            this.dgvDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSelect,
            this.clState,
            this.clNo,
            this.clSubnetID,
            this.clDeviceID,
            this.clModel,
            this.clRemark,
            this.clDescription,
            this.clVersion,
            this.clDIndex,
            this.clSpare1,
            this.clSpare2,
            this.clFlag,
            this.clIP,
            this.clHardware});
            this.dgvDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDevice.Location = new System.Drawing.Point(0, 24);
            this.dgvDevice.Name = "dgvDevice";
            this.dgvDevice.RowHeadersVisible = false;
            this.dgvDevice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDevice.Size = new System.Drawing.Size(1024, 576);
            this.dgvDevice.TabIndex = 1;
            this.dgvDevice.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevice_CellDoubleClick);
            // 
            // clSelect
            // 
            this.clSelect.HeaderText = "";
            this.clSelect.Name = "clSelect";
            this.clSelect.Width = 40;
            // 
            // clState
            // 
            this.clState.HeaderText = "";
            this.clState.Name = "clState";
            this.clState.Width = 40;
            this.clState.ReadOnly = true;
            this.clState.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            // 
            // clNo
            // 
            this.clNo.HeaderText = "No.";
            this.clNo.Name = "clNo";
            this.clNo.Width = 50;
            this.clNo.ReadOnly = true;
            // 
            // clSubnetID
            // 
            this.clSubnetID.HeaderText = "Subnet ID";
            this.clSubnetID.Name = "clSubnetID";
            this.clSubnetID.Width = 70;
            this.clSubnetID.ReadOnly = true;
            // 
            // clDeviceID
            // 
            this.clDeviceID.HeaderText = "Device ID";
            this.clDeviceID.Name = "clDeviceID";
            this.clDeviceID.Width = 70;
            this.clDeviceID.ReadOnly = true;
            // 
            // clModel
            // 
            this.clModel.HeaderText = "Model";
            this.clModel.Name = "clModel";
            this.clModel.Width = 120;
            this.clModel.ReadOnly = true;
            // 
            // clRemark
            // 
            this.clRemark.HeaderText = "Remark";
            this.clRemark.Name = "clRemark";
            this.clRemark.Width = 160;
            this.clRemark.ReadOnly = true;
            // 
            // clDescription
            // 
            this.clDescription.HeaderText = "Description";
            this.clDescription.Name = "clDescription";
            this.clDescription.Width = 220;
            this.clDescription.ReadOnly = true;
            // 
            // clVersion
            // 
            this.clVersion.HeaderText = "Version";
            this.clVersion.Name = "clVersion";
            this.clVersion.Width = 160;
            this.clVersion.ReadOnly = true;
            // 
            // clDIndex
            // 
            this.clDIndex.HeaderText = "DIndex";
            this.clDIndex.Name = "clDIndex";
            this.clDIndex.Width = 50;
            this.clDIndex.Visible = false;
            this.clDIndex.ReadOnly = true;
            // 
            // clSpare1
            // 
            this.clSpare1.HeaderText = "";
            this.clSpare1.Name = "clSpare1";
            this.clSpare1.Width = 50;
            this.clSpare1.Visible = false;
            this.clSpare1.ReadOnly = true;
            // 
            // clSpare2
            // 
            this.clSpare2.HeaderText = "";
            this.clSpare2.Name = "clSpare2";
            this.clSpare2.Width = 50;
            this.clSpare2.Visible = false;
            this.clSpare2.ReadOnly = true;
            // 
            // clFlag
            // 
            this.clFlag.HeaderText = "";
            this.clFlag.Name = "clFlag";
            this.clFlag.Width = 40;
            this.clFlag.Visible = false;
            this.clFlag.ReadOnly = true;
            // 
            // clIP
            // 
            this.clIP.HeaderText = "IP";
            this.clIP.Name = "clIP";
            this.clIP.Width = 110;
            this.clIP.ReadOnly = true;
            // 
            // clHardware
            // 
            this.clHardware.HeaderText = "Hardware";
            this.clHardware.Name = "clHardware";
            this.clHardware.Width = 100;
            this.clHardware.ReadOnly = true;
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 600);
            this.Controls.Add(this.dgvDevice);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Devices";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmTools;
        private System.Windows.Forms.DataGridView dgvDevice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clSelect;
        private System.Windows.Forms.DataGridViewImageColumn clState;
        private System.Windows.Forms.DataGridViewTextBoxColumn clNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSubnetID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSpare1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSpare2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn clIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn clHardware;
    }
}
