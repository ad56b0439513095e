using DradeTia.Wpf.Extensions.Base;
using DradeTia.Wpf.Extensions.EventsHandlers.WeakAction;

namespace DradeTia.CommonControls.UI.TreeConfiguration.Classes;

/// <summary>
/// Tab that can add another tab or remove itself. The commands hand the tab itself to the actions;
/// a missing action disables its command, and canAddTab/canRemoveTab, when given, decide too.
/// </summary>
public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
{
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
    private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
    private readonly WeakFunc<bool> _canAddTab;
    private readonly WeakFunc<bool> _canRemoveTab;

    public bool TabOutterImageVisible { get; set; }

    public string GroupBoxDisplayName { get; set; }

    public object Data { get; set; }

    public RelayCommandWithRS AddTabCommand { get; }

    public RelayCommandWithRS RemoveTabCommand { get; }

    public TreeViewTabProviderWithAddRemove(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        : this(addTabAction, removeTabAction, null, null)
    {
    }

    public TreeViewTabProviderWithAddRemove(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab,
        WeakFunc<bool> canRemoveTab)
    {
        _addTabAction = addTabAction;
        _removeTabAction = removeTabAction;
        _canAddTab = canAddTab;
        _canRemoveTab = canRemoveTab;

        AddTabCommand = new RelayCommandWithRS(
            _ => _addTabAction.Execute(this),
            _ => _addTabAction != null && (_canAddTab == null || _canAddTab.Execute()));
        RemoveTabCommand = new RelayCommandWithRS(
            _ => _removeTabAction.Execute(this),
            _ => _removeTabAction != null && (_canRemoveTab == null || _canRemoveTab.Execute()));
    }
}
