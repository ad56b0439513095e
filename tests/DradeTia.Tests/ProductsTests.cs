/*
 * Checks reading of the package description. Package.Load reads a Package.xml lying beside the
 * Ac.Products assembly, and InstalledPackageAnalizer reports which of its components are installed
 * for a given assembly path. A helper swaps test content in for the real file around each check
 * and puts the old bytes back afterwards.
 */
using System.IO;
using Ac.Products;
using Xunit;

namespace DradeTia.Tests;

public class ProductsTests
{
    /// <summary>
    /// C1 names the Ac.Products assembly file and is reported installed; C2 names a file that is
    /// not present and is not reported.
    /// </summary>
    const string PackageXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Package>
  <Definition Id=""TEST-PACKAGE"" />
  <Components>
    <Component Id=""C1"" Name=""Products"" AssemblyFileName=""Ac.Products.dll"">
      <Parameters>
        <Parameter Key=""AppGuid"" Value=""G1"" />
      </Parameters>
    </Component>
    <Component Id=""C2"" Name=""Absent"" AssemblyFileName=""NotInstalled.dll"" />
  </Components>
</Package>";

    static readonly string AssemblyLocation = typeof(Package).Assembly.Location;

    /// <summary>
    /// Puts the test's Package.xml (or none) beside the Ac.Products assembly while the action runs,
    /// then restores the file that was there.
    /// </summary>
    static void WithPackageXml(string? content, System.Action action)
    {
        string path = Path.Combine(Path.GetDirectoryName(AssemblyLocation), "Package.xml");
        // Bytes are kept rather than text, so the original file comes back unchanged.
        byte[]? before = File.Exists(path) ? File.ReadAllBytes(path) : null;
        try
        {
            // File.Delete does nothing when the file is missing, so a null content case starts
            // with no Package.xml at all.
            File.Delete(path);
            if (content != null)
                File.WriteAllText(path, content);
            action();
        }
        finally
        {
            File.Delete(path);
            if (before != null)
                File.WriteAllBytes(path, before);
        }
    }

    [Fact]
    public void Package_Load_ReadsPackageXmlAndFindsTheInstalledComponents()
    {
        WithPackageXml(PackageXml, () =>
        {
            var package = Package.Load();

            Assert.Equal("TEST-PACKAGE", package.Definition.Id);
            var component = package.Components.GetComponent("C1");
            Assert.Equal(("Products", "Ac.Products.dll"), (component.Name, component.AssemblyFileName));
            Assert.Equal(("AppGuid", "G1"), (component.Parameters[0].Key, component.Parameters[0].Value));
            Assert.Null(package.Components.GetComponent("C3"));

            var installed = InstalledPackageAnalizer.GetInstalledPackage(package, AssemblyLocation);

            Assert.Equal("TEST-PACKAGE", installed.Id);
            Assert.Equal("C1", installed.InstalledComponents.GetInstalledComponent("C1").Id);
            Assert.Null(installed.InstalledComponents.GetInstalledComponent("C2"));
            // An assembly path in a folder that does not exist yields no installed package.
            Assert.Null(InstalledPackageAnalizer.GetInstalledPackage(package, Path.Combine(Path.GetTempPath(), "NoSuchFolder9f2c", "A.dll")));
        });
    }

    [Fact]
    public void Package_Load_GivesNullForAMissingOrUnreadableFile()
    {
        WithPackageXml(null, () => Assert.Null(Package.Load()));
        // Truncated XML makes Load return null rather than throw.
        WithPackageXml("<Package><Definition", () => Assert.Null(Package.Load()));
    }
}
