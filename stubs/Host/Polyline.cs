// Stand-in for the CAD host: a 2D line (Teigha.Geometry.Line2d) and the lightweight polyline entity
// (Teigha.DatabaseServices.Polyline), with the members the plug-ins call.
using System;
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

        public Line2d(Point2d point, Vector2d direction) { this.point = point; this.direction = direction; }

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
