namespace ZalteRo
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;

    /// <summary>
    /// Key modes of panel keys (RENVETOButton.Mode): CsConst.myPublicButtonMode, entry n being
    /// mode n, and the conversions between a mode and its display name.
    /// </summary>
    public static class ButtonMode
    {
        /// <summary>
        /// Fills CsConst.myPublicButtonMode from the table defButtonMode. A mode's name is the
        /// language ini's [keyMode] 000NN text when there is one (the texts the forms compare
        /// with), else the table's name in the current language. Modes missing from the table
        /// keep an empty name so that entry n stays mode n.
        /// </summary>
        public static void LoadButtonModeFromDatabaseToPublicClass()
        {
            CsConst.myPublicButtonMode = LoadModes("select ModeID, ModeNameChn, ModeNameEng from defButtonMode order by ModeID", true);
        }

        internal static List<ButtonModeInfo> LoadModes(string strSQL, bool isKeyModeText)
        {
            List<ButtonModeInfo> list = new List<ButtonModeInfo>();
            DbDataReader rd = DataModule.SearchAResultSQLDB(strSQL);
            if (rd == null) return list;
            try
            {
                while (rd.Read())
                {
                    int intID = Convert.ToInt32(rd.GetValue(0));
                    string strName = CsConst.iLanguageId == 1 ? rd.GetValue(1).ToString() : rd.GetValue(2).ToString();
                    if (isKeyModeText && CsConst.mstrINIDefault != null)
                    {
                        string strIni = CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + intID.ToString("D2"), "");
                        if (strIni != "") strName = strIni;
                    }
                    while (list.Count < intID) list.Add(new ButtonModeInfo { ModeID = list.Count, ModeName = "" });
                    list.Add(new ButtonModeInfo { ModeID = intID, ModeName = strName });
                }
            }
            finally
            {
                rd.Close();
            }
            return list;
        }

        /// <summary>
        /// The display name of a key mode; "" for a mode that is not in the list.
        /// </summary>
        public static string ConvertorKeyModeToPublicModeGroup(int intMode)
        {
            return NameOf(CsConst.myPublicButtonMode, intMode);
        }

        /// <summary>
        /// The key mode of a display name; 0 (invalid) for a name that is not in the list.
        /// </summary>
        public static byte ConvertorKeyModesToPublicModeGroup(string strName)
        {
            return ModeOf(CsConst.myPublicButtonMode, strName);
        }

        internal static string NameOf(List<ButtonModeInfo> list, int intMode)
        {
            if (list == null) return "";
            foreach (ButtonModeInfo item in list)
            {
                if (item.ModeID == intMode) return item.ModeName;
            }
            return "";
        }

        internal static byte ModeOf(List<ButtonModeInfo> list, string strName)
        {
            if (list == null || string.IsNullOrEmpty(strName)) return 0;
            foreach (ButtonModeInfo item in list)
            {
                if (item.ModeName != "" && item.ModeName == strName) return (byte)item.ModeID;
            }
            return 0;
        }
    }
}
