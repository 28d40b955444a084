// Stand-in for the CAD host: a 2D line (Teigha.Geometry.Line2d) and the lightweight polyline entity
// (Teigha.DatabaseServices.Polyline), with the members the pipeline module's helpers (002 Triangle, EditVertex) call.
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
    public class Polyline : Entity
    {
        readonly List<Point2d> vertices = new List<Point2d>();

        public Point2d GetPoint2dAt(int index) { return vertices[index]; }
        public void SetPointAt(int index, Point2d point) { vertices[index] = point; }

        internal override void Write(XmlElement e)
        {
            base.Write(e);
            e.SetAttribute("vertices", string.Join(" ", vertices.Select(p => p.X.ToString("R", CultureInfo.InvariantCulture) + "," + p.Y.ToString("R", CultureInfo.InvariantCulture))));
        }

        internal override void Read(XmlElement e)
        {
            base.Read(e);
            foreach (string v in e.GetAttribute("vertices").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] xy = v.Split(',');
                vertices.Add(new Point2d(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture)));
            }
        }
    }
}
