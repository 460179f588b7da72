/*
 * A 32-bit size then vendor, product and version as unsigned 16-bit values.
 */
using System;

namespace ZalteRo
{
    public struct HIDD_ATTRIBUTES
    {
        public Int32 Size;
        public UInt16 VendorID;
        public UInt16 ProductID;
        public UInt16 VersionNumber;
    }
}
