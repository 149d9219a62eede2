using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace EditMyBlocks
{
    /// <summary>
    /// XML form of the library and of the clipboard data. The root carries no XML declaration and
    /// no namespace declarations, so the text starts with the root tag, such as "&lt;ClassToolbox&gt;".
    /// </summary>
    public static class Serializer
    {
        public static byte[] Serialize(object value)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Encoding = Encoding.UTF8,
                OmitXmlDeclaration = true,
                Indent = true
            };
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(ms, settings))
                {
                    new XmlSerializer(value.GetType()).Serialize(writer, value, ns);
                }
                return ms.ToArray();
            }
        }

        public static T Deserialize<T>(string data)
        {
            using (StringReader reader = new StringReader(data))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
