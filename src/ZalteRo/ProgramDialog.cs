/*
 * Plain serializable records for project metadata and for a device reference whose subnet and
 * device IDs are parsed from its display name.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace ZalteRo
{
    [Serializable]
    public class ProgramData
    {
        public string ProgramName;

        public string LastModificationTime;

        public bool UploadtoCloud;

        public string LastUploadTime;
    }

    [Serializable]
    public class DeviceInfo
    {
        public byte SubnetID;
        public byte DeviceID;
        public string StrName;
        public byte Other;

        /// <summary>
        /// Expects "subnet-device", optionally followed by a backslash and more text. For example,
        /// "1-20\Kitchen" gives SubnetID 1 and DeviceID 20. Parse errors are swallowed, which
        /// leaves the IDs at 0 or only SubnetID set.
        /// </summary>
        public DeviceInfo(string strName)
        {
            try
            {
                this.StrName = strName;
                string strIDWithOther;
                if (strName.Contains("\\"))
                {
                    strIDWithOther = strName.Split('\\')[0].Trim();
                    this.SubnetID = byte.Parse(strIDWithOther.Split('-')[0].Trim());
                    this.DeviceID = byte.Parse(strIDWithOther.Split('-')[1].Trim());
                }
                else
                {
                    this.SubnetID = byte.Parse(strName.Split('-')[0].Trim());
                    this.DeviceID = byte.Parse(strName.Split('-')[1].Trim());
                }
            }
            catch { }
        }
    }
}
