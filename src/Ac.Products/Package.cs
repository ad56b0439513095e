using System.IO;
using System.Xml.Serialization;

namespace Ac.Products
{
    /// <summary>
    /// Product information: the package and its components, read from Package.xml.
    /// </summary>
    public class Package
    {
        public PackageDefinition Definition { get; set; } = new PackageDefinition();

        public ComponentCollection Components { get; set; } = new ComponentCollection();

        /// <summary>
        /// Reads Package.xml from the folder of this assembly. Returns null when the file is missing
        /// or cannot be read.
        /// </summary>
        public static Package Load()
        {
            try
            {
                string path = Path.Combine(Path.GetDirectoryName(typeof(Package).Assembly.Location), "Package.xml");
                using (var stream = File.OpenRead(path))
                {
                    return (Package)new XmlSerializer(typeof(Package)).Deserialize(stream);
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
