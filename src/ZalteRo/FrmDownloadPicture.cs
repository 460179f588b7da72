/*
 * Declares part of a form: three fields for a device name, a numeric device type and an
 * EnviroPanel, plus the three panels, button, two labels and eleven-column text grid that make up
 * its controls.
 */
using System.Windows.Forms;


namespace ZalteRo
{
    /// <summary>
    /// 窗体 下载编程按钮图片
    /// </summary>
    public partial class FrmDownloadPicture : Form
    {
        /// <summary>
        /// These three fields start at their defaults (null, 0 and null) until the class assigns
        /// them.
        /// </summary>
        private string strDeviceName;
        private int DeviceType;
        private EnviroPanel TmpEnviro;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbPanletyleValue;
        private System.Windows.Forms.Label lbType;
        /// <summary>
        /// The grid has eleven text-box columns, clAC1 to clAC11, and like every control field here
        /// it is null until assigned.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvPic;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC4;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC5;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC6;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC7;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC8;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC9;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC10;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAC11;
    }
}
