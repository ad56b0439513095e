using System.Windows;
using DradeTia.CommonControls.UI.TreeConfiguration.Classes;

namespace DradeTia.CommonControls.UI.TreeConfiguration;

/// <summary>
/// Shows a TreeWindowVM: its nodes on the left and the tabs of the selected node on the right.
/// </summary>
public partial class TreeConfigMainWindow : Window
{
    public TreeConfigMainWindow(TreeWindowVM viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}
