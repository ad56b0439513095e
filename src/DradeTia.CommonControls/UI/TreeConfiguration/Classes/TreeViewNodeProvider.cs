using DradeTia.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using DradeTia.Wpf.Extensions.ObservableCollections;

namespace DradeTia.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// Node of the configuration tree with its tabs. Several nodes may share a tag.
/// </summary>
public class TreeViewNodeProvider
{
    public string DisplayName { get; }

    public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }

    public string TAG { get; }

    /// <summary>
    /// Pack URI of the node's icon.
    /// </summary>
    public string ImageResourceName { get; set; }

    public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
    {
        DisplayName = displayName;
        TabsProvider = tabsProvider;
        TAG = tag;
    }
}
