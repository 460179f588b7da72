using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Online and offline editing (edit mode 1): the grid of the devices in CsConst.myOnlines
    /// (CsConst.DgvMain), their forms by double click, and the tools menu. Every tool entry is
    /// added by its own partial file (frmMain.*.cs), which is in the build once the tool's form is.
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
            CsConst.DgvMain = dgvDevice;
        }

        partial void AddAddDeviceByPressButtonMenu(ToolStripMenuItem tsmParent);
        partial void AddHotelListMenu(ToolStripMenuItem tsmParent);
        partial void AddGloableSceneMenu(ToolStripMenuItem tsmParent);
        partial void AddEasyDesignMenu(ToolStripMenuItem tsmParent);
        partial void AddEditPanlePictureMenu(ToolStripMenuItem tsmParent);
        partial void AddCmdTemplatesMenu(ToolStripMenuItem tsmParent);
        partial void AddTemplateMenu(ToolStripMenuItem tsmParent);
        partial void AddTemperaturesMenu(ToolStripMenuItem tsmParent);
        partial void AddCloundMenu(ToolStripMenuItem tsmParent);
        partial void AddAppProjectsMenu(ToolStripMenuItem tsmParent);
        partial void AddOFFLineDeviceMenu(ToolStripMenuItem tsmParent);

        private void frmMain_Load(object sender, EventArgs e)
        {
            AddAddDeviceByPressButtonMenu(tsmTools);
            AddHotelListMenu(tsmTools);
            AddGloableSceneMenu(tsmTools);
            AddEasyDesignMenu(tsmTools);
            AddEditPanlePictureMenu(tsmTools);
            AddCmdTemplatesMenu(tsmTools);
            AddTemplateMenu(tsmTools);
            AddTemperaturesMenu(tsmTools);
            AddCloundMenu(tsmTools);
            AddAppProjectsMenu(tsmTools);
            AddOFFLineDeviceMenu(tsmTools);

            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            ShowOnlineDevices();
        }

        /// <summary>
        /// Fills the grid from CsConst.myOnlines, one row per device, in the column order that
        /// FrmAddDeviceByPressButton adds its rows in.
        /// </summary>
        public void ShowOnlineDevices()
        {
            dgvDevice.Rows.Clear();
            if (CsConst.myOnlines == null) return;
            foreach (DevOnLine d1 in CsConst.myOnlines)
            {
                string[] s1 = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(d1.DeviceType);
                Object[] oParam = { false, Properties.Resources.OK, dgvDevice.RowCount + 1, Convert.ToString(d1.bytSub),
                                    Convert.ToString(d1.bytDev), s1[0], d1.Remark, s1[1], d1.strVersion, Convert.ToString(d1.intDIndex),
                                    "", "", false, d1.strIP, d1.strHardware };
                dgvDevice.Rows.Add(oParam);
            }
        }

        /// <summary>
        /// Opens the form of the device in the row through the dispatcher.
        /// </summary>
        private void dgvDevice_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            try
            {
                int intDIndex = Convert.ToInt32(dgvDevice[9, e.RowIndex].Value.ToString());
                DevOnLine oDev = CsConst.myOnlines.Find(x => x.intDIndex == intDIndex);
                if (oDev == null) return;

                Cursor.Current = Cursors.WaitCursor;
                Form frm = CsConst.UnSurportDeviceTypeList.Contains(oDev.DeviceType) ? null
                    : RENVETOSysPF.OpenRightFormAccordingItsDeviceType(oDev.DevName, oDev.DeviceType, oDev.intDIndex);
                Cursor.Current = Cursors.Default;
                // A type of the unsupported list, or one no form of the build serves, says so.
                if (frm == null)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99428", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                RENVETOSysPF.FormShow(frm, oDev.DevName);
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saves the project and ends the program, as closing FrmProjectDetail does. A hub opened
        /// from the project page ("Device view", which makes the page's window its Owner and hides
        /// it) shows the page again instead.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                RENVETOSysPF.saveProjectAllData();
                if (this.Owner is FrmBorder)
                {
                    this.Owner.Show();
                    return;
                }
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch
            {
            }
        }
    }
}
