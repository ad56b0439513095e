using DradeTia.Revit.FramingExtensions4D.Classes.Mark;

namespace DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    public class NoggingBlockVm : IRuleParameterExtendedProvider
    {
        public int Index { get; set; }
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// Same suffix rule as NoggingInfoVM: none for the first block, " II" for the second.
        /// </summary>
        public string GetIndexString()
        {
            return NoggingInfoVM.GetRomanNumberFromIndexSkipFirst(Index);
        }
    }
}
