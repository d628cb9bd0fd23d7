/*
 * A Dictionary that reads and writes itself as XML, with one item element per entry. Each item
 * holds a key element and a value element, and each of those holds the key or value as written by
 * the XmlSerializer that SerializerFactory caches for its type. For a string-to-int dictionary an
 * entry looks like <item><key><string>a</string></key><value><int>1</int></value></item>.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using System.Collections.Generic;

namespace CytaTro.Server.DraroTec
{
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public SerializableDictionary ()
        {
        }
        public SerializableDictionary (Dictionary<TKey, TValue> dictionary)
            : base (dictionary)
        {
        }

        /// <summary>
        /// Builds one "key=value" line per entry, each ending in a newline; an empty dictionary
        /// gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string hoverText = "";
            foreach (TKey item in this.Keys)
            {
                hoverText += item.ToString () + "=" + this[item].ToString () + "\n";
            }
            return hoverText;
        }

        #region Implementation of IXmlSerializable

        public XmlSchema GetSchema ()
        {
            return null;
        }

        public void ReadXml (XmlReader reader)
        {
            XmlSerializer keySerializer;
            XmlSerializer valueSerializer;
            TKey key;
            TValue value;

            keySerializer = SerializerFactory.Create (typeof (TKey));
            valueSerializer = SerializerFactory.Create (typeof (TValue));

            // A self-closing element has no end tag, so after Read() there is nothing more to
            // consume for it.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read ();
            if (wasEmpty)
            {
                return;
            }

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement ("item");

                reader.ReadStartElement ("key");
                key = (TKey)keySerializer.Deserialize (reader);
                reader.ReadEndElement ();

                reader.ReadStartElement ("value");
                value = (TValue)valueSerializer.Deserialize (reader);
                reader.ReadEndElement ();

                // Add throws when a key appears twice in the XML.
                this.Add (key, value);

                reader.ReadEndElement ();
                // Skips whitespace so the loop test sees either the next item or the closing tag.
                reader.MoveToContent ();
            }
            reader.ReadEndElement ();
        }

        /// <summary>
        /// Writes only the items; the enclosing dictionary element is written by the caller, as
        /// IXmlSerializable expects.
        /// </summary>
        public void WriteXml (XmlWriter writer)
        {
            XmlSerializer keySerializer;
            XmlSerializer valueSerializer;

            keySerializer = SerializerFactory.Create (typeof (TKey));
            valueSerializer = SerializerFactory.Create (typeof (TValue));

            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement ("item");

                writer.WriteStartElement ("key");
                keySerializer.Serialize (writer, key);
                writer.WriteEndElement ();

                writer.WriteStartElement ("value");
                TValue value = this[key];
                valueSerializer.Serialize (writer, value);
                writer.WriteEndElement ();

                writer.WriteEndElement ();
            }
        }
        #endregion
    }
}
