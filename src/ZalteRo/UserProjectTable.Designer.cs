namespace ZalteRo
{
    partial class UserProjectTable
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteFormClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm7 = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvTable = new System.Windows.Forms.DataGridView();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clZone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRoom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cl5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clControlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clBigType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSmall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clControlType2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clControl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clZoneIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clFloorIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRoomIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clButtonCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).BeginInit();
            this.SuspendLayout();
            // 
            // cms
            // 
            this.cms.Font = new System.Drawing.Font("Calibri", 10F);
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteFormClipboardToolStripMenuItem,
            this.tsm7});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(193, 48);
            // 
            // pasteFormClipboardToolStripMenuItem
            // 
            this.pasteFormClipboardToolStripMenuItem.Name = "pasteFormClipboardToolStripMenuItem";
            this.pasteFormClipboardToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.pasteFormClipboardToolStripMenuItem.Text = "Paste form clipboard";
            this.pasteFormClipboardToolStripMenuItem.Click += new System.EventHandler(this.improtFromToolStripMenuItem_Click);
            // 
            // tsm7
            // 
            this.tsm7.Name = "tsm7";
            this.tsm7.Size = new System.Drawing.Size(192, 22);
            this.tsm7.Text = "Delete selected";
            this.tsm7.Click += new System.EventHandler(this.deleteSelectedToolStripMenuItem_Click);
            // 
            // dgvTable
            // 
            this.dgvTable.AllowDrop = true;
            this.dgvTable.AllowUserToAddRows = false;
            this.dgvTable.AllowUserToDeleteRows = false;
            this.dgvTable.AllowUserToResizeRows = false;
            this.dgvTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTable.BackgroundColor = System.Drawing.Color.White;
            this.dgvTable.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTable.ColumnHeadersHeight = 22;
            this.dgvTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.clZone,
            this.clFloor,
            this.clRoom,
            this.cl2,
            this.cl4,
            this.cl5,
            this.cl8,
            this.cl9,
            this.cl10,
            this.cl3,
            this.cl6,
            this.cl7,
            this.clModel,
            this.clDescription,
            this.clControlType,
            this.clBigType,
            this.clSmall,
            this.clControlType2,
            this.clCount,
            this.clState,
            this.clControl,
            this.clZoneIndex,
            this.clFloorIndex,
            this.clRoomIndex,
            this.clPower,
            this.clButtonCount});
            this.dgvTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTable.EnableHeadersVisualStyles = false;
            this.dgvTable.Location = new System.Drawing.Point(0, 0);
            this.dgvTable.Name = "dgvTable";
            this.dgvTable.RowHeadersVisible = false;
            this.dgvTable.RowHeadersWidth = 10;
            this.dgvTable.RowTemplate.Height = 30;
            this.dgvTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTable.Size = new System.Drawing.Size(932, 491);
            this.dgvTable.TabIndex = 0;
            this.dgvTable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellClick);
            this.dgvTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellContentClick);
            this.dgvTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTable_CellValueChanged);
            this.dgvTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvTable_CurrentCellDirtyStateChanged);
            this.dgvTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvTable_RowsAdded);
            this.dgvTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvTable_RowsRemoved);
            this.dgvTable.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvTable_Scroll);
            this.dgvTable.SizeChanged += new System.EventHandler(this.dgvTable_SizeChanged);
            // 
            // cl1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl1.DefaultCellStyle = dataGridViewCellStyle2;
            this.cl1.FillWeight = 50F;
            this.cl1.HeaderText = "Index";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clZone
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clZone.DefaultCellStyle = dataGridViewCellStyle3;
            this.clZone.HeaderText = "Zone";
            this.clZone.Name = "clZone";
            this.clZone.ReadOnly = true;
            this.clZone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clZone.Visible = false;
            // 
            // clFloor
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clFloor.DefaultCellStyle = dataGridViewCellStyle4;
            this.clFloor.HeaderText = "Floor";
            this.clFloor.Name = "clFloor";
            this.clFloor.ReadOnly = true;
            this.clFloor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clFloor.Visible = false;
            // 
            // clRoom
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clRoom.DefaultCellStyle = dataGridViewCellStyle5;
            this.clRoom.HeaderText = "Room";
            this.clRoom.Name = "clRoom";
            this.clRoom.ReadOnly = true;
            this.clRoom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clRoom.Visible = false;
            // 
            // cl2
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl2.DefaultCellStyle = dataGridViewCellStyle6;
            this.cl2.FillWeight = 72.14558F;
            this.cl2.HeaderText = "Device type";
            this.cl2.Name = "cl2";
            this.cl2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl2.Visible = false;
            // 
            // cl4
            // 
            this.cl4.FillWeight = 92.02798F;
            this.cl4.HeaderText = "Choose device";
            this.cl4.Name = "cl4";
            this.cl4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl4.Visible = false;
            // 
            // cl5
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl5.DefaultCellStyle = dataGridViewCellStyle7;
            this.cl5.FillWeight = 165.3474F;
            this.cl5.HeaderText = "Description";
            this.cl5.Name = "cl5";
            this.cl5.ReadOnly = true;
            this.cl5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl5.Visible = false;
            // 
            // cl8
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl8.DefaultCellStyle = dataGridViewCellStyle8;
            this.cl8.FillWeight = 60F;
            this.cl8.HeaderText = "Subnet ID";
            this.cl8.Name = "cl8";
            this.cl8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl8.Visible = false;
            // 
            // cl9
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl9.DefaultCellStyle = dataGridViewCellStyle9;
            this.cl9.FillWeight = 60F;
            this.cl9.HeaderText = "Device ID";
            this.cl9.Name = "cl9";
            this.cl9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl9.Visible = false;
            // 
            // cl10
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl10.DefaultCellStyle = dataGridViewCellStyle10;
            this.cl10.FillWeight = 80F;
            this.cl10.HeaderText = "Channel";
            this.cl10.Name = "cl10";
            this.cl10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl10.Visible = false;
            // 
            // cl3
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl3.DefaultCellStyle = dataGridViewCellStyle11;
            this.cl3.FillWeight = 145.192F;
            this.cl3.HeaderText = "Name";
            this.cl3.Name = "cl3";
            this.cl3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl6
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl6.DefaultCellStyle = dataGridViewCellStyle12;
            this.cl6.FillWeight = 92.52987F;
            this.cl6.HeaderText = "DeviceType";
            this.cl6.Name = "cl6";
            this.cl6.ReadOnly = true;
            this.cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl6.Visible = false;
            // 
            // cl7
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl7.DefaultCellStyle = dataGridViewCellStyle13;
            this.cl7.HeaderText = "DIndex";
            this.cl7.Name = "cl7";
            this.cl7.ReadOnly = true;
            this.cl7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl7.Visible = false;
            // 
            // clModel
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clModel.DefaultCellStyle = dataGridViewCellStyle14;
            this.clModel.HeaderText = "Model";
            this.clModel.Name = "clModel";
            this.clModel.ReadOnly = true;
            this.clModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDescription
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.clDescription.DefaultCellStyle = dataGridViewCellStyle15;
            this.clDescription.HeaderText = "Description";
            this.clDescription.Name = "clDescription";
            this.clDescription.ReadOnly = true;
            this.clDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clControlType
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clControlType.DefaultCellStyle = dataGridViewCellStyle16;
            this.clControlType.HeaderText = "Control type";
            this.clControlType.Name = "clControlType";
            this.clControlType.ReadOnly = true;
            this.clControlType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clControlType.Visible = false;
            // 
            // clBigType
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clBigType.DefaultCellStyle = dataGridViewCellStyle17;
            this.clBigType.HeaderText = "Big type";
            this.clBigType.Name = "clBigType";
            this.clBigType.ReadOnly = true;
            this.clBigType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clBigType.Visible = false;
            // 
            // clSmall
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clSmall.DefaultCellStyle = dataGridViewCellStyle18;
            this.clSmall.HeaderText = "Small type";
            this.clSmall.Name = "clSmall";
            this.clSmall.ReadOnly = true;
            this.clSmall.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clSmall.Visible = false;
            // 
            // clControlType2
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clControlType2.DefaultCellStyle = dataGridViewCellStyle19;
            this.clControlType2.HeaderText = "Control type";
            this.clControlType2.Name = "clControlType2";
            this.clControlType2.ReadOnly = true;
            this.clControlType2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clControlType2.Visible = false;
            // 
            // clCount
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clCount.DefaultCellStyle = dataGridViewCellStyle20;
            this.clCount.HeaderText = "Count";
            this.clCount.Name = "clCount";
            this.clCount.ReadOnly = true;
            this.clCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clCount.Visible = false;
            // 
            // clState
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clState.DefaultCellStyle = dataGridViewCellStyle21;
            this.clState.HeaderText = "Status";
            this.clState.Name = "clState";
            this.clState.ReadOnly = true;
            this.clState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clState.Visible = false;
            // 
            // clControl
            // 
            this.clControl.HeaderText = "";
            this.clControl.Name = "clControl";
            this.clControl.ReadOnly = true;
            this.clControl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clControl.Visible = false;
            // 
            // clZoneIndex
            // 
            this.clZoneIndex.HeaderText = "ZoneIndex";
            this.clZoneIndex.Name = "clZoneIndex";
            this.clZoneIndex.ReadOnly = true;
            this.clZoneIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clZoneIndex.Visible = false;
            // 
            // clFloorIndex
            // 
            this.clFloorIndex.HeaderText = "FloorIndex";
            this.clFloorIndex.Name = "clFloorIndex";
            this.clFloorIndex.ReadOnly = true;
            this.clFloorIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clFloorIndex.Visible = false;
            // 
            // clRoomIndex
            // 
            this.clRoomIndex.HeaderText = "RoomIndex";
            this.clRoomIndex.Name = "clRoomIndex";
            this.clRoomIndex.ReadOnly = true;
            this.clRoomIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clRoomIndex.Visible = false;
            // 
            // clPower
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clPower.DefaultCellStyle = dataGridViewCellStyle22;
            this.clPower.HeaderText = "Power(W)";
            this.clPower.Name = "clPower";
            this.clPower.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clPower.Visible = false;
            // 
            // clButtonCount
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clButtonCount.DefaultCellStyle = dataGridViewCellStyle23;
            this.clButtonCount.HeaderText = "Button count";
            this.clButtonCount.Name = "clButtonCount";
            this.clButtonCount.ReadOnly = true;
            this.clButtonCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clButtonCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clButtonCount.Visible = false;
            // 
            // UserProjectTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvTable);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserProjectTable";
            this.Size = new System.Drawing.Size(932, 491);
            this.Load += new System.EventHandler(this.UserProjectTable_Load);
            this.cms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripMenuItem tsm7;
        public System.Windows.Forms.DataGridView dgvTable;
        private System.Windows.Forms.ToolStripMenuItem pasteFormClipboardToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clZone;
        private System.Windows.Forms.DataGridViewTextBoxColumn clFloor;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRoom;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewButtonColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl8;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl9;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl10;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl7;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn clControlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clBigType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSmall;
        private System.Windows.Forms.DataGridViewTextBoxColumn clControlType2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn clState;
        private System.Windows.Forms.DataGridViewTextBoxColumn clControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn clZoneIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clFloorIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRoomIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn clButtonCount;
    }
}
