namespace ZalteRo
{
    partial class UserControlEnergyParamSetting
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.cmShowChannelDisenable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showChannelNoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbChannel = new System.Windows.Forms.ToolStripComboBox();
            this.clEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSmallType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clChannel1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clParam1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clParam2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAlarmPreset0 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clAlarmType1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clAlarmType2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clAlarmType3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.cmShowChannelDisenable.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChannel.BackgroundColor = System.Drawing.Color.White;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clEnable,
            this.clType,
            this.clRemark,
            this.clChannel,
            this.clSmallType,
            this.clChannel1,
            this.clParam1,
            this.clParam2,
            this.clSum,
            this.clAlarmPreset0,
            this.clAlarmType1,
            this.clAlarmType2,
            this.clAlarmType3});
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.Location = new System.Drawing.Point(0, 0);
            this.dgvChannel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.RowTemplate.Height = 23;
            this.dgvChannel.Size = new System.Drawing.Size(1050, 823);
            this.dgvChannel.TabIndex = 1;
            this.dgvChannel.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellClick);
            this.dgvChannel.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellContentClick);
            this.dgvChannel.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChannel_CellValueChanged);
            this.dgvChannel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvChannel_MouseDown);
            // 
            // cmShowChannelDisenable
            // 
            this.cmShowChannelDisenable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showChannelNoToolStripMenuItem});
            this.cmShowChannelDisenable.Name = "cmShowChannelDisenable";
            this.cmShowChannelDisenable.Size = new System.Drawing.Size(183, 26);
            // 
            // showChannelNoToolStripMenuItem
            // 
            this.showChannelNoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbChannel});
            this.showChannelNoToolStripMenuItem.Name = "showChannelNoToolStripMenuItem";
            this.showChannelNoToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.showChannelNoToolStripMenuItem.Text = "Show Channel No.";
            // 
            // tscbChannel
            // 
            this.tscbChannel.Name = "tscbChannel";
            this.tscbChannel.Size = new System.Drawing.Size(121, 25);
            this.tscbChannel.SelectedIndexChanged += new System.EventHandler(this.tscbChannel_SelectedIndexChanged);
            // 
            // clEnable
            // 
            this.clEnable.FillWeight = 5F;
            this.clEnable.HeaderText = "Enable";
            this.clEnable.Name = "clEnable";
            // 
            // clType
            // 
            this.clType.FillWeight = 5F;
            this.clType.HeaderText = "Type";
            this.clType.Name = "clType";
            this.clType.ReadOnly = true;
            // 
            // clRemark
            // 
            this.clRemark.FillWeight = 15F;
            this.clRemark.HeaderText = "Remark";
            this.clRemark.Name = "clRemark";
            // 
            // clChannel
            // 
            this.clChannel.FillWeight = 5F;
            this.clChannel.HeaderText = "No.";
            this.clChannel.Name = "clChannel";
            // 
            // clSmallType
            // 
            this.clSmallType.FillWeight = 7F;
            this.clSmallType.HeaderText = "Meter type";
            this.clSmallType.Name = "clSmallType";
            this.clSmallType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clSmallType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // clChannel1
            // 
            this.clChannel1.FillWeight = 5F;
            this.clChannel1.HeaderText = "Channel No.";
            this.clChannel1.Name = "clChannel1";
            this.clChannel1.Visible = false;
            // 
            // clParam1
            // 
            this.clParam1.FillWeight = 5F;
            this.clParam1.HeaderText = "Param1";
            this.clParam1.Name = "clParam1";
            // 
            // clParam2
            // 
            this.clParam2.FillWeight = 5F;
            this.clParam2.HeaderText = "Param2";
            this.clParam2.Name = "clParam2";
            // 
            // clSum
            // 
            this.clSum.HeaderText = "Sum";
            this.clSum.Name = "clSum";
            this.clSum.Visible = false;
            // 
            // clAlarmPreset0
            // 
            this.clAlarmPreset0.FillWeight = 5F;
            this.clAlarmPreset0.HeaderText = "OC Alarm";
            this.clAlarmPreset0.Name = "clAlarmPreset0";
            this.clAlarmPreset0.ReadOnly = true;
            this.clAlarmPreset0.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clAlarmPreset0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clAlarmPreset0.ToolTipText = "Over-current alarm";
            // 
            // clAlarmType1
            // 
            this.clAlarmType1.FillWeight = 5F;
            this.clAlarmType1.HeaderText = "OL Alarm";
            this.clAlarmType1.Name = "clAlarmType1";
            this.clAlarmType1.ReadOnly = true;
            this.clAlarmType1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clAlarmType1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clAlarmType1.ToolTipText = "Overload alarm";
            // 
            // clAlarmType2
            // 
            this.clAlarmType2.FillWeight = 5F;
            this.clAlarmType2.HeaderText = "OV Alarm";
            this.clAlarmType2.Name = "clAlarmType2";
            this.clAlarmType2.ReadOnly = true;
            this.clAlarmType2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clAlarmType2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clAlarmType2.ToolTipText = "Over-voltage Alarm";
            // 
            // clAlarmType3
            // 
            this.clAlarmType3.FillWeight = 5F;
            this.clAlarmType3.HeaderText = "LV Alarm";
            this.clAlarmType3.Name = "clAlarmType3";
            this.clAlarmType3.ReadOnly = true;
            this.clAlarmType3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clAlarmType3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clAlarmType3.ToolTipText = "Low-voltage Alarm";
            // 
            // UserControlEnergyParamSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvChannel);
            this.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserControlEnergyParamSetting";
            this.Size = new System.Drawing.Size(1050, 823);
            this.Load += new System.EventHandler(this.UserControlEnergyParamSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.cmShowChannelDisenable.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel plTarget;
        private System.Windows.Forms.TextBox tbPrest;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.DataGridView dgvChannel;
        private System.Windows.Forms.ContextMenuStrip cmShowChannelDisenable;
        private System.Windows.Forms.ToolStripMenuItem showChannelNoToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox tscbChannel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn clType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clChannel;
        private System.Windows.Forms.DataGridViewComboBoxColumn clSmallType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clChannel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clParam1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clParam2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSum;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clAlarmPreset0;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clAlarmType1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clAlarmType2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clAlarmType3;
    }
}
