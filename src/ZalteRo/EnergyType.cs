namespace ZalteRo
{
    /// <summary>
    /// Meter kinds of the energy module, as sent in the first payload byte of its parameter
    /// commands (0xE41C, 0x358D, ...): the module's own channels, Modbus meters, M-Bus meters and
    /// pulse inputs.
    /// </summary>
    public static class EnergyType
    {
        public const byte Local = 0;
        public const byte Modbus = 1;
        public const byte M_Bus = 2;
        public const byte Impulse = 3;
    }
}
