/*
 * Packed to 2-byte alignment, so the Int16 follows the Int32 directly, six bytes in total.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalteRo
{
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
    {
        internal Int32 cbSize;
        internal Int16 devicePath;
    }
}
