using System.Diagnostics;

namespace Ac.Mui
{
    /// <summary>
    /// Status line of a running command. No progress window exists here, so the text goes to the
    /// trace listeners.
    /// </summary>
    public static class MuiProgress
    {
        public static void Status(string text)
        {
            Trace.WriteLine(text);
        }
    }
}
