/*
 * Builds the captions, WPF pack-URI tree icons, preview-image keys and visibility flags for the
 * nodes of a framing settings tree, then pushes them onto tab objects. The constructors and static
 * factories build on each other. GetBattenInfo and GetVerticalSidingInfo start from GetSidingInfo,
 * which starts from GetLogInfo, which runs the host-type constructor, which adopts the
 * GetFloorInfo or GetRoofInfo set, so each later assignment overrides an earlier one. SetTo copies
 * node data onto tabs matched by TAG strings, GetPreviewImage maps a tab tag and stud type to a
 * preview key, and SetTabNames renames rule-parameter providers. Most steps swallow exceptions, so
 * one bad entry leaves the other nodes untouched.
 */
using System.Linq;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using DradeTia.Revit.FramingExtensions4D.Classes.Mark;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;
using DradeTia.Revit.FramingExtensions4D.Forms.RP;
using DradeTia.Wpf.Extensions.ObservableCollections;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;

namespace DradeTia.Revit.FramingExtensions4D.Forms;

/// <summary>
/// Holds one TreeNodeInfoVM per tree node, plus the host type and configuration type.
/// GetPreviewImage and SetTabNames read those two values to pick key prefixes and names.
/// </summary>
public class TreeNodesInfoVM
{

    /// <summary>
    /// The configuration this node set was built for. GetPreviewImage switches on it to choose the
    /// preview-key prefix, and GetTabName passes it to StudTypeUtilities.GetEnumName.
    /// </summary>
    private ConfigurationType ct;
    /// <summary>
    /// Defaults to FloorFrame, so an instance from the parameterless constructor already counts as
    /// hosted. With Ct = Wood it gets the "Floor" prefix in GetPreviewImage; only an explicit
    /// Undefined gives Wood an empty prefix.
    /// </summary>
    private FrameHostType _ft = FrameHostType.FloorFrame;

    /// <summary>
    /// Plain field accessor with no change notification. Assigning it does not reload any icon; the
    /// factories set icons separately.
    /// </summary>
    public FrameHostType Ft
    {
        get
        {
            return this._ft;
        }
        set
        {
            this._ft = value;
        }
    }

    /// <summary>
    /// Changing Ct alone affects only the prefix chosen in GetPreviewImage and the names produced
    /// through GetTabName. Icons, captions and visibility stay as the factory that built the
    /// instance left them.
    /// </summary>
    public ConfigurationType Ct
    {
        get
        {
            return this.ct;
        }
        set
        {
            this.ct = value;
        }
    }

