namespace DradeTia.Revit.FramingExtensions4D.Resources.ML;

/// <summary>
/// ML codes of the smart assemblies texts.
/// </summary>
public static class SmartAssemblies
{
    public const string warnSettingAssemblyViewNameFailed = nameof(warnSettingAssemblyViewNameFailed);
}
