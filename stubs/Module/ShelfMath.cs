// Stand-in for the native half of the pipeline module: the arithmetic of the shelf (its C++ code is not in the
// repo). A cross-section is taken on the ground line across the route: x is the distance across it (+ to the right
// of the route's direction), y the height above the ground at the route. The shelf is a level bench: its cut slope
// foot lenToOtkos from the axis on the rising side, its outer edge lenToEmbankment from the axis on the falling
// side; the cut rises from the foot at 1:otkosTrench, the fill falls from the outer edge at 1:otkosEmb. Odd type
// variants (Вар I) lay the whole bench in the cut, even ones (Вар II) lay it at the ground of the axis, half in
// cut and half on fill; with the soil balance the bench of an even variant is lowered until cut equals fill.
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

internal static unsafe class ShelfMath
{
	internal const int ecNorm = 5100;
	internal const int ecError = -5001;

	/// <summary>The outlines and areas of one cross-section.</summary>
	internal class Section
	{
		internal List<Point3d> Ground = new List<Point3d>();
		/// <summary>Top of the cut slope on the ground, foot of the cut slope, end of the bench in the cut.</summary>
		internal List<Point3d> Cut = new List<Point3d>();
		/// <summary>Start of the fill on the bench, outer edge of the bench, toe of the fill slope; empty without fill.</summary>
		internal List<Point3d> Embankment = new List<Point3d>();
		/// <summary>The steps cut in the ground under the fill.</summary>
		internal List<Point3d> Steps = new List<Point3d>();
		internal double Area, AreaEmbankment, CutWidth, Koridor;
	}

	internal static List<Point3d> ToList(Point3dCollection points)
	{
		List<Point3d> list = new List<Point3d>();
		foreach (Point3d p in points) list.Add(p);
		return list;
	}

	/// <summary>Height of the ground line at x; the end segments are extended.</summary>
	internal static double GroundAt(List<Point3d> g, double x)
	{
		if (g.Count == 1) return g[0].Y;
		int i = 0;
		while (i < g.Count - 2 && x > g[i + 1].X) i++;
		Point3d a = g[i], b = g[i + 1];
		return b.X == a.X ? a.Y : a.Y + (b.Y - a.Y) * (x - a.X) / (b.X - a.X);
	}

	/// <summary>
	/// The first x from x0 in direction dir (+1/-1) where the ground meets the line y = y0 + k·|x - x0|; searched up to
	/// the end of the ground line, whose end x is given when they do not meet.
	/// </summary>
	internal static double Meet(List<Point3d> g, double x0, double y0, int dir, double k)
	{
		List<double> xs = g.Select(p => p.X).Where(x => (x - x0) * dir > 0).OrderBy(x => (x - x0) * dir).ToList();
		double xa = x0, fa = GroundAt(g, x0) - y0;
		if (fa <= 0) return x0;
		foreach (double xb in xs)
		{
			double fb = GroundAt(g, xb) - (y0 + k * Math.Abs(xb - x0));
			if (fb <= 0) return xa + (xb - xa) * fa / (fa - fb);
			xa = xb; fa = fb;
		}
		return xa;
	}

	/// <summary>Area between a chain (first to last) and the ground line under or over it, between the chain's ends.</summary>
	internal static double AreaToGround(List<Point3d> g, List<Point3d> chain)
	{
		double x1 = chain[0].X, x2 = chain[chain.Count - 1].X;
		List<Point3d> poly = new List<Point3d>(chain);
		IEnumerable<Point3d> between = g.Where(p => p.X > Math.Min(x1, x2) && p.X < Math.Max(x1, x2));
		poly.AddRange(x2 > x1 ? between.OrderByDescending(p => p.X) : between.OrderBy(p => p.X));
		double s = 0;
		for (int i = 0; i < poly.Count; i++)
		{
			Point3d a = poly[i], b = poly[(i + 1) % poly.Count];
			s += a.X * b.Y - b.X * a.Y;
		}
		return Math.Abs(s) / 2;
	}

	/// <summary>The cross-section of the shelf on the ground line g (sorted by x); right: 1 the ground rises to the right.</summary>
	internal static Section Calculate(List<Point3d> g, int right, MnpShelfPrepareData* data, bool balance)
	{
		g = g.OrderBy(p => p.X).ToList();
		int s = right == 1 ? 1 : -1;
		double xFoot = s * data->lenToOtkos, xEdge = -s * data->lenToEmbankment;
		double low = Math.Min(0.0, GroundAt(g, xEdge));
		Section result;
		if (data->variant % 2 == 1) result = AtLevel(g, s, data, low);
		else
		{
			result = AtLevel(g, s, data, 0.0);
			if (balance && result.Area < result.AreaEmbankment)
			{
				double hi = 0.0, lo = low;
				for (int i = 0; i < 60; i++)
				{
					double mid = (hi + lo) / 2;
					Section m = AtLevel(g, s, data, mid);
					if (m.Area < m.AreaEmbankment) hi = mid; else lo = mid;
				}
				result = AtLevel(g, s, data, (hi + lo) / 2);
			}
		}
		result.Koridor = data->lenToOtkos + data->lenToEmbankment;
		return result;
	}

