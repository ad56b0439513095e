using Autodesk.Revit.DB.Structure;

using Ac.Mui;

using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Mark;

/// <summary>
/// INVALID means no stud type.
/// </summary>
public enum StudType
{
    INVALID,
    HeaderStud,
    TopSupportHeaderStud,
    SillStud,
    KingStud,
    TrimmerStud,
    TopTrimmerStud,
    BottomCripleStud,
    TopCrippleStud,
    BottomTrimmerStud,
    TopStud,
    BottomStud,
    NoggingStud,
    VerticalStud
}

public static class StudTypeUtilities
{
    /// <summary>
    /// The text stored under "enumStudType" + the stud type in this assembly's resources, else "".
    /// </summary>
    public static string GetEnumName(StudType st, ConfigurationType ct, StructuralMaterialType mt, string tabTag)
    {
        return Localization.GetString(typeof(StudTypeUtilities).Assembly, "enumStudType" + st, "");
    }
}
