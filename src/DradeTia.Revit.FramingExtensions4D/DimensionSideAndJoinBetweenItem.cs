using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using Ac.Mui;

using DradeTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using DradeTia.Revit.FramingExtensions4D.Annotations;

namespace DradeTia.Revit.FramingExtensions4D;

/// <summary>
/// One row per view position, saying whether dimensions are created there and whether they are
/// joined across positions.
/// </summary>
public class DimensionSideAndJoinBetweenItem : INotifyPropertyChanged
{
    /// <summary>
    /// Public field, so assigning it raises no change notice and Name is not refreshed in the UI.
    /// </summary>
    public DimensionElementsInViewPosition Position;

    private bool _createDimensions;
    public bool CreateDimensions
    {
        get => _createDimensions;
        set
        {
            _createDimensions = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Auto-property without notification, so bound controls do not see changes made from code.
    /// </summary>
    public bool JoinDimensionsBetweenPositions { get; set; }

    /// <summary>
    /// Gets the name based on the position value and returns the corresponding
    /// localized string name. If the position value is certain predefined values
    /// (FrontElementsInView, BackElementsInView, SideElementsInView) it returns
    /// predefined names; otherwise, the string representation of the position is returned.
    /// </summary>
    [XmlIgnore]
    public string Name =>
        Position switch
        {
            DimensionElementsInViewPosition.FrontElementsInView => Localization.GetString("labelFrontElementsInView"),
            DimensionElementsInViewPosition.BackElementsInView => Localization.GetString("labelBackElementsInView"),
            DimensionElementsInViewPosition.SideElementsInView => Localization.GetString("labelSideElementsInView"),
            _ => Position.ToString()
        };

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
