/*
 * Holds shared static values: two byte-sized counts and a fixed array of device type codes.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    //檢查裝置是否可屬於特定類型
    class Twelvein1DeviceTypeList
    {
        public Twelvein1DeviceTypeList()
        {

        }

        public static Byte TotalLogic = 20;                //程式規劃的block數量
        public static Byte sumCommandsInEveryBlock = 10; //每個block的storyline數量 
        /// <summary>
        /// Elements of this public static array can be changed by any caller.
        /// </summary>
        public static Int32[] RENVETO12in1DeviceType = { 308, 321, 10321 };
    }
}
