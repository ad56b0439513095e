using System.IO;

using DradeTia.Utilities.AppDomainUtils;

namespace DradeTia.Revit.FramingExtensions4D;

public static class GLOBAL_PARAMETERS
{
    /// <summary>
    /// The "WorkshopDrawings" folder under the tool's application data folder; made when missing.
    /// </summary>
    public static string GetRootFolderOfWorkshopAndDimensioning()
    {
        string folder = Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(), "WorkshopDrawings");
        Directory.CreateDirectory(folder);
        return folder;
    }
}
