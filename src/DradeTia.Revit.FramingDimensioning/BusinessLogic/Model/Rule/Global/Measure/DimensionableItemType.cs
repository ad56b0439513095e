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
