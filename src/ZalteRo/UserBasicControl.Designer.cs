namespace ZalteRo
{
    partial class UserBasicControl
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
            this.P1 = new System.Windows.Forms.Panel();
            this.lbBackLight = new System.Windows.Forms.Label();
            this.sbBackLight = new System.Windows.Forms.HScrollBar();
            this.lbv1 = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.lbTemperatureType = new System.Windows.Forms.Label();
            this.cbTempType = new System.Windows.Forms.ComboBox();
            this.P5 = new System.Windows.Forms.Panel();
            this.pnlScreenTime = new System.Windows.Forms.Panel();
            this.txtScreen = new System.Windows.Forms.TextBox();
            this.lbScreen = new System.Windows.Forms.Label();
            this.pnlStanbyTime = new System.Windows.Forms.Panel();
            this.txtStandby = new System.Windows.Forms.TextBox();
            this.lbStandby = new System.Windows.Forms.Label();
            this.P6 = new System.Windows.Forms.Panel();
            this.pnlLanguage = new System.Windows.Forms.Panel();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lbLanguage = new System.Windows.Forms.Label();
            this.pnlUI = new System.Windows.Forms.Panel();
            this.cbUIStyle = new System.Windows.Forms.ComboBox();
            this.lbUIStyle = new System.Windows.Forms.Label();
            this.P7 = new System.Windows.Forms.Panel();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.chbPageList = new System.Windows.Forms.CheckedListBox();
            this.lbPageEnable = new System.Windows.Forms.Label();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.chbDateList = new System.Windows.Forms.CheckedListBox();
            this.lbDate = new System.Windows.Forms.Label();
            this.P8 = new System.Windows.Forms.Panel();
            this.pnlEnviroment = new System.Windows.Forms.Panel();
            this.pnlEnviroment3 = new System.Windows.Forms.Panel();
            this.pnlEnviro5 = new System.Windows.Forms.Panel();
            this.txtChannel1 = new System.Windows.Forms.TextBox();
            this.chbEnviro1 = new System.Windows.Forms.CheckBox();
            this.lbHintNum1 = new System.Windows.Forms.Label();
            this.lbDispalyaSource1 = new System.Windows.Forms.Label();
            this.cbSource1 = new System.Windows.Forms.ComboBox();
            this.pnlEnviro4 = new System.Windows.Forms.Panel();
            this.txtChannel4 = new System.Windows.Forms.TextBox();
            this.lbHintNum4 = new System.Windows.Forms.Label();
            this.cbSource4 = new System.Windows.Forms.ComboBox();
            this.lbDispalyaSource4 = new System.Windows.Forms.Label();
            this.chbEnviro4 = new System.Windows.Forms.CheckBox();
            this.pnlEnviroment2 = new System.Windows.Forms.Panel();
            this.pnlEnviro3 = new System.Windows.Forms.Panel();
            this.txtChannel3 = new System.Windows.Forms.TextBox();
            this.lbHintNum3 = new System.Windows.Forms.Label();
            this.cbSource3 = new System.Windows.Forms.ComboBox();
            this.lbDispalyaSource3 = new System.Windows.Forms.Label();
            this.chbEnviro3 = new System.Windows.Forms.CheckBox();
            this.pnlEnviro6 = new System.Windows.Forms.Panel();
            this.txtChannel6 = new System.Windows.Forms.TextBox();
            this.lbHintNum6 = new System.Windows.Forms.Label();
            this.cbSource6 = new System.Windows.Forms.ComboBox();
            this.lbDispalyaSource6 = new System.Windows.Forms.Label();
            this.chbEnviro6 = new System.Windows.Forms.CheckBox();
            this.pnlEnviroment1 = new System.Windows.Forms.Panel();
            this.pnlEnviro2 = new System.Windows.Forms.Panel();
            this.txtChannel2 = new System.Windows.Forms.TextBox();
            this.lbHintNum2 = new System.Windows.Forms.Label();
            this.chbEnviro2 = new System.Windows.Forms.CheckBox();
            this.lbDispalyaSource2 = new System.Windows.Forms.Label();
            this.cbSource2 = new System.Windows.Forms.ComboBox();
            this.pnlEnviro1 = new System.Windows.Forms.Panel();
            this.txtChannel5 = new System.Windows.Forms.TextBox();
            this.chbEnviro5 = new System.Windows.Forms.CheckBox();
            this.lbDispalyaSource5 = new System.Windows.Forms.Label();
            this.lbHintNum5 = new System.Windows.Forms.Label();
            this.cbSource5 = new System.Windows.Forms.ComboBox();
            this.lbEnviro = new System.Windows.Forms.Label();
            this.gbTemperature = new System.Windows.Forms.GroupBox();
            this.lbAdjust = new System.Windows.Forms.Label();
            this.sbAdjust = new System.Windows.Forms.HScrollBar();
            this.lbAdjustTemp = new System.Windows.Forms.Label();
            this.chbBroadCast = new System.Windows.Forms.CheckBox();
            this.lbBroadSub = new System.Windows.Forms.Label();
            this.lbBroadDev = new System.Windows.Forms.Label();
            this.txtBroadSub = new System.Windows.Forms.TextBox();
            this.txtBroadDev = new System.Windows.Forms.TextBox();
            this.P9 = new System.Windows.Forms.Panel();
            this.pnlVoltage = new System.Windows.Forms.Panel();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.btnRefStatus = new System.Windows.Forms.Button();
            this.lbVoltageValue = new System.Windows.Forms.Label();
            this.lvVoltage = new System.Windows.Forms.Label();
            this.lbM = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lbInterval = new System.Windows.Forms.Label();
            this.lbBroadcastways = new System.Windows.Forms.Label();
            this.cbBroadcast = new System.Windows.Forms.ComboBox();
            this.pnlSleep = new System.Windows.Forms.Panel();
            this.grpSleep = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chbSleepList = new System.Windows.Forms.CheckedListBox();
            this.pnlSleep1 = new System.Windows.Forms.Panel();
            this.chbSleep = new System.Windows.Forms.CheckBox();
            this.P4 = new System.Windows.Forms.Panel();
            this.pnlLink2 = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.pnlShortcut2 = new System.Windows.Forms.Panel();
            this.P1.SuspendLayout();
            this.P2.SuspendLayout();
            this.P5.SuspendLayout();
            this.pnlScreenTime.SuspendLayout();
            this.pnlStanbyTime.SuspendLayout();
            this.P6.SuspendLayout();
            this.pnlLanguage.SuspendLayout();
            this.pnlUI.SuspendLayout();
            this.P7.SuspendLayout();
            this.pnlPage.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.P8.SuspendLayout();
            this.pnlEnviroment.SuspendLayout();
            this.pnlEnviroment3.SuspendLayout();
            this.pnlEnviro5.SuspendLayout();
            this.pnlEnviro4.SuspendLayout();
            this.pnlEnviroment2.SuspendLayout();
            this.pnlEnviro3.SuspendLayout();
            this.pnlEnviro6.SuspendLayout();
            this.pnlEnviroment1.SuspendLayout();
            this.pnlEnviro2.SuspendLayout();
            this.pnlEnviro1.SuspendLayout();
            this.gbTemperature.SuspendLayout();
            this.P9.SuspendLayout();
            this.pnlVoltage.SuspendLayout();
            this.grp1.SuspendLayout();
            this.pnlSleep.SuspendLayout();
            this.grpSleep.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSleep1.SuspendLayout();
            this.P4.SuspendLayout();
            this.P3.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P1.Controls.Add(this.lbBackLight);
            this.P1.Controls.Add(this.sbBackLight);
            this.P1.Controls.Add(this.lbv1);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(960, 30);
            this.P1.TabIndex = 0;
            // 
            // lbBackLight
            // 
            this.lbBackLight.AutoSize = true;
            this.lbBackLight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbBackLight.Location = new System.Drawing.Point(7, 6);
            this.lbBackLight.Name = "lbBackLight";
            this.lbBackLight.Size = new System.Drawing.Size(64, 17);
            this.lbBackLight.TabIndex = 67;
            this.lbBackLight.Text = "Backlight:";
            // 
            // sbBackLight
            // 
            this.sbBackLight.LargeChange = 1;
            this.sbBackLight.Location = new System.Drawing.Point(82, 6);
            this.sbBackLight.Name = "sbBackLight";
            this.sbBackLight.Size = new System.Drawing.Size(201, 17);
            this.sbBackLight.TabIndex = 66;
            this.sbBackLight.Tag = "0";
            this.sbBackLight.ValueChanged += new System.EventHandler(this.sb1_ValueChanged);
            // 
            // lbv1
            // 
            this.lbv1.AutoSize = true;
            this.lbv1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbv1.Location = new System.Drawing.Point(297, 6);
            this.lbv1.Name = "lbv1";
            this.lbv1.Size = new System.Drawing.Size(15, 17);
            this.lbv1.TabIndex = 68;
            this.lbv1.Text = "0";
            // 
            // P2
            // 
            this.P2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P2.Controls.Add(this.lbTemperatureType);
            this.P2.Controls.Add(this.cbTempType);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Location = new System.Drawing.Point(0, 30);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(960, 30);
            this.P2.TabIndex = 1;
            // 
            // lbTemperatureType
            // 
            this.lbTemperatureType.AutoSize = true;
            this.lbTemperatureType.Location = new System.Drawing.Point(7, 5);
            this.lbTemperatureType.Name = "lbTemperatureType";
            this.lbTemperatureType.Size = new System.Drawing.Size(114, 17);
            this.lbTemperatureType.TabIndex = 3;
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
            this.cbTempType.Location = new System.Drawing.Point(127, 3);
            this.cbTempType.Name = "cbTempType";
            this.cbTempType.Size = new System.Drawing.Size(156, 23);
            this.cbTempType.TabIndex = 4;
            this.cbTempType.SelectedIndexChanged += new System.EventHandler(this.cbTempType_SelectedIndexChanged);
            // 
            // P5
            // 
            this.P5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.P5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P5.Controls.Add(this.pnlScreenTime);
            this.P5.Controls.Add(this.pnlStanbyTime);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 120);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(960, 30);
            this.P5.TabIndex = 4;
            // 
            // pnlScreenTime
            // 
            this.pnlScreenTime.Controls.Add(this.txtScreen);
            this.pnlScreenTime.Controls.Add(this.lbScreen);
            this.pnlScreenTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlScreenTime.Location = new System.Drawing.Point(220, 0);
            this.pnlScreenTime.Name = "pnlScreenTime";
            this.pnlScreenTime.Size = new System.Drawing.Size(273, 28);
            this.pnlScreenTime.TabIndex = 1;
            // 
            // txtScreen
            // 
            this.txtScreen.Location = new System.Drawing.Point(121, 2);
            this.txtScreen.Name = "txtScreen";
            this.txtScreen.Size = new System.Drawing.Size(149, 24);
            this.txtScreen.TabIndex = 2;
            this.txtScreen.TextChanged += new System.EventHandler(this.txtScreen_TextChanged);
            this.txtScreen.Leave += new System.EventHandler(this.txtStandby_Leave);
            // 
            // lbScreen
            // 
            this.lbScreen.AutoSize = true;
            this.lbScreen.Location = new System.Drawing.Point(6, 5);
            this.lbScreen.Name = "lbScreen";
            this.lbScreen.Size = new System.Drawing.Size(109, 17);
            this.lbScreen.TabIndex = 0;
            this.lbScreen.Text = "Screensaver time:";
            // 
            // pnlStanbyTime
            // 
            this.pnlStanbyTime.Controls.Add(this.txtStandby);
            this.pnlStanbyTime.Controls.Add(this.lbStandby);
            this.pnlStanbyTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStanbyTime.Location = new System.Drawing.Point(0, 0);
            this.pnlStanbyTime.Name = "pnlStanbyTime";
            this.pnlStanbyTime.Size = new System.Drawing.Size(220, 28);
            this.pnlStanbyTime.TabIndex = 0;
            // 
            // txtStandby
            // 
            this.txtStandby.Location = new System.Drawing.Point(99, 2);
            this.txtStandby.Name = "txtStandby";
            this.txtStandby.Size = new System.Drawing.Size(100, 24);
            this.txtStandby.TabIndex = 1;
            this.txtStandby.TextChanged += new System.EventHandler(this.txtStandby_TextChanged);
            this.txtStandby.Leave += new System.EventHandler(this.txtStandby_Leave);
            // 
            // lbStandby
            // 
            this.lbStandby.AutoSize = true;
            this.lbStandby.Location = new System.Drawing.Point(7, 5);
            this.lbStandby.Name = "lbStandby";
            this.lbStandby.Size = new System.Drawing.Size(86, 17);
            this.lbStandby.TabIndex = 0;
            this.lbStandby.Text = "Standby time:";
            // 
            // P6
            // 
            this.P6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P6.Controls.Add(this.pnlLanguage);
            this.P6.Controls.Add(this.pnlUI);
            this.P6.Dock = System.Windows.Forms.DockStyle.Top;
            this.P6.Location = new System.Drawing.Point(0, 150);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(960, 30);
            this.P6.TabIndex = 5;
            // 
            // pnlLanguage
            // 
            this.pnlLanguage.Controls.Add(this.cbLanguage);
            this.pnlLanguage.Controls.Add(this.lbLanguage);
            this.pnlLanguage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLanguage.Location = new System.Drawing.Point(220, 0);
            this.pnlLanguage.Name = "pnlLanguage";
            this.pnlLanguage.Size = new System.Drawing.Size(273, 28);
            this.pnlLanguage.TabIndex = 2;
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Location = new System.Drawing.Point(80, 2);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(190, 23);
            this.cbLanguage.TabIndex = 1;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // lbLanguage
            // 
            this.lbLanguage.AutoSize = true;
            this.lbLanguage.Location = new System.Drawing.Point(7, 5);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(67, 17);
            this.lbLanguage.TabIndex = 0;
            this.lbLanguage.Text = "Language:";
            // 
            // pnlUI
            // 
            this.pnlUI.Controls.Add(this.cbUIStyle);
            this.pnlUI.Controls.Add(this.lbUIStyle);
            this.pnlUI.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlUI.Location = new System.Drawing.Point(0, 0);
            this.pnlUI.Name = "pnlUI";
            this.pnlUI.Size = new System.Drawing.Size(220, 28);
            this.pnlUI.TabIndex = 1;
            // 
            // cbUIStyle
            // 
            this.cbUIStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUIStyle.FormattingEnabled = true;
            this.cbUIStyle.Location = new System.Drawing.Point(99, 2);
            this.cbUIStyle.Name = "cbUIStyle";
            this.cbUIStyle.Size = new System.Drawing.Size(100, 23);
            this.cbUIStyle.TabIndex = 1;
            this.cbUIStyle.SelectedIndexChanged += new System.EventHandler(this.cbUIStyle_SelectedIndexChanged);
            // 
            // lbUIStyle
            // 
            this.lbUIStyle.AutoSize = true;
            this.lbUIStyle.Location = new System.Drawing.Point(7, 5);
            this.lbUIStyle.Name = "lbUIStyle";
            this.lbUIStyle.Size = new System.Drawing.Size(55, 17);
            this.lbUIStyle.TabIndex = 0;
            this.lbUIStyle.Text = "UI Style:";
            // 
            // P7
            // 
            this.P7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P7.Controls.Add(this.pnlPage);
            this.P7.Controls.Add(this.pnlDate);
            this.P7.Dock = System.Windows.Forms.DockStyle.Top;
            this.P7.Location = new System.Drawing.Point(0, 180);
            this.P7.Name = "P7";
            this.P7.Size = new System.Drawing.Size(960, 100);
            this.P7.TabIndex = 6;
            // 
            // pnlPage
            // 
            this.pnlPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPage.Controls.Add(this.chbPageList);
            this.pnlPage.Controls.Add(this.lbPageEnable);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage.Location = new System.Drawing.Point(220, 0);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(738, 98);
            this.pnlPage.TabIndex = 3;
            // 
            // chbPageList
            // 
            this.chbPageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbPageList.CheckOnClick = true;
            this.chbPageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbPageList.FormattingEnabled = true;
            this.chbPageList.Location = new System.Drawing.Point(0, 22);
            this.chbPageList.MultiColumn = true;
            this.chbPageList.Name = "chbPageList";
            this.chbPageList.Size = new System.Drawing.Size(736, 74);
            this.chbPageList.TabIndex = 0;
            this.chbPageList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbPageList_ItemCheck);
            // 
            // lbPageEnable
            // 
            this.lbPageEnable.BackColor = System.Drawing.Color.Gainsboro;
            this.lbPageEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbPageEnable.Location = new System.Drawing.Point(0, 0);
            this.lbPageEnable.Name = "lbPageEnable";
            this.lbPageEnable.Size = new System.Drawing.Size(736, 22);
            this.lbPageEnable.TabIndex = 0;
            this.lbPageEnable.Text = "Page";
            this.lbPageEnable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDate
            // 
            this.pnlDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDate.Controls.Add(this.chbDateList);
            this.pnlDate.Controls.Add(this.lbDate);
            this.pnlDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDate.Location = new System.Drawing.Point(0, 0);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(220, 98);
            this.pnlDate.TabIndex = 2;
            // 
            // chbDateList
            // 
            this.chbDateList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbDateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbDateList.FormattingEnabled = true;
            this.chbDateList.Location = new System.Drawing.Point(0, 22);
            this.chbDateList.Name = "chbDateList";
            this.chbDateList.Size = new System.Drawing.Size(218, 74);
            this.chbDateList.TabIndex = 1;
            this.chbDateList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbDateList_ItemCheck);
            // 
            // lbDate
            // 
            this.lbDate.BackColor = System.Drawing.Color.Gainsboro;
            this.lbDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbDate.Location = new System.Drawing.Point(0, 0);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(218, 22);
            this.lbDate.TabIndex = 0;
            this.lbDate.Text = "Date";
            this.lbDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P8
            // 
            this.P8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P8.Controls.Add(this.pnlEnviroment);
            this.P8.Controls.Add(this.lbEnviro);
            this.P8.Dock = System.Windows.Forms.DockStyle.Top;
            this.P8.Location = new System.Drawing.Point(0, 280);
            this.P8.Name = "P8";
            this.P8.Size = new System.Drawing.Size(960, 115);
            this.P8.TabIndex = 7;
            // 
            // pnlEnviroment
            // 
            this.pnlEnviroment.Controls.Add(this.pnlEnviroment3);
            this.pnlEnviroment.Controls.Add(this.pnlEnviroment2);
            this.pnlEnviroment.Controls.Add(this.pnlEnviroment1);
            this.pnlEnviroment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviroment.Location = new System.Drawing.Point(0, 22);
            this.pnlEnviroment.Name = "pnlEnviroment";
            this.pnlEnviroment.Size = new System.Drawing.Size(958, 91);
            this.pnlEnviroment.TabIndex = 2;
            // 
            // pnlEnviroment3
            // 
            this.pnlEnviroment3.Controls.Add(this.pnlEnviro5);
            this.pnlEnviroment3.Controls.Add(this.pnlEnviro4);
            this.pnlEnviroment3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviroment3.Location = new System.Drawing.Point(0, 60);
            this.pnlEnviroment3.Name = "pnlEnviroment3";
            this.pnlEnviroment3.Size = new System.Drawing.Size(958, 31);
            this.pnlEnviroment3.TabIndex = 8;
            // 
            // pnlEnviro5
            // 
            this.pnlEnviro5.Controls.Add(this.txtChannel1);
            this.pnlEnviro5.Controls.Add(this.chbEnviro1);
            this.pnlEnviro5.Controls.Add(this.lbHintNum1);
            this.pnlEnviro5.Controls.Add(this.lbDispalyaSource1);
            this.pnlEnviro5.Controls.Add(this.cbSource1);
            this.pnlEnviro5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviro5.Location = new System.Drawing.Point(445, 0);
            this.pnlEnviro5.Name = "pnlEnviro5";
            this.pnlEnviro5.Size = new System.Drawing.Size(513, 31);
            this.pnlEnviro5.TabIndex = 5;
            // 
            // txtChannel1
            // 
            this.txtChannel1.Location = new System.Drawing.Point(445, 3);
            this.txtChannel1.Name = "txtChannel1";
            this.txtChannel1.Size = new System.Drawing.Size(66, 24);
            this.txtChannel1.TabIndex = 4;
            this.txtChannel1.Tag = "1";
            this.txtChannel1.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel1.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // chbEnviro1
            // 
            this.chbEnviro1.AutoSize = true;
            this.chbEnviro1.Location = new System.Drawing.Point(6, 5);
            this.chbEnviro1.Name = "chbEnviro1";
            this.chbEnviro1.Size = new System.Drawing.Size(116, 21);
            this.chbEnviro1.TabIndex = 0;
            this.chbEnviro1.Text = "Indoor humidity";
            this.chbEnviro1.UseVisualStyleBackColor = true;
            this.chbEnviro1.CheckedChanged += new System.EventHandler(this.chbEnviro1_CheckedChanged);
            // 
            // lbHintNum1
            // 
            this.lbHintNum1.AutoSize = true;
            this.lbHintNum1.Location = new System.Drawing.Point(382, 7);
            this.lbHintNum1.Name = "lbHintNum1";
            this.lbHintNum1.Size = new System.Drawing.Size(57, 17);
            this.lbHintNum1.TabIndex = 3;
            this.lbHintNum1.Text = "Channel:";
            // 
            // lbDispalyaSource1
            // 
            this.lbDispalyaSource1.AutoSize = true;
            this.lbDispalyaSource1.Location = new System.Drawing.Point(152, 6);
            this.lbDispalyaSource1.Name = "lbDispalyaSource1";
            this.lbDispalyaSource1.Size = new System.Drawing.Size(92, 17);
            this.lbDispalyaSource1.TabIndex = 1;
            this.lbDispalyaSource1.Text = "Display source:";
            // 
            // cbSource1
            // 
            this.cbSource1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource1.FormattingEnabled = true;
            this.cbSource1.Location = new System.Drawing.Point(250, 4);
            this.cbSource1.Name = "cbSource1";
            this.cbSource1.Size = new System.Drawing.Size(120, 23);
            this.cbSource1.TabIndex = 2;
            this.cbSource1.Tag = "1";
            this.cbSource1.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // pnlEnviro4
            // 
            this.pnlEnviro4.Controls.Add(this.txtChannel4);
            this.pnlEnviro4.Controls.Add(this.lbHintNum4);
            this.pnlEnviro4.Controls.Add(this.cbSource4);
            this.pnlEnviro4.Controls.Add(this.lbDispalyaSource4);
            this.pnlEnviro4.Controls.Add(this.chbEnviro4);
            this.pnlEnviro4.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnviro4.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviro4.Name = "pnlEnviro4";
            this.pnlEnviro4.Size = new System.Drawing.Size(445, 31);
            this.pnlEnviro4.TabIndex = 3;
            // 
            // txtChannel4
            // 
            this.txtChannel4.Location = new System.Drawing.Point(377, 4);
            this.txtChannel4.Name = "txtChannel4";
            this.txtChannel4.Size = new System.Drawing.Size(66, 24);
            this.txtChannel4.TabIndex = 4;
            this.txtChannel4.Tag = "4";
            this.txtChannel4.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel4.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // lbHintNum4
            // 
            this.lbHintNum4.AutoSize = true;
            this.lbHintNum4.Location = new System.Drawing.Point(314, 7);
            this.lbHintNum4.Name = "lbHintNum4";
            this.lbHintNum4.Size = new System.Drawing.Size(57, 17);
            this.lbHintNum4.TabIndex = 3;
            this.lbHintNum4.Text = "Channel:";
            // 
            // cbSource4
            // 
            this.cbSource4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource4.FormattingEnabled = true;
            this.cbSource4.Location = new System.Drawing.Point(187, 3);
            this.cbSource4.Name = "cbSource4";
            this.cbSource4.Size = new System.Drawing.Size(120, 23);
            this.cbSource4.TabIndex = 2;
            this.cbSource4.Tag = "4";
            this.cbSource4.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // lbDispalyaSource4
            // 
            this.lbDispalyaSource4.AutoSize = true;
            this.lbDispalyaSource4.Location = new System.Drawing.Point(86, 6);
            this.lbDispalyaSource4.Name = "lbDispalyaSource4";
            this.lbDispalyaSource4.Size = new System.Drawing.Size(92, 17);
            this.lbDispalyaSource4.TabIndex = 1;
            this.lbDispalyaSource4.Text = "Display source:";
            // 
            // chbEnviro4
            // 
            this.chbEnviro4.AutoSize = true;
            this.chbEnviro4.Location = new System.Drawing.Point(10, 4);
            this.chbEnviro4.Name = "chbEnviro4";
            this.chbEnviro4.Size = new System.Drawing.Size(58, 21);
            this.chbEnviro4.TabIndex = 0;
            this.chbEnviro4.Text = "TVOC";
            this.chbEnviro4.UseVisualStyleBackColor = true;
            this.chbEnviro4.CheckedChanged += new System.EventHandler(this.chbEnviro4_CheckedChanged);
            // 
            // pnlEnviroment2
            // 
            this.pnlEnviroment2.Controls.Add(this.pnlEnviro3);
            this.pnlEnviroment2.Controls.Add(this.pnlEnviro6);
            this.pnlEnviroment2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEnviroment2.Location = new System.Drawing.Point(0, 30);
            this.pnlEnviroment2.Name = "pnlEnviroment2";
            this.pnlEnviroment2.Size = new System.Drawing.Size(958, 30);
            this.pnlEnviroment2.TabIndex = 7;
            // 
            // pnlEnviro3
            // 
            this.pnlEnviro3.Controls.Add(this.txtChannel3);
            this.pnlEnviro3.Controls.Add(this.lbHintNum3);
            this.pnlEnviro3.Controls.Add(this.cbSource3);
            this.pnlEnviro3.Controls.Add(this.lbDispalyaSource3);
            this.pnlEnviro3.Controls.Add(this.chbEnviro3);
            this.pnlEnviro3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviro3.Location = new System.Drawing.Point(445, 0);
            this.pnlEnviro3.Name = "pnlEnviro3";
            this.pnlEnviro3.Size = new System.Drawing.Size(513, 30);
            this.pnlEnviro3.TabIndex = 2;
            // 
            // txtChannel3
            // 
            this.txtChannel3.Location = new System.Drawing.Point(444, 3);
            this.txtChannel3.Name = "txtChannel3";
            this.txtChannel3.Size = new System.Drawing.Size(66, 24);
            this.txtChannel3.TabIndex = 4;
            this.txtChannel3.Tag = "3";
            this.txtChannel3.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel3.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // lbHintNum3
            // 
            this.lbHintNum3.AutoSize = true;
            this.lbHintNum3.Location = new System.Drawing.Point(381, 6);
            this.lbHintNum3.Name = "lbHintNum3";
            this.lbHintNum3.Size = new System.Drawing.Size(57, 17);
            this.lbHintNum3.TabIndex = 3;
            this.lbHintNum3.Text = "Channel:";
            // 
            // cbSource3
            // 
            this.cbSource3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource3.FormattingEnabled = true;
            this.cbSource3.Location = new System.Drawing.Point(250, 3);
            this.cbSource3.Name = "cbSource3";
            this.cbSource3.Size = new System.Drawing.Size(120, 23);
            this.cbSource3.TabIndex = 2;
            this.cbSource3.Tag = "3";
            this.cbSource3.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // lbDispalyaSource3
            // 
            this.lbDispalyaSource3.AutoSize = true;
            this.lbDispalyaSource3.Location = new System.Drawing.Point(152, 6);
            this.lbDispalyaSource3.Name = "lbDispalyaSource3";
            this.lbDispalyaSource3.Size = new System.Drawing.Size(92, 17);
            this.lbDispalyaSource3.TabIndex = 1;
            this.lbDispalyaSource3.Text = "Display source:";
            // 
            // chbEnviro3
            // 
            this.chbEnviro3.AutoSize = true;
            this.chbEnviro3.Location = new System.Drawing.Point(6, 4);
            this.chbEnviro3.Name = "chbEnviro3";
            this.chbEnviro3.Size = new System.Drawing.Size(150, 21);
            this.chbEnviro3.TabIndex = 0;
            this.chbEnviro3.Text = "Outdoor temperature";
            this.chbEnviro3.UseVisualStyleBackColor = true;
            this.chbEnviro3.CheckedChanged += new System.EventHandler(this.chbEnviro3_CheckedChanged);
            // 
            // pnlEnviro6
            // 
            this.pnlEnviro6.Controls.Add(this.txtChannel6);
            this.pnlEnviro6.Controls.Add(this.lbHintNum6);
            this.pnlEnviro6.Controls.Add(this.cbSource6);
            this.pnlEnviro6.Controls.Add(this.lbDispalyaSource6);
            this.pnlEnviro6.Controls.Add(this.chbEnviro6);
            this.pnlEnviro6.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnviro6.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviro6.Name = "pnlEnviro6";
            this.pnlEnviro6.Size = new System.Drawing.Size(445, 30);
            this.pnlEnviro6.TabIndex = 5;
            // 
            // txtChannel6
            // 
            this.txtChannel6.Location = new System.Drawing.Point(377, 3);
            this.txtChannel6.Name = "txtChannel6";
            this.txtChannel6.Size = new System.Drawing.Size(66, 24);
            this.txtChannel6.TabIndex = 4;
            this.txtChannel6.Tag = "6";
            this.txtChannel6.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel6.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // lbHintNum6
            // 
            this.lbHintNum6.AutoSize = true;
            this.lbHintNum6.Location = new System.Drawing.Point(314, 7);
            this.lbHintNum6.Name = "lbHintNum6";
            this.lbHintNum6.Size = new System.Drawing.Size(57, 17);
            this.lbHintNum6.TabIndex = 3;
            this.lbHintNum6.Text = "Channel:";
            // 
            // cbSource6
            // 
            this.cbSource6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource6.FormattingEnabled = true;
            this.cbSource6.Location = new System.Drawing.Point(187, 3);
            this.cbSource6.Name = "cbSource6";
            this.cbSource6.Size = new System.Drawing.Size(120, 23);
            this.cbSource6.TabIndex = 2;
            this.cbSource6.Tag = "6";
            this.cbSource6.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // lbDispalyaSource6
            // 
            this.lbDispalyaSource6.AutoSize = true;
            this.lbDispalyaSource6.Location = new System.Drawing.Point(86, 5);
            this.lbDispalyaSource6.Name = "lbDispalyaSource6";
            this.lbDispalyaSource6.Size = new System.Drawing.Size(92, 17);
            this.lbDispalyaSource6.TabIndex = 1;
            this.lbDispalyaSource6.Text = "Display source:";
            // 
            // chbEnviro6
            // 
            this.chbEnviro6.AutoSize = true;
            this.chbEnviro6.Location = new System.Drawing.Point(10, 4);
            this.chbEnviro6.Name = "chbEnviro6";
            this.chbEnviro6.Size = new System.Drawing.Size(64, 21);
            this.chbEnviro6.TabIndex = 0;
            this.chbEnviro6.Text = "PM2.5";
            this.chbEnviro6.UseVisualStyleBackColor = true;
            this.chbEnviro6.CheckedChanged += new System.EventHandler(this.chbEnviro6_CheckedChanged);
            // 
            // pnlEnviroment1
            // 
            this.pnlEnviroment1.Controls.Add(this.pnlEnviro2);
            this.pnlEnviroment1.Controls.Add(this.pnlEnviro1);
            this.pnlEnviroment1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEnviroment1.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviroment1.Name = "pnlEnviroment1";
            this.pnlEnviroment1.Size = new System.Drawing.Size(958, 30);
            this.pnlEnviroment1.TabIndex = 6;
            // 
            // pnlEnviro2
            // 
            this.pnlEnviro2.Controls.Add(this.txtChannel2);
            this.pnlEnviro2.Controls.Add(this.lbHintNum2);
            this.pnlEnviro2.Controls.Add(this.chbEnviro2);
            this.pnlEnviro2.Controls.Add(this.lbDispalyaSource2);
            this.pnlEnviro2.Controls.Add(this.cbSource2);
            this.pnlEnviro2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEnviro2.Location = new System.Drawing.Point(445, 0);
            this.pnlEnviro2.Name = "pnlEnviro2";
            this.pnlEnviro2.Size = new System.Drawing.Size(513, 30);
            this.pnlEnviro2.TabIndex = 2;
            // 
            // txtChannel2
            // 
            this.txtChannel2.Location = new System.Drawing.Point(444, 3);
            this.txtChannel2.Name = "txtChannel2";
            this.txtChannel2.Size = new System.Drawing.Size(66, 24);
            this.txtChannel2.TabIndex = 4;
            this.txtChannel2.Tag = "2";
            this.txtChannel2.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel2.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // lbHintNum2
            // 
            this.lbHintNum2.AutoSize = true;
            this.lbHintNum2.Location = new System.Drawing.Point(382, 5);
            this.lbHintNum2.Name = "lbHintNum2";
            this.lbHintNum2.Size = new System.Drawing.Size(57, 17);
            this.lbHintNum2.TabIndex = 3;
            this.lbHintNum2.Text = "Channel:";
            // 
            // chbEnviro2
            // 
            this.chbEnviro2.AutoSize = true;
            this.chbEnviro2.Location = new System.Drawing.Point(6, 4);
            this.chbEnviro2.Name = "chbEnviro2";
            this.chbEnviro2.Size = new System.Drawing.Size(140, 21);
            this.chbEnviro2.TabIndex = 0;
            this.chbEnviro2.Text = "Indoor temperature";
            this.chbEnviro2.UseVisualStyleBackColor = true;
            this.chbEnviro2.CheckedChanged += new System.EventHandler(this.chbEnviro2_CheckedChanged);
            // 
            // lbDispalyaSource2
            // 
            this.lbDispalyaSource2.AutoSize = true;
            this.lbDispalyaSource2.Location = new System.Drawing.Point(152, 5);
            this.lbDispalyaSource2.Name = "lbDispalyaSource2";
            this.lbDispalyaSource2.Size = new System.Drawing.Size(92, 17);
            this.lbDispalyaSource2.TabIndex = 1;
            this.lbDispalyaSource2.Text = "Display source:";
            // 
            // cbSource2
            // 
            this.cbSource2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource2.FormattingEnabled = true;
            this.cbSource2.Location = new System.Drawing.Point(250, 2);
            this.cbSource2.Name = "cbSource2";
            this.cbSource2.Size = new System.Drawing.Size(120, 23);
            this.cbSource2.TabIndex = 2;
            this.cbSource2.Tag = "2";
            this.cbSource2.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // pnlEnviro1
            // 
            this.pnlEnviro1.Controls.Add(this.txtChannel5);
            this.pnlEnviro1.Controls.Add(this.chbEnviro5);
            this.pnlEnviro1.Controls.Add(this.lbDispalyaSource5);
            this.pnlEnviro1.Controls.Add(this.lbHintNum5);
            this.pnlEnviro1.Controls.Add(this.cbSource5);
            this.pnlEnviro1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEnviro1.Location = new System.Drawing.Point(0, 0);
            this.pnlEnviro1.Name = "pnlEnviro1";
            this.pnlEnviro1.Size = new System.Drawing.Size(445, 30);
            this.pnlEnviro1.TabIndex = 0;
            // 
            // txtChannel5
            // 
            this.txtChannel5.Location = new System.Drawing.Point(377, 3);
            this.txtChannel5.Name = "txtChannel5";
            this.txtChannel5.Size = new System.Drawing.Size(66, 24);
            this.txtChannel5.TabIndex = 4;
            this.txtChannel5.Tag = "5";
            this.txtChannel5.TextChanged += new System.EventHandler(this.txtChannel1_TextChanged);
            this.txtChannel5.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // chbEnviro5
            // 
            this.chbEnviro5.AutoSize = true;
            this.chbEnviro5.Location = new System.Drawing.Point(10, 4);
            this.chbEnviro5.Name = "chbEnviro5";
            this.chbEnviro5.Size = new System.Drawing.Size(50, 21);
            this.chbEnviro5.TabIndex = 0;
            this.chbEnviro5.Text = "CO2";
            this.chbEnviro5.UseVisualStyleBackColor = true;
            this.chbEnviro5.CheckedChanged += new System.EventHandler(this.chbEnviro5_CheckedChanged);
            // 
            // lbDispalyaSource5
            // 
            this.lbDispalyaSource5.AutoSize = true;
            this.lbDispalyaSource5.Location = new System.Drawing.Point(86, 5);
            this.lbDispalyaSource5.Name = "lbDispalyaSource5";
            this.lbDispalyaSource5.Size = new System.Drawing.Size(92, 17);
            this.lbDispalyaSource5.TabIndex = 1;
            this.lbDispalyaSource5.Text = "Display source:";
            // 
            // lbHintNum5
            // 
            this.lbHintNum5.AutoSize = true;
            this.lbHintNum5.Location = new System.Drawing.Point(314, 5);
            this.lbHintNum5.Name = "lbHintNum5";
            this.lbHintNum5.Size = new System.Drawing.Size(57, 17);
            this.lbHintNum5.TabIndex = 3;
            this.lbHintNum5.Text = "Channel:";
            // 
            // cbSource5
            // 
            this.cbSource5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource5.FormattingEnabled = true;
            this.cbSource5.Location = new System.Drawing.Point(188, 3);
            this.cbSource5.Name = "cbSource5";
            this.cbSource5.Size = new System.Drawing.Size(120, 23);
            this.cbSource5.TabIndex = 2;
            this.cbSource5.Tag = "5";
            this.cbSource5.SelectedIndexChanged += new System.EventHandler(this.cbSource1_SelectedIndexChanged);
            // 
            // lbEnviro
            // 
            this.lbEnviro.BackColor = System.Drawing.Color.Gainsboro;
            this.lbEnviro.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbEnviro.Location = new System.Drawing.Point(0, 0);
            this.lbEnviro.Name = "lbEnviro";
            this.lbEnviro.Size = new System.Drawing.Size(958, 22);
            this.lbEnviro.TabIndex = 1;
            this.lbEnviro.Text = "Environment display";
            this.lbEnviro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbTemperature
            // 
            this.gbTemperature.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.gbTemperature.Controls.Add(this.lbAdjust);
            this.gbTemperature.Controls.Add(this.sbAdjust);
            this.gbTemperature.Controls.Add(this.lbAdjustTemp);
            this.gbTemperature.Controls.Add(this.chbBroadCast);
            this.gbTemperature.Controls.Add(this.lbBroadSub);
            this.gbTemperature.Controls.Add(this.lbBroadDev);
            this.gbTemperature.Controls.Add(this.txtBroadSub);
            this.gbTemperature.Controls.Add(this.txtBroadDev);
            this.gbTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTemperature.Location = new System.Drawing.Point(0, 0);
            this.gbTemperature.Name = "gbTemperature";
            this.gbTemperature.Size = new System.Drawing.Size(960, 85);
            this.gbTemperature.TabIndex = 8;
            this.gbTemperature.TabStop = false;
            this.gbTemperature.Text = "Broadcast Temperature";
            // 
            // lbAdjust
            // 
            this.lbAdjust.AutoSize = true;
            this.lbAdjust.Location = new System.Drawing.Point(380, 59);
            this.lbAdjust.Name = "lbAdjust";
            this.lbAdjust.Size = new System.Drawing.Size(15, 17);
            this.lbAdjust.TabIndex = 107;
            this.lbAdjust.Text = "0";
            // 
            // sbAdjust
            // 
            this.sbAdjust.LargeChange = 1;
            this.sbAdjust.Location = new System.Drawing.Point(185, 59);
            this.sbAdjust.Maximum = 18;
            this.sbAdjust.Minimum = 2;
            this.sbAdjust.Name = "sbAdjust";
            this.sbAdjust.Size = new System.Drawing.Size(183, 17);
            this.sbAdjust.TabIndex = 106;
            this.sbAdjust.Value = 2;
            this.sbAdjust.ValueChanged += new System.EventHandler(this.sbAdjust_ValueChanged);
            // 
            // lbAdjustTemp
            // 
            this.lbAdjustTemp.AutoSize = true;
            this.lbAdjustTemp.Location = new System.Drawing.Point(114, 59);
            this.lbAdjustTemp.Name = "lbAdjustTemp";
            this.lbAdjustTemp.Size = new System.Drawing.Size(47, 17);
            this.lbAdjustTemp.TabIndex = 105;
            this.lbAdjustTemp.Text = "Adjust:";
            // 
            // chbBroadCast
            // 
            this.chbBroadCast.AutoSize = true;
            this.chbBroadCast.Location = new System.Drawing.Point(11, 26);
            this.chbBroadCast.Name = "chbBroadCast";
            this.chbBroadCast.Size = new System.Drawing.Size(84, 21);
            this.chbBroadCast.TabIndex = 14;
            this.chbBroadCast.Text = "Broadcast";
            this.chbBroadCast.UseVisualStyleBackColor = true;
            this.chbBroadCast.CheckedChanged += new System.EventHandler(this.chbBroadCast_CheckedChanged);
            // 
            // lbBroadSub
            // 
            this.lbBroadSub.AutoSize = true;
            this.lbBroadSub.Location = new System.Drawing.Point(112, 30);
            this.lbBroadSub.Name = "lbBroadSub";
            this.lbBroadSub.Size = new System.Drawing.Size(67, 17);
            this.lbBroadSub.TabIndex = 15;
            this.lbBroadSub.Text = "Subnet ID:";
            // 
            // lbBroadDev
            // 
            this.lbBroadDev.AutoSize = true;
            this.lbBroadDev.Location = new System.Drawing.Point(263, 30);
            this.lbBroadDev.Name = "lbBroadDev";
            this.lbBroadDev.Size = new System.Drawing.Size(66, 17);
            this.lbBroadDev.TabIndex = 16;
            this.lbBroadDev.Text = "Device ID:";
            // 
            // txtBroadSub
            // 
            this.txtBroadSub.Location = new System.Drawing.Point(185, 28);
            this.txtBroadSub.Name = "txtBroadSub";
            this.txtBroadSub.Size = new System.Drawing.Size(72, 24);
            this.txtBroadSub.TabIndex = 17;
            this.txtBroadSub.TextChanged += new System.EventHandler(this.txtBroadSub_TextChanged);
            this.txtBroadSub.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // txtBroadDev
            // 
            this.txtBroadDev.Location = new System.Drawing.Point(335, 27);
            this.txtBroadDev.Name = "txtBroadDev";
            this.txtBroadDev.Size = new System.Drawing.Size(72, 24);
            this.txtBroadDev.TabIndex = 18;
            this.txtBroadDev.TextChanged += new System.EventHandler(this.txtBroadDev_TextChanged);
            this.txtBroadDev.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // P9
            // 
            this.P9.Controls.Add(this.gbTemperature);
            this.P9.Dock = System.Windows.Forms.DockStyle.Top;
            this.P9.Location = new System.Drawing.Point(0, 395);
            this.P9.Name = "P9";
            this.P9.Size = new System.Drawing.Size(960, 85);
            this.P9.TabIndex = 9;
            // 
            // pnlVoltage
            // 
            this.pnlVoltage.Controls.Add(this.grp1);
            this.pnlVoltage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVoltage.Location = new System.Drawing.Point(0, 480);
            this.pnlVoltage.Name = "pnlVoltage";
            this.pnlVoltage.Size = new System.Drawing.Size(960, 45);
            this.pnlVoltage.TabIndex = 10;
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.btnRefStatus);
            this.grp1.Controls.Add(this.lbVoltageValue);
            this.grp1.Controls.Add(this.lvVoltage);
            this.grp1.Controls.Add(this.lbM);
            this.grp1.Controls.Add(this.txtInterval);
            this.grp1.Controls.Add(this.lbInterval);
            this.grp1.Controls.Add(this.lbBroadcastways);
            this.grp1.Controls.Add(this.cbBroadcast);
            this.grp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp1.Font = new System.Drawing.Font("Calibri", 10F);
            this.grp1.Location = new System.Drawing.Point(0, 0);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(960, 45);
            this.grp1.TabIndex = 76;
            this.grp1.TabStop = false;
            this.grp1.Text = "Analog information";
            // 
            // btnRefStatus
            // 
            this.btnRefStatus.Location = new System.Drawing.Point(460, 15);
            this.btnRefStatus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRefStatus.Name = "btnRefStatus";
            this.btnRefStatus.Size = new System.Drawing.Size(100, 25);
            this.btnRefStatus.TabIndex = 106;
            this.btnRefStatus.Text = "Read voltage";
            this.btnRefStatus.UseVisualStyleBackColor = true;
            this.btnRefStatus.Click += new System.EventHandler(this.btnRefStatus_Click);
            // 
            // lbVoltageValue
            // 
            this.lbVoltageValue.AutoSize = true;
            this.lbVoltageValue.Location = new System.Drawing.Point(395, 20);
            this.lbVoltageValue.Name = "lbVoltageValue";
            this.lbVoltageValue.Size = new System.Drawing.Size(23, 17);
            this.lbVoltageValue.TabIndex = 14;
            this.lbVoltageValue.Text = "0V";
            // 
            // lvVoltage
            // 
            this.lvVoltage.AutoSize = true;
            this.lvVoltage.Location = new System.Drawing.Point(332, 20);
            this.lvVoltage.Name = "lvVoltage";
            this.lvVoltage.Size = new System.Drawing.Size(55, 17);
            this.lvVoltage.TabIndex = 13;
            this.lvVoltage.Text = "Voltage:";
            // 
            // lbM
            // 
            this.lbM.AutoSize = true;
            this.lbM.Location = new System.Drawing.Point(270, 49);
            this.lbM.Name = "lbM";
            this.lbM.Size = new System.Drawing.Size(28, 17);
            this.lbM.TabIndex = 12;
            this.lbM.Text = "(M)";
            this.lbM.Visible = false;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(165, 46);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(99, 24);
            this.txtInterval.TabIndex = 7;
            this.txtInterval.Visible = false;
            this.txtInterval.TextChanged += new System.EventHandler(this.txtInterval_TextChanged);
            this.txtInterval.Leave += new System.EventHandler(this.txtChannel1_Leave);
            // 
            // lbInterval
            // 
            this.lbInterval.AutoSize = true;
            this.lbInterval.Location = new System.Drawing.Point(8, 49);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(56, 17);
            this.lbInterval.TabIndex = 6;
            this.lbInterval.Text = "Interval:";
            this.lbInterval.Visible = false;
            // 
            // lbBroadcastways
            // 
            this.lbBroadcastways.AutoSize = true;
            this.lbBroadcastways.Location = new System.Drawing.Point(8, 20);
            this.lbBroadcastways.Name = "lbBroadcastways";
            this.lbBroadcastways.Size = new System.Drawing.Size(95, 17);
            this.lbBroadcastways.TabIndex = 5;
            this.lbBroadcastways.Text = "Broadcast way:";
            // 
            // cbBroadcast
            // 
            this.cbBroadcast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBroadcast.FormattingEnabled = true;
            this.cbBroadcast.Location = new System.Drawing.Point(117, 17);
            this.cbBroadcast.Name = "cbBroadcast";
            this.cbBroadcast.Size = new System.Drawing.Size(203, 23);
            this.cbBroadcast.TabIndex = 4;
            this.cbBroadcast.SelectedIndexChanged += new System.EventHandler(this.cbBroadcast_SelectedIndexChanged);
            // 
            // pnlSleep
            // 
            this.pnlSleep.Controls.Add(this.grpSleep);
            this.pnlSleep.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSleep.Location = new System.Drawing.Point(0, 525);
            this.pnlSleep.Name = "pnlSleep";
            this.pnlSleep.Size = new System.Drawing.Size(960, 150);
            this.pnlSleep.TabIndex = 11;
            // 
            // grpSleep
            // 
            this.grpSleep.Controls.Add(this.panel1);
            this.grpSleep.Controls.Add(this.pnlSleep1);
            this.grpSleep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSleep.Location = new System.Drawing.Point(0, 0);
            this.grpSleep.Name = "grpSleep";
            this.grpSleep.Size = new System.Drawing.Size(960, 150);
            this.grpSleep.TabIndex = 0;
            this.grpSleep.TabStop = false;
            this.grpSleep.Text = "Sleep mode";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chbSleepList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(954, 97);
            this.panel1.TabIndex = 1;
            // 
            // chbSleepList
            // 
            this.chbSleepList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chbSleepList.CheckOnClick = true;
            this.chbSleepList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbSleepList.FormattingEnabled = true;
            this.chbSleepList.Location = new System.Drawing.Point(0, 0);
            this.chbSleepList.MultiColumn = true;
            this.chbSleepList.Name = "chbSleepList";
            this.chbSleepList.Size = new System.Drawing.Size(954, 97);
            this.chbSleepList.TabIndex = 1;
            this.chbSleepList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chbSleepList_ItemCheck);
            // 
            // pnlSleep1
            // 
            this.pnlSleep1.Controls.Add(this.chbSleep);
            this.pnlSleep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSleep1.Location = new System.Drawing.Point(3, 20);
            this.pnlSleep1.Name = "pnlSleep1";
            this.pnlSleep1.Size = new System.Drawing.Size(954, 30);
            this.pnlSleep1.TabIndex = 0;
            // 
            // chbSleep
            // 
            this.chbSleep.AutoSize = true;
            this.chbSleep.Location = new System.Drawing.Point(8, 5);
            this.chbSleep.Name = "chbSleep";
            this.chbSleep.Size = new System.Drawing.Size(90, 21);
            this.chbSleep.TabIndex = 1;
            this.chbSleep.Text = "Allow sleep";
            this.chbSleep.UseVisualStyleBackColor = true;
            this.chbSleep.CheckedChanged += new System.EventHandler(this.chbSleep_CheckedChanged);
            // 
            // P4
            // 
            this.P4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P4.Controls.Add(this.pnlLink2);
            this.P4.Dock = System.Windows.Forms.DockStyle.Top;
            this.P4.Location = new System.Drawing.Point(0, 90);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(960, 30);
            this.P4.TabIndex = 3;
            // 
            // pnlLink2
            // 
            this.pnlLink2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLink2.Location = new System.Drawing.Point(0, 0);
            this.pnlLink2.Name = "pnlLink2";
            this.pnlLink2.Size = new System.Drawing.Size(958, 28);
            this.pnlLink2.TabIndex = 1;
            // 
            // P3
            // 
            this.P3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.P3.Controls.Add(this.pnlShortcut2);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 60);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(960, 30);
            this.P3.TabIndex = 2;
            // 
            // pnlShortcut2
            // 
            this.pnlShortcut2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShortcut2.Location = new System.Drawing.Point(0, 0);
            this.pnlShortcut2.Name = "pnlShortcut2";
            this.pnlShortcut2.Size = new System.Drawing.Size(958, 28);
            this.pnlShortcut2.TabIndex = 1;
            // 
            // UserBasicControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlSleep);
            this.Controls.Add(this.pnlVoltage);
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
            this.MinimumSize = new System.Drawing.Size(960, 600);
            this.Name = "UserBasicControl";
            this.Size = new System.Drawing.Size(960, 720);
            this.Load += new System.EventHandler(this.UserBasicControl_Load);
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P2.PerformLayout();
            this.P5.ResumeLayout(false);
            this.pnlScreenTime.ResumeLayout(false);
            this.pnlScreenTime.PerformLayout();
            this.pnlStanbyTime.ResumeLayout(false);
            this.pnlStanbyTime.PerformLayout();
            this.P6.ResumeLayout(false);
            this.pnlLanguage.ResumeLayout(false);
            this.pnlLanguage.PerformLayout();
            this.pnlUI.ResumeLayout(false);
            this.pnlUI.PerformLayout();
            this.P7.ResumeLayout(false);
            this.pnlPage.ResumeLayout(false);
            this.pnlDate.ResumeLayout(false);
            this.P8.ResumeLayout(false);
            this.pnlEnviroment.ResumeLayout(false);
            this.pnlEnviroment3.ResumeLayout(false);
            this.pnlEnviro5.ResumeLayout(false);
            this.pnlEnviro5.PerformLayout();
            this.pnlEnviro4.ResumeLayout(false);
            this.pnlEnviro4.PerformLayout();
            this.pnlEnviroment2.ResumeLayout(false);
            this.pnlEnviro3.ResumeLayout(false);
            this.pnlEnviro3.PerformLayout();
            this.pnlEnviro6.ResumeLayout(false);
            this.pnlEnviro6.PerformLayout();
            this.pnlEnviroment1.ResumeLayout(false);
            this.pnlEnviro2.ResumeLayout(false);
            this.pnlEnviro2.PerformLayout();
            this.pnlEnviro1.ResumeLayout(false);
            this.pnlEnviro1.PerformLayout();
            this.gbTemperature.ResumeLayout(false);
            this.gbTemperature.PerformLayout();
            this.P9.ResumeLayout(false);
            this.pnlVoltage.ResumeLayout(false);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.pnlSleep.ResumeLayout(false);
            this.grpSleep.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlSleep1.ResumeLayout(false);
            this.pnlSleep1.PerformLayout();
            this.P4.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Label lbBackLight;
        private System.Windows.Forms.HScrollBar sbBackLight;
        private System.Windows.Forms.Label lbv1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.Label lbTemperatureType;
        private System.Windows.Forms.ComboBox cbTempType;
        private System.Windows.Forms.Panel P3;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.Panel pnlScreenTime;
        private System.Windows.Forms.Panel pnlStanbyTime;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Panel pnlLanguage;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label lbLanguage; 
        private System.Windows.Forms.Panel pnlUI;
        private System.Windows.Forms.ComboBox cbUIStyle;
        private System.Windows.Forms.Label lbUIStyle;
        private System.Windows.Forms.Panel P7;
        private System.Windows.Forms.Panel P8;
        private System.Windows.Forms.Panel pnlEnviroment;
        private System.Windows.Forms.Label lbEnviro;
        private System.Windows.Forms.Panel pnlEnviro3;
        private System.Windows.Forms.TextBox txtChannel3;
        private System.Windows.Forms.Label lbHintNum3;
        private System.Windows.Forms.ComboBox cbSource3;
        private System.Windows.Forms.Label lbDispalyaSource3;
        private System.Windows.Forms.CheckBox chbEnviro3;
        private System.Windows.Forms.TextBox txtChannel2;
        private System.Windows.Forms.Label lbHintNum2;
        private System.Windows.Forms.ComboBox cbSource2;
        private System.Windows.Forms.Label lbDispalyaSource2;
        private System.Windows.Forms.CheckBox chbEnviro2;
        private System.Windows.Forms.Panel pnlEnviro1;
        private System.Windows.Forms.TextBox txtChannel1;
        private System.Windows.Forms.Label lbHintNum1;
        private System.Windows.Forms.ComboBox cbSource1;
        private System.Windows.Forms.Label lbDispalyaSource1;
        private System.Windows.Forms.CheckBox chbEnviro1;
        private System.Windows.Forms.Panel pnlEnviro6;
        private System.Windows.Forms.TextBox txtChannel6;
        private System.Windows.Forms.Label lbHintNum6;
        private System.Windows.Forms.ComboBox cbSource6;
        private System.Windows.Forms.Label lbDispalyaSource6;
        private System.Windows.Forms.CheckBox chbEnviro6;
        private System.Windows.Forms.TextBox txtChannel5;
        private System.Windows.Forms.Label lbHintNum5;
        private System.Windows.Forms.ComboBox cbSource5;
        private System.Windows.Forms.Label lbDispalyaSource5;
        private System.Windows.Forms.CheckBox chbEnviro5;
        private System.Windows.Forms.Panel pnlEnviro4;
        private System.Windows.Forms.TextBox txtChannel4;
        private System.Windows.Forms.Label lbHintNum4;
        private System.Windows.Forms.ComboBox cbSource4;
        private System.Windows.Forms.Label lbDispalyaSource4;
        private System.Windows.Forms.CheckBox chbEnviro4;
        private System.Windows.Forms.Panel P9;
        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.CheckedListBox chbPageList;
        private System.Windows.Forms.Label lbPageEnable;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.CheckedListBox chbDateList;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.GroupBox gbTemperature;
        private System.Windows.Forms.Label lbAdjust;
        private System.Windows.Forms.HScrollBar sbAdjust;
        private System.Windows.Forms.Label lbAdjustTemp;
        private System.Windows.Forms.CheckBox chbBroadCast;
        private System.Windows.Forms.Label lbBroadSub;
        private System.Windows.Forms.Label lbBroadDev;
        private System.Windows.Forms.TextBox txtBroadSub;
        private System.Windows.Forms.TextBox txtBroadDev;
        private System.Windows.Forms.Panel pnlVoltage;
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.Label lbM;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lbInterval;
        private System.Windows.Forms.Label lbBroadcastways;
        private System.Windows.Forms.ComboBox cbBroadcast;
        private System.Windows.Forms.Panel pnlSleep;
        private System.Windows.Forms.GroupBox grpSleep;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckedListBox chbSleepList;
        private System.Windows.Forms.Panel pnlSleep1;
        private System.Windows.Forms.CheckBox chbSleep;
        private System.Windows.Forms.Label lbVoltageValue;
        private System.Windows.Forms.Label lvVoltage;
        private System.Windows.Forms.Label lbStandby;
        private System.Windows.Forms.TextBox txtStandby;
        private System.Windows.Forms.TextBox txtScreen;
        private System.Windows.Forms.Label lbScreen;
        private System.Windows.Forms.Button btnRefStatus;
        private System.Windows.Forms.Panel pnlEnviroment1;
        private System.Windows.Forms.Panel pnlEnviro2;
        private System.Windows.Forms.Panel pnlEnviroment3;
        private System.Windows.Forms.Panel pnlEnviro5;
        private System.Windows.Forms.Panel pnlEnviroment2;
        private System.Windows.Forms.Panel pnlLink2;
        private System.Windows.Forms.Panel pnlShortcut2;

          
    }
}
