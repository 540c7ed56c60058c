/*
 * Base class for types that persist themselves as XML strings through XmlSerializer. Load parses a
 * string into a new T, and Save serializes the current instance, which must be a T, back to a
 * string.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace BelvoRa.Tools
{
    public abstract class ObjectSerializer<T> where T: new()
    {
        public static T Load(String xml)
        {
            // Null or blank input gives a default-constructed T, which the new() constraint
            // allows, rather than a parse error.
            if (String.IsNullOrWhiteSpace(xml))
            {
                return new T();
            }

            XmlSerializer ser = new XmlSerializer(typeof(T));

            StreamReader reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

            return (T)ser.Deserialize(reader);
            
        }

        public String Save()
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            MemoryStream memoryStream = new MemoryStream();
            StreamWriter writer = new StreamWriter(memoryStream);

            ser.Serialize(writer, this);

            // Serialization leaves the stream position at the end, so it must be rewound before
            // the bytes are read back.
            memoryStream.Seek(0, SeekOrigin.Begin);

            byte[] b = new byte[memoryStream.Length];
            memoryStream.Read(b, 0, (int)memoryStream.Length);

            return Encoding.UTF8.GetString(b);
        }
    }
}
