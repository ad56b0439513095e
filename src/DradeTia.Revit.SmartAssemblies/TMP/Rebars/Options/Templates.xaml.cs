using System.Windows;
using System.Windows.Controls;

namespace DradeTia.Revit.SmartAssemblies.TMP.Rebars.Options
{
  /// <summary>
  /// Interaction logic for Templates.xaml
  /// </summary>
  public partial class Templates : ResourceDictionary
  {
    /// <summary>
    /// Constructor is kept empty; the dictionary is merged by pack URI rather than built here.
    /// </summary>
    public Templates()
    {
    }

  
  }
}
