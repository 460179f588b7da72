// ReSharper disable All
using System;
using System.Data.SqlClient;
using System.Runtime;
using System.Drawing.Drawing2D;

namespace ZalteRo
{
    public enum rowHeaderIcons { expand, collapse };
    public delegate void ListChangedEventHandler<T>(object sender, object p1);

    /// <summary>
    /// Handlers get the byte array itself; the parameter is named T although the delegate is not
    /// generic.
    /// </summary>
    public delegate void SpecialCommonReceiveBufferEventHandler(byte[] T);


    public enum controlType { outside, middle };


    /// <summary>
    /// Front is 0, so default(PlaneIntersectionType) is Front.
    /// </summary>
    public enum PlaneIntersectionType
    {
        Front, Back, Intersecting
    };

    public enum ContainmentType
    {
        Disjoint, Contains, Intersects
    };


    /// <summary>
    /// Bits 5 and 6 are unassigned, so kWeightColourByAlpha is 1 &lt;&lt; 7 = 128 and members
    /// combine by OR.
    /// </summary>
    [Flags]
    public enum SquishFlags
    {
        kDxt1 = (1 << 0),
        kDxt3 = (1 << 1),
        kDxt5 = (1 << 2),
        kColourClusterFit = (1 << 3),
        kColourRangeFit = (1 << 4),
        kWeightColourByAlpha = (1 << 7),
        kColourIterativeClusterFit = (1 << 8)
    }
}
