/*
 * Holds one device-channel entry of a project and keeps several of its values in step with the
 * global device tables in CsConst. SubnetID and DeviceID read from and write to the offline-data
 * record whose index equals DeviceDataIndex. Setting DeviceType fills in the model, the
 * description, the single-channel flag and the control type. Setting strName writes the name into
 * the channel remark of the matching device-family record and closes that family's open form for
 * the device. These properties read DeviceType, DeviceDataIndex and Channel, so those three must
 * be assigned first for the changes to reach the shared tables.
 */
using System; 
using System.Linq; 
using System.Windows.Forms; 

namespace ZalteRo 
{ 
    /// <summary>
    /// Entry for one device (or one channel of it) in a project. The subnet, device ID and name
    /// live partly here and partly in the CsConst tables, found by DeviceDataIndex.
    /// </summary>
    [Serializable] 
    public class DeviceForProject 
    { 
        /// <summary> 
        /// 克隆
        /// </summary> 

        public object Clone() 
        { 
            // MemberwiseClone gives a shallow copy; every field here is a value type or a string,
            // so the copy shares no mutable object with the source.
            DeviceForProject NewDevice = (DeviceForProject)this.MemberwiseClone(); 
            return NewDevice; 
        } 


        #region Variables 
        /// <summary> 
        /// 网络ID
        /// </summary> 
        private byte _SubnetID; 

        /// <summary> 
        /// 设备ID
        /// </summary> 
        private byte _DeviceID; 

        /// <summary> 
        /// 通道数
        /// </summary> 
        public int Channel = 1; 

        /// <summary>
        /// Set to true by the DeviceType setter when the type belongs to one of the listed
        /// families; nothing shown here sets it back to false.
        /// </summary>
        public bool isOneChannel = false; 

        /// <summary> 
        /// 设备类型
        /// </summary> 
        private int _DeviceType = 0; 

        /// <summary>
        /// 设备类型地址描述
        /// </summary>
        public string strDeviceType = "";
        /// <summary>
        /// 名称
        /// </summary>
        private string _strName = "";
        /// <summary>
        /// 功能类型(CH1、CH2等)
        /// </summary>
        public string strFunctionType;
        /// <summary>
        /// 管理选中同一设备内的通道数
        /// </summary>
        public int SameCount;
        public int CountIndex;
        public int bytState;
        /// <summary>
        /// 当前编辑界面在本地设备数组中的位置索引（光标选中的行）
        /// </summary>
        public int CurDIndex = 0;
        /// <summary>
        /// 设备数组内的ID索引
        /// </summary>
        public int DeviceDataIndex = 0;

        /// <summary>
        /// 设备类型型号
        /// </summary>
        public string strModel = "";
        /// <summary>
        /// 设备类型描述
        /// </summary>
        public string strDescription = "";
        /// <summary>
        /// 设备类型描述
        /// </summary>
        public string strDeviceTypeDes = "";
        public int DevicebigType = 0;
        public int DeviceSmallType = 0;
        public int FunctionType = 0; 


        public int ZoneIndex = 0;
        public int FloorIndex = 0;
        public int RoomIndex = 0;

        private string _strControlType = "";
        private string _strProperties = "";
        private byte _bytPanelKeyCount;
        #endregion

        #region Properties 
        /// <summary>
        /// Returns the cached _SubnetID unless the entry is linked to offline data, in which case
        /// the stored record wins.
        /// </summary>
        public byte SubnetID 
        { 
            get 
            { 
                // Both conditions are needed: an entry with type 0 or index 0 is not linked, and
                // the plain field is used as is.
                if (this.DeviceType != 0 && this.DeviceDataIndex != 0) 
                { 
                    // Linear search; only the first record with a matching intOFFlineDeviceIndex
                    // is used, and if none matches the cached value is returned unchanged.
                    for (int I = 0; I < CsConst.myOFFlineData.Count; I++) 
                    { 
                        if (CsConst.myOFFlineData[I].intOFFlineDeviceIndex == this.DeviceDataIndex) 
                        { 
                            // The getter refreshes the backing field, so a value set before the
                            // entry was linked is replaced on the next read once DeviceType and
                            // DeviceDataIndex are both non-zero.
                            this._SubnetID = CsConst.myOFFlineData[I].bytSubnetID; 
                            break; 
                        } 
                    } 
                } 
                return _SubnetID; 
            } 
            set 
            { 
                // The local field is always updated, linked or not. The write-through below only
                // happens if DeviceType and DeviceDataIndex were already set, so assign those
                // first.
                this._SubnetID = value; 
                if (this.DeviceType != 0 && this.DeviceDataIndex != 0) 
                { 
                    for (int I = 0; I < CsConst.myOFFlineData.Count; I++) 
                    { 
                        if (CsConst.myOFFlineData[I].intOFFlineDeviceIndex == this.DeviceDataIndex) 
                        { 
                            CsConst.myOFFlineData[I].bytSubnetID = this._SubnetID; 
                            break; 
                        } 
                    } 
                } 
            } 
        } 

