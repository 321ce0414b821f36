using System.IO;
using System.Xml.Serialization;

namespace MaxSerialization
{
    /// <summary>
    /// Reads and writes settings as XML files. Both directions throw on failure (missing file,
    /// unreadable or corrupt content, a folder that cannot be written).
    /// </summary>
    public static class SerializationHelper
    {
        public static ApplicationProperties DeserializeObject(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (ApplicationProperties)new XmlSerializer(typeof(ApplicationProperties)).Deserialize(stream);
            }
        }

        public static void SerializeObject(object value, string path)
        {
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, value);
            }
        }
    }
}
