/*
 * Pushes the current project to a home-automation gateway at the typed IP address, or pulls a
 * project back from it. The combo box index picks one of three paths. Index 0 runs synchronously
 * on the UI thread against port 8290. Index 1 runs a BackgroundWorker that posts device files, the
 * room list, room device lists and global scenes to port 6001, or reads rooms and scenes back into
 * CsConst.ProjectDownload. Index 2 opens frmSolbeVio and then posts devices to port 8080. The
 * index-1 upload depends on call order, because UploadSimpleListConvertToJsonString rebuilds
 * CsConst.myiLifeRoomList, which the later room steps read, and static fields such as strIP,
 * intRoomId and upLoadBackgroundWorker carry state between the steps and the worker events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmTirdPart : Form
    {
        /// <summary>
        /// Gateway address for the current run. btnOK_Click and btnDownload_Click copy it from
        /// txtIP before any request is made. Every URL in this class is built from it, including in
        /// the static converters, so it has to be set before the worker starts.
        /// </summary>
        public static string strIP = "";
        /// <summary>
        /// Index into CsConst.myiLifeRoomList of the room being converted. UpLoadRoomDeviceList
        /// sets it on each pass, and IlifeRoomDeviceListConvertToJsonString reads it instead of
        /// taking a parameter. Its starting value of -1 makes that converter throw on the first
        /// indexing, which its catch turns into an empty string.
        /// </summary>
        public static int intRoomId = -1;
        public static List<int> iRENVETODevicesIDList = new List<int>();

        /// <summary>
        /// Static, so one worker is shared by all instances of the form. Each index-1 upload or
        /// download replaces it with a new worker and attaches the handlers to that instance only.
        /// The download helpers call ReportProgress on whatever this field holds, which works only
        /// while it is the running worker with WorkerReportsProgress set. The initial instance has
        /// that flag off, and ReportProgress on it throws InvalidOperationException.
        /// </summary>
        public static BackgroundWorker upLoadBackgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Reset to true when each upload or download starts. Every channel filter in the upload
        /// and in the room-list conversion also requires it to be true, so a false value would skip
        /// every channel. In this file it is only ever set to true.
        /// </summary>
        public static bool bIsSuccessUpLoad = true;

        /// <summary>
        /// Project passed to the constructor. The upload reads its rooms and scenes. btnOK_Click
        /// and btnDownload_Click write the typed IP back into its sIp.
        /// </summary>
        ProjectInformation TmpProject = null;
        /// <summary>
        /// 0 means upload and 1 means download. The button handlers set it before starting the
        /// worker, and both DoWork and RunWorkerCompleted branch on it. Any other value makes the
        /// worker do nothing.
        /// </summary>
        private byte bUploadOrDownload = 0;

        /// <summary>
        /// Set by MelvalioXiaoBaiUploadRoomAndScenes when a reply contains its marker text. When it
        /// is set, btnOK_Click shows INI message 99421 instead of 99504. It is cleared at the start
        /// of each upload that has something to send.
        /// </summary>
        private bool isNotAllow = false;
        /// <summary>
        /// Copy of cboSelect.SelectedIndex. The worker thread and both buttons branch on this field
        /// rather than on the control. It is updated only for indexes of zero or more.
        /// </summary>
        int CurrentSelectIndex = 0;

        /// <summary>
        /// When true, UpLoadGlobalScene sends the text from IlifeGlobalSceneInfoToJsonStringOld
        /// instead of the serialized scene. Nothing in this file sets it, so here it stays false.
        /// </summary>
        bool bIsOld2_2Version = false;
        /// <summary>
        /// Takes the project the dialog works on. The project must not be null, because its sIp is
        /// read at once.
        /// </summary>
        public frmTirdPart(ProjectInformation oTmpProjectInfo)
        {
            InitializeComponent();
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            TmpProject = oTmpProjectInfo;
            // A project without an IP gets the fixed default written into the project object
            // itself, not only into the control. That default is therefore what btnOK_Click writes
            // back if the user leaves the field unchanged.
            if (oTmpProjectInfo.sIp == null)
                oTmpProjectInfo.sIp = "192.168.10.250";
            txtIP.UserControlText = oTmpProjectInfo.sIp;
        }
    
        private void frmRENVETO_ON_Shown(object sender, EventArgs e)
        {
            // By the time Shown fires, the form is already placed, so this setting affects only
            // later showings of the same instance.
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary> 线程操作
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void upLoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception ends the work without a message. RunWorkerCompleted still runs and
            // re-enables the buttons. Because e.Result then stays null, a download that throws
            // never closes the dialog with OK.
            try
            {
                // Only index 1 does work on the worker. Index 0 runs synchronously in the click
                // handlers, and the index-2 branch is empty, so for those the worker just
                // completes and the buttons come back.
                if (CurrentSelectIndex == 1)
                {
                    if (bUploadOrDownload == 0)
                    {
                        // Progress runs from 0 before the device files, to 10 after the room list,
                        // to 20–40 after the room device lists, and to 60 and 100 after the
                        // scenes. The order of the steps is fixed: the first step rebuilds
                        // CsConst.myiLifeRoomList, which the next two read.
                        upLoadBackgroundWorker.ReportProgress(0);
                        
                        // Sends every device file one by one and rebuilds the room list. The first
                        // failure shows INI message 99504 and returns, which skips all later
                        // steps. Files already sent stay on the gateway.
                        if (!UploadSimpleListConvertToJsonString())
                        {
                            DialogResult dRsult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99504"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // Posts the names of the ordinary rooms collected by the previous step. It
                        // returns true without a request when there are no such rooms.
                        if (!UpLoadRoomList())
                        {
                            DialogResult dRsult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99504"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        upLoadBackgroundWorker.ReportProgress(10);
                        // Posts one path file per room. It sets intRoomId for each room and may
                        // raise CsConst.isSendEndHeads before the last room's post.
                        if (!UpLoadRoomDeviceList())
                        {
                            DialogResult dRsult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99504"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        upLoadBackgroundWorker.ReportProgress(20);
                        upLoadBackgroundWorker.ReportProgress(30);
                        upLoadBackgroundWorker.ReportProgress(40);
                        // Because || short-circuits, a failed scene-name list skips the per-scene
                        // posts entirely. Both calls show the same message on failure.
                        if (!UpLoadGlobalSceneList() || !UpLoadGlobalScene())
                        {
                            DialogResult dRsult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99504"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        upLoadBackgroundWorker.ReportProgress(60);
                        upLoadBackgroundWorker.ReportProgress(100);
                    }
                    else if (bUploadOrDownload == 1)
                    {
                        // The bool from the download is carried in e.Result to
                        // calculationWorker_RunWorkerCompleted. Only true there closes the dialog
                        // with OK.
                        e.Result = DownloadSettingFromApp();
                    }
                }
                else if (CurrentSelectIndex == 2)
                {
                    
                }
            }
            catch { }
        }


        private void upLoadBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // ProgressChanged runs on the UI thread, which created the worker. The IsBusy
                // check ignores reports once FormClosing has set the field to null or it points at
                // a finished worker. Every value reported in this file lies between 0 and 100,
                // which is the progress bar's default range.
                if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                {
                    tspbUpLoadProgress.Value = e.ProgressPercentage;
                    tsslbUpLoadProgressValue.Text = e.ProgressPercentage.ToString() + "%";
                }
            }
            catch { }
        }

        #region IlifeGlobalSceneToInfoToJsonString
        //{"Name":"休息模式","SceneIconPath":"DefaultSceneIcon.png","BackgroundImagePath":"Item/SecenDefaultBackground.png","DeviceFilePathList":["GlobalScene_休息模式_Equipment_LightDimming_0_1","GlobalScene_休息模式_Equipment_LightDimming_0_2","GlobalScene_休息模式_Equipment_CurtainTrietex_0_3","GlobalScene_休息模式_Equipment_LightDimming_1_1","GlobalScene_休息模式_Equipment_CurtainRoller_1_2","GlobalScene_休息模式_Equipment_CurtainRoller_1_3","GlobalScene_休息模式_Equipment_LightDimming_2_1","GlobalScene_休息模式_Equipment_CurtainTrietex_2_2","GlobalScene_休息模式_Equipment_CurtainTrietex_2_3","GlobalScene_休息模式_Equipment_LightDimming_3_1","GlobalScene_休息模式_Equipment_CurtainTrietex_3_2","GlobalScene_休息模式_Equipment_CurtainTrietex_3_3","GlobalScene_休息模式_Equipment_LightDimming_4_1","GlobalScene_休息模式_Equipment_CurtainRoller_4_2","GlobalScene_休息模式_Equipment_CurtainTrietex_4_3","GlobalScene_休息模式_Equipment_LightDimming_5_1","GlobalScene_休息模式_Equipment_LightSwitch_5_2","GlobalScene_休息模式_Equipment_LightDimming_6_1"]}

        public string IlifeGlobalSceneInfoToJsonStringOld()
        {
            // Builds the JSON text for the old scene format by hand. For each scene, it lists one
            // file name for each command whose subnet and device match a device in any room.
            StringBuilder sbInfo = new StringBuilder();
            // With no scenes, this returns an empty string, which UpLoadGlobalScene treats as
            // nothing to send.
            if (TmpProject.ScenesList == null || TmpProject.ScenesList.Count == 0)
                return "";
            try
            {
                // Collects the devices of all rooms into one flat list so each scene command can
                // be matched against them. Rooms with a null DevicesList are skipped.
                List<RenvetoDevice> TmpItemList = new List<RenvetoDevice>();
                foreach (RoomInformation TmpRoom in TmpProject.RoomsList)
                {
                    if (TmpRoom.DevicesList == null) continue;
                    TmpItemList.AddRange(TmpRoom.DevicesList);
                }

                for (int i = 0; i < TmpProject.ScenesList.Count; i++)
                {
                    string sTmpItem = "";
                    // The scene name comes from CsConst.myTemplates at the same index i, not from
                    // TmpProject.ScenesList. The icon and background paths are fixed texts.
                    sbInfo.Append("{\"Name\":\"" + CsConst.myTemplates[i].Name + "\",");
                    sbInfo.Append("\"SceneIconPath\":\"DefaultSceneIcon.png\",\"BackgroundImagePath\":\"Item / SecenDefaultBackground.png\",\"DeviceFilePathList\":");
                    sbInfo.Append("[");
                    sbInfo.Append(sTmpItem);
                    // For each command, the first device in the flat list with the same subnet and
                    // device id decides the entry. The break after the type branches stops the
                    // search at that first match.
                    foreach (UVCMD.ControlTargets tmpDevice in TmpProject.ScenesList[i].GpCMD)
                    {
                        foreach (RenvetoDevice TmpItem in TmpItemList)
                        {
                            if (tmpDevice.SubnetID == TmpItem.subnetID && tmpDevice.DeviceID == TmpItem.deviceID)
                            {
                                if (TmpItem.bigType == 1)
                                {
                                    StringBuilder sbTmp = new StringBuilder();

                                    if (TmpItem.smallType == 0)//Dimming
                                    {
                                        // The file name is the type text followed by subnet,
                                        // device, and Param1 padded to two digits. For example,
                                        // subnet 1, device 20 and Param1 3 give "..._1_20_03".
                                        // Each entry ends with a comma, which the removal after
                                        // the loops relies on.
                                        sbTmp.Append("\"GlobalScene_LightDimming_Equipment_LightDimming_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }
                                    else if (TmpItem.smallType == 1)//Switch
                                    {
                                        sbTmp.Append("\"GlobalScene_LightSwitch_Equipment_LightSwitch_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }
                                }
                                else if (TmpItem.bigType == 2)
                                {
                                    StringBuilder sbTmp = new StringBuilder();

                                    if (TmpItem.smallType == 0)//Trietex
                                    {
                                        sbTmp.Append("\"GlobalScene_CurtainTrietex_Equipment_CurtainTrietex_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }

                                    if (TmpItem.smallType == 1)//CurtainRoller
                                    {
                                        sbTmp.Append("\"GlobalScene_CurtainRoller_Equipment_CurtainRoller_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }

                                    if (TmpItem.smallType == 2)//CurtainModel
                                    {
                                        sbTmp.Append("\"GlobalScene_CurtainModel_Equipment_CurtainModel_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }
                                }
                                else if (TmpItem.bigType == 4)
                                {
                                    StringBuilder sbTmp = new StringBuilder();
                                    if (TmpItem.smallType == 0)//DryContact
                                    {
                                        sbTmp.Append("\"GlobalScene_DryContact_Equipment_DryContact_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }

                                    if (TmpItem.smallType == 1)//ButtonPanel
                                    {
                                        sbTmp.Append("\"GlobalScene_ButtonPanel_Equipment_ButtonPanel_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }

                                    if (TmpItem.smallType == 3)//ACPanel
                                    {
                                        sbTmp.Append("\"GlobalScene_ACPanel_Equipment_ACPanel_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }
                                }
                                else if (TmpItem.bigType == 7)
                                {
                                    StringBuilder sbTmp = new StringBuilder();

                                    if (TmpItem.smallType == 0)//HVAC
                                    {
                                        sbTmp.Append("\"GlobalScene_HVAC_Equipment_HVAC_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }

                                    if (TmpItem.smallType == 2)//ACInfrared
                                    {
                                        sbTmp.Append("\"GlobalScene_ACInfrared_Equipment_ACInfrared_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }

                                    if (TmpItem.smallType == 3)//ACPanel
                                    {
                                        sbTmp.Append("\"GlobalScene_ACPanel_Equipment_ACPanel_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }
                                }
                                else if (TmpItem.bigType == 8)
                                {
                                    StringBuilder sbTmp = new StringBuilder();

                                    if (TmpItem.smallType == 0)//TerrestrialHeat
                                    {
                                        sbTmp.Append("\"GlobalScene_TerrestrialHeat_Equipment_TerrestrialHeat_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }
                                }
                                else if (TmpItem.bigType == 9)
                                {
                                    StringBuilder sbTmp = new StringBuilder();

                                    if (TmpItem.smallType == 0)//MusicModel
                                    {
                                        sbTmp.Append("\"GlobalScene_MusicModel_Equipment_MusicModel_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }
                                }
                                else if (TmpItem.bigType == 254)
                                {
                                    StringBuilder sbTmp = new StringBuilder();

                                    if (TmpItem.smallType == 0)//OnePortBus
                                    {
                                        sbTmp.Append("\"GlobalScene_OOnePortBus_Equipment_OnePortBus_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }
                                    if (TmpItem.smallType == 1)//OnePortWirelessFR
                                    {
                                        sbTmp.Append("\"GlobalScene_OnePortWirelessFR_Equipment_OnePortWirelessFR_" + tmpDevice.SubnetID + "_" + tmpDevice.DeviceID + "_" + tmpDevice.Param1.ToString().PadLeft(2, '0') + "\",");
                                        sTmpItem = sbTmp.ToString();
                                    }
                                }

                                break;
                            }
                        }
                        sbInfo.Append(sTmpItem);
                    }
                }

                // Removes the last character, expected to be the comma after the final entry,
                // before closing the list and the object.
                sbInfo.Remove(sbInfo.Length - 1, 1);
                sbInfo.Append("]");
                sbInfo.Append("}");
            }
            catch
            {
                // On an exception, this returns whatever text was built up to that point.
                return sbInfo.ToString();
            }
            return sbInfo.ToString();
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The IP control reports " . . . ." when nothing has been typed. In that case, the
            // click does nothing, not even writing the IP back to the project.
            if (txtIP.UserControlText == null || txtIP.UserControlText == " . . . .")
                return;
            // An all-zero address shows INI message 99507 and starts nothing.
            if (txtIP.UserControlText == "0.0.0.0")
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99507"));
                return;
            }
            // Stored before any path starts, because the worker and the static converters read
            // strIP, not the control.
            strIP = txtIP.UserControlText;

            try
            {
                // Each run starts with the static flag true and both buttons disabled, so a second
                // run cannot start over the first. The synchronous paths re-enable the buttons at
                // their end. Index 1 re-enables them in RunWorkerCompleted.
                bIsSuccessUpLoad = true;
                btnOK.Enabled  = false;
                btnDownload.Enabled = false;
                bUploadOrDownload = 0;

                // The Xiao Bai path runs on the UI thread. The form does not repaint during the
                // HTTP calls, but the progress values it sets are shown once it returns.
                if (CurrentSelectIndex == 0)
                {
                    DialogResult dRsult;
                    if (MelvalioXiaoBaiUploadRoomAndScenes(strIP))
                    {
                        tspbUpLoadProgress.ProgressBar.Value = 100;
                        tsslbUpLoadProgressValue.Text = "100%";
                        dRsult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99505"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        // The marker-text reply gets its own message, 99421. Every other failure,
                        // including empty lists or an exception, shows 99504.
                        if (isNotAllow)
                        {
                            dRsult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99421"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                        else
                        {
                            dRsult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99504"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                    btnOK.Enabled = true;
                    btnDownload.Enabled = true;
                }
                else if (CurrentSelectIndex == 1)
                {
                    // A new worker is made for each run, so handlers from earlier runs are not
                    // attached twice. WorkerReportsProgress must be on, because DoWork and the
                    // download helpers call ReportProgress.
                    upLoadBackgroundWorker = new BackgroundWorker();
                    upLoadBackgroundWorker.WorkerReportsProgress = true;
                    upLoadBackgroundWorker.DoWork += new DoWorkEventHandler(upLoadBackgroundWorker_DoWork);
                    upLoadBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(upLoadBackgroundWorker_ProgressChanged);
                    upLoadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
                    // Returns at once. The buttons stay disabled until
                    // calculationWorker_RunWorkerCompleted runs.
                    upLoadBackgroundWorker.RunWorkerAsync();
                }
                else if (CurrentSelectIndex == 2)
                {
                    frmSolbeVio frm = new frmSolbeVio();
                    frm.ShowDialog();
                    // The device upload runs only when frmSolbeVio closes with OK. Like the
                    // synchronous first path, this one tells a failed upload and gives the
                    // buttons back when it has ended.
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        if (SolbeVioUploadRoomAndScenes(strIP))
                        {
                            tspbUpLoadProgress.ProgressBar.Value = 100;
                            tsslbUpLoadProgressValue.Text = "100%";
                        }
                        else MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99504"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    btnOK.Enabled = true;
                    btnDownload.Enabled = true;
                }
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message);
            }

            // The typed IP is written back to the project whatever the outcome, including a failed
            // upload or a cancelled frmSolbeVio dialog.
            if (TmpProject != null)
            {
                TmpProject.sIp = txtIP.UserControlText;
            } 
        }

        /// <summary>
        /// Posts the SolbeVio device list to port 8080. It returns true when nothing was sent. It
        /// returns false when the reply has no '0' character or anything throws.
        /// </summary>
        private bool SolbeVioUploadRoomAndScenes(string sIpAddress)
        {
            bool bResult = true;

            try
            {
                // The request is made only when CsConst.oTmpXiaoBaiDeviceList has items. The
                // payload itself is built from SolbeVio.tmpSolbeVioList.
                if ((CsConst.oTmpXiaoBaiDeviceList != null && CsConst.oTmpXiaoBaiDeviceList.Count != 0))
                {
                    //Upload
                    string sTmpSolbeVioDevices = SolbeVio.RenvetoDeviceConvertorToSolbeVioFormat(SolbeVio.tmpSolbeVioList);
                    string strTmpUrl = string.Format("http://{0}:8080/uploadRenvetoDevices",sIpAddress);
                    // A null or empty conversion is sent as an empty body rather than skipped.
                    if (string.IsNullOrEmpty(sTmpSolbeVioDevices)) sTmpSolbeVioDevices = string.Empty;
                    string strTmpResult11 = HTTPTransfer.PostMoths(strTmpUrl, sTmpSolbeVioDevices);
                    // Success means the reply contains the character '0' anywhere. For example,
                    // "0" or {"result":0} count as success, and a reply with no 0 digit fails. A
                    // null reply would throw on Contains, and the catch returns false.
                    if (strTmpResult11.Contains("0"))
                    {


                    }
                    else
                    {
                        bResult = false;
                    }
                }
                return bResult;
            }
            // Whatever throws here is a failed upload, not a sent one.
            catch { return false; }
        }
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs on the UI thread after DoWork ends, for both uploads and downloads and also
                // after an exception in DoWork. That makes this the one place the index-1 path
                // gives the buttons back.
                btnOK.Enabled = true;
                btnDownload.Enabled = true;
                // The app download ends the dialog with OK only when DownloadSettingFromApp went through.
                if (CurrentSelectIndex == 1 && bUploadOrDownload == 1 && Equals(e.Result, true)) DialogResult = DialogResult.OK;
            }
            catch { }
        }

        /// <summary>
        /// Despite the name, this sends one JSON file per qualifying channel to the gateway through
        /// Shared.FileUtils.SendJsonString and rebuilds CsConst.myiLifeRoomList. It returns false
        /// on the first failed send or any exception, and true otherwise.
        /// </summary>
        public bool UploadSimpleListConvertToJsonString()
        {
            StringBuilder sbInfo = new StringBuilder();

            try
            {
                // isOneIp stays true only when every room is a special-scene, security, one-IP or
                // Bridator room. It decides whether the end marker is raised on the last special
                // scene of a room.
                bool isOneIp = true;
                foreach (RoomInformation tmpid in TmpProject.RoomsList)
                {
                    RoomInformation ItemWithIndex = tmpid;
                    // A null room leaves the flag unchanged. So does any room of one of the four
                    // special kinds.
                    if (ItemWithIndex != null && !ItemWithIndex.isSpecialScene && !ItemWithIndex.isSecurity && !ItemWithIndex.isOneIP &&!ItemWithIndex.isBridator)
                    {
                        isOneIp = false;
                        break;
                    }
                }

                if (TmpProject != null && TmpProject.RoomsList != null)
                {
                    int intRomIndex = 0;
                    // The list is rebuilt on every call. A room is added only after all of its
                    // devices have been sent, and only when its DevicesList has items. A room that
                    // fails part-way is therefore left out, and UpLoadRoomList never names an
                    // empty room.
                    CsConst.myiLifeRoomList = new List<RoomInformation>();
                    foreach (RoomInformation tmpRoom in TmpProject.RoomsList)
                    {
                        RoomInformation ItemWithIndex = tmpRoom;
                        if (ItemWithIndex.DevicesList != null && ItemWithIndex.DevicesList.Count != 0)
                        {
                            foreach(RenvetoDevice tmpDevice in ItemWithIndex.DevicesList)
                            {
                                // The branches are tried in order. The light and RGB type tests
                                // come first. The bigType tests (2, 3, 4, 7, 8, 9, 10, 16) follow.
                                // The universal, Bridator, scene and STB type tests are reached
                                // only when bigType matches none of those, and bigType 254 comes
                                // last.
                                if (tmpDevice is RenvetoSimpleLights)////Lights
                                {
                                    foreach (DimmerChannel TmpChnIndex in ((RenvetoSimpleLights)tmpDevice).sumLightChns)
                                    {
                                        // A channel is sent only when curStatus has at least two
                                        // bytes, byte 1 equals 248, and bIsSuccessUpLoad is true.
                                        // The download code sets byte 1 of loaded items to 248, so
                                        // downloaded channels pass this check.
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            // smallType 0 is sent as a dimmer, and 1 or 136 as a
                                            // switch. Any other light subtype sends nothing for
                                            // its channels.
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.LightDimming oTmp = new Shared.LightDimming();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                // Convert.ToByte throws OverflowException for an id
                                                // outside 0–255. The outer catch then makes the
                                                // whole upload return false.
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                // The first failed send aborts the whole upload with
                                                // false. Files sent before it remain on the gateway.
                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                            else if (tmpDevice.smallType == 1 || tmpDevice.smallType == 136)
                                            {
                                                Shared.LightSwitch oTmp = new Shared.LightSwitch();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice is RenvetoSimpleRGBLightDevice)
                                {
                                    foreach (BasicRenvetoRGBLight TmpChnIndex in ((RenvetoSimpleRGBLightDevice)tmpDevice).sumRGBLightDevice)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            Shared.LightLogic oTmp = new Shared.LightLogic();
                                            oTmp.Type = Shared.DeviceType.LightRGB;
                                            oTmp.SubnetID = TmpChnIndex.myRGBLightDevice.SubnetID;
                                            oTmp.DeviceID = TmpChnIndex.myRGBLightDevice.DeviceID;
                                            oTmp.Name = TmpChnIndex.myRGBLightDevice.Name;
                                            oTmp.LoopID = TmpChnIndex.myRGBLightDevice.LoopID;

                                            Shared.FileUtils.SendJsonString(oTmp, strIP);
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 2)//Curtain
                                {
                                    foreach (BasicCurtain TmpChnIndex in ((RenvetoSimpleCurtains)tmpDevice).sumCurtainChns)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.CurtainTrietex oTmp = new Shared.CurtainTrietex();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                            else if (tmpDevice.smallType == 1)
                                            {
                                                Shared.CurtainRoller oTmp = new Shared.CurtainRoller();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                            else if (tmpDevice.smallType == 2)
                                            {
                                                Shared.CurtainModel oTmp = new Shared.CurtainModel();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 3)//IR
                                {
                                    foreach (BasicRenvetoSimpleIR TmpChnIndex in ((RenvetoSimpleIR)tmpDevice).sumIRs)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.InfraredMode oTmp = new Shared.InfraredMode();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);
                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 4)//HvacControl
                                    continue;
                                else if (tmpDevice.bigType == 7)/////HVAC
                                {
                                    foreach (ACChannel TmpChnIndex in ((RenvetoSimpleHVAC)tmpDevice).sumACChnnels)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.HVAC oTmp = new Shared.HVAC();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                            else if (tmpDevice.smallType == 1)
                                            {
                                                // Subtype 1 channels are skipped one by one. The
                                                // loop goes on to the next channel.
                                                continue;
                                            }
                                            else if (tmpDevice.smallType == 2)
                                            {
                                                Shared.ACInfrared oTmp = new Shared.ACInfrared();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                            else if (tmpDevice.smallType == 3)
                                            {
                                                Shared.ACPanel oTmp = new Shared.ACPanel();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 8)
                                {
                                    foreach (BasicRenvetoSimpleFloorHeating TmpChnIndex in ((RenvetoSimpleFloorHeating)tmpDevice).sumFloorHeatings)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.FoolHeat oTmp = new Shared.FoolHeat();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                            else if (tmpDevice.smallType == 1)
                                            {
                                                // The panel subtype takes its subnet and device id
                                                // from the channel, not from the device as the other
                                                // branches do.
                                                Shared.FoolHeatPanel oTmp = new Shared.FoolHeatPanel();
                                                oTmp.SubnetID = TmpChnIndex.subnetID;
                                                oTmp.DeviceID = TmpChnIndex.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 9)//MediaCenter
                                {
                                    foreach (BasicRenvetoSimpleMusicModel TmpChnIndex in ((RenvetoSimpleMusicModel)tmpDevice).sumMusicModels)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.MusicModel oTmp = new Shared.MusicModel();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.MusicType = TmpChnIndex.bytMusicType;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 10)//Security
                                {
                                    // Only subtype 0 is handled. A module-level file, sent through
                                    // the overload with an extra empty-string argument, goes out
                                    // first. Then one file is sent per qualifying area channel.
                                    if (tmpDevice.smallType == 0)
                                    {
                                        Shared.SecurityModul oTmp = new Shared.SecurityModul();
                                        oTmp.SubnetID = tmpDevice.subnetID;
                                        oTmp.DeviceID = tmpDevice.deviceID;
                                        oTmp.Name = tmpDevice.remark;

                                        if (!Shared.FileUtils.SendJsonString(oTmp, "", strIP))
                                            return false;

                                        foreach (BasicRenvetoSimpleSecurityModel TmpChnIndex in ((RenvetoSimpleSecurityModel)tmpDevice).sumSecurityModels)
                                        {
                                            if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                            {
                                                oTmp = new Shared.SecurityModul();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.SensorList = new List<Shared.ScurityDryContact>();
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);
                                                // The area number equals the channel id. It is also
                                                // written into every sensor that passes the filter,
                                                // and that write changes the project's own sensor
                                                // objects.
                                                oTmp.AreaNumber = oTmp.LoopID;
                                                if (TmpChnIndex.DryContact != null)
                                                {
                                                    foreach (BasicRenvetoSimpleSecurityModelDrycontact TmpSensor in TmpChnIndex.DryContact)
                                                    {
                                                        if (TmpSensor.curStatus != null && TmpSensor.curStatus.Length >= 2 && TmpSensor.curStatus[1] == 248 && bIsSuccessUpLoad)
                                                        {
                                                            if (TmpSensor.myDryContact != null)
                                                            {
                                                                TmpSensor.myDryContact.AreaNumber = oTmp.AreaNumber;
                                                                oTmp.SensorList.Add(TmpSensor.myDryContact);
                                                            }
                                                        }
                                                    }
                                                }

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 16)//FanControl
                                {
                                    foreach (BasicRenvetoSimpleFan TmpChnIndex in ((RenvetoSimpleFan)tmpDevice).sumFans)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.FanModule oTmp = new Shared.FanModule();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice is RenvetoSimpleUniversalDevice)//UNIVERSAL DEVICE
                                {
                                    foreach (BasicRenvetoSimpleUniversal TmpChnIndex in ((RenvetoSimpleUniversalDevice)tmpDevice).sumUniversalDevice)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            // The universal device object stored on the channel is
                                            // sent as it is, without copying its fields into a new
                                            // object.
                                            Shared.UniversalDevice oTmp = TmpChnIndex.myUniversalDevice;

                                            if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                return false;

                                        }
                                    }
                                }
                                else if (tmpDevice is BridatorSpecial)
                                {
                                    Shared.BridaTorModule oTmp = new Shared.BridaTorModule();
                                    // The BridaTor module holds exactly seven path slots, and
                                    // channel id N fills slot N-1. An id of 0 or above 7 throws,
                                    // and the whole upload returns false.
                                    oTmp.BridaTorDevicePaths = new string[7];
                                    oTmp.SubnetID = tmpDevice.subnetID;
                                    oTmp.DeviceID = tmpDevice.deviceID;
                                    oTmp.LoopID = 0;
                                    oTmp.Name = tmpDevice.remark;
                                    // The units travel inside the module too: the download reads
                                    // them back from BridaTorACs.
                                    oTmp.BridaTorACs = ((BridatorSpecial)tmpDevice).Bridator.Select(b => b.myBridator).ToArray();
                                    foreach (BasicRenvetoSimpleSpecialBridator TmpChnIndex in ((BridatorSpecial)tmpDevice).Bridator)
                                    {
                                        // Path slot id-1 gets the unit's type text, subnet, device
                                        // and loop joined by underscores, with the loop not
                                        // padded. For example, a unit of type T on subnet 1,
                                        // device 20, loop 3 gives "Equipment_T_1_20_3".
                                        oTmp.BridaTorDevicePaths[TmpChnIndex.id - 1] = "Equipment_" + TmpChnIndex.myBridator.Type.ToString() + "_" + TmpChnIndex.myBridator.SubnetID.ToString() +
                                            "_" + TmpChnIndex.myBridator.DeviceID.ToString() + "_" + TmpChnIndex.myBridator.LoopID.ToString();
                                        // Each unit is sent before the module, so the module file
                                        // goes out last. A null unit is skipped for sending, but
                                        // its path has already been built from it.
                                        Shared.BridaTorAC oTmpAc = TmpChnIndex.myBridator;
                                        if (oTmpAc != null)
                                        {
                                            if (!Shared.FileUtils.SendJsonString(oTmpAc, strIP))
                                                return false;
                                        }
                                    }
                                    if (!Shared.FileUtils.SendJsonString(oTmp, "", strIP))
                                        return false;
                                }
                                else if (tmpDevice is RoomScene)//ROOMSCENE DEVICE
                                {
                                    // Each scene command becomes one Shared.Common: obj1 holds
                                    // Type, and obj2–obj5 hold Param1–Param4 as they are.
                                    Shared.Scene oTmp = new Shared.Scene();
                                    oTmp.busScene = true;
                                    oTmp.Name = tmpDevice.remark;
                                    oTmp.GlobalSceneDeviceList = new List<Shared.Common>();
                                    if ((tmpDevice as RoomScene).CMD != null && (tmpDevice as RoomScene).CMD.Count > 0)
                                    {
                                        foreach (UVCMD.ControlTargets CMD in (tmpDevice as RoomScene).CMD)
                                        {
                                            UVCMD.ControlTargets CMDS = CMD;
                                            Shared.Common oTmpCommon = new Shared.Common();
                                            oTmpCommon.obj1 = CMDS.Type;
                                            oTmpCommon.SubnetID = CMDS.SubnetID;
                                            oTmpCommon.DeviceID = CMDS.DeviceID;

                                            oTmpCommon.obj2 = CMDS.Param1;
                                            oTmpCommon.obj3 = CMDS.Param2;
                                            oTmpCommon.obj4 = CMDS.Param3;
                                            oTmpCommon.obj5 = CMDS.Param4;
                                            if (CMD.Type == 92)
                                            {
                                                if (CMD.Type == 17) oTmpCommon.obj2 = Convert.ToByte(CMD.Param2 - 2);
                                            }
                                            oTmp.GlobalSceneDeviceList.Add(oTmpCommon);
                                        }
                                    }

                                    // The file is named after the room and the scene. For example,
                                    // room Hall and scene Night give UploadRoomScene_Hall_Night.
                                    // That matches the RoomScene_Hall_Night path that
                                    // IlifeRoomDeviceListConvertToJsonString puts into the room's
                                    // SceneFilePathList.
                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=UploadRoomScene_{1}", strIP, tmpRoom.sRoomName + "_" + oTmp.Name);
                                    string strTmpJson = Newtonsoft.Json.JsonConvert.SerializeObject(oTmp);
                                    if (strTmpJson == null || strTmpJson == "")
                                        continue;
                                    else
                                    {
                                        // Unlike the device files, scenes are posted directly with
                                        // PostMothsApp. A false return aborts the whole upload.
                                        bool result = HTTPTransfer.PostMothsApp(strTmpUrl, strTmpJson);
                                        if (!result)
                                            return false;
                                    }
                                }
                                else if (tmpDevice is SpecialScene)//SPECIAL SCENE DEVICE
                                {
                                    Shared.Scene oTmp = new Shared.Scene();
                                    oTmp.busScene = true;
                                    oTmp.Name = tmpDevice.remark;
                                    oTmp.GlobalSceneDeviceList = new List<Shared.Common>();
                                    if ((tmpDevice as SpecialScene).CMD != null && (tmpDevice as SpecialScene).CMD.Count > 0)
                                    {
                                        foreach (UVCMD.ControlTargets CMD in (tmpDevice as SpecialScene).CMD)
                                        {
                                            UVCMD.ControlTargets CMDS = CMD;
                                            Shared.Common oTmpCommon = new Shared.Common();
                                            oTmpCommon.obj1 = CMDS.Type;
                                            oTmpCommon.SubnetID = CMDS.SubnetID;
                                            oTmpCommon.DeviceID = CMDS.DeviceID;

                                            oTmpCommon.obj2 = CMDS.Param1;
                                            oTmpCommon.obj3 = CMDS.Param2;
                                            oTmpCommon.obj4 = CMDS.Param3;
                                            oTmpCommon.obj5 = CMDS.Param4;
                                            if (CMD.Type == 92)
                                            {
                                                if (CMD.Type == 17) oTmpCommon.obj2 = Convert.ToByte(CMD.Param2 - 2);
                                            }
                                            oTmp.GlobalSceneDeviceList.Add(oTmpCommon);
                                        }
                                    }

                                    // Special scenes are named by scene name alone, without the
                                    // room, so two rooms with a special scene of the same name
                                    // post to the same command.
                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=UploadSpecialScene_{1}", strIP, oTmp.Name);
                                    string strTmpJson = Newtonsoft.Json.JsonConvert.SerializeObject(oTmp);
                                    if (strTmpJson == null || strTmpJson == "")
                                        continue;
                                    else
                                    {
                                        if (isOneIp)
                                        {
                                            // When every room is of a special kind and this scene
                                            // is the room's last device, CsConst.isSendEndHeads is
                                            // raised before the post. IndexOf finds the first
                                            // entry equal to this device.
                                            if (tmpRoom.DevicesList.IndexOf(tmpDevice) == tmpRoom.DevicesList.Count - 1)
                                                CsConst.isSendEndHeads = true;
                                        }
                                        bool result = HTTPTransfer.PostMothsApp(strTmpUrl, strTmpJson);
                                        if (!result)
                                            return false;
                                    }
                                }
                                else if (tmpDevice is RenvetoSimpleSTBDevice)//TV STB INFRARED DEVICE
                                {
                                    // STB devices take subnet, device, loop and name from
                                    // sumDevice. Channel status is not checked. One file is sent
                                    // per device.
                                    Shared.InfraredMode oTmp = new Shared.InfraredMode();
                                    oTmp.InfraredType = Shared.InfraredType.STB;
                                    oTmp.SubnetID = ((RenvetoSimpleSTBDevice)tmpDevice).sumDevice.SubnetID;
                                    oTmp.DeviceID = ((RenvetoSimpleSTBDevice)tmpDevice).sumDevice.DeviceID;
                                    oTmp.LoopID = ((RenvetoSimpleSTBDevice)tmpDevice).sumDevice.LoopID;
                                    oTmp.Name = ((RenvetoSimpleSTBDevice)tmpDevice).sumDevice.Name;
                                    if (!Shared.FileUtils.SendJsonString(oTmp, "", strIP))
                                        return false;
                                }
                                else if (tmpDevice.bigType == 254)//二合一 BUS模块  & WIRELESS FR MODULE
                                {
                                    foreach (BasicRenvetoSimpleIPModel TmpChnIndex in ((RenvetoSimpleIPModel)tmpDevice).sumIPModels)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.OnePortBus oTmp = new Shared.OnePortBus();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);
                                                // An empty MAC gets the fixed default, and commas
                                                // become dots. For example, "00,11,22" becomes
                                                // "00.11.22". Both changes are written back into the
                                                // project's device before being copied into the
                                                // file.
                                                if (((RenvetoSimpleIPModel)tmpDevice).MAC == null || ((RenvetoSimpleIPModel)tmpDevice).MAC == "")
                                                    ((RenvetoSimpleIPModel)tmpDevice).MAC = "00.00.00.00.00.00.00.00";
                                                if (((RenvetoSimpleIPModel)tmpDevice).MAC.Contains(','))
                                                    ((RenvetoSimpleIPModel)tmpDevice).MAC = ((RenvetoSimpleIPModel)tmpDevice).MAC.Replace(',', '.');
                                                oTmp.MAC = ((RenvetoSimpleIPModel)tmpDevice).MAC;
                                                oTmp.Remote_GroupName = ((RenvetoSimpleIPModel)tmpDevice).GroupName;
                                                oTmp.Remote_ProjectName = ((RenvetoSimpleIPModel)tmpDevice).ProjectName;
                                                oTmp.Remote_UserName = ((RenvetoSimpleIPModel)tmpDevice).UserName;
                                                oTmp.Remote_Password = ((RenvetoSimpleIPModel)tmpDevice).Password;
                                                oTmp.Remote_IP1 = ((RenvetoSimpleIPModel)tmpDevice).IP1;
                                                oTmp.Remote_IP1_Prot = ((RenvetoSimpleIPModel)tmpDevice).IP1_Port;

                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                            else if (tmpDevice.smallType == 1)
                                            {
                                                // The wireless subtype carries the same remote
                                                // fields but no MAC.
                                                Shared.OnePortWirelessFR oTmp = new Shared.OnePortWirelessFR();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);
                                                oTmp.Remote_GroupName = ((RenvetoSimpleIPModel)tmpDevice).GroupName;
                                                oTmp.Remote_ProjectName = ((RenvetoSimpleIPModel)tmpDevice).ProjectName;
                                                oTmp.Remote_UserName = ((RenvetoSimpleIPModel)tmpDevice).UserName;
                                                oTmp.Remote_Password = ((RenvetoSimpleIPModel)tmpDevice).Password;
                                                oTmp.Remote_IP1 = ((RenvetoSimpleIPModel)tmpDevice).IP1;
                                                oTmp.Remote_IP1_Prot = ((RenvetoSimpleIPModel)tmpDevice).IP1_Port;
                             
                                                if (!Shared.FileUtils.SendJsonString(oTmp, strIP))
                                                    return false;
                                            }
                                        }
                                    }
                                }
                                else continue;
                            }
                            CsConst.myiLifeRoomList.Add(ItemWithIndex);
                        }
                        intRomIndex++;
                    }
                }
            }
            catch(Exception ex)
            {
                // The exception goes only to the debug output. The caller sees false and shows its
                // own message.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a device JSON object by hand. Type is BigClass × 256 + SmallClass, so BigClass 2
        /// and SmallClass 1 give 513. obj1 is always 1, and Name is placed between quotes as given.
        /// </summary>
        public static string StructToJsonToString(int SubId, int DevId, int ChannelId, int BigClass, int SmallClass, string Name, int DeviceTextID)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                int Type = (BigClass * 256) + SmallClass;

                sb.Append("{");
                sb.Append("\"SubnetID\":" + SubId.ToString() + ",");
                sb.Append("\"DeviceID\":" + DevId.ToString() + ",");
                sb.Append("\"LoopID\":" + ChannelId + ",");

                sb.Append("\"Type\":" + Type + ",");

                sb.Append("\"obj1\":1,");
                sb.Append("\"DeviceTextID\":" + DeviceTextID + ",");
                sb.Append("\"Name\":\"" + Name + "\", ");
                sb.Append("\"BigClass\":" + BigClass + ",");
                sb.Append("\"MinClass\":" + SmallClass);
                sb.Append("}");

                return sb.ToString();
            }
            catch
            {
                return sb.ToString();
            }
        }

        /// <summary>
        /// Variant for remote-access modules. It has no Type field, a fixed DeviceTextID of -1, and
        /// a fixed port text of "9999".
        /// </summary>
        public static string StructToJsonToString(int SubId, int DevId, int ChannelId, int BigClass, int SmallClass, string Name,
            string GroupName, string ProjectName, string UserName, string PWD, string IP)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("{");
                sb.Append("\"SubnetID\":" + SubId.ToString() + ",");
                sb.Append("\"DeviceID\":" + DevId.ToString() + ",");
                sb.Append("\"LoopID\":" + ChannelId + ",");

                sb.Append("\"Name\":\"" + Name + "\", ");
                sb.Append("\"BigClass\":" + BigClass + ",");
                sb.Append("\"MinClass\":" + SmallClass + ",");
                sb.Append("\"DeviceTextID\":-1,");
                sb.Append("\"Remote_GroupName\":\"" + GroupName + "\", ");
                sb.Append("\"Remote_ProjectName\":\"" + ProjectName + "\", ");
                sb.Append("\"Remote_UserName\":\"" + UserName + "\", ");
                sb.Append("\"Remote_Password\":\"" + PWD + "\", ");
                sb.Append("\"Remote_IP1\":\"" + IP + "\", ");
                sb.Append("\"Remote_IP1_Prot\":\"9999\", ");
                sb.Append("\"obj1\":1");
                sb.Append("}");
                return sb.ToString();
            }
            catch
            {
                return sb.ToString();
            }
        }

        /// <summary>
        /// Same as the first variant, with WindSpeed and Switch added before Type. The Type formula
        /// is the same.
        /// </summary>
        public static string StructToJsonToString(int SubId, int DevId, int ChannelId, int BigClass, int SmallClass, string Name, int DeviceTextID, byte WindSpeed, byte Switch)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                int Type = (BigClass * 256) + SmallClass;

                sb.Append("{");
                sb.Append("\"SubnetID\":" + SubId.ToString() + ",");
                sb.Append("\"DeviceID\":" + DevId.ToString() + ",");
                sb.Append("\"LoopID\":" + ChannelId + ",");

                sb.Append("\"WindSpeed\":" + WindSpeed + ",");
                sb.Append("\"Switch\":" + Switch + ",");

                sb.Append("\"Type\":" + Type + ",");

                sb.Append("\"obj1\":1,");
                sb.Append("\"DeviceTextID\":" + DeviceTextID + ",");
                sb.Append("\"Name\":\"" + Name + "\", ");
                sb.Append("\"BigClass\":" + BigClass + ",");
                sb.Append("\"MinClass\":" + SmallClass);
                sb.Append("}");

                return sb.ToString();
            }
            catch
            {
                return sb.ToString();
            }
        }
        #region  Upload RoomList
        public bool UpLoadRoomList()
        {
            try
            {
                // Posts only when the previous step has collected rooms. With none, it returns
                // true without a request, so the upload goes on.
                if (CsConst.myiLifeRoomList != null && CsConst.myiLifeRoomList.Count != 0)
                {
                    string strTmpUrl = string.Format("http://{0}:6001/?Command=UploadRoomList", strIP);
                    string strTmpJson = IlifeRoomListConvertToJsonString();
                    // An empty list text counts as success without a post.
                    if (strTmpJson == null || strTmpJson == "")
                        return true;
                    else
                    {
                        if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpJson))
                            return false;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a JSON array of "Room_" plus the name of each room that is of none of the four
        /// special kinds. For example, rooms Hall and Kitchen give ["Room_Hall","Room_Kitchen"].
        /// </summary>
        public static string IlifeRoomListConvertToJsonString()
        {
            StringBuilder sbInfo = new StringBuilder();
            try
            {
                sbInfo.Append("[");
                for (int i = 0; i < CsConst.myiLifeRoomList.Count; i++)
                {
                    if (!CsConst.myiLifeRoomList[i].isOneIP
                       && !CsConst.myiLifeRoomList[i].isSecurity
                       && !CsConst.myiLifeRoomList[i].isSpecialScene
                       && !CsConst.myiLifeRoomList[i].isBridator)
                    {
                        sbInfo.Append("\"Room_" + CsConst.myiLifeRoomList[i].sRoomName + "\",");
                    }
                }
                // Removes the comma after the last name before closing the array.
                sbInfo.Remove(sbInfo.Length - 1, 1);
                sbInfo.Append("]");

                return sbInfo.ToString();
            }
            catch
            {
                return sbInfo.ToString();
            }
        }
        #endregion
        #region  Upload RoomDeviceList
        public bool UpLoadRoomDeviceList()
        {
            try
            {
                if (CsConst.myiLifeRoomList != null && CsConst.myiLifeRoomList.Count != 0)
                {
                    for (int i = 0; i < CsConst.myiLifeRoomList.Count; i++)
                    {
                        // The static intRoomId is set before the converter is called, because the
                        // converter reads the room from it. The room name is also passed, and
                        // becomes the Name field.
                        intRoomId = i;
                        string strTmpUrl = string.Format("http://{0}:6001/?Command=UploadRoom_{1}", strIP, CsConst.myiLifeRoomList[i].sRoomName);
                        string strTmpJson = IlifeRoomDeviceListConvertToJsonString(CsConst.myiLifeRoomList[i].sRoomName);

                        // Rooms with no devices, or of a special kind, convert to an empty string
                        // and are skipped without a post.
                        if (strTmpJson == null || strTmpJson == "")
                            continue;
                        else
                        {
                            // CsConst.isSendEndHeads is raised just before the post for the last
                            // room in the list. If that last room is skipped as empty, the flag is
                            // not raised here.
                            if (i == CsConst.myiLifeRoomList.Count - 1)
                                CsConst.isSendEndHeads = true;
                            if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpJson))
                                return false;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        //{"DeviceList":[],"Name":"Unnamed1","Floor":1,"DeviceFilePathList":["Equipment_1_1_2_1","Equipment_1_1_2_2","Equipment_2_1_2_3"],"SceneFilePathList":["RoomScene_BedroomScene"]}
        public static string IlifeRoomDeviceListConvertToJsonString(string strCurrentRoomName)
        {
            // Builds the path file for the room at intRoomId. The device handling mirrors
            // UploadSimpleListConvertToJsonString, but devices are collected instead of sent.
            string sTmpItem = "";

            try
            {
                // A room with no devices returns an empty string, which UpLoadRoomDeviceList
                // skips.
                if (CsConst.myiLifeRoomList[intRoomId].DevicesList == null || CsConst.myiLifeRoomList[intRoomId].DevicesList.Count == 0)
                    return "";

                for (int i = 0; i < CsConst.myiLifeRoomList.Count; i++)
                {
                    if (i == intRoomId)
                    {
                        // Rooms of the four special kinds produce no file, and the result stays
                        // empty.
                        if (!CsConst.myiLifeRoomList[i].isOneIP
                           && !CsConst.myiLifeRoomList[i].isSecurity
                           && !CsConst.myiLifeRoomList[i].isSpecialScene
                           && !CsConst.myiLifeRoomList[i].isBridator)
                        {
                            Shared.Room oTmpRoom = new Shared.Room();
                            oTmpRoom.DeviceList = new List<Shared.Common>();
                            oTmpRoom.DeviceFilePathList = new List<string>();
                            oTmpRoom.SceneFilePathList = new List<string>();

                            oTmpRoom.Name = strCurrentRoomName;
                            oTmpRoom.Floor = CsConst.myiLifeRoomList[i].strFloor;

                            // Only these device kinds get paths: lights, RGB, bigTypes 2, 3, 7, 8,
                            // 9 and 16, universal devices, and room scenes. Security, STB, bigType
                            // 254, Bridator and special-scene devices fall through to continue.
                            foreach (RenvetoDevice tmpDevice in CsConst.myiLifeRoomList[i].DevicesList)
                            {
                                if (tmpDevice is RenvetoSimpleLights)//Lights
                                {
                                    foreach (DimmerChannel TmpChnIndex in ((RenvetoSimpleLights)tmpDevice).sumLightChns)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.LightDimming oTmp = new Shared.LightDimming();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                            else if (tmpDevice.smallType == 1 || tmpDevice.smallType == 136)
                                            {
                                                Shared.LightSwitch oTmp = new Shared.LightSwitch();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice is RenvetoSimpleRGBLightDevice)//RGB
                                {
                                    foreach (BasicRenvetoRGBLight TmpChnIndex in ((RenvetoSimpleRGBLightDevice)tmpDevice).sumRGBLightDevice)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            Shared.LightLogic oTmp = new Shared.LightLogic();
                                            oTmp.SubnetID = TmpChnIndex.myRGBLightDevice.SubnetID;
                                            oTmp.DeviceID = TmpChnIndex.myRGBLightDevice.DeviceID;
                                            oTmp.Name = TmpChnIndex.myRGBLightDevice.Name;
                                            oTmp.LoopID = TmpChnIndex.myRGBLightDevice.LoopID;

                                            oTmpRoom.DeviceList.Add(oTmp);
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 2)//Curtain
                                {
                                    foreach (BasicCurtain TmpChnIndex in ((RenvetoSimpleCurtains)tmpDevice).sumCurtainChns)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.CurtainTrietex oTmp = new Shared.CurtainTrietex();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                            else if (tmpDevice.smallType == 1)
                                            {
                                                Shared.CurtainRoller oTmp = new Shared.CurtainRoller();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                            else if (tmpDevice.smallType == 2)
                                            {
                                                Shared.CurtainModel oTmp = new Shared.CurtainModel();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 3)//IR
                                {
                                    foreach (BasicRenvetoSimpleIR TmpChnIndex in ((RenvetoSimpleIR)tmpDevice).sumIRs)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.InfraredMode oTmp = new Shared.InfraredMode();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);
                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 4)//HvacControl
                                    continue;
                                else if (tmpDevice.bigType == 7)//HVAC
                                {
                                    foreach (ACChannel TmpChnIndex in ((RenvetoSimpleHVAC)tmpDevice).sumACChnnels)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.HVAC oTmp = new Shared.HVAC();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                            else if (tmpDevice.smallType == 1)
                                            {
                                                continue;
                                            }
                                            else if (tmpDevice.smallType == 2)
                                            {
                                                Shared.ACInfrared oTmp = new Shared.ACInfrared();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                            else if (tmpDevice.smallType == 3)
                                            {
                                                Shared.ACPanel oTmp = new Shared.ACPanel();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 8)//FloorHeat
                                {
                                    foreach (BasicRenvetoSimpleFloorHeating TmpChnIndex in ((RenvetoSimpleFloorHeating)tmpDevice).sumFloorHeatings)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.FoolHeat oTmp = new Shared.FoolHeat();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                            else if (tmpDevice.smallType == 1)
                                            {
                                                Shared.FoolHeatPanel oTmp = new Shared.FoolHeatPanel();
                                                oTmp.SubnetID = TmpChnIndex.subnetID;
                                                oTmp.DeviceID = TmpChnIndex.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 9)//MediaCenter
                                {
                                    foreach (BasicRenvetoSimpleMusicModel TmpChnIndex in ((RenvetoSimpleMusicModel)tmpDevice).sumMusicModels)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.MusicModel oTmp = new Shared.MusicModel();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.MusicType = TmpChnIndex.bytMusicType;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice.bigType == 16)//FanControl
                                {
                                    foreach (BasicRenvetoSimpleFan TmpChnIndex in ((RenvetoSimpleFan)tmpDevice).sumFans)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            if (tmpDevice.smallType == 0)
                                            {
                                                Shared.FanModule oTmp = new Shared.FanModule();
                                                oTmp.SubnetID = tmpDevice.subnetID;
                                                oTmp.DeviceID = tmpDevice.deviceID;
                                                oTmp.Name = TmpChnIndex.remark;
                                                oTmp.LoopID = Convert.ToByte(TmpChnIndex.id);

                                                oTmpRoom.DeviceList.Add(oTmp);
                                            }
                                        }
                                    }
                                }
                                else if (tmpDevice is RenvetoSimpleUniversalDevice)//UNIVERSAL DEVICE
                                {
                                    foreach (BasicRenvetoSimpleUniversal TmpChnIndex in ((RenvetoSimpleUniversalDevice)tmpDevice).sumUniversalDevice)
                                    {
                                        if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248 && bIsSuccessUpLoad)
                                        {
                                            Shared.UniversalDevice oTmp = TmpChnIndex.myUniversalDevice ;
                                           
                                            oTmpRoom.DeviceList.Add(oTmp);
                                        }
                                    }
                                }
                                else if (tmpDevice is RoomScene)//ROOMSCENE DEVICE
                                {
                                    // Room scenes are listed by path only: "RoomScene_" plus room
                                    // name, "_" and scene remark. The scene file itself is posted
                                    // during the device-file step.
                                    oTmpRoom.SceneFilePathList.Add("RoomScene_" + CsConst.myiLifeRoomList[i].sRoomName + "_" + tmpDevice.remark);
                                }
                                else continue;
                            }

                            int iRoomDeviceIndex;
                            // Each collected device becomes a path of "Equipment_", its Type text,
                            // subnet and device, with the loop padded to two digits. For example,
                            // Type T on subnet 1, device 20, loop 3 gives Equipment_T_1_20_03, and
                            // loop 12 stays _12. The same text is stored in SavePath, and obj1 is
                            // set to 1.
                            for (iRoomDeviceIndex = 0; iRoomDeviceIndex < oTmpRoom.DeviceList.Count; iRoomDeviceIndex++)
                            {
                                Shared.Common oDevice = oTmpRoom.DeviceList[iRoomDeviceIndex];
                                string strisfarview = oDevice.Type.ToString();
                                oDevice.obj1 = 1;
                                string strTmp = "Equipment_" + strisfarview + "_" + oDevice.SubnetID.ToString() + "_" + oDevice.DeviceID.ToString();
                                strTmp = strTmp + "_" + (oDevice.LoopID.ToString().Length < 2 ? "0" + oDevice.LoopID.ToString() : oDevice.LoopID.ToString());
                                oDevice.SavePath = strTmp;
                                oTmpRoom.DeviceFilePathList.Add(strTmp);
                            }
                            // The device objects are dropped before serializing, so the file
                            // carries only Name, Floor and the two path lists. The device files
                            // themselves went out in the first upload step.
                            oTmpRoom.DeviceList = new List<Shared.Common>();//CLEAR IT

                            // Serialized with Json.NET. An exception anywhere above returns the
                            // empty string, and the room is skipped.
                            sTmpItem = Newtonsoft.Json.JsonConvert.SerializeObject(oTmpRoom);
                        }
                    }
                }
            }
            catch
            {
                return sTmpItem.ToString();
            }
            return sTmpItem.ToString();
        }
        #endregion
        #region UploadGlobalSceneList
        public bool UpLoadGlobalSceneList()
        {
            try
            {
                // Posts the list of global scene names in one request. An empty list means no
                // scenes and counts as success.
                string strTmpUrl = string.Format("http://{0}:6001/?Command=UploadGlobalScene", strIP);
                string strTmpJson = IlifeGlobalSceneListConvertToJsonString();
                if (strTmpJson == null || strTmpJson == "")
                    return true;
                else
                {
                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpJson))
                        return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a JSON array of "GlobalScene_" plus each scene name. For example, scenes Relax
        /// and Away give ["GlobalScene_Relax","GlobalScene_Away"]. It returns an empty string when
        /// there is no project or no scene.
        /// </summary>
        public string IlifeGlobalSceneListConvertToJsonString()
        {
            StringBuilder sbInfo = new StringBuilder();
            try
            {
                if (TmpProject == null || TmpProject.ScenesList == null || TmpProject.ScenesList.Count == 0)
                    return "";

                sbInfo.Append("[");
                for (int i = 0; i < TmpProject.ScenesList.Count; i++)
                {
                    sbInfo.Append("\"GlobalScene_" + TmpProject.ScenesList[i].Name + "\",");
                }

                // Removes the comma after the last name before closing the array.
                sbInfo.Remove(sbInfo.Length - 1, 1);
                sbInfo.Append("]");

                return sbInfo.ToString();
            }
            catch
            {
                return sbInfo.ToString();
            }
        }
        #endregion
        #region  UploadGlobalScene
        /// <summary>
        /// This method has no try. An exception, for example from a null TmpProject, goes to the
        /// caller, and in DoWork it is swallowed there.
        /// </summary>
        public bool UpLoadGlobalScene()
        {
            if (TmpProject.ScenesList != null && TmpProject.ScenesList.Count > 0)
            {
                for (int i = 0; i < TmpProject.ScenesList.Count; i++)
                {
                    // One post per scene, named after the scene. The first false from PostMothsApp
                    // stops the remaining scenes.
                    string strTmpUrl = string.Format("http://{0}:6001/?Command=UploadGlobalScene_{1}", strIP, TmpProject.ScenesList[i].Name);
                    string strTmpJson = IlifeGlobalSceneInfoToJsonString(i);
                    if (bIsOld2_2Version)
                        strTmpJson = IlifeGlobalSceneInfoToJsonStringOld();
                    // A scene whose conversion failed yields an empty string and is skipped, not
                    // treated as an error.
                    if (strTmpJson == null || strTmpJson == "")
                        continue;
                    else
                    {
                        if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpJson))
                            return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Serializes the scene at iSceneId as a Shared.Scene with one Shared.Common per command.
        /// An index outside the list returns an empty string.
        /// </summary>
        public string IlifeGlobalSceneInfoToJsonString(int iSceneId)
        {
            string sTmpItem = "";

            if (TmpProject.ScenesList == null || TmpProject.ScenesList.Count == 0)
                return "";
            try
            {
                for (int i = 0; i < TmpProject.ScenesList.Count; i++)
                {
                    if (i == iSceneId)
                    {
                        Shared.Scene oTmp = new Shared.Scene();
                        oTmp.busScene = true;
                        oTmp.Name = TmpProject.ScenesList[i].Name;
                        oTmp.GlobalSceneDeviceList = new List<Shared.Common>();
                        if (TmpProject.ScenesList[i].GpCMD != null && TmpProject.ScenesList[i].GpCMD.Count > 0)
                        {
                            foreach (UVCMD.ControlTargets CMD in TmpProject.ScenesList[i].GpCMD)
                            {
                                Shared.Common oTmpCommon = new Shared.Common();
                                oTmpCommon.obj1 = CMD.Type;
                                oTmpCommon.SubnetID = CMD.SubnetID;
                                oTmpCommon.DeviceID = CMD.DeviceID;

                                oTmpCommon.obj2 = CMD.Param1;
                                oTmpCommon.obj3 = CMD.Param2;
                                oTmpCommon.obj4 = CMD.Param3;
                                oTmpCommon.obj5 = CMD.Param4;
                                // For Type 92 commands whose Param1 is 17, obj3 becomes Param2
                                // minus 3. For example, 10 becomes 7. DownloadScenesSettingFromApp
                                // adds the 3 back. A Param2 below 3 makes Convert.ToByte throw,
                                // and the scene comes back empty.
                                if (CMD.Type == 92)
                                {
                                    if (oTmpCommon.obj2 == 17) oTmpCommon.obj3 = Convert.ToByte(CMD.Param2 - 3);
                                }
                                oTmp.GlobalSceneDeviceList.Add(oTmpCommon);
                            }
                        }
                        sTmpItem = Newtonsoft.Json.JsonConvert.SerializeObject(oTmp);
                    }
                }
            }
            catch
            {
                return sTmpItem.ToString();
            }
            return sTmpItem.ToString();
        }
        #endregion
        #region  UploadIlifeGlobalSceneDeviceConvertToJsonString
        /// <summary>
        /// Posts one file for each channel that matches a command of each global scene. The first
        /// failed post returns false.
        /// </summary>
        public bool UploadIlifeGlobalSceneDeviceConvertToJsonString()
        {
            StringBuilder sbInfo = new StringBuilder();
            try
            {
                bool bKeyWordReset = false;
                string strTmpFileName = "";

                List<RenvetoDevice> TmpItemList = new List<RenvetoDevice>();
                foreach (RoomInformation TmpRoom in TmpProject.RoomsList)
                {
                    if (TmpRoom.DevicesList == null) continue;
                    TmpItemList.AddRange(TmpRoom.DevicesList);
                }

                if (TmpProject != null && TmpProject.ScenesList != null || TmpProject.ScenesList.Count > 0)
                {
                    for (int i = 0; i < TmpProject.ScenesList.Count; i++)
                    {
                        foreach (UVCMD.ControlTargets tmpDevice in TmpProject.ScenesList[i].GpCMD)
                        {
                            foreach (RenvetoDevice TmpItem in TmpItemList)
                            {
                                if (tmpDevice.SubnetID == TmpItem.subnetID && tmpDevice.DeviceID == TmpItem.deviceID)
                                {
                                    if (TmpItem.bigType == 1)
                                    {
                                        foreach (DimmerChannel TmpChnIndex in ((RenvetoSimpleLights)TmpItem).sumLightChns)
                                        {
                                            // Lights are matched by channel id equal to Param1,
                                            // with no status check. The curtain, button and HVAC
                                            // branches instead take every channel whose byte 1 of
                                            // curStatus is 248, whatever Param1 is.
                                            if (TmpChnIndex.id == tmpDevice.Param1)
                                            {
                                                string strTmpdevice = "";
                                                if (TmpItem.smallType == 0)
                                                {
                                                    strTmpFileName = "GlobalScene_LightDimming_Equipment_LightDimming_" + TmpItem.subnetID + "_" + TmpItem.deviceID + "_" + TmpChnIndex.id.ToString().PadLeft(2, '0');
                                                    // The command is "Upload" followed by the file name.
                                                    // For example, subnet 1, device 20, channel 3 gives
                                                    // UploadGlobalScene_LightDimming_Equipment_LightDimming_1_20_03.
                                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=Upload" + strTmpFileName, strIP);
                                                    strTmpdevice = GlobalSceneDeviceToJsonToString(TmpItem, tmpDevice, TmpChnIndex.id, TmpChnIndex.remark);
                                                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpdevice))
                                                        return false;
                                                }
                                                else if (TmpItem.smallType == 1)
                                                {
                                                    strTmpFileName = "GlobalScene_LightSwitch_Equipment_LightSwitch_" + TmpItem.subnetID + "_" + TmpItem.deviceID + "_" + TmpChnIndex.id.ToString().PadLeft(2, '0');
                                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=Upload" + strTmpFileName, strIP);
                                                    strTmpdevice = GlobalSceneDeviceToJsonToString(TmpItem, tmpDevice, TmpChnIndex.id, TmpChnIndex.remark);
                                                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpdevice))
                                                        return false;
                                                }
                                            }
                                        }
                                    }
                                    else if (TmpItem.bigType == 2)
                                    {
                                        foreach (BasicCurtain TmpChnIndex in ((RenvetoSimpleCurtains)TmpItem).sumCurtainChns)
                                        {
                                            if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248)
                                            {
                                                string strTmpdevice = "";
                                                if (TmpItem.smallType == 0)
                                                {
                                                    strTmpFileName = "GlobalScene_CurtainTrietex_Equipment_CurtainTrietex_" + TmpItem.subnetID + "_" + TmpItem.deviceID + "_" + TmpChnIndex.id.ToString().PadLeft(2, '0');
                                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=Upload" + strTmpFileName, strIP);
                                                    strTmpdevice = GlobalSceneDeviceToJsonToString(TmpItem, tmpDevice, TmpChnIndex.id, TmpChnIndex.remark);
                                                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpdevice))
                                                        return false;
                                                }
                                                else if (TmpItem.smallType == 1)
                                                {
                                                    strTmpFileName = "GlobalScene_CurtainRoller_Equipment_CurtainRoller_" + TmpItem.subnetID + "_" + TmpItem.deviceID + "_" + TmpChnIndex.id.ToString().PadLeft(2, '0');
                                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=Upload" + strTmpFileName, strIP);
                                                    strTmpdevice = GlobalSceneDeviceToJsonToString(TmpItem, tmpDevice, TmpChnIndex.id, TmpChnIndex.remark);
                                                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpdevice))
                                                        return false;
                                                }
                                                else if (TmpItem.smallType == 2)
                                                {
                                                    strTmpFileName = "GlobalScene_CurtainModel_Equipment_CurtainModel_" + TmpItem.subnetID + "_" + TmpItem.deviceID + "_" + TmpChnIndex.id.ToString().PadLeft(2, '0');
                                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=Upload" + strTmpFileName, strIP);
                                                    strTmpdevice = GlobalSceneDeviceToJsonToString(TmpItem, tmpDevice, TmpChnIndex.id, TmpChnIndex.remark);
                                                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpdevice))
                                                        return false;
                                                }
                                            }
                                        }
                                    }
                                    else if (TmpItem.bigType == 4)
                                    {
                                        foreach (RENVETOButton TmpChnIndex in ((RenvetoSimpleButtons)TmpItem).sumButtonDrys)
                                        {
                                            if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248)
                                            {
                                                string strTmpdevice = "";
                                                // For bigType 4, only subtype 1 is sent, under the
                                                // DryContact name. Its channels are RENVETOButton
                                                // entries with ID and Remark.
                                                if (TmpItem.smallType == 1)
                                                {
                                                    strTmpFileName = "GlobalScene_DryContact_Equipment_DryContact_" + TmpItem.subnetID + "_" + TmpItem.deviceID + "_" + TmpChnIndex.ID.ToString().PadLeft(2, '0');
                                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=Upload" + strTmpFileName, strIP);
                                                    strTmpdevice += GlobalSceneDeviceToJsonToString(TmpItem, tmpDevice, TmpChnIndex.ID, TmpChnIndex.Remark);
                                                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpdevice))
                                                        return false;
                                                }
                                            }
                                        }
                                    }
                                    else if (TmpItem.bigType == 7)
                                    {
                                        foreach (ACChannel TmpChnIndex in ((RenvetoSimpleHVAC)TmpItem).sumACChnnels)
                                        {
                                            if (TmpChnIndex.curStatus != null && TmpChnIndex.curStatus.Length >= 2 && TmpChnIndex.curStatus[1] == 248)
                                            {
                                                string strTmpdevice = "";
                                                if (TmpItem.smallType == 0)
                                                {
                                                    strTmpFileName = "GlobalScene_HVAC_Equipment_HVAC_" + TmpItem.subnetID + "_" + TmpItem.deviceID + "_" + TmpChnIndex.id.ToString().PadLeft(2, '0');
                                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=Upload" + strTmpFileName, strIP);
                                                    strTmpdevice += GlobalSceneDeviceToJsonToString(TmpItem, tmpDevice, TmpChnIndex.id, TmpChnIndex.remark);
                                                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpdevice))
                                                        return false;
                                                }
                                                else if (TmpItem.smallType == 2)
                                                {
                                                    strTmpFileName = "GlobalScene_ACInfrared_Equipment_ACInfrared_" + TmpItem.subnetID + "_" + TmpItem.deviceID + "_" + TmpChnIndex.id.ToString().PadLeft(2, '0');
                                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=Upload" + strTmpFileName, strIP);
                                                    strTmpdevice += GlobalSceneDeviceToJsonToString(TmpItem, tmpDevice, TmpChnIndex.id, TmpChnIndex.remark);
                                                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpdevice))
                                                        return false;
                                                }
                                                else if (TmpItem.smallType == 3)
                                                {
                                                    strTmpFileName = "GlobalScene_ACPanel_Equipment_ACPanel_" + TmpItem.subnetID + "_" + TmpItem.deviceID + "_" + TmpChnIndex.id.ToString().PadLeft(2, '0');
                                                    string strTmpUrl = string.Format("http://{0}:6001/?Command=Upload" + strTmpFileName, strIP);
                                                    strTmpdevice += GlobalSceneDeviceToJsonToString(TmpItem, tmpDevice, TmpChnIndex.id, TmpChnIndex.remark);
                                                    if (!HTTPTransfer.PostMothsApp(strTmpUrl, strTmpdevice))
                                                        return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (!bKeyWordReset) sbInfo = new StringBuilder();
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the JSON for one device in a global scene from the device's ids, the channel, and
        /// the command's parameters. Fields outside bigTypes 1, 2 and 7 are limited to ids, name
        /// and classes.
        /// </summary>
        public static string GlobalSceneDeviceToJsonToString(RenvetoDevice hdldevice, UVCMD.ControlTargets oTmp, int ChannelId, string ChannelName)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("{");
                sb.Append("\"SubnetID\":" + hdldevice.subnetID.ToString() + ",");
                sb.Append("\"DeviceID\":" + hdldevice.deviceID.ToString() + ",");
                sb.Append("\"LoopID\":" + ChannelId + ",");
                sb.Append("\"Name\":\"" + ChannelName + "\", ");

                if (hdldevice.bigType == 1)
                {
                    if (hdldevice.smallType == 0)
                    {
                        // Dimmers get brightness from Param2 and split Param4 into quotient and
                        // remainder by 256. For example, 200 gives 0 and 200. The high part is
                        // nonzero only for values of 256 or more.
                        sb.Append("\"CurrentBrightness\":" + oTmp.Param2 + ", ");
                        sb.Append("\"DelayTimeHeight\":" + oTmp.Param4 / 256 + ", ");
                        sb.Append("\"DelayTimeLow\":" + oTmp.Param4 % 256 + ", ");
                    }
                    if (hdldevice.smallType == 1) sb.Append("\"Status\":" + oTmp.Param2 + ", ");
                }
                if (hdldevice.bigType == 2)
                {
                    // Curtains and HVAC carry only Param2, as Status.
                    sb.Append("\"Status\":" + oTmp.Param2 + ", ");
                }
                if (hdldevice.bigType == 7)
                {
                    sb.Append("\"Status\":" + oTmp.Param2 + ", ");
                }

                sb.Append("\"BigClass\":" + hdldevice.bigType + ",");
                sb.Append("\"MinClass\":" + hdldevice.smallType);
                sb.Append("}");
                return sb.ToString();
            }
            catch
            {
                return sb.ToString();
            }
        }
        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which repeats the busy check and clears the static field.
            if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
            {
                upLoadBackgroundWorker.Dispose();
            }
            Close();
        }

        private void frmRENVETO_ON_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clearing the static field makes a later ProgressChanged call see null and ignore
                // the report.
                if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                {
                    upLoadBackgroundWorker.Dispose();
                    upLoadBackgroundWorker = null;
                    base.Dispose();
                }
            }
            catch
            {
            }
        }

        private void frmRENVETO_ON_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the form once it has closed. ShowDialog does not do this on its own.
            base.Dispose();
        }

        private void frmRENVETO_ON_Load(object sender, EventArgs e)
        {
            // For this build variant, the items are replaced, but their order keeps the same
            // meaning: index 1 becomes the APP entry, which uses the port-6001 path.
            if (CsConst.softwareverson.StartsWith(CsConst.strcompany2))
            {
                cboSelect.Items.Clear();
                cboSelect.Items.Add("Xiao Bai");

                cboSelect.Items.Add("APP");

                cboSelect.Items.Add("SolbeVio");


            }
            // Selecting index 0 raises SelectedIndexChanged, which sets CurrentSelectIndex.
            // Nothing else starts an index at load.
            cboSelect.SelectedIndex = 0;
        }

        private bool MelvalioXiaoBaiUploadRoomAndScenes(string sIpAddress)
        {
            bool bResult = true;
            try
            {
                // With both Xiao Bai lists empty, nothing is sent and the result is false.
                if ((CsConst.oTmpXiaoBaiDeviceList == null||CsConst.oTmpXiaoBaiDeviceList.Count == 0)&&(CsConst.oTmpXiaoBaiSceneList == null ||
                    CsConst.oTmpXiaoBaiSceneList.Count == 0))
                {
                    return false;
                }
                isNotAllow = false;
                string strTmpResult11;
                string strTmpUrl;
                if (CsConst.oTmpXiaoBaiDeviceList != null && CsConst.oTmpXiaoBaiDeviceList.Count != 0)
                {
                    // An empty device text skips the device post but leaves bResult true, so the
                    // scenes are still sent.
                    string sTmpRomDevices = RENVETOSysPF.SimpleListConvertToJsonString();
                    if (sTmpRomDevices != "")
                    {
                        //Upload
                        strTmpUrl = string.Format("http://{0}:8290/goform/Services?type=set", sIpAddress);
                        if (sTmpRomDevices == null) sTmpRomDevices = string.Empty;
                        strTmpResult11 = HTTPTransfer.PostMoths(strTmpUrl, sTmpRomDevices);
                        // A reply containing '0' counts as accepted unless it also contains the
                        // marker text. In that case, isNotAllow is set and the method returns
                        // false at once. Running on the UI thread, the method sets the progress to
                        // 50% directly.
                        if (strTmpResult11.Contains("0"))
                        {
                            if (strTmpResult11.Contains("方法"))
                            {
                                isNotAllow = true;
                                return false;
                            }
                            tspbUpLoadProgress.ProgressBar.Value = 50;
                            tsslbUpLoadProgressValue.Text = "50%";
                        }
                        else
                        {
                            bResult = false;
                        }
                    }
                }

                // Scenes are sent only when the device step did not fail.
                if (bResult)
                {
                    if (CsConst.oTmpXiaoBaiSceneList != null && CsConst.oTmpXiaoBaiSceneList.Count != 0)
                    {
                        //Add GlobleScene
                        string sTmpScenes = RENVETOSysPF.GlobleSceneConvertToJsonString();
                        if (sTmpScenes == null) sTmpScenes = string.Empty;
                        strTmpUrl = string.Format("http://{0}:8290/goform/SceneConfig?type=set", sIpAddress);
                        strTmpResult11 = HTTPTransfer.PostMoths(strTmpUrl, sTmpScenes);
                        // Same rule as the device reply. Acceptance moves the progress to 100%.
                        if (strTmpResult11.Contains("0"))
                        {
                            if (strTmpResult11.Contains("方法"))
                            {
                                isNotAllow = true;
                                return false;
                            }
                            tspbUpLoadProgress.ProgressBar.Value = 100;
                            tsslbUpLoadProgressValue.Text = "100%";
                        }
                        else
                        {
                            bResult = false;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return bResult;
        }

        private ProjectInformation MelvalioXiaoBaiDownloadRoomAndScenes(string sIpAddress)
        {
            // Builds a new one-room project. All downloaded devices go into a single room with id
            // 1, named CsConst.MyUnnamed, and the downloaded scenes become the project's scene
            // list.
            ProjectInformation tmpProjectInformation = null;

            try
            {
                tmpProjectInformation = new ProjectInformation();
                tmpProjectInformation.RoomsList = new List<RoomInformation>();

                RoomInformation tmpRoom = new RoomInformation();
                tmpRoom.iRoomId = 1;
                tmpRoom.sRoomName = CsConst.MyUnnamed;
                tmpRoom.DevicesList = new List<RenvetoDevice>();

                string strTmpResult00 = string.Format("http://{0}:8290/goform/Services?type=get", sIpAddress);
                // The Services page is read with an empty POST body.
                string strTmpResult11 = HTTPTransfer.PostMoths(strTmpResult00, "");
                // No answer ("") or a reply that is no JSON object throws here, into the catch.
                Newtonsoft.Json.JsonReader reader = Newtonsoft.Json.Linq.JObject.Parse(strTmpResult11).CreateReader();
                HTTPReadFromThirdAppConvetorFunctions.AppLoads tmpAppLoads = HTTPReadFromThirdAppConvetorFunctions.ReadLoadListssJson(reader);
                // The parsed load list is converted into project devices by ReadLoadListssJson.
                // This replaces the empty list set just above.
                tmpRoom.DevicesList = HTTPReadFromThirdAppConvetorFunctions.ReadLoadListssJson(tmpAppLoads);
                tmpProjectInformation.RoomsList.Add(tmpRoom);

                strTmpResult00 = string.Format("http://{0}:8290/goform/SceneConfig?type=get", sIpAddress);
                strTmpResult11 = HTTPTransfer.PostMoths(strTmpResult00, "");
                // An empty reply is a host without scenes; any other that is no JSON object throws.
                reader = (strTmpResult11 == "" ? new Newtonsoft.Json.Linq.JObject() : Newtonsoft.Json.Linq.JObject.Parse(strTmpResult11)).CreateReader();
                List<HTTPReadFromThirdAppConvetorFunctions.AppScene> tmpApps = HTTPReadFromThirdAppConvetorFunctions.ReadSceneListssJson(reader);
                tmpProjectInformation.ScenesList = HTTPReadFromThirdAppConvetorFunctions.ReadScenesLoadListssJson(tmpApps);
                // The buttons are re-enabled here because btnDownload_Click does not do so for
                // index 0.
                btnOK.Enabled = true;
                btnDownload.Enabled = true;

                return tmpProjectInformation;
            }
            catch
            {
                // On any error the user is told, as the app download tells, and no project is
                // returned, so the partly filled one replaces nothing.
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99404"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                btnOK.Enabled = true;
                btnDownload.Enabled = true;
                return null;
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (txtIP.UserControlText == null || txtIP.UserControlText == " . . . .")
                return;
            if (txtIP.UserControlText == "0.0.0.0")
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99507"));
                return;
            }
            strIP = txtIP.UserControlText;
            try
            {
                btnOK.Enabled = false;
                btnDownload.Enabled = false;
                // The typed IP is written to the working project before the download starts. A
                // null TmpProject throws here, and the exception is only written to the console.
                TmpProject.sIp = txtIP.UserControlText;
                // Makes sure a download project with empty lists exists and carries the IP. The
                // index-1 download replaces it with a new one of its own.
                if (CsConst.ProjectDownload == null)
                {
                    CsConst.ProjectDownload = new ProjectInformation();
                    CsConst.ProjectDownload.RoomsList = new List<RoomInformation>();
                    CsConst.ProjectDownload.ScenesList = new List<ControlTemplates>();
                }
                CsConst.ProjectDownload.sIp = txtIP.UserControlText;

                bIsSuccessUpLoad = true;
                bUploadOrDownload = 1;
                if (CurrentSelectIndex == 0)
                {
                    // A download that went through replaces the download project prepared just
                    // above, including its sIp, with the object built from the gateway reply, and
                    // ends the dialog with OK; a failed one (null) leaves both as they are.
                    ProjectInformation oDownload = MelvalioXiaoBaiDownloadRoomAndScenes(strIP);
                    if (oDownload != null)
                    {
                        CsConst.ProjectDownload = oDownload;
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else if (CurrentSelectIndex == 1)
                {
                    // Same setup as the index-1 upload. bUploadOrDownload is already 1, so DoWork
                    // runs DownloadSettingFromApp.
                    upLoadBackgroundWorker = new BackgroundWorker();
                    upLoadBackgroundWorker.WorkerReportsProgress = true;
                    upLoadBackgroundWorker.DoWork += new DoWorkEventHandler(upLoadBackgroundWorker_DoWork);
                    upLoadBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(upLoadBackgroundWorker_ProgressChanged);
                    upLoadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
                    upLoadBackgroundWorker.RunWorkerAsync();
                }
                else if (CurrentSelectIndex == 2)
                {

                }
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.Message); 
            }
        }

        /// <summary>
        /// Runs on the worker thread. Rooms come first because that step creates the new
        /// CsConst.ProjectDownload that the scene step appends to. Either failure shows message
        /// 99404 and returns false.
        /// </summary>
        private bool DownloadSettingFromApp()
        {
            try
            {
                //Room
                if (!DownloadRoomSettingFromApp())
                {
                    // Told on the dialog's own thread, over the dialog.
                    Invoke((Action)(() => MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99404"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)));
                    return false;
                }

                //Scenes
                if (!DownloadScenesSettingFromApp())
                {
                    DialogResult dRsult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99404"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            catch { return false; }
            return true;
        }

        private bool DownloadRoomSettingFromApp()
        {
            //Room
            try
            {
                // Every app download starts from a new, empty project, so rooms from an earlier
                // download are not kept.
                CsConst.ProjectDownload = new ProjectInformation();
                CsConst.ProjectDownload.sIp = txtIP.UserControlText;
                CsConst.ProjectDownload.RoomsList = new List<RoomInformation>();
                CsConst.ProjectDownload.ScenesList = new List<ControlTemplates>();

                string strTmpUrl = string.Format("http://{0}:6001/?Command=GetRoomList", strIP);
                // GetRoomList returns a JSON array of room file names.
                string strTmpResult = HTTPTransfer.PostMoths(strTmpUrl, null);
                if (strTmpResult != null && strTmpResult != "")
                {
                    // Brackets are stripped and the text is split at commas. Each piece goes
                    // through ConvertJsonString. For a piece that converts to Room_Hall, the room
                    // is requested as GetRoom_Hall and named Hall. Empty pieces are skipped.
                    string[] strArrayPath = RemoveCharaterAndGetStringList(strTmpResult);
                    int intLoadPosition = 0;
                    foreach (string strCurrentPath in strArrayPath.ToList())
                    {
                        RoomInformation tmpRoom = new RoomInformation();
                        if (strCurrentPath == null || strCurrentPath == "")
                            continue;
                        string strTmpRoomName = HTTPReadFromThirdAppConvetorFunctions.ConvertJsonString(strCurrentPath);
                        tmpRoom.sRoomName = strTmpRoomName.Replace("Room_", "");
                        DownloadRoomDetailInformationAccordinglyItsName(strTmpRoomName, ref tmpRoom);
                        CsConst.ProjectDownload.RoomsList.Add(tmpRoom);

                        // Rooms fill the first half of the bar. With four rooms, the reports are
                        // 0, 12, 25 and 37, then 50 after the loop.
                        upLoadBackgroundWorker.ReportProgress((intLoadPosition * 50)/strArrayPath.ToList().Count);
                        intLoadPosition ++;
                    }
                    upLoadBackgroundWorker.ReportProgress(50);
                }
                // No answer to the room list (no gateway at the address): the rooms could not be read.
                else return false;


                //downland Securityroom and onerroom 
                strTmpUrl = string.Format("http://{0}:6001/?Command=GetAllFiles", strIP);
                // GetAllFiles lists every file on the gateway. Brackets and quotes are stripped,
                // and the text is split at commas into plain file names. A null reply would throw
                // on Replace, and the catch returns false.
                strTmpResult = HTTPTransfer.PostMoths(strTmpUrl, null);
                strTmpResult = strTmpResult.Replace("[", "");
                strTmpResult = strTmpResult.Replace("]", "");
                strTmpResult = strTmpResult.Replace("\"", "");
                string[] filenames = strTmpResult.Split(new char[] { ',' });
                // flag means the security room has not been created yet, and flagxunhuan means the
                // one-port room has not been created yet. Each room is created at most once per
                // download.
                bool flag = true;
                bool flagxunhuan = true;
                RoomInformation SecurityRooms = null;
                RoomInformation SecurityOnerPort = null;
                if (filenames != null)
                {
                    for (int i = 0; i < filenames.Length; i++)
                    {
                        string filename = filenames[i];

                        #region Sercurity
                        // Security files (the upload names them Equipment_SecurityModul_255_255_255,
                        // and an area's with the suffix _NN) are grouped into one room, created on
                        // the first match and named from the INI text "01620". Its ID is the room
                        // count plus one at that moment.
                        if (filename != null && filename.Contains("Equipment_SecurityModul_"))
                        {
                            //download the Sercurity room and DEVICE REMAP
                            strTmpUrl = string.Format("http://{0}:6001/?Command=Get{1}", strIP, filename);
                            strTmpResult = HTTPTransfer.PostMoths(strTmpUrl, null);
                            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                            // A reply that deserializes to null as Shared.Common is ignored.
                            // Otherwise, it is read again as the full security type.
                            if (null != serializer.Deserialize<Shared.Common>(strTmpResult))
                            {
                                Shared.SecurityModul SecurityModule = serializer.Deserialize<Shared.SecurityModul>(strTmpResult);
                                if (flag)
                                {
                                    flag = false;
                                    SecurityRooms = new RoomInformation();
                                    SecurityRooms.isSecurity = true;
                                    SecurityRooms.sRoomName = CsConst.mstrINIDefault.IniReadValue("public", "01620");
                                    SecurityRooms.iRoomId = CsConst.ProjectDownload.RoomsList.Count + 1;
                                    SecurityRooms.DevicesList = new List<RenvetoDevice>();
                                    CsConst.ProjectDownload.RoomsList.Add(SecurityRooms);
                                }
                                RenvetoSimpleSecurityModel SecurityItem = null;
                                bool isNewSecurityItem = true;
                                for (int j = 0; j < SecurityRooms.DevicesList.Count; j++)
                                {
                                    // A file whose subnet and device match an existing module is
                                    // merged into that module rather than creating a second one. A
                                    // five-part file name only updates the module's remark.
                                    if (SecurityModule.SubnetID == SecurityRooms.DevicesList[j].subnetID && SecurityModule.DeviceID == SecurityRooms.DevicesList[j].deviceID)
                                    {
                                        string[] substr = filename.Split(new char[] { '_' });
                                        if (substr.Length == 5)
                                        {
                                            SecurityRooms.DevicesList[j].remark = SecurityModule.Name;
                                        }
                                        isNewSecurityItem = false;
                                        SecurityItem = (RenvetoSimpleSecurityModel)SecurityRooms.DevicesList[j];
                                        break;
                                    }
                                }
                                if (isNewSecurityItem)
                                {
                                    SecurityItem = new RenvetoSimpleSecurityModel();
                                    string[] substr = filename.Split(new char[] { '_' });
                                    if (substr.Length == 5)
                                    {
                                        SecurityItem.remark = SecurityModule.Name;
                                    }
                                    SecurityItem.sumChns = 1;
                                    SecurityItem.bigType = 10;
                                    SecurityItem.smallType = 0;
                                    SecurityItem.subnetID = SecurityModule.SubnetID;
                                    SecurityItem.deviceID = SecurityModule.DeviceID;
                                }


                                // Only six-part file names add an area, taking its id from
                                // AreaNumber and one dry contact per sensor.
                                if (SecurityRooms != null && SecurityModule != null && SecurityItem != null && filename.Split(new char[] { '_' }).Length == 6)
                                {
                                    BasicRenvetoSimpleSecurityModel SecurityModelItem = new BasicRenvetoSimpleSecurityModel();
                                    SecurityModelItem.id = SecurityModule.AreaNumber;
                                    SecurityModelItem.curStatus[1] = 248;
                                    SecurityModelItem.remark = SecurityModule.Name;
                                    for (int j = 0; j < SecurityModule.SensorList.Count; j++)
                                    {
                                        BasicRenvetoSimpleSecurityModelDrycontact Drycontact = new BasicRenvetoSimpleSecurityModelDrycontact();
                                        Shared.ScurityDryContact iitem = SecurityModule.SensorList[j];
                                        // Byte 0 takes the sensor type, and byte 1 takes 248, so
                                        // the upload filter passes the contact on the next upload.
                                        Drycontact.curStatus = new byte[2] { iitem.SensorType, 248 };
                                        Drycontact.myDryContact = iitem;
                                        SecurityModelItem.DryContact.Add(Drycontact);
                                    }
                                    SecurityItem.sumSecurityModels.Add(SecurityModelItem);
                                }



                                // A new module is added only after its first area is handled.
                                // Later files for the same module find it in the room and add
                                // their areas to it.
                                if (isNewSecurityItem)
                                {
                                    SecurityRooms.DevicesList.Add(SecurityItem);
                                }
                            }
                        }
                        #endregion

                        #region  onerport
                        else if (filename != null && (filename.Contains(Shared.DeviceType.OnePortBus.ToString()) || filename.Contains(Shared.DeviceType.OnePortWirelessFR.ToString())))
                        {
                            strTmpUrl = string.Format("http://{0}:6001/?Command=Get{1}", strIP, filename);
                            strTmpResult = HTTPTransfer.PostMoths(strTmpUrl, null);
                            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                            if (null != serializer.Deserialize<Shared.Common>(strTmpResult))
                            {
                                Shared.OnePortBus OnePortBus = null;
                                Shared.OnePortWirelessFR OnePortWireless = null;
                                if (filename.Contains(Shared.DeviceType.OnePortBus.ToString()))
                                {
                                    OnePortBus = serializer.Deserialize<Shared.OnePortBus>(strTmpResult);

                                }
                                else if (filename.Contains(Shared.DeviceType.OnePortWirelessFR.ToString()))
                                {
                                    OnePortWireless = serializer.Deserialize<Shared.OnePortWirelessFR>(strTmpResult);

                                }
                                if (OnePortBus != null || OnePortWireless != null)
                                {
                                    if (flagxunhuan)
                                    {
                                        flagxunhuan = false;
                                        SecurityOnerPort = new RoomInformation();
                                        SecurityOnerPort.isOneIP      = true;
                                        // The room is named after the second underscore-separated
                                        // part of the first such file name. For example,
                                        // Equipment_OnePortBus_1_2_01 gives OnePortBus.
                                        SecurityOnerPort.sRoomName = filename.Split(new char[] { '_' })[1].ToString();
                                        SecurityOnerPort.iRoomId = CsConst.ProjectDownload.RoomsList.Count + 1;
                                        SecurityOnerPort.DevicesList = new List<RenvetoDevice>();
                                        CsConst.ProjectDownload.RoomsList.Add(SecurityOnerPort);
                                    }


                                    RenvetoSimpleIPModel RenvetoSimpleIPModeitem = new RenvetoSimpleIPModel();
                                    // Each file becomes its own device, numbered by the room's
                                    // count plus one, with a single channel of id 1.
                                    RenvetoSimpleIPModeitem.ID = SecurityOnerPort.DevicesList.Count + 1;
                                    RenvetoSimpleIPModeitem.sumIPModels = new List<BasicRenvetoSimpleIPModel>();
                                    RenvetoSimpleIPModeitem.sumChns = 1;
                                    if (OnePortBus != null)
                                    {
                                        RenvetoSimpleIPModeitem.deviceID = OnePortBus.DeviceID;
                                        RenvetoSimpleIPModeitem.bigType = OnePortBus.BigClass;
                                        RenvetoSimpleIPModeitem.smallType = OnePortBus.MinClass;
                                        RenvetoSimpleIPModeitem.subnetID = OnePortBus.SubnetID;
                                        RenvetoSimpleIPModeitem.remark = OnePortBus.Name;
                                        RenvetoSimpleIPModeitem.GroupName = OnePortBus.Remote_GroupName;
                                        RenvetoSimpleIPModeitem.ProjectName = OnePortBus.Remote_ProjectName;
                                        RenvetoSimpleIPModeitem.UserName = OnePortBus.Remote_UserName;
                                        RenvetoSimpleIPModeitem.Password = OnePortBus.Remote_Password;
                                        RenvetoSimpleIPModeitem.IP1 = OnePortBus.Remote_IP1;
                                        RenvetoSimpleIPModeitem.IP1_Port = OnePortBus.Remote_IP1_Prot;
                                        RenvetoSimpleIPModeitem.MAC = OnePortBus.MAC;


                                    }
                                    else
                                        if (OnePortWireless != null)
                                        {
                                            RenvetoSimpleIPModeitem.deviceID = OnePortWireless.DeviceID;
                                            RenvetoSimpleIPModeitem.bigType = OnePortWireless.BigClass;
                                            RenvetoSimpleIPModeitem.smallType = OnePortWireless.MinClass;
                                            RenvetoSimpleIPModeitem.subnetID = OnePortWireless.SubnetID;
                                            RenvetoSimpleIPModeitem.remark = OnePortWireless.Name;
                                            RenvetoSimpleIPModeitem.GroupName = OnePortWireless.Remote_GroupName;
                                            RenvetoSimpleIPModeitem.ProjectName = OnePortWireless.Remote_ProjectName;
                                            RenvetoSimpleIPModeitem.UserName = OnePortWireless.Remote_UserName;
                                            RenvetoSimpleIPModeitem.Password = OnePortWireless.Remote_Password;
                                            RenvetoSimpleIPModeitem.IP1 = OnePortWireless.Remote_IP1;
                                            RenvetoSimpleIPModeitem.IP1_Port = OnePortWireless.Remote_IP1_Prot;
                                            RenvetoSimpleIPModeitem.MAC = OnePortWireless.MAC;
                                        }

                                    BasicRenvetoSimpleIPModel oitem = new BasicRenvetoSimpleIPModel();
                                    oitem.remark = RenvetoSimpleIPModeitem.remark;
                                    oitem.id = 1;
                                    // Byte 1 set to 248 lets the upload filter send this channel
                                    // again.
                                    oitem.curStatus[1] = 248;
                                    RenvetoSimpleIPModeitem.sumIPModels.Add(oitem);
                                    SecurityOnerPort.DevicesList.Add(RenvetoSimpleIPModeitem);
                                }
                            }
                        }
                        #endregion

                        #region Logic module
                        else if (filename != null && filename.Contains(Shared.DeviceType.LogicModule.ToString()))
                        {
                            strTmpUrl = string.Format("http://{0}:6001/?Command=Get{1}", strIP, filename);
                            strTmpResult = HTTPTransfer.PostMoths(strTmpUrl, null);
                            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                            if (null != serializer.Deserialize<Shared.Common>(strTmpResult))
                            {
                                Shared.BridaTorModule module = serializer.Deserialize<Shared.BridaTorModule>(strTmpResult);
                                // Each LogicModule file becomes its own room holding one
                                // BridatorSpecial. The 0xff subnet and device mark it as not being a
                                // bus device.
                                RoomInformation Bridator = new RoomInformation();
                                Bridator.isBridator = true;
                                Bridator.sRoomName = module.Name;
                                // Each room's id is the room count plus one at the moment it is
                                // made, so ids follow the order in which files are listed.
                                Bridator.iRoomId = CsConst.ProjectDownload.RoomsList.Count + 1;
                                Bridator.DevicesList = new List<RenvetoDevice>();

                                BridatorSpecial item = new BridatorSpecial();
                                item.remark = module.Name;
                                item.ID = 1;
                                item.sumChns = 7;
                                item.subnetID = 0xff;
                                item.deviceID = 0xff;
                                // When BridaTorACs is null, the room is still added with an empty
                                // BridatorSpecial.
                                if (Bridator != null && module != null && item != null&&module.BridaTorACs!=null)
                                 {
                                     for (int j = 0; j < module.BridaTorACs.Length; j++)
                                     {
                                         BasicRenvetoSimpleSpecialBridator Longxiitem = new BasicRenvetoSimpleSpecialBridator();
                                         Longxiitem.myBridator = new Shared.BridaTorAC();
                                         Longxiitem.myBridator.SubnetID = module.BridaTorACs[j].SubnetID;
                                         Longxiitem.myBridator.DeviceID = module.BridaTorACs[j].DeviceID;
                                         Longxiitem.myBridator.LoopID = module.BridaTorACs[j].LoopID;
                                         Longxiitem.myBridator.BridaTorDeviceType = j;
                                         // The ids start at 1, as on the app page: the upload
                                         // writes channel id N into path slot N-1.
                                         Longxiitem.id = j + 1;
                                         Longxiitem.curStatus[1] = 248;
                                         Longxiitem.myBridator.Name = module.BridaTorACs[j].Name;
                                         item.Bridator.Add(Longxiitem);
                                     }
                                 }
                                 Bridator.DevicesList.Add(item);
                                 CsConst.ProjectDownload.RoomsList.Add(Bridator);
                            }
                        }
                        #endregion
                    }
                }
            }
            catch(Exception err)
            {
                // Any exception here fails the whole room step. The caller then shows message
                // 99404 and returns false.
                System.Diagnostics.Debug.WriteLine(err.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills one room from its path file. Device paths are handed to room.addDevice with the
        /// gateway address and converted into project devices by ReadLoadListssJson. Each scene
        /// path is then fetched and added as a RoomScene.
        /// </summary>
        private void DownloadRoomDetailInformationAccordinglyItsName(string sRoomName, ref RoomInformation oTmpRoom)
        {
            try
            {
                string strTmpUrl = string.Format("http://{0}:6001/?Command=Get{1}", strIP, sRoomName.ToString());
                string strTmpResult = HTTPTransfer.PostMoths(strTmpUrl, null);
                var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                Shared.Room room = serializer.Deserialize<Shared.Room>(strTmpResult);
                // A missing room, or one without device paths, leaves oTmpRoom as it was. The
                // caller still adds it to the project.
                if (room == null || room.DeviceFilePathList == null) return;
                oTmpRoom.DevicesList = new List<RenvetoDevice>();

                for (int i = 0; i < room.DeviceFilePathList.Count; i++)
                {
                    room.addDevice((string)room.DeviceFilePathList[i], strIP);
                }
                oTmpRoom.DevicesList = HTTPReadFromThirdAppConvetorFunctions.ReadLoadListssJson(room.DeviceList);
                for (int i = 0; i < room.SceneFilePathList.Count; i++)
                {
                    strTmpUrl = string.Format("http://{0}:6001/?Command=Get{1}", strIP, (string)room.SceneFilePathList[i]);
                    strTmpResult = HTTPTransfer.PostMoths(strTmpUrl, null);
                    serializer= new System.Web.Script.Serialization.JavaScriptSerializer();
                    // A scene reply that deserializes to null stops the remaining scenes of this
                    // room. Scenes already added stay.
                    if (null == serializer.Deserialize<Shared.Common>(strTmpResult))
                    {
                        return;
                    }
                    Shared.Scene common = serializer.Deserialize<Shared.Scene>(strTmpResult);
                    RoomScene oSceneTmp = new RoomScene();
                    oSceneTmp.remark = common.Name;
                    // Scene ids continue after the converted devices, one more than the room's
                    // device count when the scene is added.
                    oSceneTmp.ID = oTmpRoom.DevicesList.Count + 1;
                    oSceneTmp.CMD=new List<UVCMD.ControlTargets>();
                    for (int j = 0; j < common.GlobalSceneDeviceList.Count; j++)
                    {
                        UVCMD.ControlTargets item = new UVCMD.ControlTargets();
                        // Command ids start at 1, in the order the scene lists them.
                        item.ID = Convert.ToByte(j + 1);
                        item.SubnetID = common.GlobalSceneDeviceList[j].SubnetID;
                        item.DeviceID = common.GlobalSceneDeviceList[j].DeviceID;
                        item.Type = common.GlobalSceneDeviceList[j].obj1;
                        if (item.Type == 92)
                        {
                            if (item.Param1 == 17) item.Param2 = Convert.ToByte(item.Param2 + 2);
                        }
                        // obj1–obj5 map back to Type and Param1–Param4, the reverse of the upload
                        // mapping.
                        item.Param1 = common.GlobalSceneDeviceList[j].obj2;
                        item.Param2 = common.GlobalSceneDeviceList[j].obj3;
                        item.Param3 = common.GlobalSceneDeviceList[j].obj4;
                        item.Param4 = common.GlobalSceneDeviceList[j].obj5;
                        oSceneTmp.CMD.Add(item);
                    }
                    oTmpRoom.DevicesList.Add(oSceneTmp);
                }
            }
            catch
            {
            }
        }

        private bool DownloadScenesSettingFromApp()
        {
            try
            {
                string strTmpUrl;
                string strTmpResult;
                //Downland Name First
                strTmpUrl = string.Format("http://{0}:6001/?Command=GetGlobalScene", strIP);
                strTmpResult = HTTPTransfer.PostMoths(strTmpUrl, null);
                if (strTmpResult != null && strTmpResult != "")
                {
                    string[] strArrayPath = RemoveCharaterAndGetStringList(strTmpResult);

                    int intLoadPosition = 0;
                    foreach (string strCurrentPath in strArrayPath.ToList())
                    {
                        ControlTemplates oTmpItem = new ControlTemplates();
                        if (strCurrentPath == null || strCurrentPath == "")
                            continue;
                        string strTmpSceneName = HTTPReadFromThirdAppConvetorFunctions.ConvertJsonString(strCurrentPath);
                        // The "GlobalScene_" prefix is removed to get the scene name, which is
                        // used in the per-scene request GetGlobalScene_<name>.
                        strTmpSceneName = strTmpSceneName.Replace("GlobalScene_", "");

                        strTmpUrl = string.Format("http://{0}:6001/?Command=GetGlobalScene_{1}", strIP, strTmpSceneName);
                        strTmpResult = HTTPTransfer.PostMoths(strTmpUrl, null);
                        if (strTmpResult != null && strTmpResult != "")
                        {
                            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                            Shared.Scene tmpScene = serializer.Deserialize<Shared.Scene>(strTmpResult);
                            oTmpItem.Name = tmpScene.Name;
                            oTmpItem.GpCMD = new List<UVCMD.ControlTargets>();
                            oTmpItem.ID = tmpScene.ID;
                            oTmpItem.isSelected = true;
                            for (int i = 0; i < tmpScene.GlobalSceneDeviceList.Count; i++)
                            {
                                UVCMD.ControlTargets item = new UVCMD.ControlTargets();
                                item.ID = Convert.ToByte(i + 1);
                                item.SubnetID = tmpScene.GlobalSceneDeviceList[i].SubnetID;
                                item.DeviceID = tmpScene.GlobalSceneDeviceList[i].DeviceID;
                                item.Type = tmpScene.GlobalSceneDeviceList[i].obj1;
                                item.Param1 = tmpScene.GlobalSceneDeviceList[i].obj2;
                                item.Param2 = tmpScene.GlobalSceneDeviceList[i].obj3;
                                item.Param3 = tmpScene.GlobalSceneDeviceList[i].obj4;
                                item.Param4 = tmpScene.GlobalSceneDeviceList[i].obj5;
                                // For Type 92 commands with Param1 17, Param2 gets 3 added back,
                                // reversing the upload. For example, 7 becomes 10. A value above
                                // 252 makes Convert.ToByte throw, and the whole scene step returns
                                // false.
                                if (item.Type == 92)
                                {
                                    if (item.Param1 == 17) item.Param2 = Convert.ToByte(item.Param2 + 3);
                                }
                                oTmpItem.GpCMD.Add(item);
                            }

                            // A scene whose reply is empty is not added. Its empty object is
                            // dropped.
                            CsConst.ProjectDownload.ScenesList.Add(oTmpItem);

                            // Scenes fill the second half of the bar. With four scenes, the
                            // reports are 50, 62, 75 and 87, then 100 after the loop.
                            upLoadBackgroundWorker.ReportProgress(50 + (intLoadPosition * 50)/strArrayPath.ToList().Count);
                            intLoadPosition++;
                        }
                    }

                    upLoadBackgroundWorker.ReportProgress(100);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Strips every square bracket and splits at commas. Quotes and spaces stay, so ["A","B"]
        /// gives "A" and "B" with their quotes. A null or empty input returns null.
        /// </summary>
        private string[] RemoveCharaterAndGetStringList(string sParam)
        {
            string[] strArrayPath = null;

            try
            {
                if (sParam == null || sParam == "")
                    return strArrayPath;
                sParam = sParam.Replace("[", "");
                sParam = sParam.Replace("]", "");
                strArrayPath = sParam.Split(new char[] { ',' });
            }
            catch
            {
                return strArrayPath;
            }

            return strArrayPath;
        }

        private void cboSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) keeps the previous index.
            if (cboSelect.SelectedIndex >= 0)
                CurrentSelectIndex = cboSelect.SelectedIndex;
            // All three targets need an address, so the IP row is shown for each of them.
            if (cboSelect.SelectedIndex == 0 || cboSelect.SelectedIndex == 1 || cboSelect.SelectedIndex == 2)
            {
                lbIP.Visible = true;
                txtIP.Visible = true;
            }
        }

        /// <summary>
        /// Deletes every file in the uidFileList folder under the startup path. It then runs the
        /// upload steps synchronously, ignoring their results and leaving out the scene-name list.
        /// A missing folder throws DirectoryNotFoundException, and the catch then skips all
        /// uploads.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string sBaseDir = Application.StartupPath + "\\uidFileList\\";
                DirectoryInfo di = new DirectoryInfo(sBaseDir);
                if (di.GetFiles() != null)
                {
                    FileInfo[] ArrayFile = di.GetFiles();
                    foreach (FileInfo tmpFile in ArrayFile)
                    {
                        if (File.Exists(tmpFile.FullName)) File.Delete(tmpFile.FullName);
                    }
                }
                UploadSimpleListConvertToJsonString();
                UpLoadRoomList();
                UpLoadRoomDeviceList();
                UpLoadGlobalScene();
            }
            catch
            {
            }
            // The cursor is restored after the catch, so it returns to default whether the steps
            // threw or not.
            Cursor.Current = Cursors.Default;
        }
    }
}
