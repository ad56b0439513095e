/*
 * Adds Framing and Framing Layer to the mark parameters that are written onto a Revit element.
 */
using DradeTia.Revit.FramingExtensions4D.Classes.Mark;
using DradeTia.Revit.FramingExtensions4D.Classes.Utils;

using Autodesk.Revit.DB;

namespace DradeTia.Revit.FramingExtensions4D;

public class MarkParametersWithFramingLayer : MarkParameters
{
    public string Framing { get; set; }
    public string FramingLayer { get; set; } = "";

    public MarkParametersWithFramingLayer()
    {
    }

    /// <summary>
    /// Hides rather than overrides the base Apply, so a call through a MarkParameters reference
    /// skips these two writes; here they run before the base values are set.
    /// </summary>
    public new void Apply(Element element, bool applyFmWoodGrade = false)
    {
        FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
        FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);
        base.Apply(element, applyFmWoodGrade);
    }
}
