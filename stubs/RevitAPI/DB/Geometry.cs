// Stand-in for the Revit API (Revit cannot be had here): points and lines with bound and unbound
// forms. Reading an end point of an unbound curve throws, as in Revit.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ source, double tolerance = 1e-9)
        {
            return Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance && Math.Abs(Z - source.Z) <= tolerance;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
        }
    }

    public abstract class Curve
    {
        private readonly XYZ[] _ends;

        protected Curve(XYZ end0, XYZ end1, bool isBound)
        {
            _ends = new[] { end0, end1 };
            IsBound = isBound;
        }

        public bool IsBound { get; }

        public XYZ GetEndPoint(int index)
        {
            if (!IsBound)
                throw new InvalidOperationException("The curve is unbound.");
            if (index != 0 && index != 1)
                throw new ArgumentOutOfRangeException(nameof(index), "The index must be 0 or 1.");
            return _ends[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ end0, XYZ end1, bool isBound) : base(end0, end1, isBound)
        {
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            // This stub accepts any two points, even equal ones. Revit refuses to create a line
            // shorter than its tolerance.
            return new Line(endpoint1, endpoint2, true);
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction)
        {
            return new Line(origin, direction, false);
        }
    }
}
