using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ac.Products
{
    /// <summary>
    /// A component of the package; it is installed when its assembly file is in the install folder.
    /// </summary>
    public class Component
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string AssemblyFileName { get; set; }

        [XmlArrayItem("Parameter")]
        public List<ComponentParameter> Parameters { get; set; } = new List<ComponentParameter>();
    }
}
