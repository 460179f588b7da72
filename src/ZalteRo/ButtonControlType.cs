namespace ZalteRo
{
    using System;
    using System.Collections.Generic;
    using System.Data.Common;

    /// <summary>One control (key function) type of a target: its bus number and display name.</summary>
    [Serializable]
    public class ControlTypeInfo
    {
        public int TypeID;
        public string TypeName = "";
    }

    /// <summary>
    /// Control types of key targets (the table defKeyFunType) and the conversions between a type
    /// number and its display name.
    /// </summary>
    public static class ButtonControlType
    {
        /// <summary>The control types in the order of their numbers.</summary>
        public static List<ControlTypeInfo> myPublicControlType = new List<ControlTypeInfo>();

        /// <summary>
        /// Fills myPublicControlType from defKeyFunType, names in the current language.
        /// </summary>
        public static void LoadButtonCoontrolTypeFromDatabaseToPublicClass()
        {
            myPublicControlType = LoadTypes("select KeyFunType, FunTypeNameChn, FunTypeNameEng from defKeyFunType order by KeyFunType");
        }

        internal static List<ControlTypeInfo> LoadTypes(string strSQL)
        {
            List<ControlTypeInfo> list = new List<ControlTypeInfo>();
            DbDataReader rd = DataModule.SearchAResultSQLDB(strSQL);
            if (rd == null) return list;
            try
            {
                while (rd.Read())
                {
                    list.Add(new ControlTypeInfo
                    {
                        TypeID = Convert.ToInt32(rd.GetValue(0)),
                        TypeName = CsConst.iLanguageId == 1 ? rd.GetValue(1).ToString() : rd.GetValue(2).ToString()
                    });
                }
            }
            finally
            {
                rd.Close();
            }
            return list;
        }

        /// <summary>
        /// The display name of a control type number; "" for a number that is not in the list.
        /// </summary>
        public static string ConvertorKeyModeToPublicModeGroup(int intType)
        {
            foreach (ControlTypeInfo item in myPublicControlType)
            {
                if (item.TypeID == intType) return item.TypeName;
            }
            return "";
        }

        /// <summary>
        /// The control type number of a display name; 0 (invalid) for a name that is not in the
        /// list.
        /// </summary>
        public static byte ConvertorKeyControlTypeToPublicModeGroup(string strName)
        {
            if (string.IsNullOrEmpty(strName)) return 0;
            foreach (ControlTypeInfo item in myPublicControlType)
            {
                if (item.TypeName == strName) return (byte)item.TypeID;
            }
            return 0;
        }
    }
}