        /// <summary>
        /// Same lookup and write-through rules as SubnetID, against the bytDeviceID of the same
        /// offline-data record.
        /// </summary>
        public byte DeviceID 
        { 
            get 
            { 
                if (this.DeviceType != 0 && this.DeviceDataIndex != 0) 
                { 
                    for (int I = 0; I < CsConst.myOFFlineData.Count; I++) 
                    { 
                        if (CsConst.myOFFlineData[I].intOFFlineDeviceIndex == this.DeviceDataIndex) 
                        { 
                            this._DeviceID = CsConst.myOFFlineData[I].bytDeviceID; 
                            break; 
                        } 
                    } 
                } 
                return _DeviceID; 
            } 
            set 
            { 
                // For example, with DeviceType 0 the value stays only in _DeviceID. A later read
                // after linking returns the stored record's bytDeviceID instead.
                this._DeviceID = value; 
                if (this.DeviceType != 0 && this.DeviceDataIndex != 0) 
                { 
                    for (int I = 0; I < CsConst.myOFFlineData.Count; I++) 
                    { 
                        if (CsConst.myOFFlineData[I].intOFFlineDeviceIndex == this.DeviceDataIndex) 
                        { 
                            CsConst.myOFFlineData[I].bytDeviceID = this._DeviceID; 
                            break; 
                        } 
                    } 
                } 
            } 
        } 

        /// <summary>
        /// Setting a non-zero type fills model, description, the single-channel flag and the
        /// control type; setting 0 only stores the value and leaves those fields as they were.
        /// </summary>
        public int DeviceType 
        { 
            get 
            { 
                return _DeviceType; 
            } 
            set 
            { 
                this._DeviceType = value; 
                if (_DeviceType != 0) 
                { 
                    // Element 0 of the returned array becomes strModel and element 1 becomes
                    // strDescription.
                    string[] DeviceInfo = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(_DeviceType); 
                    this.strModel = DeviceInfo[0]; 
                    this.strDescription = DeviceInfo[1]; 

                    // Membership in any one of these families marks the entry as one channel of a
                    // multi-channel device, matching the families that the strName setter handles
                    // channel by channel.
                    if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(_DeviceType) 
                    || RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(_DeviceType) 
                    || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(_DeviceType) 
                    || CurtainDeviceType.NormalCurtainG1DeviceType.Contains(_DeviceType) 
                    || FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(_DeviceType) 
                    || MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(_DeviceType) 
                    || FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(_DeviceType) 
                    || SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(_DeviceType) 
                    ) 
                    { 
                        this.isOneChannel = true; 
                    } 

                    // The control type is derived from the device type only when none is set yet,
                    // so a value assigned earlier, or kept from a previous type, is not
                    // overwritten.
                    if (this._strControlType == null || this._strControlType == "") 
                    { 
                        this._strControlType = RENVETOSysPF.GetControlTypeByDeviceType(this._DeviceType); 
                    } 
                } 
            } 
        } 
 
