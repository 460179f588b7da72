using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// AC setup of a hotel AC panel: the order of the fan speeds and modes the panel offers
    /// (DLPAC.bytAryWind, bytAryMode) and its temperature ranges (DLPAC.bytTempArea). Read and Save
    /// go through the panel model's AC page (page 2).
    /// </summary>
    public partial class FrmACSetup : Form
    {
        protected const int ACPage = 2;
        protected readonly string MyDevName;
        protected readonly HotelACPanel oPanel;
        protected readonly int MyDevType;

        private DataGridView dgvList;
        private Button btnRead;
        private Button btnSave;

        public FrmACSetup(string strDevName, HotelACPanel oPan, int intDeviceType)
        {
            MyDevName = strDevName;
            oPanel = oPan;
            MyDevType = intDeviceType;
            InitializeComponent();
            this.Text = strDevName;
            this.Load += (s, e) => ShowSettings();
        }

        private void InitializeComponent()
        {
            dgvList = new DataGridView();
            dgvList.Dock = DockStyle.Fill;
            dgvList.AllowUserToAddRows = false;
            dgvList.AllowUserToDeleteRows = false;
            dgvList.RowHeadersVisible = false;
            dgvList.Columns.Add("clItem", "Setting");
            dgvList.Columns.Add("clValue", "Value");
            dgvList.Columns[0].ReadOnly = true;
            dgvList.Columns[0].Width = 200;

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 36;
            btnRead = new Button() { Text = "Read", AutoSize = true };
            btnSave = new Button() { Text = "Save", AutoSize = true };
            btnRead.Click += new EventHandler(btnRead_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            pnlButtons.Controls.Add(btnRead);
            pnlButtons.Controls.Add(btnSave);

            this.Controls.Add(dgvList);
            this.Controls.Add(pnlButtons);
            this.ClientSize = new System.Drawing.Size(360, 520);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = GetType().Name;
        }

        private void ShowSettings()
        {
            dgvList.Rows.Clear();
            if (oPanel == null || oPanel.DLPAC == null) return;
            AddRows("Fan speed", oPanel.DLPAC.bytAryWind, 5);
            AddRows("Mode", oPanel.DLPAC.bytAryMode, 6);
            AddRows("Temperature range", oPanel.DLPAC.bytTempArea, 8);
        }

        private void AddRows(string strName, byte[] aray, int intCount)
        {
            for (int i = 0; i < intCount; i++)
            {
                string strValue = (aray != null && i < aray.Length) ? aray[i].ToString() : "0";
                dgvList.Rows.Add(strName + " " + (i + 1), strValue);
            }
        }

        private byte[] TakeRows(ref int intRow, int intCount)
        {
            byte[] aray = new byte[intCount];
            for (int i = 0; i < intCount; i++, intRow++)
            {
                byte bytValue;
                object oValue = dgvList[1, intRow].Value;
                if (oValue != null && byte.TryParse(oValue.ToString(), out bytValue)) aray[i] = bytValue;
            }
            return aray;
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
            dgvList.EndEdit();
            int intRow = 0;
            oPanel.DLPAC.bytAryWind = TakeRows(ref intRow, 5);
            oPanel.DLPAC.bytAryMode = TakeRows(ref intRow, 6);
            oPanel.DLPAC.bytTempArea = TakeRows(ref intRow, 8);
            Cursor.Current = Cursors.WaitCursor;
            oPanel.UploadHotelPanelInfosToDevice(MyDevType, MyDevName, ACPage);
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// AC setup of the hotel AC panels outside the new-AC list: the same settings, opened from the
    /// same button.
    /// </summary>
    public class FrmACSetupForHotelPanel : FrmACSetup
    {
        public FrmACSetupForHotelPanel(string strDevName, HotelACPanel oPan, int intDeviceType)
            : base(strDevName, oPan, intDeviceType)
        {
        }
    }
}
