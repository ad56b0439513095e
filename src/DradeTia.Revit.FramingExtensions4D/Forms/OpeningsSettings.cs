/*
 * Holds two private string fields preset to "Main" and "InView".
 */
namespace DradeTia.Revit.FramingExtensions4D.Forms
{
    public class OpeningsSettings
    {
        string CurrentNode = "Main";
        string CurrentTab = "InView";
    }
}
