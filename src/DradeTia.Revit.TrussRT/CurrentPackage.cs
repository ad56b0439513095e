/*
 * Loads the product package and finds its installed copy from the running assembly's file
 * location, caching both in static fields for the process.
 */
using System;
using Ac.Products;

namespace DradeTia.Revit.TrussRT
{
    internal class CurrentPackage
    {
        public static Package? Package = Ac.Products.Package.Load();
        public static InstalledPackageBase? InstalledPackage;

        /// <summary>
        /// The Package field initializer runs before this body, so the null check sees the value
        /// already loaded.
        /// </summary>
        static CurrentPackage()
        {
            if (Package == null)
                throw new Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");

            InstalledPackage = InstalledPackageAnalizer.GetInstalledPackage(Package, System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (InstalledPackage == null)
                throw new Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");
        }
    }
}
