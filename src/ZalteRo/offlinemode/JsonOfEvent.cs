#pragma warning disable 1591

namespace ZalteRo.offlinemode
{
    /// <summary>
    /// Only the nested classes are serialized; the outer class is internal and holds no data of its
    /// own, so it only groups the contracts.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute()]
    internal class JsonOfEvent
    {
        /// <summary>
        /// Holds the arguments of one command. None of the members set Order or EmitDefaultValue,
        /// so every property is written on every serialization, with keys in alphabetical order.
        /// Unset members appear with their defaults: 0 for ints, false for bools, and null for
        /// strings and arrays.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute()]
        public class CmdData
        {
            /// <summary>
            /// The backing fields carry no attributes and are never serialized themselves; each one
            /// only stores the value of the property with the matching name.
            /// </summary>
            private string m_muted;
            
            private int m_volumeDelta;
            
            private bool m_isSubscribe;
            
            private string m_playerldToAdd;
            
            private string m_playldToRemove;
            
            private string m_ipAddress;
            
            private int m_positionMillis;
            
            private int m_deltaMillis;
            
            private string[] m_playerIds;
            
            private string[] m_playerIdToAdd;
            
            private string[] m_playerIdToRemove;
            
            private int m_volume;

            private bool m_isOn;

            private string m_language;

            private int m_listId;

            private int m_id;

            /// <summary>
            /// Typed as string rather than bool, so this key is written as a JSON string, or as
            /// null when unset.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string muted
            {
                get
                {
                    return this.m_muted;
                }
                set
                {
                    this.m_muted = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int volumeDelta
            {
                get
                {
                    return this.m_volumeDelta;
                }
                set
                {
                    this.m_volumeDelta = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool isSubscribe
            {
                get
                {
                    return this.m_isSubscribe;
                }
                set
                {
                    this.m_isSubscribe = value;
                }
            }
            
            /// <summary>
            /// The key names of this property and the next one are emitted exactly as spelled here,
            /// so renaming either changes the JSON a receiver sees.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string playerldToAdd
            {
                get
                {
                    return this.m_playerldToAdd;
                }
                set
                {
                    this.m_playerldToAdd = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string playldToRemove
            {
                get
                {
                    return this.m_playldToRemove;
                }
                set
                {
                    this.m_playldToRemove = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string ipAddress
            {
                get
                {
                    return this.m_ipAddress;
                }
                set
                {
                    this.m_ipAddress = value;
                }
            }
            
            /// <summary>
            /// Set by sendEventJson when intProperty is 10; as an int it can hold up to 2147483647
            /// milliseconds, which is about 24.8 days.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int positionMillis
            {
                get
                {
                    return this.m_positionMillis;
                }
                set
                {
                    this.m_positionMillis = value;
                }
            }
            
            /// <summary>
            /// Set by sendEventJson when intProperty is 11; the type is signed, so negative values
            /// are written as they are.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int deltaMillis
            {
                get
                {
                    return this.m_deltaMillis;
                }
                set
                {
                    this.m_deltaMillis = value;
                }
            }
            
            /// <summary>
            /// A null array is written as null and an empty one as []; sendEventJson leaves all
            /// three array properties null.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string[] playerIds
            {
                get
                {
                    return this.m_playerIds;
                }
                set
                {
                    this.m_playerIds = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string[] playerIdToAdd
            {
                get
                {
                    return this.m_playerIdToAdd;
                }
                set
                {
                    this.m_playerIdToAdd = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string[] playerIdToRemove
            {
                get
                {
                    return this.m_playerIdToRemove;
                }
                set
                {
                    this.m_playerIdToRemove = value;
                }
            }
            
            /// <summary>
            /// Set by sendEventJson when intProperty is 21; in every other case it is written as 0.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int volume
            {
                get
                {
                    return this.m_volume;
                }
                set
                {
                    this.m_volume = value;
                }
            }
            
            /// <summary>
            /// sendEventJson leaves this false, and it is still written because default values are
            /// emitted.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public bool isOn
            {
                get
                {
                    return this.m_isOn;
                }
                set
                {
                    this.m_isOn = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string language
            {
                get
                {
                    return this.m_language;
                }
                set
                {
                    this.m_language = value;
                }
            }
            
            /// <summary>
            /// listId and id are plain ints, so an unset one cannot be told apart from an explicit
            /// 0 in the output.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int listId
            {
                get
                {
                    return this.m_listId;
                }
                set
                {
                    this.m_listId = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public int id
            {
                get
                {
                    return this.m_id;
                }
                set
                {
                    this.m_id = value;
                }
            }
        }
        
        /// <summary>
        /// One command inside an ObjectsItem; sendEventJson fills type with "music", cmd with its
        /// eventcmd argument and cmdData with a fresh CmdData.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute()]
        public class Event
        {
            private string m_type;
            
            private string m_cmd;
            
            private CmdData m_cmdData;
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public string type
            {
                get
                {
                    return this.m_type;
                }
                set
                {
                    this.m_type = value;
                }
            }
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            /// <summary>
            /// A null cmdData would be written as null rather than as an empty object;
            /// sendEventJson always assigns one.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public CmdData cmdData
            {
                get
                {
                    return this.m_cmdData;
                }
                set
                {
                    this.m_cmdData = value;
                }
            }
        }
        
        /// <summary>
        /// Pairs a sid with the event addressed to it; sendEventJson puts exactly one such item in
        /// Device.objects.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute()]
        public class ObjectsItem
        {
            private string m_sid;

            private Event m_event;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            /// The @ lets the C# keyword event serve as an identifier; the key written to JSON is
            /// event, without the @.
            /// </summary>
            [global::System.Runtime.Serialization.DataMemberAttribute()]
            public Event @event
            {
                get
                {
                    return this.m_event;
                }
                set
                {
                    this.m_event = value;
                }
            }
        }
        
        /// <summary>
        /// Wraps the list of items; the list keeps insertion order, so items are written in the
        /// order they were added.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute()]
        public class Device
        {
            
            private global::System.Collections.Generic.List<ObjectsItem> m_objects;

            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// Top of the event message. sendEventJson sets cmd to "event", and with alphabetical keys
        /// the output has the form
        /// {"cmd":"event","device":{"objects":[{"event":{...},"sid":...}]}}.
        /// </summary>
        [global::System.Runtime.Serialization.DataContractAttribute()]
        public class Root
        {
            private string m_cmd;
            
            private Device m_device;
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
            
            [global::System.Runtime.Serialization.DataMemberAttribute()]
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
