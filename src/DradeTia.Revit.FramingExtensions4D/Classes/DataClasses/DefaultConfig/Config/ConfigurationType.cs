using System.ComponentModel;

namespace DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config
{
    public enum ConfigurationType
    {
        [Description("None")]
        NONE,
        Wood,
        WoodLog,
        Siding,
        VerticalSiding,
        Batting
    }
}
