/*
 * Static pass-throughs to System.IO that check and create folders and copy and delete files.
 */
using System.IO;

namespace DradeTia.Utilities.FileUtils
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Directory.CreateDirectory also makes missing parent folders and does nothing when the
        /// folder already exists.
        /// </summary>
        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Overwrites an existing destination.
        /// </summary>
        public static void CopyFile(string source, string destination)
        {
            File.Copy(source, destination, true);
        }

        public static void DeleteFile(string path)
        {
            // File.Delete does not throw for an absent file, but it does when the file's folder is
            // missing.
            File.Delete(path);
        }
    }
}
