// Stand-in for the native half of the pipeline module: the native functions that the shelf members of Peldevio's
// Peldevio.Utils wrappers call (plan route, ground model, slope utilities), with managed bodies over ShelfGround
// and ShelfMath.
using System;
using Teigha.DatabaseServices;
using Teigha.Geometry;

internal partial class Module1
{
	/// <summary>The plan route of the drawing; null when it has none.</summary>
	internal static ObjectId planId()
	{
		return ShelfGround.RouteId();
	}

	/// <summary>Distance along the route (m) to the point of the route nearest to the point; 0 without a route.</summary>
	internal static double planDistFromPoint(Point3d point)
	{
		Polyline route = ShelfGround.Route();
		return route == null ? 0.0 : ShelfGround.DistFromPoint(route, point);
	}

	/// <summary>The station (Piket units: 1 per 1000 m) of a distance along the route; the route starts at 0.</summary>
	internal static double planPiketFromDist(double dist)
	{
		return dist / 1000.0;
	}

	internal static unsafe Point3d gruntVertexOnPlan(DrabevikGruntUtils* utils, Point3d point)
	{
		Polyline route = ShelfGround.Route();
		return route == null ? point : ShelfGround.GroundVertex(route, point);
	}

	internal static unsafe Point3dCollection calculateGruntLine(DrabevikDigitalGruntModelShelf* model, Point3d pointOnPlan)
	{
		Point3dCollection result = new Point3dCollection();
		Polyline route = ShelfGround.Route();
		if (route == null) return result;
		foreach (Point3d p in ShelfGround.GroundLine(route, pointOnPlan)) result.Add(p);
		return result;
	}

	internal static double calcGruntLongitSlope(Point3d pointOnPlan)
	{
		Polyline route = ShelfGround.Route();
		return route == null ? 0.0 : ShelfGround.LongitSlope(route, ShelfGround.DistFromPoint(route, pointOnPlan));
	}

	internal static Point3dCollection normalizeSlope(Point3dCollection points, double above, double below)
	{
		Point3dCollection result = new Point3dCollection();
		if (points.Count == 0) return result;
		foreach (Point3d p in ShelfMath.NormalizeSlope(ShelfMath.ToList(points), above, below)) result.Add(p);
		return result;
	}

	internal static double calcTransSlope(Point3dCollection points, int mode)
	{
		return ShelfMath.TransSlope(ShelfMath.ToList(points), mode);
	}

	internal static void typeShelf(ref int type, ref int variant, double longitDeg, double transDeg)
	{
		ShelfMath.TypeShelf(ref type, ref variant, longitDeg, transDeg);
	}
}
