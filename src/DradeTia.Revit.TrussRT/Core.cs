using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;


using DradeTia.Revit.Extentions;
using DradeTia.Revit.SmartTags;
using DradeTia.Utilities;
using DradeTia.ElementUtils;

namespace DradeTia.Revit.TrussRT
{
    public partial class Core
    {
        /// <summary>
        /// Passes on only the first matching grid instance in the selection; gridInstance stays null
        /// when nothing matches, and that null still goes to the overload.
        /// </summary>
        private void Modify3DGrid(bool auto, string trussmode)
        {           
            Ac.Mui.MuiProgress.Status("Reading model...");

            var allElems = SelectionUtils.GetSelectionElements(uiApp.ActiveUIDocument);                 //Выбираем все элементы в выделении
            FamilyInstance? gridInstance = null;

            foreach (var e in allElems)                                                                      //и для каждого
            {
                if (e is FamilyInstance fi)
                {
                    // The match is by family name prefix, so every family whose name begins with
                    // FAMILY_GRID_LEFTPART counts as a grid.
                    if (StringUtils.CompareByLeft(fi.Symbol.Family.Name, FAMILY_GRID_LEFTPART))        //и если имя его семейства начинается с FAMILY_GRID_LEFTPART
                    {
                        // Stop at the first match, so further grids in the selection are ignored.
                        gridInstance = fi; break;
                    }
                }
            }
            Modify3DGrid(gridInstance, auto, trussmode);
        }

        
    }
}
