/*
 * Models three consecutive points A, B and C, with B as the vertex between two segments. It
 * computes each segment's signed angle, the horizontal and vertical spans, and a shape class for
 * B. The Recalc methods move only B: they intersect a line from A or C at a chosen angle with a
 * constraint line and return a Triangle in which A and C are unchanged. CalcUklons supplies the
 * angles used by UklonA, UklonC, the distance-based recalculations and Draw.
 */
using System;
using Teigha.Geometry;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Utils
{
    public class Triangle
    {
	public enum TriType { Up = 1, Dwn = -1, UpUp = 2, DwnDwn = -2}
    
        private Point2d A;
        private Point2d B;
        private Point2d C;

        /// <summary>
        /// Reference axes for CalcUklons and the distance recalculations; they are public fields,
        /// so changing them changes every angle those methods compute.
        /// </summary>
        public Vector2d VectorX = new Vector2d(1, 0);
        public Vector2d VectorY = new Vector2d(0, 1);
            
        public Triangle(Point2d ptA, Point2d ptB, Point2d ptC)
        {
            A = ptA;
            B = ptB;
            C = ptC;
        }
        
        public Point2d PtA
        {
            get { return A; }
            set { A = value; }
        }

        public Point2d PtB
        {
            get { return B; }
            set { B = value; }
        }

        public Point2d PtC
        {
            get { return C; }
            set { C = value; }
        }

        public double UklonA
        {
            get
            {
                double uklon1, uklon2;
                CalcUklons(out uklon1, out uklon2);
                return uklon1;
            }
        }

        public double UklonC
        {
            get
            {
                double uklon1, uklon2;
                CalcUklons(out uklon1, out uklon2);
                return uklon2;
            }
        }

        /// <summary>
        /// Spans are absolute differences, so they don't show which point lies left of or below the
        /// other.
        /// </summary>
        public double HorAB
        {
            get { return Math.Abs(A.X - B.X); }
        }

        public double HorBC
        {
            get { return Math.Abs(B.X - C.X); }
        }

        public double HorAC
        {
            get { return Math.Abs(A.X - C.X); }
        }

        public double VertAB
        {
            get { return Math.Abs(A.Y - B.Y); }
        }

        public double VertBC
        {
            get { return Math.Abs(B.Y - C.Y); }
        }

        public double VertAC
        {
            get { return Math.Abs(A.Y - C.Y); }
        }

        /// <summary>
        /// True when B−A and C−B point the same way, that is, A, B and C lie on one line in that
        /// order.
        /// </summary>
        public bool IsStraight
        {
            get
            {
                Vector2d vecAB = A - B;
                Vector2d vecBC = B - C;
                return (vecAB.IsCodirectionalTo(vecBC));
            }
        }

        /// <summary>
        /// Tests run in order, each with DistEps slack: B at or above both neighbours gives Up, at
        /// or below both gives Dwn, falling A&gt;B&gt;C gives DwnDwn, rising gives UpUp, otherwise
        /// 0. A(0,0), B(10,5), C(20,0) meets the first test and returns Up.
        /// </summary>
        public TriType TriangleType()
        {
            if ((B.Y >= A.Y - Constants.DistEps) && (B.Y >= C.Y - Constants.DistEps))
                return TriType.Up;
            else if ((B.Y <= A.Y + Constants.DistEps) && (B.Y <= C.Y + Constants.DistEps))
                return TriType.Dwn;
            else if ((A.Y > B.Y + Constants.DistEps) && (B.Y > C.Y + Constants.DistEps))
                return TriType.DwnDwn;
            else if ((C.Y > B.Y + Constants.DistEps) && (B.Y > A.Y + Constants.DistEps))
                return TriType.UpUp;
            return (TriType) 0;
        }

        /// <summary>
        /// B becomes the intersection of a line from A at angle uklon1 and a line from C at angle
        /// −uklon2. A NaN angle returns this same object, and no intersection returns an unchanged
        /// copy.
        /// </summary>
        public Triangle RecalcTriangleFromUklons(double uklon1, double uklon2)
        {
            if (double.IsNaN(uklon1) || double.IsNaN(uklon2))
                return this;
            Vector2d vecX = new Vector2d(1, 0);
            Vector2d vec1 = vecX.RotateBy(uklon1);
            Vector2d vec2 = vecX.RotateBy(-uklon2);
            Line2d line1 = new Line2d(A, vec1);
            Line2d line2 = new Line2d(C, vec2);
            Point2d[] pts = line1.IntersectWith(line2);
            if (pts.Length < 1)
                return new Triangle(A, B, C);
            return new Triangle(A, B, C) { PtB = pts[0] };
        }

        /// <summary>
        /// B slides along the vertical through its current position. With uklonC NaN it meets the
        /// line from A at uklonA; with uklonA NaN it meets the line from C at −uklonC; with neither
        /// NaN an unchanged copy comes back.
        /// </summary>
        public Triangle RecalcTriangleFromUklonsFixAxis(double uklonA, double uklonC)
        {
            Line2d	line = new Line2d(B, new Vector2d(0, 1));
            if (double.IsNaN(uklonC))
            {
                Vector2d vec = new Vector2d(1, 0);
                vec = vec.RotateBy(uklonA);
                Line2d line1 = new Line2d(A, vec);
                Point2d[] pts = line1.IntersectWith(line);
                if (pts.Length < 1)
                    return new Triangle(A, B, C);
                return new Triangle(A, B, C) { PtB = pts[0] };
            }
            else if (double.IsNaN(uklonA))
            {
                Vector2d vec = new Vector2d(1, 0);
                vec = vec.RotateBy(-uklonC);
                Line2d line2 = new Line2d(C, vec);
                Point2d[] pts = line2.IntersectWith(line);
                if (pts.Length < 1)
                    return new Triangle(A, B, C);
                return new Triangle(A, B, C) { PtB = pts[0] };
            }
            return new Triangle(A, B, C);
        }

        /// <summary>
        /// GetAngleTo gives 0 to π, so the sign comes from the angle to VectorY, and a segment
        /// pointing downward gets a negative value. A(0,0), B(10,10), C(20,0) give uklonA = π/4 and
        /// uklonC = −π/4.
        /// </summary>
        public void CalcUklons(out double uklonA, out double uklonC)
        {
            Vector2d vec1 = B - A;
            Vector2d vec2 = C - B;
            uklonA = VectorX.GetAngleTo(vec1);
            uklonC = VectorX.GetAngleTo(vec2);
            if (VectorY.GetAngleTo(vec1) > Math.PI / 2)
                uklonA *= -1;
            if (VectorY.GetAngleTo(vec2) > Math.PI / 2)
                uklonC *= -1;
        }

        /// <summary>
        /// Puts B on the vertical at A.X + distX, along the current angle of AB from A when
        /// fixUklonA is true, or from C at UklonC otherwise. With A(0,0), B(10,10) and distX 5, the
        /// π/4 line meets x = 5 at the new B (5,5).
        /// </summary>
        public Triangle RecalcTriangleFromHorizDistA(double distX, bool fixUklonA)
        {
            Line2d line1 = new Line2d(new Point2d(A.X + distX, A.Y), VectorY);
            Point2d[] pts = null;
            if (fixUklonA)
            {
                Vector2d vec = VectorX.RotateBy(UklonA);
                Line2d line2 = new Line2d(A, vec);
                pts = line2.IntersectWith(line1);
            }
            else
            {
                Vector2d vec = VectorX.RotateBy(UklonC);
                Line2d line2 = new Line2d(C, vec);
                pts = line2.IntersectWith(line1);
            }
            if (pts == null || pts.Length < 1)
                return new Triangle(A, B, C);
            return new Triangle(A, B, C) { PtB = pts[0] };
        }

        /// <summary>
        /// Same approach as the horizontal case, with B placed on the horizontal line at A.Y +
        /// distY.
        /// </summary>
        public Triangle RecalcTriangleFromVertDistA(double distY, bool fixUklonA)
        {
            Line2d line1 = new Line2d(new Point2d(A.X, A.Y + distY), VectorX);
            Point2d[] pts	= null;
            if (fixUklonA)
            {
                Vector2d vec = VectorX.RotateBy(UklonA);
                Line2d line2 = new Line2d(A, vec);
                pts = line2.IntersectWith(line1);
            }
            else
            {
                Vector2d vec = VectorX.RotateBy(UklonC);
                Line2d line2 = new Line2d(C, vec);
                pts = line2.IntersectWith(line1);
            }
            if (pts == null || pts.Length < 1)
                return new Triangle(A, B, C);
            return new Triangle(A, B, C) { PtB = pts[0] };
        }

	/// <summary>
	/// Coordinates reach GDI+ unscaled, and its y-axis grows downward, so the caller's transform
	/// decides how this looks. AB is drawn red and labelled at A, BC green and labelled at C.
	/// </summary>
	public void Draw(Graphics g)
	{
	    double	uklonA, uklonC;
	    Graphics gr = g;
	    CalcUklons(out uklonA, out uklonC);
	    gr.SmoothingMode = SmoothingMode.AntiAlias;
	    gr.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
	    gr.DrawLine(Pens.Red, (float)A.X, (float)A.Y, (float)B.X, (float)B.Y);
	    gr.DrawString(uklonA.ToString("G5"), new Font("Arial", 8), Brushes.Red, new PointF((float)A.X, (float)A.Y));
	    gr.DrawLine(Pens.Green, (float)B.X, (float)B.Y, (float)C.X, (float)C.Y);
	    gr.DrawString(uklonC.ToString("G5"), new Font("Arial", 8), Brushes.Green, new PointF((float)C.X, (float)C.Y));
	}
    }
}
