/*
 * Tests for the settings-file, AppDomain-configuration and colour helpers, each run against a
 * private product folder under the user's AppData. The constructor snapshots and clears every
 * AppDomain key in Keys, then points the product key at a fresh folder. Dispose restores the
 * snapshot and the cancel-button flag and deletes that folder. Each test drives the library
 * through its public calls and checks the files, paths or values that result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Ac.Products;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using DradeTia.ProgressBar;
using DradeTia.Utilities.AppDomainUtils;
using DradeTia.Utilities.ColorUtilities;
using Xunit;
using FileAction = DradeTia.Utilities.AppDomainUtils.ApplicationData.FileExistsAction;

namespace DradeTia.Tests;

/// <summary>
/// Plain type with public fields that the XML tests write and read back; Name and Count are
/// compared after a round trip.
/// </summary>
public class TestSettings
{
    public string Name;
    public int Count;
}

/// <summary>
/// Each test points the product folder at a folder of its own under AppData and removes it after;
/// the AppDomain values the tests touch are put back as they were.
/// </summary>
public class UtilitiesTests : IDisposable
{
    /// <summary>
    /// Shared prefix for the configuration keys that InitAppDomain and the help and active-function
    /// getters use.
    /// </summary>
    const string Tool = "PelreLiaRevitBidExtentionsH73.";
    /// <summary>
    /// Every AppDomain key the tests read or write; each one is saved, cleared before a test and
    /// restored after it, so values never leak between tests.
    /// </summary>
    static readonly string[] Keys =
    {
        "ApplicationData_ProductH73", "ApplicationData_SubProductH73", "ApplicationData_SubProductH73CLT",
        "ApplicationData_SubProductH73StaticFolder", "ApplicationData_SubProductH73_HACK", ConfigAppDomain.DesiredLanguageDomainKey,
        Tool + "LocalizationLanguage", Tool + "HelpURL", Tool + "ActiveFunction", Tool + "ComponentDisplayName", "TestAppGuidHelpUrl",
    };
    /// <summary>
    /// Field initializers run before the constructor body, so this snapshot holds the values from
    /// before the constructor clears them.
    /// </summary>
    readonly Dictionary<string, object> _saved = Keys.ToDictionary(k => k, k => AppDomain.CurrentDomain.GetData(k));
    /// <summary>
    /// Saved because InitAppDomain hides the cancel button, as the test for it asserts.
    /// </summary>
    readonly bool _cancelButtonVisible = Progress.CancelButtonVisible;
    readonly string _appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
    /// <summary>
    /// A GUID in "N" format is 32 hex digits with no hyphens, which makes the folder name unique
    /// per test instance.
    /// </summary>
    readonly string _product = "DradeTiaTests" + Guid.NewGuid().ToString("N");

    public UtilitiesTests()
    {
        foreach (var key in Keys)
            AppDomain.CurrentDomain.SetData(key, null);
        Directory.CreateDirectory(_appData);
        // Every later path in a test resolves under AppData/_product unless a test changes or
        // clears this key.
        ConfigAppDomain.SetValue("ApplicationData_ProductH73", _product);
    }

    public void Dispose()
    {
        foreach (var saved in _saved)
            AppDomain.CurrentDomain.SetData(saved.Key, saved.Value);
        Progress.CancelButtonVisible = _cancelButtonVisible;
        // Recursive delete removes whatever subfolders a test created; a test that never made the
        // folder skips it.
        if (Directory.Exists(InProduct()))
            Directory.Delete(InProduct(), true);
    }

    /// <summary>
    /// Joins AppData, the product folder and any parts; with no parts it gives the product root.
    /// </summary>
    string InProduct(params string[] parts) => Path.Combine(new[] { _appData, _product }.Concat(parts).ToArray());

    /// <summary>
    /// Turns each backslash into a forward slash; tests use it on paths the library returns before
    /// comparing them with InProduct.
    /// </summary>
    static string N(string path) => path.Replace('\\', '/');

    [Fact]
    public void ApplicationData_SavesAndLoadsXmlSettingsInTheToolFolder()
    {
        // A bare file name is placed in the Tools subfolder of the product folder.
        ApplicationData.SerializeXml(new TestSettings { Name = "walls", Count = 3 }, "Settings.xml");

        Assert.True(File.Exists(InProduct("Tools", "Settings.xml")));
        var loaded = (TestSettings)ApplicationData.DeserializeXml(typeof(TestSettings), "Settings.xml");
        Assert.Equal(("walls", 3), (loaded.Name, loaded.Count));
        // A file that does not exist reads back as null rather than throwing.
        Assert.Null(ApplicationData.DeserializeXml(typeof(TestSettings), "Missing.xml"));

        // Content whose root is a list cannot be read as TestSettings, so the path-based read
        // returns null.
        ApplicationData.SerializeXml(new List<string> { "other root" }, "Other.xml");
        Assert.Null(ApplicationData.DeserializeXmlFromPath(typeof(TestSettings), ApplicationData.GetFilePath("Other.xml"), true));
        // Text that is not XML also reads back as null.
        File.WriteAllText(InProduct("Tools", "Settings.xml"), "not xml");
        Assert.Null(ApplicationData.DeserializeXml(typeof(TestSettings), "Settings.xml"));

        ApplicationData.DeleteFile("Settings.xml");
        Assert.False(File.Exists(InProduct("Tools", "Settings.xml")));
    }

    [Fact]
    public void ApplicationData_GetFileName_MakesTheFoldersAndAppliesTheFileExistsAction()
    {
        // The backslash in the name becomes a subfolder, the ':' becomes '_', and the folders are
        // created on the spot.
        string path = ApplicationData.GetFileName("Sub\\a:b.xml", FileAction.None);
        Assert.Equal(InProduct("Tools", "Sub", "a_b.xml"), N(path));
        Assert.True(Directory.Exists(InProduct("Tools", "Sub")));

        File.WriteAllText(path, "old");
        // With None, an existing file is left alone and the same path comes back.
        Assert.Equal(path, ApplicationData.GetFileName("Sub\\a:b.xml", FileAction.None));
        Assert.True(File.Exists(path));
        // AddIndex puts the lowest free number before the extension: a_b.xml exists, so 1; once
        // a_b1.xml exists, 2.
        string indexed = ApplicationData.GetFileName("Sub\\a:b.xml", FileAction.AddIndex);
        Assert.Equal(InProduct("Tools", "Sub", "a_b1.xml"), N(indexed));
        File.WriteAllText(indexed, "old");
        Assert.Equal(InProduct("Tools", "Sub", "a_b2.xml"), N(ApplicationData.GetFileName("Sub\\a:b.xml", FileAction.AddIndex)));
        // DeleteOrAddIndex deletes the existing file and returns the original name.
        Assert.Equal(path, ApplicationData.GetFileName("Sub\\a:b.xml", FileAction.DeleteOrAddIndex));
        Assert.False(File.Exists(path));
        File.WriteAllText(path, "old");
        // The bool overload with true deletes an existing file in the same way.
        Assert.Equal(path, ApplicationData.GetFileName("Sub\\a:b.xml", true));
        Assert.False(File.Exists(path));

        // With false this call puts the file straight in the product folder, with no Tools level.
        Assert.Equal(InProduct("c.xml"), N(ApplicationData.GetFileNameInToolsFolder("c.xml", false)));

        // Once a sub-product is set, the static-folder value replaces Tools in the path.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH73", "CLT");
        ConfigAppDomain.SetValue("ApplicationData_SubProductH73StaticFolder", "Static");
        Assert.Equal(InProduct("Static", "c.xml"), N(ApplicationData.GetFileName("c.xml", false)));
        // The _HACK value takes precedence over the static folder.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH73_HACK", "Hack");
        Assert.Equal(InProduct("Hack", "c.xml"), N(ApplicationData.GetFileName("c.xml", false)));
        // The returned folder is compared without N, since no backslash appears in it here.
        Assert.Equal(InProduct("Hack"), ApplicationData.GetApplicationDataAndToolFolder());
    }

    [Fact]
    public void ApplicationData_SerializeXmlWithPreservedDates_KeepsTheOldDates()
    {
        // Writes a first version, then sets both file times to a fixed value so that any change
        // would show.
        string path = ApplicationData.GetFileName("Dated.xml", false);
        ApplicationData.SerializeXmlWithPath(new TestSettings { Name = "old" }, path);
        var date = new DateTime(2001, 2, 3, 4, 5, 6);
        File.SetCreationTime(path, date);
        File.SetLastWriteTime(path, date);

        // The file contents are replaced, but the creation and last-write times must survive.
        ApplicationData.SerializeXmlWithPreservedDates(new TestSettings { Name = "new" }, path);

        Assert.Equal("new", ((TestSettings)ApplicationData.DeserializeXmlFromPath(typeof(TestSettings), path)).Name);
        Assert.Equal(date, File.GetLastWriteTime(path));
        Assert.Equal(date, File.GetCreationTime(path));
        // Only the one file remains in Tools, so the save leaves no other files behind.
        Assert.Equal(new[] { N(path) }, Directory.GetFiles(InProduct("Tools")));
    }

    [Fact]
    public void ApplicationData_RenameFile_ReplacesTheTargetAndRemovesTheOld()
    {
        File.WriteAllText(ApplicationData.GetFilePath("Old.txt"), "old");
        File.WriteAllText(ApplicationData.GetFilePath("New.txt"), "replaced");

        // The rename overwrites an existing target. A missing source does nothing and creates no
        // target.
        ApplicationData.RenameFile("Old.txt", "New.txt");
        ApplicationData.RenameFile("Gone.txt", "Other.txt");

        Assert.Equal("old", File.ReadAllText(InProduct("Tools", "New.txt")));
        Assert.False(File.Exists(InProduct("Tools", "Old.txt")));
        Assert.False(File.Exists(InProduct("Tools", "Other.txt")));
    }

    [Fact]
    public void ApplicationData_CheckWritePermissions_ProbesTheFolderAndLeavesNothing()
    {
        // With the product key cleared, the folder falls back to DradeTia/Tools under AppData.
        AppDomain.CurrentDomain.SetData("ApplicationData_ProductH73", null);
        Assert.Equal(Path.Combine(_appData, "DradeTia", "Tools"), ApplicationData.GetApplicationDataAndToolFolder());
        Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder());

        string folder = InProduct("Probe");
        // A folder that does not exist yet still counts as writable.
        Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(folder));
        Directory.CreateDirectory(folder);
        Assert.True(ApplicationData.CheckWritePermissionsInApplicationDataFolder(folder));
        // The probe file is removed after the check.
        Assert.Empty(Directory.GetFileSystemEntries(folder));
        // A directory carrying the probe file's name stops the probe from writing, so the check
        // returns false.
        Directory.CreateDirectory(Path.Combine(folder, "test_Permissions.txt"));
        Assert.False(ApplicationData.CheckWritePermissionsInApplicationDataFolder(folder));
    }

    [Fact]
    public void ConfigAppDomain_InitAppDomain_SetsTheSharedSettingsAndSubProductChecks()
    {
        // Set first to show that InitAppDomain clears the active function to an empty string.
        ConfigAppDomain.SetActiveFunction("Running");

        // The arguments are the language, product folder, sub-product, help URL and display name.
        ConfigAppDomain.InitAppDomain("de", "Product", "CLT", "https://help", "Display");

        Assert.Equal("de", ConfigAppDomain.GetValue(Tool + "LocalizationLanguage", ""));
        Assert.Equal(("https://help", "Display", ""), (ConfigAppDomain.GetHelpUrl(), ConfigAppDomain.GetComponentDisplayName(), ConfigAppDomain.GetActiveFunction()));
        Assert.Equal(Path.Combine(_appData, "Product"), ApplicationData.GetApplicationData());
        Assert.False(Progress.CancelButtonVisible);
        Assert.True(ConfigAppDomain.IsWoodFramingClt());
        Assert.False(ConfigAppDomain.IsSmartDocumentation());

        // Lower-case "clt" does not match, so the sub-product check is case-sensitive.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH73", "clt");
        Assert.False(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        // "OAK" also counts as the CLT sub-product.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH73", "OAK");
        Assert.True(ConfigAppDomain.IsWoodFramingClt());
        ConfigAppDomain.SetValue("ApplicationData_SubProductH73", "");
        // DOCUMENTATION under the CLT key, with the sub-product empty, makes the
        // smart-documentation check true.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH73CLT", "DOCUMENTATION");
        Assert.True(ConfigAppDomain.IsSmartDocumentation());
        Assert.True(ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
    }

    [Fact]
    public void ConfigAppDomain_DesiredLanguageAndHelpAdress()
    {
        // With no language set, the given default comes back. A whitespace value gives "en"
        // whatever the default is.
        Assert.Equal("fr", ConfigAppDomain.GetDesiredLanguage("fr"));
        ConfigAppDomain.SetDesiredLanguage(" ");
        Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("fr"));
        ConfigAppDomain.SetDesiredLanguage("de");
        Assert.Equal("de", ConfigAppDomain.GetDesiredLanguage());

        var component = new Component();
        // A component without an AppGuid parameter has no help address.
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
        component.Parameters.Add(new ComponentParameter { Key = "AppGuid", Value = "TestAppGuid" });
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));
        // The address is read from the AppDomain key made of the AppGuid value plus "HelpUrl";
        // until that key is set, the result is empty.
        ConfigAppDomain.SetValue("TestAppGuidHelpUrl", "https://help/truss");
        Assert.Equal("https://help/truss", ConfigAppDomain.GetHelpAdress(component));
        Assert.Equal("", ConfigAppDomain.GetHelpAdress(null));
    }

    [Fact]
    public void ApplicationData_LibraryPaths_SetReplaceAndRemoveUnderEachName()
    {
        var controlled = new ControlledApplication();
        var application = new UIControlledApplication(controlled);
        // The plain "Lib" entry and the "T4R Lib" entry are both expected to go. "Other" must stay
        // untouched.
        controlled.SetLibraryPaths(new Dictionary<string, string> { ["Lib"] = "/plain", ["T4R Lib"] = "/old", ["Other"] = "/other" });

        // The path is stored under the name with the "T4B " prefix, and the other two forms are
        // removed.
        ApplicationData.SetLibraryPaths(application, "Lib", "/a");
        Assert.Equal(new Dictionary<string, string> { ["Other"] = "/other", ["T4B Lib"] = "/a" }, controlled.GetLibraryPaths());

        // A second call replaces the value under the same prefixed name.
        ApplicationData.SetLibraryPaths(application, "Lib", "/b");
        Assert.Equal(new Dictionary<string, string> { ["Other"] = "/other", ["T4B Lib"] = "/b" }, controlled.GetLibraryPaths());

        ApplicationData.RemoveFromLibraryPath(application, "Lib");
        Assert.Equal(new Dictionary<string, string> { ["Other"] = "/other" }, controlled.GetLibraryPaths());
    }

    [Fact]
    public void ColorRGB_FromHSLA_GivesEachHueSextantAndGrey()
    {
        // Hue at the centre of each sixth of the circle: i = 0 gives 1/12, or 30°. Red is full,
        // green is half, 127.5 rounds to 128, and blue is 0.
        var sextants = Enumerable.Range(0, 6).Select(i => (Color)ColorRGB.FromHSL((i + 0.5) / 6, 1, 0.5));

        Assert.Equal(new[] { (255, 128, 0), (128, 255, 0), (0, 255, 128), (0, 128, 255), (128, 0, 255), (255, 0, 128) }.Select(c => Color.FromArgb(c.Item1, c.Item2, c.Item3)), sextants);
        // Zero saturation gives grey at the lightness: 0.2 × 255 = 51. Alpha 0.5 gives 127.5,
        // which rounds to 128.
        Assert.Equal(Color.FromArgb(128, 51, 51, 51), (Color)ColorRGB.FromHSLA(0.3, 0, 0.2, 0.5));
        // An alpha above 1 is clamped to 255.
        Assert.Equal(Color.FromArgb(255, 255, 0, 0), (Color)ColorRGB.FromHSLA(0, 1, 0.5, 2));
    }

    [Fact]
    public void ColorRGB_ConvertsWithColorAndReadsHSLBack()
    {
        // The explicit conversion keeps alpha 10. Pure blue reads back as H = 2/3 (240°), S = 1
        // and L = 0.5.
        var rgb = (ColorRGB)Color.FromArgb(10, 0, 0, 255);
        Color color = rgb;

        Assert.Equal(Color.FromArgb(10, 0, 0, 255), color);
        Assert.Equal((2 / 3f, 1f, 0.5f), (rgb.H, rgb.S, rgb.L));
        // FromHSL without an alpha gives an opaque colour.
        Assert.Equal(Color.FromArgb(0, 0, 255), (Color)ColorRGB.FromHSL(rgb.H, rgb.S, rgb.L));
    }
}
