/*
 * Code-behind for a WPF window whose constructor calls Preloader.Load before InitializeComponent,
 * so that load finishes before the window's XAML is parsed.
 */
using DradeTia.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Library.View
{
  /// <summary>
  /// Interaction logic for MultiSelectWindow.xaml
  /// </summary>
  public partial class MultiSelectWindow : Window
  {
    public MultiSelectWindow()
    {
      Preloader.Load();
      InitializeComponent();
    }
  }
}
