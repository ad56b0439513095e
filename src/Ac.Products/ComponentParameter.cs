using System.Xml.Serialization;

namespace Ac.Products
{
    public class ComponentParameter
    {
        [XmlAttribute]
        public string Key { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
