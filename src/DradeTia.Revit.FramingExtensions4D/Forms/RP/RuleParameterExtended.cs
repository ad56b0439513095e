/*
 * Holds one untyped value, ValueObject, which callers read and write freely.
 */
namespace DradeTia.Revit.FramingExtensions4D.Forms.RP
{
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }
}
