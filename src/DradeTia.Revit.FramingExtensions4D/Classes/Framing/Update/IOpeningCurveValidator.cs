using Autodesk.Revit.DB;

namespace DradeTia.Revit.FramingExtensions4D.Classes.Framing.Update
{
	/// <summary>
	/// Decides whether an opening curve yields frame members.
	/// </summary>
	public interface IOpeningCurveValidator
	{
		bool IsCurveValidForFrame(Curve c);
	}
}
