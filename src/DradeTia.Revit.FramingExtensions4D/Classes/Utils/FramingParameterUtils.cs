using Autodesk.Revit.DB;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingParameterUtils
    {
        /// <summary>
        /// Sets the element's string parameter of that name; does nothing when it has none.
        /// </summary>
        public static void SetParameterValue(Element element, string parameterName, string value)
        {
            element.LookupParameter(parameterName)?.Set(value);
        }
    }
}
