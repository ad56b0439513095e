using Ac.Mui;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The text from this assembly's resources; when there is none, the default value unless it
        /// is blank, else the code itself.
        /// </summary>
        public static string GetString(this string mlCode, string defaultValue = "")
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, mlCode, string.IsNullOrWhiteSpace(defaultValue) ? mlCode : defaultValue);
        }
    }
}
