namespace ZalteRo
{
    partial class UserFloorHeatingControl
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
            this.P1 = new System.Windows.Forms.Panel();
            this.pnlRemark = new System.Windows.Forms.Panel();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlEnable = new System.Windows.Forms.Panel();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.pnlTemperatureType = new System.Windows.Forms.Panel();
            this.lbTemperatureType = new System.Windows.Forms.Label();
            this.cbTempType = new System.Windows.Forms.ComboBox();
            this.pnlFHType = new System.Windows.Forms.Panel();
            this.lbFHType = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.P3 = new System.Windows.Forms.Panel();
            this.pnlShowTemperature = new System.Windows.Forms.Panel();
            this.chbShowTemperature = new System.Windows.Forms.CheckBox();
            this.pnlControlType = new System.Windows.Forms.Panel();
            this.cbControlType = new System.Windows.Forms.ComboBox();
            this.lbControlType = new System.Windows.Forms.Label();
            this.P6 = new System.Windows.Forms.Panel();
            this.pnlFH = new System.Windows.Forms.Panel();
            this.pnlFH1 = new System.Windows.Forms.Panel();
            this.NumFH = new System.Windows.Forms.TextBox();
            this.txtFHDev = new System.Windows.Forms.TextBox();
            this.lbACNum = new System.Windows.Forms.Label();
            this.lbHVACSubID = new System.Windows.Forms.Label();
            this.txtFHSub = new System.Windows.Forms.TextBox();
            this.lbHVACDevID = new System.Windows.Forms.Label();
            this.lbHvac = new System.Windows.Forms.Label();
            this.pnlMode = new System.Windows.Forms.Panel();
            this.PnlModeTempearature = new System.Windows.Forms.Panel();
            this.lbHeatTemp2 = new System.Windows.Forms.Label();
            this.lbHeatTemp4 = new System.Windows.Forms.Label();
            this.lbHeatTemp3 = new System.Windows.Forms.Label();
            this.lbHeatTemp1 = new System.Windows.Forms.Label();
            this.lbHeatTempValue4 = new System.Windows.Forms.Label();
            this.lbHeatTempValue3 = new System.Windows.Forms.Label();
            this.lbHeatTempValue2 = new System.Windows.Forms.Label();
            this.lbHeatTempValue1 = new System.Windows.Forms.Label();
            this.sbHeatTemp4 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp3 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp2 = new System.Windows.Forms.HScrollBar();
            this.sbHeatTemp1 = new System.Windows.Forms.HScrollBar();
            this.chbModeList = new System.Windows.Forms.CheckedListBox();
            this.lbFAN = new System.Windows.Forms.Label();
            this.P5 = new System.Windows.Forms.Panel();
            this.pnlWorkSetting = new System.Windows.Forms.Panel();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.numEnd1 = new System.Windows.Forms.NumericUpDown();
            this.numStart1 = new System.Windows.Forms.NumericUpDown();
            this.numStart2 = new System.Windows.Forms.NumericUpDown();
            this.numEnd2 = new System.Windows.Forms.NumericUpDown();
            this.lb2 = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.lbDay1 = new System.Windows.Forms.Label();
            this.lbDay2 = new System.Windows.Forms.Label();
            this.pnlCycle = new System.Windows.Forms.Panel();
            this.cbCycle = new System.Windows.Forms.ComboBox();
            this.lbCycle = new System.Windows.Forms.Label();
            this.pnlSpeed = new System.Windows.Forms.Panel();
            this.cbHeatSpeed = new System.Windows.Forms.ComboBox();
            this.lbHeatSpeed = new System.Windows.Forms.Label();
            this.pnlPMW = new System.Windows.Forms.Panel();
            this.lbMinPWM = new System.Windows.Forms.Label();
            this.cbMaxPWM = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMinPWM = new System.Windows.Forms.ComboBox();
            this.P4 = new System.Windows.Forms.Panel();
            this.pnlTempCompen = new System.Windows.Forms.Panel();
            this.pnlTempCompen1 = new System.Windows.Forms.Panel();
            this.lbCompenValue = new System.Windows.Forms.Label();
            this.sbCompensate = new System.Windows.Forms.HScrollBar();
            this.lbCompen = new System.Windows.Forms.Label();
            this.lbTempCompensate = new System.Windows.Forms.Label();
            this.pnlRange = new System.Windows.Forms.Panel();
            this.pnlRang1 = new System.Windows.Forms.Panel();
            this.lbHValue1 = new System.Windows.Forms.Label();
            this.sbH1 = new System.Windows.Forms.HScrollBar();
            this.lbLValue1 = new System.Windows.Forms.Label();
            this.sbL1 = new System.Windows.Forms.HScrollBar();
            this.lbH1 = new System.Windows.Forms.Label();
            this.lbL1 = new System.Windows.Forms.Label();
            this.lbRange = new System.Windows.Forms.Label();
            this.pnlTemperatureSource = new System.Windows.Forms.Panel();
            this.pnlTemperatureSource1 = new System.Windows.Forms.Panel();
            this.txtTempSource3 = new System.Windows.Forms.TextBox();
            this.lbTemperatureSource4 = new System.Windows.Forms.Label();
            this.txtTempSource2 = new System.Windows.Forms.TextBox();
            this.lbTemperatureSource2 = new System.Windows.Forms.Label();
            this.txtTempSource1 = new System.Windows.Forms.TextBox();
            this.lbTemperatureSource3 = new System.Windows.Forms.Label();
            this.lbTemperatureSource1 = new System.Windows.Forms.Label();
            this.cbHeatSensor1 = new System.Windows.Forms.ComboBox();
            this.lbTemperatureSource = new System.Windows.Forms.Label();
            this.P7 = new System.Windows.Forms.Panel();
            this.pnlChannel = new System.Windows.Forms.Panel();
            this.pnlChannel1 = new System.Windows.Forms.Panel();
            this.dgvRelay = new System.Windows.Forms.DataGridView();
            this.lbFHChannel = new System.Windows.Forms.Label();
            this.lbCurMode = new System.Windows.Forms.Label();
            this.cbCurrentMode = new System.Windows.Forms.ComboBox();
            this.P1.SuspendLayout();
            this.pnlRemark.SuspendLayout();
            this.pnlEnable.SuspendLayout();
            this.P2.SuspendLayout();
            this.pnlTemperatureType.SuspendLayout();
            this.pnlFHType.SuspendLayout();
            this.P3.SuspendLayout();
            this.pnlShowTemperature.SuspendLayout();
            this.pnlControlType.SuspendLayout();
            this.P6.SuspendLayout();
            this.pnlFH.SuspendLayout();
            this.pnlFH1.SuspendLayout();
            this.pnlMode.SuspendLayout();
            this.PnlModeTempearature.SuspendLayout();
            this.P5.SuspendLayout();
            this.pnlWorkSetting.SuspendLayout();
            this.pnlTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd2)).BeginInit();
            this.pnlCycle.SuspendLayout();
            this.pnlSpeed.SuspendLayout();
            this.pnlPMW.SuspendLayout();
            this.P4.SuspendLayout();
            this.pnlTempCompen.SuspendLayout();
            this.pnlTempCompen1.SuspendLayout();
            this.pnlRange.SuspendLayout();
            this.pnlRang1.SuspendLayout();
            this.pnlTemperatureSource.SuspendLayout();
            this.pnlTemperatureSource1.SuspendLayout();
            this.P7.SuspendLayout();
            this.pnlChannel.SuspendLayout();
            this.pnlChannel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelay)).BeginInit();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.pnlRemark);
            this.P1.Controls.Add(this.pnlEnable);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(620, 35);
            this.P1.TabIndex = 1;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlRemark
            // 
            this.pnlRemark.Controls.Add(this.lbRemark);
            this.pnlRemark.Controls.Add(this.txtRemark);
            this.pnlRemark.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlRemark.Location = new System.Drawing.Point(85, 0);
            this.pnlRemark.Name = "pnlRemark";
            this.pnlRemark.Size = new System.Drawing.Size(235, 35);
            this.pnlRemark.TabIndex = 4;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(6, 8);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 1;
            this.lbRemark.Text = "Remark:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(71, 5);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(150, 24);
            this.txtRemark.TabIndex = 2;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // pnlEnable
            // 
            this.pnlEnable.Controls.Add(this.chbEnable);
            this.pnlEnable.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnable.Location = new System.Drawing.Point(0, 0);
            this.pnlEnable.Name = "pnlEnable";
            this.pnlEnable.Size = new System.Drawing.Size(85, 35);
            this.pnlEnable.TabIndex = 3;
            // 
            // chbEnable
            // 
            this.chbEnable.AutoSize = true;
            this.chbEnable.Location = new System.Drawing.Point(8, 5);
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.Size = new System.Drawing.Size(65, 21);
            this.chbEnable.TabIndex = 0;
            this.chbEnable.Text = "Enable";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.chbEnable_CheckedChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.pnlTemperatureType);
            this.P2.Controls.Add(this.pnlFHType);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 35);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(620, 35);
            this.P2.TabIndex = 6;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlTemperatureType
            // 
            this.pnlTemperatureType.Controls.Add(this.lbTemperatureType);
            this.pnlTemperatureType.Controls.Add(this.cbTempType);
            this.pnlTemperatureType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTemperatureType.Location = new System.Drawing.Point(257, 0);
            this.pnlTemperatureType.Name = "pnlTemperatureType";
            this.pnlTemperatureType.Size = new System.Drawing.Size(241, 35);
            this.pnlTemperatureType.TabIndex = 8;
            // 
            // lbTemperatureType
            // 
            this.lbTemperatureType.AutoSize = true;
            this.lbTemperatureType.Location = new System.Drawing.Point(6, 8);
            this.lbTemperatureType.Name = "lbTemperatureType";
            this.lbTemperatureType.Size = new System.Drawing.Size(114, 17);
            this.lbTemperatureType.TabIndex = 0;
            this.lbTemperatureType.Text = "Temperature type:";
            // 
            // cbTempType
            // 
            this.cbTempType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTempType.Font = new System.Drawing.Font("Calibri", 10F);
            this.cbTempType.FormattingEnabled = true;
            this.cbTempType.Items.AddRange(new object[] {
            "C",
            "F"});
            this.cbTempType.Location = new System.Drawing.Point(126, 5);
            this.cbTempType.Name = "cbTempType";
            this.cbTempType.Size = new System.Drawing.Size(107, 23);
            this.cbTempType.TabIndex = 2;
            this.cbTempType.SelectedIndexChanged += new System.EventHandler(this.cbTempType_SelectedIndexChanged);
            // 
            // pnlFHType
            // 
            this.pnlFHType.Controls.Add(this.lbFHType);
            this.pnlFHType.Controls.Add(this.cbMode);
            this.pnlFHType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFHType.Location = new System.Drawing.Point(0, 0);
            this.pnlFHType.Name = "pnlFHType";
            this.pnlFHType.Size = new System.Drawing.Size(257, 35);
            this.pnlFHType.TabIndex = 7;
            // 
            // lbFHType
            // 
            this.lbFHType.AutoSize = true;
            this.lbFHType.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFHType.Location = new System.Drawing.Point(5, 8);
            this.lbFHType.Name = "lbFHType";
            this.lbFHType.Size = new System.Drawing.Size(38, 17);
            this.lbFHType.TabIndex = 2;
            this.lbFHType.Text = "Type:";
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(94, 7);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(154, 22);
            this.cbMode.TabIndex = 3;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // P3
            // 
            this.P3.Controls.Add(this.pnlShowTemperature);
            this.P3.Controls.Add(this.pnlControlType);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 70);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(620, 35);
            this.P3.TabIndex = 7;
            this.P3.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlShowTemperature
            // 
            this.pnlShowTemperature.Controls.Add(this.chbShowTemperature);
            this.pnlShowTemperature.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlShowTemperature.Location = new System.Drawing.Point(257, 0);
            this.pnlShowTemperature.Name = "pnlShowTemperature";
            this.pnlShowTemperature.Size = new System.Drawing.Size(241, 35);
            this.pnlShowTemperature.TabIndex = 11;
            // 
            // chbShowTemperature
            // 
            this.chbShowTemperature.AutoSize = true;
            this.chbShowTemperature.Location = new System.Drawing.Point(9, 8);
            this.chbShowTemperature.Name = "chbShowTemperature";
            this.chbShowTemperature.Size = new System.Drawing.Size(133, 21);
            this.chbShowTemperature.TabIndex = 5;
            this.chbShowTemperature.Text = "Show temperature";
            this.chbShowTemperature.UseVisualStyleBackColor = true;
            this.chbShowTemperature.CheckedChanged += new System.EventHandler(this.chbShowTemperature_CheckedChanged);
            // 
            // pnlControlType
            // 
            this.pnlControlType.Controls.Add(this.cbControlType);
            this.pnlControlType.Controls.Add(this.lbControlType);
            this.pnlControlType.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlControlType.Location = new System.Drawing.Point(0, 0);
            this.pnlControlType.Name = "pnlControlType";
            this.pnlControlType.Size = new System.Drawing.Size(257, 35);
            this.pnlControlType.TabIndex = 10;
            // 
            // cbControlType
            // 
            this.cbControlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbControlType.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbControlType.FormattingEnabled = true;
            this.cbControlType.Location = new System.Drawing.Point(94, 6);
            this.cbControlType.Name = "cbControlType";
            this.cbControlType.Size = new System.Drawing.Size(154, 22);
            this.cbControlType.TabIndex = 4;
            this.cbControlType.SelectedIndexChanged += new System.EventHandler(this.cbControlType_SelectedIndexChanged);
            // 
            // lbControlType
            // 
            this.lbControlType.AutoSize = true;
            this.lbControlType.Location = new System.Drawing.Point(6, 8);
            this.lbControlType.Name = "lbControlType";
            this.lbControlType.Size = new System.Drawing.Size(81, 17);
            this.lbControlType.TabIndex = 0;
            this.lbControlType.Text = "Control type:";
            // 
            // P6
            // 
            this.P6.Controls.Add(this.pnlFH);
            this.P6.Controls.Add(this.pnlMode);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 105);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(620, 160);
            this.P6.TabIndex = 8;
            this.P6.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlFH
            // 
            this.pnlFH.AllowDrop = true;
            this.pnlFH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFH.Controls.Add(this.pnlFH1);
            this.pnlFH.Controls.Add(this.lbHvac);
            this.pnlFH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFH.Location = new System.Drawing.Point(339, 0);
            this.pnlFH.Name = "pnlFH";
            this.pnlFH.Size = new System.Drawing.Size(281, 160);
            this.pnlFH.TabIndex = 3;
            this.pnlFH.Tag = "1";
            this.pnlFH.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlFH_DragDrop);
            this.pnlFH.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlFH_DragEnter);
            this.pnlFH.DragLeave += new System.EventHandler(this.pnlFH_DragLeave);
            // 
            // pnlFH1
            // 
            this.pnlFH1.Controls.Add(this.NumFH);
            this.pnlFH1.Controls.Add(this.txtFHDev);
            this.pnlFH1.Controls.Add(this.lbACNum);
            this.pnlFH1.Controls.Add(this.lbHVACSubID);
            this.pnlFH1.Controls.Add(this.txtFHSub);
            this.pnlFH1.Controls.Add(this.lbHVACDevID);
            this.pnlFH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFH1.Location = new System.Drawing.Point(0, 22);
            this.pnlFH1.Name = "pnlFH1";
            this.pnlFH1.Size = new System.Drawing.Size(279, 136);
            this.pnlFH1.TabIndex = 1;
            // 
            // NumFH
            // 
            this.NumFH.Location = new System.Drawing.Point(184, 76);
            this.NumFH.MaxLength = 3;
            this.NumFH.Name = "NumFH";
            this.NumFH.Size = new System.Drawing.Size(90, 24);
            this.NumFH.TabIndex = 110;
            this.NumFH.TextChanged += new System.EventHandler(this.NumFH_TextChanged);
            this.NumFH.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // txtFHDev
            // 
            this.txtFHDev.Location = new System.Drawing.Point(183, 42);
            this.txtFHDev.MaxLength = 3;
            this.txtFHDev.Name = "txtFHDev";
            this.txtFHDev.Size = new System.Drawing.Size(90, 24);
            this.txtFHDev.TabIndex = 109;
            this.txtFHDev.TextChanged += new System.EventHandler(this.txtFHDev_TextChanged);
            this.txtFHDev.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbACNum
            // 
            this.lbACNum.AutoSize = true;
            this.lbACNum.Location = new System.Drawing.Point(5, 76);
            this.lbACNum.Name = "lbACNum";
            this.lbACNum.Size = new System.Drawing.Size(135, 17);
            this.lbACNum.TabIndex = 106;
            this.lbACNum.Text = "Floor Heating channel:";
            // 
            // lbHVACSubID
            // 
            this.lbHVACSubID.AutoSize = true;
            this.lbHVACSubID.Location = new System.Drawing.Point(5, 8);
            this.lbHVACSubID.Name = "lbHVACSubID";
            this.lbHVACSubID.Size = new System.Drawing.Size(67, 17);
            this.lbHVACSubID.TabIndex = 104;
            this.lbHVACSubID.Text = "Subnet ID:";
            // 
            // txtFHSub
            // 
            this.txtFHSub.Location = new System.Drawing.Point(183, 8);
            this.txtFHSub.MaxLength = 3;
            this.txtFHSub.Name = "txtFHSub";
            this.txtFHSub.Size = new System.Drawing.Size(90, 24);
            this.txtFHSub.TabIndex = 108;
            this.txtFHSub.TextChanged += new System.EventHandler(this.txtFHSub_TextChanged);
            this.txtFHSub.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbHVACDevID
            // 
            this.lbHVACDevID.AutoSize = true;
            this.lbHVACDevID.Location = new System.Drawing.Point(5, 42);
            this.lbHVACDevID.Name = "lbHVACDevID";
            this.lbHVACDevID.Size = new System.Drawing.Size(66, 17);
            this.lbHVACDevID.TabIndex = 105;
            this.lbHVACDevID.Text = "Device ID:";
            // 
            // lbHvac
            // 
            this.lbHvac.BackColor = System.Drawing.Color.Gainsboro;
            this.lbHvac.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbHvac.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbHvac.Location = new System.Drawing.Point(0, 0);
            this.lbHvac.Name = "lbHvac";
            this.lbHvac.Size = new System.Drawing.Size(279, 22);
            this.lbHvac.TabIndex = 0;
            this.lbHvac.Text = "Floor heating module";
            this.lbHvac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbHvac.Click += new System.EventHandler(this.lbHvac_Click);
            // 
            // pnlMode
            // 
            this.pnlMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMode.Controls.Add(this.PnlModeTempearature);
            this.pnlMode.Controls.Add(this.chbModeList);
            this.pnlMode.Controls.Add(this.lbFAN);
            this.pnlMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMode.Location = new System.Drawing.Point(0, 0);
            this.pnlMode.Name = "pnlMode";
            this.pnlMode.Size = new System.Drawing.Size(339, 160);
            this.pnlMode.TabIndex = 0;
            // 
            // PnlModeTempearature
            // 
            this.PnlModeTempearature.Controls.Add(this.lbCurMode);
            this.PnlModeTempearature.Controls.Add(this.cbCurrentMode);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTemp2);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTemp4);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTemp3);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTemp1);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTempValue4);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTempValue3);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTempValue2);
            this.PnlModeTempearature.Controls.Add(this.lbHeatTempValue1);
            this.PnlModeTempearature.Controls.Add(this.sbHeatTemp4);
            this.PnlModeTempearature.Controls.Add(this.sbHeatTemp3);
            this.PnlModeTempearature.Controls.Add(this.sbHeatTemp2);
            this.PnlModeTempearature.Controls.Add(this.sbHeatTemp1);
            this.PnlModeTempearature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlModeTempearature.Location = new System.Drawing.Point(97, 22);
            this.PnlModeTempearature.Name = "PnlModeTempearature";
            this.PnlModeTempearature.Size = new System.Drawing.Size(240, 136);
            this.PnlModeTempearature.TabIndex = 6;
            // 
            // lbHeatTemp2
            // 
            this.lbHeatTemp2.AutoSize = true;
            this.lbHeatTemp2.Location = new System.Drawing.Point(5, 33);
            this.lbHeatTemp2.Name = "lbHeatTemp2";
            this.lbHeatTemp2.Size = new System.Drawing.Size(34, 17);
            this.lbHeatTemp2.TabIndex = 28;
            this.lbHeatTemp2.Text = "Day:";
            // 
            // lbHeatTemp4
            // 
            this.lbHeatTemp4.AutoSize = true;
            this.lbHeatTemp4.Location = new System.Drawing.Point(6, 83);
            this.lbHeatTemp4.Name = "lbHeatTemp4";
            this.lbHeatTemp4.Size = new System.Drawing.Size(43, 17);
            this.lbHeatTemp4.TabIndex = 27;
            this.lbHeatTemp4.Text = "Away:";
            // 
            // lbHeatTemp3
            // 
            this.lbHeatTemp3.AutoSize = true;
            this.lbHeatTemp3.Location = new System.Drawing.Point(5, 58);
            this.lbHeatTemp3.Name = "lbHeatTemp3";
            this.lbHeatTemp3.Size = new System.Drawing.Size(43, 17);
            this.lbHeatTemp3.TabIndex = 26;
            this.lbHeatTemp3.Text = "Night:";
            // 
            // lbHeatTemp1
            // 
            this.lbHeatTemp1.AutoSize = true;
            this.lbHeatTemp1.Location = new System.Drawing.Point(5, 8);
            this.lbHeatTemp1.Name = "lbHeatTemp1";
            this.lbHeatTemp1.Size = new System.Drawing.Size(54, 17);
            this.lbHeatTemp1.TabIndex = 25;
            this.lbHeatTemp1.Text = "Normal:";
            // 
            // lbHeatTempValue4
            // 
            this.lbHeatTempValue4.AutoSize = true;
            this.lbHeatTempValue4.Location = new System.Drawing.Point(193, 84);
            this.lbHeatTempValue4.Name = "lbHeatTempValue4";
            this.lbHeatTempValue4.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue4.TabIndex = 24;
            this.lbHeatTempValue4.Text = "20C";
            // 
            // lbHeatTempValue3
            // 
            this.lbHeatTempValue3.AutoSize = true;
            this.lbHeatTempValue3.Location = new System.Drawing.Point(193, 57);
            this.lbHeatTempValue3.Name = "lbHeatTempValue3";
            this.lbHeatTempValue3.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue3.TabIndex = 23;
            this.lbHeatTempValue3.Text = "20C";
            // 
            // lbHeatTempValue2
            // 
            this.lbHeatTempValue2.AutoSize = true;
            this.lbHeatTempValue2.Location = new System.Drawing.Point(193, 32);
            this.lbHeatTempValue2.Name = "lbHeatTempValue2";
            this.lbHeatTempValue2.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue2.TabIndex = 22;
            this.lbHeatTempValue2.Text = "20C";
            // 
            // lbHeatTempValue1
            // 
            this.lbHeatTempValue1.AutoSize = true;
            this.lbHeatTempValue1.Location = new System.Drawing.Point(193, 7);
            this.lbHeatTempValue1.Name = "lbHeatTempValue1";
            this.lbHeatTempValue1.Size = new System.Drawing.Size(29, 17);
            this.lbHeatTempValue1.TabIndex = 21;
            this.lbHeatTempValue1.Text = "20C";
            // 
            // sbHeatTemp4
            // 
            this.sbHeatTemp4.LargeChange = 1;
            this.sbHeatTemp4.Location = new System.Drawing.Point(62, 83);
            this.sbHeatTemp4.Maximum = 35;
            this.sbHeatTemp4.Minimum = 5;
            this.sbHeatTemp4.Name = "sbHeatTemp4";
            this.sbHeatTemp4.Size = new System.Drawing.Size(122, 17);
            this.sbHeatTemp4.TabIndex = 20;
            this.sbHeatTemp4.Value = 5;
            this.sbHeatTemp4.ValueChanged += new System.EventHandler(this.sbHeatTemp4_ValueChanged);
            // 
            // sbHeatTemp3
            // 
            this.sbHeatTemp3.LargeChange = 1;
            this.sbHeatTemp3.Location = new System.Drawing.Point(62, 57);
            this.sbHeatTemp3.Maximum = 35;
            this.sbHeatTemp3.Minimum = 5;
            this.sbHeatTemp3.Name = "sbHeatTemp3";
            this.sbHeatTemp3.Size = new System.Drawing.Size(122, 17);
            this.sbHeatTemp3.TabIndex = 19;
            this.sbHeatTemp3.Value = 5;
            this.sbHeatTemp3.ValueChanged += new System.EventHandler(this.sbHeatTemp3_ValueChanged);
            // 
            // sbHeatTemp2
            // 
            this.sbHeatTemp2.LargeChange = 1;
            this.sbHeatTemp2.Location = new System.Drawing.Point(62, 31);
            this.sbHeatTemp2.Maximum = 35;
            this.sbHeatTemp2.Minimum = 5;
            this.sbHeatTemp2.Name = "sbHeatTemp2";
            this.sbHeatTemp2.Size = new System.Drawing.Size(122, 17);
            this.sbHeatTemp2.TabIndex = 18;
            this.sbHeatTemp2.Value = 5;
            this.sbHeatTemp2.ValueChanged += new System.EventHandler(this.sbHeatTemp2_ValueChanged);
            // 
            // sbHeatTemp1
            // 
            this.sbHeatTemp1.LargeChange = 1;
            this.sbHeatTemp1.Location = new System.Drawing.Point(62, 7);
            this.sbHeatTemp1.Maximum = 35;
            this.sbHeatTemp1.Minimum = 2;
            this.sbHeatTemp1.Name = "sbHeatTemp1";
            this.sbHeatTemp1.Size = new System.Drawing.Size(122, 17);
            this.sbHeatTemp1.TabIndex = 17;
            this.sbHeatTemp1.Value = 2;
            this.sbHeatTemp1.ValueChanged += new System.EventHandler(this.sbHeatTemp1_ValueChanged);
            // 
            // chbModeList
            // 
            this.chbModeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbModeList.CheckOnClick = true;
            this.chbModeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbModeList.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbModeList.FormattingEnabled = true;
            this.chbModeList.Items.AddRange(new object[] {
            "Normal",
            "Day",
            "Night",
            "Away",
            "Auto"});
            this.chbModeList.Location = new System.Drawing.Point(0, 22);
            this.chbModeList.Margin = new System.Windows.Forms.Padding(4);
            this.chbModeList.Name = "chbModeList";
            this.chbModeList.Size = new System.Drawing.Size(97, 136);
            this.chbModeList.TabIndex = 5;
            this.chbModeList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbModeList_ItemCheck);
            // 
            // lbFAN
            // 
            this.lbFAN.BackColor = System.Drawing.Color.Gainsboro;
            this.lbFAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFAN.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFAN.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFAN.Location = new System.Drawing.Point(0, 0);
            this.lbFAN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbFAN.Name = "lbFAN";
            this.lbFAN.Size = new System.Drawing.Size(337, 22);
            this.lbFAN.TabIndex = 4;
            this.lbFAN.Text = "Mode";
            this.lbFAN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P5
            // 
            this.P5.Controls.Add(this.pnlWorkSetting);
            this.P5.Controls.Add(this.P4);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 265);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(620, 168);
            this.P5.TabIndex = 9;
            this.P5.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlWorkSetting
            // 
            this.pnlWorkSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWorkSetting.Controls.Add(this.pnlTime);
            this.pnlWorkSetting.Controls.Add(this.pnlCycle);
            this.pnlWorkSetting.Controls.Add(this.pnlSpeed);
            this.pnlWorkSetting.Controls.Add(this.pnlPMW);
            this.pnlWorkSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkSetting.Location = new System.Drawing.Point(339, 0);
            this.pnlWorkSetting.Name = "pnlWorkSetting";
            this.pnlWorkSetting.Size = new System.Drawing.Size(281, 168);
            this.pnlWorkSetting.TabIndex = 3;
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.numEnd1);
            this.pnlTime.Controls.Add(this.numStart1);
            this.pnlTime.Controls.Add(this.numStart2);
            this.pnlTime.Controls.Add(this.numEnd2);
            this.pnlTime.Controls.Add(this.lb2);
            this.pnlTime.Controls.Add(this.lb1);
            this.pnlTime.Controls.Add(this.lbDay1);
            this.pnlTime.Controls.Add(this.lbDay2);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTime.Location = new System.Drawing.Point(0, 105);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(279, 61);
            this.pnlTime.TabIndex = 119;
            // 
            // numEnd1
            // 
            this.numEnd1.Location = new System.Drawing.Point(143, 33);
            this.numEnd1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numEnd1.Name = "numEnd1";
            this.numEnd1.Size = new System.Drawing.Size(60, 24);
            this.numEnd1.TabIndex = 95;
            this.numEnd1.ValueChanged += new System.EventHandler(this.numStart1_ValueChanged);
            // 
            // numStart1
            // 
            this.numStart1.Location = new System.Drawing.Point(144, 3);
            this.numStart1.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.numStart1.Name = "numStart1";
            this.numStart1.Size = new System.Drawing.Size(60, 24);
            this.numStart1.TabIndex = 93;
            this.numStart1.ValueChanged += new System.EventHandler(this.numStart1_ValueChanged);
            // 
            // numStart2
            // 
            this.numStart2.Location = new System.Drawing.Point(213, 3);
            this.numStart2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numStart2.Name = "numStart2";
            this.numStart2.Size = new System.Drawing.Size(60, 24);
            this.numStart2.TabIndex = 94;
            this.numStart2.ValueChanged += new System.EventHandler(this.numStart1_ValueChanged);
            // 
            // numEnd2
            // 
            this.numEnd2.Location = new System.Drawing.Point(214, 33);
            this.numEnd2.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numEnd2.Name = "numEnd2";
            this.numEnd2.Size = new System.Drawing.Size(60, 24);
            this.numEnd2.TabIndex = 96;
            this.numEnd2.ValueChanged += new System.EventHandler(this.numStart1_ValueChanged);
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(205, 36);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(12, 17);
            this.lb2.TabIndex = 98;
            this.lb2.Text = ":";
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(205, 5);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(12, 17);
            this.lb1.TabIndex = 97;
            this.lb1.Text = ":";
            // 
            // lbDay1
            // 
            this.lbDay1.AutoSize = true;
            this.lbDay1.Location = new System.Drawing.Point(4, 7);
            this.lbDay1.Name = "lbDay1";
            this.lbDay1.Size = new System.Drawing.Size(133, 17);
            this.lbDay1.TabIndex = 91;
            this.lbDay1.Text = "Day start at(HH:MM):";
            // 
            // lbDay2
            // 
            this.lbDay2.AutoSize = true;
            this.lbDay2.Location = new System.Drawing.Point(4, 36);
            this.lbDay2.Name = "lbDay2";
            this.lbDay2.Size = new System.Drawing.Size(142, 17);
            this.lbDay2.TabIndex = 92;
            this.lbDay2.Text = "Night start at(HH:MM):";
            // 
            // pnlCycle
            // 
            this.pnlCycle.Controls.Add(this.cbCycle);
            this.pnlCycle.Controls.Add(this.lbCycle);
            this.pnlCycle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCycle.Location = new System.Drawing.Point(0, 70);
            this.pnlCycle.Name = "pnlCycle";
            this.pnlCycle.Size = new System.Drawing.Size(279, 35);
            this.pnlCycle.TabIndex = 118;
            // 
            // cbCycle
            // 
            this.cbCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCycle.FormattingEnabled = true;
            this.cbCycle.Items.AddRange(new object[] {
            "1(M)",
            "2(M)",
            "3(M)",
            "5(M)",
            "7(M)",
            "10(M)",
            "15(M)"});
            this.cbCycle.Location = new System.Drawing.Point(129, 5);
            this.cbCycle.Name = "cbCycle";
            this.cbCycle.Size = new System.Drawing.Size(144, 23);
            this.cbCycle.TabIndex = 79;
            this.cbCycle.SelectedIndexChanged += new System.EventHandler(this.cbCycle_SelectedIndexChanged);
            // 
            // lbCycle
            // 
            this.lbCycle.AutoSize = true;
            this.lbCycle.Location = new System.Drawing.Point(4, 8);
            this.lbCycle.Name = "lbCycle";
            this.lbCycle.Size = new System.Drawing.Size(84, 17);
            this.lbCycle.TabIndex = 78;
            this.lbCycle.Text = "Control cycle:";
            // 
            // pnlSpeed
            // 
            this.pnlSpeed.Controls.Add(this.cbHeatSpeed);
            this.pnlSpeed.Controls.Add(this.lbHeatSpeed);
            this.pnlSpeed.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpeed.Location = new System.Drawing.Point(0, 35);
            this.pnlSpeed.Name = "pnlSpeed";
            this.pnlSpeed.Size = new System.Drawing.Size(279, 35);
            this.pnlSpeed.TabIndex = 117;
            // 
            // cbHeatSpeed
            // 
            this.cbHeatSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSpeed.FormattingEnabled = true;
            this.cbHeatSpeed.Location = new System.Drawing.Point(129, 5);
            this.cbHeatSpeed.Name = "cbHeatSpeed";
            this.cbHeatSpeed.Size = new System.Drawing.Size(144, 23);
            this.cbHeatSpeed.TabIndex = 77;
            this.cbHeatSpeed.SelectedIndexChanged += new System.EventHandler(this.cbHeatSpeed_SelectedIndexChanged);
            // 
            // lbHeatSpeed
            // 
            this.lbHeatSpeed.AutoSize = true;
            this.lbHeatSpeed.Location = new System.Drawing.Point(4, 8);
            this.lbHeatSpeed.Name = "lbHeatSpeed";
            this.lbHeatSpeed.Size = new System.Drawing.Size(93, 17);
            this.lbHeatSpeed.TabIndex = 76;
            this.lbHeatSpeed.Text = "Heating speed:";
            // 
            // pnlPMW
            // 
            this.pnlPMW.Controls.Add(this.lbMinPWM);
            this.pnlPMW.Controls.Add(this.cbMaxPWM);
            this.pnlPMW.Controls.Add(this.label2);
            this.pnlPMW.Controls.Add(this.cbMinPWM);
            this.pnlPMW.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPMW.Location = new System.Drawing.Point(0, 0);
            this.pnlPMW.Name = "pnlPMW";
            this.pnlPMW.Size = new System.Drawing.Size(279, 35);
            this.pnlPMW.TabIndex = 116;
            // 
            // lbMinPWM
            // 
            this.lbMinPWM.AutoSize = true;
            this.lbMinPWM.Location = new System.Drawing.Point(4, 8);
            this.lbMinPWM.Name = "lbMinPWM";
            this.lbMinPWM.Size = new System.Drawing.Size(101, 17);
            this.lbMinPWM.TabIndex = 112;
            this.lbMinPWM.Text = "Min.-Max.PWM:";
            // 
            // cbMaxPWM
            // 
            this.cbMaxPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMaxPWM.FormattingEnabled = true;
            this.cbMaxPWM.Location = new System.Drawing.Point(213, 5);
            this.cbMaxPWM.Name = "cbMaxPWM";
            this.cbMaxPWM.Size = new System.Drawing.Size(60, 23);
            this.cbMaxPWM.TabIndex = 114;
            this.cbMaxPWM.SelectedIndexChanged += new System.EventHandler(this.cbMaxPWM_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(195, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 17);
            this.label2.TabIndex = 115;
            this.label2.Text = "-";
            // 
            // cbMinPWM
            // 
            this.cbMinPWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMinPWM.FormattingEnabled = true;
            this.cbMinPWM.Location = new System.Drawing.Point(129, 5);
            this.cbMinPWM.Name = "cbMinPWM";
            this.cbMinPWM.Size = new System.Drawing.Size(60, 23);
            this.cbMinPWM.TabIndex = 113;
            this.cbMinPWM.SelectedIndexChanged += new System.EventHandler(this.cbMinPWM_SelectedIndexChanged);
            // 
            // P4
            // 
            this.P4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P4.Controls.Add(this.pnlTempCompen);
            this.P4.Controls.Add(this.pnlRange);
            this.P4.Dock = System.Windows.Forms.DockStyle.Left;
            this.P4.Location = new System.Drawing.Point(0, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(339, 168);
            this.P4.TabIndex = 2;
            // 
            // pnlTempCompen
            // 
            this.pnlTempCompen.Controls.Add(this.pnlTempCompen1);
            this.pnlTempCompen.Controls.Add(this.lbTempCompensate);
            this.pnlTempCompen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTempCompen.Location = new System.Drawing.Point(0, 90);
            this.pnlTempCompen.Name = "pnlTempCompen";
            this.pnlTempCompen.Size = new System.Drawing.Size(337, 76);
            this.pnlTempCompen.TabIndex = 3;
            // 
            // pnlTempCompen1
            // 
            this.pnlTempCompen1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTempCompen1.Controls.Add(this.lbCompenValue);
            this.pnlTempCompen1.Controls.Add(this.sbCompensate);
            this.pnlTempCompen1.Controls.Add(this.lbCompen);
            this.pnlTempCompen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTempCompen1.Location = new System.Drawing.Point(0, 22);
            this.pnlTempCompen1.Name = "pnlTempCompen1";
            this.pnlTempCompen1.Size = new System.Drawing.Size(337, 54);
            this.pnlTempCompen1.TabIndex = 1;
            // 
            // lbCompenValue
            // 
            this.lbCompenValue.AutoSize = true;
            this.lbCompenValue.Location = new System.Drawing.Point(277, 16);
            this.lbCompenValue.Name = "lbCompenValue";
            this.lbCompenValue.Size = new System.Drawing.Size(22, 17);
            this.lbCompenValue.TabIndex = 12;
            this.lbCompenValue.Text = "0C";
            // 
            // sbCompensate
            // 
            this.sbCompensate.LargeChange = 1;
            this.sbCompensate.Location = new System.Drawing.Point(136, 13);
            this.sbCompensate.Maximum = 108;
            this.sbCompensate.Minimum = 92;
            this.sbCompensate.Name = "sbCompensate";
            this.sbCompensate.Size = new System.Drawing.Size(134, 22);
            this.sbCompensate.TabIndex = 11;
            this.sbCompensate.Value = 108;
            this.sbCompensate.ValueChanged += new System.EventHandler(this.sbCompensate_ValueChanged);
            // 
            // lbCompen
            // 
            this.lbCompen.AutoSize = true;
            this.lbCompen.Location = new System.Drawing.Point(4, 15);
            this.lbCompen.Name = "lbCompen";
            this.lbCompen.Size = new System.Drawing.Size(128, 17);
            this.lbCompen.TabIndex = 0;
            this.lbCompen.Text = "Compensation value: ";
            // 
            // lbTempCompensate
            // 
            this.lbTempCompensate.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTempCompensate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTempCompensate.Location = new System.Drawing.Point(0, 0);
            this.lbTempCompensate.Name = "lbTempCompensate";
            this.lbTempCompensate.Size = new System.Drawing.Size(337, 22);
            this.lbTempCompensate.TabIndex = 0;
            this.lbTempCompensate.Text = "Temperature compensate";
            this.lbTempCompensate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlRange
            // 
            this.pnlRange.Controls.Add(this.pnlRang1);
            this.pnlRange.Controls.Add(this.lbRange);
            this.pnlRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRange.Location = new System.Drawing.Point(0, 0);
            this.pnlRange.Name = "pnlRange";
            this.pnlRange.Size = new System.Drawing.Size(337, 90);
            this.pnlRange.TabIndex = 2;
            // 
            // pnlRang1
            // 
            this.pnlRang1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRang1.Controls.Add(this.lbHValue1);
            this.pnlRang1.Controls.Add(this.sbH1);
            this.pnlRang1.Controls.Add(this.lbLValue1);
            this.pnlRang1.Controls.Add(this.sbL1);
            this.pnlRang1.Controls.Add(this.lbH1);
            this.pnlRang1.Controls.Add(this.lbL1);
            this.pnlRang1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRang1.Location = new System.Drawing.Point(0, 22);
            this.pnlRang1.Name = "pnlRang1";
            this.pnlRang1.Size = new System.Drawing.Size(337, 68);
            this.pnlRang1.TabIndex = 2;
            // 
            // lbHValue1
            // 
            this.lbHValue1.AutoSize = true;
            this.lbHValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbHValue1.Location = new System.Drawing.Point(277, 40);
            this.lbHValue1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbHValue1.Name = "lbHValue1";
            this.lbHValue1.Size = new System.Drawing.Size(22, 17);
            this.lbHValue1.TabIndex = 11;
            this.lbHValue1.Text = "0C";
            // 
            // sbH1
            // 
            this.sbH1.LargeChange = 1;
            this.sbH1.Location = new System.Drawing.Point(84, 38);
            this.sbH1.Name = "sbH1";
            this.sbH1.Size = new System.Drawing.Size(186, 22);
            this.sbH1.TabIndex = 10;
            this.sbH1.ValueChanged += new System.EventHandler(this.sbH1_ValueChanged);
            // 
            // lbLValue1
            // 
            this.lbLValue1.AutoSize = true;
            this.lbLValue1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbLValue1.Location = new System.Drawing.Point(277, 10);
            this.lbLValue1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLValue1.Name = "lbLValue1";
            this.lbLValue1.Size = new System.Drawing.Size(22, 17);
            this.lbLValue1.TabIndex = 9;
            this.lbLValue1.Text = "0C";
            // 
            // sbL1
            // 
            this.sbL1.LargeChange = 1;
            this.sbL1.Location = new System.Drawing.Point(84, 8);
            this.sbL1.Name = "sbL1";
            this.sbL1.Size = new System.Drawing.Size(186, 22);
            this.sbL1.TabIndex = 8;
            this.sbL1.ValueChanged += new System.EventHandler(this.sbL1_ValueChanged);
            // 
            // lbH1
            // 
            this.lbH1.AutoSize = true;
            this.lbH1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbH1.Location = new System.Drawing.Point(7, 41);
            this.lbH1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbH1.Name = "lbH1";
            this.lbH1.Size = new System.Drawing.Size(69, 17);
            this.lbH1.TabIndex = 7;
            this.lbH1.Text = "Maximum:";
            // 
            // lbL1
            // 
            this.lbL1.AutoSize = true;
            this.lbL1.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbL1.Location = new System.Drawing.Point(7, 10);
            this.lbL1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbL1.Name = "lbL1";
            this.lbL1.Size = new System.Drawing.Size(66, 17);
            this.lbL1.TabIndex = 6;
            this.lbL1.Text = "Minimum:";
            // 
            // lbRange
            // 
            this.lbRange.BackColor = System.Drawing.Color.Gainsboro;
            this.lbRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbRange.Location = new System.Drawing.Point(0, 0);
            this.lbRange.Name = "lbRange";
            this.lbRange.Size = new System.Drawing.Size(337, 22);
            this.lbRange.TabIndex = 0;
            this.lbRange.Text = "Temperature range";
            this.lbRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTemperatureSource
            // 
            this.pnlTemperatureSource.AllowDrop = true;
            this.pnlTemperatureSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTemperatureSource.Controls.Add(this.pnlTemperatureSource1);
            this.pnlTemperatureSource.Controls.Add(this.lbTemperatureSource);
            this.pnlTemperatureSource.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTemperatureSource.Location = new System.Drawing.Point(0, 0);
            this.pnlTemperatureSource.Name = "pnlTemperatureSource";
            this.pnlTemperatureSource.Size = new System.Drawing.Size(248, 197);
            this.pnlTemperatureSource.TabIndex = 10;
            this.pnlTemperatureSource.Tag = "2";
            this.pnlTemperatureSource.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlFH_DragDrop);
            this.pnlTemperatureSource.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlFH_DragEnter);
            this.pnlTemperatureSource.DragLeave += new System.EventHandler(this.pnlFH_DragLeave);
            // 
            // pnlTemperatureSource1
            // 
            this.pnlTemperatureSource1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTemperatureSource1.Controls.Add(this.txtTempSource3);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource4);
            this.pnlTemperatureSource1.Controls.Add(this.txtTempSource2);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource2);
            this.pnlTemperatureSource1.Controls.Add(this.txtTempSource1);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource3);
            this.pnlTemperatureSource1.Controls.Add(this.lbTemperatureSource1);
            this.pnlTemperatureSource1.Controls.Add(this.cbHeatSensor1);
            this.pnlTemperatureSource1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTemperatureSource1.Location = new System.Drawing.Point(0, 22);
            this.pnlTemperatureSource1.Name = "pnlTemperatureSource1";
            this.pnlTemperatureSource1.Size = new System.Drawing.Size(246, 173);
            this.pnlTemperatureSource1.TabIndex = 1;
            // 
            // txtTempSource3
            // 
            this.txtTempSource3.Location = new System.Drawing.Point(91, 102);
            this.txtTempSource3.MaxLength = 3;
            this.txtTempSource3.Name = "txtTempSource3";
            this.txtTempSource3.Size = new System.Drawing.Size(134, 24);
            this.txtTempSource3.TabIndex = 115;
            this.txtTempSource3.TextChanged += new System.EventHandler(this.txtTempSource3_TextChanged);
            this.txtTempSource3.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbTemperatureSource4
            // 
            this.lbTemperatureSource4.AutoSize = true;
            this.lbTemperatureSource4.Location = new System.Drawing.Point(7, 105);
            this.lbTemperatureSource4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTemperatureSource4.Name = "lbTemperatureSource4";
            this.lbTemperatureSource4.Size = new System.Drawing.Size(53, 17);
            this.lbTemperatureSource4.TabIndex = 114;
            this.lbTemperatureSource4.Text = "Channel";
            // 
            // txtTempSource2
            // 
            this.txtTempSource2.Location = new System.Drawing.Point(91, 70);
            this.txtTempSource2.MaxLength = 3;
            this.txtTempSource2.Name = "txtTempSource2";
            this.txtTempSource2.Size = new System.Drawing.Size(134, 24);
            this.txtTempSource2.TabIndex = 113;
            this.txtTempSource2.TextChanged += new System.EventHandler(this.txtTempSource2_TextChanged);
            this.txtTempSource2.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbTemperatureSource2
            // 
            this.lbTemperatureSource2.AutoSize = true;
            this.lbTemperatureSource2.Location = new System.Drawing.Point(6, 42);
            this.lbTemperatureSource2.Name = "lbTemperatureSource2";
            this.lbTemperatureSource2.Size = new System.Drawing.Size(67, 17);
            this.lbTemperatureSource2.TabIndex = 110;
            this.lbTemperatureSource2.Text = "Subnet ID:";
            // 
            // txtTempSource1
            // 
            this.txtTempSource1.Location = new System.Drawing.Point(91, 39);
            this.txtTempSource1.MaxLength = 3;
            this.txtTempSource1.Name = "txtTempSource1";
            this.txtTempSource1.Size = new System.Drawing.Size(134, 24);
            this.txtTempSource1.TabIndex = 112;
            this.txtTempSource1.TextChanged += new System.EventHandler(this.txtTempSource1_TextChanged);
            this.txtTempSource1.Leave += new System.EventHandler(this.txtFHSub_Leave);
            // 
            // lbTemperatureSource3
            // 
            this.lbTemperatureSource3.AutoSize = true;
            this.lbTemperatureSource3.Location = new System.Drawing.Point(7, 73);
            this.lbTemperatureSource3.Name = "lbTemperatureSource3";
            this.lbTemperatureSource3.Size = new System.Drawing.Size(66, 17);
            this.lbTemperatureSource3.TabIndex = 111;
            this.lbTemperatureSource3.Text = "Device ID:";
            // 
            // lbTemperatureSource1
            // 
            this.lbTemperatureSource1.AutoSize = true;
            this.lbTemperatureSource1.Location = new System.Drawing.Point(5, 13);
            this.lbTemperatureSource1.Name = "lbTemperatureSource1";
            this.lbTemperatureSource1.Size = new System.Drawing.Size(78, 17);
            this.lbTemperatureSource1.TabIndex = 4;
            this.lbTemperatureSource1.Text = "Source type:";
            // 
            // cbHeatSensor1
            // 
            this.cbHeatSensor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeatSensor1.FormattingEnabled = true;
            this.cbHeatSensor1.Location = new System.Drawing.Point(91, 10);
            this.cbHeatSensor1.Margin = new System.Windows.Forms.Padding(4);
            this.cbHeatSensor1.Name = "cbHeatSensor1";
            this.cbHeatSensor1.Size = new System.Drawing.Size(134, 23);
            this.cbHeatSensor1.TabIndex = 3;
            this.cbHeatSensor1.SelectedIndexChanged += new System.EventHandler(this.cbHeatSensor1_SelectedIndexChanged);
            // 
            // lbTemperatureSource
            // 
            this.lbTemperatureSource.BackColor = System.Drawing.Color.Gainsboro;
            this.lbTemperatureSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTemperatureSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTemperatureSource.Location = new System.Drawing.Point(0, 0);
            this.lbTemperatureSource.Name = "lbTemperatureSource";
            this.lbTemperatureSource.Size = new System.Drawing.Size(246, 22);
            this.lbTemperatureSource.TabIndex = 0;
            this.lbTemperatureSource.Text = "Temperature source";
            this.lbTemperatureSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P7
            // 
            this.P7.Controls.Add(this.pnlChannel);
            this.P7.Controls.Add(this.pnlTemperatureSource);
            this.P7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P7.Location = new System.Drawing.Point(0, 433);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(620, 197);
            this.P7.TabIndex = 11;
            this.P7.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlChannel
            // 
            this.pnlChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChannel.Controls.Add(this.pnlChannel1);
            this.pnlChannel.Controls.Add(this.lbFHChannel);
            this.pnlChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChannel.Location = new System.Drawing.Point(248, 0);
            this.pnlChannel.Name = "pnlChannel";
            this.pnlChannel.Size = new System.Drawing.Size(372, 197);
            this.pnlChannel.TabIndex = 11;
            // 
            // pnlChannel1
            // 
            this.pnlChannel1.Controls.Add(this.dgvRelay);
            this.pnlChannel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChannel1.Location = new System.Drawing.Point(0, 22);
            this.pnlChannel1.Name = "pnlChannel1";
            this.pnlChannel1.Size = new System.Drawing.Size(370, 173);
            this.pnlChannel1.TabIndex = 1;
            // 
            // dgvRelay
            // 
            this.dgvRelay.AllowUserToAddRows = false;
            this.dgvRelay.AllowUserToDeleteRows = false;
            this.dgvRelay.AllowUserToResizeRows = false;
            this.dgvRelay.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRelay.BackgroundColor = System.Drawing.Color.White;
            this.dgvRelay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRelay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRelay.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvRelay.EnableHeadersVisualStyles = false;
            this.dgvRelay.Location = new System.Drawing.Point(0, 0);
            this.dgvRelay.Name = "dgvRelay";
            this.dgvRelay.RowHeadersVisible = false;
            this.dgvRelay.RowTemplate.Height = 23;
            this.dgvRelay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRelay.Size = new System.Drawing.Size(370, 173);
            this.dgvRelay.TabIndex = 0;
            this.dgvRelay.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRelay_CellValueChanged);
            this.dgvRelay.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvRelay_DataError);
            // 
            // lbFHChannel
            // 
            this.lbFHChannel.BackColor = System.Drawing.Color.Gainsboro;
            this.lbFHChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFHChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbFHChannel.Location = new System.Drawing.Point(0, 0);
            this.lbFHChannel.Name = "lbFHChannel";
            this.lbFHChannel.Size = new System.Drawing.Size(370, 22);
            this.lbFHChannel.TabIndex = 0;
            this.lbFHChannel.Text = "Relay channel";
            this.lbFHChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCurMode
            // 
            this.lbCurMode.AutoSize = true;
            this.lbCurMode.Location = new System.Drawing.Point(6, 110);
            this.lbCurMode.Name = "lbCurMode";
            this.lbCurMode.Size = new System.Drawing.Size(45, 17);
            this.lbCurMode.TabIndex = 105;
            this.lbCurMode.Text = "Mode:";
            // 
            // cbCurrentMode
            // 
            this.cbCurrentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrentMode.FormattingEnabled = true;
            this.cbCurrentMode.Location = new System.Drawing.Point(62, 107);
            this.cbCurrentMode.Name = "cbCurrentMode";
            this.cbCurrentMode.Size = new System.Drawing.Size(147, 23);
            this.cbCurrentMode.TabIndex = 104;
            this.cbCurrentMode.SelectedIndexChanged += new System.EventHandler(this.cbCurrentMode_SelectedIndexChanged);
            // 
            // UserFloorHeatingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P7);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P6);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserFloorHeatingControl";
            this.Size = new System.Drawing.Size(620, 630);
            this.Load += new System.EventHandler(this.UserFloorHeatingControl_Load);
            this.P1.ResumeLayout(false);
            this.pnlRemark.ResumeLayout(false);
            this.pnlRemark.PerformLayout();
            this.pnlEnable.ResumeLayout(false);
            this.pnlEnable.PerformLayout();
            this.P2.ResumeLayout(false);
            this.pnlTemperatureType.ResumeLayout(false);
            this.pnlTemperatureType.PerformLayout();
            this.pnlFHType.ResumeLayout(false);
            this.pnlFHType.PerformLayout();
            this.P3.ResumeLayout(false);
            this.pnlShowTemperature.ResumeLayout(false);
            this.pnlShowTemperature.PerformLayout();
            this.pnlControlType.ResumeLayout(false);
            this.pnlControlType.PerformLayout();
            this.P6.ResumeLayout(false);
            this.pnlFH.ResumeLayout(false);
            this.pnlFH1.ResumeLayout(false);
            this.pnlFH1.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.PnlModeTempearature.ResumeLayout(false);
            this.PnlModeTempearature.PerformLayout();
            this.P5.ResumeLayout(false);
            this.pnlWorkSetting.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEnd2)).EndInit();
            this.pnlCycle.ResumeLayout(false);
            this.pnlCycle.PerformLayout();
            this.pnlSpeed.ResumeLayout(false);
            this.pnlSpeed.PerformLayout();
            this.pnlPMW.ResumeLayout(false);
            this.pnlPMW.PerformLayout();
            this.P4.ResumeLayout(false);
            this.pnlTempCompen.ResumeLayout(false);
            this.pnlTempCompen1.ResumeLayout(false);
            this.pnlTempCompen1.PerformLayout();
            this.pnlRange.ResumeLayout(false);
            this.pnlRang1.ResumeLayout(false);
            this.pnlRang1.PerformLayout();
            this.pnlTemperatureSource.ResumeLayout(false);
            this.pnlTemperatureSource1.ResumeLayout(false);
            this.pnlTemperatureSource1.PerformLayout();
            this.P7.ResumeLayout(false);
            this.pnlChannel.ResumeLayout(false);
            this.pnlChannel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelay)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel pnlRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Panel pnlEnable;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Panel pnlTemperatureType;
        private System.Windows.Forms.Label lbTemperatureType;
        private System.Windows.Forms.ComboBox cbTempType;
        private System.Windows.Forms.Panel pnlFHType;
        private System.Windows.Forms.Label lbFHType;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel pnlControlType;
        private System.Windows.Forms.ComboBox cbControlType;
        private System.Windows.Forms.Label lbControlType;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Panel pnlMode;
        private System.Windows.Forms.CheckedListBox chbModeList;
        private System.Windows.Forms.Label lbFAN;
        private System.Windows.Forms.Panel P5;
        public System.Windows.Forms.Panel pnlWorkSetting;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel pnlTempCompen;
        private System.Windows.Forms.Panel pnlTempCompen1;
        private System.Windows.Forms.Label lbCompenValue;
        private System.Windows.Forms.HScrollBar sbCompensate;
        private System.Windows.Forms.Label lbCompen;
        private System.Windows.Forms.Label lbTempCompensate;
        private System.Windows.Forms.Panel pnlRange;
        private System.Windows.Forms.Panel pnlRang1;
        private System.Windows.Forms.Label lbHValue1;
        private System.Windows.Forms.HScrollBar sbH1;
        private System.Windows.Forms.Label lbLValue1;
        private System.Windows.Forms.HScrollBar sbL1;
        private System.Windows.Forms.Label lbH1;
        private System.Windows.Forms.Label lbL1;
        private System.Windows.Forms.Label lbRange;
        public System.Windows.Forms.Panel pnlFH;
        private System.Windows.Forms.Panel pnlFH1;
        private System.Windows.Forms.TextBox txtFHDev;
        private System.Windows.Forms.Label lbACNum;
        private System.Windows.Forms.Label lbHVACSubID;
        private System.Windows.Forms.TextBox txtFHSub;
        private System.Windows.Forms.Label lbHVACDevID;
        private System.Windows.Forms.Label lbHvac;
        private System.Windows.Forms.ComboBox cbMaxPWM;
        private System.Windows.Forms.ComboBox cbMinPWM;
        private System.Windows.Forms.Label lbMinPWM;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlSpeed;
        private System.Windows.Forms.Panel pnlPMW;
        private System.Windows.Forms.ComboBox cbHeatSpeed;
        private System.Windows.Forms.Label lbHeatSpeed;
        private System.Windows.Forms.Panel pnlCycle;
        private System.Windows.Forms.ComboBox cbCycle;
        private System.Windows.Forms.Label lbCycle;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.NumericUpDown numEnd2;
        private System.Windows.Forms.Label lbDay1;
        private System.Windows.Forms.NumericUpDown numEnd1;
        private System.Windows.Forms.NumericUpDown numStart1;
        private System.Windows.Forms.NumericUpDown numStart2;
        private System.Windows.Forms.Label lbDay2;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Label lb1;
        public System.Windows.Forms.Panel pnlTemperatureSource;
        private System.Windows.Forms.Panel pnlTemperatureSource1;
        private System.Windows.Forms.TextBox txtTempSource3;
        private System.Windows.Forms.Label lbTemperatureSource4;
        private System.Windows.Forms.TextBox txtTempSource2;
        private System.Windows.Forms.Label lbTemperatureSource2;
        private System.Windows.Forms.TextBox txtTempSource1;
        private System.Windows.Forms.Label lbTemperatureSource3;
        private System.Windows.Forms.Label lbTemperatureSource1;
        private System.Windows.Forms.ComboBox cbHeatSensor1;
        private System.Windows.Forms.Label lbTemperatureSource;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.Panel pnlChannel;
        private System.Windows.Forms.Panel pnlChannel1;
        private System.Windows.Forms.Label lbFHChannel;
        private System.Windows.Forms.DataGridView dgvRelay;
        private System.Windows.Forms.Panel pnlShowTemperature;
        private System.Windows.Forms.CheckBox chbShowTemperature;
        private System.Windows.Forms.TextBox NumFH;
        private System.Windows.Forms.Panel PnlModeTempearature;
        private System.Windows.Forms.Label lbHeatTemp2;
        private System.Windows.Forms.Label lbHeatTemp4;
        private System.Windows.Forms.Label lbHeatTemp3;
        private System.Windows.Forms.Label lbHeatTemp1;
        private System.Windows.Forms.Label lbHeatTempValue4;
        private System.Windows.Forms.Label lbHeatTempValue3;
        private System.Windows.Forms.Label lbHeatTempValue2;
        private System.Windows.Forms.Label lbHeatTempValue1;
        private System.Windows.Forms.HScrollBar sbHeatTemp4;
        private System.Windows.Forms.HScrollBar sbHeatTemp3;
        private System.Windows.Forms.HScrollBar sbHeatTemp2;
        private System.Windows.Forms.HScrollBar sbHeatTemp1;
        private System.Windows.Forms.Label lbCurMode;
        private System.Windows.Forms.ComboBox cbCurrentMode;
    }
}
