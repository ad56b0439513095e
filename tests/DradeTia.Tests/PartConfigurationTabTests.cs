/*
 * Checks how part configuration tabs pick their pictures and run their commands. Picture paths are
 * built under pack resource folders. The folder is chosen by the global host and material state
 * or, for SmartDetails tabs, by the language in AppDomain data. A caption under the mouse swaps in
 * suffixed pictures until the mouse leaves. Tests restore any global or AppDomain value they
 * change in finally blocks, so later tests see the old state.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;
using DradeTia.Revit.FramingExtensions4D;
using DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using DradeTia.Utilities.AppDomainUtils;
using DradeTia.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace DradeTia.Tests;

public class PartConfigurationTabTests
{
    /// <summary>
    /// Pack URI root of the PartConfiguration resources; expected paths append a folder and a file
    /// name to it.
    /// </summary>
    const string Resources = @"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";

    /// <summary>
    /// Swaps the global host and material in for the action only, and puts back the old pair even
    /// when an assertion throws. Tabs read these globals to pick their picture folder.
    /// </summary>
    static void WithTool(ToolTypeEnum host, StructuralMaterialType material, Action action)
    {
        var (oldHost, oldMaterial) = (GLOBAL_STATE.FRAME_HOST_TYPE, GLOBAL_STATE.MATERIAL_TYPE);
        (GLOBAL_STATE.FRAME_HOST_TYPE, GLOBAL_STATE.MATERIAL_TYPE) = (host, material);
        try
        {
            action();
        }
        finally
        {
            (GLOBAL_STATE.FRAME_HOST_TYPE, GLOBAL_STATE.MATERIAL_TYPE) = (oldHost, oldMaterial);
        }
    }

    [Fact]
    public void Tab_ShowsItsDefaultPicturesAndTheCaptionsPicturesWhileTheMouseIsOverIt()
    {
        const string cnc = Resources + @"Images\Tabs\CNC\CNC_Nailing_Tab1";
        var tab = new CncNailingTab();

        Assert.Equal(("CncNailingTab", "globalCaptionSheathingCncNailing", "globalCaptionSheathingCncNailing"), (tab.TAG, tab.DisplayName, tab.GroupBoxDisplayName));
        Assert.Equal("Special Layout", new SplitSettingsTabProvider().DisplayName);
        Assert.Equal((cnc + "_2D.png", cnc + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));

        // The caption's primary image Gap is appended to the 2D picture; the blank secondary image
        // leaves the 3D picture at its default.
        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Gap", DisplayImageSecondary = " " });
        Assert.Equal((cnc + "_2D_Gap.png", cnc + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));

        // With only a secondary image, the 2D picture returns to its default and Edge goes on the
        // 3D one.
        tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImageSecondary = "Edge" });
        Assert.Equal((cnc + "_2D.png", cnc + "_3D_Edge.png"), (tab.TabInnerImage, tab.TabOutterImage));

        // A parameter that is not a UiGroupCaption changes nothing.
        tab.MouseEnterCommand.Execute("not a caption");
        Assert.Equal(cnc + "_3D_Edge.png", tab.TabOutterImage);

        tab.MouseLeaveCommand.Execute(null);
        Assert.Equal((cnc + "_2D.png", cnc + "_3D.png"), (tab.TabInnerImage, tab.TabOutterImage));
    }

    /// <summary>
    /// Wood with wood keeps the folder, wood with steel adds M, floor with wood gives FloorWood,
    /// and floor or roof with steel gives FloorMetal.
    /// </summary>
    [Theory]
    [InlineData(ToolTypeEnum.Wood, StructuralMaterialType.Wood, "Images", "Images")]
    [InlineData(ToolTypeEnum.Wood, StructuralMaterialType.Steel, "Images", "ImagesM")]
    [InlineData(ToolTypeEnum.Floor, StructuralMaterialType.Wood, "Images", "ImagesFloorWood")]
    [InlineData(ToolTypeEnum.Roof, StructuralMaterialType.Steel, "Images", "ImagesFloorMetal")]
    [InlineData(ToolTypeEnum.Wood, StructuralMaterialType.Wood, @"NonSheathingParts\Images", @"NonSheathingParts\Images")]
    [InlineData(ToolTypeEnum.Wood, StructuralMaterialType.Steel, @"NonSheathingParts\Images", @"NonSheathingParts\ImagesM")]
    [InlineData(ToolTypeEnum.Floor, StructuralMaterialType.Wood, @"NonSheathingParts\Images", @"NonSheathingParts\ImagesFloorWood")]
    [InlineData(ToolTypeEnum.Floor, StructuralMaterialType.Steel, @"NonSheathingParts\Images", @"NonSheathingParts\ImagesFloorMetal")]
    public void Tab_TakesItsPicturesFromTheFolderOfTheHostAndMaterial(ToolTypeEnum host, StructuralMaterialType material, string folder, string expectedFolder)
    {
        WithTool(host, material, () =>
        {
            MouseMoveChangeImageTabBase tab = new ConnectionTabProvider();
            // The constructor picks the Images folder. Other rows set a new base path and call
            // SetDefaultImages, so the same suffix applies under NonSheathingParts too.
            if (folder != "Images")
            {
                tab.BaseImagePath = Resources + folder + @"\Tabs\T\";
                tab.SetDefaultImages();
            }

            Assert.Equal(Resources + expectedFolder + @"\Tabs\T\TConnectionTree_Tab1_2D.png", tab.TabInnerImage);
            Assert.Equal(Resources + expectedFolder + @"\Tabs\T\TConnectionTree_Tab1_3D.png", tab.TabOutterImage);
        });
    }

    [Fact]
    public void SmartDetailsTab_ShowsThePictureOfTheDesiredLanguageAndGatesItsCommands()
    {
        // The tab reads its picture language from AppDomain data under this key; the old value is
        // restored in finally.
        var key = ConfigAppDomain.DesiredLanguageDomainKey;
        var oldLanguage = AppDomain.CurrentDomain.GetData(key);
        var added = new List<TreeViewTabProviderWithAddRemove>();
        var canAdd = true;
        AppDomain.CurrentDomain.SetData(key, "de");
        try
        {
            // The add action and the can-add function go in weak wrappers. The lambda captures
            // canAdd, so changing it later changes what AddTabCommand.CanExecute returns.
            var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add), null, new WeakFunc<bool>(() => canAdd), null);

            Assert.Equal("PointEndFacesTab", tab.TAG);
            // Language de gives the _DE suffix, under the SmartDetails resources instead of
            // PartConfiguration.
            Assert.Equal(@"pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\PointEndFacesTree_Tab1_2D_DE.png", tab.TabInnerImage);
            Assert.EndsWith(@"Tabs\PointSideFacesTree_Tab1_2D_DE.png", new PointSideFacesTab(null, null, null, null).TabInnerImage);
            Assert.True(tab.AddTabCommand.CanExecute(null));
            Assert.False(tab.RemoveTabCommand.CanExecute(null));
            tab.AddTabCommand.Execute(null);
            Assert.Same(tab, Assert.Single(added));
            canAdd = false;
            Assert.False(tab.AddTabCommand.CanExecute(null));
        }
        finally
        {
            AppDomain.CurrentDomain.SetData(key, oldLanguage);
        }
    }

    [Fact]
    public void AddRemoveConfigurationTabBuilder_BuildsATabWhoseCommandsRunTheGivenActions()
    {
        var added = new List<TreeViewTabProviderWithAddRemove>();
        var removed = new List<TreeViewTabProviderWithAddRemove>();
        var data = new object();

        // The setters chain and Build makes the tab. With no inner picture set, the tab gets the
        // SidingNailing picture from the CNC tabs folder, hides the outer picture and leaves the
        // group box caption null.
        var tab = AddRemoveConfigurationTabBuilder.InitNew()
            .SetTagName("SidingNailingTab")
            .SetDisplayName("Siding Nailing")
            .SetDataContext(data)
            .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(added.Add))
            .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(removed.Add))
            .Build();

        Assert.Equal(("SidingNailingTab", "Siding Nailing", false, null), (tab.TAG, tab.DisplayName, tab.TabOutterImageVisible, tab.GroupBoxDisplayName));
        Assert.Same(data, tab.Data);
        Assert.Equal(Resources + @"Images\Tabs\CNC\SidingNailing_Tab_2D.png", tab.TabInnerImage);
        // A picture set by SetTabInnerImage is used as given, with no resource root added.
        Assert.Equal("Other.png", AddRemoveConfigurationTabBuilder.InitNew().SetTabInnerImage("Other.png").Build().TabInnerImage);

        tab.AddTabCommand.Execute(null);
        tab.RemoveTabCommand.Execute(null);

        Assert.Same(tab, Assert.Single(added));
        Assert.Same(tab, Assert.Single(removed));
    }
}
