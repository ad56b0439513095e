using DradeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace DradeTia.Revit.FramingExtensions4D.Resources.ML;

public static class SmartAssembliesML
{
    /// <summary>
    /// The text from this assembly's resources, else the code itself.
    /// </summary>
    public static string GetString(string mlCode)
    {
        return mlCode.GetString();
    }
}
