namespace ZalteRo
{
    partial class FrmAlarmByPassMode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox grpModes;
        private System.Windows.Forms.CheckBox chkMode0;
        private System.Windows.Forms.CheckBox chkMode1;
        private System.Windows.Forms.CheckBox chkMode2;
        private System.Windows.Forms.CheckBox chkMode3;
        private System.Windows.Forms.CheckBox chkMode4;
        private System.Windows.Forms.Label lbNormal;
        private System.Windows.Forms.NumericUpDown numNormal;
        private System.Windows.Forms.Label lbEntryDelay;
        private System.Windows.Forms.NumericUpDown numEntryDelay;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpModes = new System.Windows.Forms.GroupBox();
            this.chkMode0 = new System.Windows.Forms.CheckBox();
            this.chkMode1 = new System.Windows.Forms.CheckBox();
            this.chkMode2 = new System.Windows.Forms.CheckBox();
            this.chkMode3 = new System.Windows.Forms.CheckBox();
            this.chkMode4 = new System.Windows.Forms.CheckBox();
            this.lbNormal = new System.Windows.Forms.Label();
            this.numNormal = new System.Windows.Forms.NumericUpDown();
            this.lbEntryDelay = new System.Windows.Forms.Label();
            this.numEntryDelay = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpModes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEntryDelay)).BeginInit();
            this.SuspendLayout();
            //
            // grpModes
            //
            this.grpModes.Name = "grpModes";
            this.grpModes.Text = "Alarm in modes";
            this.grpModes.Location = new System.Drawing.Point(10, 10);
            this.grpModes.Size = new System.Drawing.Size(360, 110);
            this.Controls.Add(this.grpModes);
            //
            // chkMode0
            //
            this.chkMode0.Name = "chkMode0";
            this.chkMode0.Text = "Vacation";
            this.chkMode0.Location = new System.Drawing.Point(12, 22);
            this.chkMode0.Size = new System.Drawing.Size(160, 22);
            this.chkMode0.Tag = 0;
            this.grpModes.Controls.Add(this.chkMode0);
            //
            // chkMode1
            //
            this.chkMode1.Name = "chkMode1";
            this.chkMode1.Text = "Away";
            this.chkMode1.Location = new System.Drawing.Point(180, 22);
            this.chkMode1.Size = new System.Drawing.Size(160, 22);
            this.chkMode1.Tag = 1;
            this.grpModes.Controls.Add(this.chkMode1);
            //
            // chkMode2
            //
            this.chkMode2.Name = "chkMode2";
            this.chkMode2.Text = "Night";
            this.chkMode2.Location = new System.Drawing.Point(12, 50);
            this.chkMode2.Size = new System.Drawing.Size(160, 22);
            this.chkMode2.Tag = 2;
            this.grpModes.Controls.Add(this.chkMode2);
            //
            // chkMode3
            //
            this.chkMode3.Name = "chkMode3";
            this.chkMode3.Text = "Night with guests";
            this.chkMode3.Location = new System.Drawing.Point(180, 50);
            this.chkMode3.Size = new System.Drawing.Size(160, 22);
            this.chkMode3.Tag = 3;
            this.grpModes.Controls.Add(this.chkMode3);
            //
            // chkMode4
            //
            this.chkMode4.Name = "chkMode4";
            this.chkMode4.Text = "Day";
            this.chkMode4.Location = new System.Drawing.Point(12, 78);
            this.chkMode4.Size = new System.Drawing.Size(160, 22);
            this.chkMode4.Tag = 4;
            this.grpModes.Controls.Add(this.chkMode4);
            //
            // lbNormal
            //
            this.lbNormal.Name = "lbNormal";
            this.lbNormal.Text = "Normal state";
            this.lbNormal.Location = new System.Drawing.Point(20, 134);
            this.lbNormal.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(this.lbNormal);
            //
            // numNormal
            //
            this.numNormal.Name = "numNormal";
            this.numNormal.Location = new System.Drawing.Point(190, 132);
            this.numNormal.Size = new System.Drawing.Size(70, 21);
            this.numNormal.Maximum = 255;
            this.Controls.Add(this.numNormal);
            //
            // lbEntryDelay
            //
            this.lbEntryDelay.Name = "lbEntryDelay";
            this.lbEntryDelay.Text = "Entry delay times";
            this.lbEntryDelay.Location = new System.Drawing.Point(20, 162);
            this.lbEntryDelay.Size = new System.Drawing.Size(160, 20);
            this.Controls.Add(this.lbEntryDelay);
            //
            // numEntryDelay
            //
            this.numEntryDelay.Name = "numEntryDelay";
            this.numEntryDelay.Location = new System.Drawing.Point(190, 160);
            this.numEntryDelay.Size = new System.Drawing.Size(70, 21);
            this.numEntryDelay.Maximum = 255;
            this.Controls.Add(this.numEntryDelay);
            //
            // btnSave
            //
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Location = new System.Drawing.Point(170, 200);
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnSave);
            //
            // btnClose
            //
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Location = new System.Drawing.Point(275, 200);
            this.btnClose.Size = new System.Drawing.Size(95, 28);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnClose);
            //
            // FrmAlarmByPassMode
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 240);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alarm bypass mode";
            this.Load += new System.EventHandler(this.FrmAlarmByPassMode_Load);
            this.Name = "FrmAlarmByPassMode";
            ((System.ComponentModel.ISupportInitialize)(this.numNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEntryDelay)).EndInit();
            this.grpModes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
