namespace DradeTia.ProgressBar
{
    /// <summary>
    /// Process-wide progress state. No progress window exists here; only the cancel button flag is
    /// kept.
    /// </summary>
    public static class Progress
    {
        public static bool CancelButtonVisible = true;

        public static void HideCancelButton()
        {
            CancelButtonVisible = false;
        }
    }
}
