// Stand-in for the native half of the pipeline module: the plan route and the digital ground model as the shelf
// code reads them from the drawing (the module's own route and ground objects are native and not in the repo).
// The route is the first polyline in model space; stations are distances along it from its first vertex. The
// ground is given by contour lines (горизонтали): the other polylines of model space that lie at a height
// (Elevation not 0); heights between them are interpolated along straight lines.
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.DatabaseServices;
using Teigha.Geometry;

internal static class ShelfGround
{
	/// <summary>How far the ground line of a cross-section reaches on each side of the route, m.</summary>
	internal const double HalfWidth = 50.0;

	static IEnumerable<Polyline> Polylines()
	{
		Database db = HostApplicationServices.WorkingDatabase;
		foreach (ObjectId id in (BlockTableRecord)db.CurrentSpaceId.GetObject(OpenMode.ForRead))
			if (!id.IsErased && id.GetObject(OpenMode.ForRead) is Polyline p) yield return p;
	}

	internal static ObjectId RouteId()
	{
		Polyline route = Route();
		return route == null ? ObjectId.Null : route.ObjectId;
	}

	internal static Polyline Route() { return Polylines().FirstOrDefault(); }

	internal static List<Polyline> Contours()
	{
		Polyline route = Route();
		return Polylines().Where(p => p != route && p.Elevation != 0.0).ToList();
	}

	static List<Point3d> Chain(Polyline p)
	{
		List<Point3d> pts = new List<Point3d>();
		for (int i = 0; i < p.NumberOfVertices; i++) pts.Add(new Point3d(p.GetPoint2dAt(i).X, p.GetPoint2dAt(i).Y, 0));
		if (p.Closed && pts.Count > 1) pts.Add(pts[0]);
		return pts;
	}

