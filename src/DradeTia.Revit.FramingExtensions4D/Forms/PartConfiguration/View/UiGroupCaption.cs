namespace DradeTia.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// Caption of a settings group; its picture suffixes are shown while the mouse is over it.
    /// </summary>
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }
        public string DisplayImageSecondary { get; set; }
    }
}
