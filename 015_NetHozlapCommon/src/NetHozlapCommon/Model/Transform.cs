/*
 * Converts objects to XML strings and back with XmlSerializer. Neither method throws: any
 * exception is logged through Helper.ErrLog, and the caller gets an empty string or default(T)
 * instead. This means callers cannot tell a failure from a real empty result.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.Model
{
    public class Transform
    {
        public static string Serialze(object obj)
        {
            try
            {
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // its default xsi and xsd declarations to the root element.
                ns.Add("", "");
                // The runtime type is used, so derived objects serialize fully. A null obj throws
                // here, and the method then returns an empty string.
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                StringBuilder sb = new StringBuilder();
                
                var builder = sb;
                // With no XML declaration and no indentation, the output is a single line that
                // starts directly at the root element.
                var settings = new XmlWriterSettings()
                {
                    OmitXmlDeclaration = true,
                    Indent = false,
                };
                using (XmlWriter writer = XmlWriter.Create(builder, settings))
                {
                    serializer.Serialize(writer, obj, ns);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
                return "";
            }
        }
        public static T Desrialize<T>(string value)
        {
            try
            {
                object obj = null;
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // A null value throws in the StringReader constructor, and malformed XML throws in
                // Deserialize; both end in default(T).
                using (StringReader reader = new StringReader(value))
                {
                    obj = serializer.Deserialize(reader);
                        
                }
                return (T)obj;
            }
            catch (Exception ex)
            {
                Helper.ErrLog(ex);
                return default(T);
            }
        }
    }
}
