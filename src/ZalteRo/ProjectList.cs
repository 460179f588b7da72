/*
 * Lists the .dat project files of one data folder in a grid and lets the user open, create,
 * delete, rename, back up and restore them. The constructors choose the folder from iFlag, and the
 * Shown handler fills the grid. Later actions read the selected row's full path from column 1 and
 * its name from column 2. Opening goes through EnterSetupFormWithProjectName, which either passes
 * the row's path to the frmThirdApp given in import mode or shows a new frmThirdApp with the name
 * and iFlag, then closes this window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace ZalteRo
{
    public partial class ProjectList : Form
    {
        frmThirdApp frmAPP;
        /// <summary>
        /// True only while the box holds text the user typed. False while it shows the grey
        /// placeholder, so Create ignores the placeholder and Enter knows to clear it.
        /// </summary>
        private bool txtNewProjectNameHasText = false;

        /// <summary>
        /// Stays null when the parameterless constructor is used or iTag is neither 0 nor 1. The
        /// grid listing then throws inside its catch and the grid stays empty.
        /// </summary>
        private string strFolderFullName = null;
        /// <summary>
        /// Ends in a backslash, so rename can append the name and ".dat" directly. Backup and
        /// restore build their own path without the trailing backslash and add it themselves.
        /// </summary>
        private string sProjectsFilePath = Application.StartupPath + @"\iLifeData\";
        private string sProjectsFilePathON = Application.StartupPath + @"\HDLOnData\";

        /// <summary>
        /// In import mode Load hides the bottom panel, and opening a row hands its path to frmAPP
        /// instead of creating a new window.
        /// </summary>
        private bool isImportProject = false;

        /// <summary>
        /// 0 selects iLifeData and 1 selects HDLOnData here. Backup and restore pick HDLOnData only
        /// for 1 and iLifeData for any other value.
        /// </summary>
        public int iFlag = 0;

        public ProjectList()
        {
            InitializeComponent();
        }
        public ProjectList(int iTag)
        {
            InitializeComponent();

            iFlag = iTag;

            if (iFlag == 0)  //olife
            {            
                strFolderFullName = sProjectsFilePath;
            }
            else if (iFlag == 1)//onnto
            {             
                strFolderFullName = sProjectsFilePathON;
            }
        }

        /// <summary>
        /// frmtmp is read only in import mode, by EnterSetupFormWithProjectName.
        /// </summary>
        public ProjectList(int iTag, bool isimportproject, frmThirdApp frmtmp)
        {
            InitializeComponent();

            iFlag = iTag;

            if (iFlag == 0)  //olife
            {            
                strFolderFullName = sProjectsFilePath;
            }
            else if (iFlag == 1)//onnto
            {             
                strFolderFullName = sProjectsFilePathON;
            }

            isImportProject = isimportproject;
            frmAPP = frmtmp;
        }


        private void ProjectList_Shown(object sender, System.EventArgs e)
        {
            try
            {
                // Runs the Leave logic first, so an empty box gets its placeholder before the list
                // is shown.
                txtNewProjectName_Leave(txtNewProjectName, null);
                DisPlayProjectToDataGridView();
            }
            catch
            {
            }
        }

        /// <summary>
        /// An empty box gets a text from the default INI file in light grey and is marked as
        /// holding no typed text. Any other text marks the box as typed.
        /// </summary>
        private void txtNewProjectName_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtNewProjectName.Text == "")
                {
                    txtNewProjectName.Text = CsConst.mstrINIDefault.IniReadValue("public", "99510", "");
                    txtNewProjectName.ForeColor = Color.LightGray;
                    txtNewProjectNameHasText = false;
                }
                else
                {
                    txtNewProjectNameHasText = true;
                }
            }
            catch
            {
            }
        }

        private void txtNewProjectName_Enter(object sender, EventArgs e)
        {
            // Only the placeholder is cleared; text the user typed is kept when the box is entered
            // again.
            if (!txtNewProjectNameHasText) txtNewProjectName.Text = "";
            txtNewProjectName.ForeColor = Color.Black;
        }

        private void btnCreateNewProject_Click(object sender, EventArgs e)
        {
            if (null == txtNewProjectName.Text || txtNewProjectName.Text == "")
                return;
            // With the placeholder showing, a click does nothing.
            if (!txtNewProjectNameHasText)
            {

            }
            else
            {
                try
                {
                    if (dgvProjectList.RowCount >= 0)
                    {
                        for (int i = 0; i < dgvProjectList.RowCount; i++)
                        {
                            // Names are compared exactly, so "Home" and "home" count as different
                            // projects.
                            if (dgvProjectList[2, i].Value.ToString() == txtNewProjectName.Text)
                            {
                                MessageBox.Show(txtNewProjectName.Text + " " + CsConst.mstrINIDefault.IniReadValue("public", "99509", ""));
                                return;
                            }
                        }
                    }
                    EnterSetupFormWithProjectName(txtNewProjectName.Text);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// In import mode sProjectName is ignored and the current row's path is used. With no
        /// current row the exception is swallowed and the window stays open.
        /// </summary>
        private void EnterSetupFormWithProjectName(string sProjectName)
        {
            try
            {
                if (isImportProject == true)
                {
                    frmAPP.ImportProject(dgvProjectList[1, dgvProjectList.CurrentRow.Index].Value.ToString());
                    this.Close();
                }
                else
                {
                    // The new window is shown before this one closes, so its creation happens
                    // while the list still exists.
                    frmThirdApp frm = new frmThirdApp(sProjectName, iFlag);
                    frm.Show();
                    this.Close();
                }
            }
            catch
            {
            }
        }

        private void DisPlayProjectToDataGridView()
        {
            try
            {
                // Clearing first keeps a refresh from duplicating rows.
                dgvProjectList.Rows.Clear();
                DirectoryInfo d = new DirectoryInfo(strFolderFullName);
                FileInfo[] Files = d.GetFiles(); //getting File information  
                foreach (FileInfo file in Files)
                {
                    // Matches ".dat" anywhere in the name, not only as the extension. A missing
                    // folder throws and leaves the grid empty.
                    if (file.Name.Contains(".dat"))
                    {
                        // The ID is counted before the row is added, so rows number 1, 2, 3 in the
                        // order GetFiles returns. The columns hold the ID, the full path, the name
                        // without extension and the last write time.
                        object[] objAddRowInDataSheet = { dgvProjectList.RowCount + 1, file.FullName.ToString(), Path.GetFileNameWithoutExtension(file.FullName), file.LastWriteTime };
                        dgvProjectList.Rows.Add(objAddRowInDataSheet);
                    }
                }
            }
            catch
            {
            }
        }

        private void dgvProjectList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click opens the project the same way as the "Open project" menu item, once
            // the grid's event has returned: opening closes this window, and Mono's grid goes on
            // with the double-click after its handlers (on the disposed grid, had it closed here).
            BeginInvoke(new MethodInvoker(() => runProjectToolStripMenuItem_Click(runProjectToolStripMenuItem, null)));
        }

        private void runProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current cell the lookup throws and nothing opens.
                string strProjectName = dgvProjectList[2, dgvProjectList.CurrentCell.RowIndex].Value.ToString();
                EnterSetupFormWithProjectName(strProjectName);
            }
            catch
            {
            }
        }

        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is built from the row count: with 3 rows it is "New project4". Unlike
                // Create, it is not checked against existing names.
                EnterSetupFormWithProjectName("New project" + (dgvProjectList.RowCount + 1).ToString());
            }
            catch
            {
            }
        }

        private void deleteProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is read before the row is removed, because removal changes the current
                // row.
                string strFileName = dgvProjectList[1, dgvProjectList.CurrentCell.RowIndex].Value.ToString();
                // The row goes first and the file second, with no confirmation. If File.Delete
                // fails, the row is already gone while the file stays. The remaining IDs are not
                // renumbered.
                dgvProjectList.Rows.RemoveAt(dgvProjectList.CurrentCell.RowIndex);
                if (File.Exists(strFileName))
                {
                    File.Delete(strFileName);
                }
            }
            catch
            {
            }
        }

        private void browerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
 
                // The folder path is handed to Process.Start. A null path or a failure to open is
                // swallowed.
                Process.Start(strFolderFullName);
            }
            catch
            {
            }
        }

        private void renameProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string strProjectName = dgvProjectList[2, dgvProjectList.CurrentRow.Index].Value.ToString();
                // The new name is asked in the program's input dialog; a name another row holds
                // is refused as Create refuses it, and the project's file and row take the name.
                FrmInputCardNum frmInput = new FrmInputCardNum(renameProjectToolStripMenuItem.Text, strProjectName);
                // A cancelled dialog, or a new name equal to the old one, leaves everything
                // unchanged.
                if (frmInput.ShowDialog() != DialogResult.OK || CsConst.mstrInputString == strProjectName) return;
                for (int i = 0; i < dgvProjectList.RowCount; i++)
                {
                    if (dgvProjectList[2, i].Value.ToString() == CsConst.mstrInputString)
                    {
                        MessageBox.Show(CsConst.mstrInputString + " " + CsConst.mstrINIDefault.IniReadValue("public", "99509", ""));
                        return;
                    }
                }
                // For example, the new name "Home" under iFlag 0 gives
                // StartupPath\iLifeData\Home.dat.
                string strFileName = strFolderFullName + CsConst.mstrInputString + ".dat";
                // File.Move throws if the target file already exists. The grid cells are updated
                // only after the move succeeds, so a failure leaves the row as it was.
                File.Move(dgvProjectList[1, dgvProjectList.CurrentRow.Index].Value.ToString(), strFileName);
                dgvProjectList[1, dgvProjectList.CurrentRow.Index].Value = strFileName;
                dgvProjectList[2, dgvProjectList.CurrentRow.Index].Value = CsConst.mstrInputString;
            }
            catch
            {
            }
        }

        private void ProjectList_Load(object sender, EventArgs e)
        {
            // Control texts are applied on Load, before Shown fills the grid.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            if (isImportProject == true)
            {
                // Hiding the panel also hides Create, backup and restore in import mode.
                this.pnlNewProject.Visible = false;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Cleared only by an exception, so a cancelled folder dialog also ends with the
            // message read under 99930.
            bool EX_Flag = true;
            try
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    string sFilePath = folderBrowserDialog1.SelectedPath;
                    // Backup copies from the data folder selected by iFlag.
                    string sFilePathSource = Application.StartupPath + (iFlag == 1 ? @"\HDLOnData" : @"\iLifeData");

                    DirectoryInfo d = new DirectoryInfo(sFilePathSource);
                    FileInfo[] Files = d.GetFiles(); //getting File information  
                    foreach (FileInfo file in Files)
                    {
                        if (file.Name.Contains(".dat"))
                        {
                            string strDestFilePath = sFilePath + "\\" + file.Name;
                            // Both branches copy. Without the overwrite flag File.Copy would throw
                            // on an existing file.
                            if (File.Exists(strDestFilePath))//If destination file already exist then replace it by new one 
                            {
                                File.Copy(file.FullName, strDestFilePath, true);
                            }
                            else
                            {
                                File.Copy(file.FullName, strDestFilePath);
                            }
                        }
                    }
                }
            }
            catch
            {
                // A failure stops the loop. Files copied before it stay in the backup folder.
                EX_Flag = false;
            }

            if (EX_Flag == true)
            {
                string strInfo = CsConst.mstrINIDefault.IniReadValue("Public", "99930", "");
                DialogResult dialogResult = MessageBox.Show(strInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                string strInfo = CsConst.mstrINIDefault.IniReadValue("Public", "99932", "");
                DialogResult dialogResult = MessageBox.Show(strInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string sFilePath = Application.StartupPath + (iFlag == 1 ? @"\HDLOnData" : @"\iLifeData");

                    for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                    {
                        // SafeFileNames holds the name only, at the same index as the full path in
                        // FileNames, so each file keeps its name inside the data folder.
                        string strFileName = openFileDialog1.SafeFileNames[i];
                        string strDestFilePath = sFilePath + "\\" + strFileName;

                        if (File.Exists(strDestFilePath))//If destination file already exist then replace it by new one 
                        {
                            // An existing project file of the same name in the data folder is
                            // replaced by the restored copy.
                            File.Copy(openFileDialog1.FileNames[i], strDestFilePath, true);
                        }
                        else
                        {
                            File.Copy(openFileDialog1.FileNames[i], strDestFilePath);
                        }
                    }
                }

                // The placeholder is applied again and the grid is refreshed, even when the dialog
                // was cancelled. A failed copy skips both steps, since they share the try block.
                txtNewProjectName_Leave(txtNewProjectName, null);
                DisPlayProjectToDataGridView();

            }
            catch
            {
            }
        }
    }
}
