using System.ComponentModel;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace DradeTia.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// Tab with a tag, a caption and two pictures. The pictures change after construction (setting
/// changes, hovering), so their setters raise PropertyChanged.
/// </summary>
public class TreeViewTabProviderBase : ITreeViewTabProvider, INotifyPropertyChanged
{
    private string _tabInnerImage;
    private string _tabOutterImage;

    public event PropertyChangedEventHandler PropertyChanged;

    public string TAG { get; set; }

    public string DisplayName { get; set; }

    public string TabInnerImage
    {
        get => _tabInnerImage;
        set
        {
            _tabInnerImage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TabInnerImage)));
        }
    }

    public string TabOutterImage
    {
        get => _tabOutterImage;
        set
        {
            _tabOutterImage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TabOutterImage)));
        }
    }
}
