namespace DradeTia.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// Settings of one tagging run.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
