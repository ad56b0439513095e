/*
 * Checks the TrussRT command and its deployment files. The command runs on a built document whose
 * instances carry Truss Mode and Auto parameters. It writes the journal values TrussMode and Auto
 * into the first selected instance of a 3D Grid family only, and reports when no grid is selected.
 * Other tests check that the component is found in Package.xml, and that each manifest add-in
 * names a loadable external command class marked with a transaction attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DradeTia.Revit.TrussRT;
using Xunit;

namespace DradeTia.Tests;

public class TrussRTTests
{
    /// <summary>
    /// Gives every instance, grid or not, both parameters, so the tests can tell from HasValue
    /// whether the command wrote to it.
    /// </summary>
    static FamilyInstance Instance(Document doc, string family)
    {
        var instance = new FamilyInstance(new FamilySymbol(new Family(doc, family), family));
        instance.AddParameter("Truss Mode", StorageType.String);
        instance.AddParameter("Auto", StorageType.Integer);
        return instance;
    }

    static bool Written(Element e) => e.LookupParameter("Truss Mode").HasValue || e.LookupParameter("Auto").HasValue;

    /// <summary>Runs the command as Revit does, on the given selection; returns the result and what was shown.</summary>
    static (Result result, string shown) Run(Document doc, IEnumerable<Element> selection, Dictionary<string, string> journal)
    {
        var uiDocument = new UIDocument(doc);
        uiDocument.Selection.SetElementIds(selection.Select(e => e.Id).ToList());
        // The journal entries are the command's input: TrussMode and Auto are read from them.
        var commandData = new ExternalCommandData(new UIApplication(uiDocument)) { JournalData = journal };
        string message = "";
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            // The returned text joins the command's message argument with anything written to the
            // console, so a check finds the notice wherever it went.
            return (new Core().Execute(commandData, ref message, new ElementSet()), message + output);
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void Execute_WritesTrussModeAndAutoToTheFirstGridOfTheSelectionOnly()
    {
        var doc = new Document();
        var door = Instance(doc, "Door");
        var grid = Instance(doc, "3D Grid 12m");
        var secondGrid = Instance(doc, "3D Grid 6m");

        var (result, _) = Run(doc, new[] { door, grid, secondGrid }, new() { ["TrussMode"] = "Howe", ["Auto"] = "true" });

        Assert.Equal(Result.Succeeded, result);
        Assert.Equal("Howe", grid.LookupParameter("Truss Mode").AsString());
        // The journal value "true" for Auto is stored as the integer 1.
        Assert.Equal(1, grid.LookupParameter("Auto").AsInteger());
        Assert.False(Written(door) || Written(secondGrid));
        // The document is no longer open for changes once the command returns, so its transaction
        // has ended.
        Assert.False(doc.IsModifiable);

        // Without journal data the grid gets an empty truss mode and auto off.
        Run(doc, new[] { grid }, new());
        Assert.Equal("", grid.LookupParameter("Truss Mode").AsString());
        Assert.Equal(0, grid.LookupParameter("Auto").AsInteger());
    }

    [Fact]
    public void Execute_WithNoGridSelectedShowsAMessageAndWritesNothing()
    {
        var doc = new Document();
        var door = Instance(doc, "Door");
        var unselectedGrid = Instance(doc, "3D Grid");

        var (result, shown) = Run(doc, new[] { door }, new() { ["TrussMode"] = "Howe" });

        Assert.Equal(Result.Succeeded, result);
        Assert.Contains("No 3D grid is selected.", shown);
        Assert.False(Written(door) || Written(unselectedGrid));
    }

    [Fact]
    public void CurrentComponent_IsTheInstalledTrussRTComponentOfPackageXml()
    {
        Assert.Equal("TrussRT", CurrentComponent.Component.Name);
        Assert.NotNull(CurrentComponent.InstalledComponent);
    }

    [Fact]
    public void Manifest_NamesForEachCommandAnAssemblyOfTheBuildAndAClassRevitRuns()
    {
        var folder = AppDomain.CurrentDomain.BaseDirectory;
        var addIns = XDocument.Load(Path.Combine(folder, "DradeTia.addin")).Root.Elements("AddIn").ToList();

        // Revit refuses a second add-in with the same id.
        Assert.Equal(3, addIns.Select(a => Guid.Parse((string)a.Element("AddInId"))).Distinct().Count());
        foreach (var addIn in addIns)
        {
            // GetType with true throws when the class is missing, so a bad manifest entry fails
            // the test.
            var type = Assembly.LoadFrom(Path.Combine(folder, (string)addIn.Element("Assembly"))).GetType((string)addIn.Element("FullClassName"), true);
            Assert.True(typeof(IExternalCommand).IsAssignableFrom(type), type.FullName);
            Assert.True(type.IsDefined(typeof(TransactionAttribute), false), type.FullName);
        }
    }
}