    /// <summary>
    /// Each node starts with a caption, an icon from the Tree image folder given as a WPF pack URI,
    /// and two key strings. Captions are resolved through GetString or given as a literal. The
    /// factories below overwrite icons, keys and captions for their host or configuration. Field
    /// initializers run before any constructor body, so the parameterless constructor can already
    /// recaption these nodes.
    /// </summary>
    private TreeNodeInfoVM _commonSettings = new TreeNodeInfoVM("globalCaptionCommonSettings".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "CommonSettings", "WallFrame");
    /// <summary>
    /// The literal caption given here is replaced in the parameterless constructor by a caption
    /// built from global host state.
    /// </summary>
    private TreeNodeInfoVM _wallFraming = new TreeNodeInfoVM("Wall Framing", "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Common_Settings.png", "WallFraming", "OpeningFrame");
    private TreeNodeInfoVM _windowFraming = new TreeNodeInfoVM("globalCaptionWindowFraming".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Window_Framing.png", "WindowFraming", "OpeningFrame");
    private TreeNodeInfoVM _doorFraming = new TreeNodeInfoVM("globalCaptionDoorFraming".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Door_Framing.png", "DoorFraming", "DoorFraming");
    private TreeNodeInfoVM _openingFraming = new TreeNodeInfoVM("globalCaptionOpeningFraming".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Opening_Framing.png", "OpeningFraming", "OpeningFrame");
    private TreeNodeInfoVM _lConnection = new TreeNodeInfoVM("globalCaptionLConnection".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\L_Connections.png", "LConnection", "OpeningFrame");
    private TreeNodeInfoVM _tConnection = new TreeNodeInfoVM("globalCaptionTConnection".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\T_Connections.png", "TConnection", "OpeningFrame");
    private TreeNodeInfoVM _fConnection = new TreeNodeInfoVM("globalCaptionFreeEndConnection".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Free_End_Connection.png", "FConnection", "OpeningFrame");
    private TreeNodeInfoVM _vConnection = new TreeNodeInfoVM("globalCaptionVConnectionTree".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\V_Connections.png", "VConnection", "OpeningFrame");
    private TreeNodeInfoVM _ridge = new TreeNodeInfoVM("globalCaptionRidgeStud".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Ridge.png", "Ridge", "OpeningFrame");
    /// <summary>
    /// _nogging and _nogging2 start with the same Noging.png icon and differ only in caption and
    /// final key. The host-type constructor later gives them separate Noging.png and
    /// ContinuousNoging.png icons under the host folder.
    /// </summary>
    private TreeNodeInfoVM _nogging = new TreeNodeInfoVM("globalCaptionNogging1".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png", "Nogging", "Nogging");
    private TreeNodeInfoVM _nogging2 = new TreeNodeInfoVM("globalCaptionNogging2".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png" , "Nogging", "Bridging");
    private TreeNodeInfoVM _verticalNogging = new TreeNodeInfoVM("globalCaptionVerticalNoggingTree".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\SecondaryNoging.png", "Nogging", "SecondaryNoggingNotAlternating");
    private TreeNodeInfoVM _cutOpenings = new TreeNodeInfoVM("tabHorizontalServiceHoles".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\CutOpenings.png", "Nogging", "HorizontalServiceHoles");
    private TreeNodeInfoVM _horAdditionalElements = new TreeNodeInfoVM("treeHorizontalAdditionalElements".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddHor.png", "Nogging", "AddHorElement");
    private TreeNodeInfoVM _vertHolesElements = new TreeNodeInfoVM("tabVerticalServiceHoles".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddVerHoles");
    /// <summary>
    /// _detailsOnStud starts with the VerticalHoles.png icon and the same final key as
    /// _detailsOnHorElements. The floor and roof sets then give both of them
    /// DetailsOnHorizontal.png.
    /// </summary>
    private TreeNodeInfoVM _detailsOnStud = new TreeNodeInfoVM("tabDetailsOnStud".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalHoles.png", "Nogging", "AddDetailsonHorizontal");
    private TreeNodeInfoVM _detailsOnHorElements = new TreeNodeInfoVM("tabDetailsOnHorizontal".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\DetailsOnHorizontal.png", "Nogging", "AddDetailsonHorizontal");
    private TreeNodeInfoVM _verAdditionalElements = new TreeNodeInfoVM("globalCaptionAdditionalStud".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\AddVer.png", "Nogging", "AddVerElement");
    private TreeNodeInfoVM _brace = new TreeNodeInfoVM("globalCaptionBracing".GetString(), "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bracing.png", "Brace", "Bracing");

    /// <summary>
    /// Each node property setter replaces the node reference rather than copying its fields. After
    /// SetTo(TreeNodesInfoVM), the source and target therefore share the same node objects, and a
    /// change made through one is visible through the other.
    /// </summary>
    public TreeNodeInfoVM CommonSettings
    {
        get
        {
            return this._commonSettings;
        }
        set
        {
            this._commonSettings = value;
        }
    }

    public TreeNodeInfoVM WallFraming
    {
        get
        {
            return this._wallFraming;
        }
        set
        {
            this._wallFraming = value;
        }
    }

    public TreeNodeInfoVM WindowFraming
    {
        get
        {
            return this._windowFraming;
        }
        set
        {
            this._windowFraming = value;
        }
    }

    public TreeNodeInfoVM DoorFraming
    {
        get
        {
            return this._doorFraming;
        }
        set
        {
            this._doorFraming = value;
        }
    }

    public TreeNodeInfoVM OpeningFraming
    {
        get
        {
            return this._openingFraming;
        }
        set
        {
            this._openingFraming = value;
        }
    }

    public TreeNodeInfoVM LConnection
    {
        get
        {
            return this._lConnection;
        }
        set
        {
            this._lConnection = value;
        }
    }

    public TreeNodeInfoVM TConnection
    {
        get
        {
            return this._tConnection;
        }
        set
        {
            this._tConnection = value;
        }
    }

    public TreeNodeInfoVM FConnection
    {
        get
        {
            return this._fConnection;
        }
        set
        {
            this._fConnection = value;
        }
    }

    public TreeNodeInfoVM VConnection
    {
        get
        {
            return this._vConnection;
        }
        set
        {
            this._vConnection = value;
        }
    }

    /// <summary>
    /// Ridge visibility is decided per factory. It is shown in the floor and roof sets, hidden in
    /// the log set, and tied to IsRidgeVisible in the siding and batten sets.
    /// </summary>
    public TreeNodeInfoVM Ridge
    {
        get
        {
            return this._ridge;
        }
        set
        {
            this._ridge = value;
        }
    }

    /// <summary>
    /// Nogging is the source for both the "Nogging" and the "Bridging" tabs in SetTo(collection).
    /// The Steel branch of the host-type constructor changes its TAG, key and icon.
    /// </summary>
    public TreeNodeInfoVM Nogging
    {
        get
        {
            return this._nogging;
        }
        set
        {
            this._nogging = value;
        }
    }

    /// <summary>
    /// Nogging2 feeds both the "Nogging2" and the "Bridging2" tabs. The host-type constructor
    /// always sets its preview key to "Bridging".
    /// </summary>
    public TreeNodeInfoVM Nogging2
    {
        get
        {
            return this._nogging2;
        }
        set
        {
            this._nogging2 = value;
        }
    }

    /// <summary>
    /// VerticalNogging is recaptioned per configuration. It gets the vertical siding caption in the
    /// siding set, the longitudinal flooring caption on a hosted siding set, and the vertical
    /// nogging caption in every batten set.
    /// </summary>
    public TreeNodeInfoVM VerticalNogging
    {
        get
        {
            return this._verticalNogging;
        }
        set
        {
            this._verticalNogging = value;
        }
    }

    /// <summary>
    /// Matched to the "CutOpenings" tab. Its initializer caption uses the horizontal service-holes
    /// key, and the floor, roof and siding-based sets swap in the floor variant of that key.
    /// </summary>
    public TreeNodeInfoVM CutOpenings
    {
        get
        {
            return this._cutOpenings;
        }
        set
        {
            this._cutOpenings = value;
        }
    }

    public TreeNodeInfoVM HorAdditionalElements
    {
        get
        {
            return this._horAdditionalElements;
        }
        set
        {
            this._horAdditionalElements = value;
        }
    }

    /// <summary>
    /// In SetTo(collection) this node is matched to tabs tagged "VerHoleElements", not to its own
    /// property name.
    /// </summary>
    public TreeNodeInfoVM VertHolesElements
    {
        get
        {
            return this._vertHolesElements;
        }
        set
        {
            this._vertHolesElements = value;
        }
    }

    public TreeNodeInfoVM DetailsOnStud
    {
        get
        {
            return this._detailsOnStud;
        }
        set
        {
            this._detailsOnStud = value;
        }
    }

    public TreeNodeInfoVM DetailsOnHorElements
    {
        get
        {
            return this._detailsOnHorElements;
        }
        set
        {
            this._detailsOnHorElements = value;
        }
    }

    public TreeNodeInfoVM VerAdditionalElements
    {
        get
        {
            return this._verAdditionalElements;
        }
        set
        {
            this._verAdditionalElements = value;
        }
    }

    /// <summary>
    /// Brace is hidden in the log and nailer sets and tied to IsBraceVisible in the siding-based
    /// sets. The floor and roof sets leave it at its initial value.
    /// </summary>
    public TreeNodeInfoVM Brace
    {
        get
        {
            return this._brace;
        }
        set
        {
            this._brace = value;
        }
    }

    /// <summary>
    /// Runs the parameterless constructor first. For any defined host it then adopts the node set
    /// from GetRoofInfo (for RoofFrame) or GetFloorInfo (for every other defined host, WallFrame
    /// included). SetTo also overwrites Ft and Ct. For ft = WallFrame the instance therefore ends
    /// with Ft = FloorFrame and Ct = Wood, while the ft argument itself still chooses the icon
    /// folder at the end.
    /// </summary>
    public TreeNodesInfoVM(FrameHostType ft, StructuralMaterialType mt = StructuralMaterialType.Wood)
      : this()
    {
      this.Ft = ft;
      if (ft != FrameHostType.Undefined)
      {
        if (ft == FrameHostType.RoofFrame)
          TreeNodesInfoVM.GetRoofInfo().SetTo(this);
        else
          TreeNodesInfoVM.GetFloorInfo().SetTo(this);
      }
      // Steel switches both nogging icons to Bridging.png and sets their TAG to "Nogging". On a
      // defined host those icon paths are replaced again at the end, so Bridging.png survives only
      // when ft is Undefined. The TAG and preview-key changes stay in every case.
      if (mt == StructuralMaterialType.Steel)
      {
        this._nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
        this._nogging.TAG = "Nogging";
        this._nogging.PreviewResourceImage = "Bridging";
        this._nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Bridging.png";
        this._nogging2.TAG = "Nogging";
      }
      // Applies to every material. It replaces the prefixed key that GetFloorInfo or GetRoofInfo
      // built for Nogging2, so Nogging2 always previews as "Bridging" after this constructor.
      this._nogging2.PreviewResourceImage = "Bridging";
      // Without a host there is no host folder. The initializer icons, or Bridging.png for Steel,
      // are kept.
      if (ft == FrameHostType.Undefined)
        return;
      // Enum ToString yields the member name. For example, ft = RoofFrame gives the icons
      // Tree\RoofFrame\Noging.png and Tree\RoofFrame\ContinuousNoging.png. The folder comes from
      // the argument, not from Ft, which SetTo may already have changed.
      string hostFolder = ft.ToString();
      this._nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\Noging.png";
      this._nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + hostFolder + "\\ContinuousNoging.png";
    }

    /// <summary>
    /// The field initializers have already created every node; this body only recaptions some of
    /// them. The wall-framing caption joins GLOBAL_STATE.GetFrameHostString() and the framing
    /// caption with a space. It is replaced whole when GLOBAL_STATE.IsRoof() holds. Captions
    /// therefore reflect global state at construction time, and instances built earlier keep their
    /// old text.
    /// </summary>
    public TreeNodesInfoVM()
    {
      this._wallFraming.DisplayName = GLOBAL_STATE.GetFrameHostString() + " " + "globalCaptionFraming".GetString();
      if (GLOBAL_STATE.IsRoof())
        this._wallFraming.DisplayName = "globalCaptionStudTopBottomPlateTreeNodeTextRoof".GetString();
      // Connection captions are set again here. FConnection uses the key
      // "globalCaptionFConnection" rather than the free-end key from its initializer, and this
      // value wins.
      this.LConnection.DisplayName = "globalCaptionLConnection".GetString();
      this.TConnection.DisplayName = "globalCaptionTConnection".GetString();
      this.VConnection.DisplayName = "globalCaptionVConnectionTree".GetString();
      this.FConnection.DisplayName = "globalCaptionFConnection".GetString();
    }

    /// <summary>
    /// Builds a Wood, FloorFrame node set. It takes icons from Tree\FloorFrame and uses floor
    /// caption keys for the detail, service-hole and ridge nodes. It hides the door and the L, T
    /// and V connection nodes, and prefixes twelve preview keys with "Floor". The host-type
    /// constructor calls this for every defined non-roof host and adopts these nodes by reference.
    /// </summary>
    public static TreeNodesInfoVM GetFloorInfo()
    {
      // Uses the parameterless constructor rather than the host one, so building the set never
      // calls back into GetFloorInfo.
      TreeNodesInfoVM floorInfo = new TreeNodesInfoVM();
      floorInfo.Ft = FrameHostType.FloorFrame;
      floorInfo.Ct = ConfigurationType.Wood;
      floorInfo.CommonSettings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Common_Settings.png";
      floorInfo.WallFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Wall_Framing.png";
      floorInfo.WindowFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Window_Framing.png";
      floorInfo.DoorFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Door_Framing.png";
      floorInfo.OpeningFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Opening_Framing.png";
      floorInfo.LConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\L_Connections.png";
      floorInfo.TConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\T_Connections.png";
      floorInfo.FConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Free_End_Connection.png";
      floorInfo.VConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\V_Connections.png";
      floorInfo.Ridge.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Ridge.png";
      floorInfo.Nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Noging.png";
      floorInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
      floorInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\ContinuousNoging.png";
      floorInfo.Brace.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\Bracing.png";
      floorInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddHor.png";
      floorInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\AddVer.png";
      floorInfo.CutOpenings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\CutOpenings.png";
      floorInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
      floorInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\DetailsOnHorizontal.png";
      floorInfo.VertHolesElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\FloorFrame\\VerticalHoles.png";
      // CommonSettings gets a complete key instead of a prefix, which is why it is absent from the
      // prefix list below.
      floorInfo.CommonSettings.PreviewResourceImage = "FloorWallFrame";
      floorInfo.VerAdditionalElements.DisplayName = "globalCaptionAdditionalStud".GetString();
      floorInfo.DetailsOnStud.DisplayName = "tabDetailsOnStudFloor".GetString();
      floorInfo.DetailsOnHorElements.DisplayName = "tabDetailsOnHorizontalFloor".GetString();
      floorInfo.CutOpenings.DisplayName = "tabHorizontalServiceHolesFloor".GetString();
      floorInfo.VertHolesElements.DisplayName = "tabVerticalServiceHolesFloor".GetString();
      // Only these six flags are set. All other nodes keep the IsVisible value they were created
      // with.
      floorInfo.WindowFraming.IsVisible = true;
      floorInfo.DoorFraming.IsVisible = false;
      floorInfo.Ridge.IsVisible = true;
      floorInfo.LConnection.IsVisible = false;
      floorInfo.TConnection.IsVisible = false;
      floorInfo.VConnection.IsVisible = false;
      floorInfo.Ridge.DisplayName = "globalCaptionRidgeStudFloor".GetString();
      // Prefixing concatenates onto the current key, so it must run only once per fresh instance.
      // For example, a key "OpeningFrame" becomes "FloorOpeningFrame", and a second pass would
      // give "FloorFloorOpeningFrame".
      string prefix = "Floor";
      floorInfo.WallFraming.PreviewResourceImage = prefix + floorInfo.WallFraming.PreviewResourceImage;
      floorInfo.WindowFraming.PreviewResourceImage = prefix + floorInfo.WindowFraming.PreviewResourceImage;
      floorInfo.DoorFraming.PreviewResourceImage = prefix + floorInfo.DoorFraming.PreviewResourceImage;
      floorInfo.OpeningFraming.PreviewResourceImage = prefix + floorInfo.OpeningFraming.PreviewResourceImage;
      floorInfo.LConnection.PreviewResourceImage = prefix + floorInfo.LConnection.PreviewResourceImage;
      floorInfo.TConnection.PreviewResourceImage = prefix + floorInfo.TConnection.PreviewResourceImage;
      floorInfo.FConnection.PreviewResourceImage = prefix + floorInfo.FConnection.PreviewResourceImage;
      floorInfo.VConnection.PreviewResourceImage = prefix + floorInfo.VConnection.PreviewResourceImage;
      floorInfo.Ridge.PreviewResourceImage = prefix + floorInfo.Ridge.PreviewResourceImage;
      floorInfo.Nogging.PreviewResourceImage = prefix + floorInfo.Nogging.PreviewResourceImage;
      floorInfo.Nogging2.PreviewResourceImage = prefix + floorInfo.Nogging2.PreviewResourceImage;
      floorInfo.VerticalNogging.PreviewResourceImage = prefix + floorInfo.VerticalNogging.PreviewResourceImage;
      return floorInfo;
    }

    /// <summary>
    /// Mirrors GetFloorInfo step for step, using the RoofFrame icon folder, the "RoofWallFrame"
    /// common key and the "Roof" prefix. Captions and visibility are identical, including the floor
    /// caption keys. When a node is added, both methods need the same change.
    /// </summary>
    public static TreeNodesInfoVM GetRoofInfo()
    {
      TreeNodesInfoVM roofInfo = new TreeNodesInfoVM();
      roofInfo.Ft = FrameHostType.RoofFrame;
      roofInfo.Ct = ConfigurationType.Wood;
      roofInfo.CommonSettings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Common_Settings.png";
      roofInfo.WallFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Wall_Framing.png";
      roofInfo.WindowFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Window_Framing.png";
      roofInfo.DoorFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Door_Framing.png";
      roofInfo.OpeningFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Opening_Framing.png";
      roofInfo.LConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\L_Connections.png";
      roofInfo.TConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\T_Connections.png";
      roofInfo.FConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Free_End_Connection.png";
      roofInfo.VConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\V_Connections.png";
      roofInfo.Ridge.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Ridge.png";
      roofInfo.Nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Noging.png";
      roofInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
      roofInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\ContinuousNoging.png";
      roofInfo.Brace.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\Bracing.png";
      roofInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddHor.png";
      roofInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\AddVer.png";
      roofInfo.CutOpenings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\CutOpenings.png";
      roofInfo.DetailsOnHorElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
      roofInfo.DetailsOnStud.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\DetailsOnHorizontal.png";
      roofInfo.VertHolesElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\RoofFrame\\VerticalHoles.png";
      roofInfo.CommonSettings.PreviewResourceImage = "RoofWallFrame";
      roofInfo.VerAdditionalElements.DisplayName = "globalCaptionAdditionalStud".GetString();
      roofInfo.DetailsOnStud.DisplayName = "tabDetailsOnStudFloor".GetString();
      roofInfo.DetailsOnHorElements.DisplayName = "tabDetailsOnHorizontalFloor".GetString();
      roofInfo.CutOpenings.DisplayName = "tabHorizontalServiceHolesFloor".GetString();
      roofInfo.VertHolesElements.DisplayName = "tabVerticalServiceHolesFloor".GetString();
      roofInfo.WindowFraming.IsVisible = true;
      roofInfo.DoorFraming.IsVisible = false;
      roofInfo.Ridge.IsVisible = true;
      roofInfo.LConnection.IsVisible = false;
      roofInfo.TConnection.IsVisible = false;
      roofInfo.VConnection.IsVisible = false;
      roofInfo.Ridge.DisplayName = "globalCaptionRidgeStudFloor".GetString();
      // Same single-pass prefixing as the floor set. For example, "OpeningFrame" becomes
      // "RoofOpeningFrame".
      string prefix = "Roof";
      roofInfo.WallFraming.PreviewResourceImage = prefix + roofInfo.WallFraming.PreviewResourceImage;
      roofInfo.WindowFraming.PreviewResourceImage = prefix + roofInfo.WindowFraming.PreviewResourceImage;
      roofInfo.DoorFraming.PreviewResourceImage = prefix + roofInfo.DoorFraming.PreviewResourceImage;
      roofInfo.OpeningFraming.PreviewResourceImage = prefix + roofInfo.OpeningFraming.PreviewResourceImage;
      roofInfo.LConnection.PreviewResourceImage = prefix + roofInfo.LConnection.PreviewResourceImage;
      roofInfo.TConnection.PreviewResourceImage = prefix + roofInfo.TConnection.PreviewResourceImage;
      roofInfo.FConnection.PreviewResourceImage = prefix + roofInfo.FConnection.PreviewResourceImage;
      roofInfo.VConnection.PreviewResourceImage = prefix + roofInfo.VConnection.PreviewResourceImage;
      roofInfo.Ridge.PreviewResourceImage = prefix + roofInfo.Ridge.PreviewResourceImage;
      roofInfo.Nogging.PreviewResourceImage = prefix + roofInfo.Nogging.PreviewResourceImage;
      roofInfo.Nogging2.PreviewResourceImage = prefix + roofInfo.Nogging2.PreviewResourceImage;
      roofInfo.VerticalNogging.PreviewResourceImage = prefix + roofInfo.VerticalNogging.PreviewResourceImage;
      return roofInfo;
    }

    /// <summary>
    /// Starts from the WallFrame host constructor, so it inherits the floor node set with Ft =
    /// FloorFrame. It then sets Ct to WoodLog and replaces the icons with Tree\Log ones. Preview
    /// keys become fixed "Log..." names instead of prefixed ones. GetSidingInfo, and through it the
    /// vertical siding and batten sets, build on this result.
    /// </summary>
    public static TreeNodesInfoVM GetLogInfo(FrameHostType ft)
    {
      TreeNodesInfoVM logInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
      logInfo.Ct = ConfigurationType.WoodLog;
      logInfo.CommonSettings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Common_Settings.png";
      logInfo.CommonSettings.PreviewResourceImage = "LogWallFrame";
      logInfo.WallFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Wall_Framing.png";
      logInfo.WindowFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Window_Framing.png";
      logInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
      logInfo.DoorFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Door_Framing.png";
      logInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
      logInfo.OpeningFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Opening_Framing.png";
      logInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
      logInfo.LConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\L_Connections.png";
      logInfo.TConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\T_Connections.png";
      logInfo.FConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Free_End_Connection.png";
      logInfo.VConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\V_Connections.png";
      logInfo.Ridge.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Ridge.png";
      logInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
      logInfo.Nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
      logInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
      logInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Noging.png";
      logInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
      logInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
      logInfo.Nogging.DisplayName = "Wood Log";
      logInfo.Brace.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\Bracing.png";
      // Log walls hide the brace, ridge, cut-opening, detail and vertical-hole nodes. They show
      // all four connection nodes and both additional-element nodes, reversing the floor set's
      // hidden L, T and V connections.
      logInfo.Brace.IsVisible = false;
      logInfo.Ridge.IsVisible = false;
      logInfo.LConnection.IsVisible = true;
      logInfo.TConnection.IsVisible = true;
      logInfo.VConnection.IsVisible = true;
      logInfo.FConnection.IsVisible = true;
      logInfo.CutOpenings.IsVisible = false;
      logInfo.HorAdditionalElements.IsVisible = true;
      logInfo.DetailsOnStud.IsVisible = false;
      logInfo.VerAdditionalElements.IsVisible = true;
      logInfo.VertHolesElements.IsVisible = false;
      logInfo.DetailsOnHorElements.IsVisible = false;
      logInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
      logInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
      logInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
      logInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
      logInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";
      logInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
      return logInfo;
    }

    /// <summary>
    /// Also starts from the WallFrame host constructor, takes Ct from cf, and switches icons to
    /// Tree\Nail. Most preview keys stay as the constructor left them: "Floor"-prefixed by
    /// GetFloorInfo, with Nogging2 at "Bridging" and CommonSettings replaced here. GetPreviewImage
    /// still derives its own prefix from Ct.
    /// </summary>
    public static TreeNodesInfoVM GetNailerInfo(FrameHostType ft, ConfigurationType cf)
    {
      TreeNodesInfoVM nailerInfo = new TreeNodesInfoVM(FrameHostType.WallFrame);
      nailerInfo.Ct = cf;
      nailerInfo.CommonSettings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Common_Settings.png";
      nailerInfo.CommonSettings.PreviewResourceImage = "NailerWallFrame";
      nailerInfo.WallFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Wall_Framing.png";
      nailerInfo.WindowFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Window_Framing.png";
      nailerInfo.DoorFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Door_Framing.png";
      nailerInfo.OpeningFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Opening_Framing.png";
      nailerInfo.LConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\L_Connections.png";
      nailerInfo.TConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\T_Connections.png";
      nailerInfo.FConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Free_End_Connection.png";
      nailerInfo.VConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\V_Connections.png";
      nailerInfo.Ridge.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Ridge.png";
      nailerInfo.Nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
      nailerInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Noging.png";
      nailerInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\SecondaryNoging.png";
      nailerInfo.Brace.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Nail\\Bracing.png";
      nailerInfo.Brace.IsVisible = false;
      // Horizontal nogging follows IsHorizontalNoggingVisible, which depends only on the
      // concrete-tool check, while Nogging2 is always shown. The L and V connections and Ridge
      // keep the visibility of the floor set.
      nailerInfo.Nogging.IsVisible = TreeNodesInfoVM.IsHorizontalNoggingVisible(nailerInfo.Ct);
      nailerInfo.Nogging2.IsVisible = true;
      nailerInfo.TConnection.IsVisible = false;
      nailerInfo.DetailsOnStud.IsVisible = false;
      nailerInfo.CutOpenings.IsVisible = false;
      nailerInfo.HorAdditionalElements.IsVisible = true;
      nailerInfo.VerAdditionalElements.IsVisible = true;
      nailerInfo.VertHolesElements.IsVisible = false;
      nailerInfo.DetailsOnHorElements.IsVisible = false;
      nailerInfo.FConnection.IsVisible = true;
      return nailerInfo;
    }

    /// <summary>
    /// Starts from GetSidingInfo(ft), so it carries the whole log and siding chain. Setting Ct to
    /// VerticalSiding gives the "VerticalSiding" prefix in GetPreviewImage. The CommonSettings icon
    /// is set last, so the vertical siding image replaces any host-dependent icon from
    /// GetSidingInfo.
    /// </summary>
    public static TreeNodesInfoVM GetVerticalSidingInfo(FrameHostType ft)
    {
      TreeNodesInfoVM sidingInfo = TreeNodesInfoVM.GetSidingInfo(ft);
      sidingInfo.Ct = ConfigurationType.VerticalSiding;
      sidingInfo.CommonSettings.PreviewResourceImage = "VerticalSidingWallFrame";
      sidingInfo.OpeningFraming.PreviewResourceImage = "VerticalSidingOpeningFrame";
      sidingInfo.FConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
      sidingInfo.LConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
      sidingInfo.TConnection.PreviewResourceImage = "VerticalSidingOpeningFrame";
      sidingInfo.DoorFraming.PreviewResourceImage = "VerticalSidingWallFraming_Bottom_Plate_Cut";
      sidingInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
      sidingInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
      sidingInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
      sidingInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
      sidingInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
      sidingInfo.CommonSettings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
      return sidingInfo;
    }

    /// <summary>
    /// Builds on GetLogInfo and sets Ct to Siding, which GetPreviewImage treats like WoodLog (the
    /// "Log" prefix). A defined ft switches to a flooring layout with _Flooring icons, flooring
    /// captions and its own visibility pattern. Undefined keeps a siding layout with vertical
    /// siding icons and visible L, F and T connections. A shared tail then sets the nodes both
    /// layouts agree on.
    /// </summary>
    public static TreeNodesInfoVM GetSidingInfo(FrameHostType ft)
    {
      TreeNodesInfoVM logInfo = TreeNodesInfoVM.GetLogInfo(ft);
      logInfo.Ct = ConfigurationType.Siding;
      logInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
      logInfo.Nogging.DisplayName = "enumFrameLayerTypeSiding".GetString("Horizontal Siding");
      logInfo.VerticalNogging.DisplayName = "globalCaptionVerticalSiding".GetString();
      if (ft != FrameHostType.Undefined)
      {
        // Every defined host other than RoofFrame, WallFrame included, uses the Floor folders. For
        // example, ft = WallFrame gives ...\Tree\Floor_Flooring\Wall_Framing.png.
        string host = "Floor";
        if (ft == FrameHostType.RoofFrame)
          host = "Roof";
        logInfo.CommonSettings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Common_Settings.png";
        logInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
        logInfo.WallFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Wall_Framing.png";
        logInfo.WindowFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Window_Framing.png";
        logInfo.WindowFraming.PreviewResourceImage = "LogOpeningFrame";
        logInfo.DoorFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Door_Framing.png";
        logInfo.DoorFraming.PreviewResourceImage = "LogOpeningFrame";
        logInfo.OpeningFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Opening_Framing.png";
        logInfo.OpeningFraming.PreviewResourceImage = "LogOpeningFrame";
        logInfo.LConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\L_Connections.png";
        logInfo.TConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\T_Connections.png";
        logInfo.FConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Free_End_Connection.png";
        logInfo.VConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\V_Connections.png";
        logInfo.Ridge.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Ridge.png";
        logInfo.Nogging.PreviewResourceImage = "LogOpeningFrame";
        // Both nogging nodes reuse the flooring Common_Settings.png icon. They are told apart by
        // caption: Nogging gets the transverse flooring caption below and Nogging2 the literal
        // "Flooring".
        logInfo.Nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Common_Settings.png";
        logInfo.Nogging2.PreviewResourceImage = "LogOpeningFrame";
        logInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Common_Settings.png";
        logInfo.VerticalNogging.PreviewResourceImage = "LogOpeningFrame";
        logInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\FLFlooring.png";
        logInfo.Nogging2.DisplayName = "Flooring";
        logInfo.Brace.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Flooring\\Bracing.png";
        logInfo.CommonSettings.PreviewResourceImage = "FlooringWallFrame";
        logInfo.WallFraming.IsVisible = true;
        logInfo.WindowFraming.IsVisible = true;
        logInfo.DoorFraming.IsVisible = false;
        logInfo.LConnection.IsVisible = false;
        logInfo.FConnection.IsVisible = true;
        // Ridge visibility depends only on the concrete-tool check through IsRidgeVisible,
        // whatever configuration is passed.
        logInfo.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(logInfo.Ct);
        logInfo.VConnection.IsVisible = false;
        logInfo.TConnection.IsVisible = false;
        logInfo.Nogging2.IsVisible = true;
        logInfo.Brace.IsVisible = false;
        logInfo.VerticalNogging.IsVisible = true;
        logInfo.Nogging.IsVisible = TreeNodesInfoVM.IsHorizontalNoggingVisible(logInfo.Ct);
        logInfo.VerticalNogging.DisplayName = "glocalCaptionLongitudinalFlooring".GetString();
        logInfo.Nogging.DisplayName = "glocalCaptionTransverseFlooring".GetString();
        // The additional-element and cut-opening icons come from the plain host frame folder, for
        // example Tree\RoofFrame\AddVer.png for a roof, not from the _Flooring folder.
        logInfo.VerAdditionalElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "Frame\\AddVer.png";
        logInfo.HorAdditionalElements.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "Frame\\AddHor.png";
        logInfo.CutOpenings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "Frame\\CutOpenings.png";
      }
      else
      {
        // Without a host, the vertical nogging node previews as a vertical siding opening.
        // Nogging2 gets the shared Tree\Noging.png icon and the "NoggingNotAlternating" key.
        logInfo.VerticalNogging.PreviewResourceImage = "VerticalSidingOpeningFrame";
        logInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\Noging.png";
        logInfo.Nogging2.PreviewResourceImage = "NoggingNotAlternating";
        logInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
        logInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\VerticalSiding\\VerticalNoging.png";
        logInfo.DoorFraming.PreviewResourceImage = "LogWallFraming_Bottom_Plate_Cut";
        logInfo.LConnection.PreviewResourceImage = "LogOpeningFrame";
        logInfo.TConnection.PreviewResourceImage = "LogOpeningFrame";
        logInfo.FConnection.PreviewResourceImage = "LogOpeningFrame";
        logInfo.VConnection.PreviewResourceImage = "LogOpeningFrame";
        logInfo.LConnection.IsVisible = true;
        logInfo.FConnection.IsVisible = true;
        logInfo.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(logInfo.Ct);
        logInfo.TConnection.IsVisible = true;
      }
      // Runs for both layouts and overrides any earlier flag on these nodes. Cut openings and
      // additional elements are shown, ridge and brace follow the concrete check, and the detail
      // and vertical-hole nodes are hidden.
      logInfo.CutOpenings.IsVisible = true;
      logInfo.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(logInfo.Ct);
      logInfo.HorAdditionalElements.IsVisible = true;
      logInfo.VerAdditionalElements.IsVisible = true;
      logInfo.Brace.IsVisible = TreeNodesInfoVM.IsBraceVisible(logInfo.Ct);
      logInfo.DetailsOnStud.IsVisible = false;
      logInfo.VertHolesElements.IsVisible = false;
      logInfo.DetailsOnHorElements.IsVisible = false;
      return logInfo;
    }

    /// <summary>
    /// The result comes only from IsConcreteVisible, so ridge, brace and horizontal-nogging
    /// visibility always move together.
    /// </summary>
    private static bool IsRidgeVisible(ConfigurationType ct)
    {
      return TreeNodesInfoVM.IsConcreteVisible();
    }

    /// <summary>
    /// Same rule as IsRidgeVisible: shown unless the concrete tool is active without OPEN_ALL_TREE.
    /// </summary>
    private static bool IsBraceVisible(ConfigurationType ct)
    {
      return TreeNodesInfoVM.IsConcreteVisible();
    }

    /// <summary>
    /// Same rule again, used by the nailer and siding sets for the Nogging node.
    /// </summary>
    private static bool IsHorizontalNoggingVisible(ConfigurationType ct)
    {
      return TreeNodesInfoVM.IsConcreteVisible();
    }

    /// <summary>
    /// Outside the concrete tool, every gated node is shown. Inside it, gated nodes appear only
    /// when GLOBAL_SETTINGS.OPEN_ALL_TREE is set. Both flags are read when a node set is built, so
    /// a later change needs a rebuilt set.
    /// </summary>
    public static bool IsConcreteVisible()
    {
      if (GLOBAL_STATE.IsConcreteTool())
        return GLOBAL_SETTINGS.OPEN_ALL_TREE;
      return true;
    }

    /// <summary>
    /// Builds on GetSidingInfo(ft) and sets Ct to Batting for the "Batten" prefix, pointing most
    /// preview keys at "BattenOpeningFrame". A defined host uses _Batten icons, shows vertical
    /// nogging, and hides Nogging2 and the L and T connections. Undefined turns the nogging nodes
    /// into horizontal nailers. Both paths end with the vertical nogging caption.
    /// </summary>
    public static TreeNodesInfoVM GetBattenInfo(FrameHostType ft)
    {
      TreeNodesInfoVM sidingInfo = TreeNodesInfoVM.GetSidingInfo(ft);
      sidingInfo.Ct = ConfigurationType.Batting;
      sidingInfo.CommonSettings.PreviewResourceImage = "SidingWallFrame";
      sidingInfo.Nogging.DisplayName = "Horizontal Siding";
      sidingInfo.WindowFraming.PreviewResourceImage = "BattenOpeningFrame";
      sidingInfo.DoorFraming.PreviewResourceImage = "BattenOpeningFrame";
      sidingInfo.OpeningFraming.PreviewResourceImage = "BattenOpeningFrame";
      sidingInfo.Nogging.PreviewResourceImage = "BattenOpeningFrame";
      sidingInfo.Nogging2.PreviewResourceImage = "BattenOpeningFrame";
      sidingInfo.VerticalNogging.PreviewResourceImage = "BattenOpeningFrame";
      sidingInfo.LConnection.PreviewResourceImage = "BattenOpeningFrame";
      sidingInfo.TConnection.PreviewResourceImage = "BattenOpeningFrame";
      sidingInfo.FConnection.PreviewResourceImage = "BattenOpeningFrame";
      sidingInfo.VConnection.PreviewResourceImage = "BattenOpeningFrame";
      // The host folder rule is the same as in GetSidingInfo: RoofFrame maps to Roof, and every
      // other defined host maps to Floor.
      if (ft != FrameHostType.Undefined)
      {
        string host = "Floor";
        if (ft == FrameHostType.RoofFrame)
          host = "Roof";
        sidingInfo.CommonSettings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Common_Settings.png";
        sidingInfo.WallFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Wall_Framing.png";
        sidingInfo.WindowFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Window_Framing.png";
        sidingInfo.DoorFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Door_Framing.png";
        sidingInfo.OpeningFraming.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Opening_Framing.png";
        sidingInfo.LConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\L_Connections.png";
        sidingInfo.TConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\T_Connections.png";
        sidingInfo.FConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Free_End_Connection.png";
        sidingInfo.VConnection.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\V_Connections.png";
        sidingInfo.Ridge.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Ridge.png";
        sidingInfo.Nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Noging.png";
        sidingInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Noging.png";
        // VerticalNogging takes its icon from the plain host frame folder, not from the _Batten
        // one.
        sidingInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "Frame\\ContinuousNoging.png";
        sidingInfo.Brace.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\" + host + "_Batten\\Bracing.png";
        sidingInfo.CommonSettings.PreviewResourceImage = "BattenWallFrame";
        sidingInfo.Nogging.DisplayName = "Batten";
        // "BattenFreeEnd" replaces the "BattenOpeningFrame" keys set above for the L, T and F
        // connections. The V connection keeps "BattenOpeningFrame".
        sidingInfo.LConnection.PreviewResourceImage = "BattenFreeEnd";
        sidingInfo.TConnection.PreviewResourceImage = "BattenFreeEnd";
        sidingInfo.FConnection.PreviewResourceImage = "BattenFreeEnd";
        sidingInfo.WallFraming.IsVisible = true;
        sidingInfo.LConnection.IsVisible = false;
        sidingInfo.FConnection.IsVisible = true;
        sidingInfo.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(sidingInfo.Ct);
        sidingInfo.TConnection.IsVisible = false;
        sidingInfo.Nogging2.IsVisible = false;
        sidingInfo.VerticalNogging.IsVisible = true;
      }
      else
      {
        // Without a host, the nogging nodes get horizontal-nailer captions and icons, and
        // CommonSettings uses the HorizontalNailer image with the "HorizontalNailerWallFrame" key.
        sidingInfo.VerticalNogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Log\\SecondaryNoging.png";
        sidingInfo.Nogging.DisplayName = "globalCaptionHorizontalNailer".GetString();
        sidingInfo.Nogging2.DisplayName = "globalCaptionHorizontalNailer2".GetString();
        sidingInfo.Nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
        sidingInfo.Nogging.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
        sidingInfo.CommonSettings.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\HorizontalNailer\\Noging.png";
        sidingInfo.Nogging2.ResourceImage = "pack://application:,,,/DradeTia.Revit.FramingExtensions4D;component\\Forms\\Resources\\Images\\Tree\\Noging.png";
        sidingInfo.CommonSettings.PreviewResourceImage = "HorizontalNailerWallFrame";
        sidingInfo.LConnection.IsVisible = true;
        sidingInfo.FConnection.IsVisible = true;
        sidingInfo.Ridge.IsVisible = TreeNodesInfoVM.IsRidgeVisible(sidingInfo.Ct);
      }
      sidingInfo.VerticalNogging.DisplayName = "globalCaptionVerticalNoggingTree".GetString();
      return sidingInfo;
    }

    /// <summary>
    /// Copies Ct, Ft and every node reference from this instance onto TreeInfo; a null target is
    /// ignored. References are assigned, not cloned, so afterwards both instances hold the same
    /// node objects. The host-type constructor relies on this to adopt a freshly built factory set.
    /// A node added to the class must also be added here, or the target keeps its initializer
    /// version.
    /// </summary>
    public void SetTo(TreeNodesInfoVM TreeInfo)
    {
      if (TreeInfo == null)
        return;
      TreeInfo.Ct = this.Ct;
      TreeInfo.Ft = this.Ft;
      TreeInfo.CommonSettings = this.CommonSettings;
      TreeInfo.WallFraming = this.WallFraming;
      TreeInfo.WindowFraming = this.WindowFraming;
      TreeInfo.DoorFraming = this.DoorFraming;
      TreeInfo.OpeningFraming = this.OpeningFraming;
      TreeInfo.LConnection = this.LConnection;
      TreeInfo.TConnection = this.TConnection;
      TreeInfo.FConnection = this.FConnection;
      TreeInfo.VConnection = this.VConnection;
      TreeInfo.Ridge = this.Ridge;
      TreeInfo.Nogging = this.Nogging;
      TreeInfo.Nogging2 = this.Nogging2;
      TreeInfo.VerticalNogging = this.VerticalNogging;
      TreeInfo.Brace = this.Brace;
      TreeInfo.CutOpenings = this.CutOpenings;
      TreeInfo.HorAdditionalElements = this.HorAdditionalElements;
      TreeInfo.VerAdditionalElements = this.VerAdditionalElements;
      TreeInfo.VertHolesElements = this.VertHolesElements;
      TreeInfo.DetailsOnHorElements = this.DetailsOnHorElements;
      TreeInfo.DetailsOnStud = this.DetailsOnStud;
    }

    /// <summary>
    /// Pushes each node's caption, icon and visibility onto the first tab in TreeTabs whose TAG
    /// matches. Each lookup has its own try block, so a null entry, whose TAG read throws, or a
    /// failure on one tag does not stop later tags. A null TreeTabs makes every FirstOrDefault
    /// throw, so nothing changes. A tag with no matching tab is skipped by the null check in the
    /// helper.
    /// </summary>
    internal void SetTo(ObservableCollectionEx<NameIRuleParameterProviderExtended> TreeTabs)
    {
      try
      {
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CommonSettings"), this.CommonSettings);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WallFraming"), this.WallFraming);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "WindowFraming"), this.WindowFraming);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DoorFraming"), this.DoorFraming);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "OpeningFraming"), this.OpeningFraming);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "LConnection"), this.LConnection);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "TConnection"), this.TConnection);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "FConnection"), this.FConnection);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VConnection"), this.VConnection);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Ridge"), this.Ridge);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging"), this.Nogging);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Nogging2"), this.Nogging2);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerticalNogging"), this.VerticalNogging);
        }
        catch
        {
        }
        // "Bridging" and "Bridging2" tabs are fed from the same Nogging and Nogging2 nodes as the
        // nogging tabs, so either naming gets identical captions and icons.
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging"), this.Nogging);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Bridging2"), this.Nogging2);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "CutOpenings"), this.CutOpenings);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "Brace"), this.Brace);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "HorAdditionalElements"), this.HorAdditionalElements);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerAdditionalElements"), this.VerAdditionalElements);
        }
        catch
        {
        }
        // The tab tag is "VerHoleElements" while the node is VertHolesElements. The string must
        // match what the tabs use, not the property name.
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "VerHoleElements"), this.VertHolesElements);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnHorElements"), this.DetailsOnHorElements);
        }
        catch
        {
        }
        try
        {
          this.SetTo(TreeTabs.FirstOrDefault(x => x.TAG == "DetailsOnStud"), this.DetailsOnStud);
        }
        catch
        {
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Always copies the caption and icon, but copies visibility only when
    /// GLOBAL_SETTINGS.OPEN_ALL_TREE is false, so with that flag set every tab keeps its current
    /// IsVisible. A null realNode is a no-op. A null nodeInfo throws on the first read and is
    /// swallowed before anything is assigned.
    /// </summary>
    private void SetTo(NameIRuleParameterProviderExtended realNode, TreeNodeInfoVM nodeInfo)
    {
      try
      {
        if (realNode == null)
          return;
        realNode.Name = nodeInfo.DisplayName;
        realNode.ImageResourceName = nodeInfo.ResourceImage;
        if (GLOBAL_SETTINGS.OPEN_ALL_TREE)
          return;
        realNode.IsVisible = nodeInfo.IsVisible;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Returns a preview resource key made of a configuration prefix plus a suffix chosen by tag
    /// and stud type. For example, Ct = Batting, tag "DoorFraming" and StudType.KingStud give
    /// "BattenDoorFraming_King_Studs". Ct = Wood with Ft = Undefined has no prefix, so the same
    /// call yields "DoorFraming_King_Studs". Opening stud types without a case fall back to that
    /// node's own PreviewResourceImage.
    /// </summary>
    public string GetPreviewImage(string tag, StudType studType)
    {
      // Configuration types not listed, and Wood with an Undefined host, keep the empty prefix.
      // Siding shares the "Log" prefix with WoodLog.
      string prefix = "";
      switch (this.Ct)
      {
        case ConfigurationType.VerticalSiding:
          prefix = "VerticalSiding";
          break;
        case ConfigurationType.WoodLog:
        case ConfigurationType.Siding:
          prefix = "Log";
          break;
        case ConfigurationType.Batting:
          prefix = "Batten";
          break;
        case ConfigurationType.Wood:
          if (this.Ft != FrameHostType.Undefined)
          {
            prefix = "Floor";
            break;
          }
          break;
      }
      try
      {
        switch (tag)
        {
          // Opening and window tabs share one set of window keys.
          case "OpeningFraming":
          case "WindowFraming":
            switch (studType)
            {
              case StudType.HeaderStud:
              case StudType.TopSupportHeaderStud:
                return prefix + "WindowFraming_Header";
              case StudType.SillStud:
                return prefix + "WindowFraming_Sill";
              case StudType.KingStud:
                return prefix + "WindowFraming_King_Studs";
              case StudType.TrimmerStud:
                return prefix + "WindowFraming_Trimmer_Studs";
              case StudType.TopTrimmerStud:
                return prefix + "WindowFraming_Top_Trimmer_Studs";
              case StudType.BottomCripleStud:
                return prefix + "WindowFraming_Bottom_Cripple_Studs";
              case StudType.TopCrippleStud:
                return prefix + "WindowFraming_Top_Cripple_Studs";
              case StudType.BottomTrimmerStud:
                return prefix + "WindowFraming_Bottom_Trimmer_Studs";
              default:
                return this.WindowFraming.PreviewResourceImage;
            }
          case "DoorFraming":
            switch (studType)
            {
              case StudType.HeaderStud:
              case StudType.TopSupportHeaderStud:
                return prefix + "DoorFraming_Header";
              // Door sills reuse the window sill key; with prefix "Log" this gives
              // "LogWindowFraming_Sill".
              case StudType.SillStud:
                return prefix + "WindowFraming_Sill";
              case StudType.KingStud:
                return prefix + "DoorFraming_King_Studs";
              case StudType.TrimmerStud:
                return prefix + "DoorFraming_Trimmer_Studs";
              case StudType.TopTrimmerStud:
                return prefix + "DoorFraming_Top_Trimmer_Studs";
              case StudType.TopCrippleStud:
                return prefix + "DoorFraming_Top_Cripple_Studs";
              default:
                return this.DoorFraming.PreviewResourceImage;
            }
          // Every other tag is resolved by stud type alone, except bottom-plate and nogging studs,
          // where the tag also feeds the key.
          default:
            switch (studType)
            {
              case StudType.TopStud:
                return prefix + "WallFraming_Top_Plate";
              case StudType.BottomStud:
                // For bottom plates the tag selects the variant. "Bottom_Plate__Not_Cut" has a
                // double underscore, and a tag must match it exactly.
                switch (tag)
                {
                  case "Bottom_Plate_Cut":
                    return prefix + "WallFraming_Bottom_Plate_Cut";
                  case "Bottom_Plate__Not_Cut":
                    return prefix + "WallFraming_Bottom_Plate__Not_Cut";
                  default:
                    return prefix + "WallFraming_Bottom_Plate";
                }
              // Nogging studs use the tag itself as the suffix; prefix "Floor" and tag "Nogging"
              // give "FloorNogging".
              case StudType.NoggingStud:
                return prefix + tag;
              case StudType.VerticalStud:
                return prefix + "WallFraming_Vertical_Stud";
              // Any other stud type, including one without a case here, gets prefix plus
              // "OpeningFrame".
              default:
                return prefix + "OpeningFrame";
            }
        }
      }
      catch
      {
      }
      // Returned only when the switch above throws.
      return this.OpeningFraming.PreviewResourceImage;
    }

    /// <summary>
    /// Renames the rule-parameter providers under each tab using GetTabName, skipping the detail,
    /// vertical-hole, additional-details and horizontal-additional tabs. Nogging providers get an
    /// index suffix. Double-tab providers are walked one level deeper through their rule parameter
    /// values. A null collection returns at once, and each tab and each nested walk is wrapped so
    /// one failure leaves the rest renamed.
    /// </summary>
    public void SetTabNames(ObservableCollectionEx<NameIRuleParameterProviderExtended> treeTabs, StructuralMaterialType mt)
    {
      try
      {
        if (treeTabs == null)
          return;
        foreach (NameIRuleParameterProviderExtended treeTab in treeTabs)
        {
          try
          {
            // Tabs without providers are skipped, and providers under the five listed tags keep
            // whatever names they already have.
            if (treeTab?.RuleParamProvider != null && !(treeTab.TAG == "DetailsOnHorElements") && !(treeTab.TAG == "VerHoleElements") && !(treeTab.TAG == "DetailsOnStud") && !(treeTab.TAG == "AdditionalDetails") && !(treeTab.TAG == "HorAdditionalElements"))
            {
              foreach (IRuleParameterExtendedProvider ruleParameterExtendedProvider in treeTab.RuleParamProvider)
              {
                // Providers tagged CustomDisplayName are skipped entirely, so their nested
                // providers are not renamed either.
                if (ruleParameterExtendedProvider.TAG == "CustomDisplayName")
                  continue;
                // CustomHeaderSill, JoinedOpeningBottomTrimmer and JoinedTrimmerCustomType keep
                // their own DisplayName. They still reach the nested walk below when they are
                // double-tab providers.
                if (ruleParameterExtendedProvider.TAG != "CustomHeaderSill" && ruleParameterExtendedProvider.TAG != "JoinedOpeningBottomTrimmer" && ruleParameterExtendedProvider.TAG != "JoinedTrimmerCustomType")
                {
                  // GroupName is the fallback when no stud-type name is found.
                  string tabName = this.GetTabName(this.Ct, ruleParameterExtendedProvider.TAG, ruleParameterExtendedProvider.GroupName, ruleParameterExtendedProvider.StudsType, mt);
                  // NoggingInfoVM appends the text from GetRomanNumberFromIndexSkipFirst(Index),
                  // and NoggingBlockVm appends GetIndexString(). This keeps several nogging rows
                  // under one stud-type name distinct.
                  if (ruleParameterExtendedProvider is NoggingInfoVM noggingInfoVm)
                    ruleParameterExtendedProvider.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(noggingInfoVm.Index);
                  else if (ruleParameterExtendedProvider is NoggingBlockVm noggingBlockVm)
                    ruleParameterExtendedProvider.DisplayName = tabName + noggingBlockVm.GetIndexString();
                  else
                    ruleParameterExtendedProvider.DisplayName = tabName;
                }
                // Only rule parameters whose ValueObject is an ObservableCollectionEx of providers
                // are walked; any other value is ignored.
                if (ruleParameterExtendedProvider is DoubleTabOpeningRuleParameterProviderBase doubleTabProvider)
                {
                  try
                  {
                    foreach (RuleParameterExtended ruleParameter in doubleTabProvider.RuleParameters)
                    {
                      if (ruleParameter.ValueObject is ObservableCollectionEx<IRuleParameterExtendedProvider> extendedProviders)
                      {
                        foreach (IRuleParameterExtendedProvider parameterExtendedProvider in extendedProviders)
                        {
                          // The inner filter differs from the outer one: it skips nulls,
                          // CustomHeaderSill and CustomDisplayName, so the two joined-trimmer tags
                          // are renamed at this level.
                          if (parameterExtendedProvider != null && parameterExtendedProvider.TAG != "CustomHeaderSill" && parameterExtendedProvider.TAG != "CustomDisplayName")
                          {
                            string tabName = this.GetTabName(this.Ct, parameterExtendedProvider.TAG, parameterExtendedProvider.GroupName, parameterExtendedProvider.StudsType, mt);
                            if (parameterExtendedProvider is NoggingInfoVM innerNoggingInfoVm)
                              parameterExtendedProvider.DisplayName = tabName + NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(innerNoggingInfoVm.Index);
                            else if (parameterExtendedProvider is NoggingBlockVm innerNoggingBlockVm)
                              parameterExtendedProvider.DisplayName = tabName + innerNoggingBlockVm.GetIndexString();
                            else
                              parameterExtendedProvider.DisplayName = tabName;
                          }
                        }
                      }
                    }
                  }
                  catch
                  {
                  }
                }
              }
            }
          }
          catch
          {
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Asks StudTypeUtilities.GetEnumName for a name built from stud type, configuration, material
    /// and tab tag. It returns defaultValue when the stud type is INVALID, when the name is null,
    /// empty or whitespace, or when the lookup throws. For example, an INVALID stud type with
    /// GroupName "Header" returns "Header" without calling the lookup.
    /// </summary>
    private string GetTabName(ConfigurationType ct, string tabTag, string defaultValue, StudType st, StructuralMaterialType mt)
    {
      try
      {
        if (st != StudType.INVALID)
        {
          string enumName = StudTypeUtilities.GetEnumName(st, ct, mt, tabTag);
          if (!string.IsNullOrWhiteSpace(enumName))
            return enumName;
        }
      }
      catch
      {
      }
      return defaultValue;
    }
}
