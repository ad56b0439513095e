/*
 * Holds the fixed identifier that the component lookups and error messages use.
 */
namespace DradeTia.Revit.TrussRT
{
    internal class CurrentComponentId
    {
        public static string Id = "AAA0FE4B-0BD6-4163-AF30-1BE5BB6BA849";
    }
}
