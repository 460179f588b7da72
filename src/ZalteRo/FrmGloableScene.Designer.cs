using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    partial class FrmGloableScene
    {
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

        private void tsbTarget_Click(object sender, EventArgs e)
        {
            try
            {
                int mode = Convert.ToInt32((sender as Button).Tag);
                if (mode == 0)
                {
                    this.lbScene6.Visible = true;
                    this.pnlTarget.Visible = true;
                    this.pnlChannle.Visible = false;
                    this.pnlTarget.Dock = DockStyle.Fill;
                    this.cbChooseDevice.Visible = false;
                    this.cbChooseDevice2.Visible = true;
                    this.P8.Visible = false;
                    this.P1.Visible = false;
                    this.btnSysRuntime.Visible = false;
                    this.btnSysName.Visible = false;
                    this.lbScene5.Visible = false;
                    (sender as Button).Tag = 1;
                    this.pnlScene2.Visible = false;
                    this.pnlTargetScene.Visible = true;
                    this.pnlTargetScene.Dock = DockStyle.Fill;
                    this.P2.Dock = DockStyle.Fill;
                    this.P2.BringToFront();
                    this.P15.Dock = DockStyle.Right;
                    this.P15.Width = P15With;
                    this.P17.Width = this.P2.Width;
                }
                else if (mode == 1)
                {
                    this.lbScene6.Visible = false;
                    this.P2.Dock = DockStyle.Right;
                    this.P15.Dock = DockStyle.Fill;
                    this.P15.BringToFront();
                    this.pnlTarget.Visible = false;
                    this.pnlChannle.Visible = true;
                    this.pnlChannle.Dock = DockStyle.Right;
                    this.cbChooseDevice.Visible = true;
                    this.cbChooseDevice2.Visible = false;
                    this.P8.Visible = true;
                    this.P1.Visible = true;
                    this.btnSysRuntime.Visible = true;
                    this.btnSysName.Visible = true;
                    this.lbScene5.Visible = true;
                    this.P2.Width = P2Width;
                    (sender as Button).Tag = 0;
                    this.pnlScene2.Visible = true;
                    this.pnlScene2.Dock = DockStyle.Fill;
                    this.pnlTargetScene.Visible = false;
                }
                chbOutput.Left = lbScene3.Left + lbScene3.Width - chbOutput.Width - 5;
            }
            catch (Exception fail)
            {
                System.Diagnostics.Debug.WriteLine(fail.ToString());
            }
        }

        private void tsbReadLevel_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99257", ""),"" ,MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1)==DialogResult.OK)
                {
                    List<GloableScenChannelList> ChannelSelectedList = new List<GloableScenChannelList>();
                    int i = 0;
                    if (pnlScene2.Visible == true)
                    {
                        for (i = 0; i < pnlScene2.Controls.Count; i++)
                        {
                            if ((pnlScene2.Controls[i] as UserChannel) is UserChannel)
                            {
                                UserChannel temp = pnlScene2.Controls[i] as UserChannel;
                                if (ChannelSelectedList.Where(cxh => cxh.DevicestrIP == temp.DevicestrIP && cxh.SubnetID == temp.SubnetID && cxh.DeviceID == temp.DeviceID && cxh.DeviceType == temp.DeviceType).Count() > 0)
                                    continue;
                                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(temp.DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(temp.DeviceType))
                                    continue;
                                GloableScenChannelList GloaleTmp = new GloableScenChannelList();
                                GloaleTmp.SubnetID = temp.SubnetID;
                                GloaleTmp.DeviceID = temp.DeviceID;
                                GloaleTmp.DevicestrIP = temp.DevicestrIP;
                                GloaleTmp.DeviceType = temp.DeviceType;
                                ChannelSelectedList.Add(GloaleTmp);
                            }
                        }
                    }
                    else if (pnlTargetScene.Visible == true)
                    {
                        for (i = 0; i < pnlTargetScene.Controls.Count; i++)
                        {
                            if ((pnlTargetScene.Controls[i] as UserChannel) is UserChannel)
                            {
                                UserChannel temp = pnlTargetScene.Controls[i] as UserChannel;
                                if (ChannelSelectedList.Where(cxi => cxi.DevicestrIP == temp.DevicestrIP && cxi.SubnetID == temp.SubnetID && cxi.DeviceID == temp.DeviceID && cxi.DeviceType == temp.DeviceType).Count() > 0)
                                    continue;
                                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(temp.DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(temp.DeviceType))
                                    continue;
                                GloableScenChannelList GloaleTmp = new GloableScenChannelList();
                                GloaleTmp.SubnetID = temp.SubnetID;
                                GloaleTmp.DeviceID = temp.DeviceID;
                                GloaleTmp.DevicestrIP = temp.DevicestrIP;
                                GloaleTmp.DeviceType = temp.DeviceType;
                                ChannelSelectedList.Add(GloaleTmp);
                            }
                        }
                    }

                    FrmDownloadShow frmReadLevelTmp = new FrmDownloadShow(ChannelSelectedList);
                    frmReadLevelTmp.TaskEvent3 += frmReadLevelTmp_TaskEvent3;
                    frmReadLevelTmp.ShowDialog();
                    ChannelSelectedList = null;
                }
                
            }
            catch (Exception fail)
            {
                System.Diagnostics.Debug.WriteLine(fail.ToString());
            }
        }

        void frmReadLevelTmp_TaskEvent3(object obj)
        {
            try
            {
                List<GloableScenChannelList> ChannelSelectedList = (List<GloableScenChannelList>)obj;
                for (int i = 0; i < ChannelSelectedList.Count; i++)
                {
                    MethodInvoker udd = null;
                    GloableScenChannelList temp = ChannelSelectedList[i];
                    if (CsConst.mySends.AddBufToSndList(null, 51, temp.SubnetID, temp.DeviceID, false, true, true, false, temp.DevicestrIP))
                    {
                        if (udd == null)
                            udd = new MethodInvoker(delegate()
                            {
                                RefreshChannelPercent(temp); // the levels read go on the device's channel rows
                            }
                            );
                        this.Invoke(udd);

                    }
                }
            }
            catch (Exception fail)
            {
                System.Diagnostics.Debug.WriteLine(fail.ToString());
            }
        }


        private void dgvScenes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == SceneRuntimeIndex)
                {
                    TimeTextTmp.UserControlText = HDLPF.GetTimeFromString(dgvScenes[SceneRuntimeIndex, e.RowIndex].Value.ToString(),':');
                    RENVETOSysPF.addcontrols(SceneRuntimeIndex, e.RowIndex, TimeTextTmp, dgvScenes);
                }
                else if (e.ColumnIndex == SceneDALITimeIndex)
                {
                    ComboBoxTmp.SelectedIndex = ComboBoxTmp.Items.IndexOf(dgvScenes[SceneDALITimeIndex, e.RowIndex].Value.ToString());
                    RENVETOSysPF.addcontrols(SceneDALITimeIndex, e.RowIndex, ComboBoxTmp, dgvScenes);
                }
            }
            catch
            {
            }
        }
    }
}
