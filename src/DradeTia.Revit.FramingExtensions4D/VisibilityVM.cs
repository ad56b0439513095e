using System.ComponentModel;
using System.Xml.Serialization;

namespace DradeTia.Revit.FramingExtensions4D;

/// <summary>
/// Holds which sides of the view (front, side, back) are used. Defaults are front and side on, back
/// off.
/// </summary>
public class VisibilityVM : INotifyPropertyChanged
{
    private bool _back = false;
    private bool _front = true;
    private bool _side = true;
    private bool _isMainGeomentryFrontEnabled = true;

    public VisibilityVM()
    {
    }

    /// <summary>
    /// Copies only the three side flags. IncludePrecastConcreteToConcrete and the read-only flag
    /// keep their defaults here, whereas GetCopy copies every field.
    /// </summary>
    public VisibilityVM(VisibilityVM from)
    {
        Back = from.Back;
        Front = from.Front;
        Side = from.Side;
    }

    public bool Front
    {
        get => _front;
        set
        {
            _front = value;
            OnPropertyChanged("Front");
        }
    }

    public bool Side
    {
        get => _side;
        set
        {
            _side = value;
            OnPropertyChanged("Side");
        }
    }

    public bool Back
    {
        get => _back;
        set
        {
            _back = value;
            OnPropertyChanged("Back");
        }
    }


    /// <summary>
    ///        For precast concreate+concreate+wall there is rule for joins concrete+concrete
    ///        if user select "precast concreate+concreate+wall" join framing types change to concreate and wall when rule works first time,
    ///        this parameter save information that in "precast concreate+concreate+wall" joins was user selected concrete.
    ///        If IncludePrecastConcreateToConreate == true framing type precast concreate will be also included
    /// </summary>
    public bool IncludePrecastConcreateToConreate { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string name)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    /// <summary>
    /// Despite the backing field's name, true means the front check box is locked on.
    /// </summary>
    [XmlIgnore]
    public bool IsMainGeomentryFrontReadOnly
    {
        get => _isMainGeomentryFrontEnabled;
        set
        {
            _isMainGeomentryFrontEnabled = value;
            OnPropertyChanged("IsMainGeomentryFrontReadOnly");
        }
    }

    /// <summary>
    /// Handler meant for PropertyChanged. When Side or Back is on, Front is forced on and locked.
    /// Only when both are off can Front be edited again.
    /// </summary>
    public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
    {
        try
        {
            if (!Side && !Back)
            {
                if (IsMainGeomentryFrontReadOnly)
                {
                    IsMainGeomentryFrontReadOnly = false;
                }
            }
            else
            {
                // Each flag is set only when it actually changes, so the nested PropertyChanged
                // calls stay limited and this handler is not re-entered without end.
                if (!IsMainGeomentryFrontReadOnly)
                {
                    IsMainGeomentryFrontReadOnly = true;
                }

                if (!Front)
                {
                    Front = true;
                }
            }
        }
        catch
        {
            // ignored
        }
    }


    /// <summary>
    /// Shallow copy of all fields, including the handlers subscribed to PropertyChanged.
    /// </summary>
    public VisibilityVM GetCopy() => (VisibilityVM)MemberwiseClone();
}
