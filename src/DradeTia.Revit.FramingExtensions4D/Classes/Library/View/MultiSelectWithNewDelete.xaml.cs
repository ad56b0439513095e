/*
 * Code-behind for a WPF user control with no logic beyond building the layout declared in its
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Library.View
{
  /// <summary>
  /// Interaction logic for MultiSelectWithNewDelete.xaml
  /// </summary>
  public partial class MultiSelectWithNewDelete : UserControl
  {
    public MultiSelectWithNewDelete()
    {
      InitializeComponent();
    }
  }
}
