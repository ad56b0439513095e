/*
 * Lets hashed collections treat Revit lines as equal through LineUtils.AreLinesEqual, hashing the
 * combined text of both endpoints.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace DradeTia.Geometry;

public class LineComparer : IEqualityComparer<Line>
{
	public bool Equals(Line x, Line y)
	{
		return LineUtils.AreLinesEqual(x, y);
	}

	public int GetHashCode(Line obj)
	{
		try
		{
			return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
		}
		catch
		{
		}
		// Used when reading either endpoint throws.
		return obj.GetHashCode();
	}
}
