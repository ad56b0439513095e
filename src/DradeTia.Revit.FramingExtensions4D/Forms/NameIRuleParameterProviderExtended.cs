using DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using DradeTia.Wpf.Extensions.ObservableCollections;

namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// A tree tab: its caption, icon, visibility and the rule providers it shows.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; }
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
    }
}
