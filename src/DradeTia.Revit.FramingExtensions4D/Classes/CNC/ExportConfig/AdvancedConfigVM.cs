namespace DradeTia.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Advanced CNC export settings handed to the CNC tabs.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
