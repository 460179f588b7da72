namespace ZalteRo
{
    partial class frmEnergy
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
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnRefreshPage1 = new System.Windows.Forms.Button();
            this.btnSaveAndClose1 = new System.Windows.Forms.Button();
            this.btnSavePage1 = new System.Windows.Forms.Button();
            this.p1 = new System.Windows.Forms.Panel();
            this.p2 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.p3 = new System.Windows.Forms.Panel();
            this.p4 = new System.Windows.Forms.Panel();
            this.plTarget = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbUnit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPreset = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAlarmType = new System.Windows.Forms.ComboBox();
            this.panel5.SuspendLayout();
            this.p4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnRefreshPage1);
            this.panel5.Controls.Add(this.btnSaveAndClose1);
            this.panel5.Controls.Add(this.btnSavePage1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 642);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1192, 40);
            this.panel5.TabIndex = 11;
            // 
            // btnRefreshPage1
            // 
            this.btnRefreshPage1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRefreshPage1.Location = new System.Drawing.Point(348, 4);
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
            this.btnSaveAndClose1.Location = new System.Drawing.Point(727, 4);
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
            this.btnSavePage1.Location = new System.Drawing.Point(537, 4);
            this.btnSavePage1.Name = "btnSavePage1";
            this.btnSavePage1.Size = new System.Drawing.Size(140, 32);
            this.btnSavePage1.TabIndex = 17;
            this.btnSavePage1.Text = "Save";
            this.btnSavePage1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSavePage1.UseVisualStyleBackColor = true;
            this.btnSavePage1.Click += new System.EventHandler(this.btnSavePage1_Click);
            // 
            // p1
            // 
            this.p1.Dock = System.Windows.Forms.DockStyle.Left;
            this.p1.Location = new System.Drawing.Point(0, 0);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(200, 642);
            this.p1.TabIndex = 12;
            // 
            // p2
            // 
            this.p2.Dock = System.Windows.Forms.DockStyle.Top;
            this.p2.Location = new System.Drawing.Point(203, 0);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(989, 60);
            this.p2.TabIndex = 13;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 642);
            this.splitter1.TabIndex = 14;
            this.splitter1.TabStop = false;
            // 
            // p3
            // 
            this.p3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p3.Location = new System.Drawing.Point(203, 60);
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(989, 183);
            this.p3.TabIndex = 15;
            // 
            // p4
            // 
            this.p4.Controls.Add(this.plTarget);
            this.p4.Controls.Add(this.panel1);
            this.p4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.p4.Location = new System.Drawing.Point(203, 243);
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(989, 399);
            this.p4.TabIndex = 16;
            this.p4.Visible = false;
            // 
            // plTarget
            // 
            this.plTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plTarget.Location = new System.Drawing.Point(0, 50);
            this.plTarget.Name = "plTarget";
            this.plTarget.Size = new System.Drawing.Size(989, 349);
            this.plTarget.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbUnit);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tbPreset);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbAlarmType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(989, 50);
            this.panel1.TabIndex = 6;
            // 
            // lbUnit
            // 
            this.lbUnit.AutoSize = true;
            this.lbUnit.Location = new System.Drawing.Point(537, 16);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(27, 17);
            this.lbUnit.TabIndex = 4;
            this.lbUnit.Text = "mA";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(320, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Alarm Preset:";
            // 
            // tbPreset
            // 
            this.tbPreset.Location = new System.Drawing.Point(429, 11);
            this.tbPreset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbPreset.Name = "tbPreset";
            this.tbPreset.Size = new System.Drawing.Size(102, 25);
            this.tbPreset.TabIndex = 2;
            this.tbPreset.TextChanged += new System.EventHandler(this.tbPreset_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Alarm Type:";
            // 
            // cbAlarmType
            // 
            this.cbAlarmType.Enabled = false;
            this.cbAlarmType.FormattingEnabled = true;
            this.cbAlarmType.Location = new System.Drawing.Point(110, 11);
            this.cbAlarmType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAlarmType.Name = "cbAlarmType";
            this.cbAlarmType.Size = new System.Drawing.Size(140, 25);
            this.cbAlarmType.TabIndex = 0;
            this.cbAlarmType.SelectedIndexChanged += new System.EventHandler(this.cbAlarmType_SelectedIndexChanged);
            // 
            // frmEnergy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1192, 682);
            this.Controls.Add(this.p3);
            this.Controls.Add(this.p4);
            this.Controls.Add(this.p2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.p1);
            this.Controls.Add(this.panel5);
            this.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmEnergy";
            this.Text = "frmEnergy";
            this.Load += new System.EventHandler(this.frmEnergy_Load);
            this.panel5.ResumeLayout(false);
            this.p4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
