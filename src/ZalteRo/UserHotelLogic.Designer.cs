namespace ZalteRo
{
    partial class UserHotelLogic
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
            this.components = new System.ComponentModel.Container();
            this.P1 = new System.Windows.Forms.Panel();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lbLogicType = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.lbDate6 = new System.Windows.Forms.Label();
            this.lbDate3 = new System.Windows.Forms.Label();
            this.numD4 = new System.Windows.Forms.NumericUpDown();
            this.lbDate5 = new System.Windows.Forms.Label();
            this.numD3 = new System.Windows.Forms.NumericUpDown();
            this.lbDate4 = new System.Windows.Forms.Label();
            this.numD2 = new System.Windows.Forms.NumericUpDown();
            this.lbDate2 = new System.Windows.Forms.Label();
            this.numD1 = new System.Windows.Forms.NumericUpDown();
            this.lbDate1 = new System.Windows.Forms.Label();
            this.P3 = new System.Windows.Forms.Panel();
            this.lbTime6 = new System.Windows.Forms.Label();
            this.lbTime3 = new System.Windows.Forms.Label();
            this.numT4 = new System.Windows.Forms.NumericUpDown();
            this.lbTime5 = new System.Windows.Forms.Label();
            this.numT3 = new System.Windows.Forms.NumericUpDown();
            this.lbTime4 = new System.Windows.Forms.Label();
            this.numT2 = new System.Windows.Forms.NumericUpDown();
            this.lbTime2 = new System.Windows.Forms.Label();
            this.numT1 = new System.Windows.Forms.NumericUpDown();
            this.lbTime1 = new System.Windows.Forms.Label();
            this.P4 = new System.Windows.Forms.Panel();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.lbMode1 = new System.Windows.Forms.Label();
            this.P5 = new System.Windows.Forms.Panel();
            this.cbVIP = new System.Windows.Forms.ComboBox();
            this.lbVIP1 = new System.Windows.Forms.Label();
            this.P6 = new System.Windows.Forms.Panel();
            this.btnUV = new System.Windows.Forms.Button();
            this.cbUV = new System.Windows.Forms.ComboBox();
            this.lbUV2 = new System.Windows.Forms.Label();
            this.txtUV = new System.Windows.Forms.TextBox();
            this.lbUV1 = new System.Windows.Forms.Label();
            this.P7 = new System.Windows.Forms.Panel();
            this.cbRoom = new System.Windows.Forms.ComboBox();
            this.lbRoom1 = new System.Windows.Forms.Label();
            this.P8 = new System.Windows.Forms.Panel();
            this.cbCard = new System.Windows.Forms.ComboBox();
            this.lbCard = new System.Windows.Forms.Label();
            this.P9 = new System.Windows.Forms.Panel();
            this.lbInterval4 = new System.Windows.Forms.Label();
            this.lbInterval3 = new System.Windows.Forms.Label();
            this.txtInterval2 = new System.Windows.Forms.TextBox();
            this.lbInterval2 = new System.Windows.Forms.Label();
            this.txtInterval1 = new System.Windows.Forms.TextBox();
            this.lbInterval1 = new System.Windows.Forms.Label();
            this.P10 = new System.Windows.Forms.Panel();
            this.lbChannel3 = new System.Windows.Forms.Label();
            this.SBChannel = new System.Windows.Forms.HScrollBar();
            this.lbChannel2 = new System.Windows.Forms.Label();
            this.txtChannel = new System.Windows.Forms.TextBox();
            this.lbChannel1 = new System.Windows.Forms.Label();
            this.P11 = new System.Windows.Forms.Panel();
            this.cbScene = new System.Windows.Forms.ComboBox();
            this.lbScene2 = new System.Windows.Forms.Label();
            this.txtScene = new System.Windows.Forms.TextBox();
            this.lbScene1 = new System.Windows.Forms.Label();
            this.P12 = new System.Windows.Forms.Panel();
            this.cbDry = new System.Windows.Forms.ComboBox();
            this.lbDry2 = new System.Windows.Forms.Label();
            this.txtDry = new System.Windows.Forms.TextBox();
            this.lbDry1 = new System.Windows.Forms.Label();
            this.P13 = new System.Windows.Forms.Panel();
            this.cbLogic = new System.Windows.Forms.ComboBox();
            this.lbLogic2 = new System.Windows.Forms.Label();
            this.txtLogic = new System.Windows.Forms.TextBox();
            this.lbLogic1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numD4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD1)).BeginInit();
            this.P3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numT4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT1)).BeginInit();
            this.P4.SuspendLayout();
            this.P5.SuspendLayout();
            this.P6.SuspendLayout();
            this.P7.SuspendLayout();
            this.P8.SuspendLayout();
            this.P9.SuspendLayout();
            this.P10.SuspendLayout();
            this.P11.SuspendLayout();
            this.P12.SuspendLayout();
            this.P13.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.cbType);
            this.P1.Controls.Add(this.lbLogicType);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(400, 28);
            this.P1.TabIndex = 0;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(103, 2);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(244, 23);
            this.cbType.TabIndex = 1;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // lbLogicType
            // 
            this.lbLogicType.AutoSize = true;
            this.lbLogicType.Location = new System.Drawing.Point(9, 5);
            this.lbLogicType.Name = "lbLogicType";
            this.lbLogicType.Size = new System.Drawing.Size(69, 17);
            this.lbLogicType.TabIndex = 0;
            this.lbLogicType.Text = "Logic type:";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.lbDate6);
            this.P2.Controls.Add(this.lbDate3);
            this.P2.Controls.Add(this.numD4);
            this.P2.Controls.Add(this.lbDate5);
            this.P2.Controls.Add(this.numD3);
            this.P2.Controls.Add(this.lbDate4);
            this.P2.Controls.Add(this.numD2);
            this.P2.Controls.Add(this.lbDate2);
            this.P2.Controls.Add(this.numD1);
            this.P2.Controls.Add(this.lbDate1);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 28);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(400, 57);
            this.P2.TabIndex = 1;
            this.P2.VisibleChanged += new System.EventHandler(this.P2_VisibleChanged);
            // 
            // lbDate6
            // 
            this.lbDate6.AutoSize = true;
            this.lbDate6.Location = new System.Drawing.Point(267, 32);
            this.lbDate6.Name = "lbDate6";
            this.lbDate6.Size = new System.Drawing.Size(80, 17);
            this.lbDate6.TabIndex = 24;
            this.lbDate6.Text = "(Month:Day)";
            // 
            // lbDate3
            // 
            this.lbDate3.AutoSize = true;
            this.lbDate3.Location = new System.Drawing.Point(267, 4);
            this.lbDate3.Name = "lbDate3";
            this.lbDate3.Size = new System.Drawing.Size(80, 17);
            this.lbDate3.TabIndex = 23;
            this.lbDate3.Text = "(Month:Day)";
            // 
            // numD4
            // 
            this.numD4.Location = new System.Drawing.Point(189, 30);
            this.numD4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numD4.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numD4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numD4.Name = "numD4";
            this.numD4.Size = new System.Drawing.Size(59, 24);
            this.numD4.TabIndex = 22;
            this.numD4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numD4.ValueChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbDate5
            // 
            this.lbDate5.AutoSize = true;
            this.lbDate5.Location = new System.Drawing.Point(169, 34);
            this.lbDate5.Name = "lbDate5";
            this.lbDate5.Size = new System.Drawing.Size(12, 17);
            this.lbDate5.TabIndex = 21;
            this.lbDate5.Text = "-";
            // 
            // numD3
            // 
            this.numD3.Location = new System.Drawing.Point(103, 30);
            this.numD3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numD3.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.numD3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numD3.Name = "numD3";
            this.numD3.Size = new System.Drawing.Size(59, 24);
            this.numD3.TabIndex = 20;
            this.numD3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numD3.ValueChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbDate4
            // 
            this.lbDate4.AutoSize = true;
            this.lbDate4.Location = new System.Drawing.Point(9, 32);
            this.lbDate4.Name = "lbDate4";
            this.lbDate4.Size = new System.Drawing.Size(62, 17);
            this.lbDate4.TabIndex = 19;
            this.lbDate4.Text = "End date:";
            // 
            // numD2
            // 
            this.numD2.Location = new System.Drawing.Point(189, 2);
            this.numD2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numD2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numD2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numD2.Name = "numD2";
            this.numD2.Size = new System.Drawing.Size(59, 24);
            this.numD2.TabIndex = 18;
            this.numD2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numD2.ValueChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbDate2
            // 
            this.lbDate2.AutoSize = true;
            this.lbDate2.Location = new System.Drawing.Point(169, 6);
            this.lbDate2.Name = "lbDate2";
            this.lbDate2.Size = new System.Drawing.Size(12, 17);
            this.lbDate2.TabIndex = 17;
            this.lbDate2.Text = "-";
            // 
            // numD1
            // 
            this.numD1.Location = new System.Drawing.Point(103, 2);
            this.numD1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numD1.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.numD1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numD1.Name = "numD1";
            this.numD1.Size = new System.Drawing.Size(59, 24);
            this.numD1.TabIndex = 16;
            this.numD1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numD1.ValueChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbDate1
            // 
            this.lbDate1.AutoSize = true;
            this.lbDate1.Location = new System.Drawing.Point(9, 4);
            this.lbDate1.Name = "lbDate1";
            this.lbDate1.Size = new System.Drawing.Size(69, 17);
            this.lbDate1.TabIndex = 0;
            this.lbDate1.Text = "Start date:";
            // 
            // P3
            // 
            this.P3.Controls.Add(this.lbTime6);
            this.P3.Controls.Add(this.lbTime3);
            this.P3.Controls.Add(this.numT4);
            this.P3.Controls.Add(this.lbTime5);
            this.P3.Controls.Add(this.numT3);
            this.P3.Controls.Add(this.lbTime4);
            this.P3.Controls.Add(this.numT2);
            this.P3.Controls.Add(this.lbTime2);
            this.P3.Controls.Add(this.numT1);
            this.P3.Controls.Add(this.lbTime1);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 85);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(400, 57);
            this.P3.TabIndex = 2;
            this.P3.VisibleChanged += new System.EventHandler(this.P3_VisibleChanged);
            // 
            // lbTime6
            // 
            this.lbTime6.AutoSize = true;
            this.lbTime6.Location = new System.Drawing.Point(267, 32);
            this.lbTime6.Name = "lbTime6";
            this.lbTime6.Size = new System.Drawing.Size(62, 17);
            this.lbTime6.TabIndex = 34;
            this.lbTime6.Text = "(HH:MM)";
            // 
            // lbTime3
            // 
            this.lbTime3.AutoSize = true;
            this.lbTime3.Location = new System.Drawing.Point(267, 4);
            this.lbTime3.Name = "lbTime3";
            this.lbTime3.Size = new System.Drawing.Size(62, 17);
            this.lbTime3.TabIndex = 33;
            this.lbTime3.Text = "(HH:MM)";
            // 
            // numT4
            // 
            this.numT4.Location = new System.Drawing.Point(189, 30);
            this.numT4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numT4.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numT4.Name = "numT4";
            this.numT4.Size = new System.Drawing.Size(59, 24);
            this.numT4.TabIndex = 32;
            this.numT4.ValueChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbTime5
            // 
            this.lbTime5.AutoSize = true;
            this.lbTime5.Location = new System.Drawing.Point(169, 34);
            this.lbTime5.Name = "lbTime5";
            this.lbTime5.Size = new System.Drawing.Size(12, 17);
            this.lbTime5.TabIndex = 31;
            this.lbTime5.Text = ":";
            // 
            // numT3
            // 
            this.numT3.Location = new System.Drawing.Point(103, 30);
            this.numT3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numT3.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numT3.Name = "numT3";
            this.numT3.Size = new System.Drawing.Size(59, 24);
            this.numT3.TabIndex = 30;
            this.numT3.ValueChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbTime4
            // 
            this.lbTime4.AutoSize = true;
            this.lbTime4.Location = new System.Drawing.Point(9, 32);
            this.lbTime4.Name = "lbTime4";
            this.lbTime4.Size = new System.Drawing.Size(62, 17);
            this.lbTime4.TabIndex = 29;
            this.lbTime4.Text = "End time:";
            // 
            // numT2
            // 
            this.numT2.Location = new System.Drawing.Point(189, 2);
            this.numT2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numT2.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numT2.Name = "numT2";
            this.numT2.Size = new System.Drawing.Size(59, 24);
            this.numT2.TabIndex = 28;
            this.numT2.ValueChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbTime2
            // 
            this.lbTime2.AutoSize = true;
            this.lbTime2.Location = new System.Drawing.Point(169, 6);
            this.lbTime2.Name = "lbTime2";
            this.lbTime2.Size = new System.Drawing.Size(12, 17);
            this.lbTime2.TabIndex = 27;
            this.lbTime2.Text = ":";
            // 
            // numT1
            // 
            this.numT1.Location = new System.Drawing.Point(103, 2);
            this.numT1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numT1.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numT1.Name = "numT1";
            this.numT1.Size = new System.Drawing.Size(59, 24);
            this.numT1.TabIndex = 26;
            this.numT1.ValueChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbTime1
            // 
            this.lbTime1.AutoSize = true;
            this.lbTime1.Location = new System.Drawing.Point(9, 4);
            this.lbTime1.Name = "lbTime1";
            this.lbTime1.Size = new System.Drawing.Size(69, 17);
            this.lbTime1.TabIndex = 25;
            this.lbTime1.Text = "Start time:";
            // 
            // P4
            // 
            this.P4.Controls.Add(this.cbMode);
            this.P4.Controls.Add(this.lbMode1);
            this.P4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P4.Location = new System.Drawing.Point(0, 142);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(400, 30);
            this.P4.TabIndex = 3;
            this.P4.VisibleChanged += new System.EventHandler(this.P4_VisibleChanged);
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(103, 3);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(244, 23);
            this.cbMode.TabIndex = 2;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbMode1
            // 
            this.lbMode1.AutoSize = true;
            this.lbMode1.Location = new System.Drawing.Point(9, 6);
            this.lbMode1.Name = "lbMode1";
            this.lbMode1.Size = new System.Drawing.Size(45, 17);
            this.lbMode1.TabIndex = 0;
            this.lbMode1.Text = "Mode:";
            // 
            // P5
            // 
            this.P5.Controls.Add(this.cbVIP);
            this.P5.Controls.Add(this.lbVIP1);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 172);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(400, 30);
            this.P5.TabIndex = 4;
            this.P5.VisibleChanged += new System.EventHandler(this.P5_VisibleChanged);
            // 
            // cbVIP
            // 
            this.cbVIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVIP.FormattingEnabled = true;
            this.cbVIP.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbVIP.Location = new System.Drawing.Point(103, 3);
            this.cbVIP.Name = "cbVIP";
            this.cbVIP.Size = new System.Drawing.Size(244, 23);
            this.cbVIP.TabIndex = 3;
            this.cbVIP.SelectedIndexChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbVIP1
            // 
            this.lbVIP1.AutoSize = true;
            this.lbVIP1.Location = new System.Drawing.Point(9, 6);
            this.lbVIP1.Name = "lbVIP1";
            this.lbVIP1.Size = new System.Drawing.Size(60, 17);
            this.lbVIP1.TabIndex = 0;
            this.lbVIP1.Text = "VIP level:";
            // 
            // P6
            // 
            this.P6.Controls.Add(this.btnUV);
            this.P6.Controls.Add(this.cbUV);
            this.P6.Controls.Add(this.lbUV2);
            this.P6.Controls.Add(this.txtUV);
            this.P6.Controls.Add(this.lbUV1);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 202);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(400, 30);
            this.P6.TabIndex = 5;
            this.P6.VisibleChanged += new System.EventHandler(this.P6_VisibleChanged);
            // 
            // btnUV
            // 
            this.btnUV.Location = new System.Drawing.Point(353, 3);
            this.btnUV.Name = "btnUV";
            this.btnUV.Size = new System.Drawing.Size(44, 23);
            this.btnUV.TabIndex = 5;
            this.btnUV.Text = "UV";
            this.btnUV.UseVisualStyleBackColor = true;
            this.btnUV.Visible = false;
            // 
            // cbUV
            // 
            this.cbUV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUV.FormattingEnabled = true;
            this.cbUV.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbUV.Location = new System.Drawing.Point(277, 3);
            this.cbUV.Name = "cbUV";
            this.cbUV.Size = new System.Drawing.Size(70, 23);
            this.cbUV.TabIndex = 4;
            this.cbUV.SelectedIndexChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbUV2
            // 
            this.lbUV2.AutoSize = true;
            this.lbUV2.Location = new System.Drawing.Point(224, 6);
            this.lbUV2.Name = "lbUV2";
            this.lbUV2.Size = new System.Drawing.Size(47, 17);
            this.lbUV2.TabIndex = 2;
            this.lbUV2.Text = "Status:";
            // 
            // txtUV
            // 
            this.txtUV.Location = new System.Drawing.Point(139, 3);
            this.txtUV.MaxLength = 3;
            this.txtUV.Name = "txtUV";
            this.txtUV.Size = new System.Drawing.Size(70, 24);
            this.txtUV.TabIndex = 1;
            this.txtUV.Tag = "201-248";
            this.txtUV.Text = "201";
            this.txtUV.Leave += new System.EventHandler(this.txtUV_Leave);
            // 
            // lbUV1
            // 
            this.lbUV1.AutoSize = true;
            this.lbUV1.Location = new System.Drawing.Point(9, 6);
            this.lbUV1.Name = "lbUV1";
            this.lbUV1.Size = new System.Drawing.Size(124, 17);
            this.lbUV1.TabIndex = 0;
            this.lbUV1.Text = "Universal switch no.:";
            // 
            // P7
            // 
            this.P7.Controls.Add(this.cbRoom);
            this.P7.Controls.Add(this.lbRoom1);
            this.P7.Dock = System.Windows.Forms.DockStyle.Top;
            this.P7.Location = new System.Drawing.Point(0, 232);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(400, 30);
            this.P7.TabIndex = 6;
            this.P7.VisibleChanged += new System.EventHandler(this.P7_VisibleChanged);
            // 
            // cbRoom
            // 
            this.cbRoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRoom.FormattingEnabled = true;
            this.cbRoom.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbRoom.Location = new System.Drawing.Point(103, 3);
            this.cbRoom.Name = "cbRoom";
            this.cbRoom.Size = new System.Drawing.Size(244, 23);
            this.cbRoom.TabIndex = 4;
            this.cbRoom.SelectedIndexChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbRoom1
            // 
            this.lbRoom1.AutoSize = true;
            this.lbRoom1.Location = new System.Drawing.Point(9, 5);
            this.lbRoom1.Name = "lbRoom1";
            this.lbRoom1.Size = new System.Drawing.Size(82, 17);
            this.lbRoom1.TabIndex = 0;
            this.lbRoom1.Text = "Room status:";
            // 
            // P8
            // 
            this.P8.Controls.Add(this.cbCard);
            this.P8.Controls.Add(this.lbCard);
            this.P8.Dock = System.Windows.Forms.DockStyle.Top;
            this.P8.Location = new System.Drawing.Point(0, 262);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(400, 30);
            this.P8.TabIndex = 7;
            this.P8.VisibleChanged += new System.EventHandler(this.P8_VisibleChanged);
            // 
            // cbCard
            // 
            this.cbCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCard.FormattingEnabled = true;
            this.cbCard.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbCard.Location = new System.Drawing.Point(137, 4);
            this.cbCard.Name = "cbCard";
            this.cbCard.Size = new System.Drawing.Size(210, 23);
            this.cbCard.TabIndex = 6;
            this.cbCard.SelectedIndexChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbCard
            // 
            this.lbCard.AutoSize = true;
            this.lbCard.Location = new System.Drawing.Point(9, 6);
            this.lbCard.Name = "lbCard";
            this.lbCard.Size = new System.Drawing.Size(116, 17);
            this.lbCard.TabIndex = 0;
            this.lbCard.Text = "Card reader status:";
            // 
            // P9
            // 
            this.P9.Controls.Add(this.lbInterval4);
            this.P9.Controls.Add(this.lbInterval3);
            this.P9.Controls.Add(this.txtInterval2);
            this.P9.Controls.Add(this.lbInterval2);
            this.P9.Controls.Add(this.txtInterval1);
            this.P9.Controls.Add(this.lbInterval1);
            this.P9.Dock = System.Windows.Forms.DockStyle.Top;
            this.P9.Location = new System.Drawing.Point(0, 292);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(400, 57);
            this.P9.TabIndex = 8;
            this.P9.VisibleChanged += new System.EventHandler(this.P9_VisibleChanged);
            // 
            // lbInterval4
            // 
            this.lbInterval4.AutoSize = true;
            this.lbInterval4.Location = new System.Drawing.Point(162, 33);
            this.lbInterval4.Name = "lbInterval4";
            this.lbInterval4.Size = new System.Drawing.Size(60, 17);
            this.lbInterval4.TabIndex = 6;
            this.lbInterval4.Text = "(1-255M)";
            // 
            // lbInterval3
            // 
            this.lbInterval3.AutoSize = true;
            this.lbInterval3.Location = new System.Drawing.Point(164, 5);
            this.lbInterval3.Name = "lbInterval3";
            this.lbInterval3.Size = new System.Drawing.Size(60, 17);
            this.lbInterval3.TabIndex = 5;
            this.lbInterval3.Text = "(1-255M)";
            // 
            // txtInterval2
            // 
            this.txtInterval2.Location = new System.Drawing.Point(78, 30);
            this.txtInterval2.MaxLength = 3;
            this.txtInterval2.Name = "txtInterval2";
            this.txtInterval2.Size = new System.Drawing.Size(70, 24);
            this.txtInterval2.TabIndex = 4;
            this.txtInterval2.Tag = "1-255";
            this.txtInterval2.Text = "1";
            this.txtInterval2.Leave += new System.EventHandler(this.txtUV_Leave);
            // 
            // lbInterval2
            // 
            this.lbInterval2.AutoSize = true;
            this.lbInterval2.Location = new System.Drawing.Point(10, 33);
            this.lbInterval2.Name = "lbInterval2";
            this.lbInterval2.Size = new System.Drawing.Size(58, 17);
            this.lbInterval2.TabIndex = 3;
            this.lbInterval2.Text = "Off time:";
            // 
            // txtInterval1
            // 
            this.txtInterval1.Location = new System.Drawing.Point(78, 2);
            this.txtInterval1.MaxLength = 3;
            this.txtInterval1.Name = "txtInterval1";
            this.txtInterval1.Size = new System.Drawing.Size(70, 24);
            this.txtInterval1.TabIndex = 2;
            this.txtInterval1.Tag = "1-255";
            this.txtInterval1.Text = "1";
            this.txtInterval1.Leave += new System.EventHandler(this.txtUV_Leave);
            // 
            // lbInterval1
            // 
            this.lbInterval1.AutoSize = true;
            this.lbInterval1.Location = new System.Drawing.Point(11, 5);
            this.lbInterval1.Name = "lbInterval1";
            this.lbInterval1.Size = new System.Drawing.Size(57, 17);
            this.lbInterval1.TabIndex = 0;
            this.lbInterval1.Text = "On time:";
            // 
            // P10
            // 
            this.P10.Controls.Add(this.lbChannel3);
            this.P10.Controls.Add(this.SBChannel);
            this.P10.Controls.Add(this.lbChannel2);
            this.P10.Controls.Add(this.txtChannel);
            this.P10.Controls.Add(this.lbChannel1);
            this.P10.Dock = System.Windows.Forms.DockStyle.Top;
            this.P10.Location = new System.Drawing.Point(0, 349);
            this.P10.Name = "P10";
            this.P10.Size = new System.Drawing.Size(400, 30);
            this.P10.TabIndex = 9;
            this.P10.VisibleChanged += new System.EventHandler(this.P10_VisibleChanged);
            // 
            // lbChannel3
            // 
            this.lbChannel3.AutoSize = true;
            this.lbChannel3.Location = new System.Drawing.Point(367, 6);
            this.lbChannel3.Name = "lbChannel3";
            this.lbChannel3.Size = new System.Drawing.Size(15, 17);
            this.lbChannel3.TabIndex = 6;
            this.lbChannel3.Text = "0";
            // 
            // SBChannel
            // 
            this.SBChannel.LargeChange = 1;
            this.SBChannel.Location = new System.Drawing.Point(227, 6);
            this.SBChannel.Name = "SBChannel";
            this.SBChannel.Size = new System.Drawing.Size(133, 17);
            this.SBChannel.TabIndex = 5;
            this.SBChannel.ValueChanged += new System.EventHandler(this.SBChannel_ValueChanged);
            // 
            // lbChannel2
            // 
            this.lbChannel2.AutoSize = true;
            this.lbChannel2.Location = new System.Drawing.Point(160, 6);
            this.lbChannel2.Name = "lbChannel2";
            this.lbChannel2.Size = new System.Drawing.Size(61, 17);
            this.lbChannel2.TabIndex = 4;
            this.lbChannel2.Text = "Intensity:";
            // 
            // txtChannel
            // 
            this.txtChannel.Location = new System.Drawing.Point(78, 3);
            this.txtChannel.MaxLength = 3;
            this.txtChannel.Name = "txtChannel";
            this.txtChannel.Size = new System.Drawing.Size(70, 24);
            this.txtChannel.TabIndex = 3;
            this.txtChannel.Tag = "1-48";
            this.txtChannel.Text = "1";
            this.txtChannel.Leave += new System.EventHandler(this.txtUV_Leave);
            // 
            // lbChannel1
            // 
            this.lbChannel1.AutoSize = true;
            this.lbChannel1.Location = new System.Drawing.Point(12, 6);
            this.lbChannel1.Name = "lbChannel1";
            this.lbChannel1.Size = new System.Drawing.Size(57, 17);
            this.lbChannel1.TabIndex = 0;
            this.lbChannel1.Text = "Channel:";
            // 
            // P11
            // 
            this.P11.Controls.Add(this.cbScene);
            this.P11.Controls.Add(this.lbScene2);
            this.P11.Controls.Add(this.txtScene);
            this.P11.Controls.Add(this.lbScene1);
            this.P11.Dock = System.Windows.Forms.DockStyle.Top;
            this.P11.Location = new System.Drawing.Point(0, 379);
            this.P11.Name = "P11";
            this.P11.Size = new System.Drawing.Size(400, 30);
            this.P11.TabIndex = 10;
            this.P11.VisibleChanged += new System.EventHandler(this.P11_VisibleChanged);
            // 
            // cbScene
            // 
            this.cbScene.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScene.FormattingEnabled = true;
            this.cbScene.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbScene.Location = new System.Drawing.Point(247, 3);
            this.cbScene.Name = "cbScene";
            this.cbScene.Size = new System.Drawing.Size(100, 23);
            this.cbScene.TabIndex = 8;
            this.cbScene.SelectedIndexChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbScene2
            // 
            this.lbScene2.AutoSize = true;
            this.lbScene2.Location = new System.Drawing.Point(192, 6);
            this.lbScene2.Name = "lbScene2";
            this.lbScene2.Size = new System.Drawing.Size(47, 17);
            this.lbScene2.TabIndex = 7;
            this.lbScene2.Text = "Status:";
            // 
            // txtScene
            // 
            this.txtScene.Location = new System.Drawing.Point(78, 3);
            this.txtScene.MaxLength = 3;
            this.txtScene.Name = "txtScene";
            this.txtScene.Size = new System.Drawing.Size(70, 24);
            this.txtScene.TabIndex = 6;
            this.txtScene.Tag = "1-99";
            this.txtScene.Text = "1";
            this.txtScene.Leave += new System.EventHandler(this.txtUV_Leave);
            // 
            // lbScene1
            // 
            this.lbScene1.AutoSize = true;
            this.lbScene1.Location = new System.Drawing.Point(6, 6);
            this.lbScene1.Name = "lbScene1";
            this.lbScene1.Size = new System.Drawing.Size(66, 17);
            this.lbScene1.TabIndex = 5;
            this.lbScene1.Text = "Scene no.:";
            // 
            // P12
            // 
            this.P12.Controls.Add(this.cbDry);
            this.P12.Controls.Add(this.lbDry2);
            this.P12.Controls.Add(this.txtDry);
            this.P12.Controls.Add(this.lbDry1);
            this.P12.Dock = System.Windows.Forms.DockStyle.Top;
            this.P12.Location = new System.Drawing.Point(0, 409);
            this.P12.Name = "P12";
            this.P12.Size = new System.Drawing.Size(400, 30);
            this.P12.TabIndex = 11;
            this.P12.VisibleChanged += new System.EventHandler(this.P12_VisibleChanged);
            // 
            // cbDry
            // 
            this.cbDry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDry.FormattingEnabled = true;
            this.cbDry.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbDry.Location = new System.Drawing.Point(247, 3);
            this.cbDry.Name = "cbDry";
            this.cbDry.Size = new System.Drawing.Size(100, 23);
            this.cbDry.TabIndex = 8;
            this.cbDry.SelectedIndexChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbDry2
            // 
            this.lbDry2.AutoSize = true;
            this.lbDry2.Location = new System.Drawing.Point(192, 6);
            this.lbDry2.Name = "lbDry2";
            this.lbDry2.Size = new System.Drawing.Size(47, 17);
            this.lbDry2.TabIndex = 7;
            this.lbDry2.Text = "Status:";
            // 
            // txtDry
            // 
            this.txtDry.Location = new System.Drawing.Point(111, 3);
            this.txtDry.MaxLength = 3;
            this.txtDry.Name = "txtDry";
            this.txtDry.Size = new System.Drawing.Size(70, 24);
            this.txtDry.TabIndex = 6;
            this.txtDry.Tag = "1-120";
            this.txtDry.Text = "1";
            this.txtDry.Leave += new System.EventHandler(this.txtUV_Leave);
            // 
            // lbDry1
            // 
            this.lbDry1.AutoSize = true;
            this.lbDry1.Location = new System.Drawing.Point(6, 6);
            this.lbDry1.Name = "lbDry1";
            this.lbDry1.Size = new System.Drawing.Size(99, 17);
            this.lbDry1.TabIndex = 5;
            this.lbDry1.Text = "Dry contact no.:";
            // 
            // P13
            // 
            this.P13.Controls.Add(this.cbLogic);
            this.P13.Controls.Add(this.lbLogic2);
            this.P13.Controls.Add(this.txtLogic);
            this.P13.Controls.Add(this.lbLogic1);
            this.P13.Dock = System.Windows.Forms.DockStyle.Top;
            this.P13.Location = new System.Drawing.Point(0, 439);
            this.P13.Name = "P13";
            this.P13.Size = new System.Drawing.Size(400, 30);
            this.P13.TabIndex = 12;
            this.P13.VisibleChanged += new System.EventHandler(this.P13_VisibleChanged);
            // 
            // cbLogic
            // 
            this.cbLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogic.FormattingEnabled = true;
            this.cbLogic.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbLogic.Location = new System.Drawing.Point(247, 4);
            this.cbLogic.Name = "cbLogic";
            this.cbLogic.Size = new System.Drawing.Size(100, 23);
            this.cbLogic.TabIndex = 8;
            this.cbLogic.SelectedIndexChanged += new System.EventHandler(this.numD1_ValueChanged);
            // 
            // lbLogic2
            // 
            this.lbLogic2.AutoSize = true;
            this.lbLogic2.Location = new System.Drawing.Point(192, 7);
            this.lbLogic2.Name = "lbLogic2";
            this.lbLogic2.Size = new System.Drawing.Size(47, 17);
            this.lbLogic2.TabIndex = 7;
            this.lbLogic2.Text = "Status:";
            // 
            // txtLogic
            // 
            this.txtLogic.Location = new System.Drawing.Point(111, 3);
            this.txtLogic.MaxLength = 3;
            this.txtLogic.Name = "txtLogic";
            this.txtLogic.Size = new System.Drawing.Size(70, 24);
            this.txtLogic.TabIndex = 6;
            this.txtLogic.Tag = "1-50";
            this.txtLogic.Text = "1";
            this.txtLogic.Leave += new System.EventHandler(this.txtUV_Leave);
            // 
            // lbLogic1
            // 
            this.lbLogic1.AutoSize = true;
            this.lbLogic1.Location = new System.Drawing.Point(9, 6);
            this.lbLogic1.Name = "lbLogic1";
            this.lbLogic1.Size = new System.Drawing.Size(62, 17);
            this.lbLogic1.TabIndex = 5;
            this.lbLogic1.Text = "Logic no.:";
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // UserHotelLogic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.P13);
            this.Controls.Add(this.P12);
            this.Controls.Add(this.P11);
            this.Controls.Add(this.P10);
            this.Controls.Add(this.P9);
            this.Controls.Add(this.P8);
            this.Controls.Add(this.P7);
            this.Controls.Add(this.P6);
            this.Controls.Add(this.P5);
            this.Controls.Add(this.P4);
            this.Controls.Add(this.P3);
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserHotelLogic";
            this.Size = new System.Drawing.Size(400, 506);
            this.Load += new System.EventHandler(this.UserHotelLogic_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numD4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numD1)).EndInit();
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numT4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numT1)).EndInit();
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.P6.ResumeLayout(false);
            this.P6.PerformLayout();
            this.P7.ResumeLayout(false);
            this.P7.PerformLayout();
            this.P8.ResumeLayout(false);
            this.P8.PerformLayout();
            this.P9.ResumeLayout(false);
            this.P9.PerformLayout();
            this.P10.ResumeLayout(false);
            this.P10.PerformLayout();
            this.P11.ResumeLayout(false);
            this.P11.PerformLayout();
            this.P12.ResumeLayout(false);
            this.P12.PerformLayout();
            this.P13.ResumeLayout(false);
            this.P13.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lbLogicType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Label lbDate1;
        private System.Windows.Forms.Label lbDate6;
        private System.Windows.Forms.Label lbDate3;
        private System.Windows.Forms.NumericUpDown numD4;
        private System.Windows.Forms.Label lbDate5;
        private System.Windows.Forms.NumericUpDown numD3;
        private System.Windows.Forms.Label lbDate4;
        private System.Windows.Forms.NumericUpDown numD2;
        private System.Windows.Forms.Label lbDate2;
        private System.Windows.Forms.NumericUpDown numD1;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Label lbTime6;
        private System.Windows.Forms.Label lbTime3;
        private System.Windows.Forms.NumericUpDown numT4;
        private System.Windows.Forms.Label lbTime5;
        private System.Windows.Forms.NumericUpDown numT3;
        private System.Windows.Forms.Label lbTime4;
        private System.Windows.Forms.NumericUpDown numT2;
        private System.Windows.Forms.Label lbTime2;
        private System.Windows.Forms.NumericUpDown numT1;
        private System.Windows.Forms.Label lbTime1;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lbMode1;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.ComboBox cbVIP;
        private System.Windows.Forms.Label lbVIP1;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.ComboBox cbUV;
        private System.Windows.Forms.Label lbUV2;
        private System.Windows.Forms.TextBox txtUV;
        private System.Windows.Forms.Label lbUV1;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.ComboBox cbRoom;
        private System.Windows.Forms.Label lbRoom1;
        private System.Windows.Forms.Panel P8;
        private System.Windows.Forms.ComboBox cbCard;
        private System.Windows.Forms.Label lbCard;
        private System.Windows.Forms.Panel P9;
        private System.Windows.Forms.Label lbInterval4;
        private System.Windows.Forms.Label lbInterval3;
        private System.Windows.Forms.TextBox txtInterval2;
        private System.Windows.Forms.Label lbInterval2;
        private System.Windows.Forms.TextBox txtInterval1;
        private System.Windows.Forms.Label lbInterval1;
        private System.Windows.Forms.Panel P10;
        private System.Windows.Forms.Label lbChannel2;
        private System.Windows.Forms.TextBox txtChannel;
        private System.Windows.Forms.Label lbChannel1;
        private System.Windows.Forms.Label lbChannel3;
        private System.Windows.Forms.HScrollBar SBChannel;
        private System.Windows.Forms.Panel P11;
        private System.Windows.Forms.ComboBox cbScene;
        private System.Windows.Forms.Label lbScene2;
        private System.Windows.Forms.TextBox txtScene;
        private System.Windows.Forms.Label lbScene1;
        private System.Windows.Forms.Panel P12;
        private System.Windows.Forms.ComboBox cbDry;
        private System.Windows.Forms.Label lbDry2;
        private System.Windows.Forms.TextBox txtDry;
        private System.Windows.Forms.Label lbDry1;
        private System.Windows.Forms.Panel P13;
        private System.Windows.Forms.ComboBox cbLogic;
        private System.Windows.Forms.Label lbLogic2;
        private System.Windows.Forms.TextBox txtLogic;
        private System.Windows.Forms.Label lbLogic1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnUV;
    }
}
