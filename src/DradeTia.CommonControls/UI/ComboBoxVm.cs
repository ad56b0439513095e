using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DradeTia.CommonControls.UI.DisplayModel;

namespace DradeTia.CommonControls.UI;

/// <summary>
/// View model of a combo box: the items to choose from and the chosen value.
/// </summary>
public class ComboBoxVm<T> : INotifyPropertyChanged
{
    private List<DisplayModel<T>> _availableItems;
    private T _currentItem;

    public event PropertyChangedEventHandler PropertyChanged;

    public List<DisplayModel<T>> AvailableItems
    {
        get => _availableItems;
        set => SetProperty(ref _availableItems, value);
    }

    public virtual T CurrentItem
    {
        get => _currentItem;
        set => SetProperty(ref _currentItem, value);
    }

    /// <summary>
    /// Stores the value and raises PropertyChanged only when it differs from the stored one.
    /// </summary>
    protected bool SetProperty<TField>(ref TField storage, TField value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<TField>.Default.Equals(storage, value))
        {
            return false;
        }
        storage = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
