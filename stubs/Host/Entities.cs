// Stand-in for the CAD host's drawn shapes (Teigha.DatabaseServices): lines and single-line texts with (polylines: Polyline.cs)
// the members the plug-ins call. Each persists its own data in the drawing file (see DatabaseServices.cs).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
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
