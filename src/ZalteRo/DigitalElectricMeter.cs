using System;

namespace ZalteRo
{
    /// <summary>
    /// State shared by the digital electric meter forms.
    /// </summary>
    public static class DigitalElectricMeter
    {
        /// <summary>
        /// One flag per logic row of the meter, set when the row has been opened for editing so
        /// that only changed logic blocks need to be written. Sized for every byte-addressed
        /// logic number.
        /// </summary>
        public static bool[] isChangeIndex = new bool[256];
    }
}
