using System;

namespace ZalteRo
{
    /// <summary>
    /// An item with its position, as made by Select((item, index) => new bo&lt;,&gt;(item, index)):
    /// Data and Value are the item, Index its position.
    /// </summary>
    public class bo<T1, T2>
    {
        public T1 Data;
        public T2 Index;

        public bo(T1 data, T2 index)
        {
            Data = data;
            Index = index;
        }

        public T1 Value
        {
            get { return Data; }
        }
    }

    /// <summary>
    /// Values of CsConst.MyEditMode (the same numbers as CsConst.enumEditMode).
    /// </summary>
    public static class EditMode
    {
        public const int Edit = 0;
        public const int Online = 1;
        public const int OFFline = 2;
    }

    /// <summary>
    /// Target type bytes with a meaning of their own.
    /// </summary>
    public static class Target
    {
        public static class TargetType
        {
            /// <summary>Type 0: the slot holds no command.</summary>
            public const byte NormalTarget = 0;
        }
    }

    /// <summary>
    /// Hands an array of row values to the UI thread (Control.Invoke).
    /// </summary>
    public delegate void FlushClient(object[] tmp);

    /// <summary>
    /// Network settings block of a device, created with the device and saved with the project.
    /// </summary>
    [Serializable]
    public class NetworkInformation
    {
    }
}
