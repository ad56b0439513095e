namespace DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    public enum DimensionPositioningRules
    {
        Regular,
        NonStandart
    }
}

namespace DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    /// <summary>
    /// None keeps every point-based element, whether hosted or face-based.
    /// </summary>
    public enum PointFaceOrHostBasedFilter
    {
        None,
        OnlyHostBased,
        OnlyFaceBased
    }

    public class FilterElementsConfiguration
    {
        public PointFaceOrHostBasedFilter FaceOrHostBasedFilter { get; set; }
    }
}

namespace DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure
{
    public enum DimensionableItemType
    {
        Hole,
        OpeningOnly,
        House,
        RafterSeat,
        WallSection,
        ProfileChange,
        Notch,
        TendoneLink,
        StandardCut,
        NonStandardCut
    }
}

namespace DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model
{
    public enum DimensionElementsInViewPosition
    {
        FrontElementsInView,
        BackElementsInView,
        SideElementsInView
    }
}

namespace DradeTia.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    /// <summary>
    /// An element of the host model or of a linked model.
    /// </summary>
    public class ElementOrLinkedElement
    {
    }
}
