using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DradeTia.Wpf.Extensions.ObservableCollections;

/// <summary>
/// Observable collection that also reports property changes of its items: ItemPropertyChanged is
/// raised with the item as sender. Items that do not implement INotifyPropertyChanged are kept
/// but not watched.
/// </summary>
public class ObservableCollectionEx<T> : ObservableCollection<T>
{
    public event PropertyChangedEventHandler ItemPropertyChanged;

    protected override void InsertItem(int index, T item)
    {
        Subscribe(item);
        base.InsertItem(index, item);
    }

    protected override void SetItem(int index, T item)
    {
        Unsubscribe(this[index]);
        Subscribe(item);
        base.SetItem(index, item);
    }

    protected override void RemoveItem(int index)
    {
        Unsubscribe(this[index]);
        base.RemoveItem(index);
    }

    protected override void ClearItems()
    {
        foreach (T item in this)
        {
            Unsubscribe(item);
        }
        base.ClearItems();
    }

    private void Subscribe(T item)
    {
        if (item is INotifyPropertyChanged notifying)
        {
            notifying.PropertyChanged += OnItemPropertyChanged;
        }
    }

    private void Unsubscribe(T item)
    {
        if (item is INotifyPropertyChanged notifying)
        {
            notifying.PropertyChanged -= OnItemPropertyChanged;
        }
    }

    private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        ItemPropertyChanged?.Invoke(sender, e);
    }
}
