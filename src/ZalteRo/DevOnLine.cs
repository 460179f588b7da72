using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZalteRo
{
    /// <summary>
    /// 界面显示的所有设备类
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential,Pack = 1)]
    public partial class DevOnLine
    {
        public object Clone()
        {
            // Shallow copy: the copy shares the bytSimpleParam, sMac and myEasyDesignChannelRemark
            // instances with the original, so changing their contents changes both.
            DevOnLine objectCopy = (DevOnLine)this.MemberwiseClone();
            return objectCopy;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get
            {
                // Returns only the text between the first and second backslash, e.g.
                // "Light\Hall\2" gives "Hall". With no backslash it returns an empty string.
                // DevName must not be null.
                if (DevName.Contains("\\"))
                    return DevName.Split('\\')[1].ToString();
                else
                    return "";
            }
        }
        /// <summary>
        /// The field order here is the sequential marshalled layout with 1-byte packing. Reordering
        /// or inserting fields shifts every later offset. The 30-character string fields are cut
        /// off when marshalled if they are longer.
        /// </summary>
        public bool isOnline;       //是否在线
        public byte bytSub;         //子网號(卡站，设置其他设备需要用)
        public byte bytDev;         //设备號(卡站，设置其他设备需要用)
        /// <summary>
        /// 设备名称（添加新产品时，默认塞进来的数据）
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string DevName;
        /// <summary>
        /// Mac地址
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string MAC;             //MAC地址
        /// <summary>
        /// 设备类型
        /// </summary>
        public int DeviceType;              //设备类型
        /// <summary>
        /// 对应设备图标在图标资源中的索引
        /// </summary>
        public int intDIndex;
        /// <summary>
        /// 软件版本
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string strVersion;            //软件版本
        /// <summary>
        /// 硬件版本
        /// </summary>
        private string _strHardware = "N/A";
        /// <summary>
        /// Reads as "N/A" until a hardware version is assigned.
        /// </summary>
        public string strHardware            //硬件版本
        {
            get
            {
                return _strHardware;
            }
            set
            {
                _strHardware = value;
            }
        }

        /// <summary>
        /// 机房号
        /// </summary>
        public string strRoomNum;
        /// <summary>
        /// 楼栋号
        /// </summary>
        public int intBuilding;
        /// <summary>
        /// 楼层号
        /// </summary>
        public int intStorey;

        /// <summary>
        /// 是否含有简易灯光模式
        /// </summary>
        public bool isHasSimpleDesign;
        /// <summary>
        /// 设备型号
        /// </summary>
        public string strModel
        {
            get
            {
                // Looked up from DeviceType on every read and never stored. Element 0 is the
                // model, and element 1 in strDescription is the description.
                return ZalteRo.DeviceTypeList.GetDisplayInformationFromPublicModeGroup(DeviceType)[0].ToString();
            }
        }
        /// <summary>
        /// 设备描述
        /// </summary>
        public string strDescription
        {
            get
            {
                return ZalteRo.DeviceTypeList.GetDisplayInformationFromPublicModeGroup(DeviceType)[1].ToString();
            }
        }

        #region IP相关
        /// <summary>
        /// 设备ip
        /// </summary>
        public string strIP;
        /// <summary>
        /// 大类
        /// </summary>
        public byte bigType;
        /// <summary>
        /// 小类
        /// </summary>
        public byte smallType;
        /// <summary>
        /// 简易灯光模式
        /// </summary>
        public byte[] bytSimpleParam;
        /// <summary>
        /// 设备 网关
        /// </summary>
        public string routerIP;
        /// <summary>
        /// ip下全部设备的Mac（包含设备本身）
        /// </summary>
        public string IPMAC;
        /// <summary>
        /// 子网掩码
        /// </summary>
        public string strSubnetIP;
        /// <summary>
        /// DHCP读取值
        /// </summary>
        public byte DHCP;   //0静态IP,1动态IP,2检测网线
        /// <summary>
        /// DHCP设置值--动态检测  0:关闭   1：打开
        /// </summary>
        public byte bytDHCPState;
        /// <summary>
        /// DNS读取值
        /// </summary>
        public byte DHDNS;  //0静态DNS,1动态DNS
        /// <summary>
        /// DNS1
        /// </summary>
        public string strDNS1 = "0.0.0.0";
        /// <summary>
        /// DNS2
        /// </summary>
        public string strDNS2 = "0.0.0.0";
        /// <summary>
        /// 端口号
        /// </summary>
        public int Port;
        /// <summary>
        /// 是否有ip地址
        /// </summary>
        public bool isHaveMarkIP;
        public bool isHaveDHCP;
        public bool isHaveDNS;
        public bool isReadNetworkInfo = false;
        #endregion

        #region 528
        /// <summary>
        /// 通道
        /// </summary>
        public byte bytChannel;
        /// <summary>
        /// 频段
        /// </summary>
        public byte bytBand;
        #endregion

        #region splitter
        public byte DMXChannel;
        public int intDMXPort;
        public string strPassword;
        #endregion

        #region 调序器升级
        /// <summary>
        /// sMac starts null, so a list must be assigned before addresses are added.
        /// </summary>
        public bool bIsNeedUpgrade;
        public string sUpgradeVersion;
        public string sPath;
        public List<string> sMac;
        #endregion 调序器升级
        #region 简易灯光模式备注
        /// <summary>
        /// ID 为了验证重复设备有没有相同mac的情况,Id与界面显示的数据相同,所以重复的mac，但Id不同。
        /// </summary>
        public int iDuplicateId = 0;
        /// <summary>
        /// 表示简易灯光模式是否有重复id
        /// </summary>
        public bool bIsDuplicate = false;
        /// <summary>
        /// 简易灯光模式加锁标志 1：锁定, 0：未锁定
        /// </summary>
        public byte bLockFlag = 0;
        /// <summary>
        /// 右键设备备注，导入发送指令使用
        /// </summary>
        public List<string[]> myEasyDesignChannelRemark;
        #endregion 简易灯光模式备注
    }
}
