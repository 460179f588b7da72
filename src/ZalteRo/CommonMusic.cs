/*
 * Holds audio source settings in two bit-field bytes: one marks which sources are enabled and the
 * other which source is chosen. Each bit is exposed as a boolean property that reads or writes
 * element 0 of its array through the RENVETOSysPF helpers. Getters return false until the array is
 * assigned and non-empty. Setters need a byte to be present and raise isSavearaySourceEnable or
 * isSaveSourceChoose on every assignment.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ZalteRo
{
    /// <summary>
    /// Serializable along with its myTargetChannelPropetie field, so CommonChannelPropetie must be
    /// serializable too.
    /// </summary>
    [Serializable]
    public class CommonMusic : CommonPropetie
    {
        /// <summary>
        /// 使能源
        /// </summary>
        public bool bitEnableSDCard
        {
            get
            {
                bool bitReturn = false;
                if (araySourceEnable != null && araySourceEnable.Length > 0)
                {
                    // Enable bits fill all eight positions of araySourceEnable[0]: bitEnableSDCard
                    // 0, bitEnableNASHDD 1, bitEnableServer 2, bitEnableWebRadio 3, bitEnableRadio
                    // 4, bitEnableAudioIn 5, bitEnableInterCom 6, bitEnableBluetooth 7.
                    bitReturn = RENVETOSysPF.GetBit(araySourceEnable[0], 0) == 1;
                }
                return bitReturn;
            }
            set
            {
                // Element 0 is written without the null and length check the getter makes, so the
                // array must already hold a byte.
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 0);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 0);
                // Raised by every enable setter, even when the bit does not change.
                isSavearaySourceEnable = true;
            }
        }
        /// <summary>
        /// 使能源
        /// </summary>
        public bool bitEnableNASHDD
        {
            get
            {
                bool bitReturn = false;
                if (araySourceEnable != null && araySourceEnable.Length > 0)
                {
                    // Bit index 1.
                    bitReturn = RENVETOSysPF.GetBit(araySourceEnable[0], 1) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 1);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 1);
                isSavearaySourceEnable = true;
            }
        }

        /// <summary>
        /// 使能源
        /// </summary>
        public bool bitEnableServer
        {
            get
            {
                bool bitReturn = false;
                if (araySourceEnable != null && araySourceEnable.Length > 0)
                {
                    // Bit index 2.
                    bitReturn = RENVETOSysPF.GetBit(araySourceEnable[0], 2) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 2);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 2);
                isSavearaySourceEnable = true;
            }
        }

        /// <summary>
        /// 使能源
        /// </summary>
        public bool bitEnableWebRadio
        {
            get
            {
                bool bitReturn = false;
                if (araySourceEnable != null && araySourceEnable.Length > 0)
                {
                    // Bit index 3.
                    bitReturn = RENVETOSysPF.GetBit(araySourceEnable[0], 3) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 3);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 3);
                isSavearaySourceEnable = true;
            }
        }


        /// <summary>
        /// 使能源
        /// </summary>
        public bool bitEnableRadio
        {
            get
            {
                bool bitReturn = false;
                if (araySourceEnable != null && araySourceEnable.Length > 0)
                {
                    // Bit index 4.
                    bitReturn = RENVETOSysPF.GetBit(araySourceEnable[0], 4) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 4);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 4);
                isSavearaySourceEnable = true;
            }
        }

        /// <summary>
        /// 使能源
        /// </summary>
        public bool bitEnableAudioIn
        {
            get
            {
                bool bitReturn = false;
                if (araySourceEnable != null && araySourceEnable.Length > 0)
                {
                    // Bit index 5.
                    bitReturn = RENVETOSysPF.GetBit(araySourceEnable[0], 5) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 5);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 5);
                isSavearaySourceEnable = true;
            }
        }

        /// <summary>
        /// 使能源
        /// </summary>
        public bool bitEnableInterCom
        {
            get
            {
                bool bitReturn = false;
                if (araySourceEnable != null && araySourceEnable.Length > 0)
                {
                    // Bit index 6.
                    bitReturn = RENVETOSysPF.GetBit(araySourceEnable[0], 6) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 6);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 6);
                isSavearaySourceEnable = true;
            }
        }

        /// <summary>
        /// 使能源
        /// </summary>
        public bool bitEnableBluetooth
        {
            get
            {
                bool bitReturn = false;
                if (araySourceEnable != null && araySourceEnable.Length > 0)
                {
                    // Bit index 7, the top bit, so every bit of the enable byte has a property.
                    bitReturn = RENVETOSysPF.GetBit(araySourceEnable[0], 7) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceEnable[0] = RENVETOSysPF.SetBit(araySourceEnable[0], 7);
                else
                    araySourceEnable[0] = RENVETOSysPF.ClearBit(araySourceEnable[0], 7);
                isSavearaySourceEnable = true;
            }
        }

        /// <summary>
        /// 使能源
        /// </summary>
        private byte[] sy;
        /// <summary>
        /// Backing array for the eight enable flags. Assigning it raises no flag, and only element
        /// 0 is decoded.
        /// </summary>
        public byte[] araySourceEnable
        {
            get { return sy; }
            set { sy = value; }
        }
        /// <summary>
        /// 选择源 加载状态
        /// </summary>
        public bool bitChooseloadcal
        {
            get
            {
                bool bitReturn = false;
                if (araySourceChoose != null && araySourceChoose.Length > 0)
                {
                    // Choice bits in araySourceChoose[0] are bitChooseloadcal 0, bitChooseSDCard
                    // 1, bitChooseBlueTooth 2, bitChooseServer 3 and bitChooseInternet 4. This
                    // order differs from the enable byte: the SD card is bit 0 there but bit 1
                    // here.
                    bitReturn = RENVETOSysPF.GetBit(araySourceChoose[0], 0) == 1;
                }
                return bitReturn;
            }
            set
            {
                // Each choice setter passes only its own index. Nothing here keeps a single choice
                // selected, so clearing the others is up to the caller.
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 0);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 0);
                // Shared by all five choice properties and raised on every assignment.
                isSaveSourceChoose = true;
            }
        }

        /// <summary>
        /// 选择源 SD卡
        /// </summary>
        public bool bitChooseSDCard
        {
            get
            {
                bool bitReturn = false;
                if (araySourceChoose != null && araySourceChoose.Length > 0)
                {
                    // Bit index 1.
                    bitReturn = RENVETOSysPF.GetBit(araySourceChoose[0], 1) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 1);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 1);
                isSaveSourceChoose = true;
            }
        }
        /// <summary>
        /// 选择源 蓝牙
        /// </summary>
        public bool bitChooseBlueTooth
        {
            get
            {
                bool bitReturn = false;
                if (araySourceChoose != null && araySourceChoose.Length > 0)
                {
                    // Bit index 2.
                    bitReturn = RENVETOSysPF.GetBit(araySourceChoose[0], 2) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 2);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 2);
                isSaveSourceChoose = true;
            }
        }
        /// <summary>
        /// 选择源 Server
        /// </summary>
        public bool bitChooseServer
        {
            get
            {
                bool bitReturn = false;
                if (araySourceChoose != null && araySourceChoose.Length > 0)
                {
                    // Bit index 3.
                    bitReturn = RENVETOSysPF.GetBit(araySourceChoose[0], 3) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 3);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 3);
                isSaveSourceChoose = true;
            }
        }
        /// <summary>
        /// 选择源 Internet
        /// </summary>
        public bool bitChooseInternet
        {
            get
            {
                bool bitReturn = false;
                if (araySourceChoose != null && araySourceChoose.Length > 0)
                {
                    // Bit index 4, the last mapped choice bit.
                    bitReturn = RENVETOSysPF.GetBit(araySourceChoose[0], 4) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    araySourceChoose[0] = RENVETOSysPF.SetBit(araySourceChoose[0], 4);
                else
                    araySourceChoose[0] = RENVETOSysPF.ClearBit(araySourceChoose[0], 4);
                isSaveSourceChoose = true;
            }
        }

        /// <summary>
        /// 选择源
        /// </summary>
        private byte[] sz;
        /// <summary>
        /// Backing array for the choice flags. Bits 5 to 7 of element 0 have no property.
        /// </summary>
        public byte[] araySourceChoose
        {
            get { return sz; }
            set { sz = value; }
        }

        /// <summary>
        /// 标志是否读取过使能源设置
        /// </summary>
        public bool isShwoaraySourceEnable = false;
        /// <summary>
        /// 标志是否保存过使能源设置
        /// </summary>
        public bool isSavearaySourceEnable = false;
        /// <summary>
        /// 标志是否读取过选择源设置
        /// </summary>
        public bool isShowSourceChoose = false;
        /// <summary>
        /// 标志是否保存过选择源设置
        /// </summary>
        public bool isSaveSourceChoose = false;

        /// <summary>
        /// 目标子网ID和设备ID 和 通道(继电器通道、调光通道、场景按钮通道等等)
        /// </summary>
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        /// <summary>
        /// 标志是否读取过属性设置
        /// </summary>
        public bool isShowPropetie = false;
        /// <summary>
        /// 标志是否保存过属性设置
        /// </summary>
        public bool isSavepropetie = false;

        /// <summary>
        /// Both arrays start null and every flag false. The initializer has already created
        /// myTargetChannelPropetie, and isShwoaraySourceEnable is never set by this class.
        /// </summary>
        public CommonMusic() { }
    }
}
