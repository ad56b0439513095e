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
