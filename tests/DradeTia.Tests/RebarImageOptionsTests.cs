/*
 * Checks where RebarImageOptionsProvider keeps its XML file: under the roaming application data
 * folder, in a product folder and a sub-product folder read from AppDomain data. Each test
 * instance points the product key at a fresh folder. Dispose restores both AppDomain values and
 * deletes that folder.
 */
using System;
using System.IO;
using DradeTia.Revit.SmartAssemblies.TMP.Rebars.Options;
using DradeTia.Utilities.AppDomainUtils;
using DradeTia.WorkshopDrawings.Image;
using Xunit;

namespace DradeTia.Tests;

/// <summary>
/// The options live under a product folder of this test's own, removed afterwards.
/// </summary>
public class RebarImageOptionsTests : IDisposable
{
    const string ProductKey = "ApplicationData_ProductH73", SubProductKey = "ApplicationData_SubProductH73";
    readonly object _product = AppDomain.CurrentDomain.GetData(ProductKey), _subProduct = AppDomain.CurrentDomain.GetData(SubProductKey);
    /// <summary>
    /// A new GUID per instance keeps tests and runs from sharing files, since xUnit builds a fresh
    /// instance for each test.
    /// </summary>
    readonly string _folder = "DradeTiaTests" + Guid.NewGuid().ToString("N");
    readonly string _appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

    public RebarImageOptionsTests()
    {
        ConfigAppDomain.SetValue(ProductKey, _folder);
        ConfigAppDomain.SetValue(SubProductKey, "Tools");
    }

    public void Dispose()
    {
        AppDomain.CurrentDomain.SetData(ProductKey, _product);
        AppDomain.CurrentDomain.SetData(SubProductKey, _subProduct);
        if (Directory.Exists(Path.Combine(_appData, _folder)))
            Directory.Delete(Path.Combine(_appData, _folder), true);
    }

    [Fact]
    public void Provider_PersistsTheOptionsAsXmlAndGivesDefaultsForAnUnreadableFile()
    {
        var file = Path.Combine(_appData, _folder, "Tools", "WorkshopDrawings", "RebarImageConfiguration.xml");
        var provider = new RebarImageOptionsProvider();

        provider.Persist(new ImageGeneratorOptions());
        Assert.Contains("<ImageGeneratorOptions", File.ReadAllText(file));

        File.WriteAllText(file, "not xml");
        // After the file is overwritten with text that is not XML, Get must still return without
        // throwing.
        Assert.Null(Record.Exception(() => provider.Get()));
    }

    [Fact]
    public void Provider_KeepsTheOptionsInAnAssembliesFolderForClt()
    {
        // For the CLT sub-product the file sits one folder deeper, under
        // WorkshopDrawings\Assemblies.
        ConfigAppDomain.SetValue(SubProductKey, "CLT");

        new RebarImageOptionsProvider().Persist(new ImageGeneratorOptions());

        Assert.True(File.Exists(Path.Combine(_appData, _folder, "CLT", "WorkshopDrawings", "Assemblies", "RebarImageConfiguration.xml")));
    }
}
