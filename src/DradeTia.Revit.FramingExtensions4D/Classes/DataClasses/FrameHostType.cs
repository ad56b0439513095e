namespace DradeTia.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// Member names are image folder names, so they must keep their spelling.
    /// </summary>
    public enum FrameHostType
    {
        Undefined,
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
