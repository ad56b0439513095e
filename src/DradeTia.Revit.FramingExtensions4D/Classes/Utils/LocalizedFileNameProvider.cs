using System.IO;

using DradeTia.Utilities.AppDomainUtils;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// Puts the desired language in place of the "X" before the extension:
        /// "Name_2D_X.png" becomes "Name_2D_EN.png". Other names are returned as they are.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            string extension = Path.GetExtension(fileName);
            string stem = fileName.Substring(0, fileName.Length - extension.Length);
            if (!stem.EndsWith("_X"))
            {
                return fileName;
            }

            return stem.Substring(0, stem.Length - 1) + ConfigAppDomain.GetDesiredLanguage().ToUpperInvariant() + extension;
        }
    }
}
