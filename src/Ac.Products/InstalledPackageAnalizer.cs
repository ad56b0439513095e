using System.IO;

namespace Ac.Products
{
    public static class InstalledPackageAnalizer
    {
        /// <summary>
        /// The package is installed in the folder of assemblyLocation; a component counts as
        /// installed when its assembly file is in that folder. Returns null when the folder does
        /// not exist.
        /// </summary>
        public static InstalledPackageBase GetInstalledPackage(Package package, string assemblyLocation)
        {
            string folder = Path.GetDirectoryName(assemblyLocation);
            if (!Directory.Exists(folder))
            {
                return null;
            }

            var installedPackage = new InstalledPackageBase { Id = package.Definition.Id };
            foreach (var component in package.Components)
            {
                if (File.Exists(Path.Combine(folder, component.AssemblyFileName)))
                {
                    installedPackage.InstalledComponents.Add(new InstalledComponent { Id = component.Id });
                }
            }
            return installedPackage;
        }
    }
}
