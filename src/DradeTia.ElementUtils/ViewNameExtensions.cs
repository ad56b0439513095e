using Autodesk.Revit.DB;

namespace DradeTia.ElementUtils;

public static class ViewNameExtensions
{
    public static string GetViewName(this View view)
    {
        return view.Name;
    }

    /// <summary>
    /// Throws when another view of the document already has the name, as Revit does.
    /// </summary>
    public static void SetViewName(this View view, string name)
    {
        view.Name = name;
    }
}
