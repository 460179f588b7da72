using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public class frmSolbeVio : Form
    {
       //设定变量
       private System.Windows.Forms.GroupBox grpSolbeVio;
       private System.Windows.Forms.DataGridView dgvCMD;
       private System.Windows.Forms.Button btnOK;

        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtSub;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtChn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvtxtRemark;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvchkDisplay;
        private System.Windows.Forms.DataGridViewComboBoxColumn clIconType;
        private System.Windows.Forms.DataGridViewComboBoxColumn clDecription;

        private bool bIsReading = false;    // 判断当前工作，是否为读入资料。


        /// <summary>
        /// Required designer variable. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmSolbeVio()
        {
            InitializeComponent();
        }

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpSolbeVio = new System.Windows.Forms.GroupBox();
            this.dgvCMD = new System.Windows.Forms.DataGridView();
            this.dgvtxtIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtSub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtChn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvtxtRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvchkDisplay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clIconType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clDecription = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpSolbeVio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCMD)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSolbeVio
            // 
            this.grpSolbeVio.Controls.Add(this.dgvCMD);
            this.grpSolbeVio.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpSolbeVio.Location = new System.Drawing.Point(0, 0);
            this.grpSolbeVio.Name = "grpSolbeVio";
            this.grpSolbeVio.Size = new System.Drawing.Size(897, 577);
            this.grpSolbeVio.TabIndex = 0;
            this.grpSolbeVio.TabStop = false;
            this.grpSolbeVio.Text = "SolbeVio devices list";
            // 
            // dgvCMD
            // 
            this.dgvCMD.AllowUserToAddRows = false;
            this.dgvCMD.AllowUserToDeleteRows = false;
            this.dgvCMD.AllowUserToResizeRows = false;
            this.dgvCMD.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCMD.BackgroundColor = System.Drawing.Color.White;
            this.dgvCMD.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCMD.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCMD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCMD.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvtxtIndex,
            this.dgvtxtSub,
            this.dgvtxtDev,
            this.dgvtxtChn,
            this.dgvtxtRemark,
            this.dgvchkDisplay,
            this.clIconType,
            this.clDecription});
            this.dgvCMD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCMD.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCMD.EnableHeadersVisualStyles = false;
            this.dgvCMD.Location = new System.Drawing.Point(3, 18);
            this.dgvCMD.Name = "dgvCMD";
            this.dgvCMD.RowHeadersWidth = 10;
            this.dgvCMD.RowTemplate.Height = 27;
            this.dgvCMD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCMD.Size = new System.Drawing.Size(891, 556);
            this.dgvCMD.TabIndex = 1;
            this.dgvCMD.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCMD_CellValueChanged);
            this.dgvCMD.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvCMD_CurrentCellDirtyStateChanged);
            // 
            // dgvtxtIndex
            // 
            this.dgvtxtIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgvtxtIndex.FillWeight = 208.4795F;
            this.dgvtxtIndex.HeaderText = "Index";
            this.dgvtxtIndex.MaxInputLength = 20;
            this.dgvtxtIndex.Name = "dgvtxtIndex";
            this.dgvtxtIndex.ReadOnly = true;
            this.dgvtxtIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvtxtIndex.Width = 48;
            // 
            // dgvtxtSub
            // 
            this.dgvtxtSub.FillWeight = 97.55579F;
            this.dgvtxtSub.HeaderText = "Subnet ID";
            this.dgvtxtSub.MaxInputLength = 3;
            this.dgvtxtSub.Name = "dgvtxtSub";
            this.dgvtxtSub.ReadOnly = true;
            this.dgvtxtSub.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtDev
            // 
            this.dgvtxtDev.FillWeight = 97.55579F;
            this.dgvtxtDev.HeaderText = "Device ID";
            this.dgvtxtDev.MaxInputLength = 3;
            this.dgvtxtDev.Name = "dgvtxtDev";
            this.dgvtxtDev.ReadOnly = true;
            this.dgvtxtDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtChn
            // 
            this.dgvtxtChn.FillWeight = 97.55579F;
            this.dgvtxtChn.HeaderText = "Chn.";
            this.dgvtxtChn.MaxInputLength = 3;
            this.dgvtxtChn.Name = "dgvtxtChn";
            this.dgvtxtChn.ReadOnly = true;
            this.dgvtxtChn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvtxtRemark
            // 
            this.dgvtxtRemark.FillWeight = 85.64392F;
            this.dgvtxtRemark.HeaderText = "Remark";
            this.dgvtxtRemark.Name = "dgvtxtRemark";
            this.dgvtxtRemark.ReadOnly = true;
            this.dgvtxtRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvchkDisplay
            // 
            this.dgvchkDisplay.FillWeight = 97.55579F;
            this.dgvchkDisplay.HeaderText = "Selected";
            this.dgvchkDisplay.Name = "dgvchkDisplay";
            this.dgvchkDisplay.ReadOnly = true;
            // 
            // clIconType
            // 
            this.clIconType.FillWeight = 85.64392F;
            this.clIconType.HeaderText = "Icon type";
            this.clIconType.Name = "clIconType";
            this.clIconType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clDecription
            // 
            this.clDecription.FillWeight = 85.64392F;
            this.clDecription.HeaderText = "SolbeVio";
            this.clDecription.Items.AddRange(new object[] {
            "1  F1-D1",
            "2  F1-D2",
            "3  F1-R1",
            "4  F1-R2",
            "5  F1-RGB1",
            "6  F1-XDLB02",
            "6  F1-XDLB02",
            "8  F1-HDWB01",
            "9  F1-HDWB02",
            "10  F1-HDWB04",
            "10  F1-HDWB04",
            "10  F1-HDWB04",
            "13  F1-HDMK01",
            "13  F1-HDMK01",
            "13  F1-HDMK01",
            "16  F1-D30",
            "17  F1-D3-1",
            "18  F1-D3-2",
            "19  F1-R3",
            "20  F1-R8",
            "21  F1-HDWB03",
            "21  F1-HDWB03",
            "21  F1-HDWB03",
            "24  F1-D4",
            "25  F1-ZT01",
            "26  F1-YJDY01",
            "26  F1-YJDY01",
            "28  F1-HDTCQ01",
            "28  F1-HDTCQ01",
            "30  F1-XDLB01",
            "31  F1-HWDS01",
            "31  F1-HWDS01",
            "33  F1-HDLS01",
            "34  F1-HDRG01",
            "35  F1-HDYG01",
            "36  F1-RQFM01",
            "36  F1-RQFM01",
            "38  F1-SFM01",
            "39  F1-D6",
            "40  F1-D22",
            "41  F1-R4",
            "42  F1-R5",
            "42  F1-R5",
            "42  F1-R5",
            "42  F1-R5",
            "46  F1-YJDY02",
            "48  F1-XDLB03",
            "49  F1-HDYG02",
            "50  F1-HDLS02",
            "50  F1-HDLS02",
            "50  F1-HDLS02",
            "50  F1-HDLS02",
            "54  F1-D5",
            "55  F1-D8",
            "56  F1-D9",
            "57  F1-R6",
            "58  F1-XDLB04",
            "59  F1-D7",
            "60  F1-HDWB05",
            "62  F2-D13",
            "63  F2-D14",
            "64  F2-R6",
            "64  F2-R6",
            "68  F1-TPL01",
            "69  F1-R7",
            "70  F1-D10",
            "71  F1-HDWB06",
            "72  F1-D14",
            "73  F1-D16",
            "74  F1-D13",
            "75  F1-D12",
            "76  F1-D15",
            "77  F1-D17",
            "78  F1-D20",
            "79  F1-D11",
            "80  F1-D19",
            "81  F1-D21",
            "82  F1-RGB2",
            "83  F1-R11",
            "84  F1-R13",
            "85  F1-R10",
            "86  F1-RBG3",
            "87  F1-R12",
            "88  F1-R9",
            "88  F1-R9",
            "90  F1-CL01",
            "91  F1-CL02",
            "92  F1-CL03",
            "93  F1-CL04",
            "94  F1-DSGM01",
            "95  F1-DS01",
            "96  F1-JDH01",
            "97  F1-XDLB05",
            "97  F1-XDLB05",
            "100  F1-HWDS02",
            "100  F1-HWDS02",
            "100  F1-HWDS02",
            "103  F1-HDWB07",
            "104  F1-D31",
            "105  F1-S8",
            "106  F1-XYD1",
            "107  F1-XYD2",
            "108  F1-XYD3",
            "110  F1-DN01",
            "110  F1-DN01",
            "112  F2-R10",
            "113  F2-R8",
            "114  F2-R9",
            "115  F2-D18",
            "116  F2-D17",
            "117  F2-R12",
            "118  F2-D19",
            "119  F2-D23",
            "120  F2-RGB3",
            "121  F2-S7",
            "122  F2-S8",
            "123  F2-CL01",
            "124  F2-CL02",
            "125  F2-CL05",
            "126  F2-DS01",
            "127  F2-JDH01",
            "128  F2-XDLB05",
            "128  F2-XDLB05",
            "130  F2-HDQY03",
            "131  F2-HDQY04",
            "131  F2-HDQY04",
            "131  F2-HDQY04",
            "131  F2-HDQY04",
            "136  F2-D15",
            "137  F2-D16",
            "138  F2-HDWB07",
            "138  F2-HDWB07",
            "141  F2-D20",
            "142  F2-R11",
            "143  F2-D21-1",
            "144  F2-D21-2",
            "145  F2-D22",
            "146  F2-S4",
            "147  F2-XDLB06",
            "148  F2-HDPFS04",
            "149  F2-S3",
            "150  F2-HDWB06",
            "150  F2-HDWB06",
            "150  F2-HDWB06",
            "153  F2-D8",
            "154  F2-R5",
            "155  F2-RGB2",
            "156  F2-D7",
            "157  F2-D9",
            "158  F2-TYY01",
            "159  F2-BSBL01",
            "159  F2-BSBL01",
            "161  F2-XDLB03",
            "161  F2-XDLB03",
            "161  F2-XDLB03",
            "164  F2-R2",
            "165  F2-RGB1",
            "166  F2-R1",
            "167  F2-D1",
            "168  F2-D2",
            "169  F2-D3",
            "170  F2-R3",
            "171  F2-S5",
            "172  F2-S6",
            "172  F2-S6",
            "174  F2-CL03",
            "175  F2-CL04",
            "176  F2-TCQ01",
            "177  F2-DS02",
            "178  F2-JDH02",
            "179  F2-XDLB01",
            "179  F2-XDLB01",
            "179  F2-XDLB01",
            "179  F2-XDLB01",
            "183  F2-HDQY01",
            "184  F2-HDQY02",
            "185  F2-HDWB02",
            "185  F2-HDWB02",
            "188  F2-D4",
            "189  F2-D5-2",
            "190  F2-D5-1",
            "191  F2-R4",
            "192  F2-D6",
            "193  F2-S2",
            "194  F2-S1",
            "195  F2-HDPFS03",
            "196  F2-XDLB02",
            "196  F2-XDLB02",
            "198  F2-HDWB01",
            "198  F2-HDWB01",
            "200  F2-D10",
            "201  F2-D12",
            "202  F2-D11",
            "203  F2-R13",
            "204  F2-HDWB04",
            "205  F2-HDLS01",
            "205  F2-HDLS01",
            "207  F2-XDLB04",
            "208  F2-R7",
            "209  F2-D24",
            "210  F2-HDWB03",
            "211  F2-HDWB05",
            "212  F2-DN01",
            "212  F2-DN01",
            "212  F2-DN01",
            "215  F3-D9",
            "216  F3-D10",
            "217  F3-D11",
            "218  F3-D7",
            "219  F3-R5",
            "220  F3-R4",
            "221  F3-R3",
            "222  F3-RGB2",
            "223  F3-D8",
            "224  F3-TD01",
            "225  F3-DS01",
            "226  F3-JDH01",
            "226  F3-JDH01",
            "228  F3-BSBL01",
            "229  F3-CL02",
            "230  F3-CL05",
            "231  F3-CL03",
            "232  F3-CL06",
            "232  F3-CL06",
            "235  F3-XDLB03",
            "235  F3-XDLB03",
            "235  F3-XDLB03",
            "235  F3-XDLB03",
            "239  F3-HDQY01",
            "240  F3-HDQY02",
            "240  F3-HDQY02",
            "243  F3-D5",
            "244  F3-D6",
            "245  F3-CL01",
            "245  F3-CL01",
            "247  F3-XDLB01",
            "247  F3-XDLB01",
            "247  F3-XDLB01",
            "250  F3-HDWB02",
            "251  F3-D1",
            "252  F3-D2",
            "253  F3-D3-2",
            "254  F3-D3-1",
            "255  F3-D4",
            "256  F3-R1",
            "257  F3-R2",
            "258  F3-RGB1",
            "259  F3-DS02",
            "261  F3-HDPFS04",
            "262  F3-S1",
            "263  F3-P1",
            "264  F3-YG01",
            "265  F3-XDLB02",
            "266  F3-HDWB01",
            "266  F3-HDWB01",
            "266  F3-HDWB01",
            "266  F3-HDWB01",
            "271  F3-JDH02",
            "275  F3-D12-1",
            "276  F3-D12-2",
            "277  F3-HDWB04",
            "277  F3-HDWB04",
            "279  F3-LTD01",
            "280  F3-LED01",
            "281  F3-FYCGQ1",
            "282  F3-DN01",
            "282  F3-DN01",
            "284  B1-D10",
            "285  B1-D7",
            "286  B1-D9",
            "287  B1-R5",
            "288  B1-R6",
            "289  B1-RGB1",
            "289  B1-RGB1",
            "291  B1-YG01",
            "292  B1-TYY01",
            "293  B1-XDLB03",
            "293  B1-XDLB03",
            "293  B1-XDLB03",
            "297  B1-D6",
            "298  B1-R2",
            "299  B1-D13",
            "300  B1-D14",
            "301  B1-D15",
            "302  B1-D16",
            "303  B1-D17",
            "304  B1-D18",
            "305  B1-D19",
            "306  B1-D20",
            "307  B1-D21",
            "308  B1-D22",
            "309  B1-R7",
            "310  B1-R8",
            "311  B1-RGB2",
            "311  B1-RGB2",
            "313  B1-XDLB05",
            "313  B1-XDLB05",
            "313  B1-XDLB05",
            "317  B1-TYY02",
            "318  B1-CL01",
            "318  B1-CL01",
            "320  B1-DSGM01",
            "321  B1-D5",
            "322  B1-R9",
            "322  B1-R9",
            "322  B1-R9",
            "325  B1-LYKZ01",
            "325  B1-LYKZ01",
            "327  B1-HDLS01",
            "328  B1-D3-1",
            "329  B1-D3-2",
            "330  B1-PFS01",
            "331  B1-R1",
            "331  B1-R1",
            "333  B1-HDWB01",
            "333  B1-HDWB01",
            "335  B1-D4",
            "336  B1-D12",
            "337  B1-R3",
            "338  B1-D8",
            "339  B1-XDLB02",
            "340  B1-HDWB02",
            "341  B1-HDWB03",
            "342  B1-HDLS02",
            "343  B1-D1",
            "343  B1-D1",
            "345  B1-XDLB01",
            "345  B1-XDLB01",
            "345  B1-XDLB01",
            "345  B1-XDLB01",
            "350  B1-D2",
            "351  B1-D11",
            "352  B1-R4",
            "353  B1-HDWB04",
            "354  B1-DN01",
            "354  B1-DN01",
            "356  B2-D6",
            "357  B2-D7",
            "358  B2-D8",
            "359  B2-D9",
            "360  B2-D10",
            "361  B2-D11",
            "362  B2-D12",
            "363  B2-R4",
            "364  B2-RGB2",
            "365  B2-DS01",
            "366  B2-DS02",
            "367  B2-DS03",
            "367  B2-DS03",
            "367  B2-DS03",
            "367  B2-DS03",
            "374  B2-XDLB03",
            "376  B2-D14",
            "377  B2-D15",
            "378  B2-D16",
            "379  B2-R5",
            "380  B2-RGB1",
            "380  B2-RGB1",
            "382  B2-HDWB04",
            "382  B2-HDWB04",
            "382  B2-HDWB04",
            "385  B2-XDLB02",
            "386  B2-HDMK02",
            "387  B2-D18",
            "388  B2-D19",
            "389  B2-R6",
            "390  B2-R7",
            "391  B2-R8",
            "392  B2-R9",
            "393  B2-R10",
            "394  B2-HDWB03",
            "395  B2-HDKZ01",
            "395  B2-HDKZ01",
            "397  B2-HDWB02",
            "398  B2-HDWB01",
            "399  B2-HDWB05-1",
            "401  B2-XDLB01",
            "402  B2-D13-1",
            "403  B2-D13-2",
            "404  B2-HDWB05",
            "405  B2-R3",
            "406  B2-D20",
            "407  B2-HDLS02",
            "407  B2-HDLS02",
            "407  B2-HDLS02",
            "411  B2-D5",
            "412  B2-D4",
            "413  B2-D1",
            "414  B2-D3",
            "415  B2-D2",
            "416  B2-R1",
            "416  B2-R1",
            "419  B2-D17",
            "420  B2-HDLS01",
            "421  B2-DN01",
            "421  B2-DN01",
            "424  F1-HDMB01-1",
            "425  F1-HDMB01-2",
            "428  F1-HDMB02-1",
            "429  F1-HDMB02-2",
            "430  F1-HDMB02-3",
            "431  F1-HDMB02-4",
            "432  F1-HDMB03-1",
            "433  F1-HDMB03-2",
            "434  F1-HDMB03-3",
            "435  F1-HDMB03-4",
            "436  F2-HDMB05-1",
            "437  F2-HDMB05-2",
            "438  F2-HDMB05-3",
            "439  F2-HDMB05-4",
            "440  F2-HDMB06-1",
            "441  F2-HDMB06-2",
            "442  F2-HDMB06-3",
            "443  F2-HDMB06-4",
            "444  F2-HDMB07-1",
            "448  F2-HDMB08-1",
            "449  F2-HDMB08-2",
            "450  F2-HDMB08-3",
            "451  F2-HDMB08-4",
            "452  F2-HDMB04-1",
            "453  F2-HDMB04-2",
            "454  F2-HDMB04-3",
            "455  F2-HDMB04-4",
            "456  F2-HDMB02-1",
            "457  F2-HDMB02-2",
            "458  F2-HDMB02-3",
            "459  F2-HDMB02-4",
            "460  F2-HDMB03-1",
            "461  F2-HDMB03-2",
            "462  F2-HDMB03-3",
            "463  F2-HDMB03-4",
            "464  F2-HDMB01-1",
            "465  F2-HDMB01-2",
            "466  F2-HDMB01-3",
            "467  F2-HDMB01-4",
            "468  F3-HDMB03-1",
            "469  F3-HDMB03-2",
            "470  F3-HDMB03-3",
            "471  F3-HDMB03-4",
            "472  F3-HDMB01-1",
            "473  F3-HDMB01-2",
            "474  F3-HDMB01-3",
            "475  F3-HDMB01-4",
            "476  B1-HDMB03-1",
            "480  B1-HDMB02-1",
            "484  B1-HDMB04-1",
            "485  B1-HDMB04-2",
            "486  B1-HDMB04-3",
            "487  B1-HDMB04-4",
            "488  B2-HDMB01-1",
            "489  B2-HDMB01-2",
            "490  B2-HDMB01-3",
            "491  B2-HDMB01-4",
            "492  B2-HDMB02-1",
            "493  B2-HDMB02-2",
            "494  B2-HDMB02-3",
            "495  B2-HDMB02-4",
            "496  B2-HDMB03-1",
            "497  B2-HDMB03-2",
            "498  B2-HDMB03-3",
            "499  B2-HDMB03-4",
            "500  B1-HDMB01-1",
            "504  F1-HDMB03-5",
            "505  F1-HDMB03-6",
            "506  B1-HDMB04-5",
            "507  B1-HDMB04-6",
            "508  B2-HDMB04-1"});
            this.clDecription.Name = "clDecription";
            this.clDecription.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clDecription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(581, 580);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(118, 35);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSolbeVio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(897, 618);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpSolbeVio);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmSolbeVio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SolbeVio Devices List";
            this.Load += new System.EventHandler(this.frmSolbeVio_Load);
            this.Shown += new System.EventHandler(this.frmSolbeVio_Shown);
            this.grpSolbeVio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCMD)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 初始化窗体打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSolbeVio_Load(System.Object sender, System.EventArgs e)
        {
            clIconType.Items.AddRange(SolbeVio.SolbeVioDeviceTypeString);
        }

        /// <summary>
        /// Display the tmp list into datagridview
        /// </summary>
        private void DisplayDevicesListToDataGrid()
        {
            if (CsConst.oTmpXiaoBaiDeviceList == null) return;

            bIsReading = true;
            try
            {
                bool bIsFishtank = false;
                int iIndex = 1;

                foreach (RenvetoDevice cs in CsConst.oTmpXiaoBaiDeviceList)
                {
                    byte subn, devn, chn;
                    string remark;
                    bool bShow;
                    subn = cs.subnetID;
                    devn = cs.deviceID;
                    chn = 1;
                    remark = "";
                    bShow = false;

                    if (cs is RenvetoSimpleLights)
                    {
                        foreach (DimmerChannel ob in ((RenvetoSimpleLights)cs).sumLightChns)
                        {
                            chn = (byte)ob.id;
                            remark = ob.remark;
                            bShow = false;

                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                bShow = true;
                            }
                            if (ob.strSolbevioInfo == null) ob.strSolbevioInfo = "";
                            object[] o = { iIndex, subn, devn, chn, remark, bShow, clIconType.Items[ob.bytIconType], ob.strSolbevioInfo };
                            dgvCMD.Rows.Add(o);
                            iIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleRGBLightDevice)
                    {
                        foreach (BasicRenvetoRGBLight BHRGBL in ((RenvetoSimpleRGBLightDevice)cs).sumRGBLightDevice)
                        {
                            chn = (byte)BHRGBL.id;
                            remark = BHRGBL.myRGBLightDevice.Name;
                            bShow = false;
                            if (BHRGBL.curStatus != null && BHRGBL.curStatus.Length >= 2 && BHRGBL.curStatus[1] == 0xf8)
                            {
                                bShow = true;
                            }
                            if (BHRGBL.strSolbevioInfo == null) BHRGBL.strSolbevioInfo = "";
                            object[] ob = { iIndex, BHRGBL.myRGBLightDevice.SubnetID.ToString(), BHRGBL.myRGBLightDevice.DeviceID.ToString(), BHRGBL.myRGBLightDevice.LoopID.ToString(), remark, bShow, clIconType.Items[BHRGBL.bytIconType], BHRGBL.strSolbevioInfo };
                            dgvCMD.Rows.Add(ob);
                            iIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleUniversalDevice)
                    {
                        foreach (BasicRenvetoSimpleUniversal BHSU in ((RenvetoSimpleUniversalDevice)cs).sumUniversalDevice)
                        {
                            subn = BHSU.myUniversalDevice.SubnetID;
                            devn = BHSU.myUniversalDevice.DeviceID;
                            remark = BHSU.myUniversalDevice.Name;
                            bShow = false;

                            if (BHSU.curStatus != null && BHSU.curStatus.Length >= 2 && BHSU.curStatus[1] == 0xf8)
                            {
                                chn = (byte)BHSU.id;
                                bShow = true;
                            }
                            if (BHSU.strSolbevioInfo == null) BHSU.strSolbevioInfo = "";
                            object[] o = { iIndex, subn, devn, chn, remark, bShow, clIconType.Items[BHSU.bytIconType], BHSU.strSolbevioInfo };
                            dgvCMD.Rows.Add(o);
                            iIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleCurtains)
                    {
                        int iForCurIndex = 1;//记录窗帘对应的是第几个设备


                        foreach (BasicCurtain ob in ((RenvetoSimpleCurtains)cs).sumCurtainChns)
                        {
                            chn = (byte)ob.id;
                            remark = ob.remark;
                            bShow = false;
                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                bShow = true;
                            }
                            iForCurIndex++;
                            if (ob.strSolbevioInfo == null) ob.strSolbevioInfo = "";
                            object[] o = { iIndex, subn, devn, chn, remark, bShow, clIconType.Items[ob.bytIconType], ob.strSolbevioInfo };
                            dgvCMD.Rows.Add(o);
                            iIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleHVAC)
                    {
                        foreach (ACChannel ob in ((RenvetoSimpleHVAC)cs).sumACChnnels)
                        {
                            chn = (byte)ob.id;
                            remark = ob.remark;
                            bShow = false;
                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                if (!bIsFishtank)
                                    bIsFishtank = true;

                                bShow = true;
                            }
                            if (ob.strSolbevioInfo == null) ob.strSolbevioInfo = "";
                            object[] o = { iIndex, subn, devn, chn, remark, bShow, clIconType.Items[ob.bytIconType], ob.strSolbevioInfo };
                            dgvCMD.Rows.Add(o);
                            iIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleIR)
                    {
                        foreach (BasicRenvetoSimpleIR ob in ((RenvetoSimpleIR)cs).sumIRs)
                        {
                            chn = (byte)ob.id;
                            remark = ob.remark;
                            bShow = false;
                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                bShow = true;
                            }
                            if (ob.strSolbevioInfo == null) ob.strSolbevioInfo = "";
                            object[] o = { iIndex, subn, devn, chn, remark, bShow, clIconType.Items[ob.bytIconType], ob.strSolbevioInfo };
                            dgvCMD.Rows.Add(o);
                            iIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleMusicModel)
                    {
                        foreach (BasicRenvetoSimpleMusicModel ob in ((RenvetoSimpleMusicModel)cs).sumMusicModels)
                        {
                            chn = (byte)ob.id;
                            remark = ob.remark;
                            bShow = false;
                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                bShow = true;
                            }
                            if (ob.strSolbevioInfo == null) ob.strSolbevioInfo = "";
                            object[] o = { iIndex, subn, devn, chn, remark, bShow, clIconType.Items[ob.bytIconType], ob.strSolbevioInfo };
                            dgvCMD.Rows.Add(o);
                            iIndex++;
                        }
                    }
                }

            }
            catch
            { }
            bIsReading = false;
        }

        private void frmSolbeVio_Shown(System.Object sender, System.EventArgs e)
        {
            DisplayDevicesListToDataGrid();
        }


      
        /// <summary>
        /// 当cell值改变时。//這三種 -----  是一種機制，它們共組成Cell原始值被編輯的過程中，觸發和發生事件的順序:
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCMD_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (bIsReading) return;//当读入整个列表时，则不启动这段

                if ((e.RowIndex == -1) || (e.ColumnIndex == -1)) return; // 排除标题列表的操作

                if (dgvCMD[e.ColumnIndex, e.RowIndex].Value == null) dgvCMD[e.ColumnIndex, e.RowIndex].Value = "";

                if (dgvCMD.SelectedRows.Count == 0) return;

                // Check is null
                if (dgvCMD[e.ColumnIndex, e.RowIndex].Value == null) dgvCMD[e.ColumnIndex, e.RowIndex].Value = "";

                string thisValue = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();                          // 得到当前改变后的值。
                bIsReading = true;
                RENVETOSysPF.ModifyMultilinesIfNeeds(dgvCMD, thisValue, e.ColumnIndex);      // 修正 dgvCMD 内的 list 多行字符串				
                bIsReading = false;
            }
            catch
            { }
        }

        /// <summary>
        /// 当修改dgvCMD中check的Cell时，检查check是否打开。
        /// UserDeletingRow异步运作时，会遇到无法删除多项cell，导致Exception发生。
        /// 此发现，谨参考。this.dgvTaskList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        /// http://social.msdn.microsoft.com/Forums/en-US/winforms/thread/d578f4ee-a24b-413e-b439-d50dcd2f48b1/
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCMD_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvCMD.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// 当点击OK后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(System.Object sender, System.EventArgs e)// 退出后保存数据不应该在这里执行
        {
            try
            {
                SolbeVio.tmpSolbeVioList = RenvetoDeviceConvertorToSolbeVioFormat();

            }
            catch { }

        }

        /// <summary>
        /// 转换成渊旸协议格式列表
        /// </summary>
        /// <returns></returns>
        public deviceSolbeVioFormat RenvetoDeviceConvertorToSolbeVioFormat()
        {
            if (CsConst.oTmpXiaoBaiDeviceList == null || CsConst.oTmpXiaoBaiDeviceList.Count == 0) return null;

            try
            {
                int iDataGridViewRowIndex = 0; //记录了dataGridView1的行数
                deviceSolbeVioFormat oSolbeVio = new deviceSolbeVioFormat();
                oSolbeVio.devices = new List<RenvetoSolbeVio>();

                bool bIsFishtank = false;//厕所中涵盖的风暖浴霸和马桶垫，视为一个鱼缸

                foreach (RenvetoDevice cs in CsConst.oTmpXiaoBaiDeviceList)
                {
                    if (cs is RenvetoSimpleLights)
                    {
                        foreach (DimmerChannel ob in ((RenvetoSimpleLights)cs).sumLightChns)
                        {
                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                RenvetoSolbeVio SolbeVioLight = new RenvetoSolbeVio();
                                SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();        //灯具的类型，当前为通道 灯光                                               
                                if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换                      
                                string sThreeStr = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();// 发现添加出现多行问题
                                if (sThreeStr.Contains(" ") && sThreeStr.Contains("-"))//如果包含空格和横杠说明已经改过了，分开重给值
                                {
                                    string[] aid = sThreeStr.Split(' ').ToArray<string>();//分割原来输入的字符    //sArrary[0]感应器id,sArrary[1]-前 该灯具id,sArrary[2]-后该灯具
                                    SolbeVioLight.aid = Convert.ToInt16(aid[0]);            //感应器的ID
                                    SolbeVioLight.information = sThreeStr;                  //描述信息
                                }

                    
                                ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(SolbeVioLight.type)); //给内部列表的渊旸类型赋值

                        
                                ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                SolbeVioLight.name = ob.remark;
                                SolbeVioLight.method = "common";

                                SolbeVioLight.address = (cs.subnetID << 16) + (cs.deviceID << 8) + ob.id;
                                SolbeVioLight.properties = new List<RenvetoDeviceProperties>();

                                RenvetoDeviceProperties oSolbeVioLights = new RenvetoDeviceProperties();
                                oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.brightness.ToString();
                                if (cs.smallType == 1)
                                    oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.status.ToString();
                                else if (cs.smallType == 3)
                                    oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.rgb.ToString();

                                oSolbeVioLights.value = 0;
                                oSolbeVioLights.format = "int";
                                oSolbeVioLights.maxValue = 100;
                                oSolbeVioLights.minValue = 0;
                                oSolbeVioLights.minStep = 1;
                                oSolbeVioLights.unit = "%";

                                SolbeVioLight.properties.Add(oSolbeVioLights);
                                oSolbeVio.devices.Add(SolbeVioLight);
                            }
                            iDataGridViewRowIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleRGBLightDevice)
                    {
                        foreach (BasicRenvetoRGBLight ob in ((RenvetoSimpleRGBLightDevice)cs).sumRGBLightDevice)
                        {
                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                RenvetoSolbeVio SolbeVioLight = new RenvetoSolbeVio();

                                SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();        //灯具的类型，当前为通道 灯光
                              
                                if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换                      
                                string sThreeStr = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();//得到brightness，light type，value的三个混合值
                                if (sThreeStr.Contains(" ") && sThreeStr.Contains("-"))//如果包含空格和横杠说明已经改过了，分开重给值
                                {
                                    string[] aid = sThreeStr.Split(' ').ToArray<string>();//分割原来输入的字符// sArrary[0]感应器id,sArrary[1]-前 该灯具id,sArrary[2]-后该灯具
                                    SolbeVioLight.aid = Convert.ToInt16(aid[0]);            //感应器的ID
                                    SolbeVioLight.information = sThreeStr;                  //描述信息
                                }

                                ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(SolbeVioLight.type)); //给内部列表的渊旸类型赋值

                                ob.strSolbevioInfo = SolbeVioLight.information;           //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                SolbeVioLight.name = ob.myRGBLightDevice.Name;
                                SolbeVioLight.method = "common";

                                SolbeVioLight.address = (ob.myRGBLightDevice.SubnetID << 16) + (ob.myRGBLightDevice.DeviceID << 8) + ob.myRGBLightDevice.LoopID;
                                SolbeVioLight.properties = new List<RenvetoDeviceProperties>();

                                RenvetoDeviceProperties oSolbeVioLights = new RenvetoDeviceProperties();
                                oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.rgb.ToString();
                                oSolbeVioLights.value = 0;
                                oSolbeVioLights.format = "int";
                                oSolbeVioLights.maxValue = 100;
                                oSolbeVioLights.minValue = 0;
                                oSolbeVioLights.minStep = 1;
                                oSolbeVioLights.unit = "%";
                                SolbeVioLight.properties.Add(oSolbeVioLights);
                                oSolbeVio.devices.Add(SolbeVioLight);
                            }
                            iDataGridViewRowIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleUniversalDevice)
                    {
                        RenvetoSolbeVio SolbeVioLight = new RenvetoSolbeVio();
                        SolbeVioLight.type = SolbeVio.SolbeVioDeviceType.light.ToString();//先给个大类  灯光，在通用模块4在来进行分URL配
                        SolbeVioLight.name = cs.remark;
                        SolbeVioLight.method = SolbeVio.CommandType.special.ToString();
                        SolbeVioLight.address = (cs.subnetID << 16) + (cs.deviceID << 8);
                        SolbeVioLight.properties = new List<RenvetoDeviceProperties>();
                
                        string sThreeStr = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();//得到brightness，light type，value的三个混合值

                        if (sThreeStr.Contains(" ") && sThreeStr.Contains("-"))//如果包含空格和横杠说明已经改过了，分开重给值
                        {
                            string[] aid = sThreeStr.Split(' ').ToArray<string>();//分割原来输入的字符// sArrary[0]感应器id,sArrary[1]-前 该灯具id,sArrary[2]-后该灯具
                            SolbeVioLight.aid = Convert.ToInt16(aid[0]);            //感应器的ID
                            SolbeVioLight.information = sThreeStr;                  //描述信息  
                        }
                        oSolbeVio.devices.Add(SolbeVioLight);//灯光和窗帘暖通都添加一个母单位。

                        bool bIsYuanForThisLight = false;//是否给该渊旸灯分配的母单位的情况

                        foreach (BasicRenvetoSimpleUniversal ob in ((RenvetoSimpleUniversalDevice)cs).sumUniversalDevice)
                        {

                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                if (clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()) == (int)SolbeVio.SolbeVioDeviceType.light)
                                {
                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString())); //给内部列表的渊旸类型赋值
                                    if (!bIsYuanForThisLight)
                                    {
                                        SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();//先给个大类  灯光，在通用模块4在来进行分类

                                        if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                        SolbeVioLight.information = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();//描述信息
                                        ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                        RenvetoDevicePropertiesSpecial oSolbeVioLights = new RenvetoDevicePropertiesSpecial();//1对属性进行设置

                                        oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.brightness.ToString();
                                        oSolbeVioLights.value = 0;
                                        oSolbeVioLights.format = "int";
                                        oSolbeVioLights.maxValue = 100;
                                        oSolbeVioLights.minValue = 0;
                                        oSolbeVioLights.minStep = 1;
                                        oSolbeVioLights.control = new List<RenvetoDeviceControl>();//每条单独的控制

                                        bIsYuanForThisLight = true;

                                        SolbeVioLight.properties.Add(oSolbeVioLights);

                                    }
                                    //把信息内容加到后面去
                                    RenvetoDeviceControl oRenvetoDeviceControl = new RenvetoDeviceControl();

                                    oRenvetoDeviceControl.name = ob.myUniversalDevice.Name;
                                    oRenvetoDeviceControl.actions = new List<RenvetoSingleCommand>();

                                    RenvetoSingleCommand oSingleCommand = new RenvetoSingleCommand();
                                    oSingleCommand.address = (ob.myUniversalDevice.SubnetID << 16) + (ob.myUniversalDevice.DeviceID << 8) + ob.id;
                                    oSingleCommand.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();

                                    oSingleCommand.data = new List<byte>();
                                    oSingleCommand.data.Add(ob.myUniversalDevice.SendBytes[0]);
                                    byte buf = 0;
                                    if (ob.myUniversalDevice.ActionType == 1) buf = 0xff;
                                    oSingleCommand.data.Add(buf);

                                    oRenvetoDeviceControl.actions.Add(oSingleCommand);
                               
                                    ((RenvetoDevicePropertiesSpecial)SolbeVioLight.properties[0]).control.Add(oRenvetoDeviceControl);
                                }
                                else if (clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()) == (int)SolbeVio.SolbeVioDeviceType.curtain)
                                {
                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()));//给内部列表的渊旸类型赋值
                                    if (!bIsYuanForThisLight)
                                    {
                                        SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();//先给个大类  灯光，在通用模块4在来进行分类

                                        if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                        SolbeVioLight.information = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();
                                        ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                        RenvetoDevicePropertiesSpecial oSolbeVioLights = new RenvetoDevicePropertiesSpecial();

                                        oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.status.ToString();//给总属性赋值
                                        oSolbeVioLights.value = 0;
                                        oSolbeVioLights.format = "int";
                                        oSolbeVioLights.maxValue = 2;//open close stop，3
                                        oSolbeVioLights.minValue = 0;
                                        oSolbeVioLights.minStep = 1;
                                        oSolbeVioLights.control = new List<RenvetoDeviceControl>();

                                        bIsYuanForThisLight = true;

                                        SolbeVioLight.properties.Add(oSolbeVioLights);
                                    }
                                    //把信息内容加到后面去
                                    RenvetoDeviceControl oRenvetoDeviceControl = new RenvetoDeviceControl();

                                    oRenvetoDeviceControl.name = ob.myUniversalDevice.Name;
                                    oRenvetoDeviceControl.actions = new List<RenvetoSingleCommand>();

                                    RenvetoSingleCommand oSingleCommand = new RenvetoSingleCommand();
                                    oSingleCommand.address = (ob.myUniversalDevice.SubnetID << 16) + (ob.myUniversalDevice.DeviceID << 8) + ob.id;
                                    oSingleCommand.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();
                                    oSingleCommand.data = new List<byte>();
                                    oSingleCommand.data.Add(ob.myUniversalDevice.SendBytes[0]);
                                    byte buf = 0;
                                    if (ob.myUniversalDevice.ActionType == 1) buf = 0xff;
                                    oSingleCommand.data.Add(buf);

                                    oRenvetoDeviceControl.actions.Add(oSingleCommand);
                              
                                    ((RenvetoDevicePropertiesSpecial)SolbeVioLight.properties[0]).control.Add(oRenvetoDeviceControl);
                                }
                                else if (clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()) == (int)SolbeVio.SolbeVioDeviceType.waterheater)
                                {
                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()));//给内部列表的渊旸类型赋值
                                    if (!bIsYuanForThisLight)
                                    {
                                        SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();//先给个大类  灯光，在通用模块4在来进行分类

                                        if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                        SolbeVioLight.information = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();
                                        ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                        RenvetoDevicePropertiesSpecial oSolbeVioLights = new RenvetoDevicePropertiesSpecial();

                                        oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.status.ToString();
                                        oSolbeVioLights.value = 0;
                                        oSolbeVioLights.format = "int";
                                        oSolbeVioLights.maxValue = 4;//关闭，制热，制冷，制热+制冷，5
                                        oSolbeVioLights.minValue = 0;
                                        oSolbeVioLights.minStep = 1;
                                        oSolbeVioLights.control = new List<RenvetoDeviceControl>();

                                        bIsYuanForThisLight = true;

                                        SolbeVioLight.properties.Add(oSolbeVioLights);

                                    }
                                    //把信息内容加到后面去
                                    RenvetoDeviceControl oRenvetoDeviceControl = new RenvetoDeviceControl();

                                    oRenvetoDeviceControl.name = ob.myUniversalDevice.Name;
                                    oRenvetoDeviceControl.actions = new List<RenvetoSingleCommand>();

                                    RenvetoSingleCommand oSingleCommand = new RenvetoSingleCommand();
                                    oSingleCommand.address = (ob.myUniversalDevice.SubnetID << 16) + (ob.myUniversalDevice.DeviceID << 8) + ob.id;
                                    oSingleCommand.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();
                                    oSingleCommand.data = new List<byte>();
                                    oSingleCommand.data.Add(ob.myUniversalDevice.SendBytes[0]);
                                    byte buf = 0;
                                    if (ob.myUniversalDevice.ActionType == 1) buf = 0xff;
                                    oSingleCommand.data.Add(buf);

                                    oRenvetoDeviceControl.actions.Add(oSingleCommand);
                              
                                    ((RenvetoDevicePropertiesSpecial)SolbeVioLight.properties[0]).control.Add(oRenvetoDeviceControl);
                                }
                                else if (clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()) == (int)SolbeVio.SolbeVioDeviceType.fanheater)
                                {
                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()));//给内部列表的渊旸类型赋值
                                    if (!bIsYuanForThisLight)
                                    {
                                        SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();//先给个大类  灯光，在通用模块4在来进行分类

                                        if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                        SolbeVioLight.information = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();
                                        ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                        RenvetoDevicePropertiesSpecial oSolbeVioLights = new RenvetoDevicePropertiesSpecial();

                                        oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.status.ToString();
                                        oSolbeVioLights.value = 0;
                                        oSolbeVioLights.format = "int";
                                        oSolbeVioLights.maxValue = 255;//暖风的上下风，水循环，
                                        oSolbeVioLights.minValue = 0;
                                        oSolbeVioLights.minStep = 1;
                                        oSolbeVioLights.control = new List<RenvetoDeviceControl>();

                                        bIsYuanForThisLight = true;

                                        SolbeVioLight.properties.Add(oSolbeVioLights);

                                    }
                                    //把信息内容加到后面去
                                    RenvetoDeviceControl oRenvetoDeviceControl = new RenvetoDeviceControl();

                                    oRenvetoDeviceControl.name = ob.myUniversalDevice.Name;
                                    oRenvetoDeviceControl.actions = new List<RenvetoSingleCommand>();

                                    RenvetoSingleCommand oSingleCommand = new RenvetoSingleCommand();
                                    oSingleCommand.address = (ob.myUniversalDevice.SubnetID << 16) + (ob.myUniversalDevice.DeviceID << 8) + ob.id;
                                    oSingleCommand.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();
                                    oSingleCommand.data = new List<byte>();
                                    oSingleCommand.data.Add(ob.myUniversalDevice.SendBytes[0]);
                                    byte buf = 0;
                                    if (ob.myUniversalDevice.ActionType == 1) buf = 0xff;
                                    oSingleCommand.data.Add(buf);

                                    oRenvetoDeviceControl.actions.Add(oSingleCommand);
                                    ((RenvetoDevicePropertiesSpecial)SolbeVioLight.properties[0]).control.Add(oRenvetoDeviceControl);
                                }
                                else if (clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()) == (int)SolbeVio.SolbeVioDeviceType.hang)
                                {
                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()));//给内部列表的渊旸类型赋值
                                    if (!bIsYuanForThisLight)
                                    {
                                        SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();//先给个大类  灯光，在通用模块4在来进行分类

                                        if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                        SolbeVioLight.information = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();
                                        ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                        RenvetoDevicePropertiesSpecial oSolbeVioLights = new RenvetoDevicePropertiesSpecial();

                                        oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.status.ToString();
                                        oSolbeVioLights.value = 0;
                                        oSolbeVioLights.format = "int";
                                        oSolbeVioLights.maxValue = 255;
                                        oSolbeVioLights.minValue = 0;
                                        oSolbeVioLights.minStep = 1;
                                        oSolbeVioLights.control = new List<RenvetoDeviceControl>();

                                        bIsYuanForThisLight = true;

                                        SolbeVioLight.properties.Add(oSolbeVioLights);

                                    }
                                    //把信息内容加到后面去
                                    RenvetoDeviceControl oRenvetoDeviceControl = new RenvetoDeviceControl();

                                    oRenvetoDeviceControl.name = ob.myUniversalDevice.Name;
                                    oRenvetoDeviceControl.actions = new List<RenvetoSingleCommand>();

                                    RenvetoSingleCommand oSingleCommand = new RenvetoSingleCommand();
                                    oSingleCommand.address = (ob.myUniversalDevice.SubnetID << 16) + (ob.myUniversalDevice.DeviceID << 8) + ob.id;
                                    oSingleCommand.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();
                                    oSingleCommand.data = new List<byte>();
                                    oSingleCommand.data.Add(ob.myUniversalDevice.SendBytes[0]);
                                    byte buf = 0;
                                    if (ob.myUniversalDevice.ActionType == 1) buf = 0xff;
                                    oSingleCommand.data.Add(buf);

                                    oRenvetoDeviceControl.actions.Add(oSingleCommand);
                                    ((RenvetoDevicePropertiesSpecial)SolbeVioLight.properties[0]).control.Add(oRenvetoDeviceControl);
                                }
                                else if (clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()) == (int)SolbeVio.SolbeVioDeviceType.screenrollers)
                                {
                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()));//给内部列表的渊旸类型赋值
                                    if (!bIsYuanForThisLight)
                                    {
                                        SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();//先给个大类  灯光，在通用模块4在来进行分类

                                        if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                        SolbeVioLight.information = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();
                                        ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                        RenvetoDevicePropertiesSpecial oSolbeVioLights = new RenvetoDevicePropertiesSpecial();

                                        oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.status.ToString();
                                        oSolbeVioLights.value = 0;
                                        oSolbeVioLights.format = "int";
                                        oSolbeVioLights.maxValue = 255;
                                        oSolbeVioLights.minValue = 0;
                                        oSolbeVioLights.minStep = 1;
                                        oSolbeVioLights.control = new List<RenvetoDeviceControl>();

                                        bIsYuanForThisLight = true;

                                        SolbeVioLight.properties.Add(oSolbeVioLights);

                                    }
                                    //把信息内容加到后面去
                                    RenvetoDeviceControl oRenvetoDeviceControl = new RenvetoDeviceControl();

                                    oRenvetoDeviceControl.name = ob.myUniversalDevice.Name;
                                    oRenvetoDeviceControl.actions = new List<RenvetoSingleCommand>();

                                    RenvetoSingleCommand oSingleCommand = new RenvetoSingleCommand();
                                    oSingleCommand.address = (ob.myUniversalDevice.SubnetID << 16) + (ob.myUniversalDevice.DeviceID << 8) + ob.id;
                                    oSingleCommand.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();
                                    oSingleCommand.data = new List<byte>();
                                    oSingleCommand.data.Add(ob.myUniversalDevice.SendBytes[0]);
                                    byte buf = 0;
                                    if (ob.myUniversalDevice.ActionType == 1) buf = 0xff;
                                    oSingleCommand.data.Add(buf);

                                    oRenvetoDeviceControl.actions.Add(oSingleCommand);
                                    ((RenvetoDevicePropertiesSpecial)SolbeVioLight.properties[0]).control.Add(oRenvetoDeviceControl);
                                }
                                else if (clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()) == (int)SolbeVio.SolbeVioDeviceType.floorheating)
                                {
                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()));//给内部列表的渊旸类型赋值
                                    if (!bIsYuanForThisLight)
                                    {
                                        SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();//先给个大类  灯光，在通用模块4在来进行分类

                                        if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                        SolbeVioLight.information = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();
                                        ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                        RenvetoDevicePropertiesSpecial oSolbeVioLights = new RenvetoDevicePropertiesSpecial();

                                        oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.status.ToString();
                                        oSolbeVioLights.value = 0;
                                        oSolbeVioLights.format = "int";
                                        oSolbeVioLights.maxValue = 255;
                                        oSolbeVioLights.minValue = 0;
                                        oSolbeVioLights.minStep = 1;
                                        oSolbeVioLights.control = new List<RenvetoDeviceControl>();

                                        bIsYuanForThisLight = true;

                                        SolbeVioLight.properties.Add(oSolbeVioLights);

                                    }
                                    //把信息内容加到后面去
                                    RenvetoDeviceControl oRenvetoDeviceControl = new RenvetoDeviceControl();

                                    oRenvetoDeviceControl.name = ob.myUniversalDevice.Name;
                                    oRenvetoDeviceControl.actions = new List<RenvetoSingleCommand>();

                                    RenvetoSingleCommand oSingleCommand = new RenvetoSingleCommand();
                                    oSingleCommand.address = (ob.myUniversalDevice.SubnetID << 16) + (ob.myUniversalDevice.DeviceID << 8) + ob.id;
                                    oSingleCommand.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();
                                    oSingleCommand.data = new List<byte>();
                                    oSingleCommand.data.Add(ob.myUniversalDevice.SendBytes[0]);
                                    byte buf = 0;
                                    if (ob.myUniversalDevice.ActionType == 1) buf = 0xff;
                                    oSingleCommand.data.Add(buf);

                                    oRenvetoDeviceControl.actions.Add(oSingleCommand);
                                    ((RenvetoDevicePropertiesSpecial)SolbeVioLight.properties[0]).control.Add(oRenvetoDeviceControl);
                                }
                                else if (clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()) == (int)SolbeVio.SolbeVioDeviceType.fishtank)
                                {
                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()));//给内部列表的渊旸类型赋值
                                    if (!bIsYuanForThisLight)
                                    {
                                        SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();//先给个大类  灯光，在通用模块4在来进行分类

                                        if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                        SolbeVioLight.information = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();
                                        ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                        RenvetoDevicePropertiesSpecial oSolbeVioLights = new RenvetoDevicePropertiesSpecial();

                                        oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.status.ToString();
                                        oSolbeVioLights.value = 0;
                                        oSolbeVioLights.format = "int";
                                        oSolbeVioLights.maxValue = 255;
                                        oSolbeVioLights.minValue = 0;
                                        oSolbeVioLights.minStep = 1;
                                        oSolbeVioLights.control = new List<RenvetoDeviceControl>();

                                        bIsYuanForThisLight = true;

                                        SolbeVioLight.properties.Add(oSolbeVioLights);

                                    }
                                    //把信息内容加到后面去
                                    RenvetoDeviceControl oRenvetoDeviceControl = new RenvetoDeviceControl();

                                    oRenvetoDeviceControl.name = ob.myUniversalDevice.Name;
                                    oRenvetoDeviceControl.actions = new List<RenvetoSingleCommand>();

                                    RenvetoSingleCommand oSingleCommand = new RenvetoSingleCommand();
                                    oSingleCommand.address = (ob.myUniversalDevice.SubnetID << 16) + (ob.myUniversalDevice.DeviceID << 8) + ob.id;
                                    oSingleCommand.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();
                                    oSingleCommand.data = new List<byte>();
                                    oSingleCommand.data.Add(ob.myUniversalDevice.SendBytes[0]);
                                    byte buf = 0;
                                    if (ob.myUniversalDevice.ActionType == 1) buf = 0xff;
                                    oSingleCommand.data.Add(buf);

                                    oRenvetoDeviceControl.actions.Add(oSingleCommand);
                                    ((RenvetoDevicePropertiesSpecial)SolbeVioLight.properties[0]).control.Add(oRenvetoDeviceControl);
                                }
                                else if (clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()) == (int)SolbeVio.SolbeVioDeviceType.waterPumpsprayer)
                                {
                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString()));//给内部列表的渊旸类型赋值
                                    if (!bIsYuanForThisLight)
                                    {
                                        SolbeVioLight.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();//先给个大类  灯光，在通用模块4在来进行分类

                                        if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                        SolbeVioLight.information = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();
                                        ob.strSolbevioInfo = SolbeVioLight.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                        RenvetoDevicePropertiesSpecial oSolbeVioLights = new RenvetoDevicePropertiesSpecial();

                                        oSolbeVioLights.type = SolbeVio.SolbeVioPropetiesType.status.ToString();
                                        oSolbeVioLights.value = 0;
                                        oSolbeVioLights.format = "int";
                                        oSolbeVioLights.maxValue = 255;
                                        oSolbeVioLights.minValue = 0;
                                        oSolbeVioLights.minStep = 1;
                                        oSolbeVioLights.control = new List<RenvetoDeviceControl>();

                                        bIsYuanForThisLight = true;

                                        SolbeVioLight.properties.Add(oSolbeVioLights);

                                    }
                                    //把信息内容加到后面去
                                    RenvetoDeviceControl oRenvetoDeviceControl = new RenvetoDeviceControl();

                                    oRenvetoDeviceControl.name = ob.myUniversalDevice.Name;
                                    oRenvetoDeviceControl.actions = new List<RenvetoSingleCommand>();

                                    RenvetoSingleCommand oSingleCommand = new RenvetoSingleCommand();
                                    oSingleCommand.address = (ob.myUniversalDevice.SubnetID << 16) + (ob.myUniversalDevice.DeviceID << 8) + ob.id;
                                    oSingleCommand.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();
                                    oSingleCommand.data = new List<byte>();
                                    oSingleCommand.data.Add(ob.myUniversalDevice.SendBytes[0]);
                                    byte buf = 0;
                                    if (ob.myUniversalDevice.ActionType == 1) buf = 0xff;
                                    oSingleCommand.data.Add(buf);

                                    oRenvetoDeviceControl.actions.Add(oSingleCommand);
                                    ((RenvetoDevicePropertiesSpecial)SolbeVioLight.properties[0]).control.Add(oRenvetoDeviceControl);
                                }
                            }
                            iDataGridViewRowIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleCurtains)
                    {
                        int iForCur = 1;//记录窗帘对应的是第几个设备sumCurtainChns，，形成窗帘设备的集合

                        if (cs.smallType == 2)
                        {
                            foreach (BasicCurtain ob in ((RenvetoSimpleCurtains)cs).sumCurtainChns)
                            {
                                if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                                {
                                    RenvetoSolbeVio SolbeVioCurtain = new RenvetoSolbeVio();//这里创建了自定义类的对象   将1个设备中的每一行渊旸信息转换成一个对象
                                    SolbeVioCurtain.type = SolbeVio.SolbeVioDeviceType.curtain.ToString();

                                    if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换                      
                                    string sThreeStr = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();//得到brightness，light type，value的三个混合值
                                    if (sThreeStr.Contains(" ") && sThreeStr.Contains("-"))//如果包含空格和横杠说明已经改过了，分开重给值
                                    {
                                        string[] aid = sThreeStr.Split(' ').ToArray<string>();//分割原来输入的字符//sArrary[0]感应器id,sArrary[1]-前 该灯具id,sArrary[2]-后该灯具
                                        SolbeVioCurtain.aid = Convert.ToInt16(aid[0]);            //感应器的ID
                                        SolbeVioCurtain.information = sThreeStr;                  //描述信息   
                                    }


                                    ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString())); //给内部列表的渊旸类型赋值
                                    SolbeVioCurtain.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();

                                    ob.strSolbevioInfo = SolbeVioCurtain.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                    SolbeVioCurtain.name = ob.remark;
                                    SolbeVioCurtain.method = "common";

                                    SolbeVioCurtain.address = (cs.subnetID << 16) + (cs.deviceID << 8) + ob.id;
                                    SolbeVioCurtain.properties = new List<RenvetoDeviceProperties>();

                                    RenvetoDeviceProperties oCurtain = new RenvetoDeviceProperties();//1对属性进行设置
                                    oCurtain.type = SolbeVio.SolbeVioPropetiesType.status.ToString();

                                    oCurtain.value = 0;
                                    oCurtain.format = "int";
                                    oCurtain.maxValue = 2;//close-up-down 三种状态
                                    oCurtain.minValue = 0;
                                    oCurtain.minStep = 1;
                                    oCurtain.unit = "%";
                                    SolbeVioCurtain.properties.Add(oCurtain);

                                    oSolbeVio.devices.Add(SolbeVioCurtain);
                                }
                                iDataGridViewRowIndex++;
                                iForCur++;
                            }
                        }
                        else iDataGridViewRowIndex += ((RenvetoSimpleCurtains)cs).sumCurtainChns.Count; // roller and Trietex channels are not sent, but each has its row in the list
                    }
                  
                    else if (cs is RenvetoSimpleHVAC)
                    {
                        foreach (ACChannel ob in ((RenvetoSimpleHVAC)cs).sumACChnnels)
                        {
                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                if (!bIsFishtank) bIsFishtank = true;
                                RenvetoSolbeVio SolbeVioAir = new RenvetoSolbeVio();
                                SolbeVioAir.type = SolbeVio.SolbeVioDeviceType.airconditioner.ToString();

                                if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换                      
                                string sThreeStr = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();//得到brightness，light type，value的三个混合值
                                if (sThreeStr.Contains(" ") && sThreeStr.Contains("-"))//如果包含空格和横杠说明已经改过了，分开重给值
                                {
                                    string[] aid = sThreeStr.Split(' ').ToArray<string>();//分割原来输入的字符//sArrary[0]感应器id,sArrary[1]-前 该灯具id,sArrary[2]-后该灯具
                                    SolbeVioAir.aid = Convert.ToInt16(aid[0]);            //感应器的ID
                                    SolbeVioAir.information = sThreeStr;                  //描述信息                 
                                }

                                ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString())); //给内部列表的渊旸类型赋值
                                SolbeVioAir.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();

                                ob.strSolbevioInfo = SolbeVioAir.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                SolbeVioAir.name = ob.remark;
                                SolbeVioAir.method = "common";

                                SolbeVioAir.address = (cs.subnetID << 16) + (cs.deviceID << 8) + ob.id;
                                SolbeVioAir.properties = new List<RenvetoDeviceProperties>();

                                RenvetoDeviceProperties oSolbeVioAir = new RenvetoDeviceProperties();
                                oSolbeVioAir.type = SolbeVio.SolbeVioPropetiesType.status.ToString();

                                oSolbeVioAir.value = 0;
                                oSolbeVioAir.format = "int";
                                oSolbeVioAir.maxValue = 1;
                                oSolbeVioAir.minValue = 0;
                                oSolbeVioAir.minStep = 1;
                                oSolbeVioAir.unit = "%";
                                SolbeVioAir.properties.Add(oSolbeVioAir);

                                oSolbeVioAir = new RenvetoDeviceProperties();
                                oSolbeVioAir.type = SolbeVio.SolbeVioAcPropetiesType.mode.ToString();
                                oSolbeVioAir.value = 0;
                                oSolbeVioAir.format = "int";
                                oSolbeVioAir.maxValue = 4;
                                oSolbeVioAir.minValue = 0;
                                oSolbeVioAir.minStep = 1;
                                oSolbeVioAir.unit = "%";
                                SolbeVioAir.properties.Add(oSolbeVioAir);

                                oSolbeVioAir = new RenvetoDeviceProperties();
                                oSolbeVioAir.type = SolbeVio.SolbeVioAcPropetiesType.windspeed.ToString();
                                oSolbeVioAir.value = 0;
                                oSolbeVioAir.format = "int";
                                oSolbeVioAir.maxValue = 3;
                                oSolbeVioAir.minValue = 0;
                                oSolbeVioAir.minStep = 1;
                                SolbeVioAir.properties.Add(oSolbeVioAir);

                                oSolbeVioAir = new RenvetoDeviceProperties();
                                oSolbeVioAir.type = SolbeVio.SolbeVioAcPropetiesType.tempoint.ToString();
                                oSolbeVioAir.value = 0;
                                oSolbeVioAir.format = "int";
                                oSolbeVioAir.maxValue = 35;
                                oSolbeVioAir.minValue = 0;
                                oSolbeVioAir.minStep = 1;
                                oSolbeVioAir.unit = "%";
                                SolbeVioAir.properties.Add(oSolbeVioAir);

                                oSolbeVio.devices.Add(SolbeVioAir);
                            }
                            iDataGridViewRowIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleIR)
                    {
                        foreach (BasicRenvetoSimpleIR ob in ((RenvetoSimpleIR)cs).sumIRs)
                        {
                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                RenvetoSolbeVio hdlsolbeVioHvac = new RenvetoSolbeVio();
                                hdlsolbeVioHvac.type = SolbeVio.SolbeVioDeviceType.projector.ToString();
                                if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换
                                string sThreeStr = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();//得到brightness，light type，value的三个混合值
                                if (sThreeStr.Contains(" ") && sThreeStr.Contains("-"))//如果包含空格和横杠说明已经改过了，分开重给值
                                {
                                    string[] aid = sThreeStr.Split(' ').ToArray<string>();//分割原来输入的字符//sArrary[0]感应器id,sArrary[1]-前 该灯具id,sArrary[2]-后该灯具
                                    hdlsolbeVioHvac.aid = Convert.ToInt16(aid[0]);            //感应器的ID
                                    hdlsolbeVioHvac.information = sThreeStr;                  //描述信息  
                                }


                                ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString())); //给内部列表的渊旸类型赋值
                                hdlsolbeVioHvac.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();

                                ob.strSolbevioInfo = hdlsolbeVioHvac.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                hdlsolbeVioHvac.name = ob.remark;
                                hdlsolbeVioHvac.method = "common";

                                hdlsolbeVioHvac.address = (cs.subnetID << 16) + (cs.deviceID << 8) + ob.id;
                                hdlsolbeVioHvac.properties = new List<RenvetoDeviceProperties>();

                                RenvetoDeviceProperties oAirCommon = new RenvetoDeviceProperties();
                                oAirCommon.type = SolbeVio.SolbeVioPropetiesType.status.ToString();
                                oAirCommon.value = 0;
                                oAirCommon.format = "int";
                                oAirCommon.maxValue = 2;
                                oAirCommon.minValue = 0;
                                oAirCommon.minStep = 1;

                                hdlsolbeVioHvac.properties.Add(oAirCommon);
                                oSolbeVio.devices.Add(hdlsolbeVioHvac);
                            }
                            iDataGridViewRowIndex++;
                        }
                    }
                    else if (cs is RenvetoSimpleMusicModel)
                    {
                        foreach (BasicRenvetoSimpleMusicModel ob in ((RenvetoSimpleMusicModel)cs).sumMusicModels)
                        {
                            if (ob.curStatus != null && ob.curStatus.Length >= 2 && ob.curStatus[1] == 0xf8)
                            {
                                RenvetoSolbeVio hdlsolbeVioMusic = new RenvetoSolbeVio();
                                hdlsolbeVioMusic.type = SolbeVio.SolbeVioDeviceType.music.ToString();
                                if (dgvCMD[7, iDataGridViewRowIndex].Value == null) dgvCMD[7, iDataGridViewRowIndex].Value = ""; //如果空的，就赋值为""，防止无法装换                      
                                string sThreeStr = dgvCMD[7, iDataGridViewRowIndex].Value.ToString();//得到brightness，light type，value的三个混合值
                                if (sThreeStr.Contains(" ") && sThreeStr.Contains("-"))//如果包含空格和横杠说明已经改过了，分开重给值
                                {
                                    string[] aid = sThreeStr.Split(' ').ToArray<string>();//分割原来输入的字符//sArrary[0]感应器id,sArrary[1]-前 该灯具id,sArrary[2]-后该灯具
                                    hdlsolbeVioMusic.aid = Convert.ToInt16(aid[0]);            //感应器的ID
                                    hdlsolbeVioMusic.information = sThreeStr;                  //描述信息                 
                                }

                                ob.bytIconType = Convert.ToByte(clIconType.Items.IndexOf(dgvCMD[6, iDataGridViewRowIndex].Value.ToString())); //给内部列表的渊旸类型赋值
                                hdlsolbeVioMusic.type = dgvCMD[6, iDataGridViewRowIndex].Value.ToString();

                                ob.strSolbevioInfo = hdlsolbeVioMusic.information;   //给内部列表的渊旸信息赋值//这个和model是分开的，在weibuilder的时候保持一致的。

                                hdlsolbeVioMusic.name = ob.remark;
                                hdlsolbeVioMusic.method = "common";

                                hdlsolbeVioMusic.address = (cs.subnetID << 16) + (cs.deviceID << 8) + ob.id;
                                hdlsolbeVioMusic.properties = new List<RenvetoDeviceProperties>();

                                RenvetoDeviceProperties oAirCommon = new RenvetoDeviceProperties();
                                string[] sArrayProperties = new string[] { "voulme", "playmode", "playcontrol", "switchmode", "songnanme" };
                                for (int iType = 0; iType <= 4; iType++)
                                {
                                    oAirCommon = new RenvetoDeviceProperties();
                                    oAirCommon.type = sArrayProperties[iType].ToString();
                                    oAirCommon.value = 0;
                                    oAirCommon.format = "int";
                                    oAirCommon.maxValue = 2;
                                    oAirCommon.minValue = 0;
                                    oAirCommon.minStep = 1;
                                    oAirCommon.unit = "%";

                                    hdlsolbeVioMusic.properties.Add(oAirCommon);
                                }

                                oSolbeVio.devices.Add(hdlsolbeVioMusic);
                            }
                            iDataGridViewRowIndex++;
                        }
                    }
                }

                //处理完普通设备以后开始处理鱼缸设备
                if (CsConst.oTmpXiaoBaiSceneList != null && CsConst.oTmpXiaoBaiSceneList.Count != 0)
                {
                    RenvetoSolbeVio RenvetoSolbeVioFishTank = GlobleSceneConvertToJsonString("B1-YG01", 15);
                    oSolbeVio.devices.Add(RenvetoSolbeVioFishTank);
                }

                return oSolbeVio;
            }
            catch
            {
                // The list could not be built: the user is told, and the dialog is not left with OK.
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99504"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                DialogResult = DialogResult.None;
                return null;
            }
           
        }

        /// <summary>
        /// 將所有信息轉換成Json需要的 ';'和 ','不可识别问题。
        /// </summary>
        /// <param name="sModel">最终产品型号</param>
        /// <param name="aid">挂在的感应器上的ID</param>
        /// <returns></returns>
        public static RenvetoSolbeVio GlobleSceneConvertToJsonString(string sModel, int aid)//鱼缸灯光控制，有一个开关和灯光亮度调节
        {
            if (CsConst.oTmpXiaoBaiSceneList == null || CsConst.oTmpXiaoBaiSceneList.Count == 0)
                return null;

            bool bExsitSenceCmd = false;//判断是否具有可执行的情景内容（指存在实际控制内容）
            RenvetoSolbeVio oFishTank = new RenvetoSolbeVio();

            try
            {
                oFishTank.type = SolbeVio.SolbeVioDeviceType.fishtank.ToString();
                oFishTank.name = "鱼缸";
                oFishTank.method = SolbeVio.CommandType.special.ToString();
                oFishTank.address = 0;
                oFishTank.properties = new List<RenvetoDeviceProperties>();
                oFishTank.aid = aid;
                oFishTank.information = sModel;

                RenvetoDevicePropertiesSpecial oTempChlTeam = new RenvetoDevicePropertiesSpecial();//1对属性进行设置
                oTempChlTeam.type = SolbeVio.SolbeVioPropetiesType.brightness.ToString();
                oTempChlTeam.value = 0;
                oTempChlTeam.format = "int";
                oTempChlTeam.maxValue = 100;
                oTempChlTeam.minValue = 0;
                oTempChlTeam.minStep = 1;
                oTempChlTeam.control = new List<RenvetoDeviceControl>();

                foreach (ControlTemplates con in CsConst.oTmpXiaoBaiSceneList)
                {
                    if (con.GpCMD == null || con.GpCMD.Count == 0) continue; //场景没有内容，就略过。
                    if (!bExsitSenceCmd) bExsitSenceCmd = true;

                    RenvetoDeviceControl oCon = new RenvetoDeviceControl();

                    oCon.name = con.Name;
                    oCon.actions = new List<RenvetoSingleCommand>();

                    foreach (UVCMD.ControlTargets cmd in con.GpCMD)
                    {
                        RenvetoSingleCommand osCin = new RenvetoSingleCommand();

                        osCin.address = (cmd.SubnetID << 16) + (cmd.DeviceID << 8) + cmd.Param1;
                        osCin.data = new List<byte>();

                        osCin.data.Add(cmd.Param1);
                        osCin.data.Add(cmd.Param2);
                        osCin.data.Add(cmd.Param3);
                        osCin.data.Add(cmd.Param4);

                        oCon.actions.Add(osCin);
                        switch (cmd.Type)
                        {
                            case (byte)UVCMD.CommandType.ButtonScene:
                                osCin.command = SolbeVio.RenvetoSimpleControlType.scene_control.ToString();
                                break;
                            case (byte)UVCMD.CommandType.ButtonSequence:
                                osCin.command = SolbeVio.RenvetoSimpleControlType.sequence_control.ToString();
                                break;
                            case (byte)UVCMD.CommandType.ButtonUVSwitch:
                                osCin.command = SolbeVio.RenvetoSimpleControlType.uvswitch.ToString();
                                break;
                            case (byte)UVCMD.CommandType.LightControl:
                                osCin.command = SolbeVio.RenvetoSimpleControlType.light_control.ToString();
                                break;
                            case (byte)UVCMD.CommandType.Curtain_control:
                                osCin.command = SolbeVio.RenvetoSimpleControlType.curtain_control.ToString();
                                break;
                            case (byte)UVCMD.CommandType.music_control:
                                osCin.command = SolbeVio.RenvetoSimpleControlType.music_control.ToString();
                                break;
                            case (byte)UVCMD.CommandType.Button_UV_one:
                                osCin.command = SolbeVio.RenvetoSimpleControlType.uv_control.ToString();
                                break;
                            case (byte)UVCMD.CommandType.ButtonAirconditioner:
                                break;
                            case (byte)UVCMD.CommandType.ButtonAircondition:
                                break;
                            case (byte)UVCMD.CommandType.ButtonChangeSwitch:
                                break;
                        }
                    }
                    oTempChlTeam.control.Add(oCon);
                }
                if (bExsitSenceCmd) oFishTank.properties.Add(oTempChlTeam);
            }
            catch
            {
                return oFishTank;//返回鱼缸
            }

            return oFishTank;
        }




        /// <summary>
        /// 一键填入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmPaste_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                RENVETOSysPF.PasteRemarkFromClipboardToDataGridView(dgvCMD, 8, true);
            }
            catch
            { }
        }


        #endregion

    }
}
