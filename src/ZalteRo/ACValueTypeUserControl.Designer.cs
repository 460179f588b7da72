namespace ZalteRo
{
    partial class ACValueTypeUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ACValueTypeUserControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.rmvValueType = new ZalteRo.RowMergeView();
            this.clFunction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clValueType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.rmvValueType)).BeginInit();
            this.SuspendLayout();
            // 
            // rmvValueType
            // 
            this.rmvValueType.AllowUserToAddRows = false;
            this.rmvValueType.AllowUserToResizeRows = false;
            this.rmvValueType.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.rmvValueType.BackgroundColor = System.Drawing.Color.White;
            this.rmvValueType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clFunction,
            this.clType,
            this.clValue,
            this.clValueType});
            this.rmvValueType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rmvValueType.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.rmvValueType.Location = new System.Drawing.Point(0, 0);
            this.rmvValueType.MergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.rmvValueType.MergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("rmvValueType.MergeColumnNames")));
            this.rmvValueType.Name = "rmvValueType";
            this.rmvValueType.RowHeadersVisible = false;
            this.rmvValueType.RowTemplate.Height = 23;
            this.rmvValueType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.rmvValueType.Size = new System.Drawing.Size(517, 276);
            this.rmvValueType.TabIndex = 5;
            this.rmvValueType.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.rmvValueType_CellBeginEdit);
            this.rmvValueType.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.rmvValueType_CellValueChanged);
            this.rmvValueType.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.rmvValueType_ColumnWidthChanged);
            this.rmvValueType.CurrentCellChanged += new System.EventHandler(this.rmvValueType_CurrentCellChanged);
            this.rmvValueType.Scroll += new System.Windows.Forms.ScrollEventHandler(this.rmvValueType_Scroll);
            // 
            // clFunction
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clFunction.DefaultCellStyle = dataGridViewCellStyle1;
            this.clFunction.HeaderText = "Function";
            this.clFunction.Name = "clFunction";
            this.clFunction.ReadOnly = true;
            this.clFunction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clType
            // 
            this.clType.HeaderText = "Type";
            this.clType.Name = "clType";
            this.clType.ReadOnly = true;
            this.clType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clValue
            // 
            this.clValue.HeaderText = "Value";
            this.clValue.Name = "clValue";
            this.clValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clValueType
            // 
            this.clValueType.HeaderText = "Value Type";
            this.clValueType.Name = "clValueType";
            this.clValueType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clValueType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ACValueTypeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.rmvValueType);
            this.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ACValueTypeUserControl";
            this.Size = new System.Drawing.Size(517, 276);
            this.Load += new System.EventHandler(this.ACValueTypeUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rmvValueType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RowMergeView rmvValueType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn clType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn clValueType;
    }
}
