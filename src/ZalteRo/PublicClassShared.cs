using System;

namespace ZalteRo.PublicClass
{
    /// <summary>
    /// Access to the Shared device classes from code that imports ZalteRo.PublicClass.
    /// </summary>
    public static class Shared
    {
        /// <summary>
        /// The device kinds of the Shared namespace that this code names.
        /// </summary>
        public static class DeviceType
        {
            public const global::Shared.DeviceType LightRGB = global::Shared.DeviceType.LightRGB;
        }

        /// <summary>
        /// A security dry contact of the third-party app devices.
        /// </summary>
        [Serializable]
        public class ScurityDryContact : global::Shared.ScurityDryContact
        {
        }
    }
}
