/*
 * Code-behind for a WPF user control; its constructor only builds the visual tree declared in the
 * paired XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Library.View
{
  /// <summary>
  /// Interaction logic for MultiSelectItemsWithCombobox.xaml
  /// </summary>
  public partial class MultiSelectItemsWithCombobox : UserControl
  {
    public MultiSelectItemsWithCombobox()
    {
      InitializeComponent();
    }
  }
}
