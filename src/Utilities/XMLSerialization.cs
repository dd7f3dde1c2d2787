/*
 * Generic helpers that convert an object to XML and back, either through a file path or through a
 * string, using an XmlSerializer built for T. Each method wraps any failure in a plain Exception.
 * The file writer drops the original message, while the other three append it to their own. Both
 * writers entitize newlines, so line breaks inside values survive a round trip. Utf8StringWriter
 * makes the string output declare UTF-8 rather than the UTF-16 a StringWriter reports.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BelteNia.Utilities
{
    public class XMLSerialization
    {
        public static void XmlFileSerialize<T>(string filePath, T obj)
        {
            XmlSerializer serializer;
            XmlWriterSettings settings = new XmlWriterSettings();
            // Entitize writes newline characters as character references; without it, reading back
            // would normalize "\r\n" inside values to "\n".
            settings.NewLineHandling = NewLineHandling.Entitize;

            // Serialize object to filepath.
            try
            {
                serializer = new XmlSerializer(typeof(T));
                using (XmlWriter writer = XmlWriter.Create(filePath, settings))
                {
                    serializer.Serialize(writer, obj);
                }
            }
            catch
            {
                // The original exception is discarded, so only the path reaches the caller.
                throw new Exception("Something went wrong writing to the XML file \"" + filePath + "\".");
            }
        }
        public static T XmlFileDeSerialize<T>(string filePath)
        {
            XmlSerializer serializer;
            XmlReaderSettings settings = new XmlReaderSettings();

            // Retrieve object from filepath.
            try
            {
                serializer = new XmlSerializer(typeof(T));
                // Default reader settings are used; a missing file or malformed XML lands in the
                // catch below, with its message appended.
                using (XmlReader reader = XmlReader.Create(filePath, settings))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Something went wrong reading from the XML file \"" + filePath + "\".\nCheck that the file is in the right format. " + e.Message);
            }
        }
        /// <summary>
        /// The returned string begins with an XML declaration naming UTF-8, taken from
        /// Utf8StringWriter's Encoding.
        /// </summary>
        public static string xmlStringSerialize<T>(T obj)
        {
            XmlSerializer serializer;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.NewLineHandling = NewLineHandling.Entitize;

            // Serialize object to string.
            try
            {
                using (Utf8StringWriter stringWriter = new Utf8StringWriter())
                {
                    serializer = new XmlSerializer(typeof(T));
                    using (XmlWriter writer = XmlWriter.Create(stringWriter, settings))
                    {
                        serializer.Serialize(writer, obj);
                        return stringWriter.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Something went wrong writing the quotation information\n\n" + e.Message);
            }
        }
        public static T xmlStringDeSerialize<T>(string xmlString)
        {
            XmlSerializer serializer;
            XmlReaderSettings settings = new XmlReaderSettings();

            // Retrieve object from string.
            try
            {
                // Null input fails inside the try, so it is reported through the wrapped exception
                // like any malformed string.
                using (StringReader stringReader = new StringReader(xmlString))
                {
                    serializer = new XmlSerializer(typeof(T));
                    using (XmlReader reader = XmlReader.Create(stringReader, settings))
                    {
                        return (T)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Something went wrong reading the quotation information\n\n" + e.Message);
            }
        }

    }

    /// <summary>
    /// XmlWriter takes the declaration's encoding from the TextWriter's Encoding property, so this
    /// override alone changes what the declaration says.
    /// </summary>
    public class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding { get { return Encoding.UTF8; } }
    }

}
