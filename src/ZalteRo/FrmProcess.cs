using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

namespace ZalteRo
{
    /// <summary>
    /// A "please wait" window that does one job when shown and closes when it is done:
    /// - FrmProcess(isWaitDevice): gives a device that has just been told to erase (its history
    ///   log) WaitSeconds to finish before anything else is sent to it;
    /// - FrmProcess(owner): writes the owner's grids to the workbook named by
    ///   CsConst.mstcurCardID (folder) and CsConst.mstrInputString (file), one sheet per grid
    ///   (see ExportGrids);
    /// - FrmProcess(owner, isReadChannels, isReadKeys): reads the remark of every row the owner
    ///   lists from its device (ReadRemarks), then has the owner reload its lists with them (its
    ///   public getLightingList(1..3), getCurtainDevice, getMusicDevice and, for keys, getButtonDevice).
    /// </summary>
    public partial class FrmProcess : Form
    {
        public const int WaitSeconds = 3;

        private Form myOwner;
        private bool isWaitDevice;
        private bool isReadChannels;
        private bool isReadKeys;
        private bool isExport;

        public FrmProcess(bool waitDevice)
        {
            InitializeComponent();
            isWaitDevice = waitDevice;
        }

        public FrmProcess(Form owner)
        {
            InitializeComponent();
            myOwner = owner;
            isExport = true;
        }

        public FrmProcess(Form owner, bool readChannels, bool readKeys)
        {
            InitializeComponent();
            myOwner = owner;
            isReadChannels = readChannels;
            isReadKeys = readKeys;
        }

        private void FrmProcess_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            try
            {
                if (isExport) ExportGrids(myOwner, CsConst.mstcurCardID, CsConst.mstrInputString);
                else if (myOwner != null) ReloadOwnerLists();
                else if (isWaitDevice) WaitForDevice();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            this.Close();
        }

        private void WaitForDevice()
        {
            DateTime until = DateTime.Now.AddSeconds(WaitSeconds);
            while (DateTime.Now < until)
            {
                double left = (until - DateTime.Now).TotalMilliseconds;
                pbProcess.Value = Math.Max(0, Math.Min(100, 100 - (int)(left / (WaitSeconds * 10))));
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            pbProcess.Value = 100;
        }

        private void ReloadOwnerLists()
        {
            if (isReadChannels) ReadRemarks(new string[] { "dgvLighting", "dgvRelay", "dgvDMX", "dgvCurtain" }, false);
            if (isReadKeys) ReadRemarks(new string[] { "dgvButton" }, true);
            List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();
            if (isReadChannels)
            {
                for (byte tag = 1; tag <= 3; tag++) calls.Add(new KeyValuePair<string, object[]>("getLightingList", new object[] { tag }));
                calls.Add(new KeyValuePair<string, object[]>("getCurtainDevice", new object[0]));
                calls.Add(new KeyValuePair<string, object[]>("getMusicDevice", new object[0]));
            }
            if (isReadKeys) calls.Add(new KeyValuePair<string, object[]>("getButtonDevice", new object[0]));
            for (int i = 0; i < calls.Count; i++)
            {
                MethodInfo m = myOwner.GetType().GetMethod(calls[i].Key, BindingFlags.Instance | BindingFlags.Public);
                if (m != null && m.GetParameters().Length == calls[i].Value.Length) m.Invoke(myOwner, calls[i].Value);
                pbProcess.Value = (i + 1) * 100 / calls.Count;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Reads from the bus the remark of each row of the owner's grids strGrids (column 7 the
        /// device's index, column 3 its remark): the n-th row of a device is its channel or key n.
        /// Rows that take no remark (the invalid mark) are skipped, and so are the other rows of a
        /// device that did not answer.
        /// </summary>
        private void ReadRemarks(string[] strGrids, bool isKey)
        {
            foreach (string strGrid in strGrids)
            {
                FieldInfo field = myOwner.GetType().GetField(strGrid, BindingFlags.Instance | BindingFlags.NonPublic);
                DataGridView dgv = field == null ? null : field.GetValue(myOwner) as DataGridView;
                if (dgv == null || dgv.ColumnCount < 8) continue;
                Dictionary<int, int> rowsOfDevice = new Dictionary<int, int>();
                List<int> silent = new List<int>();
                for (int r = 0; r < dgv.RowCount; r++)
                {
                    int intDIndex, n;
                    if (!int.TryParse(Convert.ToString(dgv[7, r].Value), out intDIndex)) continue;
                    rowsOfDevice.TryGetValue(intDIndex, out n);
                    rowsOfDevice[intDIndex] = ++n;
                    if (Convert.ToString(dgv[3, r].Value) == CsConst.mstrInvalid || silent.Contains(intDIndex)) continue;
                    if (!RENVETOSysPF.ReadEasyDesignRemark(intDIndex, n, isKey)) silent.Add(intDIndex);
                    pbProcess.Value = (r + 1) * 100 / dgv.RowCount;
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Writes every grid of the form to the workbook strFile in strFolder with ExcelHelp, one
        /// sheet per grid. Runs of equal values in a grid's first column become merged cells (the
        /// ranges go into CsConst.bytAryTmp, which ExcelHelp reads) when the caller prepared that list.
        /// </summary>
        public static bool ExportGrids(Form owner, string strFolder, string strFile)
        {
            List<DataTable> tables = new List<DataTable>();
            foreach (DataGridView dgv in Grids(owner))
            {
                DataTable dt = ExcelHelp.GetDgvToTable(dgv);
                dt.TableName = dgv.Name;
                tables.Add(dt);
                if (CsConst.bytAryTmp == null) continue;
                List<int[]> ranges = new List<int[]>();
                int first = 0;
                for (int r = 1; r <= dgv.RowCount; r++)
                {
                    bool same = r < dgv.RowCount && dgv.ColumnCount > 0
                        && Convert.ToString(dgv[0, r].Value) != "" && Convert.ToString(dgv[0, r].Value) == Convert.ToString(dgv[0, first].Value);
                    if (same) continue;
                    // Sheet row 0 is the header, so grid row r is sheet row r + 1.
                    if (r - 1 > first) ranges.Add(new int[] { first + 1, r, 0, 0 });
                    first = r;
                }
                CsConst.bytAryTmp.Add(ranges);
            }
            return ExcelHelp.StreamExport(tables.ToArray(), strFile, strFolder, CsConst.bytAryTmp != null);
        }

        private static IEnumerable<DataGridView> Grids(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DataGridView) yield return (DataGridView)c;
                foreach (DataGridView inner in Grids(c)) yield return inner;
            }
        }
    }
}
