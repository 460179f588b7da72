namespace ZalteRo
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using Mono.Data.Sqlite;

    /// <summary>
    /// Reads the design database. The code names it Database\Easy_Design.mdb (CsConst.mstrDefaultPath);
    /// it is kept as the SQLite file of the same name with the extension .db, built from the
    /// script Database\Easy_Design.sql beside it on first open and again whenever the script is
    /// newer than the file.
    /// </summary>
    public static class DataModule
    {
        private static readonly object buildLock = new object();

        /// <summary>
        /// Runs a query on the design database and returns its reader, or null when the query
        /// fails. Closing the reader closes its connection.
        /// </summary>
        public static DbDataReader SearchAResultSQLDB(string strSQL)
        {
            return SearchAResultSQLDB(strSQL, null);
        }

        /// <summary>
        /// As above, with the values of the query's @name parameters (name, value, name, value …).
        /// </summary>
        public static DbDataReader SearchAResultSQLDB(string strSQL, params object[] aryParams)
        {
            SqliteConnection conn = null;
            try
            {
                conn = new SqliteConnection("Data Source=" + DatabaseFile() + ";Version=3;");
                conn.Open();
                SqliteCommand cmd = conn.CreateCommand();
                cmd.CommandText = strSQL;
                if (aryParams != null)
                {
                    for (int i = 0; i + 1 < aryParams.Length; i += 2)
                    {
                        cmd.Parameters.Add(new SqliteParameter(aryParams[i].ToString(), aryParams[i + 1]));
                    }
                }
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                if (conn != null) conn.Dispose();
                return null;
            }
        }

        /// <summary>
        /// The SQLite file of the design database, built from its script when missing or older.
        /// </summary>
        public static string DatabaseFile()
        {
            string strPath = CsConst.mstrDefaultPath;
            if (string.IsNullOrEmpty(strPath)) strPath = Application.StartupPath + @"\Database\Easy_Design.mdb";
            strPath = IniFile.NormalizePath(strPath);
            string strDb = Path.ChangeExtension(strPath, ".db");
            string strScript = Path.ChangeExtension(strPath, ".sql");
            lock (buildLock)
            {
                if (File.Exists(strScript) &&
                    (!File.Exists(strDb) || File.GetLastWriteTimeUtc(strScript) > File.GetLastWriteTimeUtc(strDb)))
                {
                    BuildDatabase(strScript, strDb);
                }
            }
            return strDb;
        }

        private static void BuildDatabase(string strScript, string strDb)
        {
            string strTmp = strDb + ".new";
            if (File.Exists(strTmp)) File.Delete(strTmp);
            SqliteConnection.CreateFile(strTmp);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + strTmp + ";Version=3;"))
            {
                conn.Open();
                using (SqliteTransaction tr = conn.BeginTransaction())
                {
                    foreach (string strStatement in SplitScript(File.ReadAllText(strScript, Encoding.UTF8)))
                    {
                        using (SqliteCommand cmd = conn.CreateCommand())
                        {
                            cmd.Transaction = tr;
                            cmd.CommandText = strStatement;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tr.Commit();
                }
            }
            SqliteConnection.ClearAllPools();
            if (File.Exists(strDb)) File.Delete(strDb);
            File.Move(strTmp, strDb);
        }

        /// <summary>
        /// Splits the script into statements at ';' outside quotes, dropping "--" comment lines.
        /// </summary>
        private static System.Collections.Generic.List<string> SplitScript(string strScript)
        {
            var list = new System.Collections.Generic.List<string>();
            StringBuilder sb = new StringBuilder();
            foreach (string strLine in strScript.Replace("\r", "").Split('\n'))
            {
                if (strLine.TrimStart().StartsWith("--")) continue;
                sb.Append(strLine).Append('\n');
            }
            string strAll = sb.ToString();
            sb.Clear();
            bool inQuote = false;
            foreach (char c in strAll)
            {
                if (c == '\'') inQuote = !inQuote;
                if (c == ';' && !inQuote)
                {
                    if (sb.ToString().Trim() != "") list.Add(sb.ToString().Trim());
                    sb.Clear();
                }
                else sb.Append(c);
            }
            if (sb.ToString().Trim() != "") list.Add(sb.ToString().Trim());
            return list;
        }
    }
}
