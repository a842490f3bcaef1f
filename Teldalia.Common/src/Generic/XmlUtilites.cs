/*
 * Wraps XmlSerializer for object round trips through streams, strings and files, and adds a
 * reader-based lookup of one element's text. Serializing builds the serializer from the object's
 * runtime type, while deserializing uses the Type the caller passes in. Both deserializers attach
 * empty handlers for unknown attributes, elements and nodes, so unexpected XML is skipped rather
 * than rejected. The file helpers open a FileStream and close it in a finally block, so the file
 * is released even when serialization throws.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using Teldalia.Common.Generic;
using System.Xml.Schema;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Generic
{
    public class XmlUtilites
    {

        #region "  Xml Serialise " 
        public static void SerializeToStream(Stream stream, object serializeObj)
        {
            // The type is read from the instance, so a null serializeObj throws before anything is
            // written.
            XmlSerializer serializer = new XmlSerializer(serializeObj.GetType());
            serializer.Serialize(stream, serializeObj);

        }

        public static object DeserializeFromStream(Stream stream, Type typeObject)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeObject);
            xmlSerializer.UnknownAttribute += new XmlAttributeEventHandler(xmlSerializer_UnknownAttribute);
            xmlSerializer.UnknownElement += new XmlElementEventHandler(xmlSerializer_UnknownElement);
            xmlSerializer.UnknownNode += new XmlNodeEventHandler(xmlSerializer_UnknownNode);
            // The result is typed as object, and the caller must cast it to typeObject.
            return xmlSerializer.Deserialize(stream);
        }

        public static string SerializeToString(object serializeObj)
        {
            XmlSerializer serializer = new XmlSerializer(serializeObj.GetType());
            StringWriter streamWriter;
            streamWriter = new StringWriter();
            serializer.Serialize(streamWriter, serializeObj);
            // XML written through a StringWriter declares encoding="utf-16", whatever encoding the
            // string is saved in later.
            return streamWriter.ToString();
        }
        public static object DeserializeFromString(string xmlSerialized, Type typeObject)
        {
            XmlSerializer serializer = new XmlSerializer(typeObject);
            StringReader streamReader = new StringReader(xmlSerialized);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(xmlSerializer_UnknownAttribute);
            serializer.UnknownElement += new XmlElementEventHandler(xmlSerializer_UnknownElement);
            serializer.UnknownNode += new XmlNodeEventHandler(xmlSerializer_UnknownNode);
            return serializer.Deserialize(streamReader);
        }

        public static string ExtractElementContent(string elementName, string xmlString)
        {
            XmlReader reader = XmlReader.Create(new StringReader(xmlString));
            // Skips the declaration, whitespace and comments so the loop starts on the root
            // element.
            reader.MoveToContent();

            string value;

            do
            {
                // Compares the qualified name, prefix included, and returns the first match in
                // document order. For example, "b" does not match <x:b>.
                if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == elementName))
                {
                    // Throws if the matching element contains child elements rather than text
                    // only.
                    value = reader.ReadElementContentAsString();
                    return value;
                }
            } while (reader.Read());

            // A missing element gives the same empty string as an empty element.
            return ("");
        }

        private static void xmlSerializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {

        }

        private static void xmlSerializer_UnknownElement(object sender, XmlElementEventArgs e)
        {

        }

        private static void xmlSerializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {

        }

        public static void SaveToFile(string filename, object serializeObj)
        {
            // FileMode.Create truncates an existing file, so a failed serialization leaves it
            // partly written or empty.
            FileStream fs = new FileStream(filename, FileMode.Create);
            try
            {
                SerializeToStream(fs, serializeObj);
            }
            finally
            {
                fs.Close();
            }

        }

        public static object LoadFormFile(string filename, Type typeObject)
        {
            // FileMode.Open throws if the file does not exist.
            FileStream fs = new FileStream(filename, FileMode.Open);
            try
            {
                return DeserializeFromStream(fs, typeObject);
            }
            finally
            {
                fs.Close();
            }
        }

#endregion
    }
}
