using System;

namespace ZalteRo
{
    /// <summary>
    /// INI helpers with the names of the Windows profile API (GetPrivateProfileInt /
    /// WritePrivateProfileString), read and written through IniFile.
    /// </summary>
    public static class Common
    {
        /// <summary>The value of Key in Section of the INI file as a number; nDefault when it is missing or not a number.</summary>
        public static uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName)
        {
            string strValue = new IniFile(lpFileName).IniReadValue(lpAppName, lpKeyName, null);
            uint value;
            if (strValue != null && uint.TryParse(strValue, out value)) return value;
            return (uint)nDefault;
        }

        /// <summary>Sets Key in Section of the INI file to Value; false when the file cannot be written.</summary>
        public static bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName)
        {
            try
            {
                new IniFile(lpFileName).IniWriteValue(lpAppName, lpKeyName, lpString);
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return false;
            }
        }
    }
}
