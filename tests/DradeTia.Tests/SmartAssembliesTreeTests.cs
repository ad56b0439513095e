/*
 * Checks the tree of dimensioning tabs that SmartAssembliesTreeWindowVM builds from a
 * SmartAssembliesSettingsVM. Each tab's picture file name is made of codes for the current
 * settings, so changing a setting, a priority or a note setting changes the pictures the tabs
 * report. The last test checks that the main element's front side is forced on and locked while
 * the back is dimensioned.
 */
using System.Linq;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using DradeTia.Revit.FramingExtensions4D.Forms;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Xunit;

namespace DradeTia.Tests;

public class SmartAssembliesTreeTests
{
    /// <summary>
    /// Relative folder used by most tab pictures; a few tabs use full pack URIs instead, as the
    /// expected list shows.
    /// </summary>
    const string Tabs = @"..\Resources\Images\SM\Tabs\";
    const string Side = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\";

    /// <summary>
    /// Flattens every node's tabs in node order, so index 0 is the first tab of the first node and
    /// the last entry is the note positioning tab.
    /// </summary>
    static string[] InnerImages(SmartAssembliesTreeWindowVM vm) =>
        vm.TreeNodes.SelectMany(n => n.TabsProvider).Cast<TreeViewTabProviderBase>().Select(t => t.TabInnerImage).ToArray();

    [Fact]
    public void TreeWindow_BuildsFourNodesShowingTheImagesOfTheCurrentSettings()
    {
        var settings = new SmartAssembliesSettingsVM();

        var vm = new SmartAssembliesTreeWindowVM(settings);

        Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "DimPriority" }, vm.TreeNodes.Select(n => n.TAG));
        // The first node holds six tabs and each other node holds one, nine pictures in all.
        Assert.Equal(new[] { 6, 1, 1, 1 }, vm.TreeNodes.Select(n => n.TabsProvider.Count));
        Assert.Equal(new[]
        {
            Tabs + "CommonDimensioning.png", Tabs + "DimensioningRulesTL.png", Tabs + "NonStandartCutsTL.png", Tabs + "StandartCutsTL.png",
            Tabs + "OpeningsTLDC.png", Tabs + "JointDimensions.png",
            @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\SmartDimensionsBottom.png",
            @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\Tabs\DimensioningPriority.png",
            Tabs + "NotePositioning.png"
        }, InnerImages(vm));
        Assert.Equal("globalCaptionSmartDimensions", vm.TreeNodes[1].TabsProvider.Cast<TreeViewTabProviderBase>().Single().DisplayName);
        Assert.Equal(Side + "DimensionPrioritySide.png", vm.TreeNodes[2].TabsProvider.Cast<TreeViewTabProviderBase>().Single().TabOutterImage);
    }

    [Fact]
    public void TreeWindow_RefreshesEveryTabImageWhenASettingAPriorityOrANoteSettingChanges()
    {
        var settings = new SmartAssembliesSettingsVM();
        var vm = new SmartAssembliesTreeWindowVM(settings);

        // The non-standard rule turns TL into NS, and the join settings add the J codes seen in
        // the expected names; for example, StandartCutsTL.png becomes StandartCutsNSJALL.png.
        settings.PositioningRule = DimensionPositioningRules.NonStandart;
        settings.JoinNonStandartCuts = true;
        settings.JoinStandartCuts = true;
        settings.JoinStandartAndNonStandartCuts = true;
        settings.JoinOpeningsInOneLine = true;
        settings.CutIsOpeningIfBiggerThen = 4.5;

        Assert.Equal(new[]
        {
            Tabs + "CommonDimensioning.png", Tabs + "DimensioningRulesNS.png", Tabs + "NonStandartCutsNSJ.png", Tabs + "StandartCutsNSJALL.png",
            Tabs + "OpeningsNSJDO.png", Tabs + "JointDimensions.png"
        }, InnerImages(vm).Take(6));

        // Switching on dimensions for every priority except the side-in-view one changes the first
        // picture to its FB name.
        foreach (var item in settings.MainElementPriorities.Priorities.Where(p => p.Position != DimensionElementsInViewPosition.SideElementsInView))
        {
            item.CreateDimensions = true;
        }
        Assert.Equal(Tabs + "CommonDimensioningFB.png", InnerImages(vm)[0]);

        // Splitting on equality adds J to the joint dimensions picture, the sixth tab.
        settings.MainElementSplitOnEquality.SplitDimensionsOnEquality = true;
        Assert.Equal(Tabs + "JointDimensionsJ.png", InnerImages(vm)[5]);

        var notes = settings.DimesnionPrioritys.NotePositioningSettings;
        notes.NoteUnderlineTop = true;
        notes.NoteUnderlineRight = true;
        notes.JoinDimensionCorners = true;
        // Underline sides count only while underlines are on.
        Assert.Equal(Tabs + "NotePositioningC.png", InnerImages(vm).Last());

        // Once underlines are on, the top and right sides appear as T and R ahead of the corner
        // code C.
        notes.PutNoteUnderlines = true;
        Assert.Equal(Tabs + "NotePositioningTRC.png", InnerImages(vm).Last());
    }

    [Theory]
    [InlineData(DimensionableItemType.WallSection, "WS")]
    [InlineData(DimensionableItemType.Notch, "HE")]
    [InlineData(DimensionableItemType.NonStandardCut, "NC")]
    public void TreeWindow_ShowsTheSidePictureOfTheFirstSelectedPriority(DimensionableItemType selected, string suffix)
    {
        var settings = new SmartAssembliesSettingsVM();
        var vm = new SmartAssembliesTreeWindowVM(settings);
        // The third node's only tab is the dimension priority tab.
        var tab = (DimensionPriorityTabProvider)vm.TreeNodes[2].TabsProvider.Single();

        settings.DimesnionPrioritys.Priority.Single(p => p.Item == selected).IsSelected = true;
        // A second selection does not change the side picture, which follows the first selected
        // priority.
        settings.DimesnionPrioritys.Priority.Last().IsSelected = true;

        Assert.Equal(Side + "DimensionPrioritySide" + suffix + ".png", tab.TabOutterImage);
    }

    [Fact]
    public void TreeWindow_LocksTheFrontSideWhileTheSideOrTheBackIsDimensioned()
    {
        var visibility = new SmartAssembliesTreeWindowVM(new SmartAssembliesSettingsVM()).SAS.VisibilityMainElement;

        visibility.Side = false;
        Assert.False(visibility.IsMainGeomentryFrontReadOnly);
        // With Side off, clearing Front and then setting Back shows that Back forces Front on and
        // makes it read-only.
        visibility.Front = false;
        visibility.Back = true;

        Assert.True(visibility.Front);
        Assert.True(visibility.IsMainGeomentryFrontReadOnly);

        // Clearing Back unlocks Front but leaves it on.
        visibility.Back = false;

        Assert.False(visibility.IsMainGeomentryFrontReadOnly);
        Assert.True(visibility.Front);
    }
}
