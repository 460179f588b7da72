namespace ZalteRo
{
    partial class UserKeyControl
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
            this.P1 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.rbLong = new System.Windows.Forms.RadioButton();
            this.rbHigh = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.btnClock = new System.Windows.Forms.Button();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.rbR1 = new System.Windows.Forms.RadioButton();
            this.rbLow = new System.Windows.Forms.RadioButton();
            this.rbLongPress = new System.Windows.Forms.RadioButton();
            this.rbDryON = new System.Windows.Forms.RadioButton();
            this.rbDryOFF = new System.Windows.Forms.RadioButton();
            this.rbL2 = new System.Windows.Forms.RadioButton();
            this.rbR2 = new System.Windows.Forms.RadioButton();
            this.rbShort = new System.Windows.Forms.RadioButton();
            this.rbL1 = new System.Windows.Forms.RadioButton();
            this.rbCombinationON = new System.Windows.Forms.RadioButton();
            this.rbCombinationOFF = new System.Windows.Forms.RadioButton();
            this.P5 = new System.Windows.Forms.Panel();
            this.lbID = new System.Windows.Forms.Label();
            this.lbMaxCount = new System.Windows.Forms.Label();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnTarget = new System.Windows.Forms.Button();
            this.lbMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrm = new System.Windows.Forms.TextBox();
            this.lbTo = new System.Windows.Forms.Label();
            this.lbFrm = new System.Windows.Forms.Label();
            this.lbTarget = new System.Windows.Forms.Label();
            this.txtTimer = new System.Windows.Forms.Timer(this.components);
            this.SendRemakTimer = new System.Windows.Forms.Timer(this.components);
            this.P1.SuspendLayout();
            this.P4.SuspendLayout();
            this.P5.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.P4);
            this.P1.Controls.Add(this.P5);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(890, 60);
            this.P1.TabIndex = 0;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // P4
            // 
            this.P4.Controls.Add(this.rbLong);
            this.P4.Controls.Add(this.rbHigh);
            this.P4.Controls.Add(this.rb1);
            this.P4.Controls.Add(this.rb2);
            this.P4.Controls.Add(this.btnClock);
            this.P4.Controls.Add(this.rbOn);
            this.P4.Controls.Add(this.rbOff);
            this.P4.Controls.Add(this.rbR1);
            this.P4.Controls.Add(this.rbLow);
            this.P4.Controls.Add(this.rbLongPress);
            this.P4.Controls.Add(this.rbDryON);
            this.P4.Controls.Add(this.rbDryOFF);
            this.P4.Controls.Add(this.rbL2);
            this.P4.Controls.Add(this.rbR2);
            this.P4.Controls.Add(this.rbShort);
            this.P4.Controls.Add(this.rbL1);
            this.P4.Controls.Add(this.rbCombinationON);
            this.P4.Controls.Add(this.rbCombinationOFF);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(0, 30);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(890, 30);
            this.P4.TabIndex = 58;
            this.P4.Visible = false;
            this.P4.VisibleChanged += new System.EventHandler(this.P4_VisibleChanged);
            // 
            // rbLong
            // 
            this.rbLong.AutoSize = true;
            this.rbLong.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbLong.Location = new System.Drawing.Point(370, 3);
            this.rbLong.Name = "rbLong";
            this.rbLong.Size = new System.Drawing.Size(73, 21);
            this.rbLong.TabIndex = 52;
            this.rbLong.TabStop = true;
            this.rbLong.Text = "Long jog";
            this.rbLong.UseVisualStyleBackColor = true;
            this.rbLong.Visible = false;
            this.rbLong.CheckedChanged += new System.EventHandler(this.rbLong_CheckedChanged);
            // 
            // rbHigh
            // 
            this.rbHigh.AutoSize = true;
            this.rbHigh.Location = new System.Drawing.Point(370, 3);
            this.rbHigh.Name = "rbHigh";
            this.rbHigh.Size = new System.Drawing.Size(52, 21);
            this.rbHigh.TabIndex = 57;
            this.rbHigh.TabStop = true;
            this.rbHigh.Text = "High";
            this.rbHigh.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb1.Location = new System.Drawing.Point(197, 3);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(63, 21);
            this.rb1.TabIndex = 43;
            this.rb1.TabStop = true;
            this.rb1.Text = "Switch";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.Visible = false;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb2.Location = new System.Drawing.Point(370, 4);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(94, 21);
            this.rb2.TabIndex = 44;
            this.rb2.TabStop = true;
            this.rb2.Text = "Double Click";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.Visible = false;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
            // 
            // btnClock
            // 
            this.btnClock.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnClock.Location = new System.Drawing.Point(572, 2);
            this.btnClock.Name = "btnClock";
            this.btnClock.Size = new System.Drawing.Size(110, 25);
            this.btnClock.TabIndex = 56;
            this.btnClock.Text = "Set clock";
            this.btnClock.UseVisualStyleBackColor = true;
            this.btnClock.Click += new System.EventHandler(this.btnClock_Click);
            // 
            // rbOn
            // 
            this.rbOn.AutoSize = true;
            this.rbOn.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbOn.Location = new System.Drawing.Point(197, 4);
            this.rbOn.Name = "rbOn";
            this.rbOn.Size = new System.Drawing.Size(44, 21);
            this.rbOn.TabIndex = 46;
            this.rbOn.TabStop = true;
            this.rbOn.Text = "ON";
            this.rbOn.UseVisualStyleBackColor = true;
            this.rbOn.Visible = false;
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbOff.Location = new System.Drawing.Point(370, 2);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new System.Drawing.Size(47, 21);
            this.rbOff.TabIndex = 45;
            this.rbOff.TabStop = true;
            this.rbOff.Text = "OFF";
            this.rbOff.UseVisualStyleBackColor = true;
            this.rbOff.Visible = false;
            this.rbOff.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // 
            // rbR1
            // 
            this.rbR1.AutoSize = true;
            this.rbR1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbR1.Location = new System.Drawing.Point(38, 4);
            this.rbR1.Name = "rbR1";
            this.rbR1.Size = new System.Drawing.Size(112, 21);
            this.rbR1.TabIndex = 49;
            this.rbR1.TabStop = true;
            this.rbR1.Text = "Left short press";
            this.rbR1.UseVisualStyleBackColor = true;
            this.rbR1.Visible = false;
            this.rbR1.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbLow
            // 
            this.rbLow.AutoSize = true;
            this.rbLow.Location = new System.Drawing.Point(197, 4);
            this.rbLow.Name = "rbLow";
            this.rbLow.Size = new System.Drawing.Size(49, 21);
            this.rbLow.TabIndex = 58;
            this.rbLow.TabStop = true;
            this.rbLow.Text = "Low";
            this.rbLow.UseVisualStyleBackColor = true;
            this.rbLow.CheckedChanged += new System.EventHandler(this.rbLow_CheckedChanged);
            // 
            // rbLongPress
            // 
            this.rbLongPress.AutoSize = true;
            this.rbLongPress.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbLongPress.Location = new System.Drawing.Point(370, 3);
            this.rbLongPress.Name = "rbLongPress";
            this.rbLongPress.Size = new System.Drawing.Size(85, 21);
            this.rbLongPress.TabIndex = 53;
            this.rbLongPress.TabStop = true;
            this.rbLongPress.Text = "Long press";
            this.rbLongPress.UseVisualStyleBackColor = true;
            this.rbLongPress.Visible = false;
            this.rbLongPress.CheckedChanged += new System.EventHandler(this.rbLongPress_CheckedChanged);
            // 
            // rbDryON
            // 
            this.rbDryON.AutoSize = true;
            this.rbDryON.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbDryON.Location = new System.Drawing.Point(197, 3);
            this.rbDryON.Name = "rbDryON";
            this.rbDryON.Size = new System.Drawing.Size(44, 21);
            this.rbDryON.TabIndex = 60;
            this.rbDryON.TabStop = true;
            this.rbDryON.Text = "ON";
            this.rbDryON.UseVisualStyleBackColor = true;
            this.rbDryON.Visible = false;
            // 
            // rbDryOFF
            // 
            this.rbDryOFF.AutoSize = true;
            this.rbDryOFF.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbDryOFF.Location = new System.Drawing.Point(370, 2);
            this.rbDryOFF.Name = "rbDryOFF";
            this.rbDryOFF.Size = new System.Drawing.Size(47, 21);
            this.rbDryOFF.TabIndex = 59;
            this.rbDryOFF.TabStop = true;
            this.rbDryOFF.Text = "OFF";
            this.rbDryOFF.UseVisualStyleBackColor = true;
            this.rbDryOFF.Visible = false;
            this.rbDryOFF.CheckedChanged += new System.EventHandler(this.rbDryOFF_CheckedChanged);
            // 
            // rbL2
            // 
            this.rbL2.AutoSize = true;
            this.rbL2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbL2.Location = new System.Drawing.Point(543, 4);
            this.rbL2.Name = "rbL2";
            this.rbL2.Size = new System.Drawing.Size(115, 21);
            this.rbL2.TabIndex = 48;
            this.rbL2.TabStop = true;
            this.rbL2.Text = "Right long press";
            this.rbL2.UseVisualStyleBackColor = true;
            this.rbL2.Visible = false;
            this.rbL2.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbR2
            // 
            this.rbR2.AutoSize = true;
            this.rbR2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbR2.Location = new System.Drawing.Point(370, 4);
            this.rbR2.Name = "rbR2";
            this.rbR2.Size = new System.Drawing.Size(120, 21);
            this.rbR2.TabIndex = 50;
            this.rbR2.TabStop = true;
            this.rbR2.Text = "Right short press";
            this.rbR2.UseVisualStyleBackColor = true;
            this.rbR2.Visible = false;
            this.rbR2.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbShort
            // 
            this.rbShort.AutoSize = true;
            this.rbShort.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbShort.Location = new System.Drawing.Point(197, 3);
            this.rbShort.Name = "rbShort";
            this.rbShort.Size = new System.Drawing.Size(88, 21);
            this.rbShort.TabIndex = 51;
            this.rbShort.TabStop = true;
            this.rbShort.Text = "Short press";
            this.rbShort.UseVisualStyleBackColor = true;
            this.rbShort.Visible = false;
            // 
            // rbL1
            // 
            this.rbL1.AutoSize = true;
            this.rbL1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbL1.Location = new System.Drawing.Point(197, 3);
            this.rbL1.Name = "rbL1";
            this.rbL1.Size = new System.Drawing.Size(107, 21);
            this.rbL1.TabIndex = 47;
            this.rbL1.TabStop = true;
            this.rbL1.Text = "Left long press";
            this.rbL1.UseVisualStyleBackColor = true;
            this.rbL1.Visible = false;
            this.rbL1.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbCombinationON
            // 
            this.rbCombinationON.AutoSize = true;
            this.rbCombinationON.Location = new System.Drawing.Point(197, 3);
            this.rbCombinationON.Name = "rbCombinationON";
            this.rbCombinationON.Size = new System.Drawing.Size(44, 21);
            this.rbCombinationON.TabIndex = 54;
            this.rbCombinationON.TabStop = true;
            this.rbCombinationON.Text = "ON";
            this.rbCombinationON.UseVisualStyleBackColor = true;
            // 
            // rbCombinationOFF
            // 
            this.rbCombinationOFF.AutoSize = true;
            this.rbCombinationOFF.Location = new System.Drawing.Point(370, 4);
            this.rbCombinationOFF.Name = "rbCombinationOFF";
            this.rbCombinationOFF.Size = new System.Drawing.Size(47, 21);
            this.rbCombinationOFF.TabIndex = 55;
            this.rbCombinationOFF.TabStop = true;
            this.rbCombinationOFF.Text = "OFF";
            this.rbCombinationOFF.UseVisualStyleBackColor = true;
            this.rbCombinationOFF.CheckedChanged += new System.EventHandler(this.rbCombinationOFF_CheckedChanged);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.lbID);
            this.P5.Controls.Add(this.lbMaxCount);
            this.P5.Controls.Add(this.lbRemark);
            this.P5.Controls.Add(this.txtRemark);
            this.P5.Controls.Add(this.btnTarget);
            this.P5.Controls.Add(this.lbMode);
            this.P5.Controls.Add(this.cbMode);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(890, 30);
            this.P5.TabIndex = 8;
            // 
            // lbID
            // 
            this.lbID.AutoSize = true;
            this.lbID.Location = new System.Drawing.Point(7, 6);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(32, 17);
            this.lbID.TabIndex = 46;
            this.lbID.Text = "ID:0";
            // 
            // lbMaxCount
            // 
            this.lbMaxCount.AutoSize = true;
            this.lbMaxCount.Location = new System.Drawing.Point(863, 6);
            this.lbMaxCount.Name = "lbMaxCount";
            this.lbMaxCount.Size = new System.Drawing.Size(15, 17);
            this.lbMaxCount.TabIndex = 44;
            this.lbMaxCount.Text = "0";
            this.lbMaxCount.Visible = false;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(55, 6);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 2;
            this.lbRemark.Text = "Remark:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(117, 3);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(196, 24);
            this.txtRemark.TabIndex = 3;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // btnTarget
            // 
            this.btnTarget.Location = new System.Drawing.Point(572, 2);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(110, 25);
            this.btnTarget.TabIndex = 6;
            this.btnTarget.Tag = "0";
            this.btnTarget.Text = "Show target";
            this.btnTarget.UseVisualStyleBackColor = true;
            this.btnTarget.Click += new System.EventHandler(this.btnTarget_Click);
            // 
            // lbMode
            // 
            this.lbMode.AutoSize = true;
            this.lbMode.Location = new System.Drawing.Point(319, 6);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(45, 17);
            this.lbMode.TabIndex = 4;
            this.lbMode.Text = "Mode:";
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(370, 3);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(189, 23);
            this.cbMode.TabIndex = 5;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.pnlTarget);
            this.P2.Controls.Add(this.P3);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 60);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(890, 0);
            this.P2.TabIndex = 1;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(0, 30);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(890, 0);
            this.pnlTarget.TabIndex = 1;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.btnSave);
            this.P3.Controls.Add(this.btnSure);
            this.P3.Controls.Add(this.txtTo);
            this.P3.Controls.Add(this.txtFrm);
            this.P3.Controls.Add(this.lbTo);
            this.P3.Controls.Add(this.lbFrm);
            this.P3.Controls.Add(this.lbTarget);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(890, 30);
            this.P3.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSave.Location = new System.Drawing.Point(572, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSure.Location = new System.Drawing.Point(458, 2);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(110, 25);
            this.btnSure.TabIndex = 12;
            this.btnSure.Text = "Read";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // txtTo
            // 
            this.txtTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtTo.Location = new System.Drawing.Point(370, 3);
            this.txtTo.MaxLength = 2;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(75, 24);
            this.txtTo.TabIndex = 11;
            this.txtTo.Text = "1";
            // 
            // txtFrm
            // 
            this.txtFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtFrm.Location = new System.Drawing.Point(235, 3);
            this.txtFrm.MaxLength = 2;
            this.txtFrm.Name = "txtFrm";
            this.txtFrm.Size = new System.Drawing.Size(75, 24);
            this.txtFrm.TabIndex = 10;
            this.txtFrm.Text = "1";
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTo.Location = new System.Drawing.Point(328, 6);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(21, 17);
            this.lbTo.TabIndex = 9;
            this.lbTo.Text = "To";
            // 
            // lbFrm
            // 
            this.lbFrm.AutoSize = true;
            this.lbFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFrm.Location = new System.Drawing.Point(189, 6);
            this.lbFrm.Name = "lbFrm";
            this.lbFrm.Size = new System.Drawing.Size(37, 17);
            this.lbFrm.TabIndex = 8;
            this.lbFrm.Text = "From";
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTarget.Location = new System.Drawing.Point(7, 5);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(161, 17);
            this.lbTarget.TabIndex = 7;
            this.lbTarget.Text = "Input target number(1-99):";
            // 
            // txtTimer
            // 
            this.txtTimer.Interval = 2000;
            this.txtTimer.Tick += new System.EventHandler(this.txtTimer_Tick);
            // 
            // SendRemakTimer
            // 
            this.SendRemakTimer.Interval = 2000;
            this.SendRemakTimer.Tick += new System.EventHandler(this.SendRemakTimer_Tick);
            // 
            // UserKeyControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserKeyControl";
            this.Size = new System.Drawing.Size(890, 30);
            this.Load += new System.EventHandler(this.UserKeyControl_Load);
            this.P1.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P2;
        public System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label lbMode;
        private System.Windows.Forms.Panel P3;
        public System.Windows.Forms.Button btnTarget;
        public System.Windows.Forms.Button btnSave;
        public System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.TextBox txtFrm;
        private System.Windows.Forms.Label lbTo;
        private System.Windows.Forms.Label lbFrm;
        private System.Windows.Forms.Label lbTarget;
        private System.Windows.Forms.Panel pnlTarget;
        private System.Windows.Forms.Timer txtTimer;
        private System.Windows.Forms.Timer SendRemakTimer;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.RadioButton rbCombinationOFF;
        private System.Windows.Forms.RadioButton rbCombinationON;
        private System.Windows.Forms.RadioButton rbLongPress;
        private System.Windows.Forms.RadioButton rbLong;
        private System.Windows.Forms.RadioButton rbShort;
        private System.Windows.Forms.RadioButton rbR2;
        private System.Windows.Forms.RadioButton rbR1;
        private System.Windows.Forms.RadioButton rbL2;
        private System.Windows.Forms.RadioButton rbL1;
        private System.Windows.Forms.RadioButton rbOn;
        private System.Windows.Forms.RadioButton rbOff;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.Button btnClock;
        private System.Windows.Forms.RadioButton rbHigh;
        private System.Windows.Forms.RadioButton rbLow;
        private System.Windows.Forms.Label lbMaxCount;
        private System.Windows.Forms.RadioButton rbDryOFF;
        private System.Windows.Forms.RadioButton rbDryON;
        private System.Windows.Forms.Label lbID;
        public System.Windows.Forms.Panel P5;
    }
}
