namespace ZalteRo
{
    public partial class EnergyModule : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// The stored fields behind EnergyValue's properties (EnergyModule.EnergyFloat.cs): the seconds, the
        /// unit and the four raw bytes of the energy value.
        /// </summary>
        public partial class EnergyValue
        {
            private byte rt;
            private byte ru;
            private byte[] rv;
        }
    }
}
