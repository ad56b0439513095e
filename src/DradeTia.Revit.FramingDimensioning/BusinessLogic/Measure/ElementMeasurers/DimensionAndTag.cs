/*
 * Holds a Revit dimension and an independent tag together as one settable pair, with neither
 * checked for null.
 */
using Autodesk.Revit.DB;

namespace DradeTia.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag(Dimension dimension, IndependentTag tag)
    {
        public Dimension Dimension { get; set; } = dimension;
        public IndependentTag Tag { get; set; } = tag;
    }
}
