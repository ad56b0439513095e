using DradeTia.Revit.FramingExtensions4D.Classes.Mark;
using DradeTia.Revit.FramingExtensions4D.Forms.RP;
using DradeTia.Wpf.Extensions.ObservableCollections;

namespace DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// Opening provider whose parameter values may hold further providers.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Created once and get-only, so bindings keep the same collection; callers fill this one
        /// instead of replacing it.
        /// </summary>
        public ObservableCollectionEx<RuleParameterExtended> RuleParameters { get; } = new ObservableCollectionEx<RuleParameterExtended>();
    }
}