        /// <summary>
        /// Writing the name updates the remark of the matching channel in the device-family table,
        /// then closes that family's open form for the device. DeviceType, DeviceDataIndex and
        /// Channel must already be set, or the wrong record, or none, is updated.
        /// </summary>
        public string strName
        {
            get
            {
                return _strName;
            }
            set
            {
                this._strName = value;
                // A null name is stored as an empty string, so the getter never returns null after
                // a set.
                if (_strName == null) _strName = "";
                // The branches are tried in order and only the first matching family is used; a
                // type that is in none of them falls to the offline-data branch at the end.
                if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(_DeviceType))//调光
                {
                    // Finds the dimmer whose DIndex equals this entry's DeviceDataIndex, then the
                    // channel whose ID equals Channel; if either is missing, nothing is written.
                    for (int I = 0; I < CsConst.myDimmers.Count; I++)
                    {
                        if (CsConst.myDimmers[I].DIndex == this.DeviceDataIndex)
                        {
                            for (int J = 0; J < CsConst.myDimmers[I].Chans.Count; J++)
                            {
                                if (CsConst.myDimmers[I].Chans[J].ID == this.Channel)
                                {
                                    CsConst.myDimmers[I].Chans[J].Remark = this._strName;
                                    break;
                                }
                            }
                            // Stops after the first dimmer with a matching DIndex, whether or not
                            // a channel matched.
                            break;
                        }
                    }
                    // Closes only the first open dimmer form bound to the same device index; forms
                    // for other devices stay open.
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "frmDimmer" && (frm as frmDimmer).myintDIndex == this.DeviceDataIndex)
                        {
                            frm.Close();
                            break;
                        }
                    }
                }
                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(_DeviceType))//开关
                {
                    // Same lookup as the dimmer branch, against the relay table's channel list,
                    // followed by closing the first open relay form for this device.
                    for (int I = 0; I < CsConst.myRelays.Count; I++)
                    {
                        if (CsConst.myRelays[I].DIndex == this.DeviceDataIndex)
                        {
                            for (int J = 0; J < CsConst.myRelays[I].Chans.Count; J++)
                            {
                                if (CsConst.myRelays[I].Chans[J].ID == this.Channel)
                                {
                                    CsConst.myRelays[I].Chans[J].Remark = this._strName;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "frmRelay" && (frm as frmRelay).mintIDIndex == this.DeviceDataIndex)
                        {
                            frm.Close();
                            break;
                        }
                    }
                }
                else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(_DeviceType))//DMX
                {
                    // DMX devices follow the same pattern: match by DIndex, then by channel ID,
                    // then close the first open DMX form for the device.
                    for (int I = 0; I < CsConst.myDmxs.Count; I++)
                    {
                        if (CsConst.myDmxs[I].DIndex == this.DeviceDataIndex)
                        {
                            for (int J = 0; J < CsConst.myDmxs[I].Chans.Count; J++)
                            {
                                if (CsConst.myDmxs[I].Chans[J].ID == this.Channel)
                                {
                                    CsConst.myDmxs[I].Chans[J].Remark = this._strName;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "frmDMX" && (frm as frmDMX).mintIDIndex == this.DeviceDataIndex)
                        {
                            frm.Close();
                            break;
                        }
                    }
                }
                else if (CurtainDeviceType.NormalCurtainG1DeviceType.Contains(_DeviceType))//窗帘
                {
                    // Curtain records are matched by DIndex like the other families, but the
                    // channel is not used directly as the curtain id.
                    for (int I = 0; I < CsConst.myCurtains.Count; I++)
                    {
                        if (CsConst.myCurtains[I].DIndex == this.DeviceDataIndex)
                        {
                            for (int J = 0; J < CsConst.myCurtains[I].Curtains.Count; J++)
                            {
                                // Channel n maps to curtain id (n - 1) * 2 + 1, so only odd ids
                                // are named: Channel 1 gives id 1, Channel 2 gives id 3, Channel 3
                                // gives id 5.
                                if (CsConst.myCurtains[I].Curtains[J].id == (this.Channel - 1) * 2 + 1)
                                {
                                    CsConst.myCurtains[I].Curtains[J].remark = this._strName;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "frmCurtain" && (frm as frmCurtain).myintDIndex == this.DeviceDataIndex)
                        {
                            frm.Close();
                            break;
                        }
                    }
                }
                else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(_DeviceType))//地暖
                {
                    // Floor-heating entries are matched by ID against Channel, and the name goes
                    // into strRemark rather than Remark.
                    for (int I = 0; I < CsConst.myFHs.Count; I++)
                    {
                        if (CsConst.myFHs[I].DIndex == this.DeviceDataIndex)
                        {
                            for (int J = 0; J < CsConst.myFHs[I].myHeating.Count; J++)
                            {
                                if (CsConst.myFHs[I].myHeating[J].ID == this.Channel)
                                {
                                    CsConst.myFHs[I].myHeating[J].strRemark = this._strName;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "frmFH" && (frm as frmFH).mintIDIndex == this.DeviceDataIndex)
                        {
                            frm.Close();
                            break;
                        }
                    }
                }
                else if (MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(_DeviceType))//MS04
                {
                    // For this family the channel selects a key in MSKeys by its ID.
                    for (int I = 0; I < CsConst.myDrys.Count; I++)
                    {
                        if (CsConst.myDrys[I].DIndex == this.DeviceDataIndex)
                        {
                            for (int J = 0; J < CsConst.myDrys[I].MSKeys.Count; J++)
                            {
                                if (CsConst.myDrys[I].MSKeys[J].ID == this.Channel)
                                {
                                    CsConst.myDrys[I].MSKeys[J].Remark = this._strName;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "frmMS04" && (frm as frmMS04).mintIDIndex == this.DeviceDataIndex)
                        {
                            frm.Close();
                            break;
                        }
                    }
                }
                else if (FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(_DeviceType))//FCU
                {
                    // Fan-module channels are matched by ID in the Channels list; the form closed
                    // afterwards is the fan controller form for the same device index.
                    for (int I = 0; I < CsConst.myFans.Count; I++)
                    {
                        if (CsConst.myFans[I].DIndex == this.DeviceDataIndex)
                        {
                            for (int J = 0; J < CsConst.myFans[I].Channels.Count; J++)
                            {
                                if (CsConst.myFans[I].Channels[J].ID == this.Channel)
                                {
                                    CsConst.myFans[I].Channels[J].Remark = this._strName;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "FrmFanController" && (frm as FrmFanController).mintIDIndex == this.DeviceDataIndex)
                        {
                            frm.Close();
                            break;
                        }
                    }
                }
                else if (SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(_DeviceType))//Security
                {
                    // For security devices the channel is an area number: the area whose AreaID
                    // equals Channel receives the name as its AreaName.
                    for (int I = 0; I < CsConst.mySecurities.Count; I++)
                    {
                        if (CsConst.mySecurities[I].DIndex == this.DeviceDataIndex)
                        {
                            for (int J = 0; J < CsConst.mySecurities[I].MyArea.Count; J++)
                            {
                                if (CsConst.mySecurities[I].MyArea[J].AreaID == this.Channel)
                                {
                                    CsConst.mySecurities[I].MyArea[J].AreaName = this._strName;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "FrmSecurity" && (frm as FrmSecurity).mintIDIndex == this.DeviceDataIndex)
                        {
                            frm.Close();
                            break;
                        }
                    }
                }
                else
                {
                    // For any other type, the name becomes the remark of the offline-data record
                    // with the same device index; no channel lookup is done.
                    for (int I = 0; I < CsConst.myOFFlineData.Count; I++)
                    {
                        if (CsConst.myOFFlineData[I].intOFFlineDeviceIndex == this.DeviceDataIndex)
                        {
                            CsConst.myOFFlineData[I].strRemark = this._strName;
                            break;
                        }
                    }
                    // With type 0 no form call is made, so an unlinked entry only updates the
                    // offline-data remark.
                    if (this._DeviceType != 0)
                    {
                        // The form is chosen from the device type and device index; the empty
                        // string and the two flags are passed as given.
                        RENVETOSysPF.OpenRightFormAccordingItsDeviceType("", this._DeviceType, this.DeviceDataIndex, true, false);
                    }
                }
            }
        } 

        public string strControlType 
        { 
            get 
            { 
                return _strControlType; 
            } 
            set 
            { 
                this._strControlType = value; 
            } 
        } 

        /// <summary>
        /// The getter replaces a null backing value with an empty string, so callers always get a
        /// non-null string even if null was assigned.
        /// </summary>
        public string strProperties 
        { 
            get 
            { 
                if (this._strProperties == null) this._strProperties = ""; 
                return _strProperties; 
            } 
            set 
            { 
                this._strProperties = value; 
            } 
        } 

        public byte bytPanelKeyCount 
        { 
            get 
            { 
                return _bytPanelKeyCount; 
            } 
            set 
            { 
                this._bytPanelKeyCount = value; 
            } 
        } 
        #endregion
    } 
}
