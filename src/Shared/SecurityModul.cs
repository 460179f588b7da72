/*
 * Describes a security area as a Common device: its area number, its area type, the dry-contact
 * sensors it holds and a list of history strings.
 */
using System.Collections.Generic;
using Shared.SimpleControl.R;

namespace Shared
{
    [System.Serializable]
    public class SecurityModul : Common
    {
        public byte AreaNumber = 0;
        public byte AreaType = 6; //区域类型,6 立即触发防区（类型6）：设防时，触发报警，布防30S内，有人进入立即报警，并发出警笛声音。   撤防 代表撤防
        public List<ScurityDryContact> SensorList = new List<ScurityDryContact>();

        public List<string> HistoricalRecords = new List<string>();
        public SecurityModul()
        {
            this.Type = DeviceType.SecurityModule;
            DeviceTextID = MyInternationalizationString.Security;
        }
    }
}
