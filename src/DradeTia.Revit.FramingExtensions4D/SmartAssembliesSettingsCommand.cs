/*
 * Runs the settings command: it builds a tree window view model around fresh settings bound to the
 * active document, shows the window modally and reports success.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using DradeTia.CommonControls.UI.TreeConfiguration;
using DradeTia.Revit.FramingExtensions4D.Forms;
using DradeTia.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace DradeTia.Revit.FramingExtensions4D;

/// <summary>
/// Opens the smart assemblies settings tree for the active document.
/// </summary>
[Transaction(TransactionMode.Manual)]
public class SmartAssembliesSettingsCommand : IExternalCommand
{
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        SmartAssembliesTreeWindowVM viewModel = new SmartAssembliesTreeWindowVM(new SmartAssembliesSettingsVM())
        {
            ProjectDocument = commandData.Application.ActiveUIDocument.Document
        };
        TreeConfigMainWindow window = new TreeConfigMainWindow(viewModel);
        // Template dictionaries are attached to the window before ShowDialog.
        TreeConfigWindowHelper.SetTemplateDictionaries(window);
        // ShowDialog blocks until the window closes; Succeeded is returned however it was closed.
        window.ShowDialog();
        return Result.Succeeded;
    }
}
