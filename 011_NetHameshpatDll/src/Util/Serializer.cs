using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace NetHameshpatDll.Util
{
    /// <summary>XmlSerializer round trip used by the generated response classes.</summary>
    public static class Serializer
    {
        public static string ToXml(object obj, Type type)
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            using (var sw = new StringWriter())
            using (var w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
            {
                new XmlSerializer(type).Serialize(w, obj, ns);
                w.Flush();
                return sw.ToString();
            }
        }

        public static object FromXml(string xml, Type type)
        {
            using (var sr = new StringReader(xml))
                return new XmlSerializer(type).Deserialize(sr);
        }
    }
}
