/*
 * Checks small parts of the framing add-in against the in-memory Revit classes: matching saved
 * types, the "none" frame configuration, dimension side names, writing mark parameters, and
 * renaming views with logged failures. The mark and view tests start a transaction on a new
 * Document, because every name or parameter change goes through Document.Modify, which throws
 * outside a transaction. The view test counts and then trims the static AssemblyErrorLoger.Entries
 * list, so it depends on the tests running one at a time.
 */
using System.Linq;
using Ac.Revit.Framing4D.UI.ViewModels;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using DradeTia.Revit.FramingExtensions4D;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using DradeTia.Revit.FramingExtensions4D.Classes.Mark;
using DradeTia.Revit.FramingExtensions4D.Classes.WorkShop;
using DradeTia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using DradeTia.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace DradeTia.Tests;

public class FramingModelTests
{
    [Fact]
    public void OriginalTypeInfo_MatchesSavedTypesOnNameFamilyAndUidOnly()
    {
        var saved = new SerializedType { TypeName = "38x140", TypeFamilyName = "Stud", TypeUID = "u1", Width = 0.1, Depth = 0.4 };
        var info = new OriginalTypeInfoNotFoundInCurrentProject(saved);

        // The saved Width is 0.1 and this type's is 9, and Depth is missing here, yet they are
        // expected to match; only name, family and uid decide.
        Assert.True(info.IsEqaulTo(new SerializedType { TypeName = "38x140", TypeFamilyName = "Stud", TypeUID = "u1", Width = 9 }));
        Assert.True(info.IsEqaulTo(new CommonTypeInfoBase { TypeName = "38x140", TypeFamilyName = "Stud", TypeUID = "u1" }));
        Assert.False(info.IsEqaulTo(new CommonTypeInfoBase { TypeName = "38x140", TypeFamilyName = "Plate", TypeUID = "u1" }));
        Assert.False(info.IsEqaulTo(new SerializedType { TypeName = "38x140", TypeFamilyName = "Stud", TypeUID = "u2" }));
        // The cast picks the CommonTypeInfoBase overload, and null is expected to give false
        // rather than throw.
        Assert.False(info.IsEqaulTo((CommonTypeInfoBase)null));
    }

    [Fact]
    public void FrameConfiguration_NoneIsTheSentinelNamedByItsDescription()
    {
        var none = FrameConfigurationBase.GetNone();

        // All five fields are compared as one tuple, so a failure shows every value at once.
        Assert.Equal(("None", "None", "-1", ConfigurationType.NONE, StructuralMaterialType.Undefined), (none.Name, none.DisplayName, none.Guid, none.Ct, none.StrMaterialType));
    }

    [Fact]
    public void DimensionSideItem_NamesItsPositionOrFallsBackToTheValue()
    {
        // The value 7 names no member of the enum, and its name is expected to fall back to the
        // number as text.
        var names = new[] { DimensionElementsInViewPosition.FrontElementsInView, DimensionElementsInViewPosition.BackElementsInView, DimensionElementsInViewPosition.SideElementsInView, (DimensionElementsInViewPosition)7 }
            .Select(p => new DimensionSideAndJoinBetweenItem { Position = p }.Name);

        Assert.Equal(new[] { "labelFrontElementsInView", "labelBackElementsInView", "labelSideElementsInView", "7" }, names);
    }

    [Fact]
    public void MarkParameters_WriteTheFramingLayerAndTheMarkAndTheWoodGradeOnlyWhenAsked()
    {
        var doc = new Document();
        var element = new Element(doc, "Stud");
        foreach (var name in new[] { "Framing", "Framing Layer", "Mark", "FM Wood Grade" })
        {
            element.AddParameter(name, StorageType.String);
        }
        // This element has no parameters at all, so applying marks to it must not fail on missing
        // names.
        var bare = new Element(doc, "Plate");
        var mark = new MarkParametersWithFramingLayer { Framing = "Wall A", Mark = "S1", WoodGrade = "C24" };
        // LookupParameter gives null for an unknown name, which would throw here. All four names
        // read below were added above.
        string Value(string name) => element.LookupParameter(name).AsString();

        using (var t = new Transaction(doc, "Mark"))
        {
            t.Start();
            mark.Apply(element);
            // Without the flag, Framing Layer is expected to be written as empty text. The wood
            // grade is left unset, and AsString on a never-set string parameter gives null.
            Assert.Equal(new[] { "Wall A", "", "S1", null }, new[] { Value("Framing"), Value("Framing Layer"), Value("Mark"), Value("FM Wood Grade") });
            // The base-class Apply with true is expected to write the wood grade but not the
            // framing value. So after the commit Framing still reads "Wall A" although it was
            // changed to "Wall B".
            mark.Framing = "Wall B";
            ((MarkParameters)mark).Apply(element, true);
            mark.Apply(bare, true);
            // Committing keeps the changes. Without it, Dispose would roll them back and the
            // checks below would read null.
            t.Commit();
        }

        Assert.Equal(new[] { "Wall A", "C24" }, new[] { Value("Framing"), Value("FM Wood Grade") });
    }

    [Fact]
    public void ViewConfigItem_RenamesTheViewOrTriesNumberedNamesAndLogsThatTheNameWasTaken()
    {
        var doc = new Document();
        new View(doc, "A Plan");
        new View(doc, "A Plan1");
        var view = new View(doc, "Section");
        var other = new View(doc, "Detail");
        var item = new ViewConfigItem();
        // Only the entries this test adds are checked, and the finally block removes them.
        var logged = AssemblyErrorLoger.Entries.Count;

        try
        {
            // This transaction is never committed, so disposing it at the end of the try block
            // rolls back every rename.
            using var t = new Transaction(doc, "Names");
            t.Start();

            // The prefix and the name give "A Front", which no other view has.
            Assert.True(item.SetViewName(view, "Front", "A "));
            Assert.Equal("A Front", view.Name);
            // Without retries the refused name is reported: the view keeps its name and it is logged.
            Assert.False(item.SetViewName(other, "Plan", "A "));
            Assert.Equal("Detail", other.Name);
            // "A Plan" and "A Plan1" are both taken, so the retry lands on "A Plan2". The call
            // still returns false and logs the refusal.
            Assert.False(item.SetViewName(other, "Plan", "A ", tryToSetOtherNameIfFailedToSetPassedOne: true));
            Assert.Equal("A Plan2", other.Name);
            // A null view is expected to return true and log nothing.
            Assert.True(item.SetViewName(null, "Plan"));

            // Two entries are expected, one from each refused call on the Detail view, both with
            // the same type, id and key.
            Assert.All(AssemblyErrorLoger.Entries.Skip(logged), entry => Assert.Equal((ReportItemType.Error, other.Id, "warnSettingAssemblyViewNameFailed"), entry));
            Assert.Equal(2, AssemblyErrorLoger.Entries.Count - logged);
        }
        finally
        {
            // This trims the entries so that the static list does not carry them into other tests.
            AssemblyErrorLoger.Entries.RemoveRange(logged, AssemblyErrorLoger.Entries.Count - logged);
        }
    }
}
