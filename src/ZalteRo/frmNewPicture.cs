/*
 * Sets up a page form from a page name and a device type. Once the controls are built, device type
 * 0 gets a blue-grey colour scheme and three action-bar images, and the first panel type is
 * selected. The page name is then added as a row in the page grid. A non-empty name has its values
 * loaded from the supplied picture database, while an empty name shows the page grid's row count
 * in the page label instead.
 */
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
        /// <summary>
        /// Page name as passed to the constructor, with leading and trailing whitespace removed.
        /// </summary>
        string strName;
        /// <summary>
        /// Device type from the constructor; only the value 0 changes the colours and image list
        /// here.
        /// </summary>
        int DeviceType;
        EnviroPanel TmpEnviro;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlPic;
        private System.Windows.Forms.Panel panel8;
        private Label lbType;
        private System.Windows.Forms.Panel panel9;
        private Label lbPanletyleValue;
        private System.Windows.Forms.Panel panel6;
        private ImageList imageList1;
        private PictureBox picMain;
        private System.Windows.Forms.Panel pnlPress;
        private System.Windows.Forms.Panel pnlON;
        private System.Windows.Forms.Panel pnlOFF;
        private System.Windows.Forms.Panel panel10;
        private Label lbOFF;
        private Label lbON;
        private Label lbPress;
        private PictureBox picOFF;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private PictureBox picPress;
        private PictureBox picON;
        private Label label1;
        private Button btnUpload;
        private System.Windows.Forms.Panel panel15;
        private CheckBox chbMain;
        private System.Windows.Forms.Panel panel16;
        private DataGridView dgvLightKeys;
        private CheckBox chbRoom;
        private ComboBox cbPage;
        private Label lbPage;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel pnl1;
        private DataGridView dgvAC;
        private DataGridViewTextBoxColumn clAC1;
        private DataGridViewTextBoxColumn clAC2;
        private DataGridViewTextBoxColumn clAC3;
        private DataGridViewTextBoxColumn clAC4;
        private DataGridViewImageColumn clAC5;
        private DataGridViewTextBoxColumn clAC6;
        private DataGridViewTextBoxColumn cl1;
        private DataGridViewTextBoxColumn cl2;
        private DataGridViewTextBoxColumn cl3;
        private DataGridViewTextBoxColumn cl4;
        private DataGridViewTextBoxColumn cl5;
        private DataGridViewTextBoxColumn cl6;
        private DataGridViewTextBoxColumn cl7;
        private DataGridViewTextBoxColumn cl8;
        private DataGridViewTextBoxColumn cl9;

        public FrmNewPicture(string _PageName, int _DeviceType, PictureDataBase thePictureDataBase)
        {
            // Must run first, since every control used below is created by this call.
            InitializeComponent();

            DeviceType = _DeviceType;

            #region add color to controls based on device type
            // Any other device type value keeps the colours and images the controls already had
            // when they were built.
            if(DeviceType == 0)
            {
                panel1.BackColor = Color.FromArgb(135, 160, 184);
                panel2.BackColor = Color.FromArgb(135, 160, 184);
                panel5.BackColor = Color.FromArgb(135, 160, 184);
                panel3.BackColor = Color.FromArgb(135, 160, 184);
                pnlPic.BackColor = Color.FromArgb(135, 160, 184);
                panel8.BackColor = Color.FromArgb(135, 160, 184);
                panel9.BackColor = Color.FromArgb(135, 160, 184);
                panel6.BackColor = Color.FromArgb(32, 61, 119);
                lbType.ForeColor = Color.FromArgb(32, 61, 119);
                lbPanletyleValue.ForeColor = Color.FromArgb(32, 61, 119);
                // Images are stored under their file names as keys, so lookups by key must use
                // these exact strings.
                imageList1.Images.Add("ActionBar_Switch_Keys.png",Properties.Resources.ActionBar_Switch_Keys);
                imageList1.Images.Add("ActionBar_Switch_Scenario.png", Properties.Resources.ActionBar_Switch_Scenario);
                imageList1.Images.Add("ActionBar_Switch_Sequency.png", Properties.Resources.ActionBar_Switch_Sequency);
            }
            #endregion
            try
            {
                // Any exception from selecting the first entry, such as one from an empty list, is
                // swallowed and the combo box keeps its previous selection.
                cbPanelType.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }

            strName = _PageName.Trim();
            // Runs before the branch below, so in the empty-name case the row count shown already
            // includes this newly added row.
            AddPageToFilter(_PageName);

            if (_PageName != "")
            {
                // Receives the name as passed, and the lookup against thePictureDataBase happens
                // inside this call.
                GetPageValue(_PageName, thePictureDataBase);
            }
            else
            {
                lbPage.Text = dgvPage.Rows.Count.ToString();
            }
        }

        private void AddPageToFilter(string name)
        {
            // Clears the current selection first, so no earlier row stays selected once the new
            // row is appended at the end.
            dgvPage.ClearSelection();
            dgvPage.Rows.Add(name);
        }
    }
}
