using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZalteRo
{
    public class FrmAddDeviceByPressButton : Form
    {
        private System.Windows.Forms.Panel groupBox2;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnModify1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numDev;
        private System.Windows.Forms.NumericUpDown numSub;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.Label lbHintAuto;
        private byte bytSubID = 0, bytDevID = 0;
        private int MyintDeviceType = 0;
        private byte bAutoDeviceStartFrom = 0;
        private byte bAutoSum = 0;
        
        private System.Windows.Forms.Label lbAutoStatus;
        private System.Windows.Forms.Label lbAutoSum;
        private System.ComponentModel.BackgroundWorker AutoModifyAddress = null;
        private bool bIsAutoModify = false;
        
        public FrmAddDeviceByPressButton()
        {
            InitializeComponent();
        }

        private bool ReadDeviceAddressWhenPressedItsButton()
        {
            bool IsFind = false;
            try
            {
                byte[] targetAddress = null;
                int iTimerCounter = 0;

                while (!IsFind)
                {
                    UDPReceive.ClearQueueDataForMAC();
                    CsConst.mySends.AddBufToSndList(targetAddress, 58869, 0xFF, 0xFF, false, false, false, false);

                    DateTime dtStartedAt = DateTime.Now;
                    DateTime dtStoppedAt = DateTime.Now;
                    while (!IsFind)
                    {
                        dtStoppedAt = DateTime.Now;

                        if (RENVETOSysPF.Compare(dtStoppedAt, dtStartedAt) > 1000)
                        {
                            iTimerCounter++;

                            if (iTimerCounter > 3)
                                return IsFind;

                            break;
                        }

                        if (UDPReceive.receiveQueueForMAC.Count > 0)
                        {
                            byte[] bytReceiveTemp = UDPReceive.receiveQueueForMAC.Dequeue().arayTmp;

                            if (bytReceiveTemp[0x15] == 0xe5 && bytReceiveTemp[0x16] == 0xF6)
                            {
                                bytSubID = bytReceiveTemp[0x19];
                                bytDevID = bytReceiveTemp[0x1A];
                                MyintDeviceType = bytReceiveTemp[0x13] * 256 + bytReceiveTemp[0x14];
                                IsFind = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return IsFind;
        }

        private bool ModifyAddressWhenItsPressedMode()
        {
            bool IsEffective = false;

            try
            {
                byte[] targetAddress = new byte[2];
                targetAddress[0] = (byte)numSub.Value;
                targetAddress[1] = (byte)numDev.Value;

                string ip = "";

                RENVETOSysPF.SpecialModifyAddress(MyintDeviceType, 0, 0xFF, 0xFF, targetAddress);

                int iTimerCounter = 0;
                bool bTimeout = false;

                while (!IsEffective && !bTimeout)
                {
                    UDPReceive.ClearQueueDataForMAC();
                    CsConst.mySends.AddBufToSndList(targetAddress, 58871, 0xFF, 0xFF, false, false, false, false);

                    DateTime dtStartedAt = DateTime.Now;
                    DateTime dtStoppedAt = DateTime.Now;

                    while (true)
                    {
                        dtStoppedAt = DateTime.Now;

                        if (RENVETOSysPF.Compare(dtStoppedAt, dtStartedAt) > 1000)
                        {
                            iTimerCounter++;

                            if (iTimerCounter > 3)
                            {
                                bTimeout = true;
                            }

                            break;
                        }

                        if (UDPReceive.receiveQueueForMAC.Count > 0)
                        {
                            UDPReceive.myQueueDefine qTemp = UDPReceive.receiveQueueForMAC.Dequeue();
                            byte[] bytReceiveTemp = qTemp.arayTmp;

                            if (bytReceiveTemp[0x15] == 0xE5 && bytReceiveTemp[0x16] == 0xF8)
                            {
                                ip = qTemp.strSourceIP;
                                MyintDeviceType = bytReceiveTemp[0x13] * 256 + bytReceiveTemp[0x14];
                                Cursor.Current = System.Windows.Forms.Cursors.Default;

                                IsEffective = true;
                                break;
                            }
                        }
                    }
                }

                if (IsEffective)
                {
                    DevOnLine d1 = new DevOnLine();
                    d1.bytSub = targetAddress[0];
                    d1.bytDev = targetAddress[1];
                    d1.DevName = Convert.ToString(d1.bytSub) + "-" + Convert.ToString(d1.bytDev) + "\\";
                    d1.DeviceType = MyintDeviceType;
                    d1.strVersion = CsConst.mstrUnRead;

                    int iIndex = 0;

                    if (CsConst.myOnlines.Count > 0)
                        iIndex = CsConst.myOnlines.Max(x => x.intDIndex);

                    iIndex++;
                    d1.intDIndex = iIndex;

                    bool bIsEfffective = true;
                    foreach (DevOnLine dr in CsConst.myOnlines)
                    {
                        if (d1.DevName == dr.DevName && d1.bytSub == dr.bytSub && d1.bytDev == dr.bytDev && d1.DeviceType == dr.DeviceType)
                        {
                            bIsEfffective = false;
                            break;
                        }
                    }

                    if (!bIsEfffective)
                    {
                        if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99602", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) ==
                            DialogResult.Cancel)
                        {
                            return IsEffective;
                        }
                    }

                    d1.strIP = ip;
                    CsConst.myOnlines.Add(d1);

                    RENVETOSysPF.AddItsDefaultSettings(d1.DeviceType, d1.intDIndex, d1.DevName, d1.strIP, d1.MAC);
                    string[] s1 = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(d1.DeviceType);
                    string t1 = s1[0], t2 = s1[1];

                    Object[] oParam = { false, Properties.Resources.OK, CsConst.DgvMain.RowCount + 1, Convert.ToString(d1.bytSub), 
                                      Convert.ToString(d1.bytDev), t1, d1.DevName.Split('\\')[1].ToString(), t2, d1.strVersion, Convert.ToString(d1.intDIndex), 
                                      "", "", false, d1.strIP, d1.strHardware }; //last one is hardware

                    if (CsConst.DgvMain.InvokeRequired)
                    {
                        FlushClient fc = new FlushClient(ThreadFunction);
                        CsConst.DgvMain.Invoke(fc, new object[] { oParam });
                    }
                    else
                    {
                        CsConst.DgvMain.Rows.Add(oParam);
                    }
                }
                else
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99632", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
            }

            return IsEffective;
        }

        private delegate void FlushClient(Object[] tmp1); 

        private void ThreadFunction(object[] obj)
        {
            CsConst.DgvMain.Rows.Add(obj);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                ((Button)sender).Enabled = false;

                bool IsEffective = ReadDeviceAddressWhenPressedItsButton();

                if (IsEffective)
                {
                    numSub.Value = (decimal)bytSubID;
                    numDev.Value = (decimal)bytDevID;

                    if (IPmoduleDeviceTypeList.RFIpModuleDeviceType.Contains(MyintDeviceType))
                    {
                        numDev.Value = 0;
                        numDev.Enabled = false;
                    }
                    else
                    {
                        numDev.Enabled = true;
                    }

                    btnModify1.Enabled = true;
                }
                else if (!IsEffective)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99633", ""), "", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
            }

            ((Button)sender).Enabled = true;
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void btnModify1_Click(object sender, EventArgs e)
        {
            try
            {
                if (numSub.Value == 0xFF)
                    return;

                if (numDev.Value == 0xFF)
                    return;

                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                ModifyAddressWhenItsPressedMode();
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            catch
            {
            }
        }

        private void FrmAddDeviceByPressButton_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void btnAuto_Click(object sender, EventArgs e)
        {
            try
            {
                byte bytFlag = Convert.ToByte(btnAuto.Tag.ToString());
                bIsAutoModify = bytFlag == 0;

                if (bytFlag == 0)
                {
                    bAutoSum = 0;

                    btnAuto.Text = CsConst.WholeTextsList[1915].sDisplayName;
                    btnAuto.Tag = 1;

                    bAutoDeviceStartFrom = Convert.ToByte(numDev.Value.ToString());

                    AutoModifyAddress = new System.ComponentModel.BackgroundWorker();
                    AutoModifyAddress.DoWork += new System.ComponentModel.DoWorkEventHandler(this.calculationWorker_DoWork);
                    AutoModifyAddress.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.calculationWorker_ProgressChanged);
                    AutoModifyAddress.WorkerReportsProgress = true;
                    AutoModifyAddress.WorkerSupportsCancellation = true;
                    AutoModifyAddress.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.calculationWorker_RunWorkerCompleted);

                    AutoModifyAddress.RunWorkerAsync();
                }
                else
                {
                    if (AutoModifyAddress != null)
                        AutoModifyAddress.Dispose();

                    btnAuto.Text = CsConst.WholeTextsList[1316].sDisplayName;
                    btnAuto.Tag = 0;
                }

                bytSubID = 0;
                bytDevID = 0;
                MyintDeviceType = 0;
            }
            catch
            {
            }
        }

        private void calculationWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        private void calculationWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                lbAutoStatus.Text = e.UserState.ToString();
                lbAutoSum.Text = bAutoSum.ToString();

                if (e.UserState.ToString().Equals(CsConst.WholeTextsList[1560].sDisplayName))
                {
                    for (int i = 0; i <= 5; i++)
                    {
                        System.Media.SystemSounds.Beep.Play();
                        HDLUDP.TimeBetwnNext(500);
                    }
                }
            }
            catch
            {
            }
        }

        private void calculationWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                while (bIsAutoModify)
                {
                    bool b1 = ReadDeviceAddressWhenPressedItsButton();

                    if (!b1)
                    {
                        AutoModifyAddress.ReportProgress(0, CsConst.WholeTextsList[1975].sDisplayName);
                        HDLUDP.TimeBetwnNext(1000);
                    }
                    else
                    {
                        this.Invoke(new MethodInvoker(delegate { numDev.Value = bAutoDeviceStartFrom; }));
                        bAutoDeviceStartFrom++;

                        bool b2 = false;
                        while (bIsAutoModify)
                        {
                            b2 = ModifyAddressWhenItsPressedMode();

                            if (b2)
                            {
                                break;
                            }

                            AutoModifyAddress.ReportProgress(0, CsConst.WholeTextsList[1565].sDisplayName);
                            HDLUDP.TimeBetwnNext(1000);
                        }

                        if (!b2)
                            break;

                        bAutoSum++;

                        AutoModifyAddress.ReportProgress(1, CsConst.WholeTextsList[1560].sDisplayName);
                    }
                }

                AutoModifyAddress.ReportProgress(100);
            }
            catch
            {
            }

            CsConst.IsCheckParam1 = false;
        }

        private void FrmAddDeviceByPressButton_FormClosing(object sender, FormClosingEventArgs e)
        {
            bIsAutoModify = false;
        }
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.Panel();
            this.lbAutoSum = new System.Windows.Forms.Label();
            this.lbAutoStatus = new System.Windows.Forms.Label();
            this.lbHintAuto = new System.Windows.Forms.Label();
            this.btnAuto = new System.Windows.Forms.Button();
            this.numDev = new System.Windows.Forms.NumericUpDown();
            this.numSub = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbHint = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnModify1 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbAutoSum);
            this.groupBox2.Controls.Add(this.lbAutoStatus);
            this.groupBox2.Controls.Add(this.lbHintAuto);
            this.groupBox2.Controls.Add(this.btnAuto);
            this.groupBox2.Controls.Add(this.numDev);
            this.groupBox2.Controls.Add(this.numSub);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lbHint);
            this.groupBox2.Controls.Add(this.btnRead);
            this.groupBox2.Controls.Add(this.btnModify1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(501, 198);
            this.groupBox2.TabIndex = 162;
            this.groupBox2.Text = "Modify Address By Press Device Button";
            // 
            // lbAutoSum
            // 
            this.lbAutoSum.Location = new System.Drawing.Point(226, 122);
            this.lbAutoSum.Name = "lbAutoSum";
            this.lbAutoSum.Size = new System.Drawing.Size(41, 23);
            this.lbAutoSum.TabIndex = 167;
            this.lbAutoSum.Text = "0";
            this.lbAutoSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbAutoStatus
            // 
            this.lbAutoStatus.Location = new System.Drawing.Point(17, 122);
            this.lbAutoStatus.Name = "lbAutoStatus";
            this.lbAutoStatus.Size = new System.Drawing.Size(203, 23);
            this.lbAutoStatus.TabIndex = 166;
            this.lbAutoStatus.Text = "Current Status:";
            // 
            // lbHintAuto
            // 
            this.lbHintAuto.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbHintAuto.Location = new System.Drawing.Point(4, 152);
            this.lbHintAuto.Name = "lbHintAuto";
            this.lbHintAuto.Size = new System.Drawing.Size(493, 42);
            this.lbHintAuto.TabIndex = 165;
            this.lbHintAuto.Text = "Auto modify: go on pressing next module when you hear dingdong, software would go" +
    " on modify next device.";
            // 
            // btnAuto
            // 
            this.btnAuto.Location = new System.Drawing.Point(285, 117);
            this.btnAuto.Margin = new System.Windows.Forms.Padding(4);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(205, 32);
            this.btnAuto.TabIndex = 164;
            this.btnAuto.Tag = "0";
            this.btnAuto.Text = "Auto modify";
            this.btnAuto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // numDev
            // 
            this.numDev.Location = new System.Drawing.Point(126, 83);
            this.numDev.Margin = new System.Windows.Forms.Padding(4);
            this.numDev.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDev.Name = "numDev";
            this.numDev.Size = new System.Drawing.Size(141, 24);
            this.numDev.TabIndex = 163;
            this.numDev.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numSub
            // 
            this.numSub.Location = new System.Drawing.Point(126, 44);
            this.numSub.Margin = new System.Windows.Forms.Padding(4);
            this.numSub.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSub.Name = "numSub";
            this.numSub.Size = new System.Drawing.Size(141, 24);
            this.numSub.TabIndex = 162;
            this.numSub.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 48);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 17);
            this.label2.TabIndex = 161;
            this.label2.Text = "Subnet ID:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 87);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 17);
            this.label1.TabIndex = 160;
            this.label1.Text = "Device ID:";
            // 
            // lbHint
            // 
            this.lbHint.Location = new System.Drawing.Point(17, 9);
            this.lbHint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(473, 24);
            this.lbHint.TabIndex = 159;
            this.lbHint.Text = "Hint: please long press device progrm button for 3s.";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(285, 37);
            this.btnRead.Margin = new System.Windows.Forms.Padding(4);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(205, 32);
            this.btnRead.TabIndex = 158;
            this.btnRead.Text = "Indicate initial address";
            this.btnRead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnModify1
            // 
            this.btnModify1.Location = new System.Drawing.Point(285, 76);
            this.btnModify1.Margin = new System.Windows.Forms.Padding(4);
            this.btnModify1.Name = "btnModify1";
            this.btnModify1.Size = new System.Drawing.Size(205, 32);
            this.btnModify1.TabIndex = 157;
            this.btnModify1.Text = "Input new address and modify";
            this.btnModify1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnModify1.UseVisualStyleBackColor = true;
            this.btnModify1.Click += new System.EventHandler(this.btnModify1_Click);
            // 
            // FrmAddDeviceByPressButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(501, 198);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddDeviceByPressButton";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Device By Press Device Button";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddDeviceByPressButton_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddDeviceByPressButton_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSub)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
