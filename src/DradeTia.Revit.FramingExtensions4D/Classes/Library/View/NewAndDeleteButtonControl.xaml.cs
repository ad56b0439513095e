/*
 * Code-behind for a WPF user control; the constructor only loads the control's XAML-defined
 * content.
 */
using System.Windows.Controls;
namespace DradeTia.Revit.FramingExtensions4D.Classes.Library.View
{
  /// <summary>
  /// Interaction logic for NewAndDeleteButtonControl.xaml
  /// </summary>
  public partial class NewAndDeleteButtonControl : UserControl
  {
    public NewAndDeleteButtonControl()
    {
      InitializeComponent();
    }
  }
}
