namespace ZalteRo
{
    using System.Collections.Generic;

    /// <summary>
    /// Key modes of dry-contact inputs (MS04Key.Mode) and the conversions between a mode and its
    /// display name.
    /// </summary>
    public static class DryMode
    {
        /// <summary>The dry-contact modes, entry n being mode n (empty name where none).</summary>
        public static List<ButtonModeInfo> myPublicDryMode = new List<ButtonModeInfo>();

        /// <summary>
        /// Fills myPublicDryMode from the table defDryMode, names in the current language.
        /// </summary>
        public static void LoadButtonModeFromDatabaseToPublicClass()
        {
            myPublicDryMode = ButtonMode.LoadModes("select ModeID, ModeNameChn, ModeNameEng from defDryMode order by ModeID", false);
        }

        /// <summary>
        /// The display name of a dry-contact mode. With isMatchList the name is matched to the
        /// items of the combo box it goes into: the item equal to it, else the first item that
        /// contains it or is contained in it, else the name itself.
        /// </summary>
        public static string ConvertorKeyModeToPublicModeGroup(int intMode, bool isMatchList, string[] strItems)
        {
            string strName = ButtonMode.NameOf(myPublicDryMode, intMode);
            if (!isMatchList || strItems == null || strName == "") return strName;
            foreach (string strItem in strItems)
            {
                if (strItem == strName) return strItem;
            }
            foreach (string strItem in strItems)
            {
                if (!string.IsNullOrEmpty(strItem) && (strItem.Contains(strName) || strName.Contains(strItem))) return strItem;
            }
            return strName;
        }

        /// <summary>
        /// The dry-contact mode of a display name; 0 for a name that is not in the list.
        /// </summary>
        public static byte ConvertorKeyModesToPublicModeGroup(string strName)
        {
            return ButtonMode.ModeOf(myPublicDryMode, strName);
        }
    }
}
