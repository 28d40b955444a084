// Stand-in for the CAD host: curves and the geometry the shelf section (SyteRia) calls: Curve (closest point,
// first derivative, area, intersections of straight-segment chains), Polyline3d, Point3dCollection, Matrix3d
// mirroring, Line3d, Plane, RotatedDimension, the transient viewport geometry, the editor's point monitor and text prompt.
// Curves here are chains of straight segments (polylines); bulges are not followed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Teigha.Geometry
{
    public class Point3dCollection : IEnumerable
    {
        readonly List<Point3d> points = new List<Point3d>();

        public int Count { get { return points.Count; } }
        public Point3d this[int index] { get { return points[index]; } set { points[index] = value; } }
        public int Add(Point3d value) { points.Add(value); return points.Count - 1; }
        public IEnumerator GetEnumerator() { return points.GetEnumerator(); }
    }

    /// <summary>An unbounded line through a point along a direction.</summary>
    public class Line3d
    {
        public Line3d(Point3d point, Vector3d vector) { Point = point; Direction = vector; }
        internal Point3d Point { get; }
        internal Vector3d Direction { get; }
    }

    /// <summary>An affine transformation: p' = A p + t.</summary>
    public struct Matrix3d
    {
        readonly double[] a;   // row-major 3x3, then the translation

        Matrix3d(double[] a) { this.a = a; }

        /// <summary>The mirror image in the line: each point goes to the other side of the line, at the same distance.</summary>
        public static Matrix3d Mirroring(Line3d line)
        {
            Vector3d d = line.Direction * (1.0 / line.Direction.Length);
            double[] u = { d.X, d.Y, d.Z }, p = { line.Point.X, line.Point.Y, line.Point.Z };
            double[] m = new double[12];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    m[i * 3 + j] = 2 * u[i] * u[j] - (i == j ? 1 : 0);
            for (int i = 0; i < 3; i++)
                m[9 + i] = p[i] - (m[i * 3] * p[0] + m[i * 3 + 1] * p[1] + m[i * 3 + 2] * p[2]);
            return new Matrix3d(m);
        }

        internal Point3d Apply(Point3d p)
        {
            if (a == null) return p;
            return new Point3d(a[0] * p.X + a[1] * p.Y + a[2] * p.Z + a[9],
                               a[3] * p.X + a[4] * p.Y + a[5] * p.Z + a[10],
                               a[6] * p.X + a[7] * p.Y + a[8] * p.Z + a[11]);
        }
    }

    public class Plane : IDisposable
    {
        Point3d origin;
        Vector3d normal = Vector3d.ZAxis;

        public void Set(Point3d origin, Vector3d normal) { this.origin = origin; this.normal = normal; }
        public void Dispose() { }
    }
}

namespace Teigha.DatabaseServices
{
    public enum Intersect { OnBothOperands = 0, ExtendThis = 1, ExtendArgument = 2, ExtendBoth = 3 }

    public enum Poly3dType { SimplePoly = 0, QuadSplinePoly = 1, CubicSplinePoly = 2 }

    /// <summary>A curve as the chain of its points (Points), straight between them.</summary>
    public abstract class Curve : Entity
    {
        internal abstract List<Point3d> Points();

        public Point3d GetClosestPointTo(Point3d givenPoint, bool extend)
        {
            List<Point3d> pts = Points();
            if (pts.Count == 1) return pts[0];
            Point3d best = pts[0];
            double bestDist = double.MaxValue;
            for (int i = 0; i + 1 < pts.Count; i++)
            {
                Point3d p = OnSegment(pts[i], pts[i + 1], givenPoint, extend && i == 0, extend && i == pts.Count - 2);
                double d = p.DistanceTo(givenPoint);
                if (d < bestDist) { bestDist = d; best = p; }
            }
            return best;
        }

        /// <summary>The direction of the segment the point lies on, as long as the segment (one unit of parameter).</summary>
        public Vector3d GetFirstDerivative(Point3d point)
        {
            List<Point3d> pts = Points();
            int best = 0;
            double bestDist = double.MaxValue;
            for (int i = 0; i + 1 < pts.Count; i++)
            {
                double d = OnSegment(pts[i], pts[i + 1], point, false, false).DistanceTo(point);
                if (d < bestDist - 1e-9) { bestDist = d; best = i; }
            }
            return pts[best + 1] - pts[best];
        }

        /// <summary>The area the curve encloses in its plane (XY here), closing it from the last point to the first.</summary>
        public double Area
        {
            get
            {
                List<Point3d> pts = Points();
                double s = 0;
                for (int i = 0; i < pts.Count; i++)
                {
                    Point3d a = pts[i], b = pts[(i + 1) % pts.Count];
                    s += a.X * b.Y - b.X * a.Y;
                }
                return Math.Abs(s) / 2;
            }
        }

