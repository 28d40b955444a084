/*
 * Reads three neighbouring points of a drawing polyline around one vertex into a Triangle, then
 * computes or writes a new position for that vertex. The constructor reads points index−1, index
 * and index+1 inside a locked document and a transaction. ByHorDistFromPrev and ByVertDistFromPrev
 * return recalculated copies of that snapshot without touching the drawing. SetVertex writes a
 * point back into the same polyline.
 */
using System;
using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;

using HostMgd.EditorInput;
using HostMgd.ApplicationServices;

namespace Utils
{
    public class EditVertex
    {
        private Triangle triangle;
        private ObjectId profilId = ObjectId.Null;

        public EditVertex(int index, ObjectId profilId)
        {
            // Vertex 0 has no previous point, so it is rejected before the drawing is opened; a
            // missing next point shows up below as eInvalidIndex and gets the same message.
            if (index == 0)
                throw (new System.Exception("Нередактируемая вершина"));
            this.profilId = profilId;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                using (Transaction t = doc.Database.TransactionManager.StartTransaction())
                {
                    try
                    {
                        Polyline p = (Polyline)t.GetObject(profilId, OpenMode.ForRead);
		        Point2d	pt1 = p.GetPoint2dAt(index - 1);
		        Point2d	pt2 = p.GetPoint2dAt(index);
		        Point2d	pt3 = p.GetPoint2dAt(index + 1);
		        triangle = new Triangle(pt1, pt2, pt3);
                    }
                    catch (System.Exception e)
                    {
                        if (e.Message == "eInvalidIndex")
                            throw (new System.Exception("Нередактируемая вершина"));
                        throw e;
                    }
                    finally
                    {
                        // Commits in finally, so the transaction is ended the same way whether the
                        // read succeeded or threw.
                        t.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Writes into the polyline fixed by the constructor; the stored triangle keeps its old
        /// points, so SourceTriangle doesn't show the change.
        /// </summary>
        public void SetVertex(int index, Point2d newPoint)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                using (Transaction t = doc.Database.TransactionManager.StartTransaction())
                {
                    try
                    {
                        Polyline p = (Polyline)t.GetObject(profilId, OpenMode.ForWrite);
                        p.SetPointAt(index, newPoint);
		    }
                    catch (System.Exception e)
                    {
                        if (e.Message == "eInvalidIndex")
                            throw (new System.Exception("Нередактируемая вершина"));
                        throw e;
                    }
                    finally
                    {
                        t.Commit();
                    }
                }
            }
        }

        public Triangle SourceTriangle { get { return triangle; } }

        public void ByPiket()
        {
        }
    
        public void ByProfAngle()
        {
        }

        public void ByPrevNaklon()
        {
        }
        
        /// <summary>
        /// Null when no triangle was captured; otherwise a copy with only B moved, as computed by
        /// Triangle.RecalcTriangleFromHorizDistA.
        /// </summary>
        public Triangle ByHorDistFromPrev(double horDist, bool fixUklonA)
        {
            if (triangle == null)
                return null;
            return triangle.RecalcTriangleFromHorizDistA(horDist, fixUklonA);
        }

        public Triangle ByVertDistFromPrev(double vertDist, bool fixUklonA)
        {
            if (triangle == null)
                return null;
            return triangle.RecalcTriangleFromVertDistA(vertDist, fixUklonA);
        }
    }
}
