/*
 * Thin static wrappers over System.IO.File that read and set a file's creation and last-write
 * times, which are given in local time.
 */
using System;
using System.IO;

namespace DradeTia.Utilities.FileUtils
{
    public static class FileInfoUtils
    {
        public static DateTime GetCreationTime(string path)
        {
            return File.GetCreationTime(path);
        }

        public static DateTime GetLastWriteTime(string path)
        {
            return File.GetLastWriteTime(path);
        }

        /// <summary>
        /// File.SetCreationTime treats the value as local time.
        /// </summary>
        public static void SetCreationTime(string path, DateTime value)
        {
            File.SetCreationTime(path, value);
        }

        public static void SetLastWriteTime(string path, DateTime value)
        {
            File.SetLastWriteTime(path, value);
        }
    }
}
