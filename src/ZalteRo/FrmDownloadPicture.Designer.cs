namespace ZalteRo
{
    using System.Windows.Forms;

    partial class FrmDownloadPicture
    {

        /// <summary>Creates the controls, lays them out plainly and wires their handlers.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvPic = new DataGridView();
            this.lbType = new Label();
            this.lbPanletyleValue = new Label();
            this.btnSure = new Button();
            this.clAC1 = new DataGridViewTextBoxColumn();
            this.clAC2 = new DataGridViewTextBoxColumn();
            this.clAC3 = new DataGridViewTextBoxColumn();
            this.clAC4 = new DataGridViewTextBoxColumn();
            this.clAC5 = new DataGridViewTextBoxColumn();
            this.clAC6 = new DataGridViewTextBoxColumn();
            this.clAC7 = new DataGridViewTextBoxColumn();
            this.clAC8 = new DataGridViewTextBoxColumn();
            this.clAC9 = new DataGridViewTextBoxColumn();
            this.clAC10 = new DataGridViewTextBoxColumn();
            this.clAC11 = new DataGridViewTextBoxColumn();
            this.panel1.Name = "panel1";
            this.panel2.Name = "panel2";
            this.panel3.Name = "panel3";
            this.dgvPic.Name = "dgvPic";
            this.dgvPic.AllowUserToAddRows = false;
            this.dgvPic.RowHeadersVisible = false;
            this.dgvPic.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPic.Dock = DockStyle.Fill;
            this.lbType.Name = "lbType";
            this.lbType.Text = "lbType";
            this.lbType.AutoSize = true;
            this.lbPanletyleValue.Name = "lbPanletyleValue";
            this.lbPanletyleValue.Text = "lbPanletyleValue";
            this.lbPanletyleValue.AutoSize = true;
            this.btnSure.Name = "btnSure";
            this.btnSure.Text = "btnSure";
            this.btnSure.AutoSize = true;
            this.clAC1.Name = "clAC1";
            this.clAC2.Name = "clAC2";
            this.clAC3.Name = "clAC3";
            this.clAC4.Name = "clAC4";
            this.clAC5.Name = "clAC5";
            this.clAC6.Name = "clAC6";
            this.clAC7.Name = "clAC7";
            this.clAC8.Name = "clAC8";
            this.clAC9.Name = "clAC9";
            this.clAC10.Name = "clAC10";
            this.clAC11.Name = "clAC11";
            this.panel1.Dock = DockStyle.Fill;
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Height = 32;
            this.panel3.Dock = DockStyle.Bottom;
            this.panel3.Height = 4;
            this.lbType.Location = new System.Drawing.Point(8, 8);
            this.lbPanletyleValue.Location = new System.Drawing.Point(120, 8);
            this.btnSure.Location = new System.Drawing.Point(660, 4);
            this.clAC1.HeaderText = "1";
            this.clAC2.HeaderText = "2";
            this.clAC3.HeaderText = "3";
            this.clAC4.HeaderText = "4";
            this.clAC5.HeaderText = "5";
            this.clAC6.HeaderText = "6";
            this.clAC7.HeaderText = "7";
            this.clAC8.HeaderText = "8";
            this.clAC9.HeaderText = "9";
            this.clAC10.HeaderText = "10";
            this.clAC11.HeaderText = "11";
            // The columns ShowSlots fills; clAC8 to clAC11 hold nothing it shows.
            this.dgvPic.Columns.AddRange(new DataGridViewColumn[] { this.clAC1, this.clAC2, this.clAC3, this.clAC4, this.clAC5, this.clAC6, this.clAC7 });
            this.dgvPic.ReadOnly = true;
            this.dgvPic.CellClick += new DataGridViewCellEventHandler(this.dgvPic_CellClick);
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.dgvPic);
            this.panel2.Controls.Add(this.lbType);
            this.panel2.Controls.Add(this.lbPanletyleValue);
            this.panel2.Controls.Add(this.btnSure);
            this.Load += new System.EventHandler(this.FrmDownloadPicture_Load);
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Name = "FrmDownloadPicture";
            this.Text = "FrmDownloadPicture";
        }
    }
}
