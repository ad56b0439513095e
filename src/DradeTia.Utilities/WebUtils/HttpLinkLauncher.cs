using System.Diagnostics;

namespace DradeTia.Utilities.WebUtils
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the URL with the shell (the default browser).
        /// </summary>
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
