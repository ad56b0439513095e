using System.Collections.Generic;

namespace Ac.Products
{
    public class InstalledComponentCollection : List<InstalledComponent>
    {
        /// <summary>
        /// Returns null when no installed component has the id.
        /// </summary>
        public InstalledComponent GetInstalledComponent(string id)
        {
            return Find(x => x.Id == id);
        }
    }
}