	/// <summary>The cross-section with the bench at height y0.</summary>
	static Section AtLevel(List<Point3d> g, int s, MnpShelfPrepareData* data, double y0)
	{
		Section r = new Section { Ground = g };
		double xFoot = s * data->lenToOtkos, xEdge = -s * data->lenToEmbankment;
		double mTrench = data->otkosTrench, mEmb = data->otkosEmb;
		double xUp = mTrench > 0 ? Meet(g, xFoot, y0, s, 1.0 / mTrench) : xFoot;
		Point3d up = new Point3d(xUp, mTrench > 0 ? y0 + Math.Abs(xUp - xFoot) / mTrench : GroundAt(g, xFoot), 0);
		// the bench leaves the ground where the ground falls below it, at the outer edge at the latest
		double xDown = Meet(g, xFoot, y0, -s, 0.0);
		if ((xDown - xEdge) * -s > -1e-9) xDown = xEdge;
		r.Cut.AddRange(new[] { up, new Point3d(xFoot, y0, 0), new Point3d(xDown, y0, 0) });
		r.Area = AreaToGround(g, r.Cut);
		r.CutWidth = Math.Abs(up.X - xDown);
		if (xDown != xEdge)
		{
			// the fill slope meets the ground where the ground, turned upside down, falls below the slope turned so
			double xToe = mEmb > 0 ? Meet(g.Select(p => new Point3d(p.X, -p.Y, 0)).ToList(), xEdge, -y0, -s, 1.0 / mEmb) : xEdge;
			Point3d toe = new Point3d(xToe, mEmb > 0 ? y0 - Math.Abs(xToe - xEdge) / mEmb : GroundAt(g, xEdge), 0);
			r.Embankment.AddRange(new[] { new Point3d(xDown, y0, 0), new Point3d(xEdge, y0, 0), toe });
			r.AreaEmbankment = AreaToGround(g, r.Embankment);
			double w = data->wStupenka;
			if (w > 0)
			{
				double x = xDown - s * data->deltaFirstStep;
				if ((x - xToe) * -s < 0) r.Steps.Add(new Point3d(x, GroundAt(g, x), 0));
				while ((x - xToe) * -s < 0)
				{
					double next = x - s * w;
					if ((next - xToe) * -s > 0) next = xToe;
					r.Steps.Add(new Point3d(x, GroundAt(g, next), 0));
					r.Steps.Add(new Point3d(next, GroundAt(g, next), 0));
					x = next;
				}
			}
		}
		return r;
	}

	/// <summary>
	/// The part of the ground line around the axis that lies from below (height below) to above (height above) the
	/// ground at the axis: the line is cut where it first leaves that band on each side.
	/// </summary>
	internal static List<Point3d> NormalizeSlope(List<Point3d> g, double above, double below)
	{
		g = g.OrderBy(p => p.X).ToList();
		List<Point3d> result = new List<Point3d> { new Point3d(0, GroundAt(g, 0), 0) };
		foreach (int dir in new[] { 1, -1 })
		{
			Point3d prev = result[0];
			foreach (Point3d p in dir > 0 ? g.Where(q => q.X > 0) : g.Where(q => q.X < 0).Reverse())
			{
				if (p.Y <= above && p.Y >= -below)
				{
					if (dir > 0) result.Add(p); else result.Insert(0, p);
					prev = p;
					continue;
				}
				double limit = p.Y > above ? above : -below;
				Point3d cut = new Point3d(prev.X + (p.X - prev.X) * (limit - prev.Y) / (p.Y - prev.Y), limit, 0);
				if (dir > 0) result.Add(cut); else result.Insert(0, cut);
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Cross slope (tangent) of the ground line: 1 the gentlest segment, 2 end to end, 3 the steepest segment; points
	/// closer than 1e-6 across (the axis point beside a contour crossing on it) make no segment.
	/// </summary>
	internal static double TransSlope(List<Point3d> g, int mode)
	{
		List<double> slopes = new List<double>();
		for (int i = 0; i + 1 < g.Count; i++)
			if (Math.Abs(g[i + 1].X - g[i].X) > 1e-6) slopes.Add(Math.Abs((g[i + 1].Y - g[i].Y) / (g[i + 1].X - g[i].X)));
		if (slopes.Count == 0) return 0.0;
		if (mode == 1) return slopes.Min();
		if (mode == 3) return slopes.Max();
		Point3d a = g[0], b = g[g.Count - 1];
		return b.X == a.X ? 0.0 : Math.Abs((b.Y - a.Y) / (b.X - a.X));
	}

	/// <summary>
	/// Shelf type by the cross slope (degrees): I up to 18°, II up to 35°, III steeper; variant II (cut and fill) where
	/// the longitudinal slope is under 15° and the type is not III, else variant I (all in cut). The variant index
	/// runs over Тип I Вар I, Тип I Вар II, Тип II Вар I, Тип II Вар II, Тип III Вар I (1..5).
	/// </summary>
	internal static void TypeShelf(ref int type, ref int variant, double longitDeg, double transDeg)
	{
		transDeg = Math.Abs(transDeg);
		type = transDeg <= 18.0 ? 1 : transDeg <= 35.0 ? 2 : 3;
		int v = type < 3 && Math.Abs(longitDeg) < 15.0 ? 2 : 1;
		variant = (type - 1) * 2 + v;
	}
}
