namespace ZalteRo
{
    partial class FrmSetOFFLineDeviceByControlType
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetOFFLineDeviceByControlType));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P1 = new System.Windows.Forms.Panel();
            this.P6 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvTJ = new System.Windows.Forms.DataGridView();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm2 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDefault = new System.Windows.Forms.Button();
            this.P5 = new System.Windows.Forms.Panel();
            this.myChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.P2 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.pnlInfo2 = new System.Windows.Forms.Panel();
            this.pnlBack = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlInfo1 = new System.Windows.Forms.Panel();
            this.pnlHeat = new BottomPanel();
            this.lbSelectHint = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.P4 = new System.Windows.Forms.Panel();
            this.imageListDevice = new System.Windows.Forms.ImageList(this.components);
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P1.SuspendLayout();
            this.P6.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTJ)).BeginInit();
            this.cms.SuspendLayout();
            this.panel1.SuspendLayout();
            this.P5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myChart)).BeginInit();
            this.P2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnlBack.SuspendLayout();
            this.pnlHeat.SuspendLayout();
            this.P4.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.P6);
            this.P1.Controls.Add(this.P5);
            this.P1.Dock = System.Windows.Forms.DockStyle.Left;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(640, 497);
            this.P1.TabIndex = 0;
            // 
            // P6
            // 
            this.P6.Controls.Add(this.panel2);
            this.P6.Controls.Add(this.panel1);
            this.P6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P6.Location = new System.Drawing.Point(0, 267);
            this.P6.Name = "P6";
            this.P6.Size = new System.Drawing.Size(640, 230);
            this.P6.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvTJ);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 200);
            this.panel2.TabIndex = 3;
            // 
            // dgvTJ
            // 
            this.dgvTJ.AllowDrop = true;
            this.dgvTJ.AllowUserToAddRows = false;
            this.dgvTJ.AllowUserToDeleteRows = false;
            this.dgvTJ.AllowUserToResizeRows = false;
            this.dgvTJ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTJ.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTJ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTJ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTJ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl5,
            this.cl0,
            this.cl1,
            this.cl3,
            this.cl4});
            this.dgvTJ.ContextMenuStrip = this.cms;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTJ.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTJ.EnableHeadersVisualStyles = false;
            this.dgvTJ.Location = new System.Drawing.Point(0, 0);
            this.dgvTJ.MultiSelect = false;
            this.dgvTJ.Name = "dgvTJ";
            this.dgvTJ.ReadOnly = true;
            this.dgvTJ.RowHeadersWidth = 5;
            this.dgvTJ.RowTemplate.Height = 23;
            this.dgvTJ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTJ.Size = new System.Drawing.Size(640, 200);
            this.dgvTJ.TabIndex = 1;
            this.dgvTJ.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvTJ_Scroll);
            this.dgvTJ.SelectionChanged += new System.EventHandler(this.dgvTJ_SelectionChanged);
            this.dgvTJ.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgvTJ_DragDrop);
            this.dgvTJ.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgvTJ_DragEnter);
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm1,
            this.tsm2});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(166, 48);
            // 
            // tsm1
            // 
            this.tsm1.Name = "tsm1";
            this.tsm1.Size = new System.Drawing.Size(165, 22);
            this.tsm1.Text = "Delete selected";
            this.tsm1.Click += new System.EventHandler(this.tsm1_Click);
            // 
            // tsm2
            // 
            this.tsm2.Name = "tsm2";
            this.tsm2.Size = new System.Drawing.Size(165, 22);
            this.tsm2.Text = "Delete all";
            this.tsm2.Click += new System.EventHandler(this.tsm2_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDefault);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 30);
            this.panel1.TabIndex = 2;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(3, 3);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(156, 23);
            this.btnDefault.TabIndex = 0;
            this.btnDefault.Text = "Default list";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.myChart);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(640, 267);
            this.P5.TabIndex = 0;
            // 
            // myChart
            // 
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            this.myChart.ChartAreas.Add(chartArea1);
            this.myChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Font = new System.Drawing.Font("Calibri", 10F);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            this.myChart.Legends.Add(legend1);
            this.myChart.Location = new System.Drawing.Point(0, 0);
            this.myChart.Name = "myChart";
            series1.ChartArea = "ChartArea1";
            series1.Font = new System.Drawing.Font("Calibri", 10F);
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.myChart.Series.Add(series1);
            this.myChart.Size = new System.Drawing.Size(640, 267);
            this.myChart.TabIndex = 1;
            this.myChart.Text = "chart1";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.tabControl1);
            this.P2.Controls.Add(this.pnlHeat);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 0);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(410, 497);
            this.P2.TabIndex = 2;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(410, 467);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnlInfo);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(402, 439);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Choose device";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.panel10);
            this.pnlInfo.Controls.Add(this.pnlBack);
            this.pnlInfo.Controls.Add(this.pnlInfo1);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(3, 3);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(396, 433);
            this.pnlInfo.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.pnlInfo2);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(0, 30);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(316, 403);
            this.panel10.TabIndex = 0;
            // 
            // pnlInfo2
            // 
            this.pnlInfo2.AutoScroll = true;
            this.pnlInfo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo2.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo2.Name = "pnlInfo2";
            this.pnlInfo2.Size = new System.Drawing.Size(316, 403);
            this.pnlInfo2.TabIndex = 1;
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.btnBack);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBack.Location = new System.Drawing.Point(0, 0);
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(316, 30);
            this.pnlBack.TabIndex = 2;
            this.pnlBack.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(10, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(116, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlInfo1
            // 
            this.pnlInfo1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlInfo1.Location = new System.Drawing.Point(316, 0);
            this.pnlInfo1.Name = "pnlInfo1";
            this.pnlInfo1.Size = new System.Drawing.Size(80, 433);
            this.pnlInfo1.TabIndex = 0;
            // 
            // pnlHeat
            // 
            this.pnlHeat.Controls.Add(this.lbSelectHint);
            this.pnlHeat.Controls.Add(this.lb1);
            this.pnlHeat.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeat.Location = new System.Drawing.Point(0, 0);
            this.pnlHeat.Name = "pnlHeat";
            this.pnlHeat.Size = new System.Drawing.Size(410, 30);
            this.pnlHeat.TabIndex = 2;
            // 
            // lbSelectHint
            // 
            this.lbSelectHint.AutoSize = true;
            this.lbSelectHint.Location = new System.Drawing.Point(214, 7);
            this.lbSelectHint.Name = "lbSelectHint";
            this.lbSelectHint.Size = new System.Drawing.Size(86, 17);
            this.lbSelectHint.TabIndex = 1;
            this.lbSelectHint.Tag = "1";
            this.lbSelectHint.Text = "                          ";
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(89, 7);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(105, 17);
            this.lb1.TabIndex = 0;
            this.lb1.Tag = "0";
            this.lb1.Text = "Current selected:";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitter1.Location = new System.Drawing.Point(640, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 497);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // P4
            // 
            this.P4.Controls.Add(this.P2);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(644, 0);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(410, 497);
            this.P4.TabIndex = 5;
            // 
            // imageListDevice
            // 
            this.imageListDevice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDevice.ImageStream")));
            this.imageListDevice.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListDevice.Images.SetKeyName(0, "0");
            this.imageListDevice.Images.SetKeyName(1, "1");
            this.imageListDevice.Images.SetKeyName(2, "2");
            this.imageListDevice.Images.SetKeyName(3, "3");
            this.imageListDevice.Images.SetKeyName(4, "4");
            this.imageListDevice.Images.SetKeyName(5, "5");
            this.imageListDevice.Images.SetKeyName(6, "6");
            this.imageListDevice.Images.SetKeyName(7, "7");
            this.imageListDevice.Images.SetKeyName(8, "8");
            this.imageListDevice.Images.SetKeyName(9, "9");
            this.imageListDevice.Images.SetKeyName(10, "10");
            this.imageListDevice.Images.SetKeyName(11, "11");
            this.imageListDevice.Images.SetKeyName(12, "12");
            this.imageListDevice.Images.SetKeyName(13, "13");
            this.imageListDevice.Images.SetKeyName(14, "14");
            this.imageListDevice.Images.SetKeyName(15, "15");
            this.imageListDevice.Images.SetKeyName(16, "16");
            this.imageListDevice.Images.SetKeyName(17, "17");
            // 
            // cl5
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl5.DefaultCellStyle = dataGridViewCellStyle3;
            this.cl5.FillWeight = 37.7391F;
            this.cl5.HeaderText = "Index";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl0
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl0.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl0.FillWeight = 130.5933F;
            this.cl0.HeaderText = "Model";
            this.cl0.Name = "cl0";
            this.cl0.ReadOnly = true;
            this.cl0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl1
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl1.DefaultCellStyle = dataGridViewCellStyle5;
            this.cl1.FillWeight = 170.0899F;
            this.cl1.HeaderText = "Description";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl3
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl3.DefaultCellStyle = dataGridViewCellStyle6;
            this.cl3.FillWeight = 62.24111F;
            this.cl3.HeaderText = "Count";
            this.cl3.Name = "cl3";
            this.cl3.ReadOnly = true;
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl4
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl4.DefaultCellStyle = dataGridViewCellStyle7;
            this.cl4.HeaderText = "DeviceType";
            this.cl4.Name = "cl4";
            this.cl4.ReadOnly = true;
            this.cl4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl4.Visible = false;
            // 
            // FrmSetOFFLineDeviceByControlType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1054, 497);
            this.Controls.Add(this.P4);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmSetOFFLineDeviceByControlType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set device by control type";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSetOFFLineDeviceByControlType_FormClosed);
            this.Load += new System.EventHandler(this.FrmSetOFFLineDeviceByControlType_Load);
            this.P1.ResumeLayout(false);
            this.P6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTJ)).EndInit();
            this.cms.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.P5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myChart)).EndInit();
            this.P2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.pnlBack.ResumeLayout(false);
            this.pnlHeat.ResumeLayout(false);
            this.pnlHeat.PerformLayout();
            this.P4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P2;
        private System.Windows.Forms.DataGridView dgvTJ;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel pnlInfo2;
        private System.Windows.Forms.Panel pnlBack;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel pnlInfo1;
        private BottomPanel pnlHeat;
        public System.Windows.Forms.Label lbSelectHint;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel P4;
        private System.Windows.Forms.Panel P6;
        private System.Windows.Forms.Panel P5;
        private System.Windows.Forms.DataVisualization.Charting.Chart myChart;
        private System.Windows.Forms.ImageList imageListDevice;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem tsm1;
        private System.Windows.Forms.ToolStripMenuItem tsm2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl0;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
    }
}
