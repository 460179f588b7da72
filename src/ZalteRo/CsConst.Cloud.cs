using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>Cloud account state: the accounts logged in during this run.</summary>
    public static partial class CsConst
    {
        public static List<ElriTia.CloudInfo> myCloundInfo = new List<ElriTia.CloudInfo>();

        /// <summary>
        /// The cloud API's address as the code writes it; calls go to the server set in
        /// ini\Default.ini ([Cloud] Server=) instead, and to the cloud stand-in on this machine
        /// when none is set.
        /// </summary>
        public const string strCloudHostInCode = "https://developer.cloud.example";

        public static string CloudUrl(string url)
        {
            string server = new IniFile(Application.StartupPath + @"\ini\Default.ini").IniReadValue("Cloud", "Server", "http://127.0.0.1:8093");
            if (url == null || !url.StartsWith(strCloudHostInCode)) return url;
            return server.TrimEnd('/') + url.Substring(strCloudHostInCode.Length);
        }
    }
}
