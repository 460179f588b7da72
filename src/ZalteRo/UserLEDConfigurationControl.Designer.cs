using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class UserLEDConfigurationControl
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
            this.gbLCD = new System.Windows.Forms.GroupBox();
            this.chbAutoLock = new System.Windows.Forms.CheckBox();
            this.lbBackLight = new System.Windows.Forms.Label();
            this.ls1 = new System.Windows.Forms.Label();
            this.lbLightDelayStateValue = new System.Windows.Forms.Label();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.sb1 = new System.Windows.Forms.HScrollBar();
            this.tbLCDelay = new System.Windows.Forms.NumericUpDown();
            this.lbLCDelay = new System.Windows.Forms.Label();
            this.lbLightDelayState = new System.Windows.Forms.Label();
            this.sbLightDelayState = new System.Windows.Forms.HScrollBar();
            this.lbv2 = new System.Windows.Forms.Label();
            this.sb3 = new System.Windows.Forms.HScrollBar();
            this.sb2 = new System.Windows.Forms.HScrollBar();
            this.rb4 = new System.Windows.Forms.RadioButton();
            this.lbStatus = new System.Windows.Forms.Label();
            this.lbStandby = new System.Windows.Forms.Label();
            this.lbv1 = new System.Windows.Forms.Label();
            this.lbv3 = new System.Windows.Forms.Label();
            this.gbSleep = new System.Windows.Forms.GroupBox();
            this.chBlistSleep = new System.Windows.Forms.CheckedListBox();
            this.panel40 = new System.Windows.Forms.Panel();
            this.chbSleep = new System.Windows.Forms.CheckBox();
            this.gbLCD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLCDelay)).BeginInit();
            this.gbSleep.SuspendLayout();
            this.panel40.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLCD
            // 
            this.gbLCD.BackColor = System.Drawing.Color.White;
            this.gbLCD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbLCD.Controls.Add(this.chbAutoLock);
            this.gbLCD.Controls.Add(this.lbBackLight);
            this.gbLCD.Controls.Add(this.ls1);
            this.gbLCD.Controls.Add(this.lbLightDelayStateValue);
            this.gbLCD.Controls.Add(this.rb3);
            this.gbLCD.Controls.Add(this.sb1);
            this.gbLCD.Controls.Add(this.tbLCDelay);
            this.gbLCD.Controls.Add(this.lbLCDelay);
            this.gbLCD.Controls.Add(this.lbLightDelayState);
            this.gbLCD.Controls.Add(this.sbLightDelayState);
            this.gbLCD.Controls.Add(this.lbv2);
            this.gbLCD.Controls.Add(this.sb3);
            this.gbLCD.Controls.Add(this.sb2);
            this.gbLCD.Controls.Add(this.rb4);
            this.gbLCD.Controls.Add(this.lbStatus);
            this.gbLCD.Controls.Add(this.lbStandby);
            this.gbLCD.Controls.Add(this.lbv1);
            this.gbLCD.Controls.Add(this.lbv3);
            this.gbLCD.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLCD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbLCD.Font = new System.Drawing.Font("Calibri", 10F);
            this.gbLCD.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gbLCD.Location = new System.Drawing.Point(0, 0);
            this.gbLCD.Name = "gbLCD";
            this.gbLCD.Size = new System.Drawing.Size(1020, 191);
            this.gbLCD.TabIndex = 6;
            this.gbLCD.TabStop = false;
            this.gbLCD.Text = "Indicator Intensity";
            // 
            // chbAutoLock
            // 
            this.chbAutoLock.AutoSize = true;
            this.chbAutoLock.Location = new System.Drawing.Point(557, 129);
            this.chbAutoLock.Name = "chbAutoLock";
            this.chbAutoLock.Size = new System.Drawing.Size(216, 21);
            this.chbAutoLock.TabIndex = 69;
            this.chbAutoLock.Text = "Trigger button when LCD wake up";
            this.chbAutoLock.UseVisualStyleBackColor = true;
            this.chbAutoLock.CheckedChanged += new System.EventHandler(this.chbAutoLock_CheckedChanged);
            // 
            // lbBackLight
            // 
            this.lbBackLight.AutoSize = true;
            this.lbBackLight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbBackLight.Location = new System.Drawing.Point(39, 27);
            this.lbBackLight.Name = "lbBackLight";
            this.lbBackLight.Size = new System.Drawing.Size(89, 17);
            this.lbBackLight.TabIndex = 60;
            this.lbBackLight.Text = "LCD Backlight:";
            // 
            // ls1
            // 
            this.ls1.AutoSize = true;
            this.ls1.Location = new System.Drawing.Point(732, 80);
            this.ls1.Name = "ls1";
            this.ls1.Size = new System.Drawing.Size(22, 17);
            this.ls1.TabIndex = 68;
            this.ls1.Text = "(S)";
            // 
            // lbLightDelayStateValue
            // 
            this.lbLightDelayStateValue.AutoSize = true;
            this.lbLightDelayStateValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbLightDelayStateValue.Location = new System.Drawing.Point(398, 148);
            this.lbLightDelayStateValue.Name = "lbLightDelayStateValue";
            this.lbLightDelayStateValue.Size = new System.Drawing.Size(15, 17);
            this.lbLightDelayStateValue.TabIndex = 91;
            this.lbLightDelayStateValue.Text = "0";
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Checked = true;
            this.rb3.Location = new System.Drawing.Point(39, 82);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(86, 21);
            this.rb3.TabIndex = 1;
            this.rb3.TabStop = true;
            this.rb3.Tag = "0";
            this.rb3.Text = "Always ON";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb3_CheckedChanged);
            // 
            // sb1
            // 
            this.sb1.LargeChange = 1;
            this.sb1.Location = new System.Drawing.Point(162, 27);
            this.sb1.Name = "sb1";
            this.sb1.Size = new System.Drawing.Size(226, 17);
            this.sb1.TabIndex = 1;
            this.sb1.Tag = "0";
            this.sb1.ValueChanged += new System.EventHandler(this.sb1_ValueChanged);
            // 
            // tbLCDelay
            // 
            this.tbLCDelay.Location = new System.Drawing.Point(668, 78);
            this.tbLCDelay.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.tbLCDelay.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.tbLCDelay.Name = "tbLCDelay";
            this.tbLCDelay.Size = new System.Drawing.Size(58, 24);
            this.tbLCDelay.TabIndex = 67;
            this.tbLCDelay.Tag = "2";
            this.tbLCDelay.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.tbLCDelay.ValueChanged += new System.EventHandler(this.tbLCDelay_ValueChanged);
            // 
            // lbLCDelay
            // 
            this.lbLCDelay.AutoSize = true;
            this.lbLCDelay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbLCDelay.Location = new System.Drawing.Point(554, 80);
            this.lbLCDelay.Name = "lbLCDelay";
            this.lbLCDelay.Size = new System.Drawing.Size(94, 17);
            this.lbLCDelay.TabIndex = 54;
            this.lbLCDelay.Text = "Delay(10s-99s):";
            // 
            // lbLightDelayState
            // 
            this.lbLightDelayState.AutoSize = true;
            this.lbLightDelayState.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbLightDelayState.Location = new System.Drawing.Point(30, 147);
            this.lbLightDelayState.Name = "lbLightDelayState";
            this.lbLightDelayState.Size = new System.Drawing.Size(183, 17);
            this.lbLightDelayState.TabIndex = 89;
            this.lbLightDelayState.Text = "Status light standby brightness:";
            // 
            // sbLightDelayState
            // 
            this.sbLightDelayState.LargeChange = 1;
            this.sbLightDelayState.Location = new System.Drawing.Point(220, 148);
            this.sbLightDelayState.Name = "sbLightDelayState";
            this.sbLightDelayState.Size = new System.Drawing.Size(163, 17);
            this.sbLightDelayState.TabIndex = 90;
            this.sbLightDelayState.ValueChanged += new System.EventHandler(this.sbLightDelayState_ValueChanged);
            // 
            // lbv2
            // 
            this.lbv2.AutoSize = true;
            this.lbv2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbv2.Location = new System.Drawing.Point(398, 56);
            this.lbv2.Name = "lbv2";
            this.lbv2.Size = new System.Drawing.Size(15, 17);
            this.lbv2.TabIndex = 66;
            this.lbv2.Text = "0";
            // 
            // sb3
            // 
            this.sb3.LargeChange = 1;
            this.sb3.Location = new System.Drawing.Point(668, 105);
            this.sb3.Maximum = 10;
            this.sb3.Name = "sb3";
            this.sb3.Size = new System.Drawing.Size(111, 17);
            this.sb3.TabIndex = 63;
            this.sb3.Tag = "2";
            this.sb3.ValueChanged += new System.EventHandler(this.sb3_ValueChanged);
            // 
            // sb2
            // 
            this.sb2.LargeChange = 1;
            this.sb2.Location = new System.Drawing.Point(162, 53);
            this.sb2.Name = "sb2";
            this.sb2.Size = new System.Drawing.Size(226, 17);
            this.sb2.TabIndex = 61;
            this.sb2.Tag = "1";
            this.sb2.ValueChanged += new System.EventHandler(this.sb2_ValueChanged);
            // 
            // rb4
            // 
            this.rb4.AutoSize = true;
            this.rb4.Location = new System.Drawing.Point(434, 82);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(82, 21);
            this.rb4.TabIndex = 2;
            this.rb4.Tag = "1";
            this.rb4.Text = "Eco Mode";
            this.rb4.UseVisualStyleBackColor = true;
            this.rb4.CheckedChanged += new System.EventHandler(this.rb4_CheckedChanged);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStatus.Location = new System.Drawing.Point(39, 54);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(75, 17);
            this.lbStatus.TabIndex = 62;
            this.lbStatus.Text = "Button LED:";
            // 
            // lbStandby
            // 
            this.lbStandby.AutoSize = true;
            this.lbStandby.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStandby.Location = new System.Drawing.Point(554, 105);
            this.lbStandby.Name = "lbStandby";
            this.lbStandby.Size = new System.Drawing.Size(86, 17);
            this.lbStandby.TabIndex = 53;
            this.lbStandby.Text = "Standby level:";
            // 
            // lbv1
            // 
            this.lbv1.AutoSize = true;
            this.lbv1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbv1.Location = new System.Drawing.Point(398, 30);
            this.lbv1.Name = "lbv1";
            this.lbv1.Size = new System.Drawing.Size(15, 17);
            this.lbv1.TabIndex = 65;
            this.lbv1.Text = "0";
            // 
            // lbv3
            // 
            this.lbv3.AutoSize = true;
            this.lbv3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbv3.Location = new System.Drawing.Point(790, 106);
            this.lbv3.Name = "lbv3";
            this.lbv3.Size = new System.Drawing.Size(25, 17);
            this.lbv3.TabIndex = 64;
            this.lbv3.Text = "0%";
            // 
            // gbSleep
            // 
            this.gbSleep.Controls.Add(this.chBlistSleep);
            this.gbSleep.Controls.Add(this.panel40);
            this.gbSleep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSleep.Location = new System.Drawing.Point(0, 191);
            this.gbSleep.Name = "gbSleep";
            this.gbSleep.Size = new System.Drawing.Size(1020, 299);
            this.gbSleep.TabIndex = 7;
            this.gbSleep.TabStop = false;
            this.gbSleep.Text = "Sleep mode";
            // 
            // chBlistSleep
            // 
            this.chBlistSleep.ColumnWidth = 270;
            this.chBlistSleep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chBlistSleep.FormattingEnabled = true;
            this.chBlistSleep.Location = new System.Drawing.Point(3, 53);
            this.chBlistSleep.MultiColumn = true;
            this.chBlistSleep.Name = "chBlistSleep";
            this.chBlistSleep.Size = new System.Drawing.Size(1014, 243);
            this.chBlistSleep.TabIndex = 2;
            this.chBlistSleep.Visible = false;
            this.chBlistSleep.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chBlistSleep_ItemCheck);
            // 
            // panel40
            // 
            this.panel40.BackColor = System.Drawing.Color.White;
            this.panel40.Controls.Add(this.chbSleep);
            this.panel40.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel40.Location = new System.Drawing.Point(3, 20);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(1014, 33);
            this.panel40.TabIndex = 1;
            // 
            // chbSleep
            // 
            this.chbSleep.AutoSize = true;
            this.chbSleep.Location = new System.Drawing.Point(3, 6);
            this.chbSleep.Name = "chbSleep";
            this.chbSleep.Size = new System.Drawing.Size(90, 21);
            this.chbSleep.TabIndex = 0;
            this.chbSleep.Text = "Allow sleep";
            this.chbSleep.UseVisualStyleBackColor = true;
            this.chbSleep.CheckedChanged += new System.EventHandler(this.chbSleep_CheckedChanged);
            // 
            // UserLEDConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbSleep);
            this.Controls.Add(this.gbLCD);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserLEDConfigurationControl";
            this.Size = new System.Drawing.Size(1020, 490);
            this.Load += new System.EventHandler(this.UserLEDConfigurationControl_Load);
            this.gbLCD.ResumeLayout(false);
            this.gbLCD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLCDelay)).EndInit();
            this.gbSleep.ResumeLayout(false);
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.ResumeLayout(false);

        }
        public bool isRead = false;
        private GroupBox gbLCD;
        private CheckBox chbAutoLock;
        private Label lbBackLight;
        private Label ls1;
        private Label lbLightDelayStateValue;
        private RadioButton rb3;
        private HScrollBar sb1;
        private NumericUpDown tbLCDelay;
        private Label lbLCDelay;
        private Label lbLightDelayState;
        private HScrollBar sbLightDelayState;
        private Label lbv2;
        private HScrollBar sb3;
        private HScrollBar sb2;
        private RadioButton rb4;
        private Label lbStatus;
        private Label lbStandby;
        private Label lbv1;
        private Label lbv3;
        private GroupBox gbSleep;
        private System.Windows.Forms.Panel panel40;
        private CheckBox chbSleep;
        private CheckedListBox chBlistSleep;
        public Relay oRelay = null;
        public Dimmer oDimmer = null;

        public byte[] cc = new byte[32];
    }
}
