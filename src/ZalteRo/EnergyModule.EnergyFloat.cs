/*
 * Turns a four-byte energy reading in arayEnergy into text through strEnergyFloat, next to two
 * byte properties; EnergyModuleDeviceType lists the device types that frmEnergy treats as energy
 * modules.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class EnergyModule : RenvetoDeviceBackupAndRestore
    {
        public partial class EnergyValue
        {

            public byte bytSecond
            {
                set { rt = value; }
                get { return rt; }
            }

            public byte bytUnit
            {
                set { ru = value; }
                get { return ru; }
            }

            public string strEnergyFloat
            {
                get
                {
                    if (arayEnergy != null && arayEnergy.Length == 4)
                    {
                        // The bytes are reversed before BitConverter.ToSingle, so on a
                        // little-endian machine arayEnergy is read most significant byte first:
                        // {0x3F,0x80,0,0} gives 1. Null or any length other than 4 yields "0.0".
                        byte[] bytFinalEnergyData = new byte[] { arayEnergy[3], arayEnergy[2], arayEnergy[1], arayEnergy[0] };
                        return BitConverter.ToSingle(bytFinalEnergyData, 0).ToString();
                    }
                    else
                        return "0.0";
                }

            }


            public byte[] arayEnergy
            {
                set { rv = value; }
                get { return rv; }
            }

        }
    }
    class EnergyModuleDeviceType
    {
        public static int[] minEnergyModuleDeviceType = new int[] { 4700 };
    }


}
