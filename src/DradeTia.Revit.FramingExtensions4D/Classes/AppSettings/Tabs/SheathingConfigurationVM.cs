namespace DradeTia.Revit.FramingExtensions4D.Classes.AppSettings.Tabs
{
    /// <summary>
    /// Sheathing settings handed to the part configuration tabs.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }
}
