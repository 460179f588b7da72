/*
 * Size, interface class Guid, flags and a pointer-sized field; IntPtr width follows process
 * bitness.
 */
using System;
using System.Runtime.InteropServices;

namespace ZalteRo
{
    public struct SP_DEVICE_INTERFACE_DATA
    {
        public int cbSize;
        public System.Guid interfaceClassGuid;
        public int flags;
        public IntPtr reserved;
    }
}
