using Autodesk.Revit.DB;

namespace DradeTia.Geometry;

public static class CurveUtils
{
	/// <summary>
	/// Throws when the curve has no end point there, for example an unbound line.
	/// </summary>
	public static XYZ GetEndPoint(Curve curve, int index)
	{
		return curve.GetEndPoint(index);
	}
}

public static class LineUtils
{
	/// <summary>
	/// Equal when each end point matches the other line's end point of the same index, so a
	/// reversed line is a different line (LineComparer hashes the end points in order).
	/// </summary>
	public static bool AreLinesEqual(Line x, Line y)
	{
		if (ReferenceEquals(x, y))
			return true;
		if (x == null || y == null)
			return false;
		return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0))
			&& CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
	}
}
