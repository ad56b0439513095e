using DradeTia.Common.Model;

namespace DradeTia.Revit.FramingExtensions4D;

public static class GLOBAL_SETTINGS
{
    /// <summary>
    /// When true, every tree node stays open whatever the templates hide.
    /// </summary>
    public static bool OPEN_ALL_TREE = false;

    public static UserProficiencyLevel UserProficiencySmartDimensions { get; set; } = UserProficiencyLevel.Standart;
}
