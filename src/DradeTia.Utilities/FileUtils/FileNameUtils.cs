using System.IO;

namespace DradeTia.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A name beside the file that no file has yet: the path with ".tmp", then "1.tmp", "2.tmp"
        /// and so on appended.
        /// </summary>
        public static string GetFileTempName(string fullPath)
        {
            string tempName = fullPath + ".tmp";
            int i = 1;
            while (File.Exists(tempName))
            {
                tempName = fullPath + i + ".tmp";
                ++i;
            }
            return tempName;
        }
    }
}
