using System.Collections.Generic;

using Autodesk.Revit.DB;

using DradeTia.WorkshopDrawings.Assembly.Log;

namespace DradeTia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    public static class AssemblyErrorLoger
    {
        /// <summary>
        /// The entries the error report shows, in the order they were logged.
        /// </summary>
        public static readonly List<(ReportItemType Type, ElementId ElementId, string Message)> Entries = new();

        public static void Log(ReportItemType type, Element element, string message)
        {
            Entries.Add((type, element?.Id, message));
        }
    }
}
