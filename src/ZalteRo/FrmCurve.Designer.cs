namespace ZalteRo
{
    partial class FrmCurve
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCurve));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSaveAndClose5 = new System.Windows.Forms.Button();
            this.btnSave5 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgvCurve = new System.Windows.Forms.DataGridView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnIni = new System.Windows.Forms.Button();
            this.lb1 = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.cbX = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurve)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnSaveAndClose5);
            this.panel2.Controls.Add(this.btnSave5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(360, 421);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(501, 44);
            this.panel2.TabIndex = 1;
            // 
            // btnSaveAndClose5
            // 
            this.btnSaveAndClose5.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAndClose5.Image")));
            this.btnSaveAndClose5.Location = new System.Drawing.Point(294, 6);
            this.btnSaveAndClose5.Name = "btnSaveAndClose5";
            this.btnSaveAndClose5.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose5.TabIndex = 11;
            this.btnSaveAndClose5.Text = "Save && Close";
            this.btnSaveAndClose5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose5.UseVisualStyleBackColor = true;
            this.btnSaveAndClose5.Click += new System.EventHandler(this.btnSaveAndClose5_Click);
            // 
            // btnSave5
            // 
            this.btnSave5.Image = ((System.Drawing.Image)(resources.GetObject("btnSave5.Image")));
            this.btnSave5.Location = new System.Drawing.Point(129, 6);
            this.btnSave5.Name = "btnSave5";
            this.btnSave5.Size = new System.Drawing.Size(140, 32);
            this.btnSave5.TabIndex = 10;
            this.btnSave5.Text = "Save";
            this.btnSave5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave5.UseVisualStyleBackColor = true;
            this.btnSave5.Click += new System.EventHandler(this.btnSave5_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.panel6);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox2.Location = new System.Drawing.Point(360, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(501, 421);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Curve";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pictureBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Font = new System.Drawing.Font("Calibri", 12F);
            this.panel6.Location = new System.Drawing.Point(3, 20);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(495, 398);
            this.panel6.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(495, 398);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.dgvCurve);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 465);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Choose point";
            // 
            // dgvCurve
            // 
            this.dgvCurve.AllowUserToAddRows = false;
            this.dgvCurve.AllowUserToDeleteRows = false;
            this.dgvCurve.AllowUserToResizeColumns = false;
            this.dgvCurve.AllowUserToResizeRows = false;
            this.dgvCurve.BackgroundColor = System.Drawing.Color.White;
            this.dgvCurve.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCurve.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCurve.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurve.EnableHeadersVisualStyles = false;
            this.dgvCurve.Location = new System.Drawing.Point(3, 113);
            this.dgvCurve.Name = "dgvCurve";
            this.dgvCurve.ReadOnly = true;
            this.dgvCurve.RowHeadersVisible = false;
            this.dgvCurve.RowTemplate.Height = 23;
            this.dgvCurve.Size = new System.Drawing.Size(354, 349);
            this.dgvCurve.TabIndex = 2;
            this.dgvCurve.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurve_CellClick);
            this.dgvCurve.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCurve_CellValueChanged);
            this.dgvCurve.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvCurve_Scroll);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnIni);
            this.panel4.Controls.Add(this.lb1);
            this.panel4.Controls.Add(this.btnAdd);
            this.panel4.Controls.Add(this.txtValue);
            this.panel4.Controls.Add(this.cbX);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Font = new System.Drawing.Font("Calibri", 10F);
            this.panel4.Location = new System.Drawing.Point(3, 20);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(354, 93);
            this.panel4.TabIndex = 0;
            // 
            // btnIni
            // 
            this.btnIni.Location = new System.Drawing.Point(239, 7);
            this.btnIni.Name = "btnIni";
            this.btnIni.Size = new System.Drawing.Size(112, 28);
            this.btnIni.TabIndex = 6;
            this.btnIni.Text = "Initialize point";
            this.btnIni.UseVisualStyleBackColor = true;
            this.btnIni.Click += new System.EventHandler(this.btnIni_Click);
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(124, 68);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(81, 17);
            this.lb1.TabIndex = 5;
            this.lb1.Text = "(0-10000mV)";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(239, 37);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(112, 28);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add point";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(123, 38);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(100, 24);
            this.txtValue.TabIndex = 3;
            this.txtValue.Text = "0";
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            this.txtValue.Leave += new System.EventHandler(this.txtValue_Leave);
            // 
            // cbX
            // 
            this.cbX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbX.FormattingEnabled = true;
            this.cbX.Location = new System.Drawing.Point(123, 6);
            this.cbX.Name = "cbX";
            this.cbX.Size = new System.Drawing.Size(100, 23);
            this.cbX.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Set Y value:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Choose X:";
            // 
            // FrmCurve
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(861, 465);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmCurve";
            this.Text = "Curve";
            this.Load += new System.EventHandler(this.FrmCurve_Load);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCurve)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSaveAndClose5;
        private System.Windows.Forms.Button btnSave5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvCurve;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnIni;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.ComboBox cbX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
