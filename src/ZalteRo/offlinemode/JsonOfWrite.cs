/*
 * Describes the JSON shape of a write message: Root (cmd, device) holds a Device whose objects
 * list holds ObjectsItem entries, each pairing a sid with an int value. RunJSON.sendWriteJson
 * fills it with one item and cmd "write", then serializes it through ObjectToJson. The classes
 * carry no data contract attributes, so DataContractJsonSerializer falls back to writing their
 * public properties, named as spelled here.
 */
#pragma warning disable 1591

namespace ZalteRo.offlinemode
{
    public class JsonOfWrite
    {
        public class ObjectsItem
        {
            private string m_sid;

            private int m_value;

            public string sid
            {
                get
                {
                    return this.m_sid;
                }
                set
                {
                    this.m_sid = value;
                }
            }
            
            /// <summary>
            /// As an int, value is written as a bare JSON number, for example 5, and never quoted.
            /// </summary>
            public int value
            {
                get
                {
                    return this.m_value;
                }
                set
                {
                    this.m_value = value;
                }
            }
        }
        
        public class Device
        {
            
            private global::System.Collections.Generic.List<ObjectsItem> m_objects;

            /// <summary>
            /// If left null, the list is written as null; sendWriteJson always sets a one-item
            /// list.
            /// </summary>
            public global::System.Collections.Generic.List<ObjectsItem> objects
            {
                get
                {
                    return this.m_objects;
                }
                set
                {
                    this.m_objects = value;
                }
            }
        }
        
        public class Root
        {
            private string m_cmd;
            
            private Device m_device;
            
            public string cmd
            {
                get
                {
                    return this.m_cmd;
                }
                set
                {
                    this.m_cmd = value;
                }
            }
            
            public Device device
            {
                get
                {
                    return this.m_device;
                }
                set
                {
                    this.m_device = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
