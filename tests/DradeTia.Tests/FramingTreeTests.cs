/*
 * Checks how TreeNodesInfoVM builds the settings tree for the framing tool: the icons, preview
 * keys, captions and node visibility that each host type, material and template gives. It also
 * covers how SetTo copies nodes onto tabs and how SetTabNames renames rule providers. Some results
 * depend on the static GLOBAL_STATE.FRAME_HOST_TYPE, GLOBAL_STATE.MATERIAL_TYPE and
 * GLOBAL_SETTINGS.OPEN_ALL_TREE, so those tests run inside WithToolState. Image paths are compared
 * with EndsWith, so only their tail is fixed.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using DradeTia.Revit.FramingExtensions4D;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using DradeTia.Revit.FramingExtensions4D.Classes.Mark;
using DradeTia.Revit.FramingExtensions4D.Forms;
using DradeTia.Revit.FramingExtensions4D.Forms.RP;
using DradeTia.Wpf.Extensions.ObservableCollections;
using Xunit;

namespace DradeTia.Tests;

public class FramingTreeTests
{
    /// <summary>
    /// Sets the three statics for the action and restores them in finally, so a failed assertion
    /// still leaves them as they were. Other tests see these values only because tests do not run
    /// in parallel.
    /// </summary>
    static void WithToolState(ToolTypeEnum host, StructuralMaterialType material, bool openAll, Action action)
    {
        // The old values are read in one tuple before the next line overwrites them.
        var (oldHost, oldMaterial, oldOpenAll) = (GLOBAL_STATE.FRAME_HOST_TYPE, GLOBAL_STATE.MATERIAL_TYPE, GLOBAL_SETTINGS.OPEN_ALL_TREE);
        (GLOBAL_STATE.FRAME_HOST_TYPE, GLOBAL_STATE.MATERIAL_TYPE, GLOBAL_SETTINGS.OPEN_ALL_TREE) = (host, material, openAll);
        try
        {
            action();
        }
        finally
        {
            (GLOBAL_STATE.FRAME_HOST_TYPE, GLOBAL_STATE.MATERIAL_TYPE, GLOBAL_SETTINGS.OPEN_ALL_TREE) = (oldHost, oldMaterial, oldOpenAll);
        }
    }

    [Theory]
    [InlineData(FrameHostType.FloorFrame, StructuralMaterialType.Wood, ToolTypeEnum.Floor, "Floor", @"Tree\FloorFrame\Noging.png", "FloorNogging", "Floor globalCaptionFraming")]
    [InlineData(FrameHostType.RoofFrame, StructuralMaterialType.Steel, ToolTypeEnum.Roof, "Roof", @"Tree\RoofFrame\Noging.png", "Bridging", "globalCaptionStudTopBottomPlateTreeNodeTextRoof")]
    [InlineData(FrameHostType.Undefined, StructuralMaterialType.Steel, ToolTypeEnum.Wood, "", @"Tree\Bridging.png", "Bridging", "Wall globalCaptionFraming")]
    public void Constructor_AppliesTheHostTemplateThenTheMaterialsNoggingIcons(FrameHostType ft, StructuralMaterialType mt, ToolTypeEnum tool, string prefix, string noggingIcon, string noggingPreview, string framingCaption)
    {
        // The tool state's material is always Wood here, so only the material given to the
        // constructor changes between rows.
        WithToolState(tool, StructuralMaterialType.Wood, false, () =>
        {
            var info = new TreeNodesInfoVM(ft, mt);

            Assert.Equal(ft, info.Ft);
            // An empty prefix (the Undefined host) is expected to give ConfigurationType.NONE; the
            // floor and roof rows give Wood.
            Assert.Equal(prefix == "" ? ConfigurationType.NONE : ConfigurationType.Wood, info.Ct);
            // Preview keys are the host prefix plus a fixed suffix: the floor row expects
            // "FloorWallFrame" and the Undefined row just "WallFrame".
            Assert.Equal(prefix + "WallFrame", info.CommonSettings.PreviewResourceImage);
            Assert.Equal(prefix + "OpeningFrame", info.OpeningFraming.PreviewResourceImage);
            Assert.EndsWith(noggingIcon, info.Nogging.ResourceImage);
            Assert.Equal(noggingPreview, info.Nogging.PreviewResourceImage);
            Assert.Equal("Bridging", info.Nogging2.PreviewResourceImage);
            // The L connection node is expected to be visible only for the Undefined host.
            Assert.Equal(prefix == "", info.LConnection.IsVisible);
            Assert.Equal(framingCaption, info.WallFraming.DisplayName);
            Assert.Equal("globalCaptionFConnection", info.FConnection.DisplayName);
        });
    }

    /// <summary>
    /// Maps a template name to its factory; only Nailer takes the configuration type. Any other
    /// name, "Batten" among them, falls through to GetBattenInfo.
    /// </summary>
    static TreeNodesInfoVM Template(string name, FrameHostType ft, ConfigurationType ct) => name switch
    {
        "Log" => TreeNodesInfoVM.GetLogInfo(ft),
        "Nailer" => TreeNodesInfoVM.GetNailerInfo(ft, ct),
        "Siding" => TreeNodesInfoVM.GetSidingInfo(ft),
        "VerticalSiding" => TreeNodesInfoVM.GetVerticalSidingInfo(ft),
        _ => TreeNodesInfoVM.GetBattenInfo(ft)
    };

    /// <summary>
    /// The same template gives other icons and captions per host. For example, Siding on a roof is
    /// expected to switch to flooring icons and the "FlooringWallFrame" preview.
    /// </summary>
    [Theory]
    [InlineData("Log", FrameHostType.Undefined, ConfigurationType.WoodLog, @"Tree\Log\Common_Settings.png", "LogWallFrame", "Wood Log", true, true)]
    [InlineData("Nailer", FrameHostType.FloorFrame, ConfigurationType.Wood, @"Tree\Nail\Common_Settings.png", "NailerWallFrame", "globalCaptionNogging1", true, false)]
    [InlineData("Siding", FrameHostType.Undefined, ConfigurationType.Siding, @"Tree\Log\Common_Settings.png", "SidingWallFrame", "Horizontal Siding", true, true)]
    [InlineData("Siding", FrameHostType.RoofFrame, ConfigurationType.Siding, @"Tree\Roof_Flooring\Common_Settings.png", "FlooringWallFrame", "glocalCaptionTransverseFlooring", true, false)]
    [InlineData("VerticalSiding", FrameHostType.FloorFrame, ConfigurationType.VerticalSiding, @"Tree\VerticalSiding\VerticalNoging.png", "VerticalSidingWallFrame", "glocalCaptionTransverseFlooring", true, false)]
    [InlineData("Batten", FrameHostType.FloorFrame, ConfigurationType.Batting, @"Tree\Floor_Batten\Common_Settings.png", "BattenWallFrame", "Batten", false, false)]
    [InlineData("Batten", FrameHostType.Undefined, ConfigurationType.Batting, @"Tree\HorizontalNailer\Noging.png", "HorizontalNailerWallFrame", "globalCaptionHorizontalNailer", true, true)]
    public void Templates_SetTheirIconsPreviewsCaptionsAndVisibility(string template, FrameHostType ft, ConfigurationType ct, string commonIcon, string commonPreview, string noggingCaption, bool nogging2Visible, bool tConnectionVisible)
    {
        var info = Template(template, ft, ct);

        // Except for Nailer, the ct column is passed to no factory and is only the type the
        // template is expected to set.
        Assert.Equal(ct, info.Ct);
        Assert.EndsWith(commonIcon, info.CommonSettings.ResourceImage);
        Assert.Equal(commonPreview, info.CommonSettings.PreviewResourceImage);
        Assert.Equal(noggingCaption, info.Nogging.DisplayName);
        Assert.Equal(nogging2Visible, info.Nogging2.IsVisible);
        Assert.Equal(tConnectionVisible, info.TConnection.IsVisible);
    }

    [Theory]
    [InlineData(StructuralMaterialType.Concrete, false, false)]
    [InlineData(StructuralMaterialType.Concrete, true, true)]
    [InlineData(StructuralMaterialType.Wood, false, true)]
    public void Templates_HideOptionalNodesInTheConcreteToolUnlessTheWholeTreeIsOpen(StructuralMaterialType material, bool openAll, bool visible)
    {
        // With the Concrete material these optional nodes are expected to be hidden unless the
        // whole tree is open; with Wood they show either way.
        WithToolState(ToolTypeEnum.Wood, material, openAll, () =>
        {
            var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);

            Assert.Equal(new[] { visible, visible, visible }, new[] { siding.Ridge.IsVisible, siding.Brace.IsVisible, siding.Nogging.IsVisible });
            Assert.Equal(visible, TreeNodesInfoVM.GetNailerInfo(FrameHostType.Undefined, ConfigurationType.Wood).Nogging.IsVisible);
        });
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SetTo_CopiesEachNodeOntoTheTabWithItsTagAndKeepsVisibilityWhenTheTreeIsOpen(bool openAll)
    {
        // The "Other" tag matches no node in the log tree, so that tab is expected to keep the
        // name "old" and no image.
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
        foreach (var tag in new[] { "Nogging", "Bridging2", "VerHoleElements", "Other" })
        {
            tabs.Add(new NameIRuleParameterProviderExtended { TAG = tag, Name = "old", IsVisible = true });
        }
        var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.Undefined);

        // SetTo runs inside the tool state because the copied visibility depends on OPEN_ALL_TREE.
        WithToolState(ToolTypeEnum.Wood, StructuralMaterialType.Wood, openAll, () => log.SetTo(tabs));

        // Each tab is expected to take the caption of the node matching its tag; the Nogging tab
        // gets the log template's nogging caption, "Wood Log".
        Assert.Equal(new[] { "Wood Log", "globalCaptionNogging2", "tabVerticalServiceHolesFloor", "old" }, tabs.Select(t => t.Name));
        Assert.EndsWith(@"Tree\Log\Noging.png", tabs[0].ImageResourceName);
        Assert.EndsWith(@"Tree\Noging.png", tabs[1].ImageResourceName);
        Assert.EndsWith(@"Tree\FloorFrame\VerticalHoles.png", tabs[2].ImageResourceName);
        Assert.Null(tabs[3].ImageResourceName);
        // The vertical holes tab started visible but is expected to stay visible only when the
        // whole tree is open.
        Assert.Equal(openAll, tabs[2].IsVisible);
    }

    /// <summary>
    /// Worked rows: Batting on a floor with a sill stud gives "Batten" plus "WindowFraming_Sill".
    /// For Wood the prefix comes from the host, so a floor header gives
    /// "FloorWindowFraming_Header". A floor door with a bottom stud gets no prefix, and NONE with
    /// an invalid stud falls back to "OpeningFrame".
    /// </summary>
    [Theory]
    [InlineData(ConfigurationType.Batting, FrameHostType.FloorFrame, "WindowFraming", StudType.SillStud, "BattenWindowFraming_Sill")]
    [InlineData(ConfigurationType.Wood, FrameHostType.FloorFrame, "OpeningFraming", StudType.TopSupportHeaderStud, "FloorWindowFraming_Header")]
    [InlineData(ConfigurationType.Wood, FrameHostType.Undefined, "DoorFraming", StudType.SillStud, "WindowFraming_Sill")]
    [InlineData(ConfigurationType.VerticalSiding, FrameHostType.Undefined, "DoorFraming", StudType.KingStud, "VerticalSidingDoorFraming_King_Studs")]
    [InlineData(ConfigurationType.Wood, FrameHostType.FloorFrame, "DoorFraming", StudType.BottomStud, "DoorFraming")]
    [InlineData(ConfigurationType.Siding, FrameHostType.Undefined, "Bottom_Plate_Cut", StudType.BottomStud, "LogWallFraming_Bottom_Plate_Cut")]
    [InlineData(ConfigurationType.WoodLog, FrameHostType.Undefined, "Nogging", StudType.NoggingStud, "LogNogging")]
    [InlineData(ConfigurationType.NONE, FrameHostType.FloorFrame, "Ridge", StudType.INVALID, "OpeningFrame")]
    public void GetPreviewImage_JoinsTheConfigurationPrefixAndTheKeyOfTheTagAndStud(ConfigurationType ct, FrameHostType ft, string tag, StudType stud, string expected)
    {
        // The expected key is joined from the configuration prefix and the key for the tag and
        // stud type.
        Assert.Equal(expected, new TreeNodesInfoVM { Ct = ct, Ft = ft }.GetPreviewImage(tag, stud));
    }

    /// <summary>
    /// Both kinds of provider get the same fields. DisplayName starts as "old", so any provider
    /// still named "old" afterwards was left alone.
    /// </summary>
    static IRuleParameterExtendedProvider Provider(string tag, string group, int index = 0, bool block = false) => block
        ? new NoggingBlockVm { TAG = tag, GroupName = group, Index = index, DisplayName = "old", StudsType = StudType.NoggingStud }
        : new NoggingInfoVM { TAG = tag, GroupName = group, Index = index, DisplayName = "old", StudsType = StudType.NoggingStud };

    [Fact]
    public void SetTabNames_NamesProvidersAfterTheirGroupWithNoggingSuffixesAndKeepsTheTagsThatKeepTheirNames()
    {
        // These providers sit inside the opening's second rule parameter. The one at index 1 in
        // group "Inner" is expected to become "Inner II", and the CustomHeaderSill one keeps
        // "old".
        var nested = new ObservableCollectionEx<IRuleParameterExtendedProvider> { Provider("", "Inner", 1), Provider("CustomHeaderSill", "Sill") };
        var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "JoinedTrimmerCustomType", GroupName = "Opening", DisplayName = "old" };
        // This rule parameter holds a number, not a collection of providers, and is expected to be
        // passed over.
        opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = 5 });
        opening.RuleParameters.Add(new RuleParameterExtended { ValueObject = nested });
        // Index 0 gives the bare group name, and a higher index adds the Roman numeral for index
        // plus one: 3 becomes "Nogging IV" and 1 becomes "Block II". The CustomDisplayName and
        // JoinedTrimmerCustomType tags keep their names.
        var providers = new ObservableCollectionEx<IRuleParameterExtendedProvider>
        {
            Provider("", "Nogging"), Provider("", "Nogging", 3), Provider("", "Block", 1, block: true), Provider("CustomDisplayName", "Custom"), opening
        };
        var details = new ObservableCollectionEx<IRuleParameterExtendedProvider> { Provider("", "Details", 1) };
        // The null tab is expected to be skipped without error. The DetailsOnStud tab's provider
        // is expected to keep "old" although its index is 1.
        var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
        {
            null,
            new() { TAG = "Nogging", RuleParamProvider = providers },
            new() { TAG = "DetailsOnStud", RuleParamProvider = details }
        };

        // Only the tabs are renamed here; the floor tree itself serves only to call the method.
        TreeNodesInfoVM.GetFloorInfo().SetTabNames(tabs, StructuralMaterialType.Wood);

        Assert.Equal(new[] { "Nogging", "Nogging IV", "Block II", "old", "old" }, providers.Select(p => p.DisplayName));
        Assert.Equal(new[] { "Inner II", "old" }, nested.Select(p => p.DisplayName));
        Assert.Equal("old", details[0].DisplayName);
    }
}
