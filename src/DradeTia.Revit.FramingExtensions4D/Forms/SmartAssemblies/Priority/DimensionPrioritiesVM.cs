/*
 * Builds the dimension priority list and the note settings. When the object is made, Priority gets
 * one DimensionPriorityItemVM per DimensionableItemType value, and each of these reports its own
 * IsSelected changes. NotePositioningSettingsVM holds six note and corner flags, and each setter
 * raises PropertyChanged with its own name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;

namespace DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// The dimensioning priority list, one entry per dimensionable item type, and the note settings.
    /// </summary>
    public class DimensionPrioritiesVM
    {
        /// <summary>
        /// The list follows ascending enum order and starts with every IsSelected false; with three
        /// item types, it would hold three such entries. It is a plain List, so adding or removing
        /// items is not announced, and only item changes are.
        /// </summary>
        public List<DimensionPriorityItemVM> Priority { get; } = Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>().Select(x => new DimensionPriorityItemVM { Item = x }).ToList();
        public NotePositioningSettingsVM NotePositioningSettings { get; } = new NotePositioningSettingsVM();
    }

    public class DimensionPriorityItemVM : INotifyPropertyChanged
    {
        private bool _isSelected;

        /// <summary>
        /// Item has a public setter, but nothing here raises a change for it.
        /// </summary>
        public DimensionableItemType Item { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set { _isSelected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected))); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class NotePositioningSettingsVM : INotifyPropertyChanged
    {
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        /// <summary>
        /// The master flag and the four side flags are stored independently, and nothing here ties
        /// the side flags to PutNoteUnderlines.
        /// </summary>
        public bool PutNoteUnderlines
        {
            get => _putNoteUnderlines;
            set { _putNoteUnderlines = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineTop
        {
            get => _noteUnderlineTop;
            set { _noteUnderlineTop = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineBottom
        {
            get => _noteUnderlineBottom;
            set { _noteUnderlineBottom = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineLeft
        {
            get => _noteUnderlineLeft;
            set { _noteUnderlineLeft = value; OnPropertyChanged(); }
        }

        public bool NoteUnderlineRight
        {
            get => _noteUnderlineRight;
            set { _noteUnderlineRight = value; OnPropertyChanged(); }
        }

        public bool JoinDimensionCorners
        {
            get => _joinDimensionCorners;
            set { _joinDimensionCorners = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// [CallerMemberName] fills in the setter's property name.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
