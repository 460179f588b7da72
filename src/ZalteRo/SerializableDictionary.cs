/*
 * A generic Dictionary that implements IXmlSerializable so that XmlSerializer can store it. Each
 * entry is written as a SerializableDictionary element that holds a key element and a value
 * element, each serialized with an XmlSerializer for its own type. ReadXml expects exactly the
 * layout WriteXml produces and adds entries with Add, so the two methods must be changed together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public SerializableDictionary() : base() { }
        public SerializableDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary) { }
        public SerializableDictionary(IEqualityComparer<TKey> comparer) : base(comparer) { }
        public SerializableDictionary(int capacity) : base(capacity) { }
        public SerializableDictionary(int capacity, IEqualityComparer<TKey> comparer) : base(capacity, comparer) { }

        #region IXmlSerializable 成员

        /// <summary>
        /// 此方法是保留方法。方法必须始终返回null。
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// 从对象的XML表示形式生成对象。
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            // Serializers are created on every call, one for the key type and one for the value
            // type.
            XmlSerializer keySer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSer = new XmlSerializer(typeof(TValue));
            // The emptiness check must happen before Read moves past the wrapper element. An empty
            // wrapper yields an empty dictionary and consumes no end tag.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();
            if (wasEmpty) return;
            // Reads entries until the wrapper's end tag; each entry must contain key then value,
            // in that order.
            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
            {
                reader.ReadStartElement("SerializableDictionary");
                reader.ReadStartElement("key");
                TKey key = (TKey)keySer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                TValue value = (TValue)valueSer.Deserialize(reader);
                reader.ReadEndElement();
                // Add throws on a key that is already present, so a document with a duplicate key
                // fails part way with the earlier entries already added.
                this.Add(key, value);
                reader.ReadEndElement();
                reader.MoveToContent();
            }
            // Consumes the wrapper's end tag, which the caller's serializer wrote around the
            // entries.
            reader.ReadEndElement();
        }

        /// <summary>
        /// 将对象转换为其XML表示形式。
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            XmlSerializer keySer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSer = new XmlSerializer(typeof(TValue));
            // Writes only the entries; the surrounding element is written by the calling
            // XmlSerializer, matching the wrapper that ReadXml reads past and closes.
            foreach (TKey key in Keys)
            {
                writer.WriteStartElement("SerializableDictionary");
                writer.WriteStartElement("key");
                keySer.Serialize(writer, key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                TValue value = this[key];
                valueSer.Serialize(writer, value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
