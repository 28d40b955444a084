/*
 * Builds a rectangular hatch with a predefined pattern and lets callers read its pattern lines
 * back by index. GetHatchCount creates the hatch in the shared static field, evaluates it and
 * returns its line count. GetHatchLine then reads lines from that same hatch, and CloseHatch
 * disposes it. Calls go in that order: count, read indices, close.
 */
using System;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;

namespace GridForms
{
    public class DatabaseExtensions
    {
        /// <summary>
        /// Shared between calls: GetHatchCount sets it, GetHatchLine reads it and CloseHatch clears
        /// it. It is null before the first count and after closing.
        /// </summary>
        public static Teigha.DatabaseServices.Hatch hatch;
        private static void appendLoop(Teigha.DatabaseServices.Hatch ht, HatchLoopTypes loopType, Point2dCollection vertices, DoubleCollection bulges)
        {
            ht.AppendLoop(loopType, vertices, bulges);
        }
        /// <summary>
        /// Turns a library exception from the line lookup into its error status, so callers check a
        /// return value instead of catching.
        /// </summary>
        public static ErrorStatus GetHatchLineDataAt(Teigha.DatabaseServices.Hatch ht, int index, ref Point2d pt1, ref Point2d pt2)
        {
            try
            {
                Line2d line = ht.GetHatchLineDataAt(index);
                pt1 = line.StartPoint;
                pt2 = line.EndPoint;
                return ErrorStatus.OK;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return ex.ErrorStatus;
            }
        }
        public static Int32 GetHatchCount(string name, double scale, double X1, double Y1, double X2, double Y2)
        {

            // The loop is the rectangle with corners (X1,Y1) and (X2,Y2), closed by repeating the
            // first point. For example, (0,0) and (10,5) give (0,0),(10,0),(10,5),(0,5),(0,0).
            Point2dCollection poly = new Point2dCollection();
            DoubleCollection bulgeCollection = new DoubleCollection();
            poly.Add(new Point2d(X1, Y1));
            poly.Add(new Point2d(X2, Y1));
            poly.Add(new Point2d(X2, Y2));
            poly.Add(new Point2d(X1, Y2));
            poly.Add(new Point2d(X1, Y1));
            // One zero bulge per vertex makes every edge straight.
            bulgeCollection.Add(0.0);
            bulgeCollection.Add(0.0);
            bulgeCollection.Add(0.0);
            bulgeCollection.Add(0.0);
            bulgeCollection.Add(0.0);
            hatch = new Teigha.DatabaseServices.Hatch();
            hatch.SetDatabaseDefaults();
            hatch.Normal = new Vector3d(0, 0, 1);
            hatch.Elevation = 0;
            hatch.Associative = false;
            hatch.PatternScale = 1.0;
            hatch.SetHatchPattern(HatchPatternType.PreDefined, name);
            appendLoop(hatch, HatchLoopTypes.Default, poly, bulgeCollection);
            // Evaluation computes the pattern lines inside the loop, so NumberOfHatchLines is
            // meaningful only after this call.
            hatch.EvaluateHatch(false);
            return hatch.NumberOfHatchLines;
        }
        /// <summary>
        /// Returns false and zero coordinates when no hatch is held or it has no line at index i.
        /// </summary>
        public static bool GetHatchLine(int i, out double X1, out double Y1, out double X2, out double Y2)
        {
            X1 = 0;
            Y1 = 0;
            X2 = 0;
            Y2 = 0;
            Point2d pt1 = new Point2d();
            Point2d pt2 = new Point2d();
            if (hatch != null)
            {
                if (GetHatchLineDataAt(hatch, i, ref pt1, ref pt2) == Teigha.Runtime.ErrorStatus.OK)
                {
                    X1 = pt1.X;
                    Y1 = pt1.Y;
                    X2 = pt2.X;
                    Y2 = pt2.Y;
                    return true;
                }

            }
            return false;
        }
        public static void CloseHatch()
        {
            if(hatch!= null)
                hatch.Dispose();
            // Clearing the field makes later GetHatchLine calls return false until GetHatchCount
            // builds a new hatch.
            hatch = null;
        }
    }
}
