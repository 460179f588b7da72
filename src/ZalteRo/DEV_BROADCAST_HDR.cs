/*
 * Three int fields in declared order; structs default to sequential layout.
 */
namespace ZalteRo
{
    public struct DEV_BROADCAST_HDR
    {
        public int dbcc_size;
        public int dbcc_devicetype;
        public int dbcc_reserved;
    }
}
