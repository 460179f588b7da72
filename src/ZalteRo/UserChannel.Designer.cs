namespace ZalteRo
{
    partial class UserChannel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlDevice = new System.Windows.Forms.Panel();
            this.lbChannel = new System.Windows.Forms.ListBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.P3 = new System.Windows.Forms.Panel();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbHint = new System.Windows.Forms.ListBox();
            this.P4 = new System.Windows.Forms.Panel();
            this.tbarLevel = new System.Windows.Forms.TrackBar();
            this.txtLevel = new System.Windows.Forms.TextBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.nudCoefficient = new System.Windows.Forms.NumericUpDown();
            this.nudFixedLevel = new System.Windows.Forms.NumericUpDown();
            this.P5 = new System.Windows.Forms.Panel();
            this.chkOn = new System.Windows.Forms.CheckBox();
            this.pnlDevice.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.P4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbarLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFixedLevel)).BeginInit();
            this.P5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDevice
            // 
            this.pnlDevice.Controls.Add(this.lbChannel);
            this.pnlDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(110, 32);
            // 
            // lbChannel
            // 
            this.lbChannel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbChannel.IntegralHeight = false;
            this.lbChannel.Name = "lbChannel";
            this.lbChannel.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // P2
            // 
            this.P2.Controls.Add(this.lblChannel);
            this.P2.Controls.Add(this.chkSelect);
            this.P2.Dock = System.Windows.Forms.DockStyle.Left;
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(50, 32);
            // 
            // chkSelect
            // 
            this.chkSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(18, 32);
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // lblChannel
            // 
            this.lblChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.txtRemark);
            this.P3.Controls.Add(this.lbHint);
            this.P3.Dock = System.Windows.Forms.DockStyle.Left;
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(130, 32);
            // 
            // txtRemark
            // 
            this.txtRemark.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            // 
            // lbHint
            // 
            this.lbHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbHint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbHint.IntegralHeight = false;
            this.lbHint.Name = "lbHint";
            this.lbHint.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbHint.Visible = false;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.tbarLevel);
            this.P4.Controls.Add(this.nudFixedLevel);
            this.P4.Controls.Add(this.nudCoefficient);
            this.P4.Controls.Add(this.lblLevel);
            this.P4.Controls.Add(this.txtLevel);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Name = "P4";
            // 
            // tbarLevel
            // 
            this.tbarLevel.AutoSize = false;
            this.tbarLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbarLevel.Maximum = 100;
            this.tbarLevel.Name = "tbarLevel";
            this.tbarLevel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbarLevel.Scroll += new System.EventHandler(this.tbarLevel_Scroll);
            // 
            // txtLevel
            // 
            this.txtLevel.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.Size = new System.Drawing.Size(45, 20);
            this.txtLevel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLevel_KeyDown);
            this.txtLevel.Leave += new System.EventHandler(this.txtLevel_Leave);
            // 
            // lblLevel
            // 
            this.lblLevel.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(45, 32);
            this.lblLevel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudCoefficient
            // 
            this.nudCoefficient.Dock = System.Windows.Forms.DockStyle.Right;
            this.nudCoefficient.Name = "nudCoefficient";
            this.nudCoefficient.Size = new System.Drawing.Size(50, 20);
            this.nudCoefficient.Visible = false;
            this.nudCoefficient.ValueChanged += new System.EventHandler(this.nudCoefficient_ValueChanged);
            // 
            // nudFixedLevel
            // 
            this.nudFixedLevel.Dock = System.Windows.Forms.DockStyle.Right;
            this.nudFixedLevel.Name = "nudFixedLevel";
            this.nudFixedLevel.Size = new System.Drawing.Size(50, 20);
            this.nudFixedLevel.Visible = false;
            this.nudFixedLevel.ValueChanged += new System.EventHandler(this.nudFixedLevel_ValueChanged);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.chkOn);
            this.P5.Dock = System.Windows.Forms.DockStyle.Right;
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(70, 32);
            this.P5.Visible = false;
            // 
            // chkOn
            // 
            this.chkOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOn.Name = "chkOn";
            this.chkOn.CheckedChanged += new System.EventHandler(this.chkOn_CheckedChanged);
            // 
            // UserChannel
            // 
            this.Controls.Add(this.P4);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.pnlDevice);
            this.Name = "UserChannel";
            this.Size = new System.Drawing.Size(520, 32);
            this.pnlDevice.ResumeLayout(false);
            this.P2.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbarLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFixedLevel)).EndInit();
            this.P5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Panel pnlDevice;
        public System.Windows.Forms.ListBox lbChannel;
        public System.Windows.Forms.Panel P2;
        public System.Windows.Forms.CheckBox chkSelect;
        public System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.Panel P3;
        public System.Windows.Forms.TextBox txtRemark;
        public System.Windows.Forms.ListBox lbHint;
        public System.Windows.Forms.Panel P4;
        public System.Windows.Forms.TrackBar tbarLevel;
        public System.Windows.Forms.TextBox txtLevel;
        public System.Windows.Forms.Label lblLevel;
        public System.Windows.Forms.NumericUpDown nudCoefficient;
        public System.Windows.Forms.NumericUpDown nudFixedLevel;
        public System.Windows.Forms.Panel P5;
        private System.Windows.Forms.CheckBox chkOn;
    }
}
