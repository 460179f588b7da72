using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmSH5106BGKey : Form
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.P2 = new ZalteRo.BottomPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.P1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgvKey = new System.Windows.Forms.DataGridView();
            this.clK1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clK3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbRemarkValue = new System.Windows.Forms.Label();
            this.lbRemark = new System.Windows.Forms.Label();
            this.lbDevValue = new System.Windows.Forms.Label();
            this.lbDev = new System.Windows.Forms.Label();
            this.lbSubValue = new System.Windows.Forms.Label();
            this.lbSub = new System.Windows.Forms.Label();
            this.P2.SuspendLayout();
            this.P1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // P2
            // 
            this.P2.Controls.Add(this.btnSave);
            this.P2.Controls.Add(this.btnSure);
            this.P2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P2.Location = new System.Drawing.Point(0, 466);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(654, 35);
            this.P2.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSave.Location = new System.Drawing.Point(327, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 30);
            this.btnSave.TabIndex = 6;
            this.btnSave.Tag = "1";
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSure.Location = new System.Drawing.Point(167, 2);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(140, 30);
            this.btnSure.TabIndex = 7;
            this.btnSure.Tag = "0";
            this.btnSure.Text = "Read";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // P1
            // 
            this.P1.Controls.Add(this.panel4);
            this.P1.Controls.Add(this.panel3);
            this.P1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(654, 466);
            this.P1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dgvKey);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 60);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(654, 406);
            this.panel4.TabIndex = 2;
            // 
            // dgvKey
            // 
            this.dgvKey.AllowUserToAddRows = false;
            this.dgvKey.AllowUserToDeleteRows = false;
            this.dgvKey.AllowUserToResizeRows = false;
            this.dgvKey.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKey.BackgroundColor = System.Drawing.Color.White;
            this.dgvKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKey.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKey.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clK1,
            this.clK2,
            this.clK3});
            this.dgvKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvKey.EnableHeadersVisualStyles = false;
            this.dgvKey.Location = new System.Drawing.Point(0, 0);
            this.dgvKey.Name = "dgvKey";
            this.dgvKey.RowHeadersVisible = false;
            this.dgvKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKey.Size = new System.Drawing.Size(654, 406);
            this.dgvKey.TabIndex = 1;
            this.dgvKey.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellContentClick);
            this.dgvKey.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKey_CellValueChanged);
            this.dgvKey.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvKey_CurrentCellDirtyStateChanged);
            // 
            // clK1
            // 
            this.clK1.FillWeight = 75.07216F;
            this.clK1.HeaderText = "ID";
            this.clK1.MaxInputLength = 20;
            this.clK1.Name = "clK1";
            this.clK1.ReadOnly = true;
            this.clK1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK2
            // 
            this.clK2.FillWeight = 96.67638F;
            this.clK2.HeaderText = "Remark";
            this.clK2.MaxInputLength = 20;
            this.clK2.Name = "clK2";
            this.clK2.ReadOnly = true;
            this.clK2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clK3
            // 
            this.clK3.FillWeight = 121.0329F;
            this.clK3.HeaderText = "Mode";
            this.clK3.Name = "clK3";
            this.clK3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbRemarkValue);
            this.panel3.Controls.Add(this.lbRemark);
            this.panel3.Controls.Add(this.lbDevValue);
            this.panel3.Controls.Add(this.lbDev);
            this.panel3.Controls.Add(this.lbSubValue);
            this.panel3.Controls.Add(this.lbSub);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(654, 60);
            this.panel3.TabIndex = 1;
            // 
            // lbRemarkValue
            // 
            this.lbRemarkValue.AutoSize = true;
            this.lbRemarkValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbRemarkValue.Location = new System.Drawing.Point(87, 35);
            this.lbRemarkValue.Name = "lbRemarkValue";
            this.lbRemarkValue.Size = new System.Drawing.Size(26, 17);
            this.lbRemarkValue.TabIndex = 11;
            this.lbRemarkValue.Text = "      ";
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbRemark.Location = new System.Drawing.Point(14, 35);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(46, 17);
            this.lbRemark.TabIndex = 10;
            this.lbRemark.Text = "Name:";
            // 
            // lbDevValue
            // 
            this.lbDevValue.AutoSize = true;
            this.lbDevValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDevValue.Location = new System.Drawing.Point(290, 9);
            this.lbDevValue.Name = "lbDevValue";
            this.lbDevValue.Size = new System.Drawing.Size(15, 17);
            this.lbDevValue.TabIndex = 9;
            this.lbDevValue.Text = "0";
            // 
            // lbDev
            // 
            this.lbDev.AutoSize = true;
            this.lbDev.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDev.Location = new System.Drawing.Point(201, 9);
            this.lbDev.Name = "lbDev";
            this.lbDev.Size = new System.Drawing.Size(66, 17);
            this.lbDev.TabIndex = 8;
            this.lbDev.Text = "Device ID:";
            // 
            // lbSubValue
            // 
            this.lbSubValue.AutoSize = true;
            this.lbSubValue.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbSubValue.Location = new System.Drawing.Point(104, 9);
            this.lbSubValue.Name = "lbSubValue";
            this.lbSubValue.Size = new System.Drawing.Size(15, 17);
            this.lbSubValue.TabIndex = 7;
            this.lbSubValue.Text = "0";
            // 
            // lbSub
            // 
            this.lbSub.AutoSize = true;
            this.lbSub.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbSub.Location = new System.Drawing.Point(14, 9);
            this.lbSub.Name = "lbSub";
            this.lbSub.Size = new System.Drawing.Size(67, 17);
            this.lbSub.TabIndex = 6;
            this.lbSub.Text = "Subnet ID:";
            // 
            // FrmSH5106BGKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(654, 501);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.P2);
            this.Font = new System.Drawing.Font("Calibri", 12F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(670, 540);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(670, 540);
            this.Name = "FrmSH5106BGKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSH5106BGKey";
            this.Load += new System.EventHandler(this.FrmSH5106BGKey_Load);
            this.P2.ResumeLayout(false);
            this.P1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKey)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private BottomPanel P2;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbRemarkValue;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.Label lbDevValue;
        private System.Windows.Forms.Label lbDev;
        private System.Windows.Forms.Label lbSubValue;
        private System.Windows.Forms.Label lbSub;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView dgvKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clK2;
        private System.Windows.Forms.DataGridViewComboBoxColumn clK3;

    }
}
