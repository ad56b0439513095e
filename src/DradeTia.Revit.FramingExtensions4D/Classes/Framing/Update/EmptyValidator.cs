/*
 * Accepts every curve for framing, whatever its shape, length or type.
 */
using Autodesk.Revit.DB;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Framing.Update
{
	public class EmptyValidator : IOpeningCurveValidator
	{
		public bool IsCurveValidForFrame(Curve c)
		{
			return true;
		}

	}
}
