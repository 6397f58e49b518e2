/*
 * Reads an XML string back into a T with an XmlSerializer built for typeof(T), and disposes the
 * StringReader once the object is returned.
 */
using System.IO;
using System.Xml.Serialization;

namespace ExcelWorkbook1.CFDI
{
    public static class Serializer
    {
        public static T DeserializeObject<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
