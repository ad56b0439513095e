using System.Xml.Serialization;

namespace Ac.Products
{
    public class PackageDefinition
    {
        [XmlAttribute]
        public string Id { get; set; }
    }
}
