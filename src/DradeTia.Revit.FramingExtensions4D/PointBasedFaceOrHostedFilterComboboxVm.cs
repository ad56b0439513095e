/*
 * Drives a combo box for the point, face or host-based filter with three choices: all, only hosted
 * or only face-based. The selection is not stored here. CurrentItem reads and writes
 * FaceOrHostBasedFilter on the FilterElementsConfiguration passed in. Visibility set through
 * SetVisibility is overridden while the smart dimensions proficiency is Standart.
 */
using System.Windows;

using Ac.Mui;

using DradeTia.Common.Model;
using DradeTia.CommonControls.UI;
using DradeTia.CommonControls.UI.DisplayModel;
using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule;
using Localization = Ac.Mui.Localization;

namespace DradeTia.Revit.FramingExtensions4D;

public class PointBasedFaceOrHostedFilterComboboxVm : ComboBoxVm<PointFaceOrHostBasedFilter>
{
    private readonly FilterElementsConfiguration _model;

    #region Fields

    private Visibility _isVisible = Visibility.Collapsed;

    #endregion

    #region Properties

    public Visibility IsVisible
    {
        get
        {
            // At Standart proficiency the combo is always collapsed, whatever SetVisibility
            // stored; other levels return the stored value, which is Collapsed until set.
            if (GLOBAL_SETTINGS.UserProficiencySmartDimensions == UserProficiencyLevel.Standart)
            {
                return Visibility.Collapsed;
            }

            return _isVisible;
        }
        private set => SetProperty(ref _isVisible, value);
    }

    #endregion

    public PointBasedFaceOrHostedFilterComboboxVm(FilterElementsConfiguration model) : base()
    {
        _model = model;
        Init();
    }


    public PointBasedFaceOrHostedFilterComboboxVm() : base()
    {
        Init();
    }

    private void Init()
    {
        // None is paired with the globalCaptionAll text, so the no-filter value appears to the
        // user as All.
        AvailableItems = new()
        {
            new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.None.ToString(), Localization.GetString("globalCaptionAll"), PointFaceOrHostBasedFilter.None),
            new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyHostBased.ToString(), Localization.GetString("globalCaptionOnlyHosted"), PointFaceOrHostBasedFilter.OnlyHostBased),
            new DisplayModel<PointFaceOrHostBasedFilter>(PointFaceOrHostBasedFilter.OnlyFaceBased.ToString(), Localization.GetString("globalCaptionOnlyFaceBased"), PointFaceOrHostBasedFilter.OnlyFaceBased)
        };
    }
    public override PointFaceOrHostBasedFilter CurrentItem
    {
        get => _model.FaceOrHostBasedFilter;
        set
        {
            _model.FaceOrHostBasedFilter = value;
            // The change is raised by name after the write, because the model's field is the only
            // place the selection lives.
            OnPropertyChanged("CurrentItem");
        }
    }

    public void SetVisibility(Visibility visibility)
    {
        IsVisible = visibility;
    }
}
