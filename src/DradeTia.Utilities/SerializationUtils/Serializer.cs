using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DradeTia.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>
        /// With throwExceptions false a file that cannot be read gives null. With
        /// useCanDeserializeToCheck a file whose root the serializer cannot read gives null.
        /// </summary>
        public static object DeserializeXml(Type type, string filePath, bool throwExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                var serializer = new XmlSerializer(type);
                using (var reader = XmlReader.Create(filePath))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch
            {
                if (throwExceptions)
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Overwrites an existing file and makes a missing folder.
        /// </summary>
        public static void SerializeXml(object obj, string filePath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            using (var stream = new FileStream(filePath, FileMode.Create))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }
    }
}
