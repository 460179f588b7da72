/*
 * Defines settings records for a hotel module: a cycle mode with an enable byte and scene numbers
 * 1 to 5, and a balcony record with a key number, a scene and air-conditioner flags. Every
 * range-checked setter first stores the incoming byte. If that byte falls outside the allowed
 * range, the setter replaces it with a default and sets isSave. These setters only ever set isSave
 * to true and never clear it, so it stays true once any out-of-range value has been corrected.
 */
using System;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Net.NetworkInformation ;
using System.Net.Sockets;
using System.Management;
using Shared;
using Shared.SimpleControl;

namespace ZalteRo
{
    public partial class HotelModule : RenvetoDeviceBackupAndRestore
    { 
        public partial class HotelCycleMode
        {
            /// <summary>
            /// This flag becomes true when any setter below has replaced an out-of-range value.
            /// </summary>
            public bool isSave = false;
            /// <summary>
            /// Only 0 and 1 are kept; for example, 2 becomes 0 and sets isSave.
            /// </summary>
            public byte Enable
            {
                get
                {
                    return _Enable;
                }
                set
                {
                    _Enable = value;
                    if (_Enable > 1)
                    {
                        _Enable = 0;
                        isSave = true;
                    }
                }
            }
            /// <summary>
            /// Scene numbers 0 to 99 are kept. For example, 120 becomes 0 and sets isSave, while 99
            /// is kept unchanged.
            /// </summary>
            public byte bytCallScene1
            {
                get
                {
                    return _bytCallScene1;
                }
                set
                {
                    _bytCallScene1 = value;
                    if (_bytCallScene1 > 99)
                    {
                        _bytCallScene1 = 0;
                        isSave = true;
                    }
                }
            }
            /// <summary>
            /// Uses the same 0 to 99 rule as bytCallScene1.
            /// </summary>
            public byte bytCallScene2
            {
                get
                {
                    return _bytCallScene2;
                }
                set
                {
                    _bytCallScene2 = value;
                    if (_bytCallScene2 > 99)
                    {
                        _bytCallScene2 = 0;
                        isSave = true;
                    }
                }
            }
            public byte bytCallScene3
            {
                get
                {
                    return _bytCallScene3;
                }
                set
                {
                    _bytCallScene3 = value;
                    if (_bytCallScene3 > 99)
                    {
                        _bytCallScene3 = 0;
                        isSave = true;
                    }
                }
            }
            public byte bytCallScene4
            {
                get
                {
                    return _bytCallScene4;
                }
                set
                {
                    _bytCallScene4 = value;
                    if (_bytCallScene4 > 99)
                    {
                        _bytCallScene4 = 0;
                        isSave = true;
                    }
                }
            }
            public byte bytCallScene5
            {
                get
                {
                    return _bytCallScene5;
                }
                set
                {
                    _bytCallScene5 = value;
                    if (_bytCallScene5 > 99)
                    {
                        _bytCallScene5 = 0;
                        isSave = true;
                    }
                }
            }
        }
        /// <summary>
        /// The private fields start at 0 because their initializers do not go through the setters.
        /// So _bytKeyNo starts at 0, even though its setter never leaves it below 1.
        /// </summary>
        [Serializable]
        public class BalconyACECO
        {
            public bool isSave = false;
            private byte _bytKeyNo = 0;
            private byte _bytEnable = 0;
            public byte bytEnable
            {
                get
                {
                    return _bytEnable;
                }
                set
                {
                    _bytEnable = value;
                    if (_bytEnable > 1)
                    {
                        _bytEnable = 0;
                        isSave = true;
                    }
                }
            }
            public byte bytKeyNo
            {
                get
                {
                    return _bytKeyNo;
                }
                set
                {
                    _bytKeyNo = value;
                    // Values 1 to 120 are kept. For example, both 0 and 121 become 1 and set
                    // isSave.
                    if (_bytKeyNo > 120 ||_bytKeyNo < 1)
                    {
                        _bytKeyNo = 1;
                        isSave = true;
                    }
                }
            }
            private byte _bytCallSceneNo = 0;
            public byte bytCallSceneNo
            {
                get
                {
                    return _bytCallSceneNo;
                }
                set
                {
                    _bytCallSceneNo = value;
                    // Scene numbers 0 to 99 are kept, and anything above becomes 0.
                    if (_bytCallSceneNo > 99)
                    {
                        _bytCallSceneNo = 0;
                        isSave = true;
                    }
                }
            }
            private byte _bytACStateWhenCloseDoor = 0;
            public byte bytACStateWhenCloseDoor
            {
                get
                {
                    return _bytACStateWhenCloseDoor;
                }
                set
                {
                    _bytACStateWhenCloseDoor = value;
                    // This is a 0 or 1 flag, and any value above 1 becomes 0 and sets isSave.
                    if (_bytACStateWhenCloseDoor > 1)
                    {
                        _bytACStateWhenCloseDoor = 0;
                        isSave = true;
                    }
                }
            }
            private byte _bytCloseACEnable = 0;
            public byte bytCloseACEnable
            {
                get
                {
                    return _bytCloseACEnable;
                }
                set
                {
                    _bytCloseACEnable = value;
                    // Uses the same 0 or 1 rule as bytACStateWhenCloseDoor.
                    if (_bytCloseACEnable > 1)
                    {
                        _bytCloseACEnable = 0;
                        isSave = true;
                    }
                }
            }

            private byte _CallSceneDelay = 0;
            /// <summary>
            /// This property has no range check, so any value from 0 to 255 is stored and isSave is
            /// left unchanged.
            /// </summary>
            public byte CallSceneDelay
            {
                get { return _CallSceneDelay; }
                set { _CallSceneDelay = value; }
            }
        }
    }
}