        /// <summary>Crossings (in XY) with another curve or an infinite line; ExtendThis/ExtendBoth extend this chain's end segments.</summary>
        public void IntersectWith(Entity entityPointer, Intersect intersectType, Plane projectionPlane, Point3dCollection points, long thisGraphicSystemMarker, long otherGraphicSystemMarker)
        {
            bool extendThis = intersectType == Intersect.ExtendThis || intersectType == Intersect.ExtendBoth;
            bool extendOther = intersectType == Intersect.ExtendArgument || intersectType == Intersect.ExtendBoth;
            List<Point3d> mine = Points();
            List<Point3d> other;
            bool otherInfinite = false;
            if (entityPointer is Xline xline)
            {
                other = new List<Point3d> { xline.BasePoint, xline.BasePoint + xline.UnitDir };
                otherInfinite = true;
            }
            else if (entityPointer is Curve curve) other = curve.Points();
            else throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.InvalidInput);
            for (int i = 0; i + 1 < mine.Count; i++)
                for (int j = 0; j + 1 < other.Count; j++)
                {
                    Point3d a = mine[i], b = mine[i + 1], c = other[j], d = other[j + 1];
                    double den = (b.X - a.X) * (d.Y - c.Y) - (b.Y - a.Y) * (d.X - c.X);
                    if (Math.Abs(den) < 1e-12) continue;
                    double t = ((c.X - a.X) * (d.Y - c.Y) - (c.Y - a.Y) * (d.X - c.X)) / den;
                    double u = ((c.X - a.X) * (b.Y - a.Y) - (c.Y - a.Y) * (b.X - a.X)) / den;
                    if (!Within(t, extendThis && i == 0, extendThis && i == mine.Count - 2)) continue;
                    if (!otherInfinite && !Within(u, extendOther && j == 0, extendOther && j == other.Count - 2)) continue;
                    points.Add(a + (b - a) * t);
                }
        }

        static bool Within(double t, bool openStart, bool openEnd)
        {
            return (openStart || t >= -1e-9) && (openEnd || t <= 1 + 1e-9);
        }

        static Point3d OnSegment(Point3d a, Point3d b, Point3d p, bool openStart, bool openEnd)
        {
            Vector3d ab = b - a, ap = p - a;
            double len2 = ab.X * ab.X + ab.Y * ab.Y + ab.Z * ab.Z;
            if (len2 == 0) return a;
            double t = (ap.X * ab.X + ap.Y * ab.Y + ap.Z * ab.Z) / len2;
            if (t < 0 && !openStart) t = 0;
            if (t > 1 && !openEnd) t = 1;
            return a + ab * t;
        }
    }

    /// <summary>A polyline through 3D points (simple type only: straight segments).</summary>
    public class Polyline3d : Curve
    {
        readonly List<Point3d> vertices = new List<Point3d>();

        public Polyline3d(Poly3dType polyType, Point3dCollection vertices, bool closed)
        {
            foreach (Point3d p in vertices) this.vertices.Add(p);
            Closed = closed;
        }

        public bool Closed { get; set; }

        internal override List<Point3d> Points()
        {
            List<Point3d> points = new List<Point3d>(vertices);
            if (Closed && points.Count > 1) points.Add(points[0]);
            return points;
        }

        public void TransformBy(Matrix3d transform)
        {
            for (int i = 0; i < vertices.Count; i++) vertices[i] = vertices[i].TransformBy(transform);
        }
    }

    /// <summary>A linear dimension measured along the Rotation direction between the two extension line points.</summary>
    public class RotatedDimension : Entity
    {
        public Point3d XLine1Point { get; set; }
        public Point3d XLine2Point { get; set; }
        public Point3d DimLinePoint { get; set; }
        public string DimensionText { get; set; } = "";
        public double Rotation { get; set; }
    }
}

namespace Teigha.GraphicsInterface
{
    /// <summary>Transient graphics of the viewport; the stand-in has no drawing window, so nothing is drawn.</summary>
    public class ViewportGeometry
    {
        public bool Polyline(Point3dCollection points, Vector3d normal, IntPtr subEntityMarker) { return true; }
    }

    public class ViewportDraw
    {
        internal ViewportDraw(ViewportGeometry geometry) { Geometry = geometry; }
        public ViewportGeometry Geometry { get; }
    }
}

namespace HostMgd.EditorInput
{
    public delegate void PointMonitorEventHandler(object sender, PointMonitorEventArgs e);

    /// <summary>The point under the cursor, as the host computed it, and the viewport to draw transient graphics in.</summary>
    public class InputPointContext
    {
        internal InputPointContext(Point3d computedPoint, Teigha.GraphicsInterface.ViewportDraw drawContext)
        {
            ComputedPoint = computedPoint;
            DrawContext = drawContext;
        }

        public Point3d ComputedPoint { get; }
        public Teigha.GraphicsInterface.ViewportDraw DrawContext { get; }
    }

    public class PointMonitorEventArgs : EventArgs
    {
        internal PointMonitorEventArgs(InputPointContext context) { Context = context; }
        public InputPointContext Context { get; }
    }

    /// <summary>Lets the drawing take input while a dialog is up; End (or Dispose) gives control back.</summary>
    public sealed class EditorUserInteraction : IDisposable
    {
        internal EditorUserInteraction() { }
        public void End() { }
        public void Dispose() { }
    }

    public sealed partial class Editor
    {
        readonly Teigha.GraphicsInterface.ViewportGeometry viewport = new Teigha.GraphicsInterface.ViewportGeometry();

        /// <summary>Raised each time the cursor rests on a point (a "~x,y" line or a picked point here).</summary>
        public event PointMonitorEventHandler PointMonitor;

        public EditorUserInteraction StartUserInteraction(Control modalForm)
        {
            return new EditorUserInteraction();
        }

        /// <summary>A line of text; an empty line or "esc" cancel.</summary>
        public PromptResult GetString(string message)
        {
            string answer = Prompt(message);
            return new PromptResult(answer == null ? PromptStatus.Cancel : PromptStatus.OK, answer);
        }

        void OnPointMonitor(Point3d point)
        {
            PointMonitor?.Invoke(this, new PointMonitorEventArgs(new InputPointContext(point, new Teigha.GraphicsInterface.ViewportDraw(viewport))));
        }
    }
}
