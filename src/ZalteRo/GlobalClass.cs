namespace ZalteRo
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Small text and number helpers of the hotel and sensor forms.
    /// </summary>
    public static class GlobalClass
    {
        /// <summary>
        /// Pads text on the left with '0' to the given length, e.g. ("1F", 4) gives "001F". Longer
        /// text is left as it is.
        /// </summary>
        public static string AddLeftZero(string strValue, int intLength)
        {
            return (strValue ?? "").PadLeft(intLength, '0');
        }

        /// <summary>
        /// Pads text on the right with '0' to the given length, e.g. ("5", 2) gives "50". Longer
        /// text is left as it is.
        /// </summary>
        public static string AddRightZero(string strValue, int intLength)
        {
            return (strValue ?? "").PadRight(intLength, '0');
        }

        /// <summary>
        /// Reads intCount bytes from intStart as one number, high byte first, e.g. {1, 44} gives
        /// 300.
        /// </summary>
        public static int ByteToInt32(byte[] bytData, int intStart, int intCount)
        {
            int intValue = 0;
            for (int i = intStart; i < intStart + intCount; i++)
            {
                intValue = (intValue << 8) | bytData[i];
            }
            return intValue;
        }

        /// <summary>
        /// True when the text is a number (optional sign, digits, optional decimal point).
        /// </summary>
        public static bool IsNumeric(string strValue)
        {
            if (string.IsNullOrEmpty(strValue)) return false;
            decimal decValue;
            return decimal.TryParse(strValue.Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                                    CultureInfo.InvariantCulture, out decValue);
        }
    }
}
