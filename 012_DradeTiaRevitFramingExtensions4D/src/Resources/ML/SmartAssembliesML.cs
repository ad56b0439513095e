using System.Reflection;
using System.Runtime.CompilerServices;

using Ac.Mui;

namespace DradeTia.Revit.FramingExtensions4D.Resources.ML;

public static class SmartAssembliesML
{
    /// <summary>
    /// The text from this assembly's resources, else the code itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode)
    {
        return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, mlCode);
    }
}
