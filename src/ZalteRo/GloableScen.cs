/*
 * Holds a zone's global scene data (scene names, channel entries and scene levels) and sends the
 * scene names to devices. SysSceneRemarkInzone walks myGloableSceneList. For each scene the target
 * device type can hold, it builds a byte packet with the zone ID, the scene ID and the remark
 * bytes, and queues it through CsConst.mySends with a pause after each packet. The constructor
 * attaches handlers to the two MyList collections; the handlers only check the list's Action
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;

namespace ZalteRo
{
    [Serializable]
    public partial class GloableScen
    {
        /// <summary>
        /// Attaches the list-change handlers in the constructor, so they are only attached when an
        /// object is built through this constructor.
        /// </summary>
        public GloableScen()
        {
            myGloableSceneList.ListChanged += new ListChangedEventHandler<GloableSceneList>(this.myGloableSceneList_ListChanged);
            myGloableScenChannelList.ListChanged += new ListChangedEventHandler<GloableScenChannelList>(this.myGloableScenChannelList_ListChanged);
        }
        public List<ZoneRemarkList> myZoneRemarkList = new List<ZoneRemarkList>();

        public MyList<GloableSceneList> myGloableSceneList = new MyList<GloableSceneList>();
        private void myGloableSceneList_ListChanged(object sender, object T)
        {
            try
            {
                if (((MyList<GloableSceneList>)sender).Action == "Add")
                {
                  
                }
            }
            catch { }
        }

        public MyList<GloableScenChannelList> myGloableScenChannelList = new MyList<GloableScenChannelList>();
        private void myGloableScenChannelList_ListChanged(object sender, object T)
        {
            try
            {
                if (((MyList<GloableScenChannelList>)sender).Action == "Add")
                {
                   

                }
            }
            catch { }
        }

        public List<GloableScenSceneLevele> myGloableScenSceneLevele = new List<GloableScenSceneLevele>();

        /// <summary>
        /// Queues one scene-name packet per scene for the device described by temp. Any exception
        /// is written to debug output and stops the remaining scenes from being sent.
        /// </summary>
        public void SysSceneRemarkInzone(GloableScenChannelList temp)
        {
            try
            {
                int maxvalue = DeviceTypeList.GetMaxValueFromPublicModeGroup(temp.DeviceType);

                // Scenes whose SceneID is above this device-specific limit are skipped, not
                // truncated.
                int maxSceneCount = RENVETOSysPF.GetDeviceMaxSceneCount(temp.DeviceType);
                for (int J = 0; J < this.myGloableSceneList.Count; J++)//15个场景
                {
                    if (this.myGloableSceneList[J].SceneID <= maxSceneCount)
                    {
                        // A remark longer than 20 bytes is cut to its first 20; a shorter one
                        // leaves the rest of the packet as zero bytes.
                        byte[] bytOther = HDLUDP.StringToByte(this.myGloableSceneList[J].SceneRemark);
                        // Normal layout: byte 0 is the zone ID, byte 1 the scene ID and bytes 2 to
                        // 21 the remark.
                        byte[] bytSceneRemark = new byte[22];
                        bytSceneRemark[0] = temp.ZoneID;
                        bytSceneRemark[1] = Convert.ToByte(this.myGloableSceneList[J].SceneID);
                        if (bytOther.Length > 20) Array.Copy(bytOther, 0, bytSceneRemark, 2, 20);
                        else bytOther.CopyTo(bytSceneRemark, 2);
                        // These DMX types use a 23-byte layout with a two-byte scene ID, high byte
                        // first. For example, SceneID 300 gives bytes 1 and 44, followed by the
                        // remark from byte 3.
                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(temp.DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(temp.DeviceType))
                        {
                            bytSceneRemark = new byte[23];
                            bytSceneRemark[0] = temp.ZoneID;
                            bytSceneRemark[1] = Convert.ToByte(this.myGloableSceneList[J].SceneID / 256);
                            bytSceneRemark[2] = Convert.ToByte(this.myGloableSceneList[J].SceneID % 256);
                            if (bytOther.Length > 20) Array.Copy(bytOther, 0, bytSceneRemark, 3, 20);
                            else bytOther.CopyTo(bytSceneRemark, 3);
                        }
                        // Each packet is queued with 0xF026 and addressed by the subnet ID, device
                        // ID and IP taken from temp.
                        CsConst.mySends.AddBufToSndList(bytSceneRemark, 0xF026, temp.SubnetID, temp.DeviceID, false, false, false, false, temp.DevicestrIP);
                        bytOther = null;
                        bytSceneRemark = null;
                        // Waits 50 between packets, so sending N scenes takes at least N times
                        // that delay.
                        HDLUDP.TimeBetwnNext(50);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private byte _ZoneID;
        public byte ZoneID
        {
            get
            {
                return this._ZoneID;
            }
            set
            {
                this._ZoneID = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
 }
