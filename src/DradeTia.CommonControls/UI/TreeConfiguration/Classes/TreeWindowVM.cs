using System.Collections.ObjectModel;

namespace DradeTia.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// View model of the configuration tree window: the settings it edits and the tree's nodes, which
/// derived view models add.
/// </summary>
public class TreeWindowVM
{
    public object Settings { get; }

    public ObservableCollection<TreeViewNodeProvider> TreeNodes { get; } = new();

    public TreeWindowVM(object settings)
    {
        Settings = settings;
    }
}
