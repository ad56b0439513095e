/*
 * Revit command that only opens the rebar image options window through
 * ImageGeneratorOptionsSevice.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DradeTia.Revit.SmartAssemblies.TMP.Rebars.Options
{
  /// <summary>
  /// Opens the rebar image options dialog.
  /// </summary>
  [Transaction(TransactionMode.Manual)]
  public class ImageGeneratorOptionsCommand : IExternalCommand
  {
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      ImageGeneratorOptionsSevice.ShowConfigurationWindow();
      // Succeeded is returned whatever happens in the window.
      return Result.Succeeded;
    }
  }
}
