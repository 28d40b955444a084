// Stand-in for the CAD host: a 2D line (Teigha.Geometry.Line2d) and the lightweight polyline entity
// (Teigha.DatabaseServices.Polyline), with the members the plug-ins call (GridForms DialogsRun: extents, offset curves of
// straight segments).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Teigha.Geometry;

namespace Teigha.Geometry
{
    /// <summary>An unbounded line through a point along a direction.</summary>
    public class Line2d
    {
        readonly Point2d point;
        readonly Vector2d direction;

        public Line2d() : this(new Point2d(0, 0), new Vector2d(1, 0)) { }
        public Line2d(Point2d point, Vector2d direction) { this.point = point; this.direction = direction; }
        /// <summary>The line through both points; they stay its StartPoint and EndPoint.</summary>
        public Line2d(Point2d point1, Point2d point2) : this(point1, point2 - point1) { }

        public Point2d StartPoint { get { return point; } }
        public Point2d EndPoint { get { return point + direction; } }

        /// <summary>The crossing point, or null for parallel lines.</summary>
        public Point2d[] IntersectWith(Line2d other)
        {
            double cross = direction.X * other.direction.Y - direction.Y * other.direction.X;
            if (Math.Abs(cross) < 1e-12) return null;
            Vector2d d = other.point - point;
            double t = (d.X * other.direction.Y - d.Y * other.direction.X) / cross;
            return new[] { point + direction * t };
        }
    }
}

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
        public void Add(DBObject value) { items.Add(value); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class Polyline : Curve
    {
        readonly List<Point2d> vertices = new List<Point2d>();

        public double Elevation { get; set; }
        public bool Closed { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public int NumberOfVertices { get { return vertices.Count; } }

        /// <summary>Empties the polyline (reuse false) or keeps its first numVerticesToKeep vertices.</summary>
        public void Reset(bool reuse, int numVerticesToKeep)
        {
            if (!reuse) vertices.Clear();
            else if (numVerticesToKeep < vertices.Count) vertices.RemoveRange(numVerticesToKeep, vertices.Count - numVerticesToKeep);
        }

        /// <summary>Inserts a vertex before the one at index; bulge and widths are not kept (straight, thin segments only).</summary>
        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
        {
            vertices.Insert(index, pt);
        }

        public Point2d GetPoint2dAt(int index) { return vertices[index]; }
        public void SetPointAt(int index, Point2d point) { vertices[index] = point; }

        public Polyline() { }
        public Polyline(int vertices) { }

        /// <summary>The vertices at the elevation, the first again at the end when closed (for Curve).</summary>
        internal override List<Point3d> Points()
        {
            List<Point3d> points = vertices.Select(p => new Point3d(p.X, p.Y, Elevation)).ToList();
            if (Closed && points.Count > 1) points.Add(points[0]);
            return points;
        }

        public Extents3d GeometricExtents
        {
            get
            {
                if (vertices.Count == 0) throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.InvalidInput);
                return new Extents3d(new Point3d(vertices.Min(p => p.X), vertices.Min(p => p.Y), 0),
                                     new Point3d(vertices.Max(p => p.X), vertices.Max(p => p.Y), 0));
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
            var poly = new Polyline { Closed = true, Layer = Layer };
            for (int i = 0; i < n; i++)
            {
                Point2d[] p = shifted[(i + n - 1) % n], q = shifted[i];
                Point2d[] hit = new Line2d(p[0], p[1] - p[0]).IntersectWith(new Line2d(q[0], q[1] - q[0]));
                poly.vertices.Add(hit == null ? q[0] : hit[0]);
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

        internal override void Write(XmlElement e)
        {
            base.Write(e);
            e.SetAttribute("elevation", Database.Text(Elevation));
            e.SetAttribute("closed", Closed ? "1" : "0");
            e.SetAttribute("vertices", string.Join(" ", vertices.Select(p => Database.Text(p.X) + "," + Database.Text(p.Y))));
        }

        internal override void Read(XmlElement e)
        {
            base.Read(e);
            Elevation = double.Parse(e.GetAttribute("elevation"), CultureInfo.InvariantCulture);
            Closed = e.GetAttribute("closed") == "1";
            foreach (string p in e.GetAttribute("vertices").Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                string[] xy = p.Split(',');
                vertices.Add(new Point2d(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture)));
            }
        }
    }
}
