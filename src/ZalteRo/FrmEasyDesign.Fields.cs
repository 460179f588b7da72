using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEasyDesign : Form
    {
        /// <summary>Command templates shown beside the channel lists; its target grid takes the targets made from the channels.</summary>
        private frmCmdTemplates TargetTemplates;
        /// <summary>Floating level editors over column 8 of the lighting/relay and DMX grids.</summary>
        private SingleChn txtLight = new SingleChn();
        private SingleChn DMXtxtLight = new SingleChn();
        /// <summary>Column that repeats the channel number (last column of the channel grids).</summary>
        private int intChannelIndex = 11;
        /// <summary>The saved search results, in the order of tsbList's items.</summary>
        private List<DataGridView> SearchListTmp = new List<DataGridView>();
        /// <summary>Pages whose key information was read once (one flag per device tab).</summary>
        private bool[] MyRead2UpFlags = new bool[20];
        private bool isDimming;
        private bool isReadRemark;
        /// <summary>The "only the first target is kept" / "overwrite" hints are shown once per form.</summary>
        private bool isRemaid1;
        private bool isRemaid2;
        private DialogResult dl = DialogResult.OK;

        public FrmEasyDesign()
        {
            InitializeComponent();
            TargetTemplates = new frmCmdTemplates();
            TargetTemplates.TopLevel = false;
            TargetTemplates.FormBorderStyle = FormBorderStyle.None;
            TargetTemplates.Dock = DockStyle.Fill;
            tab1.Controls.Add(TargetTemplates);
            TargetTemplates.Show();
            txtLight.Visible = false;
            DMXtxtLight.Visible = false;
            dgvLighting.Controls.Add(txtLight);
            dgvDMX.Controls.Add(DMXtxtLight);
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            getLightingList((byte)DeviceFunctionType.Lighting);
            getCurtainDevice();
            getButtonDevice();
        }

        /// <summary>Drops the entries of the online list that cannot be shown (no entry or no name) and orders it by address.</summary>
        private void getOnlineDeviceTmp()
        {
            if (CsConst.myOnlines == null) CsConst.myOnlines = new List<DevOnLine>();
            CsConst.myOnlines.RemoveAll(P => P == null || P.DevName == null);
            CsConst.myOnlines.Sort((a, b) => (a.bytSub * 256 + a.bytDev).CompareTo(b.bytSub * 256 + b.bytDev));
        }

        /// <summary>A drag from the template target grid carries its selected rows to a key of the button grid.</summary>
        private void dgvTarget_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null || e.Button != MouseButtons.Left || dgv.SelectedRows.Count == 0) return;
            dgv.DoDragDrop(dgv, DragDropEffects.Copy);
        }
    }
}
