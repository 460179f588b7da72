namespace ZalteRo
{
    partial class UserDryContactControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbKeys = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.clK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEnable1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clEnable2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gpBasicSetup = new System.Windows.Forms.Panel();
            this.P1 = new System.Windows.Forms.Panel();
            this.btnBroadcastTemp = new System.Windows.Forms.Button();
            this.btnMode = new System.Windows.Forms.Button();
            this.btnMS38 = new System.Windows.Forms.Button();
            this.btnCMD = new System.Windows.Forms.Button();
            this.gbMin = new System.Windows.Forms.GroupBox();
            this.lbMin = new System.Windows.Forms.Label();
            this.sbMin = new System.Windows.Forms.HScrollBar();
            this.lbv4 = new System.Windows.Forms.Label();
            this.gbOutputMode = new System.Windows.Forms.GroupBox();
            this.rb12V = new System.Windows.Forms.RadioButton();
            this.rb5V = new System.Windows.Forms.RadioButton();
            this.tbKeys.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.gpBasicSetup.SuspendLayout();
            this.P1.SuspendLayout();
            this.gbMin.SuspendLayout();
            this.gbOutputMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbKeys
            // 
            this.tbKeys.BackColor = System.Drawing.Color.White;
            this.tbKeys.Controls.Add(this.panel11);
            this.tbKeys.Controls.Add(this.gpBasicSetup);
            this.tbKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbKeys.Location = new System.Drawing.Point(0, 0);
            this.tbKeys.Name = "tbKeys";
            this.tbKeys.Padding = new System.Windows.Forms.Padding(3);
            this.tbKeys.Size = new System.Drawing.Size(1020, 490);
            this.tbKeys.TabIndex = 2;
            this.tbKeys.Text = "Dry contact";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.panel16);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(3, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(794, 484);
            this.panel11.TabIndex = 67;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.dgvKey);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(794, 484);
            this.panel16.TabIndex = 69;
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.AllowUserToResizeRows = false;
            this.dgvKey.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clK1,
            this.clK2,
            this.clK3,
            this.clStatus,
            this.Delay,
            this.clPress,
            this.clEnable1,
            this.clEnable2});
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvKey.EnableHeadersVisualStyles = false;
            this.dgvKey.Location = new System.Drawing.Point(0, 0);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.RowTemplate.Height = 29;
            this.dgvKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKey.Size = new System.Drawing.Size(794, 484);
            this.dgvKey.TabIndex = 15;
            this.dgvKey.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellClick);
            this.dgvKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellValueChanged);
            this.dgvKey.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKey_CurrentCellDirtyStateChanged);
            // 
            // clK1
            // 
            this.clK1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.clK1.FillWeight = 33.89831F;
            this.clK1.HeaderText = "ID";
            this.clK1.Name = "clK1";
            this.clK1.ReadOnly = true;
            this.clK1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clK1.Width = 27;
            // 
            // clK2
            // 
            this.clK2.FillWeight = 139.4978F;
            this.clK2.HeaderText = "Remark";
            this.clK2.MaxInputLength = 20;
            this.clK2.Name = "clK2";
            this.clK2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK3
            // 
            this.clK3.FillWeight = 127.7406F;
            this.clK3.HeaderText = "Mode";
            this.clK3.Name = "clK3";
            this.clK3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clStatus
            // 
            this.clStatus.FillWeight = 108.3022F;
            this.clStatus.HeaderText = "ON delay (MM:SS)";
            this.clStatus.Name = "clStatus";
            this.clStatus.ReadOnly = true;
            this.clStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Delay
            // 
            this.Delay.FillWeight = 108.271F;
            this.Delay.HeaderText = "OFF delay (MM:SS)";
            this.Delay.Name = "Delay";
            this.Delay.ReadOnly = true;
            this.Delay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clPress
            // 
            this.clPress.HeaderText = "Long press(0-20S)";
            this.clPress.Name = "clPress";
            this.clPress.ReadOnly = true;
            this.clPress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clPress.Visible = false;
            // 
            // clEnable1
            // 
            this.clEnable1.FillWeight = 89.94257F;
            this.clEnable1.HeaderText = "Enable/disable";
            this.clEnable1.Name = "clEnable1";
            this.clEnable1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clEnable2
            // 
            this.clEnable2.FillWeight = 92.34769F;
            this.clEnable2.HeaderText = "Enable lock";
            this.clEnable2.Name = "clEnable2";
            this.clEnable2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // gpBasicSetup
            // 
            this.gpBasicSetup.Controls.Add(this.P1);
            this.gpBasicSetup.Controls.Add(this.gbMin);
            this.gpBasicSetup.Controls.Add(this.gbOutputMode);
            this.gpBasicSetup.Dock = System.Windows.Forms.DockStyle.Right;
            this.gpBasicSetup.Font = new System.Drawing.Font("Calibri", 10F);
            this.gpBasicSetup.Location = new System.Drawing.Point(797, 3);
            this.gpBasicSetup.Name = "gpBasicSetup";
            this.gpBasicSetup.Size = new System.Drawing.Size(220, 484);
            this.gpBasicSetup.TabIndex = 65;
            // 
            // P1
            // 
            this.P1.Controls.Add(this.btnBroadcastTemp);
            this.P1.Controls.Add(this.btnMode);
            this.P1.Controls.Add(this.btnMS38);
            this.P1.Controls.Add(this.btnCMD);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 95);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(220, 145);
            this.P1.TabIndex = 71;
            // 
            // btnBroadcastTemp
            // 
            this.btnBroadcastTemp.Location = new System.Drawing.Point(10, 115);
            this.btnBroadcastTemp.Name = "btnBroadcastTemp";
            this.btnBroadcastTemp.Size = new System.Drawing.Size(200, 23);
            this.btnBroadcastTemp.TabIndex = 67;
            this.btnBroadcastTemp.Tag = "3";
            this.btnBroadcastTemp.Text = "Broadcast temperature";
            this.btnBroadcastTemp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBroadcastTemp.UseVisualStyleBackColor = true;
            this.btnBroadcastTemp.Click += new System.EventHandler(this.btnBroadcastTemp_Click);
            // 
            // btnMode
            // 
            this.btnMode.Location = new System.Drawing.Point(10, 10);
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new System.Drawing.Size(200, 25);
            this.btnMode.TabIndex = 16;
            this.btnMode.Tag = "0";
            this.btnMode.Text = "Setting";
            this.btnMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMode.UseVisualStyleBackColor = true;
            this.btnMode.Click += new System.EventHandler(this.btnMode_Click);
            // 
            // btnMS38
            // 
            this.btnMS38.Location = new System.Drawing.Point(10, 80);
            this.btnMS38.Name = "btnMS38";
            this.btnMS38.Size = new System.Drawing.Size(200, 25);
            this.btnMS38.TabIndex = 66;
            this.btnMS38.Tag = "2";
            this.btnMS38.Text = "Input/output brightness";
            this.btnMS38.UseVisualStyleBackColor = true;
            this.btnMS38.Click += new System.EventHandler(this.btnMS38_Click);
            // 
            // btnCMD
            // 
            this.btnCMD.Location = new System.Drawing.Point(10, 45);
            this.btnCMD.Name = "btnCMD";
            this.btnCMD.Size = new System.Drawing.Size(200, 25);
            this.btnCMD.TabIndex = 17;
            this.btnCMD.Tag = "1";
            this.btnCMD.Text = "Targets setting";
            this.btnCMD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCMD.UseVisualStyleBackColor = true;
            this.btnCMD.Click += new System.EventHandler(this.btnCMD_Click);
            // 
            // gbMin
            // 
            this.gbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbMin.Controls.Add(this.lbMin);
            this.gbMin.Controls.Add(this.sbMin);
            this.gbMin.Controls.Add(this.lbv4);
            this.gbMin.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMin.Location = new System.Drawing.Point(0, 45);
            this.gbMin.Name = "gbMin";
            this.gbMin.Size = new System.Drawing.Size(220, 50);
            this.gbMin.TabIndex = 70;
            this.gbMin.TabStop = false;
            this.gbMin.Text = "Min. dimming value setting";
            // 
            // lbMin
            // 
            this.lbMin.AutoSize = true;
            this.lbMin.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMin.Location = new System.Drawing.Point(6, 23);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(43, 17);
            this.lbMin.TabIndex = 60;
            this.lbMin.Text = "Value:";
            // 
            // sbMin
            // 
            this.sbMin.LargeChange = 1;
            this.sbMin.Location = new System.Drawing.Point(57, 23);
            this.sbMin.Name = "sbMin";
            this.sbMin.Size = new System.Drawing.Size(129, 17);
            this.sbMin.TabIndex = 59;
            this.sbMin.Tag = "3";
            this.sbMin.ValueChanged += new System.EventHandler(this.sbMin_ValueChanged);
            // 
            // lbv4
            // 
            this.lbv4.AutoSize = true;
            this.lbv4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbv4.Location = new System.Drawing.Point(191, 23);
            this.lbv4.Name = "lbv4";
            this.lbv4.Size = new System.Drawing.Size(15, 17);
            this.lbv4.TabIndex = 65;
            this.lbv4.Text = "0";
            // 
            // gbOutputMode
            // 
            this.gbOutputMode.Controls.Add(this.rb12V);
            this.gbOutputMode.Controls.Add(this.rb5V);
            this.gbOutputMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOutputMode.Location = new System.Drawing.Point(0, 0);
            this.gbOutputMode.Name = "gbOutputMode";
            this.gbOutputMode.Size = new System.Drawing.Size(220, 45);
            this.gbOutputMode.TabIndex = 69;
            this.gbOutputMode.TabStop = false;
            this.gbOutputMode.Text = "LED indicators setting";
            // 
            // rb12V
            // 
            this.rb12V.AutoSize = true;
            this.rb12V.Location = new System.Drawing.Point(158, 18);
            this.rb12V.Name = "rb12V";
            this.rb12V.Size = new System.Drawing.Size(48, 21);
            this.rb12V.TabIndex = 83;
            this.rb12V.Tag = "";
            this.rb12V.Text = "12V";
            this.rb12V.UseVisualStyleBackColor = true;
            this.rb12V.CheckedChanged += new System.EventHandler(this.rb5V_CheckedChanged);
            // 
            // rb5V
            // 
            this.rb5V.AutoSize = true;
            this.rb5V.Checked = true;
            this.rb5V.Location = new System.Drawing.Point(33, 18);
            this.rb5V.Name = "rb5V";
            this.rb5V.Size = new System.Drawing.Size(41, 21);
            this.rb5V.TabIndex = 66;
            this.rb5V.TabStop = true;
            this.rb5V.Tag = "";
            this.rb5V.Text = "5V";
            this.rb5V.UseVisualStyleBackColor = true;
            this.rb5V.CheckedChanged += new System.EventHandler(this.rb5V_CheckedChanged);
            // 
            // UserDryContactControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tbKeys);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserDryContactControl";
            this.Size = new System.Drawing.Size(1020, 490);
            this.Load += new System.EventHandler(this.UserDryContactControl_Load);
            this.tbKeys.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.gpBasicSetup.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.gbMin.ResumeLayout(false);
            this.gbMin.PerformLayout();
            this.gbOutputMode.ResumeLayout(false);
            this.gbOutputMode.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel tbKeys;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.DataGridView dgvKey;
        private System.Windows.Forms.Panel gpBasicSetup;
        private System.Windows.Forms.GroupBox gbMin;
        private System.Windows.Forms.Label lbMin;
        private System.Windows.Forms.Label lbv4;
        private System.Windows.Forms.GroupBox gbOutputMode;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Button btnMode;
        private System.Windows.Forms.Button btnMS38;
        private System.Windows.Forms.Button btnCMD;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK2;
        private System.Windows.Forms.DataGridViewComboBoxColumn clK3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Delay;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPress;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnable1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEnable2;
        private System.Windows.Forms.Button btnBroadcastTemp;
    }
}
