namespace DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model
{
    public enum DimensionElementsInViewPosition
    {
        FrontElementsInView,
        BackElementsInView,
        SideElementsInView
    }
}
