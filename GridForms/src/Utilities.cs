/*
 * Draws the lines of a Teigha Hatch pattern with GDI+, either into a panel's paint event or into
 * one owner-drawn C1FlexGrid cell. For each hatch line, both entry points first build its
 * direction and normal. They project the four corners of the drawing area onto the line through
 * its base point to learn how far the family of parallel lines must reach across the area and
 * along it. They then draw the base line and each shifted copy through the matching DrawHatchLine
 * overload. That overload walks the scaled dash pattern forward from the base point, and the
 * reversed pattern backward. All hatch values are multiplied by scale, which maps pattern units to
 * pixels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Teigha.Geometry;
using Teigha.DatabaseServices;

namespace GridForms
{
    /// <summary>
    /// Holds only static members. Each drawing call creates its own pens and tolerance and keeps no
    /// state between calls.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// Hatches the panel area in coordinates with Y pointing up. Each hatch line gets one base
        /// line plus as many parallel copies as are needed to cover the area on both sides of it. A
        /// null hatch draws nothing.
        /// </summary>
        public static void DrawHatchInPanel(ref System.Windows.Forms.PaintEventArgs e, ref Hatch hatch, float scale)
        {
            if (hatch == null)
                return;
            // Clears any earlier transform, moves the origin down by the clip height and flips Y.
            // A hatch point (x, 0) therefore lands on the row at the clip height, and positive Y
            // runs up the panel.
            e.Graphics.ResetTransform();
            e.Graphics.TranslateTransform(0, e.ClipRectangle.Height);
            e.Graphics.ScaleTransform(1.0f, -1.0f);
            // The tolerance used by every zero-length and codirection test below. A corner whose
            // offset from the line is shorter than this counts as lying on the line.
            Tolerance tol = new Tolerance(0.01, 0.01);

            Pen blackPen = new Pen(System.Drawing.Color.Black, 1);
            // Координаты углов панели:
            Point2d LBpt = new Point2d(0, 0);
            Point2d LPpt = new Point2d(0, e.ClipRectangle.Bottom);
            Point2d RPpt = new Point2d(e.ClipRectangle.Right, e.ClipRectangle.Bottom);
            Point2d RBpt = new Point2d(e.ClipRectangle.Right, 0);

            // 3D copies of the corners, with Z fixed at 0, because Xline.GetClosestPointTo takes
            // and returns Point3d.
            Point3d pt0 = new Point3d(LBpt.X, LBpt.Y, 0);
            Point3d pt1 = new Point3d(LPpt.X, LPpt.Y, 0);
            Point3d pt2 = new Point3d(RPpt.X, RPpt.Y, 0);
            Point3d pt3 = new Point3d(RBpt.X, RBpt.Y, 0);

            // Each hatch line is independent: its own direction, base point, dash list and copy
            // step.
            for (int i = 0; i < hatch.getLineCount(); i++)
            {
                HatchLine hLine = hatch.getLine(i);
                // Unit direction of the line: (1, 0) rotated by the angle, which HatchLine stores
                // in degrees and is converted to radians here. An angle of 90 gives (0, 1).
                Vector2d lineVec = new Vector2d(1.0, 0.0);
                lineVec = lineVec.RotateBy((hLine.angle * Math.PI) / 180.0);
                // Base point of this line family in pixels. Every parallel copy is placed relative
                // to it.
                Point2d offset = new Point2d(hLine.X * scale, hLine.Y * scale);
                Vector2d normVec = lineVec;
                // The normal, 90 degrees counter-clockwise from the direction. Copies on this side
                // are drawn by the first offset loop, and copies on the other side by the second.
                normVec = normVec.RotateBy(Math.PI / 2);
                // Unbounded line through the base point, built only to project the corners onto
                // it.
                Xline xLine = new Xline();
                xLine.BasePoint = new Point3d(offset.X, offset.Y, 0);
                xLine.UnitDir = new Vector3d(lineVec.X, lineVec.Y, 0);
                // Flattens the strips into alternating scaled entries, length then gap.
                // DrawHatchLine skips negative entries as gaps and draws all others, so a line
                // with no strips ends up with an empty list and is drawn solid.
                List<double> dashValues = new List<double>();
                for (int j = 0; j < hLine.getStripCount(); j++)
                {
                    HatchStrip strip = hLine.getStrip(j);
                    dashValues.Add(strip.length * scale);
                    dashValues.Add(strip.gap * scale);
                }

                // Reversed copy for walking backward from the base point. For [2, -1] it is [-1,
                // 2]: going backward first crosses the 1-unit gap and then the 2-unit dash, which
                // is exactly what the forward pattern shows just before the base point.
                List<double> revDashValues = new List<double>();
                if (dashValues.Count > 0)
                {
                    for (int j = 0; j < dashValues.Count; j++)
                        revDashValues.Add(dashValues[j]);
                    revDashValues.Reverse();
                }

                // Feet of the perpendiculars from each corner onto the line through the base
                // point.
                Point3d baspt0 = xLine.GetClosestPointTo(pt0, true);
                Point3d baspt1 = xLine.GetClosestPointTo(pt1, true);
                Point3d baspt2 = xLine.GetClosestPointTo(pt2, true);
                Point3d baspt3 = xLine.GetClosestPointTo(pt3, true);

                Point2d basept0 = new Point2d(baspt0.X, baspt0.Y);
                Point2d basept1 = new Point2d(baspt1.X, baspt1.Y);
                Point2d basept2 = new Point2d(baspt2.X, baspt2.Y);
                Point2d basept3 = new Point2d(baspt3.X, baspt3.Y);

                // Perpendicular offsets of the corners from the line. Each is parallel to normVec,
                // pointing either with it or against it.
                Vector2d vecpt0 = LBpt - basept0;
                Vector2d vecpt1 = LPpt - basept1;
                Vector2d vecpt2 = RPpt - basept2;
                Vector2d vecpt3 = RBpt - basept3;

                // The largest perpendicular distance of any corner on the normVec side (distPlus)
                // and on the opposite side (distMinus). These bound how many parallel copies each
                // offset loop draws. A corner lying on the line adds to neither.
                double distPlus = 0;
                double distMinus = 0;

                if (!vecpt0.IsZeroLength(tol))
                {
                    // A non-zero offset can only be parallel to the normal. So anything not
                    // codirectional with normVec is counted on the opposite side.
                    if (vecpt0.IsCodirectionalTo(normVec, tol))
                    {
                        if (vecpt0.Length > distPlus)
                            distPlus = vecpt0.Length;
                    }
                    else
                        if (vecpt0.Length > distMinus)
                        distMinus = vecpt0.Length;
                }

                if (!vecpt1.IsZeroLength(tol))
                {
                    if (vecpt1.IsCodirectionalTo(normVec, tol))
                    {
                        if (vecpt1.Length > distPlus)
                            distPlus = vecpt1.Length;
                    }
                    else
                        if (vecpt1.Length > distMinus)
                        distMinus = vecpt1.Length;
                }

                if (!vecpt2.IsZeroLength(tol))
                {
                    if (vecpt2.IsCodirectionalTo(normVec, tol))
                    {
                        if (vecpt2.Length > distPlus)
                            distPlus = vecpt2.Length;
                    }
                    else
                        if (vecpt2.Length > distMinus)
                        distMinus = vecpt2.Length;
                }

                if (!vecpt3.IsZeroLength(tol))
                {
                    if (vecpt3.IsCodirectionalTo(normVec, tol))
                    {
                        if (vecpt3.Length > distPlus)
                            distPlus = vecpt3.Length;
                    }
                    else
                        if (vecpt3.Length > distMinus)
                        distMinus = vecpt3.Length;
                }

                // The same projections again, this time measured along the line from the base
                // point instead of across it.
                Point3d aspt0 = xLine.GetClosestPointTo(pt0, true);
                Point3d aspt1 = xLine.GetClosestPointTo(pt1, true);
                Point3d aspt2 = xLine.GetClosestPointTo(pt2, true);
                Point3d aspt3 = xLine.GetClosestPointTo(pt3, true);

                Point2d aspt0_2d = new Point2d(aspt0.X, aspt0.Y);
                Point2d aspt1_2d = new Point2d(aspt1.X, aspt1.Y);
                Point2d aspt2_2d = new Point2d(aspt2.X, aspt2.Y);
                Point2d aspt3_2d = new Point2d(aspt3.X, aspt3.Y);

                // Vectors from the base point to each corner's projection. They are parallel to
                // lineVec, so their length and direction give a signed position along the line.
                Vector2d aslineVec0 = aspt0_2d - offset;
                Vector2d aslineVec1 = aspt1_2d - offset;
                Vector2d aslineVec2 = aspt2_2d - offset;
                Vector2d aslineVec3 = aspt3_2d - offset;

                // al_distPlus and al_distMinus are the farthest projections ahead of and behind
                // the base point; they tell DrawHatchLine where to stop each walk. al_distMinPlus
                // is the smallest signed position along lineVec, and al_distMinMinus the smallest
                // along -lineVec; they tell it where drawing may begin. Example: positions -5, 2,
                // 3 and 10 give 10, 5, -5 and -10.
                double al_distPlus = 0;
                double al_distMinus = 0;
                double al_distMinPlus = double.MaxValue;
                double al_distMinMinus = double.MaxValue;

                if (!aslineVec0.IsZeroLength(tol))
                {
                    // Ahead of the base point, the length is a positive position t. It can raise
                    // the forward maximum and lower the forward minimum, and -t can lower the
                    // backward minimum.
                    if (aslineVec0.IsCodirectionalTo(lineVec, tol))
                    {
                        if (aslineVec0.Length > al_distPlus)
                            al_distPlus = aslineVec0.Length;
                        if (aslineVec0.Length < al_distMinPlus)
                            al_distMinPlus = aslineVec0.Length;
                        if (-aslineVec0.Length < al_distMinMinus)
                            al_distMinMinus = -aslineVec0.Length;
                    }
                    else
                    {
                        // Behind the base point, the position is minus the length, so the roles
                        // swap: the length feeds the backward maximum and minimum, and its
                        // negative feeds the forward minimum.
                        if (aslineVec0.Length > al_distMinus)
                            al_distMinus = aslineVec0.Length;
                        if (-aslineVec0.Length < al_distMinPlus)
                            al_distMinPlus = -aslineVec0.Length;
                        if (aslineVec0.Length < al_distMinMinus)
                            al_distMinMinus = aslineVec0.Length;
                    }
                }
                else
                {
                    // A corner that projects onto the base point has position 0. Both minimums are
                    // therefore capped at 0.
                    if (al_distMinPlus > 0)
                        al_distMinPlus = 0;
                    if (al_distMinMinus > 0)
                        al_distMinMinus = 0;
                }

                // The same update for the corner at the top-left in panel coordinates.
                if (!aslineVec1.IsZeroLength(tol))
                {
                    if (aslineVec1.IsCodirectionalTo(lineVec, tol))
                    {
                        if (aslineVec1.Length > al_distPlus)
                            al_distPlus = aslineVec1.Length;
                        if (aslineVec1.Length < al_distMinPlus)
                            al_distMinPlus = aslineVec1.Length;
                        if (-aslineVec1.Length < al_distMinMinus)
                            al_distMinMinus = -aslineVec1.Length;
                    }
                    else
                    {
                        if (aslineVec1.Length > al_distMinus)
                            al_distMinus = aslineVec1.Length;
                        if (-aslineVec1.Length < al_distMinPlus)
                            al_distMinPlus = -aslineVec1.Length;
                        if (aslineVec1.Length < al_distMinMinus)
                            al_distMinMinus = aslineVec1.Length;
                    }
                }
                else
                {
                    if (al_distMinPlus > 0)
                        al_distMinPlus = 0;
                    if (al_distMinMinus > 0)
                        al_distMinMinus = 0;
                }

                // The same update for the top-right corner.
                if (!aslineVec2.IsZeroLength(tol))
                {
                    if (aslineVec2.IsCodirectionalTo(lineVec, tol))
                    {
                        if (aslineVec2.Length > al_distPlus)
                            al_distPlus = aslineVec2.Length;
                        if (aslineVec2.Length < al_distMinPlus)
                            al_distMinPlus = aslineVec2.Length;
                        if (-aslineVec2.Length < al_distMinMinus)
                            al_distMinMinus = -aslineVec2.Length;
                    }
                    else
                    {
                        if (aslineVec2.Length > al_distMinus)
                            al_distMinus = aslineVec2.Length;
                        if (-aslineVec2.Length < al_distMinPlus)
                            al_distMinPlus = -aslineVec2.Length;
                        if (aslineVec2.Length < al_distMinMinus)
                            al_distMinMinus = aslineVec2.Length;
                    }
                }
                else
                {
                    if (al_distMinPlus > 0)
                        al_distMinPlus = 0;
                    if (al_distMinMinus > 0)
                        al_distMinMinus = 0;
                }

                // The same update for the bottom-right corner. After this block all four corners
                // have been folded into the four limits.
                if (!aslineVec3.IsZeroLength(tol))
                {
                    if (aslineVec3.IsCodirectionalTo(lineVec, tol))
                    {
                        if (aslineVec3.Length > al_distPlus)
                            al_distPlus = aslineVec3.Length;
                        if (aslineVec3.Length < al_distMinPlus)
                            al_distMinPlus = aslineVec3.Length;
                        if (-aslineVec3.Length < al_distMinMinus)
                            al_distMinMinus = -aslineVec3.Length;
                    }
                    else
                    {
                        if (aslineVec3.Length > al_distMinus)
                            al_distMinus = aslineVec3.Length;
                        if (-aslineVec3.Length < al_distMinPlus)
                            al_distMinPlus = -aslineVec3.Length;
                        if (aslineVec3.Length < al_distMinMinus)
                            al_distMinMinus = aslineVec3.Length;
                    }
                }
                else
                {
                    if (al_distMinPlus > 0)
                        al_distMinPlus = 0;
                    if (al_distMinMinus > 0)
                        al_distMinMinus = 0;
                }

                // Draws the line through the base point itself, before any shifted copies.
                DrawHatchLine(dashValues, revDashValues, offset, ref e, blackPen, al_distPlus, al_distMinus, al_distMinPlus, al_distMinMinus, lineVec);

                // Makes the row step non-negative across the line. Negating deltaX as well keeps
                // the same set of copies, because the steps k*(deltaX, deltaY) then simply run in
                // the opposite order. The negated pair is written back to hLine's members.
                if (hLine.deltaY < 0)
                {
                    hLine.deltaY = -hLine.deltaY;
                    hLine.deltaX = -hLine.deltaX;

                }
                // Saved so the second loop starts from the base line's limits rather than from
                // those the first loop has already shifted.
                double sal_distPlus = al_distPlus;
                double sal_distMinus = al_distMinus;
                double sal_distMinPlus = al_distMinPlus;
                double sal_distMinMinus = al_distMinMinus;

                // Copies on the normVec side. Copy k sits k*deltaY*scale across the line and
                // k*deltaX*scale along it, and the loop stops once a copy would pass the farthest
                // corner. Example: deltaY 2, scale 1.5 and distPlus 10 give copies at 3, 6 and 9.
                for (int k = 1; k * hLine.deltaY * scale < distPlus; k++)
                {
                    Point2d newBasePt = offset + normVec * k * hLine.deltaY * scale + lineVec * k * hLine.deltaX * scale;
                    // Moving the base forward by deltaX*scale along the line moves every corner
                    // back by that much relative to it. The forward limits shrink and the backward
                    // limits grow by the same amount at each step.
                    al_distPlus -= hLine.deltaX * scale;
                    al_distMinus += hLine.deltaX * scale;
                    al_distMinPlus -= hLine.deltaX * scale;
                    al_distMinMinus += hLine.deltaX * scale;
                    DrawHatchLine(dashValues, revDashValues, newBasePt, ref e, blackPen, al_distPlus, al_distMinus, al_distMinPlus, al_distMinMinus, lineVec);
                }

                // Restores the base line's limits before walking the other side.
                al_distPlus = sal_distPlus;
                al_distMinus = sal_distMinus;
                al_distMinPlus = sal_distMinPlus;
                al_distMinMinus = sal_distMinMinus;

                // Copies on the opposite side. Each base moves back by one step across and along
                // the line, so the along-line limits shift the opposite way from the first loop.
                for (int k = 1; k * hLine.deltaY * scale < distMinus; k++)
                {
                    Point2d newBasePt = offset - normVec * k * hLine.deltaY * scale - lineVec * k * hLine.deltaX * scale;
                    al_distPlus += hLine.deltaX * scale;
                    al_distMinus -= hLine.deltaX * scale;
                    al_distMinPlus += hLine.deltaX * scale;
                    al_distMinMinus -= hLine.deltaX * scale;
                    DrawHatchLine(dashValues, revDashValues, newBasePt, ref e, blackPen, al_distPlus, al_distMinus, al_distMinPlus, al_distMinMinus, lineVec);
                }

            }

        }

        /// <summary>
        /// Draws one hatch line through basePt. It goes forward along lineVec up to al_distPlus
        /// using the pattern, then backward up to al_distMinus using the reversed pattern. A dash
        /// is drawn only when its far end lies past the matching minimum, so dashes that end before
        /// the area begins are skipped.
        /// </summary>
        private static void DrawHatchLine(List<double> dashValues, List<double> revDashValues, Point2d basePt, ref System.Windows.Forms.PaintEventArgs e, Pen blackPen, double al_distPlus, double al_distMinus, double al_distMinPlus, double al_distMinMinus, Vector2d lineVec)
        {
            // Если массив пустой, то линия сплошная и рисуем ее без штриховки
            if (dashValues.Count == 0)
            {
                Point2d endPt = basePt + lineVec * al_distPlus;
                e.Graphics.DrawLine(blackPen, (float)basePt.X, (float)basePt.Y, (float)endPt.X, (float)endPt.Y);
            }
            else // значения массива интерпретируются как нечетные - длина штриха, четные - длина пробела
            {
                // prevPt is the start of the current segment, and curLen is the distance from
                // basePt to its end. The index wraps to 0, so the pattern repeats for as long as
                // the walk continues.
                Point2d prevPt = basePt;
                double curLen = 0;
                int idx = 0;
                for (; ; )
                {
                    if (idx >= dashValues.Count)
                        idx = 0;
                    double curDash = dashValues[idx];
                    bool draw = true;
                    // A negative entry is a gap: its length still moves the walk forward, but
                    // nothing is drawn for it.
                    if (curDash < 0)
                    {
                        draw = false;
                        curDash = -curDash;
                    }
                    // The limit is checked before the next segment is added, so the last segment
                    // may run past al_distPlus. Example: limit 5 and pattern [2, -1]: segments end
                    // at 2, 3, 5 and 6, and the next check stops the walk because 6 exceeds 5.
                    if (al_distPlus < curLen)
                        break;
                    curLen += curDash;
                    Point2d newPt = basePt + lineVec * curLen;
                    // curLen is the far end of the segment, so a dash that starts before
                    // al_distMinPlus but ends after it is still drawn in full.
                    if (draw && curLen > al_distMinPlus)
                    {
                        // Entries shorter than one unit, such as zero-length dots, are drawn one
                        // unit longer so they stay visible. A dot at position 4 becomes a line
                        // from 4 to 5, while prevPt still advances only to newPt.
                        if (curDash < 1)
                        {
                            Point2d endPt = basePt + lineVec * (curLen + 1);
                            e.Graphics.DrawLine(blackPen, (float)prevPt.X, (float)prevPt.Y, (float)endPt.X, (float)endPt.Y);
                        }
                        else
                        {
                            e.Graphics.DrawLine(blackPen, (float)prevPt.X, (float)prevPt.Y, (float)newPt.X, (float)newPt.Y);
                        }
                    }
                    // The next segment starts where this one ends, whether or not this one was
                    // drawn.
                    prevPt = newPt;
                    idx++;
                }
            }

            // Если установленный массив штрихов пуст, то линия сплошная и рисуем ее без штриховки
            if (revDashValues.Count == 0)
            {
                // With no pattern, the backward half is a single segment reaching al_distMinus
                // behind the base point.
                Point2d endPt = basePt - lineVec * al_distMinus;
                e.Graphics.DrawLine(blackPen, (float)basePt.X, (float)basePt.Y, (float)endPt.X, (float)endPt.Y);
            }

            else // значения массива интерпретируются как нечетные - длина штриха, четные - длина пробела
            {
                // The backward walk mirrors the forward one: positions are subtracted from basePt,
                // and the reversed list keeps the pattern continuous across the base point.
                Point2d prevPt = basePt;
                double curLen = 0;
                int idx = 0;

                for (; ; )
                {
                    if (idx >= revDashValues.Count)
                        idx = 0;
                    double curDash = revDashValues[idx];
                    bool draw = true;
                    if (curDash < 0)
                    {
                        draw = false;
                        curDash = -curDash;
                    }
                    // al_distMinus is a distance behind basePt, so the same check-before-add stop
                    // rule applies. The last backward segment may likewise overshoot.
                    if (al_distMinus < curLen)
                        break;
                    curLen += curDash;
                    Point2d newPt = basePt - lineVec * curLen;
                    // al_distMinMinus is the smallest corner position measured along -lineVec.
                    // Backward dashes that end before the area begins are skipped.
                    if (draw && curLen > al_distMinMinus)
                    {
                        if (curDash < 1)
                        {
                            Point2d endPt = basePt - lineVec * (curLen + 1);
                            e.Graphics.DrawLine(blackPen, (float)prevPt.X, (float)prevPt.Y, (float)endPt.X, (float)endPt.Y);
                        }
                        else
                        {
                            e.Graphics.DrawLine(blackPen, (float)prevPt.X, (float)prevPt.Y, (float)newPt.X, (float)newPt.Y);
                        }
                    }
                    prevPt = newPt;
                    idx++;
                }
            }
        }

        /// <summary>
        /// Paints one grid cell: fills it with the window colour, draws grey lines on its right and
        /// bottom edges, then hatches it in screen coordinates with Y downward. The hatch is
        /// flipped vertically through the mirrored angle, base points and step below. A null hatch
        /// returns before anything is painted.
        /// </summary>
        public static void DrawHatchInField(ref C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e, ref Hatch hatch, float scale)
        {
            if (hatch == null)
                return;

            // The same 0.01 tolerance as in the panel version. Here the lines are drawn in the
            // text colour, and the cell background and edges follow the system colours.
            Tolerance tol = new Tolerance(0.01, 0.01);
            Pen blackPen = new Pen(SystemColors.WindowText);
            Pen greyPen = new Pen(SystemColors.Control);
            SolidBrush brush = new SolidBrush(SystemColors.Window);
            // The fill happens before the clip is narrowed, and it covers the whole cell bounds.
            e.Graphics.FillRectangle(brush, e.Bounds);
            // Saves the caller's clip so it can be restored at the end, and limits all drawing to
            // this cell. Segments that run past the cell are trimmed here.
            Region saveClip = e.Graphics.Clip;
            Rectangle cellRect = e.Bounds;
            e.Graphics.Clip = new Region(cellRect);

            // Cell corners with Y values one pixel less than Top and Bottom. Unlike the panel
            // version there is no Y flip, so these are plain screen coordinates.
            int xPos0 = cellRect.Left;
            int yPos0 = cellRect.Top - 1;
            int xPos1 = cellRect.Right;
            int yPos1 = cellRect.Bottom - 1;

            // Координаты углов внутренней области клетки гриида:
            Point2d LBpt = new Point2d(xPos0, yPos0);
            Point2d LPpt = new Point2d(xPos0, yPos1);
            Point2d RPpt = new Point2d(xPos1, yPos1);
            Point2d RBpt = new Point2d(xPos1, yPos0);

            Point3d pt0 = new Point3d(LBpt.X, LBpt.Y, 0);
            Point3d pt1 = new Point3d(LPpt.X, LPpt.Y, 0);
            Point3d pt2 = new Point3d(RPpt.X, RPpt.Y, 0);
            Point3d pt3 = new Point3d(RBpt.X, RBpt.Y, 0);
            // Grey lines down the last column and along the row at yPos1, in the Control colour,
            // drawn before the hatch.
            e.Graphics.DrawLine(greyPen, xPos1 - 1, yPos0, xPos1 - 1, yPos1);
            e.Graphics.DrawLine(greyPen, xPos0, yPos1, xPos1, yPos1);

            // Base point of the first hatch line, kept so that every later line can be reflected
            // about its Y.
            Point2d basePtLast = new Point2d();
            for (int i = 0; i < hatch.getLineCount(); i++)
            {
                HatchLine hLine = hatch.getLine(i);
                // The angle in radians; it is mirrored further down.
                double al = (hLine.angle * Math.PI) / 180.0;
                double xOffset = hLine.X * scale;
                double yOffset = hLine.Y * scale;
                // Step between parallel copies in pixels. Negating deltaX gives the step (-deltaX,
                // deltaY) in the mirrored frame, which is the mirror image of the original step
                // with its sign flipped. It therefore produces the same mirrored family of lines.
                double deltaX = hLine.deltaX * scale;
                double deltaY = hLine.deltaY * scale;
                deltaX = -deltaX;

                // The same sign normalisation as in the panel version, done on local copies so
                // hLine keeps its values.
                if (deltaY < 0)
                {
                    deltaY = -deltaY;
                    deltaX = -deltaX;
                }

                // Base points are not offset by the cell position. The pattern is anchored to the
                // graphics origin, and each cell shows the part of it that falls within the cell
                // bounds.
                Point2d basePoint = new Point2d(xOffset, yOffset);
                if (i == 0)
                {
                    basePtLast = basePoint;
                }
                else
                {
                    // Every later line's base Y is reflected about the first line's base Y, which
                    // keeps the lines' relative layout after the flip. With a first base Y of 1, a
                    // line based at Y 4 moves to -2.
                    basePoint = new Point2d(basePoint.X, 2.0 * basePtLast.Y - basePoint.Y);
                }

                // Mirrors the angle for Y-down coordinates. For example, 30 degrees becomes 330,
                // so the line still rises to the right on screen.
                al = (2.0 * Math.PI) - al;
                Vector2d lineVec = new Vector2d(1.0, 0.0);
                lineVec = lineVec.RotateBy(al);
                Vector2d normVec = lineVec;
                normVec = normVec.RotateBy(Math.PI / 2);
                Xline xLine = new Xline();
                xLine.BasePoint = new Point3d(basePoint.X, basePoint.Y, 0);
                xLine.UnitDir = new Vector3d(lineVec.X, lineVec.Y, 0);
                // The same scaled dash list, and reversed copy, as in DrawHatchInPanel.
                List<double> dashValues = new List<double>();
                for (int j = 0; j < hLine.getStripCount(); j++)
                {
                    HatchStrip strip = hLine.getStrip(j);
                    dashValues.Add(strip.length * scale);
                    dashValues.Add(strip.gap * scale);
                }

                // An empty dash list leaves this empty as well, and both halves of each line are
                // then drawn solid.
                List<double> revDashValues = new List<double>();
                if (dashValues.Count > 0)
                {
                    for (int j = 0; j < dashValues.Count; j++)
                        revDashValues.Add(dashValues[j]);
                    revDashValues.Reverse();
                }

                // The perpendicular reach across the cell, worked out exactly as in the panel
                // version but from the mirrored base point and direction.
                Point3d baspt0 = xLine.GetClosestPointTo(pt0, true);
                Point3d baspt1 = xLine.GetClosestPointTo(pt1, true);
                Point3d baspt2 = xLine.GetClosestPointTo(pt2, true);
                Point3d baspt3 = xLine.GetClosestPointTo(pt3, true);

                Point2d basept0 = new Point2d(baspt0.X, baspt0.Y);
                Point2d basept1 = new Point2d(baspt1.X, baspt1.Y);
                Point2d basept2 = new Point2d(baspt2.X, baspt2.Y);
                Point2d basept3 = new Point2d(baspt3.X, baspt3.Y);

                Vector2d vecpt0 = LBpt - basept0;
                Vector2d vecpt1 = LPpt - basept1;
                Vector2d vecpt2 = RPpt - basept2;
                Vector2d vecpt3 = RBpt - basept3;

                double distPlus = 0;
                double distMinus = 0;

                // distPlus and distMinus again bound the copies on the normVec side and the
                // opposite side.
                if (!vecpt0.IsZeroLength(tol))
                {
                    if (vecpt0.IsCodirectionalTo(normVec, tol))
                    {
                        if (vecpt0.Length > distPlus)
                            distPlus = vecpt0.Length;
                    }
                    else
                        if (vecpt0.Length > distMinus)
                        distMinus = vecpt0.Length;
                }

                if (!vecpt1.IsZeroLength(tol))
                {
                    if (vecpt1.IsCodirectionalTo(normVec, tol))
                    {
                        if (vecpt1.Length > distPlus)
                            distPlus = vecpt1.Length;
                    }
                    else
                        if (vecpt1.Length > distMinus)
                        distMinus = vecpt1.Length;
                }

                if (!vecpt2.IsZeroLength(tol))
                {
                    if (vecpt2.IsCodirectionalTo(normVec, tol))
                    {
                        if (vecpt2.Length > distPlus)
                            distPlus = vecpt2.Length;
                    }
                    else
                        if (vecpt2.Length > distMinus)
                        distMinus = vecpt2.Length;
                }

                if (!vecpt3.IsZeroLength(tol))
                {
                    if (vecpt3.IsCodirectionalTo(normVec, tol))
                    {
                        if (vecpt3.Length > distPlus)
                            distPlus = vecpt3.Length;
                    }
                    else
                        if (vecpt3.Length > distMinus)
                        distMinus = vecpt3.Length;
                }

                // Along-line positions of the cell corners relative to the mirrored base point.
                Point3d aspt0 = xLine.GetClosestPointTo(pt0, true);
                Point3d aspt1 = xLine.GetClosestPointTo(pt1, true);
                Point3d aspt2 = xLine.GetClosestPointTo(pt2, true);
                Point3d aspt3 = xLine.GetClosestPointTo(pt3, true);

                Point2d aspt0_2d = new Point2d(aspt0.X, aspt0.Y);
                Point2d aspt1_2d = new Point2d(aspt1.X, aspt1.Y);
                Point2d aspt2_2d = new Point2d(aspt2.X, aspt2.Y);
                Point2d aspt3_2d = new Point2d(aspt3.X, aspt3.Y);

                Vector2d aslineVec0 = aspt0_2d - basePoint;
                Vector2d aslineVec1 = aspt1_2d - basePoint;
                Vector2d aslineVec2 = aspt2_2d - basePoint;
                Vector2d aslineVec3 = aspt3_2d - basePoint;

                // The same four limits, with the same example values, as in DrawHatchInPanel.
                double al_distPlus = 0;
                double al_distMinus = 0;
                double al_distMinPlus = double.MaxValue;
                double al_distMinMinus = double.MaxValue;

                // Each corner updates the limits by the same rules as in the panel version, with a
                // corner on the base point capping both minimums at 0.
                if (!aslineVec0.IsZeroLength(tol))
                {
                    if (aslineVec0.IsCodirectionalTo(lineVec, tol))
                    {
                        if (aslineVec0.Length > al_distPlus)
                            al_distPlus = aslineVec0.Length;
                        if (aslineVec0.Length < al_distMinPlus)
                            al_distMinPlus = aslineVec0.Length;
                        if (-aslineVec0.Length < al_distMinMinus)
                            al_distMinMinus = -aslineVec0.Length;
                    }
                    else
                    {
                        if (aslineVec0.Length > al_distMinus)
                            al_distMinus = aslineVec0.Length;
                        if (-aslineVec0.Length < al_distMinPlus)
                            al_distMinPlus = -aslineVec0.Length;
                        if (aslineVec0.Length < al_distMinMinus)
                            al_distMinMinus = aslineVec0.Length;
                    }
                }
                else
                {
                    if (al_distMinPlus > 0)
                        al_distMinPlus = 0;
                    if (al_distMinMinus > 0)
                        al_distMinMinus = 0;
                }

                if (!aslineVec1.IsZeroLength(tol))
                {
                    if (aslineVec1.IsCodirectionalTo(lineVec, tol))
                    {
                        if (aslineVec1.Length > al_distPlus)
                            al_distPlus = aslineVec1.Length;
                        if (aslineVec1.Length < al_distMinPlus)
                            al_distMinPlus = aslineVec1.Length;
                        if (-aslineVec1.Length < al_distMinMinus)
                            al_distMinMinus = -aslineVec1.Length;
                    }
                    else
                    {
                        if (aslineVec1.Length > al_distMinus)
                            al_distMinus = aslineVec1.Length;
                        if (-aslineVec1.Length < al_distMinPlus)
                            al_distMinPlus = -aslineVec1.Length;
                        if (aslineVec1.Length < al_distMinMinus)
                            al_distMinMinus = aslineVec1.Length;
                    }
                }
                else
                {
                    if (al_distMinPlus > 0)
                        al_distMinPlus = 0;
                    if (al_distMinMinus > 0)
                        al_distMinMinus = 0;
                }

                if (!aslineVec2.IsZeroLength(tol))
                {
                    if (aslineVec2.IsCodirectionalTo(lineVec, tol))
                    {
                        if (aslineVec2.Length > al_distPlus)
                            al_distPlus = aslineVec2.Length;
                        if (aslineVec2.Length < al_distMinPlus)
                            al_distMinPlus = aslineVec2.Length;
                        if (-aslineVec2.Length < al_distMinMinus)
                            al_distMinMinus = -aslineVec2.Length;
                    }
                    else
                    {
                        if (aslineVec2.Length > al_distMinus)
                            al_distMinus = aslineVec2.Length;
                        if (-aslineVec2.Length < al_distMinPlus)
                            al_distMinPlus = -aslineVec2.Length;
                        if (aslineVec2.Length < al_distMinMinus)
                            al_distMinMinus = aslineVec2.Length;
                    }
                }
                else
                {
                    if (al_distMinPlus > 0)
                        al_distMinPlus = 0;
                    if (al_distMinMinus > 0)
                        al_distMinMinus = 0;
                }

                if (!aslineVec3.IsZeroLength(tol))
                {
                    if (aslineVec3.IsCodirectionalTo(lineVec, tol))
                    {
                        if (aslineVec3.Length > al_distPlus)
                            al_distPlus = aslineVec3.Length;
                        if (aslineVec3.Length < al_distMinPlus)
                            al_distMinPlus = aslineVec3.Length;
                        if (-aslineVec3.Length < al_distMinMinus)
                            al_distMinMinus = -aslineVec3.Length;
                    }
                    else
                    {
                        if (aslineVec3.Length > al_distMinus)
                            al_distMinus = aslineVec3.Length;
                        if (-aslineVec3.Length < al_distMinPlus)
                            al_distMinPlus = -aslineVec3.Length;
                        if (aslineVec3.Length < al_distMinMinus)
                            al_distMinMinus = aslineVec3.Length;
                    }
                }
                else
                {
                    if (al_distMinPlus > 0)
                        al_distMinPlus = 0;
                    if (al_distMinMinus > 0)
                        al_distMinMinus = 0;
                }

                // Draws the base line of this family through the cell.
                DrawHatchLine(dashValues, revDashValues, basePoint, ref e, blackPen, al_distPlus, al_distMinus, al_distMinPlus, al_distMinMinus, lineVec);

                // Saved so the opposite-side loop starts again from the base line's limits.
                double sal_distPlus = al_distPlus;
                double sal_distMinus = al_distMinus;
                double sal_distMinPlus = al_distMinPlus;
                double sal_distMinMinus = al_distMinMinus;

                // Copies on the normVec side, stepping by the already scaled deltaY and deltaX.
                // The loop ends once a copy would lie beyond the farthest corner on that side.
                for (int k = 1; k * deltaY < distPlus; k++)
                {
                    // Each step shifts the along-line limits by deltaX, as in the panel version.
                    Point2d newBasePt = basePoint + normVec * k * deltaY + lineVec * k * deltaX;
                    al_distPlus -= deltaX;
                    al_distMinus += deltaX;
                    al_distMinPlus -= deltaX;
                    al_distMinMinus += deltaX;
                    DrawHatchLine(dashValues, revDashValues, newBasePt, ref e, blackPen, al_distPlus, al_distMinus, al_distMinPlus, al_distMinMinus, lineVec);
                }

                al_distPlus = sal_distPlus;
                al_distMinus = sal_distMinus;
                al_distMinPlus = sal_distMinPlus;
                al_distMinMinus = sal_distMinMinus;

                // Copies on the opposite side, with the base moving back one step per copy.
                for (int k = 1; k * deltaY < distMinus; k++)
                {
                    Point2d newBasePt = basePoint - normVec * k * deltaY - lineVec * k * deltaX;
                    al_distPlus += deltaX;
                    al_distMinus -= deltaX;
                    al_distMinPlus += deltaX;
                    al_distMinMinus -= deltaX;
                    DrawHatchLine(dashValues, revDashValues, newBasePt, ref e, blackPen, al_distPlus, al_distMinus, al_distMinPlus, al_distMinMinus, lineVec);
                }

            }
            // Puts back the clip saved at the start, so later painting by the grid is no longer
            // limited to this cell.
            e.Graphics.Clip = saveClip;
        }

        /// <summary>
        /// The same walk as the PaintEventArgs overload, but drawing on the cell's Graphics. The
        /// clip set by DrawHatchInField trims segments that overshoot the cell.
        /// </summary>
        private static void DrawHatchLine(List<double> dashValues, List<double> revDashValues, Point2d basePt, ref C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e, Pen blackPen, double al_distPlus, double al_distMinus, double al_distMinPlus, double al_distMinMinus, Vector2d lineVec)
        {
            // Если массив пустой, то линия сплошная и рисуем ее без штриховки
            if (dashValues.Count == 0)
            {
                Point2d endPt = basePt + lineVec * al_distPlus;
                e.Graphics.DrawLine(blackPen, (float)basePt.X, (float)basePt.Y, (float)endPt.X, (float)endPt.Y);
            }
            else // значения массива интерпретируются как нечетные - длина штриха, четные - длина пробела
            {
                Point2d prevPt = basePt;
                double curLen = 0;
                int idx = 0;
                for (; ; )
                {
                    // The index wraps so the pattern repeats along the whole line.
                    if (idx >= dashValues.Count)
                        idx = 0;
                    double curDash = dashValues[idx];
                    bool draw = true;
                    if (curDash < 0)
                    {
                        draw = false;
                        curDash = -curDash;
                    }
                    // Checked before the segment is added, so the last segment may end past
                    // al_distPlus; the cell clip trims it.
                    if (al_distPlus < curLen)
                        break;
                    curLen += curDash;
                    Point2d newPt = basePt + lineVec * curLen;
                    // Dashes ending at or before al_distMinPlus lie before the cell's first corner
                    // along the line and are skipped.
                    if (draw && curLen > al_distMinPlus)
                    {
                        // Sub-unit entries are stretched by one unit so that zero-length dots
                        // still leave a visible mark in the cell.
                        if (curDash < 1)
                        {
                            Point2d endPt = basePt + lineVec * (curLen + 1);
                            e.Graphics.DrawLine(blackPen, (float)prevPt.X, (float)prevPt.Y, (float)endPt.X, (float)endPt.Y);
                        }
                        else
                        {
                            e.Graphics.DrawLine(blackPen, (float)prevPt.X, (float)prevPt.Y, (float)newPt.X, (float)newPt.Y);
                        }
                    }
                    prevPt = newPt;
                    idx++;
                }
            }

            // Если установленный массив штрихов пуст, то линия сплошная и рисуем ее без штриховки
            if (revDashValues.Count == 0)
            {
                Point2d endPt = basePt - lineVec * al_distMinus;
                e.Graphics.DrawLine(blackPen, (float)basePt.X, (float)basePt.Y, (float)endPt.X, (float)endPt.Y);
            }

            else // значения массива интерпретируются как нечетные - длина штриха, четные - длина пробела
            {
                Point2d prevPt = basePt;
                double curLen = 0;
                int idx = 0;

                for (; ; )
                {
                    if (idx >= revDashValues.Count)
                        idx = 0;
                    double curDash = revDashValues[idx];
                    bool draw = true;
                    if (curDash < 0)
                    {
                        draw = false;
                        curDash = -curDash;
                    }
                    // The backward walk stops at al_distMinus, with the same possible overshoot.
                    if (al_distMinus < curLen)
                        break;
                    curLen += curDash;
                    Point2d newPt = basePt - lineVec * curLen;
                    // Backward dashes ending at or before al_distMinMinus are skipped.
                    if (draw && curLen > al_distMinMinus)
                    {
                        if (curDash < 1)
                        {
                            // A sub-unit dash is extended one unit further behind the base point,
                            // matching the forward walk.
                            Point2d endPt = basePt - lineVec * (curLen + 1);
                            e.Graphics.DrawLine(blackPen, (float)prevPt.X, (float)prevPt.Y, (float)endPt.X, (float)endPt.Y);
                        }
                        else
                        {
                            e.Graphics.DrawLine(blackPen, (float)prevPt.X, (float)prevPt.Y, (float)newPt.X, (float)newPt.Y);
                        }
                    }
                    prevPt = newPt;
                    idx++;
                }
            }
        }



    }
}
