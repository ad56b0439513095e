/*
 * Checks that LineComparer drops a line only when its end points match another's in the same
 * order, that its hash falls back to the line object's own hash for an unbound line, and that
 * CutsPrecollectorEmpty returns its own Cuts list whatever faces it is given.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DradeTia.Geometry;
using DradeTia.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using DradeTia.GeometryAnalyzer.Models;
using Xunit;

namespace DradeTia.Tests;

public class GeometryTests
{
    /// <summary>
    /// Runs from (x0,0,0) to (x1,1,0), so the tests vary only the x coordinates of the ends.
    /// </summary>
    static Line L(double x0, double x1) => Line.CreateBound(new XYZ(x0, 0, 0), new XYZ(x1, 1, 0));

    [Fact]
    public void LineComparer_DropsOnlyLinesWithTheSameEndPointsInOrder()
    {
        var a = L(0, 5);
        var same = L(0 + 1e-12, 5);
        // Has the same two end points as a, but swapped, and is kept as distinct.
        var reversed = Line.CreateBound(new XYZ(5, 1, 0), new XYZ(0, 0, 0));
        var other = L(0, 6);

        var distinct = new[] { a, same, reversed, other }.Distinct(new LineComparer()).ToList();

        Assert.Equal(new[] { a, reversed, other }, distinct);
        Assert.Equal(new LineComparer().GetHashCode(a), new LineComparer().GetHashCode(L(0, 5)));
    }

    [Fact]
    public void LineComparer_HashFallsBackToTheObjectWhenAnEndPointCannotBeRead()
    {
        var unbound = Line.CreateUnbound(new XYZ(0, 0, 0), new XYZ(1, 0, 0));

        Assert.Equal(unbound.GetHashCode(), new LineComparer().GetHashCode(unbound));
    }

    [Fact]
    public void CutsPrecollectorEmpty_HandsBackItsOwnList()
    {
        var precollector = new CutsPrecollectorEmpty();
        precollector.Cuts.Add(new CutInfo());

        var cuts = precollector.CollectPossibleCuts(null, new List<FaceInfo> { new FaceInfo() });

        Assert.Same(precollector.Cuts, cuts);
    }
}
