namespace DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    public enum DimensionPositioningRules
    {
        Regular,
        NonStandart
    }
}
