using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    partial class FrrmEnviroStyle
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRef = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvLightKeys = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbPage = new System.Windows.Forms.ComboBox();
            this.lbPage = new System.Windows.Forms.Label();
            this.cl1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cl3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cl4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cl6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLightKeys)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRef);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 451);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(894, 37);
            this.panel2.TabIndex = 4;
            // 
            // btnRef
            // 
            this.btnRef.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef.Location = new System.Drawing.Point(649, 4);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(99, 28);
            this.btnRef.TabIndex = 15;
            this.btnRef.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave.Location = new System.Drawing.Point(782, 4);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(99, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvLightKeys
            // 
            this.dgvLightKeys.AllowUserToAddRows = false;
            this.dgvLightKeys.AllowUserToDeleteRows = false;
            this.dgvLightKeys.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvLightKeys.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLightKeys.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLightKeys.BackgroundColor = System.Drawing.Color.White;
            this.dgvLightKeys.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLightKeys.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLightKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLightKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl1,
            this.cl2,
            this.cl3,
            this.cl4,
            this.cl6});
            this.dgvLightKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLightKeys.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLightKeys.EnableHeadersVisualStyles = false;
            this.dgvLightKeys.Location = new System.Drawing.Point(0, 38);
            this.dgvLightKeys.Name = "dgvLightKeys";
            this.dgvLightKeys.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvLightKeys.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLightKeys.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvLightKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLightKeys.Size = new System.Drawing.Size(894, 450);
            this.dgvLightKeys.TabIndex = 5;
            this.dgvLightKeys.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLightKeys_CellValueChanged);
            this.dgvLightKeys.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvLightKeys_CurrentCellDirtyStateChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbPage);
            this.panel1.Controls.Add(this.lbPage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 38);
            this.panel1.TabIndex = 3;
            // 
            // cbPage
            // 
            this.cbPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPage.FormattingEnabled = true;
            this.cbPage.Location = new System.Drawing.Point(130, 9);
            this.cbPage.Name = "cbPage";
            this.cbPage.Size = new System.Drawing.Size(157, 23);
            this.cbPage.TabIndex = 1;
            this.cbPage.SelectedIndexChanged += new System.EventHandler(this.cbPage_SelectedIndexChanged);
            // 
            // lbPage
            // 
            this.lbPage.AutoSize = true;
            this.lbPage.Location = new System.Drawing.Point(12, 12);
            this.lbPage.Name = "lbPage";
            this.lbPage.Size = new System.Drawing.Size(83, 17);
            this.lbPage.TabIndex = 0;
            this.lbPage.Text = "Choose page:";
            // 
            // cl1
            // 
            this.cl1.FillWeight = 68.37607F;
            this.cl1.HeaderText = "ID";
            this.cl1.Name = "cl1";
            this.cl1.ReadOnly = true;
            this.cl1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl2
            // 
            this.cl2.HeaderText = "OFF status";
            this.cl2.Name = "cl2";
            this.cl2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cl3
            // 
            this.cl3.HeaderText = "ON status";
            this.cl3.Name = "cl3";
            this.cl3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cl4
            // 
            this.cl4.HeaderText = "Press status";
            this.cl4.Name = "cl4";
            this.cl4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // cl6
            // 
            this.cl6.HeaderText = "sensitivity";
            this.cl6.MaxInputLength = 3;
            this.cl6.Name = "cl6";
            this.cl6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl6.Visible = false;
            // 
            // FrrmEnviroStyle
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(894, 488);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dgvLightKeys);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrrmEnviroStyle";
            this.Text = "FrrmEnviroStyle";
            this.Load += new System.EventHandler(this.FrrmEnviroStyle_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLightKeys)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private Button btnSave;
        private DataGridView dgvLightKeys;
        private System.Windows.Forms.Panel panel1;
        private ComboBox cbPage;
        private Label lbPage;
        private DataGridViewTextBoxColumn cl1;
        private DataGridViewComboBoxColumn cl2;
        private DataGridViewComboBoxColumn cl3;
        private DataGridViewComboBoxColumn cl4;
        private DataGridViewTextBoxColumn cl6;
        private Button btnRef;
    }
}
