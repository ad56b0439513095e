// Stand-in for the Revit API (Revit cannot be had here): the user interface side that a command
// receives. A host makes these around its document, as Revit does when it runs a command.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed,
        Succeeded
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application)
        {
            Application = application;
        }

        public UIApplication Application { get; }
        public IDictionary<string, string> JournalData { get; set; } = new Dictionary<string, string>();
    }

    public class UIApplication
    {
        public UIApplication(UIDocument activeUIDocument)
        {
            ActiveUIDocument = activeUIDocument;
        }

        public UIDocument ActiveUIDocument { get; }
    }

    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Selection.Selection();
        }

        public Document Document { get; }
        public Selection.Selection Selection { get; }
    }

    public class UIControlledApplication
    {
        public UIControlledApplication(ControlledApplication controlledApplication)
        {
            ControlledApplication = controlledApplication;
        }

        public ControlledApplication ControlledApplication { get; }
    }

    public static class TaskDialog
    {
        /// <summary>No dialog can be shown here: the message goes to the console.</summary>
        public static void Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
        }
    }
}

namespace Autodesk.Revit.UI.Selection
{
    public class Selection
    {
        private List<ElementId> _ids = new List<ElementId>();

        internal Selection()
        {
        }

        public ICollection<ElementId> GetElementIds()
        {
            return new List<ElementId>(_ids);
        }

        public void SetElementIds(ICollection<ElementId> elementIds)
        {
            _ids = elementIds.ToList();
        }
    }
}
