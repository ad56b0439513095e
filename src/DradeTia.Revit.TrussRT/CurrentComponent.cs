/*
 * Looks up, once per process, this software's component definition and its installed counterpart
 * and keeps both in static fields. The lookups rely on CurrentPackage having loaded the package
 * and its installed copy. If any lookup fails, the static constructor throws, so the first access
 * to this class raises a TypeInitializationException and every later access fails the same way.
 */
using System;
using Ac.Products;

namespace DradeTia.Revit.TrussRT
{
    internal class CurrentComponent
    {
        public static Component? Component = null;
        public static InstalledComponent? InstalledComponent = null;

        static CurrentComponent()
        {
            if (CurrentPackage.Package == null)
                throw new Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");

            Component = CurrentPackage.Package.Components.GetComponent(CurrentComponentId.Id);
            if (Component == null)
                throw new Exception("Software '" + CurrentComponentId.Id + "' not found in product '" + CurrentPackage.Package.Definition.Id + "')");

            if (CurrentPackage.InstalledPackage == null)
                throw new Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");

            // This runs only after the definition lookup succeeded, so once construction
            // completes, neither field is null.
            InstalledComponent = CurrentPackage.InstalledPackage.InstalledComponents.GetInstalledComponent(CurrentComponentId.Id);
            if (InstalledComponent == null)
                throw new Exception("Installed Software '" + CurrentComponentId.Id + "' not found in product '" + CurrentPackage.InstalledPackage.Id + "')");
        }
    }
}
