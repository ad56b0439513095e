using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DradeTia.Revit.TrussRT
{
    /// <summary>
    /// The command that Revit runs: writes the truss mode and the auto flag, given as journal data,
    /// to the first 3D grid of the selection.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public partial class Core : IExternalCommand
    {
        private const string FAMILY_GRID_LEFTPART = "3D Grid";

        private UIApplication uiApp;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            try
            {
                // The product information is read first; a missing package or component ends the command.
                _ = CurrentComponent.Component;
            }
            catch (Exception ex)
            {
                // The static initializers wrap their exception, so the innermost one carries the reason.
                message = ex.GetBaseException().Message;
                return Result.Failed;
            }

            uiApp = commandData.Application;
            commandData.JournalData.TryGetValue("Auto", out var auto);
            commandData.JournalData.TryGetValue("TrussMode", out var trussmode);
            bool.TryParse(auto, out var isAuto);
            Modify3DGrid(isAuto, trussmode ?? "");
            return Result.Succeeded;
        }

        private void Modify3DGrid(FamilyInstance grid, bool auto, string trussmode)
        {
            if (grid == null)
            {
                TaskDialog.Show("3D Grid", "No 3D grid is selected.");
                return;
            }

            using (var transaction = new Transaction(grid.Document, "Modify 3D Grid"))
            {
                transaction.Start();
                Ac.Mui.MuiProgress.Status("Writing truss mode...");
                grid.LookupParameter("Truss Mode").Set(trussmode);
                Ac.Mui.MuiProgress.Status("Writing auto...");
                grid.LookupParameter("Auto").Set(auto ? 1 : 0);
                transaction.Commit();
            }
        }
    }
}
