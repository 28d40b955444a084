// Stand-in for the CAD host's Teigha.Geometry namespace: plain value types with the arithmetic the plug-ins call.
using System;

namespace Teigha.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public static Vector2d operator -(Point2d a, Point2d b) { return new Vector2d(a.X - b.X, a.Y - b.Y); }
        public static Point2d operator +(Point2d a, Vector2d b) { return new Point2d(a.X + b.X, a.Y + b.Y); }
        public static Point2d operator -(Point2d a, Vector2d b) { return new Point2d(a.X - b.X, a.Y - b.Y); }
        public override string ToString() { return "(" + X + "," + Y + ")"; }
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Point3d Origin { get { return new Point3d(0, 0, 0); } }
        public static Vector3d operator -(Point3d a, Point3d b) { return new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Point3d operator +(Point3d a, Vector3d b) { return new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public double DistanceTo(Point3d p) { return (p - this).Length; }
        public Point3d TransformBy(Matrix3d leftSide) { return leftSide.Apply(this); }
        public override string ToString() { return "(" + X + "," + Y + "," + Z + ")"; }
    }

    public struct Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }
        public static Vector2d operator *(Vector2d v, double d) { return new Vector2d(v.X * d, v.Y * d); }
        public Vector2d RotateBy(double angle) { return new Vector2d(X * Math.Cos(angle) - Y * Math.Sin(angle), X * Math.Sin(angle) + Y * Math.Cos(angle)); }
        /// <summary>The angle between the two vectors, 0 to pi.</summary>
        public double GetAngleTo(Vector2d v) { return Math.Abs(Math.Atan2(X * v.Y - Y * v.X, X * v.X + Y * v.Y)); }
        public bool IsZeroLength(Tolerance tolerance) { return Length <= tolerance.EqualVector; }
        public bool IsCodirectionalTo(Vector2d v, Tolerance tolerance) { return Math.Abs(X * v.Y - Y * v.X) <= tolerance.EqualVector * Length * v.Length && X * v.X + Y * v.Y > 0; }
        public bool IsCodirectionalTo(Vector2d v) { return Math.Abs(X * v.Y - Y * v.X) <= 1e-10 * Length * v.Length && X * v.X + Y * v.Y > 0; }
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }
        public static Vector3d XAxis { get { return new Vector3d(1, 0, 0); } }
        public static Vector3d YAxis { get { return new Vector3d(0, 1, 0); } }
        public static Vector3d ZAxis { get { return new Vector3d(0, 0, 1); } }
        public static Vector3d operator *(Vector3d v, double d) { return new Vector3d(v.X * d, v.Y * d, v.Z * d); }
        public Vector3d CrossProduct(Vector3d v) { return new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X); }
        /// <summary>The angle between the two vectors, 0 to pi.</summary>
        public double GetAngleTo(Vector3d v) { return Math.Atan2(CrossProduct(v).Length, X * v.X + Y * v.Y + Z * v.Z); }
    }
}
