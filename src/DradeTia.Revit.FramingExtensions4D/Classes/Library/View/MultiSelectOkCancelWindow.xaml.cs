using System.Windows;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Library.View
{
  /// <summary>
  /// Interaction logic for MultiSelectOkCancelWindow.xaml
  /// </summary>
  public partial class MultiSelectOkCancelWindow : Window
  {
    public MultiSelectOkCancelWindow()
    {
      // Builds the window from its XAML; named elements stay null until this call returns.
      InitializeComponent();
    }
  }
}
