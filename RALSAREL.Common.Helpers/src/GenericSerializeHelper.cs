/*
 * Wraps XmlSerializer for moving objects to and from XML files and strings. Writing goes through a
 * MemoryStream that is loaded into an XmlDocument, which is then saved to a file or returned as
 * InnerXml. Reading disables XmlResolver on both the document and the reader. Every method catches
 * exceptions and logs them. Failures then show up as an empty string or default(T), and a failed
 * file save gives no sign at all to the caller.
 */
using RALSAREL.Common.Objects.Logs;
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace RALSAREL.Common.Helpers
{
    public static class GenericSerializeHelper
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void SerializeObjectToFile(string FileName, object DestinationObject)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // The serializer is built from the runtime type of the object rather than a
                // compile-time type, so derived objects serialize with all of their own members.
                XmlSerializer serializer = new XmlSerializer(DestinationObject.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, DestinationObject);
                    stream.Position = 0;
                    xmlDocument.Load(stream);
                    xmlDocument.Save(FileName);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error("[SerializeObjectToFile]", ex);
            }
        }

        public static string SerializeObjectToString(object DestinationObject)
        {
            try
            {
                // A null object yields an empty string, which is the same result a serialization
                // failure gives.
                if (DestinationObject != null)
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    XmlSerializer serializer = new XmlSerializer(DestinationObject.GetType());
                    using (MemoryStream stream = new MemoryStream())
                    {
                        serializer.Serialize(stream, DestinationObject);
                        stream.Position = 0;
                        xmlDocument.Load(stream);
                        string result = xmlDocument.InnerXml;
                        stream.Close();
                        return result;
                    }
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                log.Error("[SerializeObjectToString]", ex);
                return String.Empty;
            }
        }

        public static T DeserializeObjectFromFile<T>(string FileName)
        {
            // A null or empty path returns default(T) without touching the file system.
            if (string.IsNullOrEmpty(FileName))
                return default(T);

            T objectOut = default(T);

            try
            {
                XmlDocument userXmlData = new XmlDocument() { XmlResolver = null };
                userXmlData.Load(FileName);
                // Only this exact stylesheet instruction text is removed before deserializing; any
                // other xml-stylesheet instruction stays in the XML.
                using (StringReader read = new StringReader(userXmlData.OuterXml.Replace("<?xml-stylesheet type=\"text/xsl\" href=\"isokur.xsl\"?>", "")))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    using (XmlReader reader = new XmlTextReader(read) { XmlResolver = null })
                    {
                        objectOut = (T)serializer.Deserialize(reader);
                        reader.Close();
                    }
                    read.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error("[DeserializeObjectFromFile]", ex);
            }

            // If loading or deserializing throws, the exception is logged and default(T) is
            // returned.
            return objectOut;
        }

        public static T DeserializeObjectFromString<T>(string XMLText)
        {
            // Null or empty text returns default(T); malformed XML is logged in the catch block
            // and also gives default(T).
            if (string.IsNullOrEmpty(XMLText))
                return default(T);

            T objectOut = default(T);

            try
            {
                using (StringReader read = new StringReader(XMLText))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    using (XmlReader reader = new XmlTextReader(read) { XmlResolver = null })
                    {
                        objectOut = (T)serializer.Deserialize(reader);
                        reader.Close();
                    }
                    read.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error("[DeserializeObjectFromString]", ex);
            }
            return objectOut;
        }



        public static void GetWeatherInformation(string city)
        {
        }
    }
}
