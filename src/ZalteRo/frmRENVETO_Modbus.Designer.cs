namespace ZalteRo
{
    partial class frmRENVETO_Modbus
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbValueTypes = new System.Windows.Forms.GroupBox();
            this.gbBasic = new System.Windows.Forms.GroupBox();
            this.cbModbusMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRate = new System.Windows.Forms.ComboBox();
            this.lbPolling = new System.Windows.Forms.Label();
            this.cbBit = new System.Windows.Forms.ComboBox();
            this.nudPollingTime = new System.Windows.Forms.NumericUpDown();
            this.lbRate = new System.Windows.Forms.Label();
            this.lbBit = new System.Windows.Forms.Label();
            this.gbChannel = new System.Windows.Forms.GroupBox();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.clChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clACNo = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clSlaveaddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSwitchRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModeRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSpeedRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSettemperatrueRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clIndoorTemperatrueRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSwingRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTemplate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnRefreshPage1 = new System.Windows.Forms.Button();
            this.btnSaveAndClose1 = new System.Windows.Forms.Button();
            this.btnSavePage1 = new System.Windows.Forms.Button();
            this.gbBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollingTime)).BeginInit();
            this.gbChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbValueTypes
            // 
            this.gbValueTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbValueTypes.Location = new System.Drawing.Point(0, 201);
            this.gbValueTypes.Name = "gbValueTypes";
            this.gbValueTypes.Size = new System.Drawing.Size(447, 197);
            this.gbValueTypes.TabIndex = 16;
            this.gbValueTypes.TabStop = false;
            this.gbValueTypes.Text = "Template";
            // 
            // gbBasic
            // 
            this.gbBasic.Controls.Add(this.cbModbusMode);
            this.gbBasic.Controls.Add(this.label2);
            this.gbBasic.Controls.Add(this.label1);
            this.gbBasic.Controls.Add(this.cbRate);
            this.gbBasic.Controls.Add(this.lbPolling);
            this.gbBasic.Controls.Add(this.cbBit);
            this.gbBasic.Controls.Add(this.nudPollingTime);
            this.gbBasic.Controls.Add(this.lbRate);
            this.gbBasic.Controls.Add(this.lbBit);
            this.gbBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBasic.Location = new System.Drawing.Point(0, 0);
            this.gbBasic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbBasic.Name = "gbBasic";
            this.gbBasic.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbBasic.Size = new System.Drawing.Size(447, 201);
            this.gbBasic.TabIndex = 14;
            this.gbBasic.TabStop = false;
            this.gbBasic.Text = "Basic info";
            // 
            // cbModbusMode
            // 
            this.cbModbusMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModbusMode.FormattingEnabled = true;
            this.cbModbusMode.Items.AddRange(new object[] {
            "RTU",
            "ASCII"});
            this.cbModbusMode.Location = new System.Drawing.Point(141, 159);
            this.cbModbusMode.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbModbusMode.Name = "cbModbusMode";
            this.cbModbusMode.Size = new System.Drawing.Size(174, 25);
            this.cbModbusMode.TabIndex = 12;
            this.cbModbusMode.SelectedIndexChanged += new System.EventHandler(this.cbModbusMode_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 163);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 17);
            this.label2.TabIndex = 11;
            this.label2.Text = "Modbus Mode:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(320, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 17);
            this.label1.TabIndex = 9;
            this.label1.Text = "(S)";
            // 
            // cbRate
            // 
            this.cbRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRate.FormattingEnabled = true;
            this.cbRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cbRate.Location = new System.Drawing.Point(141, 26);
            this.cbRate.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbRate.Name = "cbRate";
            this.cbRate.Size = new System.Drawing.Size(174, 25);
            this.cbRate.TabIndex = 8;
            this.cbRate.SelectedIndexChanged += new System.EventHandler(this.cbRate_SelectedIndexChanged);
            // 
            // lbPolling
            // 
            this.lbPolling.AutoSize = true;
            this.lbPolling.Location = new System.Drawing.Point(14, 116);
            this.lbPolling.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbPolling.Name = "lbPolling";
            this.lbPolling.Size = new System.Drawing.Size(80, 17);
            this.lbPolling.TabIndex = 8;
            this.lbPolling.Text = "Polling Time:";
            // 
            // cbBit
            // 
            this.cbBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBit.FormattingEnabled = true;
            this.cbBit.Location = new System.Drawing.Point(141, 67);
            this.cbBit.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cbBit.Name = "cbBit";
            this.cbBit.Size = new System.Drawing.Size(174, 25);
            this.cbBit.TabIndex = 10;
            this.cbBit.SelectedIndexChanged += new System.EventHandler(this.cbBit_SelectedIndexChanged);
            // 
            // nudPollingTime
            // 
            this.nudPollingTime.Location = new System.Drawing.Point(141, 112);
            this.nudPollingTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudPollingTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudPollingTime.Name = "nudPollingTime";
            this.nudPollingTime.Size = new System.Drawing.Size(174, 25);
            this.nudPollingTime.TabIndex = 0;
            this.nudPollingTime.ValueChanged += new System.EventHandler(this.nudPollingTime_ValueChanged);
            // 
            // lbRate
            // 
            this.lbRate.AutoSize = true;
            this.lbRate.Location = new System.Drawing.Point(14, 30);
            this.lbRate.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbRate.Name = "lbRate";
            this.lbRate.Size = new System.Drawing.Size(71, 17);
            this.lbRate.TabIndex = 7;
            this.lbRate.Text = "Baud Rate:";
            // 
            // lbBit
            // 
            this.lbBit.AutoSize = true;
            this.lbBit.Location = new System.Drawing.Point(14, 71);
            this.lbBit.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbBit.Name = "lbBit";
            this.lbBit.Size = new System.Drawing.Size(135, 17);
            this.lbBit.TabIndex = 9;
            this.lbBit.Text = "Stop Bit and Parity Bit:";
            // 
            // gbChannel
            // 
            this.gbChannel.Controls.Add(this.dgvChannel);
            this.gbChannel.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbChannel.Location = new System.Drawing.Point(447, 0);
            this.gbChannel.Name = "gbChannel";
            this.gbChannel.Size = new System.Drawing.Size(761, 398);
            this.gbChannel.TabIndex = 0;
            this.gbChannel.TabStop = false;
            this.gbChannel.Text = "Channel info";
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChannel.BackgroundColor = System.Drawing.Color.White;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clChannel,
            this.clRemark,
            this.clACNo,
            this.clSlaveaddress,
            this.clSwitchRegister,
            this.clModeRegister,
            this.clSpeedRegister,
            this.clSettemperatrueRegister,
            this.clIndoorTemperatrueRegister,
            this.clSwingRegister,
            this.clTemplate});
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChannel.Location = new System.Drawing.Point(3, 21);
            this.dgvChannel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.RowTemplate.Height = 23;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChannel.Size = new System.Drawing.Size(755, 374);
            this.dgvChannel.TabIndex = 2;
            this.dgvChannel.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannel.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvChannel_CurrentCellDirtyStateChanged);
            // 
            // clChannel
            // 
            this.clChannel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clChannel.FillWeight = 20F;
            this.clChannel.Frozen = true;
            this.clChannel.HeaderText = "No.";
            this.clChannel.Name = "clChannel";
            this.clChannel.ReadOnly = true;
            this.clChannel.Width = 48;
            // 
            // clRemark
            // 
            this.clRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clRemark.FillWeight = 60F;
            this.clRemark.HeaderText = "Remark";
            this.clRemark.Name = "clRemark";
            // 
            // clACNo
            // 
            this.clACNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clACNo.FillWeight = 20F;
            this.clACNo.HeaderText = "AC No.";
            this.clACNo.Name = "clACNo";
            this.clACNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clACNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clACNo.Width = 80;
            // 
            // clSlaveaddress
            // 
            this.clSlaveaddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clSlaveaddress.FillWeight = 20F;
            this.clSlaveaddress.HeaderText = "Slave Address";
            this.clSlaveaddress.Name = "clSlaveaddress";
            this.clSlaveaddress.Width = 80;
            // 
            // clSwitchRegister
            // 
            this.clSwitchRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clSwitchRegister.FillWeight = 20F;
            this.clSwitchRegister.HeaderText = "Switch";
            this.clSwitchRegister.Name = "clSwitchRegister";
            this.clSwitchRegister.Width = 80;
            // 
            // clModeRegister
            // 
            this.clModeRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clModeRegister.FillWeight = 20F;
            this.clModeRegister.HeaderText = "Mode";
            this.clModeRegister.Name = "clModeRegister";
            this.clModeRegister.Width = 80;
            // 
            // clSpeedRegister
            // 
            this.clSpeedRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clSpeedRegister.FillWeight = 20F;
            this.clSpeedRegister.HeaderText = "Speed";
            this.clSpeedRegister.Name = "clSpeedRegister";
            this.clSpeedRegister.Width = 80;
            // 
            // clSettemperatrueRegister
            // 
            this.clSettemperatrueRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clSettemperatrueRegister.FillWeight = 20F;
            this.clSettemperatrueRegister.HeaderText = "Setpoint";
            this.clSettemperatrueRegister.Name = "clSettemperatrueRegister";
            this.clSettemperatrueRegister.Width = 80;
            // 
            // clIndoorTemperatrueRegister
            // 
            this.clIndoorTemperatrueRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clIndoorTemperatrueRegister.FillWeight = 20F;
            this.clIndoorTemperatrueRegister.HeaderText = "Indoor Temperatrue";
            this.clIndoorTemperatrueRegister.Name = "clIndoorTemperatrueRegister";
            this.clIndoorTemperatrueRegister.Width = 80;
            // 
            // clSwingRegister
            // 
            this.clSwingRegister.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clSwingRegister.FillWeight = 20F;
            this.clSwingRegister.HeaderText = "Swing";
            this.clSwingRegister.Name = "clSwingRegister";
            this.clSwingRegister.Width = 80;
            // 
            // clTemplate
            // 
            this.clTemplate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clTemplate.HeaderText = "Template";
            this.clTemplate.Items.AddRange(new object[] {
            "1"});
            this.clTemplate.Name = "clTemplate";
            this.clTemplate.ReadOnly = true;
            this.clTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clTemplate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clTemplate.Width = 80;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnRefreshPage1);
            this.panel5.Controls.Add(this.btnSaveAndClose1);
            this.panel5.Controls.Add(this.btnSavePage1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 398);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1208, 40);
            this.panel5.TabIndex = 17;
            // 
            // btnRefreshPage1
            // 
            this.btnRefreshPage1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefreshPage1.Location = new System.Drawing.Point(185, 8);
            this.btnRefreshPage1.Name = "btnRefreshPage1";
            this.btnRefreshPage1.Size = new System.Drawing.Size(140, 32);
            this.btnRefreshPage1.TabIndex = 19;
            this.btnRefreshPage1.Text = "Read";
            this.btnRefreshPage1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshPage1.UseVisualStyleBackColor = true;
            this.btnRefreshPage1.Click += new System.EventHandler(this.btnRefreshPage1_Click);
            // 
            // btnSaveAndClose1
            // 
            this.btnSaveAndClose1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose1.Location = new System.Drawing.Point(564, 8);
            this.btnSaveAndClose1.Name = "btnSaveAndClose1";
            this.btnSaveAndClose1.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose1.TabIndex = 18;
            this.btnSaveAndClose1.Text = "Save && Close";
            this.btnSaveAndClose1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose1.UseVisualStyleBackColor = true;
            // 
            // btnSavePage1
            // 
            this.btnSavePage1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSavePage1.Location = new System.Drawing.Point(374, 8);
            this.btnSavePage1.Name = "btnSavePage1";
            this.btnSavePage1.Size = new System.Drawing.Size(140, 32);
            this.btnSavePage1.TabIndex = 17;
            this.btnSavePage1.Text = "Save";
            this.btnSavePage1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSavePage1.UseVisualStyleBackColor = true;
            this.btnSavePage1.Click += new System.EventHandler(this.btnSavePage1_Click);
            // 
            // frmRENVETO_Modbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1208, 438);
            this.Controls.Add(this.gbValueTypes);
            this.Controls.Add(this.gbBasic);
            this.Controls.Add(this.gbChannel);
            this.Controls.Add(this.panel5);
            this.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmRENVETO_Modbus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmRENVETO_Modbus";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmRENVETO_Modbus_Load);
            this.Shown += new System.EventHandler(this.frmRENVETO_Modbus_Shown);
            this.gbBasic.ResumeLayout(false);
            this.gbBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollingTime)).EndInit();
            this.gbChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbBasic;
        private System.Windows.Forms.ComboBox cbModbusMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbRate;
        private System.Windows.Forms.Label lbPolling;
        private System.Windows.Forms.ComboBox cbBit;
        private System.Windows.Forms.NumericUpDown nudPollingTime;
        private System.Windows.Forms.Label lbRate;
        private System.Windows.Forms.Label lbBit;
        private System.Windows.Forms.GroupBox gbChannel;
        private System.Windows.Forms.DataGridView dgvChannel;
        private System.Windows.Forms.GroupBox gbValueTypes;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnRefreshPage1;
        private System.Windows.Forms.Button btnSaveAndClose1;
        private System.Windows.Forms.Button btnSavePage1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRemark;
        private System.Windows.Forms.DataGridViewComboBoxColumn clACNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSlaveaddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSwitchRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModeRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSpeedRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSettemperatrueRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn clIndoorTemperatrueRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSwingRegister;
        private System.Windows.Forms.DataGridViewComboBoxColumn clTemplate;
    }
}
