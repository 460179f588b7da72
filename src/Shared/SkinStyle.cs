/*
 * Holds the application's color palette as 32-bit values with alpha in the top byte, shared
 * through the Current instance.
 */
using System;
namespace Shared
{
    [Serializable]
    public class SkinStyle
    {
        public static SkinStyle Current;
        static SkinStyle()
        {
            // Runs once before the type is first used, so Current is non-null from the start; as a
            // public field, it can be replaced with another palette.
            if (Current == null) Current = new SkinStyle();
        }
        //Panel 配置时，用于判断目标设备是不是本地设备。如果是本地设备，则说明ip属性框；不是则隐藏ip属性框
        public uint PanelSettingTargetNotInLocalColor = 0XCCF8E725;
        public uint Black50Transparent = 0X73000000;
        public uint White20Transparent = 0X35FFFFFF;
        /// <summary>
        /// Decimal values use the same layout: 4294967295 is 0xFFFFFFFF, and Transparent's 16777215
        /// is 0x00FFFFFF, which is white with a zero alpha byte.
        /// </summary>
        public uint MainColor = 4280229663;
        public uint ViewColor = 4282137660;
        public uint ButtonColor = 4286085240;
        public uint TitileView = 0xFF0F0F0F;
        public uint SubtitleView = 0xFF505050;
        public uint PlaceholderTextColor = 4283453520;
        public uint SelectedColor = 4294860288;
        public uint TextColor = 4280229663;
        public uint TextColor1 = 0xFFFFFFFF;//未选中
        public uint newDeviceBG = 0X801DB585;
        public uint LostDeviceBG = 0X80E26464;
        public uint DialogColor = 4294967295;
        public uint DialogTitle = 4286085240;
        public uint UserMenuItemButton = 4278190080;//黑色
        public uint LineColor = 4279176975;
        public uint DelColor = 4294901760;//红色
        public uint Transparent = 16777215;
        public uint LightDialogTextColor = 4293322470;
        public uint  ThumbColor = 4294967295;
    }
}
