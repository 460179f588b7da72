using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Infrared settings of a hotel AC panel: whether the panel sends IR to the AC
    /// (DLPAC.bytSendIR), IR automatic control (DLPAC.bytAutoControl) and the run mode sent with
    /// it (DLPAC.bytRunMode). Read and Save go through the panel model's AC page (page 2).
    /// </summary>
    public partial class FrmInfrared : Form
    {
        protected const int ACPage = 2;
        protected readonly string MyDevName;
        protected readonly int MyDevType;
        protected readonly HotelACPanel oPanel;
        protected readonly int MyTag;

        private CheckBox chbSendIR;
        private CheckBox chbAutoControl;
        private NumericUpDown numRunMode;

        public FrmInfrared(string strDevName, int intDeviceType, HotelACPanel oPan, int intTag)
        {
            MyDevName = strDevName;
            MyDevType = intDeviceType;
            oPanel = oPan;
            MyTag = intTag;
            InitializeComponent();
            this.Text = strDevName;
            this.Load += (s, e) => ShowSettings();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Fill;
            pnl.FlowDirection = FlowDirection.TopDown;
            chbSendIR = new CheckBox() { Text = "Send IR to the AC", AutoSize = true };
            chbAutoControl = new CheckBox() { Text = "IR automatic control", AutoSize = true };
            Label lbRunMode = new Label() { Text = "Run mode", AutoSize = true };
            numRunMode = new NumericUpDown() { Minimum = 0, Maximum = 15 };
            Button btnRead = new Button() { Text = "Read", AutoSize = true };
            Button btnSave = new Button() { Text = "Save", AutoSize = true };
            btnRead.Click += new EventHandler(btnRead_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            pnl.Controls.AddRange(new Control[] { chbSendIR, chbAutoControl, lbRunMode, numRunMode, btnRead, btnSave });
            this.Controls.Add(pnl);
            this.ClientSize = new System.Drawing.Size(260, 200);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = GetType().Name;
        }

        private void ShowSettings()
        {
            if (oPanel == null || oPanel.DLPAC == null) return;
            chbSendIR.Checked = oPanel.DLPAC.bytSendIR == 1;
            chbAutoControl.Checked = oPanel.DLPAC.bytAutoControl == 1;
            if (oPanel.DLPAC.bytRunMode <= numRunMode.Maximum) numRunMode.Value = oPanel.DLPAC.bytRunMode;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (oPanel == null) return;
            Cursor.Current = Cursors.WaitCursor;
            oPanel.DownLoadHotelInformationFrmDevice(MyDevType, MyDevName, ACPage, 0, 0);
            ShowSettings();
            Cursor.Current = Cursors.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (oPanel == null || oPanel.DLPAC == null) return;
            oPanel.DLPAC.bytSendIR = (byte)(chbSendIR.Checked ? 1 : 0);
            oPanel.DLPAC.bytAutoControl = (byte)(chbAutoControl.Checked ? 1 : 0);
            oPanel.DLPAC.bytRunMode = (byte)numRunMode.Value;
            Cursor.Current = Cursors.WaitCursor;
            oPanel.UploadHotelPanelInfosToDevice(MyDevType, MyDevName, ACPage);
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Infrared settings of the hotel AC panels outside the new-AC list; the last argument is the
    /// panel's device index.
    /// </summary>
    public class FrmInfraredForHotelPanel : FrmInfrared
    {
        public FrmInfraredForHotelPanel(string strDevName, int intDeviceType, HotelACPanel oPan, int intDIndex)
            : base(strDevName, intDeviceType, oPan, intDIndex)
        {
        }
    }
}
