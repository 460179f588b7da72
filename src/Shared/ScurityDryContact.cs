/*
 * Holds one dry-contact sensor's byte-sized security settings. ByPass and IndexOfScurity default
 * to 1 and the rest default to 0.
 */
namespace Shared
{
    [System.Serializable]
    public class ScurityDryContact : Common
    {
        public byte ByPass = 1;
        public byte Enable = 0;
        public byte SensorType = 0;
        public byte Status = 0;
        public byte AreaNumber = 0;
        public byte IndexOfScurity = 1;
        public ScurityDryContact()
        {
            Type = DeviceType.DryContact;
        }
    }
}
