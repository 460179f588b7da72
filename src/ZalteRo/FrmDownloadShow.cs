using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The read/write progress dialog. When shown it runs its job on a background worker (made
    /// CsConst.calculationWorker, so the models' ReportProgress calls move the bar) and closes when
    /// the job ends.
    ///
    /// The job is the caller's task when one is attached (TaskEvent, TaskEvent3 with the object
    /// given to the constructor, TaskEvent4 with the four addressing values, TaskEvent5 with zone,
    /// scene and panel). Otherwise it is chosen by CsConst.MyUpload2Down over the requests queued in
    /// CsConst.MyUPload2DownLists:
    ///   0 / 1  [subnet, device, typeH, typeL, page, indexH, indexL]: the device's model (found by
    ///          DIndex through Families) reads itself from the device (0) or writes itself to it (1);
    ///   2 / 3  pictures of a panel read from / written to it (FrmDownloadShow.Pictures.cs);
    ///   4      [subnet, device, cmdH, cmdL, typeH, typeL, indexH, indexL, from, to, replyAt, n,
    ///          prefix...]: targets from..to are read with cmd (payload: the n-1 prefix bytes, then
    ///          the target number) and queued in CsConst.TargetsBuf as
    ///          [ID, type, subnet, device, param1..param4], the target taken from reply byte replyAt;
    ///   5      [subnet, device, cmdH, cmdL, typeH, typeL, indexH, indexL, 1, count]: the rows queued
    ///          in CsConst.TargetsBuf (key, ID, type, subnet, device, param1..param4) are sent with cmd;
    ///   9      [subnet, device, cmdH, cmdL, ..., 30-byte header, payload]: each payload is sent with
    ///          its cmd.
    /// The modes 11, 12, 15 and 17 work on what the constructor was given (FrmDownloadShow.Jobs.cs).
    /// </summary>
    public partial class FrmDownloadShow : Form
    {
        public delegate void TaskDelegate();
        public delegate void BoolTaskDelegate();
        public delegate void ObjectTaskDelegate(object MyObj);
        public delegate void TaskDelegate4(byte SubnetID, byte DeviceID, byte bytPageID, int DeviceType);
        public delegate void TaskDelegate5(byte ZoneID, byte bytSceneID, System.Windows.Forms.Panel myPanel);

        public event BoolTaskDelegate TaskEvent;
        public event ObjectTaskDelegate TaskEvent3;
        public event TaskDelegate4 TaskEvent4;
        public event TaskDelegate5 TaskEvent5;

        /// <summary>
        /// One device family of the read/write dispatch: Find gives the model for a device type
        /// and DIndex (null when it is not of this family); Read and Write run the model's own
        /// methods with the device name ("subnet-device\remark"), device type, page and the two
        /// extra numbers some requests carry after the DIndex (0 when absent).
        /// </summary>
        public class DeviceFamily
        {
            public string Name;
            public Func<int, int, object> Find;
            public Func<object, string, int, int, int, int, bool> Read;
            public Func<object, string, int, int, int, int, bool> Write;
        }

        /// <summary>The families known to the dispatch; each family's file adds itself in AddFamilies.</summary>
        public static readonly List<DeviceFamily> Families = new List<DeviceFamily>();

        static FrmDownloadShow()
        {
            AddFamilies(Families);
        }

        static partial void AddFamilies(List<DeviceFamily> families);

        private object myObj;
        private object[] myArgs;
        /// <summary>The panel given with zone and scene; kept as object and handed on as the delegate's Panel.</summary>
        private object myPanel;
        private bool isCancelled = false;

        public FrmDownloadShow()
        {
            InitializeComponent();
        }

        /// <summary>The object handed to TaskEvent3.</summary>
        public FrmDownloadShow(object obj) : this()
        {
            myObj = obj;
        }

        public FrmDownloadShow(object obj1, object obj2) : this()
        {
            myArgs = new object[] { obj1, obj2 };
        }

        public FrmDownloadShow(object obj, byte bytSubnetID, byte bytDeviceID) : this()
        {
            myObj = obj;
            myArgs = new object[] { obj, bytSubnetID, bytDeviceID };
        }

        /// <summary>Zone, scene and the panel handed to TaskEvent5.</summary>
        public FrmDownloadShow(byte ZoneID, int SceneID, System.Windows.Forms.Panel pnl) : this()
        {
            myArgs = new object[] { ZoneID, (byte)SceneID };
            myPanel = pnl;
        }

        /// <summary>The four values handed to TaskEvent4, in the order given.</summary>
        public FrmDownloadShow(byte bytValue1, byte bytValue2, byte bytValue3, int intValue4) : this()
        {
            myArgs = new object[] { bytValue1, bytValue2, bytValue3, intValue4 };
        }

        public FrmDownloadShow(List<string> strFiles, List<string> strSafeFiles, object obj, byte bytSubnetID, byte bytDeviceID) : this()
        {
            myObj = obj;
            myArgs = new object[] { strFiles, strSafeFiles, obj, bytSubnetID, bytDeviceID };
        }

        private void FrmDownloadShow_Shown(object sender, EventArgs e)
        {
            CsConst.isStopDealReadTargets = false;
            CsConst.calculationWorker = worker;
            worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (TaskEvent != null) { TaskEvent(); return; }
            if (TaskEvent3 != null) { TaskEvent3(myObj); return; }
            if (TaskEvent4 != null && myArgs != null && myArgs.Length == 4)
            {
                TaskEvent4((byte)myArgs[0], (byte)myArgs[1], (byte)myArgs[2], (int)myArgs[3]);
                return;
            }
            if (TaskEvent5 != null && myArgs != null)
            {
                TaskEvent5((byte)myArgs[0], (byte)myArgs[1], myPanel as System.Windows.Forms.Panel);
                return;
            }
            if (RunGivenJob(CsConst.MyUpload2Down)) return;
            RunQueuedRequests(CsConst.MyUpload2Down);
        }

        /// <summary>Runs the queued requests for the given mode; see the class summary.</summary>
        public void RunQueuedRequests(int mode)
        {
            List<byte[]> requests = CsConst.MyUPload2DownLists ?? new List<byte[]>();
            for (int i = 0; i < requests.Count && !isCancelled; i++)
            {
                byte[] head = requests[i];
                switch (mode)
                {
                    case 0:
                    case 1:
                        ReadOrWriteModel(head, mode == 1);
                        break;
                    case 2:
                    case 3:
                        ReadOrWritePictures(head, mode == 3);
                        break;
                    case 4:
                        ReadTargets(head);
                        break;
                    case 5:
                        SaveTargets(head);
                        break;
                    case 9:
                        SendPayload(head);
                        break;
                }
                Report((i + 1) * 100 / requests.Count);
            }
            // The targets read are all queued: the views draining CsConst.TargetsBuf stop once it is empty.
            if (mode == 4) CsConst.isStopDealReadTargets = true;
        }

        /// <summary>The model of the device named by the header reads itself from (or writes itself to) the device.</summary>
        private bool ReadOrWriteModel(byte[] head, bool isWrite)
        {
            if (head == null || head.Length < 7) return false;
            byte bytSubnetID = head[0], bytDeviceID = head[1];
            int intDeviceType = head[2] * 256 + head[3];
            int intPage = head[4];
            int intDIndex = head[5] * 256 + head[6];
            int num1 = head.Length > 7 ? head[7] : 0;
            int num2 = head.Length > 8 ? head[8] : 0;
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == intDIndex);
            string strRemark = (online != null && online.DevName != null) ? online.Remark : "";
            string strDevName = bytSubnetID.ToString() + "-" + bytDeviceID.ToString() + "\\" + strRemark;
            foreach (DeviceFamily family in Families)
            {
                object model = family.Find(intDeviceType, intDIndex);
                if (model == null) continue;
                return isWrite ? family.Write(model, strDevName, intDeviceType, intPage, num1, num2)
                               : family.Read(model, strDevName, intDeviceType, intPage, num1, num2);
            }
            return false;
        }

        private void ReadTargets(byte[] head)
        {
            if (head == null || head.Length < 12) return;
            byte bytSubnetID = head[0], bytDeviceID = head[1];
            int intCmd = head[2] * 256 + head[3];
            int intDeviceType = head[4] * 256 + head[5];
            int intReplyAt = head[10] == 0 ? 27 : head[10];
            int intPrefix = Math.Max(0, head[11] - 1);
            bool isWireless = CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
            int intTotal = Math.Max(1, head[9] - head[8] + 1);
            for (int id = head[8]; id <= head[9]; id++)
            {
                if (isCancelled || CsConst.isStopDealReadTargets) break;
                byte[] payload = new byte[intPrefix + 1];
                Array.Copy(head, 12, payload, 0, Math.Min(intPrefix, head.Length - 12));
                payload[intPrefix] = (byte)id;
                if (!CsConst.mySends.AddBufToSndList(payload, intCmd, bytSubnetID, bytDeviceID, false, true, true, isWireless))
                    break;
                byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                byte[] target = new byte[8];
                target[0] = (byte)id;
                Array.Copy(reply, intReplyAt, target, 1, 7);
                lock (CsConst.TargetsBuf) CsConst.TargetsBuf.Enqueue(target);
                Report((id - head[8] + 1) * 100 / intTotal);
                HDLUDP.TimeBetwnNext(20);
            }
            CsConst.isEndDealTargetsBackground = true;
        }

        private void SaveTargets(byte[] head)
        {
            if (head == null || head.Length < 10) return;
            byte bytSubnetID = head[0], bytDeviceID = head[1];
            int intCmd = head[2] * 256 + head[3];
            int intDeviceType = head[4] * 256 + head[5];
            bool isWireless = CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
            int intTotal = Math.Max(1, (int)head[9]);
            int intDone = 0;
            while (!isCancelled && CsConst.TargetsBuf != null && CsConst.TargetsBuf.Count > 0)
            {
                byte[] row = CsConst.TargetsBuf.Dequeue();
                if (row == null) continue;
                byte[] payload = new byte[9];
                Array.Copy(row, payload, Math.Min(9, row.Length));
                if (!CsConst.mySends.AddBufToSndList(payload, intCmd, bytSubnetID, bytDeviceID, false, true, true, isWireless))
                    break;
                intDone++;
                Report(intDone * 100 / intTotal);
                HDLUDP.TimeBetwnNext(20);
            }
            CsConst.isEndDealTargetsBackground = true;
        }

        private void SendPayload(byte[] head)
        {
            if (head == null || head.Length <= 30) return;
            byte[] payload = new byte[head.Length - 30];
            Array.Copy(head, 30, payload, 0, payload.Length);
            int intCmd = head[2] * 256 + head[3];
            int intDeviceType = head[6] * 256 + head[7];
            if (CsConst.mySends.AddBufToSndList(payload, intCmd, head[0], head[1], false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType)))
                HDLUDP.TimeBetwnNext(20);
        }

        private void Report(int percent)
        {
            if (worker.IsBusy) worker.ReportProgress(Math.Max(0, Math.Min(100, percent)));
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbProgress.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            lbPercent.Text = pbProgress.Value.ToString() + "%";
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (CsConst.calculationWorker == worker) CsConst.calculationWorker = null;
            // The job has ended: the callers' workers that drain CsConst.TargetsBuf until this is set stop.
            CsConst.isStopDealReadTargets = true;
            if (e.Error != null) System.Diagnostics.Debug.WriteLine(e.Error.ToString());
            this.DialogResult = isCancelled ? DialogResult.Cancel : DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isCancelled = true;
            CsConst.isStopDealReadTargets = true;
            worker.CancelAsync();
        }

        private void FrmDownloadShow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window stays until the job has stopped; closing it asks the job to stop.
            if (worker.IsBusy)
            {
                btnCancel_Click(null, null);
                e.Cancel = true;
            }
        }
    }
}
