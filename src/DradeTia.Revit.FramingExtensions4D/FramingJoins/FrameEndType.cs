/*
 * Declares FrameEndType, an enum whose only value is _0Y2X.
 */
namespace DradeTia.Revit.FramingExtensions4D.FramingJoins
{
    public enum FrameEndType
    {
        _0Y2X
    }
}
