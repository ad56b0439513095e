using DradeTia.Revit.FramingExtensions4D.Classes.Mark;

namespace DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// A group of rule parameters shown as one tab of a tree node.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }
}
