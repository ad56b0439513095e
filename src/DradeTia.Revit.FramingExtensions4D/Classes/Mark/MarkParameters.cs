using Autodesk.Revit.DB;

using DradeTia.Revit.FramingExtensions4D.Classes.Utils;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Mark;

/// <summary>
/// The mark of a framing element.
/// </summary>
public class MarkParameters
{
    public string Mark { get; set; }
    public string WoodGrade { get; set; }

    /// <summary>
    /// Writes "Mark", and "FM Wood Grade" only when asked to.
    /// </summary>
    public void Apply(Element element, bool applyFmWoodGrade = false)
    {
        FramingParameterUtils.SetParameterValue(element, "Mark", Mark);
        if (applyFmWoodGrade)
        {
            FramingParameterUtils.SetParameterValue(element, "FM Wood Grade", WoodGrade);
        }
    }
}
