// Stand-in for the Revit API (Revit cannot be had here): the application's library paths, handed
// out as a copy that the caller edits and writes back.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        public IDictionary<string, string> GetLibraryPaths()
        {
            return new Dictionary<string, string>(_libraryPaths);
        }

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            _libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}
