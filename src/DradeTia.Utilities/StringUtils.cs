namespace DradeTia.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// True when value starts with left (ordinal); false for a null value.
        /// </summary>
        public static bool CompareByLeft(string value, string left)
        {
            return value != null && value.StartsWith(left, System.StringComparison.Ordinal);
        }

        /// <summary>
        /// Replaces the characters that Windows does not allow in a file name with '_'. The folder
        /// separators '\' and '/' stay, so the name may hold sub-folders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            char[] chars = fileName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] < ' ' || "<>:\"|?*".IndexOf(chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }
    }
}
