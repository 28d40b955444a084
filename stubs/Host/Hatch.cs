// Stand-in for the CAD host's hatches (Teigha.DatabaseServices.Hatch and its loops), the infinite line Xline and the geometry collections
// they take, with the members the geology screens (GridForms) call. A pattern is read from the host's
// pattern file (a .pat file named after the pattern, or acad.pat / ncad.pat, found through FindFile); evaluating
// the hatch cuts each line family of the pattern (dashes ignored) with the boundary loops.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Teigha.Geometry;

namespace Teigha.Geometry
{
    public class Point2dCollection : List<Point2d> { }
    public class DoubleCollection : List<double> { }

    public struct Tolerance
    {
        public Tolerance(double equalVector, double equalPoint) { EqualVector = equalVector; }
        public double EqualVector { get; }
    }

}

namespace Teigha.DatabaseServices
{
    /// <summary>An infinite line through BasePoint along UnitDir.</summary>
    public class Xline : Entity
    {
        public Point3d BasePoint { get; set; }
        public Vector3d UnitDir { get; set; } = Vector3d.XAxis;

        /// <summary>The foot of the perpendicular from the point to the line.</summary>
        public Point3d GetClosestPointTo(Point3d givenPoint, bool extend)
        {
            Vector3d d = UnitDir, v = givenPoint - BasePoint;
            double t = (v.X * d.X + v.Y * d.Y + v.Z * d.Z) / (d.X * d.X + d.Y * d.Y + d.Z * d.Z);
            return BasePoint + d * t;
        }
    }

    public enum HatchPatternType { UserDefined = 0, PreDefined = 1, CustomDefined = 2 }

    [Flags]
    public enum HatchLoopTypes { Default = 0, External = 1, Polyline = 2, Derived = 4, Textbox = 8, Outermost = 16 }

    public struct BulgeVertex
    {
        public BulgeVertex(Point2d vertex, double bulge) { Vertex = vertex; }
        public Point2d Vertex { get; }
    }

    public class BulgeVertexCollection : List<BulgeVertex> { }

    public class HatchLoop
    {
        public HatchLoop(HatchLoopTypes loopType) { }
        /// <summary>The loop's vertices (straight edges; bulges are not followed).</summary>
        public BulgeVertexCollection Polyline { get; } = new BulgeVertexCollection();
    }

    public class Hatch : Entity
    {
        readonly List<HatchLoop> loops = new List<HatchLoop>();
        readonly List<Point2d[]> lines = new List<Point2d[]>();
        List<double[]> families = new List<double[]>();   // angle (deg), x, y, dx, dy

        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public double Elevation { get; set; }
        public bool Associative { get; set; }
        public double PatternScale { get; set; } = 1.0;
        public int NumberOfHatchLines { get { return lines.Count; } }

        /// <summary>Takes the pattern's line families from the host's pattern file; an unknown name is refused.</summary>
        public void SetHatchPattern(HatchPatternType patType, string patName)
        {
            families = PatternFile.Find(patName) ?? throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.InvalidInput);
        }

        public void AppendLoop(HatchLoop loop) { loops.Add(loop); }

        /// <summary>A loop from its vertices and one bulge per vertex (bulges are not followed, as above).</summary>
        public void AppendLoop(HatchLoopTypes loopType, Point2dCollection vertices, DoubleCollection bulges)
        {
            HatchLoop loop = new HatchLoop(loopType);
            foreach (Point2d vertex in vertices) loop.Polyline.Add(new BulgeVertex(vertex, 0));
            loops.Add(loop);
        }

