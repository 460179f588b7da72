/*
 * Shows the devices of one zone that are not yet bound to one of its scenes, lets the user edit
 * each device's data and tick rows, and sends the list on for binding. getDeviceList builds one
 * grid row and one SceneObjectiveRes in myObjectListTmp per unbound device, in the same order, so
 * row k and list item k describe the same device. An edit of the data column rewrites that
 * object's DataString and DataBytes. Binding marks ticked rows with isNewAdd and passes the whole
 * list to FrmDownloadShow. When that dialog closes, the FrmRENVETOClound passed in is asked to
 * reload the current scene and the list here is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public class FrmAddBindDevice : Form
    {
        /// <summary>
        /// Grid host whose dgvTable holds the device rows; it is docked into pnlScene on load.
        /// </summary>
        private UserTable table = new UserTable();
        public int ZoneIndex = 0;
        public int CurrentSelectSceneID = 0;
        private ElriTia.CloudInfo myCloundInfo = null;
        /// <summary>
        /// True only while the Load handler fills the grid, so the cell-change handler ignores
        /// changes made by the fill itself.
        /// </summary>
        bool isLoad = false;
        /// <summary>
        /// Kept parallel to the grid rows: item k belongs to row k, which is how both the edit
        /// handler and btnBind_Click find a row's object.
        /// </summary>
        List<ElriTia.SceneObjectiveRes> myObjectListTmp = new List<ElriTia.SceneObjectiveRes>();
        private FrmRENVETOClound frmClound;

        /// <summary>
        /// Leaves myCloundInfo and frmClound null, so getDeviceList fails at its first lookup, the
        /// error is swallowed and the grid stays empty.
        /// </summary>
        public FrmAddBindDevice()
        {
            InitializeComponent();
        }
        /// <summary>
        /// zoneindex and sceneindex are used directly as indexes into myZoneInfo and that zone's
        /// mySceneList; frmTmp receives the reload calls once the download dialog closes.
        /// </summary>
        public FrmAddBindDevice(ElriTia.CloudInfo myclound, int zoneindex, int sceneindex, FrmRENVETOClound frmTmp)
        {
            InitializeComponent();
            ZoneIndex = zoneindex;
            CurrentSelectSceneID = sceneindex;
            myCloundInfo = myclound;
            frmClound = frmTmp;
        }

        #region Event
        /// <summary>
        /// isLoad is raised before the handler is attached and the grid is filled, and lowered only
        /// after getDeviceList returns.
        /// </summary>
        private void FrmAddBindDevice_Load(object sender, EventArgs e)
        {
            isLoad = true;
            myObjectListTmp = new List<ElriTia.SceneObjectiveRes>();
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            pnlScene.Controls.Clear();
            table.Dock = DockStyle.Fill;
            table.dgvTable.CellValueChanged += new DataGridViewCellEventHandler(dgvTable_CellValueChanged);
            pnlScene.Controls.Add(table);
            getDeviceList();
            isLoad = false;
        }

        /// <summary>
        /// Reacts only to edits in column 7, the data string; edits in any other column change
        /// nothing here.
        /// </summary>
        private void dgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // A cleared cell becomes an empty string so that the ToString calls below do not
                // fail on null.
                if (table.dgvTable[e.ColumnIndex, e.RowIndex].Value == null)
                    table.dgvTable[e.ColumnIndex, e.RowIndex].Value = string.Empty;
                // The column positions follow the row layout built in getDeviceList: 4 is the
                // control type text and 7 is the data string.
                string ControlType = table.dgvTable[4, e.RowIndex].Value.ToString();
                // The data text is parsed into bytes. A level type given "50" sets DataBytes[1] to
                // 50; the four-part type given "80,10,20,30" sets DataBytes[1], [6], [7] and [8]
                // to 80, 10, 20 and 30. Text that is not a number from 0 to 255, or fewer than
                // four parts, throws and ends in the catch below, by which time DataString already
                // holds the new text.
                if (e.ColumnIndex == 7)
                {
                    string Data = table.dgvTable[7, e.RowIndex].Value.ToString();
                    int myCount = myObjectListTmp.Count;
                    ElriTia.SceneObjectiveRes myObjic = null;
                    // The edited row's own object is found by its place (row k is
                    // myObjectListTmp[k]; none is bound yet, so all have SceneOBJId 0), and it is
                    // flagged with isNeedUpdate before its bytes are written.
                    for (int s = 0; s < myCount; s++)
                    {
                        ElriTia.SceneObjectiveRes ss = myObjectListTmp[s];
                        if (s == e.RowIndex)
                        {
                            ss.isNeedUpdate = true;
                            myObjic = ss;
                            break;
                        }
                    }

                    // Stays null when the edited row has no matching list item, and then nothing
                    // is written.
                    if (myObjic != null)
                    {
                        // The row's control type text was read from the same INI section with key
                        // "000" plus the two-digit device type number, so these comparisons choose
                        // the byte layout by device type. The three keys here write a single value
                        // into DataBytes[1].
                        if (ControlType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00001", "") ||
                            ControlType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00005", "") ||
                            ControlType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00003", ""))
                        {
                            myObjic.DataString = Data;
                            myObjic.DataBytes[1] = Convert.ToByte(myObjic.DataString.ToString());
                        }
                        else if (ControlType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00004", ""))
                        {
                            myObjic.DataString = Data;
                            string[] addData = myObjic.DataString.Split(',');
                            myObjic.DataBytes[1] = Convert.ToByte(addData[0]);
                            myObjic.DataBytes[6] = Convert.ToByte(addData[1]);
                            myObjic.DataBytes[7] = Convert.ToByte(addData[2]);
                            myObjic.DataBytes[8] = Convert.ToByte(addData[3]);
                        }
                    }

                }
            }
            catch (Exception w)
            {
                // Any parse or index failure is only written to the debug output; the user sees no
                // message.
                Debug.WriteLine(w.ToString());
            }
        }
        
        /// <summary>
        /// get all device of current one zone, show them on the frmlist
        /// </summary>
        private void getDeviceList()
        {
            // Any exception ends the fill silently and leaves only the rows added so far.
            try
            {


                table.dgvTable.Rows.Clear();
                // Rows and list are reset together so their indexes stay aligned.
                myObjectListTmp = new List<ElriTia.SceneObjectiveRes>();
                // Child controls whose name contains "Control" are removed until at most two
                // children remain on the grid, or until a pass removes nothing.
                while (table.dgvTable.Controls.Count > 2)
                {
                    int countBefore = table.dgvTable.Controls.Count;
                    for (int k = 0; k < table.dgvTable.Controls.Count; k++)
                        if ((table.dgvTable.Controls[k].Name).Contains("Control"))
                            table.dgvTable.Controls.Remove(table.dgvTable.Controls[k]);
                    if (table.dgvTable.Controls.Count == countBefore)
                        break;
                }
                lbSceneValue.Text = myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[CurrentSelectSceneID].SceneMark;
                table.dgvTable.Rows.Clear();
                // A device is listed only when no object in the scene has its DeviceID. For
                // example, zone devices 5, 6 and 7 with a scene object for device 6 give rows for
                // 5 and 7.
                for (int k = 0; k < myCloundInfo.myZoneInfo[ZoneIndex].myDeviceList.Count; k++)
                {
                    bool isNeed = true;
                    ElriTia.Device myDevice = myCloundInfo.myZoneInfo[ZoneIndex].myDeviceList[k];
                    for (int j = 0; j < myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; j++)
                    {
                        if (myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[CurrentSelectSceneID].myObjectList[j].DeviceID == myDevice.Id)
                        {
                            isNeed = false;
                            break;
                        }
                    }
                    if (isNeed)
                    {
                        #region new AddControl
                        ElriTia.SceneObjectiveRes myScene1 = new ElriTia.SceneObjectiveRes();
                        myScene1.DeviceID = myDevice.Id;
                        myScene1.DeviceName = myDevice.DeviceName;
                        myScene1.DeviceType = myDevice.DeviceType;
                        myScene1.LoopID = myDevice.LoopID;
                        myScene1.MAC = myDevice.MAC;
                        myScene1.DataString = "";
                        // Stays false until btnBind_Click finds the row ticked.
                        myScene1.isNewAdd = false;
                        // Both Id and SceneId take the scene's Id; SceneOBJId keeps its default,
                        // which column 6 shows.
                        myScene1.Id = myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[CurrentSelectSceneID].Id;
                        myScene1.SceneId = myCloundInfo.myZoneInfo[ZoneIndex].mySceneList[CurrentSelectSceneID].Id;

                        // Each device type gets a default command and data string, with the data
                        // bytes that string stands for (laid out as the scene read lays them out),
                        // which an edit of the data column writes into. Any type not named here
                        // keeps the default Command, an empty DataString and no bytes.
                        if (myDevice.DeviceType == ElriTia.DeviceType.LightDimming.ToString() ||
                            myDevice.DeviceType == ElriTia.DeviceType.LightSwitch.ToString())
                        {
                            myScene1.Command = 0x31;
                            myScene1.DataString = "100";
                            myScene1.DataBytes = new byte[4] { (byte)myScene1.LoopID, 100, 0, 0 };
                        }
                        else if (myDevice.DeviceType == ElriTia.DeviceType.LightRGB.ToString())
                        {
                            myScene1.Command = 0xE45C;
                            myScene1.DataString = "100,0,0,0";
                            // Eleven bytes: an edit of the data column fills indexes 1, 6, 7 and
                            // 8, and the rest stay zero.
                            myScene1.DataBytes = new byte[] { (byte)myScene1.LoopID, 100, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                        }
                        else if (myDevice.DeviceType == ElriTia.DeviceType.CurtainModule.ToString() ||
                            myDevice.DeviceType == ElriTia.DeviceType.CurtainRoller.ToString() ||
                            myDevice.DeviceType == ElriTia.DeviceType.CurtainTrietex.ToString())
                        {
                            myScene1.Command = 0xE3E0;
                            myScene1.DataString = "0";
                            myScene1.DataBytes = new byte[2] { (byte)myScene1.LoopID, 0 };
                        }
                        else if (myDevice.DeviceType == ElriTia.DeviceType.ACPanel.ToString())
                        {
                            myScene1.Command = 0xE3D8;
                            myScene1.DataString = "3,0";
                            // Unlike the other types, LoopID goes in the last byte and the first
                            // byte holds 3, the first value of the default DataString.
                            myScene1.DataBytes = new byte[4] { 0x03, 0, 0, (byte)myScene1.LoopID };
                        }
                        else if (myDevice.DeviceType == ElriTia.DeviceType.SceneControl.ToString())
                        {
                            myScene1.Command = 0x02;
                            myScene1.DataString = "0";
                            myScene1.DataBytes = new byte[2] { (byte)myScene1.LoopID, 0 };
                        }
                        else if (myDevice.DeviceType == ElriTia.DeviceType.UVSwitch.ToString())
                        {
                            myScene1.Command = 0xE01C;
                            myScene1.DataString = "0";
                            myScene1.DataBytes = new byte[2] { (byte)myScene1.LoopID, 0 };
                        }

                        // The INI key is "000" followed by the device type's number padded to two
                        // digits, so type number 4 reads key "00004".
                        string _devicetype = CsConst.mstrINIDefault.IniReadValue("CloundDeviceType", "000" + RENVETOSysPF.GetEnumValue(typeof(ElriTia.DeviceType), myScene1.DeviceType).ToString("d2"), "");
                        string _ControlType = CsConst.mstrINIDefault.IniReadValue("CloundControlType", "000" + RENVETOSysPF.GetEnumValue(typeof(ElriTia.DeviceType), myScene1.DeviceType).ToString("d2"), "");
                        // Column order is what the rest of the form relies on: 0 tick box, 1 name,
                        // 2 device type text, 3 MAC, 4 control type, 5 empty, 6 SceneOBJId, 7 data
                        // string, 8 loop, 9 device id.
                        object[] myD1 = { false, myScene1.DeviceName, _devicetype, myScene1.MAC, _ControlType, "", myScene1.SceneOBJId.ToString(), myScene1.DataString, myScene1.LoopID.ToString(), myScene1.DeviceID.ToString() };
                        table.dgvTable.Rows.Add(myD1);
                        #endregion
                        myObjectListTmp.Add(myScene1);
                    }
                }
                table.dgvTable_SizeChanged(null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// close this form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifyScene_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Every list item goes to the download dialog, ticked or not; only the ticked ones carry
        /// isNewAdd set to true.
        /// </summary>
        private void btnBind_Click(object sender, EventArgs e)
        {
            try
            {
                for (int k = 0; k < table.dgvTable.RowCount; k++)
                {
                    // The tick box value is compared as lower-case text, so only a value whose
                    // text is "true" counts as ticked.
                    if (table.dgvTable.Rows[k].Cells[0].Value.ToString().ToLower() == "true")
                    {
                        myObjectListTmp[k].isNewAdd = true;
                    }
                }
                // Set before the download dialog is created.
                CsConst.MyUpload2Down = 11;

                FrmDownloadShow frmTmp = new FrmDownloadShow(myObjectListTmp, myCloundInfo);
                frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
                // ShowDialog blocks until the dialog closes, and frmTmp_FormClosed runs before
                // this call returns.
                frmTmp.ShowDialog();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs after the download dialog closes. It makes the parent form reload the current scene
        /// in the background, then rebuilds the rows and list here from myCloundInfo, dropping
        /// earlier edits and ticks.
        /// </summary>
        private void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmClound.iniAllProcessBool();
            frmClound.isGetCurrentSceneInfo = true;
            frmClound.startBackground();
            getDeviceList();
        }
        #endregion

        #region Declaration
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnBind;
        private System.Windows.Forms.Panel pnlScene;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbSceneValue;
        private System.Windows.Forms.Label lbS1;
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only when the designer
            // created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnBind = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlScene = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbSceneValue = new System.Windows.Forms.Label();
            this.lbS1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnBind);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 401);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(938, 32);
            this.panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(496, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(160, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnModifyScene_Click);
            // 
            // btnBind
            // 
            this.btnBind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBind.Location = new System.Drawing.Point(284, 3);
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new System.Drawing.Size(160, 23);
            this.btnBind.TabIndex = 7;
            this.btnBind.Text = "Bind selected";
            this.btnBind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBind.UseVisualStyleBackColor = true;
            this.btnBind.Click += new System.EventHandler(this.btnBind_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlScene);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(938, 401);
            this.panel2.TabIndex = 1;
            // 
            // pnlScene
            // 
            this.pnlScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScene.Location = new System.Drawing.Point(0, 29);
            this.pnlScene.Name = "pnlScene";
            this.pnlScene.Size = new System.Drawing.Size(938, 372);
            this.pnlScene.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbSceneValue);
            this.panel3.Controls.Add(this.lbS1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(938, 29);
            this.panel3.TabIndex = 0;
            // 
            // lbSceneValue
            // 
            this.lbSceneValue.AutoSize = true;
            this.lbSceneValue.Location = new System.Drawing.Point(113, 6);
            this.lbSceneValue.Name = "lbSceneValue";
            this.lbSceneValue.Size = new System.Drawing.Size(0, 17);
            this.lbSceneValue.TabIndex = 2;
            // 
            // lbS1
            // 
            this.lbS1.AutoSize = true;
            this.lbS1.Location = new System.Drawing.Point(12, 6);
            this.lbS1.Name = "lbS1";
            this.lbS1.Size = new System.Drawing.Size(80, 17);
            this.lbS1.TabIndex = 1;
            this.lbS1.Text = "Scene name:";
            // 
            // FrmAddBindDevice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(938, 433);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddBindDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bind selected device to current scene";
            this.Load += new System.EventHandler(this.FrmAddBindDevice_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
