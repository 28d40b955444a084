// Stand-in for the CAD host's drawn shapes (Teigha.DatabaseServices): polylines, lines and single-line texts with
// the members the plug-ins call. Each persists its own data in the drawing file (see DatabaseServices.cs).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    public class Polyline : Entity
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

    public class Line : Entity
    {
        public Line() { }
        public Line(Point3d pointer1, Point3d pointer2) { StartPoint = pointer1; EndPoint = pointer2; }

        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }

        internal override void Write(XmlElement e)
        {
            base.Write(e);
            e.SetAttribute("start", Point(StartPoint));
            e.SetAttribute("end", Point(EndPoint));
        }

        internal override void Read(XmlElement e)
        {
            base.Read(e);
            StartPoint = Point(e.GetAttribute("start"));
            EndPoint = Point(e.GetAttribute("end"));
        }

        internal static string Point(Point3d p) { return Database.Text(p.X) + "," + Database.Text(p.Y) + "," + Database.Text(p.Z); }

        internal static Point3d Point(string s)
        {
            double[] v = s.Split(',').Select(t => double.Parse(t, CultureInfo.InvariantCulture)).ToArray();
            return new Point3d(v[0], v[1], v[2]);
        }
    }

    /// <summary>A single-line text: its insertion point (left end of the baseline), height and angle in radians.</summary>
    public class DBText : Entity
    {
        public Point3d Position { get; set; }
        public string TextString { get; set; } = "";
        public double Height { get; set; } = 2.5;
        public double Rotation { get; set; }

        internal override void Write(XmlElement e)
        {
            base.Write(e);
            e.SetAttribute("position", Line.Point(Position));
            e.SetAttribute("height", Database.Text(Height));
            e.SetAttribute("rotation", Database.Text(Rotation));
            e.InnerText = TextString;
        }

        internal override void Read(XmlElement e)
        {
            base.Read(e);
            Position = Line.Point(e.GetAttribute("position"));
            Height = double.Parse(e.GetAttribute("height"), CultureInfo.InvariantCulture);
            Rotation = double.Parse(e.GetAttribute("rotation"), CultureInfo.InvariantCulture);
            TextString = e.InnerText;
        }
    }
}
