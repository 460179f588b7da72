/*
 * Infrared remote device records. InfraredMode holds port and link settings and a file name built
 * from SubnetID, DeviceID and a two-digit LoopID. It also holds a list of TV shortcut functions
 * that InitTVFunction fills and then saves. Each InfraredCustomFunction entry points back to that
 * file name. InfraredCustomChannel stores a channel number that Send transmits one digit at a time
 * as 0xdb90 commands.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// 红外遥控 设备
    /// </summary>
     [Serializable]
    public  class InfraredMode:Common
    {

         public InfraredMode()
             : base()
         {
             Type = DeviceType.InfraredMode;
         }


         public InfraredType InfraredType = Shared.InfraredType.TV;
        /// <summary>
        /// InitTVFunction appends six entries without clearing the list, so calling it twice leaves
        /// duplicates.
        /// </summary>
        public List<InfraredCustomFunction> TV_CustomFuntion = new List<InfraredCustomFunction>();
        public String deviceFilePath
        {
            get
            {
                // Only LoopID is padded to two digits: subnet 1, device 2, loop 3 give
                // Equipment_InfraredMode_1_2_03, while SubnetID and DeviceID stay unpadded.
                return "Equipment_InfraredMode_" + SubnetID.ToString() + "_" + DeviceID.ToString() + "_" + (LoopID.ToString().Length < 2 ? ("0" + LoopID.ToString()) : LoopID.ToString());
            }
        }
        /// <summary>
        /// 当前使用的红外端口   1是2.4g   0是232
        /// </summary>
        public string Port = "1";

        public bool isControlTV = true;
        /// <summary>
        /// 关联的红外模块名称
        /// </summary>
        public  string LinkInfraredMode = string.Empty;
        /// <summary>
        /// 快捷通道
        /// </summary>
        public List<InfraredCustomChannel> InfraredCustomChannel = new List<InfraredCustomChannel>();
        /// <summary>
        /// 初始化快捷功能的数据 作为父界面的快捷键
        /// </summary>
        public void InitTVFunction()
        {

            // Each entry gets the file name as it is now, so later changes to SubnetID, DeviceID
            // or LoopID do not update it. In every entry FunctionCode is TextID plus one, and the
            // list order by TextID is 4, 0, 1, 3, 2, 6.
            TV_CustomFuntion.Add(new InfraredCustomFunction()
            {
                TextID = 4,
                UnSelectedImagePath = "TV/TVIcon.png",
                DeviceFilePath = deviceFilePath,
                FunctionCode = 5
            });

            TV_CustomFuntion.Add(new InfraredCustomFunction()
            {
                UnSelectedImagePath = "TV/TVIcon.png",
                TextID = 0,
                DeviceFilePath = deviceFilePath,
                FunctionCode = 1
            });
            TV_CustomFuntion.Add(new InfraredCustomFunction()
            {
                UnSelectedImagePath = "TV/TVIcon.png",
                TextID = 1,
                DeviceFilePath = deviceFilePath,
                FunctionCode = 2
            });

            TV_CustomFuntion.Add(new InfraredCustomFunction()
            {
                UnSelectedImagePath = "TV/TVIcon.png",
                TextID = 3,
                DeviceFilePath = deviceFilePath,
                FunctionCode = 4
            });

            TV_CustomFuntion.Add(new InfraredCustomFunction()
            {
                UnSelectedImagePath = "TV/TVIcon.png",
                TextID = 2,
                DeviceFilePath = deviceFilePath,
                FunctionCode = 3
            });

            TV_CustomFuntion.Add(new InfraredCustomFunction()
            {
                UnSelectedImagePath = "TV/TVIcon.png",
                TextID = 6,
                DeviceFilePath = deviceFilePath,
                FunctionCode = 7
            });
            // Saves the whole device, including the new list, passing LoopID as unpadded text,
            // unlike the padded form in deviceFilePath.
            FileUtils.SaveEquipmentMessage(this, LoopID.ToString());
        }
    }





    /// <summary>
    /// TV的快捷功能
    /// </summary>
    [Serializable]
    public class InfraredCustomFunction
    {
        public int TextID;


        public string SelectedImagePath;
        /// <summary>
        /// 设备的文件名字
        /// </summary>
        public string DeviceFilePath;
        /// <summary>
        /// 是否是电视机    用来区分是调用空调的通道还是电视的通道
        /// </summary>
        public bool IsTV=true;
        /// <summary>
        /// Defaults to a bottom-bar image; InitTVFunction replaces it with the TV icon.
        /// </summary>
        public string UnSelectedImagePath = "Item/TV_Bottom.png";
        /// <summary>
        /// Stays 254 unless set; the entries InitTVFunction creates use values from 1 to 7.
        /// </summary>
        public int FunctionCode = 254;
    }




    /// <summary>
    /// 快捷通道
    /// </summary>
    [Serializable]
    public class InfraredCustomChannel
    {
        public string ChannelName;

        /// <summary>
        /// Send reads it one character at a time, so each character must be a decimal digit or
        /// Convert.ToInt32 throws; a null value fails at Length.
        /// </summary>
        public string ChannelNumber;

        public string ChannelIconPath;

        public string BackgroundImagePath = "Item/TV3_4.png";
        public byte subnetID;
        public byte deviceID;
        public byte loopID;
        /// <summary>
        /// Sent as the first payload byte of every digit command.
        /// </summary>
        public byte port;
        /// <summary>
        /// 发送
        /// </summary>
        public void Send()
        {
            // One command per digit, sent in order, so channel 123 produces three commands.
            for (int i = 0; i < ChannelNumber.Length; i++)
            {
                int num = Convert.ToInt32(ChannelNumber.Substring(i, 1));
                Random r = new Random();

                // The upper bound is exclusive, so the trailing payload byte ranges from 0 to 254.
                int randomSend = r.Next(0, 255);


                // The digit offset depends on isTV: digit 3 becomes key code 10 for TV and 4
                // otherwise.
                if (isTV)
                {
                    // The payload is port, loopID, key code, two zero bytes and the random byte,
                    // with SendCount.Three passed for each digit.
                    Control.ControlBytesSend((Command)0xdb90, subnetID, deviceID,
                                               new byte[] { port, loopID, Convert.ToByte(num + 0x07), 0x00, 0x00, (byte)randomSend },
                                               SendCount.Three, null, true);
                }
                else
                {
                    Control.ControlBytesSend((Command)0xdb90, subnetID, deviceID,
                                              new byte[] { port, loopID, Convert.ToByte(num + 0x01), 0x00, 0x00, (byte)randomSend },
                                              SendCount.Three, null, true);
                }


            }
        }

        /// <summary>
        /// 是否是电视机    用来区分是调用空调的通道还是电视的通道
        /// </summary>
        public bool isTV = true;
    }
}