        /// <summary>Cuts every line of every family (at PatternScale) with the loops.</summary>
        public void EvaluateHatch(bool underEstimateNumLines)
        {
            lines.Clear();
            var edges = new List<Point2d[]>();
            foreach (HatchLoop l in loops)
                for (int i = 0; i < l.Polyline.Count; i++)
                {
                    Point2d a = l.Polyline[i].Vertex, b = l.Polyline[(i + 1) % l.Polyline.Count].Vertex;
                    if (a.X != b.X || a.Y != b.Y) edges.Add(new[] { a, b });
                }
            if (edges.Count == 0) return;
            var all = edges.SelectMany(e => e).ToList();
            double minX = all.Min(p => p.X), maxX = all.Max(p => p.X), minY = all.Min(p => p.Y), maxY = all.Max(p => p.Y);
            double reach = Math.Sqrt((maxX - minX) * (maxX - minX) + (maxY - minY) * (maxY - minY)) + 1;
            foreach (double[] f in families)
            {
                double ang = f[0] * Math.PI / 180, s = PatternScale;
                double ux = Math.Cos(ang), uy = Math.Sin(ang), nx = -uy, ny = ux;
                // offset between lines, in the family's own axes, turned by the angle
                double ox = (f[3] * ux - f[4] * uy) * s, oy = (f[3] * uy + f[4] * ux) * s;
                double step = ox * nx + oy * ny;
                if (Math.Abs(step) < 1e-9) continue;
                double baseN = f[1] * s * nx + f[2] * s * ny;
                double cN = ((minX + maxX) / 2) * nx + ((minY + maxY) / 2) * ny;
                int k0 = (int)Math.Floor((cN - reach - baseN) / step), k1 = (int)Math.Ceiling((cN + reach - baseN) / step);
                for (int k = Math.Min(k0, k1); k <= Math.Max(k0, k1); k++)
                {
                    double n = baseN + k * step;
                    Point2d o = new Point2d(n * nx, n * ny);
                    var ts = new List<double>();
                    foreach (Point2d[] e in edges)
                    {
                        double da = (e[0].X * nx + e[0].Y * ny) - n, db = (e[1].X * nx + e[1].Y * ny) - n;
                        if ((da < 0) == (db < 0)) continue;
                        double t = da / (da - db);
                        double px = e[0].X + (e[1].X - e[0].X) * t, py = e[0].Y + (e[1].Y - e[0].Y) * t;
                        ts.Add((px - o.X) * ux + (py - o.Y) * uy);
                    }
                    ts.Sort();
                    for (int i = 0; i + 1 < ts.Count; i += 2)
                        if (ts[i + 1] - ts[i] > 1e-9)
                            lines.Add(new[] { new Point2d(o.X + ux * ts[i], o.Y + uy * ts[i]), new Point2d(o.X + ux * ts[i + 1], o.Y + uy * ts[i + 1]) });
                }
            }
        }

        /// <summary>The hatch line at index: through its start point, along it to its end point.</summary>
        public Line2d GetHatchLineDataAt(int index)
        {
            if (index < 0 || index >= lines.Count) throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.InvalidInput);
            return new Line2d(lines[index][0], lines[index][1]);
        }
    }

    /// <summary>Reads pattern definitions: "*NAME,description" then lines "angle, x, y, dx, dy[, dashes…]".</summary>
    static class PatternFile
    {
        internal static List<double[]> Find(string name)
        {
            foreach (string file in new[] { name + ".pat", "ncad.pat", "acad.pat" })
            {
                string path;
                try { path = HostApplicationServices.Current.FindFile(file, HostApplicationServices.WorkingDatabase, FindFileHint.Default); }
                catch (Teigha.Runtime.Exception) { continue; }
                List<double[]> found = Read(path, name);
                if (found != null) return found;
            }
            return null;
        }

        static List<double[]> Read(string path, string name)
        {
            List<double[]> current = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";")) continue;
                if (line.StartsWith("*"))
                {
                    if (current != null) return current;
                    string n = line.Substring(1).Split(',')[0].Trim();
                    if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) current = new List<double[]>();
                    continue;
                }
                if (current == null) continue;
                string[] p = line.Split(',');
                if (p.Length < 5) continue;
                current.Add(p.Take(5).Select(v => double.Parse(v.Trim(), CultureInfo.InvariantCulture)).ToArray());
            }
            return current;
        }
    }
}
