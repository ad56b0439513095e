using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DradeTia.ElementUtils;

public static class SelectionUtils
{
    /// <summary>
    /// The elements whose ids are in the document's current selection.
    /// </summary>
    public static IList<Element> GetSelectionElements(UIDocument uiDocument)
    {
        return uiDocument.Selection.GetElementIds().Select(id => uiDocument.Document.GetElement(id)).ToList();
    }
}
