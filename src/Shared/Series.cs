/*
 * Marks a Common device as a Series that holds byte zone and series numbers.
 */
using System;

namespace Shared
{
    [System.Serializable]
    public class Series : Common
    {
        public byte ZoneNumber = 0;
        public byte SeriesNumber;
        public Series()
        {
            Type = DeviceType.Series;
        }
    }
}
