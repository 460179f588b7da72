/*
 * Security settings record: remark, enable flag, target subnet and device IDs, area, mode, kind
 * and delay.
 */
using Shared;
using System.Windows.Forms;

namespace ZalteRo
{
    public class SecurityInfo
    {
        public string remark;
        public byte enable;
        public byte subnetID;
        public byte deviceID;
        public byte area;
        public byte securityMode;
        public int kind;
        public byte delay;
    }
}
