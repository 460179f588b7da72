using System;

namespace ZalteRo.PublicClass
{
    /// <summary>
    /// Access to the Shared device classes from code that imports ZalteRo.PublicClass.
    /// </summary>
    public static class Shared
    {
        /// <summary>
        /// The device type values of the Shared namespace (read from Shared.DeviceType, whatever
        /// type the Common.Type field has).
        /// </summary>
        public static class DeviceType
        {
            public static readonly dynamic LightRGB = global::Shared.DeviceType.LightRGB;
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