	/// <summary>Distance along the chain to the point of it closest to pt.</summary>
	static double DistAlong(List<Point3d> chain, Point3d pt)
	{
		double best = double.MaxValue, bestDist = 0, run = 0;
		for (int i = 0; i + 1 < chain.Count; i++)
		{
			Vector3d ab = chain[i + 1] - chain[i];
			double len = ab.Length;
			double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((pt.X - chain[i].X) * ab.X + (pt.Y - chain[i].Y) * ab.Y) / (len * len)));
			Point3d on = chain[i] + ab * t;
			double d = Math.Sqrt((on.X - pt.X) * (on.X - pt.X) + (on.Y - pt.Y) * (on.Y - pt.Y));
			if (d < best - 1e-9) { best = d; bestDist = run + t * len; }
			run += len;
		}
		return bestDist;
	}

	internal static double DistFromPoint(Polyline route, Point3d pt) { return DistAlong(Chain(route), pt); }

	internal static double RouteLength(Polyline route)
	{
		List<Point3d> chain = Chain(route);
		double run = 0;
		for (int i = 0; i + 1 < chain.Count; i++) run += (chain[i + 1] - chain[i]).Length;
		return run;
	}

	/// <summary>The point of the route at the distance (kept to its ends) and the route's direction there.</summary>
	internal static Point3d PointAtDist(Polyline route, double dist, out Vector3d dir)
	{
		List<Point3d> chain = Chain(route);
		double run = 0;
		dir = chain.Count > 1 ? chain[1] - chain[0] : Vector3d.XAxis;
		for (int i = 0; i + 1 < chain.Count; i++)
		{
			Vector3d ab = chain[i + 1] - chain[i];
			dir = ab;
			if (run + ab.Length >= dist || i + 2 == chain.Count)
				return chain[i] + ab * (ab.Length == 0 ? 0 : Math.Max(0, Math.Min(1, (dist - run) / ab.Length)));
			run += ab.Length;
		}
		return chain.Count > 0 ? chain[0] : Point3d.Origin;
	}

	/// <summary>Where the segment a-b crosses the contour lines: the fraction along a-b and the height (a contour's vertex once).</summary>
	static List<double[]> Crossings(Point3d a, Point3d b)
	{
		List<double[]> result = new List<double[]>();
		foreach (Polyline c in Contours())
		{
			List<Point3d> chain = Chain(c);
			for (int j = 0; j + 1 < chain.Count; j++)
			{
				Point3d p = chain[j], q = chain[j + 1];
				double den = (b.X - a.X) * (q.Y - p.Y) - (b.Y - a.Y) * (q.X - p.X);
				if (Math.Abs(den) < 1e-12) continue;
				double t = ((p.X - a.X) * (q.Y - p.Y) - (p.Y - a.Y) * (q.X - p.X)) / den;
				double u = ((p.X - a.X) * (b.Y - a.Y) - (p.Y - a.Y) * (b.X - a.X)) / den;
				if (t >= 0 && t <= 1 && u >= 0 && (u < 1 || j + 2 == chain.Count && !c.Closed)) result.Add(new[] { t, c.Elevation });
			}
		}
		return result;
	}

	/// <summary>The route's crossings with the contour lines: distance along the route and height, by distance.</summary>
	internal static List<double[]> Profile(Polyline route)
	{
		List<Point3d> chain = Chain(route);
		List<double[]> result = new List<double[]>();
		double run = 0;
		for (int i = 0; i + 1 < chain.Count; i++)
		{
			double len = (chain[i + 1] - chain[i]).Length;
			foreach (double[] c in Crossings(chain[i], chain[i + 1])) result.Add(new[] { run + c[0] * len, c[1] });
			run += len;
		}
		return result.OrderBy(c => c[0]).ToList();
	}

	/// <summary>The longitudinal ground slope (tangent) at the distance: between the contour crossings around it.</summary>
	internal static double LongitSlope(Polyline route, double dist)
	{
		List<double[]> profile = Profile(route);
		if (profile.Count < 2) return 0.0;
		int i = 0;
		while (i < profile.Count - 2 && profile[i + 1][0] < dist) i++;
		double dd = profile[i + 1][0] - profile[i][0];
		return dd == 0 ? 0.0 : (profile[i + 1][1] - profile[i][1]) / dd;
	}

	/// <summary>The contour crossing of the route nearest along it to the point; the point itself when there is none.</summary>
	internal static Point3d GroundVertex(Polyline route, Point3d pt)
	{
		List<double[]> profile = Profile(route);
		if (profile.Count == 0) return pt;
		double dist = DistFromPoint(route, pt);
		double nearest = profile.OrderBy(c => Math.Abs(c[0] - dist)).First()[0];
		return PointAtDist(route, nearest, out _);
	}

	/// <summary>
	/// The ground line across the route at the point of it: x along the right-hand normal (-HalfWidth..HalfWidth), y the
	/// height above the ground at the route (interpolated between the nearest crossings on both sides, or extended from
	/// the two nearest). Empty when fewer than two contour lines cross the line.
	/// </summary>
	internal static List<Point3d> GroundLine(Polyline route, Point3d onRoute)
	{
		Vector3d dir;
		PointAtDist(route, DistFromPoint(route, onRoute), out dir);
		double len = Math.Sqrt(dir.X * dir.X + dir.Y * dir.Y);
		Vector3d normal = new Vector3d(dir.Y / len, -dir.X / len, 0);
		Point3d axis = new Point3d(onRoute.X, onRoute.Y, 0);
		Point3d a = axis + normal * -HalfWidth, b = axis + normal * HalfWidth;
		List<Point3d> pts = Crossings(a, b).Select(c => new Point3d(-HalfWidth + c[0] * 2 * HalfWidth, c[1], 0)).OrderBy(p => p.X).ToList();
		List<Point3d> result = new List<Point3d>();
		if (pts.Count < 2) return result;
		int i = 0;
		while (i < pts.Count - 2 && pts[i + 1].X < 0) i++;
		Point3d p0 = pts[i], p1 = pts[i + 1];
		double z0 = p1.X == p0.X ? p0.Y : p0.Y + (p1.Y - p0.Y) * (0 - p0.X) / (p1.X - p0.X);
		foreach (Point3d p in pts) result.Add(new Point3d(p.X, p.Y - z0, 0));
		return result;
	}

	internal static List<Point3d> GroundLineAtDist(Polyline route, double dist)
	{
		return GroundLine(route, PointAtDist(route, dist, out _));
	}

	/// <summary>The distance along the route where the polyline crosses it; NaN when it does not.</summary>
	internal static double CrossingDist(Polyline route, Polyline line)
	{
		List<Point3d> chain = Chain(route), other = Chain(line);
		double run = 0;
		for (int i = 0; i + 1 < chain.Count; i++)
		{
			Point3d a = chain[i], b = chain[i + 1];
			for (int j = 0; j + 1 < other.Count; j++)
			{
				Point3d p = other[j], q = other[j + 1];
				double den = (b.X - a.X) * (q.Y - p.Y) - (b.Y - a.Y) * (q.X - p.X);
				if (Math.Abs(den) < 1e-12) continue;
				double t = ((p.X - a.X) * (q.Y - p.Y) - (p.Y - a.Y) * (q.X - p.X)) / den;
				double u = ((p.X - a.X) * (b.Y - a.Y) - (p.Y - a.Y) * (b.X - a.X)) / den;
				if (t >= 0 && t <= 1 && u >= 0 && u <= 1) return run + t * (b - a).Length;
			}
			run += (b - a).Length;
		}
		return double.NaN;
	}
}
