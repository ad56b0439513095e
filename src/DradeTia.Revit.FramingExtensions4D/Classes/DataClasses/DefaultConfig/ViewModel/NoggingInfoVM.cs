using DradeTia.Revit.FramingExtensions4D.Classes.Mark;

namespace DradeTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// One nogging row; Index counts from 0.
    /// </summary>
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        public int Index { get; set; }
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }

        /// <summary>
        /// "" for the first index, otherwise a space and the Roman numeral of index + 1, e.g. " II".
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
            {
                return "";
            }

            int number = index + 1;
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            string roman = "";
            for (int i = 0; i < values.Length; i++)
            {
                while (number >= values[i])
                {
                    roman += numerals[i];
                    number -= values[i];
                }
            }

            return " " + roman;
        }
    }
}
