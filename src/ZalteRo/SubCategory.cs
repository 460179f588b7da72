using System;

namespace ZalteRo
{
    /// <summary>Sub-categories of a dimmer channel.</summary>
    public static class SubCategory
    {
        public const string DIMMER = "DIMMER";
        public const string RGB_DIMMER = "RGB_DIMMER";
    }

    public static class SubCategoryConfig
    {
        /// <summary>
        /// The sub-category of a dimmer channel from its channel type: the plain load types
        /// (CsConst.LoadType, 0 to 4) are dimmer channels, the type after them is an RGB channel.
        /// </summary>
        public static string GetDLPCSubCategory(string DevicestrIP, int ChanType)
        {
            if (ChanType == CsConst.LoadType.Length) return SubCategory.RGB_DIMMER;
            return SubCategory.DIMMER;
        }
    }
}
