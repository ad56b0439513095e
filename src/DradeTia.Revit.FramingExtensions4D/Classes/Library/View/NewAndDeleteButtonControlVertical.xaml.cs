/*
 * Code-behind for a WPF user control whose constructor does nothing but build its layout from the
 * paired XAML.
 */
using System.Windows.Controls;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Library.View
{
  /// <summary>
  /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
  /// </summary>
  public partial class NewAndDeleteButtonControlVertical : UserControl
  {
    public NewAndDeleteButtonControlVertical()
    {
      InitializeComponent();
    }
  }
}
