namespace ZalteRo
{
    partial class FrmFourInchPanel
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnRead = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.lbStatus = new System.Windows.Forms.ToolStripLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.tabLight = new System.Windows.Forms.TabPage();
            this.tabCurtain = new System.Windows.Forms.TabPage();
            this.tabButton = new System.Windows.Forms.TabPage();
            this.tabSensor = new System.Windows.Forms.TabPage();
            this.tabHeat = new System.Windows.Forms.TabPage();
            this.tabMusic = new System.Windows.Forms.TabPage();
            this.tabRS232 = new System.Windows.Forms.TabPage();
            this.flpLight = new System.Windows.Forms.FlowLayoutPanel();
            this.flpCurtain = new System.Windows.Forms.FlowLayoutPanel();
            this.flpButton = new System.Windows.Forms.FlowLayoutPanel();
            this.flpSensor = new System.Windows.Forms.FlowLayoutPanel();
            this.flpHeat = new System.Windows.Forms.FlowLayoutPanel();
            this.flpMusic = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnRead, this.btnSave, this.lbStatus });
            this.toolStrip1.Name = "toolStrip1";
            this.btnRead.Name = "btnRead";
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Text = "";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabBasic);
            this.tabControl1.Controls.Add(this.tabLight);
            this.tabControl1.Controls.Add(this.tabCurtain);
            this.tabControl1.Controls.Add(this.tabButton);
            this.tabControl1.Controls.Add(this.tabSensor);
            this.tabControl1.Controls.Add(this.tabHeat);
            this.tabControl1.Controls.Add(this.tabMusic);
            this.tabControl1.Controls.Add(this.tabRS232);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Text = "Basic";
            this.tabLight.Name = "tabLight";
            this.tabLight.Text = "Lights";
            this.tabLight.Controls.Add(this.flpLight);
            this.tabCurtain.Name = "tabCurtain";
            this.tabCurtain.Text = "Curtains";
            this.tabCurtain.Controls.Add(this.flpCurtain);
            this.tabButton.Name = "tabButton";
            this.tabButton.Text = "Buttons";
            this.tabButton.Controls.Add(this.flpButton);
            this.tabSensor.Name = "tabSensor";
            this.tabSensor.Text = "Sensors";
            this.tabSensor.Controls.Add(this.flpSensor);
            this.tabHeat.Name = "tabHeat";
            this.tabHeat.Text = "Floor heating";
            this.tabHeat.Controls.Add(this.flpHeat);
            this.tabMusic.Name = "tabMusic";
            this.tabMusic.Text = "Music";
            this.tabMusic.Controls.Add(this.flpMusic);
            this.tabRS232.Name = "tabRS232";
            this.tabRS232.Text = "Third party RS232";
            foreach (System.Windows.Forms.FlowLayoutPanel flp in new System.Windows.Forms.FlowLayoutPanel[] { this.flpLight, this.flpCurtain, this.flpButton, this.flpSensor, this.flpHeat, this.flpMusic })
            {
                flp.Dock = System.Windows.Forms.DockStyle.Fill;
                flp.AutoScroll = true;
            }
            this.flpLight.Name = "flpLight";
            this.flpCurtain.Name = "flpCurtain";
            this.flpButton.Name = "flpButton";
            this.flpSensor.Name = "flpSensor";
            this.flpHeat.Name = "flpHeat";
            this.flpMusic.Name = "flpMusic";
            // 
            // FrmFourInchPanel
            // 
            this.ClientSize = new System.Drawing.Size(900, 620);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFourInchPanel";
            this.Load += new System.EventHandler(this.FrmFourInchPanel_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRead;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripLabel lbStatus;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.TabPage tabLight;
        private System.Windows.Forms.TabPage tabCurtain;
        private System.Windows.Forms.TabPage tabButton;
        private System.Windows.Forms.TabPage tabSensor;
        private System.Windows.Forms.TabPage tabHeat;
        private System.Windows.Forms.TabPage tabMusic;
        private System.Windows.Forms.TabPage tabRS232;
        private System.Windows.Forms.FlowLayoutPanel flpLight;
        private System.Windows.Forms.FlowLayoutPanel flpCurtain;
        private System.Windows.Forms.FlowLayoutPanel flpButton;
        private System.Windows.Forms.FlowLayoutPanel flpSensor;
        private System.Windows.Forms.FlowLayoutPanel flpHeat;
        private System.Windows.Forms.FlowLayoutPanel flpMusic;
    }
}
