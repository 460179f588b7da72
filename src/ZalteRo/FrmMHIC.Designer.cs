namespace ZalteRo
{
    partial class FrmMHIC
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbRead = new System.Windows.Forms.ToolStripButton();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.lbBacklight = new System.Windows.Forms.Label();
            this.numBacklight = new System.Windows.Forms.NumericUpDown();
            this.lbLed = new System.Windows.Forms.Label();
            this.numLed = new System.Windows.Forms.NumericUpDown();
            this.lbHotel = new System.Windows.Forms.Label();
            this.txtHotel = new System.Windows.Forms.TextBox();
            this.tabKeys = new System.Windows.Forms.TabPage();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.clID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tab.SuspendLayout();
            this.tabBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLed)).BeginInit();
            this.tabKeys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbRead,
            this.tbSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(560, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // tbRead
            // 
            this.tbRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbRead.Name = "tbRead";
            this.tbRead.Size = new System.Drawing.Size(40, 22);
            this.tbRead.Text = "Read";
            this.tbRead.Click += new System.EventHandler(this.tbRead_Click);
            // 
            // tbSave
            // 
            this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(40, 22);
            this.tbSave.Text = "Save";
            this.tbSave.Click += new System.EventHandler(this.tbSave_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 398);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(560, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(0, 17);
            // 
            // tab
            // 
            this.tab.Controls.Add(this.tabBasic);
            this.tab.Controls.Add(this.tabKeys);
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Location = new System.Drawing.Point(0, 25);
            this.tab.Name = "tab";
            this.tab.SelectedIndex = 0;
            this.tab.Size = new System.Drawing.Size(560, 373);
            this.tab.TabIndex = 1;
            this.tab.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // tabBasic
            // 
            this.tabBasic.Controls.Add(this.lbBacklight);
            this.tabBasic.Controls.Add(this.numBacklight);
            this.tabBasic.Controls.Add(this.lbLed);
            this.tabBasic.Controls.Add(this.numLed);
            this.tabBasic.Controls.Add(this.lbHotel);
            this.tabBasic.Controls.Add(this.txtHotel);
            this.tabBasic.Location = new System.Drawing.Point(4, 22);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(552, 347);
            this.tabBasic.TabIndex = 0;
            this.tabBasic.Text = "Basic";
            this.tabBasic.UseVisualStyleBackColor = true;
            // 
            // lbBacklight
            // 
            this.lbBacklight.AutoSize = true;
            this.lbBacklight.Location = new System.Drawing.Point(16, 20);
            this.lbBacklight.Name = "lbBacklight";
            this.lbBacklight.Text = "Backlight";
            // 
            // numBacklight
            // 
            this.numBacklight.Location = new System.Drawing.Point(200, 18);
            this.numBacklight.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numBacklight.Name = "numBacklight";
            this.numBacklight.Size = new System.Drawing.Size(80, 20);
            this.numBacklight.TabIndex = 1;
            // 
            // lbLed
            // 
            this.lbLed.AutoSize = true;
            this.lbLed.Location = new System.Drawing.Point(16, 52);
            this.lbLed.Name = "lbLed";
            this.lbLed.Text = "LED level";
            // 
            // numLed
            // 
            this.numLed.Location = new System.Drawing.Point(200, 50);
            this.numLed.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numLed.Name = "numLed";
            this.numLed.Size = new System.Drawing.Size(80, 20);
            this.numLed.TabIndex = 3;
            // 
            // lbHotel
            // 
            this.lbHotel.AutoSize = true;
            this.lbHotel.Location = new System.Drawing.Point(16, 84);
            this.lbHotel.Name = "lbHotel";
            this.lbHotel.Text = "Hotel information (13 bytes)";
            // 
            // txtHotel
            // 
            this.txtHotel.Location = new System.Drawing.Point(200, 82);
            this.txtHotel.Name = "txtHotel";
            this.txtHotel.Size = new System.Drawing.Size(330, 20);
            this.txtHotel.TabIndex = 5;
            // 
            // tabKeys
            // 
            this.tabKeys.Controls.Add(this.dgvKey);
            this.tabKeys.Location = new System.Drawing.Point(4, 22);
            this.tabKeys.Name = "tabKeys";
            this.tabKeys.Padding = new System.Windows.Forms.Padding(3);
            this.tabKeys.Size = new System.Drawing.Size(552, 347);
            this.tabKeys.TabIndex = 1;
            this.tabKeys.Text = "Keys";
            this.tabKeys.UseVisualStyleBackColor = true;
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clID,
            this.clRemark,
            this.clMode,
            this.clDelay});
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKey.Location = new System.Drawing.Point(3, 3);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.Size = new System.Drawing.Size(546, 341);
            this.dgvKey.TabIndex = 0;
            // 
            // clID
            // 
            this.clID.HeaderText = "Key";
            this.clID.Name = "clID";
            this.clID.ReadOnly = true;
            this.clID.Width = 50;
            // 
            // clRemark
            // 
            this.clRemark.HeaderText = "Remark";
            this.clRemark.MaxInputLength = 20;
            this.clRemark.Name = "clRemark";
            this.clRemark.Width = 180;
            // 
            // clMode
            // 
            this.clMode.HeaderText = "Mode";
            this.clMode.Name = "clMode";
            this.clMode.Width = 180;
            // 
            // clDelay
            // 
            this.clDelay.HeaderText = "Delay";
            this.clDelay.Name = "clDelay";
            this.clDelay.Width = 80;
            // 
            // FrmMHIC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 420);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmMHIC";
            this.Text = "FrmMHIC";
            this.Load += new System.EventHandler(this.FrmMHIC_Load);
            this.Shown += new System.EventHandler(this.FrmMHIC_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tab.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.tabBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLed)).EndInit();
            this.tabKeys.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tbRead;
        private System.Windows.Forms.ToolStripButton tbSave;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.TabControl tab;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.Label lbBacklight;
        private System.Windows.Forms.NumericUpDown numBacklight;
        private System.Windows.Forms.Label lbLed;
        private System.Windows.Forms.NumericUpDown numLed;
        private System.Windows.Forms.Label lbHotel;
        private System.Windows.Forms.TextBox txtHotel;
        private System.Windows.Forms.TabPage tabKeys;
        private System.Windows.Forms.DataGridView dgvKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRemark;
        private System.Windows.Forms.DataGridViewComboBoxColumn clMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDelay;
    }
}
