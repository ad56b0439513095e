using System.Collections.Generic;

namespace Ac.Products
{
    public class ComponentCollection : List<Component>
    {
        /// <summary>
        /// Returns null when no component has the id.
        /// </summary>
        public Component GetComponent(string id)
        {
            return Find(x => x.Id == id);
        }
    }
}
