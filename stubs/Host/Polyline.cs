// Stand-in for the CAD host's light-weight polyline (Teigha.DatabaseServices.Polyline) with the members the geology
// screens (007_GridForms) call: vertices, closing, extents and offset curves (straight segments only).
// NOTE for merging: the `profile` branch adds its own Polyline in stubs/Host/Entities.cs; join the two classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    public struct Extents3d
    {
        public Extents3d(Point3d min, Point3d max) { MinPoint = min; MaxPoint = max; }
        public Point3d MinPoint { get; }
        public Point3d MaxPoint { get; }
    }

    public class DBObjectCollection : IEnumerable
    {
        readonly List<DBObject> items = new List<DBObject>();
        public int Count { get { return items.Count; } }
        public DBObject this[int index] { get { return items[index]; } }
        public void Add(DBObject value) { items.Add(value); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Polyline : Entity
    {
        readonly List<Point2d> vertices = new List<Point2d>();

        public bool Closed { get; set; }
        public double Elevation { get; set; }
        public int NumberOfVertices { get { return vertices.Count; } }

        /// <summary>Inserts a vertex before the one at index (segments stay straight; widths are not kept).</summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth) { vertices.Insert(index, pt); }

        public Point2d GetPoint2dAt(int index) { return vertices[index]; }

        public Extents3d GeometricExtents
        {
            get
            {
                if (vertices.Count == 0) throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.InvalidInput);
                return new Extents3d(new Point3d(vertices.Min(p => p.X), vertices.Min(p => p.Y), Elevation),
                                     new Point3d(vertices.Max(p => p.X), vertices.Max(p => p.Y), Elevation));
            }
        }

        /// <summary>
        /// The closed polyline moved by offsetDist to the left of its direction (each edge shifted, neighbours met
        /// again); empty when the result would turn inside out or lose an edge, as the host gives no curve then.
        /// </summary>
        public DBObjectCollection GetOffsetCurves(double offsetDist)
        {
            var result = new DBObjectCollection();
            int n = vertices.Count;
            if (n < 3 || !Closed) return result;
            var shifted = new List<Point2d[]>();
            for (int i = 0; i < n; i++)
            {
                Point2d a = vertices[i], b = vertices[(i + 1) % n];
                double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
                if (len < 1e-12) return result;
                double ox = -dy / len * offsetDist, oy = dx / len * offsetDist;
                shifted.Add(new[] { new Point2d(a.X + ox, a.Y + oy), new Point2d(b.X + ox, b.Y + oy) });
            }
            var poly = new Polyline { Closed = true, Elevation = Elevation, Layer = Layer };
            for (int i = 0; i < n; i++)
            {
                Point2d[] p = shifted[(i + n - 1) % n], q = shifted[i];
                double d1x = p[1].X - p[0].X, d1y = p[1].Y - p[0].Y, d2x = q[1].X - q[0].X, d2y = q[1].Y - q[0].Y;
                double den = d1x * d2y - d1y * d2x;
                Point2d v = Math.Abs(den) < 1e-12 ? q[0]
                    : new Point2d(p[0].X + d1x * (((q[0].X - p[0].X) * d2y - (q[0].Y - p[0].Y) * d2x) / den),
                                  p[0].Y + d1y * (((q[0].X - p[0].X) * d2y - (q[0].Y - p[0].Y) * d2x) / den));
                poly.vertices.Add(v);
            }
            // every edge must keep its direction, and the area its sign
            for (int i = 0; i < n; i++)
            {
                Point2d a = poly.vertices[i], b = poly.vertices[(i + 1) % n], c = vertices[i], d = vertices[(i + 1) % n];
                if ((b.X - a.X) * (d.X - c.X) + (b.Y - a.Y) * (d.Y - c.Y) <= 0) return result;
            }
            if (Math.Sign(Area(poly.vertices)) != Math.Sign(Area(vertices))) return result;
            result.Add(poly);
            return result;
        }

        static double Area(List<Point2d> pts)
        {
            double s = 0;
            for (int i = 0; i < pts.Count; i++) s += pts[i].X * pts[(i + 1) % pts.Count].Y - pts[(i + 1) % pts.Count].X * pts[i].Y;
            return s / 2;
        }
    }
}
