/*
 * Holds the dimensioning settings for the smart assemblies tree window. Six scalar settings raise
 * PropertyChanged through OnPropertyChanged, and four child view models are created once and
 * exposed read-only. MainElementPrioritiesVM fills one entry per DimensionElementsInViewPosition
 * value when it is built, and Front, Side and Back answer from those entries.
 * MainElementSplitOnEqualityVM carries one flag with its own notification.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using DradeTia.Wpf.Extensions.ObservableCollections;
using Prism.Events;

namespace DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Settings of the smart assemblies dimensioning tree window.
    /// </summary>
    public class SmartAssembliesSettingsVM : INotifyPropertyChanged
    {
        public IEventAggregator _eventAggregator;

        private DimensionPositioningRules _positioningRule;
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        private double _cutIsOpeningIfBiggerThen;

        public DimensionPositioningRules PositioningRule
        {
            get => _positioningRule;
            // Each set raises PropertyChanged, even when the new value equals the old one, so
            // bound views are told every time.
            set { _positioningRule = value; OnPropertyChanged(); }
        }

        public bool JoinNonStandartCuts
        {
            get => _joinNonStandartCuts;
            set { _joinNonStandartCuts = value; OnPropertyChanged(); }
        }

        public bool JoinStandartCuts
        {
            get => _joinStandartCuts;
            set { _joinStandartCuts = value; OnPropertyChanged(); }
        }

        public bool JoinStandartAndNonStandartCuts
        {
            get => _joinStandartAndNonStandartCuts;
            set { _joinStandartAndNonStandartCuts = value; OnPropertyChanged(); }
        }

        public bool JoinOpeningsInOneLine
        {
            get => _joinOpeningsInOneLine;
            set { _joinOpeningsInOneLine = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// The value is stored as given, with no range or sign check here.
        /// </summary>
        public double CutIsOpeningIfBiggerThen
        {
            get => _cutIsOpeningIfBiggerThen;
            set { _cutIsOpeningIfBiggerThen = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// These are made once with the view model and have no setter, so bindings keep the same
        /// instances and only their inner properties change.
        /// </summary>
        public MainElementPrioritiesVM MainElementPriorities { get; } = new MainElementPrioritiesVM();
        public MainElementSplitOnEqualityVM MainElementSplitOnEquality { get; } = new MainElementSplitOnEqualityVM();
        public DimensionPrioritiesVM DimesnionPrioritys { get; } = new DimensionPrioritiesVM();
        public VisibilityVM VisibilityMainElement { get; } = new VisibilityVM();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// [CallerMemberName] supplies the calling property's name, so each setter reports itself
        /// without a string literal.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// One entry per view position, saying whether the main element is dimensioned there.
    /// </summary>
    public class MainElementPrioritiesVM
    {
        public ObservableCollectionEx<DimensionSideAndJoinBetweenItem> Priorities { get; } = new ObservableCollectionEx<DimensionSideAndJoinBetweenItem>();

        public MainElementPrioritiesVM()
        {
            // Enum.GetValues yields the values in ascending numeric order, so Priorities follows
            // that order; each entry sets only Position.
            foreach (DimensionElementsInViewPosition position in Enum.GetValues(typeof(DimensionElementsInViewPosition)))
            {
                Priorities.Add(new DimensionSideAndJoinBetweenItem { Position = position });
            }
        }

        /// <summary>
        /// Each query is true when any entry for that position has CreateDimensions set; a position
        /// with no such entry gives false.
        /// </summary>
        public bool Front() => IsDimensioned(DimensionElementsInViewPosition.FrontElementsInView);
        public bool Side() => IsDimensioned(DimensionElementsInViewPosition.SideElementsInView);
        public bool Back() => IsDimensioned(DimensionElementsInViewPosition.BackElementsInView);

        private bool IsDimensioned(DimensionElementsInViewPosition position)
        {
            // For example, if the FrontElementsInView entry has CreateDimensions true, Front()
            // returns true while Side() and Back() stay false unless their entries are set.
            return Priorities.Any(x => x.Position == position && x.CreateDimensions);
        }
    }

    /// <summary>
    /// Wraps the single split-on-equality flag so that it can notify on its own.
    /// </summary>
    public class MainElementSplitOnEqualityVM : INotifyPropertyChanged
    {
        private bool _splitDimensionsOnEquality;

        public bool SplitDimensionsOnEquality
        {
            get => _splitDimensionsOnEquality;
            // The name comes from nameof, so renaming the property keeps the notification in step.
            set { _splitDimensionsOnEquality = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SplitDimensionsOnEquality))); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
