/*
 * Shows a live cross-section of a hillside shelf at the point of the plan axis nearest the cursor.
 * The constructor locks the active document and attaches InputVertexOnPlan to the editor's
 * PointMonitor. On each cursor move the handler projects the cursor onto the axis curve,
 * optionally snapping it to the ground, and computes the picket. It draws a rubber line in the
 * viewport and, when the form exists and is visible, calls mainFormInit. mainFormInit computes
 * slopes, shelf type, variant and areas, then paints the section into the form panel with GDI+.
 * Sections can be kept in a static cache that InitCash creates and CashFree disposes; Dispose must
 * be called to detach the handler and release the lock.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;

using Utils;
using PlanUtilites;
using Peldevio.Utils;
using Peldevio.Vars;
using Peldevio.Shelf;

namespace SyteRia
{
    /// <summary>
    /// Интерактивный просмотр поперечного сечения полки на косогоре
    /// в точке оси, ближайшей к курсору
    /// </summary>
    public class ShelfDynamicSection : IDisposable
    {
        // флаг выбора привязки - к грунту или к полке
        static private bool snapGrunt = true;
        /// <summary>
        /// Shared by all instances and null until InitCash runs. While it is null, mainFormInit
        /// never stores sections and disposes each freshly computed one after reading it.
        /// </summary>
        static SortedList<string, Peldevio.Shelf.ShelfSection> _sectionsCash = null;
        /// <summary>
        /// Creates the list only when absent, so repeated calls keep the existing entries.
        /// </summary>
        public static void InitCash()
        {
            if (_sectionsCash == null)
            {
                _sectionsCash = new SortedList<string, Peldevio.Shelf.ShelfSection>();
            }
        }
        /// <summary>
        /// Returns at once if the cache was never created; otherwise every non-null section gets
        /// MyDispose before the list is dropped.
        /// </summary>
        public static void CashFree()
        {
            if (_sectionsCash == null)
            {
                return;
            }
            foreach (KeyValuePair<string, Peldevio.Shelf.ShelfSection> ss in _sectionsCash)
            {
                if (ss.Value != null)
                {
                    ss.Value.MyDispose();
                }
            }
            // Setting null rather than clearing turns caching off until InitCash is called again.
            _sectionsCash = null;
        }

//
// блоки активных переменных
//
        HostMgd.ApplicationServices.Document _doc;
        /// <summary>
        /// Taken in the constructor and held until Dispose releases it.
        /// </summary>
        HostMgd.ApplicationServices.DocumentLock _dl;
        /// <summary>
        /// Kept so Dispose can detach the handler that the constructor attached.
        /// </summary>
        HostMgd.EditorInput.PointMonitorEventHandler _pmeh;
        /// <summary>
        /// Id of the plan axis. InputVertexOnPlan aborts quietly when this id does not open as a
        /// Curve.
        /// </summary>
        ObjectId _mainCurveId = ObjectId.Null;
        /// <summary>
        /// Replaced on every cursor event; mainFormInit reads its Value to build the cache key.
        /// </summary>
        Utils.Piket _piket;
        public Utils.Piket Piket
        {
            get { return _piket; }
        }
        double _BXOD_Dy;                // ширина полки
        /// <summary>
        /// Re-read from Variables on every cursor event, so changes made elsewhere take effect on
        /// the next move.
        /// </summary>
        int _BXOD_Min_Sred_Max;         // выбор расчетного откоса - соответствует радиобуттону min sred max ...
        ShelfDynamicSectionForm _mainForm;
        /// <summary>
        /// Bound to the working database at construction time, not at each event.
        /// </summary>
        TransactionManager tm = DBRoutine.WorkingDataBase.TransactionManager;
        /// <summary>
        /// mainFormInit proceeds only when dgm.check() returns exactly this value.
        /// </summary>
        private const int ecNorm = 5100;
//
// Методы и обработчики 
//
        public ShelfDynamicSection(bool showInteractive)
        {
            // The lock and the monitor handler are set up whether or not a form is requested.
            // Without showInteractive, cursor moves only draw the rubber line and print the
            // picket.
            _doc = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            _mainCurveId = Peldevio.Utils.PlanUtils.PlanId();

            _BXOD_Dy = 0.8;
            _BXOD_Min_Sred_Max = Peldevio.Vars.Variables.GtvDShelfMinSredMax;
            dgm = new DrabevikDigitalGruntModelShelfWrapper();

            // Held for the object's whole lifetime; Dispose releases it last.
            _dl = _doc.LockDocument();
            _pmeh = new HostMgd.EditorInput.PointMonitorEventHandler(InputVertexOnPlan);
            _doc.Editor.PointMonitor += _pmeh;

            if (showInteractive)
            {
                // Created but not displayed; Show opens it modeless.
                _mainForm = new ShelfDynamicSectionForm();
            
                // Restores the last snap choice from the static field, so it carries over between
                // sessions.
                _mainForm.GruntSnap = snapGrunt;
            }

            // Returns keyboard focus to the main window so cursor tracking in the drawing
            // continues at once.
            Win32.SetFocus(HostMgd.ApplicationServices.Application.MainWindow.Handle);
        }
        private DrabevikDigitalGruntModelShelfWrapper dgm;

        public void Dispose()
        {
            // Variables are stored first, before the form and the event hookup are torn down.
            Peldevio.Vars.Variables.Varstore();
            if (_mainForm != null)
            {
                _mainForm.Dispose();
            }
            // The handler is removed before the lock is released, so no monitor event runs without
            // the lock.
            _doc.Editor.PointMonitor -= _pmeh;
            _dl.Dispose();
        }

        /// <summary>
        /// Drops Z and gives every vertex zero bulge and width; the result is open.
        /// </summary>
        private Polyline PolyFromArray(Point3dCollection pts)
        {
            Polyline poly = new Polyline();
            for (int k = 0; k < pts.Count; k++)
            {
                poly.AddVertexAt(k, new Point2d(pts[k].X, pts[k].Y), 0, 0, 0);
            }
            return poly;
        }
        /// <summary>
        /// Builds a simple, non-closed 3D polyline through the points in order.
        /// </summary>
        private Polyline3d Poly3dFromArray(Point3dCollection pts)
        {
            return new Polyline3d(Poly3dType.SimplePoly, pts, false);
        }
        /// <summary>
        /// Overwrites each point in place, unlike TransformPts, which returns a copy.
        /// </summary>
        private void TransformArrayByMatrix(ref Point3dCollection pts, Matrix3d matrix)
        {
            for (int k = 0; k < pts.Count; k++)
            {
                Point3d pt = pts[k];
                pt = pt.TransformBy(matrix);
                pts[k] = new Point3d(pt.X, pt.Y, pt.Z);
            }
        }

        /// <summary>
        /// Needs at least two points; otherwise it returns false and leaves all ref outputs
        /// untouched. For (0,0),(1,1),(2,1), isUp is 1, the segment angles are 45° and 0°, so min
        /// is 0 and max is π/4. The mid angle is the chord angle of (2,1), about 26.57°.
        /// </summary>
        private bool AnalizeSlope(Point3dCollection pts,
            ref int isUp, ref double minAngle, ref double midAngle, ref double maxAngle)
        {
            if (pts.Count < 2)
            {
                return false;
            }
            // Only the first and last Y are compared; equal heights count as downward (-1).
            if (pts[0].Y < pts[pts.Count - 1].Y)
            {
                // снизу вверх
                isUp = 1;
            }
            else
            {
                // сверху вниз
                isUp = -1;
            }

            // Seeding minA at π/2 means the reported minimum never exceeds 90°, even when every
            // segment is steeper.
            double maxA = 0.0;
            double midA = Math.PI * 0.25;
            double minA = Math.PI * 0.5;
            double angle = 0.0;
            for (int k = 0; k < pts.Count - 1; k++)
            {
                // GetAngleTo gives an unsigned angle from 0 to π, so segments running toward −X
                // yield angles above π/2.
                angle = (pts[k + 1] - pts[k]).GetAngleTo(Vector3d.XAxis);
                if (angle > maxA)
                {
                    maxA = angle;
                }
                if (angle < minA)
                {
                    minA = angle;
                }
            }
            // The mid angle is that of the straight chord from first to last point, not an average
            // of the segments.
            Vector3d vec = pts[pts.Count - 1] - pts[0];
            midA = vec.GetAngleTo(Vector3d.XAxis);
            minAngle = minA;
            midAngle = midA;
            maxAngle = maxA;
            return true;
        }

        /// <summary>
        /// Returns 0 unless the lower set has exactly three points. It outlines a closed 2D polygon
        /// from the three lower points, then appends the upper points whose X lies strictly between
        /// the lower endpoints, in their stored order. With lower (0,0),(2,-1),(4,-2), upper
        /// (1,1),(3,1),(5,1) and Right 1, the outline is (4,-2),(2,-1),(0,0),(1,1),(3,1); (5,1) is
        /// left out.
        /// </summary>
        private double GetAreaOfTwo3dPoly(int Right, 
            Point3dCollection ptsUp, Point3dCollection ptsDwn)
        {
            if (ptsDwn.Count != 3)
            {
                return 0.0;
            }
            Polyline poly = new Polyline(1);
            if (Right == 1)
            {
                Point3d pointUp = ptsDwn[0];
                Point3d pointMid = ptsDwn[1];
                Point3d pointDwn = ptsDwn[2];
                poly.AddVertexAt(0, new Point2d(pointDwn.X, pointDwn.Y), 0, 0, 0);
                poly.AddVertexAt(poly.NumberOfVertices, new Point2d(pointMid.X, pointMid.Y), 0, 0, 0);
                poly.AddVertexAt(poly.NumberOfVertices, new Point2d(pointUp.X, pointUp.Y), 0, 0, 0);
                for (int k = 0; k < ptsUp.Count; k++)
                {
                    if ((ptsUp[k].X > pointUp.X) && (ptsUp[k].X < pointDwn.X))
                    {
                        poly.AddVertexAt(poly.NumberOfVertices,
                            new Point2d(ptsUp[k].X, ptsUp[k].Y), 0, 0, 0);
                    }
                }
            }
            else
            {
                Point3d pointUp = ptsDwn[0];
                Point3d pointMid = ptsDwn[1];
                Point3d pointDwn = ptsDwn[2];
                poly.AddVertexAt(0, new Point2d(pointUp.X, pointUp.Y), 0, 0, 0);
                poly.AddVertexAt(poly.NumberOfVertices, new Point2d(pointMid.X, pointMid.Y), 0, 0, 0);
                poly.AddVertexAt(poly.NumberOfVertices, new Point2d(pointDwn.X, pointDwn.Y), 0, 0, 0);

                for (int k = 0; k < ptsUp.Count; k++)
                {
                    if ((ptsUp[k].X > pointDwn.X) && (ptsUp[k].X < pointUp.X))
                    {
                        poly.AddVertexAt(poly.NumberOfVertices, 
                            new Point2d(ptsUp[k].X, ptsUp[k].Y), 0, 0, 0);
                    }
                }
            }
            // Closing joins the last upper point back to the first lower one so Area covers the
            // whole outline.
            poly.Closed = true;

            double area = poly.Area;
            // The polyline is a temporary, non-database entity, so it is disposed as soon as the
            // area is read.
            poly.Dispose();

            return area;
        }

        /// <summary>
        /// Обработчик события ввода очередной вершины в окне чертежа
        /// </summary>
        protected void InputVertexOnPlan(object obj, HostMgd.EditorInput.PointMonitorEventArgs e)
        {
            // Any missing part of the monitor context ends the event with nothing drawn and no
            // picket computed.
            if (e == null)
            {
                return;
            }
            if (e.Context == null)
            {
                return;
            }
            if (e.Context.DrawContext == null)
            {
                return;
            }
            Teigha.GraphicsInterface.ViewportGeometry vpg = e.Context.DrawContext.Geometry;
            if (vpg == null)
            {
                return;
            }
            // The computed point already includes the editor's own snapping.
            Point3d pickedPoint = e.Context.ComputedPoint;
            _BXOD_Min_Sred_Max = Peldevio.Vars.Variables.GtvDShelfMinSredMax;

            Point3d maxPoint = new Point3d();
            Point3d pointOnCurve = new Point3d();
            Vector3d firstDeriv;
            // Keeps the default plane until the transaction sets it; mainFormInit uses it later
            // for the dimension intersection.
            Plane plane = new Plane();

            //
            // проецирование точки из окна чертежа на nk (продольный профиль)
            //

            // точка на оси, ближайшая к введенной в окне

            Transaction tr = tm.StartTransaction();
            // The outer finally disposes the transaction on every path, including the early return
            // after Abort.
            try
            {
                // Errors here are only printed. Execution still commits and draws the rubber line
                // to whatever pointOnCurve holds, possibly the default origin.
                try
                {
                    DBObject dbObj = tr.GetObject(_mainCurveId, OpenMode.ForRead);
                    if (dbObj == null || !(dbObj is Curve))
                    {
                        // The plane is disposed here because this path returns before mainFormInit
                        // would use it.
                        tr.Abort();
                        plane.Dispose();
                        return;
                    }
                    Curve cur = (Curve)dbObj;

                    // With extend false, the closest point is taken on the curve itself, never on
                    // its extension.
                    pointOnCurve = cur.GetClosestPointTo(pickedPoint, false);
                    // Copying the checkbox into the static field keeps the choice for the next
                    // session.
                    if (_mainForm != null)
                        snapGrunt = _mainForm.GruntSnap;
                    if (snapGrunt)
                    {
                        GruntUtils grUtil = new GruntUtils();
                        // With ground snapping on, the axis point is replaced by the result of
                        // GruntVertexOnPlan before the picket is measured.
                        pointOnCurve = grUtil.GruntVertexOnPlan(pointOnCurve);
                    }

                    Peldevio.Utils.PlanUtils planUtils = new Peldevio.Utils.PlanUtils();
                    double dist;
                    // The point becomes a plan distance, which PiketFromDist then converts to the
                    // picket value.
                    dist = planUtils.DistFromPoint(pointOnCurve);
                    double real_dist;
                    real_dist = planUtils.PiketFromDist(dist);

                    _piket = new Piket(real_dist);

                    // The leading "\r" overwrites the same command-line line instead of adding a
                    // new one on each move.
                    EditorRoutine.WriteMessage("\rПикетаж сечения: " + _piket.ToString());
                    if (_mainForm != null)
                    {
                        _mainForm.tbPiket.Text = _piket.ToString();
                    }
                    firstDeriv = cur.GetFirstDerivative(pointOnCurve);

                    Vector3d newAxis;
                    newAxis = Vector3d.ZAxis.CrossProduct(firstDeriv);
                    maxPoint = pointOnCurve;
                    Vector3d norm = new Vector3d(0.0, 0.0, 1.0);
                    // The plane passes through the axis point with a Z normal, so it is parallel
                    // to XY at that point's height.
                    plane.Set(maxPoint, norm);
                }
                catch (System.Exception ex)
                {
                    if (_doc != null)
                    {
                        _doc.Editor.WriteMessage("\n" + ex.Message);
                    }
                }
                // The transaction is committed even after a caught error; it only opened the curve
                // for reading.
                tr.Commit();
            }
            finally
            {
                tr.Dispose();       // обязательое освобождение ресурсов
            }

            // максимальная точка задана
            // maxPoint для построения всех конкретных данных по сечению

            Point3dCollection pts = new Point3dCollection();
            // A two-point line from the cursor to the axis point is drawn into the viewport
            // geometry of this monitor event.
            pts.Add(pickedPoint);
            pts.Add(pointOnCurve);
            vpg.Polyline(pts, Vector3d.ZAxis, (IntPtr)(0));

            // The section is computed only when a form exists and is visible, which spares the
            // heavy work otherwise.
            if (_mainForm == null)
            {
                return;
            }
            if (_mainForm.Visible == false)
            {
                return;
            }
            mainFormInit(plane, pointOnCurve);
        }

        private void mainFormInit(Plane plane, Point3d pointOnCurve)
        {
            Vector3d vOX = new Vector3d(1.0, 0.0, 0.0);
            Vector3d vOY = new Vector3d(0.0, 1.0, 0.0);
            Vector3d vOZ = new Vector3d(0.0, 0.0, 1.0);
            Point3d point0 = new Point3d(0.0, 0.0, 0.0);
            Point3d point1 = point0 + vOZ * 1.0;

            int isUp = 1;
            DrabevikKosogorUtilsWrapper Kosogor = new DrabevikKosogorUtilsWrapper();
            double productAngle1 = 0.0;
            // Computed before the ground model check, so the longitudinal angle field updates even
            // when the rest of the form is not refreshed.
            productAngle1 = Kosogor.CalcGruntLongitSlope(pointOnCurve);
            productAngle1 = Kosogor.ConvertSlopeToRad(productAngle1);
            double productAngleDeg1 = productAngle1 * 180.0 / Math.PI;
            _mainForm.tbProd.Text = productAngleDeg1.ToString("F2");

            // On failure the remaining fields and the panel keep their previous contents.
            if ((dgm == null) || (dgm.check() != ecNorm))
            {
                return;
            }

            //////////////////////////////////////////////
            // Рассчитанная полилиния

            Point3dCollection ptsPoly;
            // When the ground line has fewer than two points, the panel is cleared and nothing
            // else is updated.
            ptsPoly = dgm.calculateGruntLine(pointOnCurve);
            if (ptsPoly == null || ptsPoly.Count < 2)
            {
                DrawClear();
                return;
            }

            /////////////////////////////////////////////////////
            // Определение направления откоса  

            if (Peldevio.Vars.Variables.GtvDShelfNaprav != 2)
            {
                // GtvDShelfNaprav 0 forces -1 and 1 forces 1; only the value 2 lets AnalizeSlope
                // decide from the ground line. Any other value leaves the default of 1.
                if (Peldevio.Vars.Variables.GtvDShelfNaprav == 0)
                {
                    isUp = -1;
                }
                if (Peldevio.Vars.Variables.GtvDShelfNaprav == 1)
                {
                    isUp = 1;
                }
            }
            else
            {
                double maxA = 0.0;
                double midA = Math.PI * 0.25;
                double minA = Math.PI * 0.50;
                // Only isUp is used afterwards; the angle outputs stay local.
                AnalizeSlope(ptsPoly, ref isUp, ref minA, ref midA, ref maxA);
            }
            // Side receives the computed direction only in automatic mode; every other setting
            // shows the symmetric case as 0, although isUp still picks the cache key and the
            // dimension side.
            _mainForm.Side = isUp;
            if (Peldevio.Vars.Variables.GtvDShelfNaprav != 2)
            {
                // симметричный вариант
                _mainForm.Side = 0;
            }

            /////////////////////////////////////////////////////
            // Расчет и вывод углов в форму

            double minLng = 0.0;
            double midLng = Math.PI * 0.25;
            double maxLng = Math.PI * 0.50;

            double leftConst = 15.0;     // Высота отнимаемой части откоса
            double rightConst = 15.0;    // Высота оставшейся части откоса
            // ptsPoly is copied so NormalizeSlope works on its own collection; ptsPoly itself is
            // later passed to CalculateAllBySklon.
            Point3dCollection new_pts = new Point3dCollection();
            foreach (Point3d p in ptsPoly)
            {
                new_pts.Add(p);
            }
            new_pts = Kosogor.NormalizeSlope(new_pts, leftConst, rightConst);
            // Each transverse slope mode is computed from the normalized line and converted to
            // radians for the form.
            minLng = Kosogor.CalcTransSlope(new_pts, DrabevikKosogorUtilsWrapper.CalcSlopeMode.TransSlopeMinimal);
            minLng = Kosogor.ConvertSlopeToRad(minLng);
            midLng = Kosogor.CalcTransSlope(new_pts, DrabevikKosogorUtilsWrapper.CalcSlopeMode.TransSlopeMedial);
            midLng = Kosogor.ConvertSlopeToRad(midLng);
            maxLng = Kosogor.CalcTransSlope(new_pts, DrabevikKosogorUtilsWrapper.CalcSlopeMode.TransSlopeMaximal);
            maxLng = Kosogor.ConvertSlopeToRad(maxLng);

            //
            // вычисляется тип откоса в процессе вычисления полилинии
            // но здесь важны тип и вариант полки для отрисовки и подсчета площади !!!
            //
            int type = 0;
            int variant = 0;
            double productAngleDeg = productAngle1 * 180.0 / Math.PI;
            double midLngDeg = midLng * 180.0 / Math.PI;
            // Type and variant depend on the longitudinal angle and the medial transverse angle,
            // both in degrees.
            Kosogor.TypeShelf(ref type, ref variant, productAngleDeg, midLngDeg);


            //
            // здесь предварительный расчет типа и варианта - для того чтобы правильно
            // выбрать данные для кэширования
            //

            ShelfPrepareDataWrapper prepareData = new ShelfPrepareDataWrapper();
            // The finalizer is suppressed, so release depends on the explicit MyDispose call near
            // the end of this method.
            GC.SuppressFinalize(prepareData);

            prepareData.Init();

            prepareData.Piket = _piket.Value;

            // VARIANT !!! НО НЕ ТОЛЬКО!!!
            // в процедурах расчета полки с учетом ВЫРУБКИ и ОТКОСА рассчитывается
            // ВАРИАНТ отображения полки 

            prepareData.Variant = variant;

            // With ground snap on, a picket of 123.456789 and isUp 1, the key is "123.45679RIGHT";
            // without snap it is "123.4568RIGHT". The current culture's decimal separator is used.
            string snaster = (snapGrunt ? "F5" : "F4");
            string skey = _piket.Value.ToString(snaster) + ((isUp == 1) ? "RIGHT" : "LEFT");

            ShelfSection sSection = null;
            bool delete = false;

            // A cache hit reuses a section computed earlier for the same rounded picket and side,
            // skipping CalculateAllBySklon entirely.
            if (_sectionsCash != null && _sectionsCash.ContainsKey(skey))
            {
                sSection = _sectionsCash[skey];
                delete = false;
            }
            else
            {
                sSection = new ShelfSection(prepareData);
                GC.SuppressFinalize(sSection);
                sSection.Right = isUp;

                // расчет всего - откоса, выемки, отсыпки, корректировка угла агрессивности
                sSection.CalculateAllBySklon(ptsPoly);
                // Marks the section as owned by this call until it is either cached or disposed.
                delete = true;
            }

            Point3dCollection ptsOtkos = sSection.GetSklonPoly();
            Point3dCollection ptsDump = sSection.GetSrezSectionPoly();
            Point3dCollection ptsEmbankment = sSection.GetEmbSectionPoly();
            Point3dCollection ptsSteps = sSection.GetStepsSectionPoly();

            bool allHasAreas = false;
            // A dump outline under two points means the whole section is treated as having no
            // areas: both areas are zeroed and only the slope and axis are drawn.
            if (ptsDump.Count >= 2)
            {
                allHasAreas = true;
            }

            // Only Koridor is needed from this data object, so it is disposed right after reading.
            ShelfPrepareDataWrapper yellowData = sSection.GetDataObject();

            //
            // Коридор - вычисленная ширина кювета + низ полки~ все задано
            //
            double koridor = yellowData.Koridor;
            // удаление желтых данных
            yellowData.MyDispose();

            double area = sSection.GetArea();
            double areaEmb = sSection.GetAreaEmbankment();
            if (!allHasAreas)
            {
                area = 0.0;
                areaEmb = 0.0;
            }

            //////////////////////////////////////////////

            if (_sectionsCash != null && !_sectionsCash.ContainsKey(skey))
            {
                _sectionsCash.Add(skey, sSection);
            }
            else if (delete)
            {
                sSection.MyDispose();
            }
            prepareData.MyDispose();

            DrawClear();

            // Mirroring about the Y axis flips X, so a point (3,2) is drawn at (-3,2); every drawn
            // collection gets the same matrix.
            Matrix3d myMatrix = Matrix3d.Mirroring(new Line3d(Point3d.Origin, Vector3d.YAxis));
            Polyline3d poly0off = Poly3dFromArray(ptsOtkos);
            poly0off.ColorIndex = 1;
            poly0off.TransformBy(myMatrix);
            // Drawing uses a transformed copy, while poly0off keeps the mirrored geometry for the
            // intersection below.
            DrawPoly(TransformPts(ptsOtkos, myMatrix), Pens.Red);

            if (allHasAreas)
            {
                Polyline3d polyDump = Poly3dFromArray(ptsDump);
                polyDump.ColorIndex = 5;
                polyDump.TransformBy(myMatrix);

                DrawPoly(TransformPts(ptsDump, myMatrix), Pens.Blue);

                Polyline3d polyEmb = Poly3dFromArray(ptsEmbankment);
                polyEmb.ColorIndex = 6;
                polyEmb.TransformBy(myMatrix);
              // An embankment with fewer than three points or a near-zero area counts as none: its
              // area is zeroed and it is drawn gray.
              if (ptsEmbankment.Count < 3 || polyEmb.Area < 0.0001)
                {
                    areaEmb = 0.0;
                    polyEmb.ColorIndex = 8;
                    DrawPoly(TransformPts(ptsEmbankment, myMatrix), Pens.LightGray);
                }
                else
                {
                    DrawPoly(TransformPts(ptsEmbankment, myMatrix), Pens.Magenta);
                }

                if (ptsSteps != null && ptsSteps.Count > 0)
                {
                    Polyline3d polyStep = Poly3dFromArray(ptsSteps);
                    polyStep.ColorIndex = 6;
                    // Steps are drawn gray whenever the embankment area was zeroed, and magenta
                    // otherwise.
                    if (areaEmb == 0.0)
                    {
                        polyStep.ColorIndex = 8;
                        DrawPoly(TransformPts(ptsSteps, myMatrix), Pens.LightGray);
                    }
                    else
                    {
                        DrawPoly(TransformPts(ptsSteps, myMatrix), Pens.Magenta);
                    }
                    polyStep.TransformBy(myMatrix);
                }
            }

            Xline line3d = new Xline();
            line3d.BasePoint = Point3d.Origin;
            line3d.UnitDir = Vector3d.YAxis;
            line3d.ColorIndex = 3;
            
            // The axis is the panel's vertical centre line, where X equals 0 after
            // TransformToScreen.
            DrawAxis(Pens.LightGreen);

            // The dump points are mirrored in place, so pt01 shares the coordinate system of
            // poly0off.
            TransformArrayByMatrix(ref ptsDump, myMatrix);

            if (allHasAreas && ptsDump.Count > 1)
            {

            // The last dump point is shifted 28 units along X toward the isUp side. A vertical
            // line there is intersected with the mirrored slope, which ExtendThis may extend.
            Point3d pt01 = ptsDump[ptsDump.Count - 1];
            Point3d ptShift = pt01 + Vector3d.XAxis * isUp * 28.0;

            Xline xline = new Xline();
            xline.BasePoint = ptShift;
            xline.UnitDir = Vector3d.YAxis;

            Point3dCollection interPts = new Point3dCollection();
            poly0off.IntersectWith(xline, Intersect.ExtendThis, plane, interPts, 0, 0);
            xline.Dispose();
            if (interPts.Count > 0)
            {
                // The first intersection and the last dump point bound the horizontal corridor
                // dimension, whose line is placed 10 units right and 10 below the intersection.
                Point3d pt02 = interPts[0];
                Point3d p1, p2;
                p1 = pt02 + new Vector3d(+10.0, -10.0, 0.0);
                
                RotatedDimension rotDim = new RotatedDimension();
                rotDim.XLine1Point = pt02;
                rotDim.XLine2Point = pt01;
                rotDim.DimLinePoint = p1;
                rotDim.DimensionText = koridor.ToString() + "м.";
                rotDim.Rotation = 0.0;
                rotDim.ColorIndex = 253;

                DrawHorDim(pt02, pt01, p1, koridor.ToString() + "м", Pens.DarkGray);
            }

            }


            _mainForm.tbType.Text = type.ToString();
            
            // Variants 1, 3 and 5 are shown as "1"; any other value, including 0, is shown as "2".
            if (Array.IndexOf(new int[] { 1, 3, 5 }, variant) >= 0)
            {
                _mainForm.tbVariant.Text = "1";
            }
            else
            {
                _mainForm.tbVariant.Text = "2";
            }

            double kinclMinDeg = minLng * 180.0 / Math.PI;
            _mainForm.tbPoperMin.Text = kinclMinDeg.ToString("F2");

            double kinclMidDeg = midLng * 180.0 / Math.PI;
            _mainForm.tbPoperMid.Text = kinclMidDeg.ToString("F2");

            double kinclMaxDeg = maxLng * 180.0 / Math.PI;
            _mainForm.tbPoperMax.Text = kinclMaxDeg.ToString("F2");

            _mainForm.tbAreaSrez.Text = area.ToString("F2");
            _mainForm.tbAreaNasip.Text = areaEmb.ToString("F2");

            // A zero or negative area is shown as "***" instead of a number.
            if (area <= 0.0)
            {
                _mainForm.tbAreaSrez.Text = "***";
            }
            if (areaEmb <= 0.0)
            {
                _mainForm.tbAreaNasip.Text = "***";
            }

        }

        public HostMgd.ApplicationServices.Document Doc
        {
            get { return _doc; }
        }

        internal void Show()
        {
            if (_mainForm != null)
            {
                HostMgd.ApplicationServices.Application.ShowModelessDialog(_mainForm);
            }
        }

        /// <summary>
        /// Panel height spans 40 units and the origin sits at the panel centre with Y up. For a
        /// 400×300 panel the scale is 7.5 px per unit, so (2,4) maps to (215,120). Sizes are
        /// clamped to 1 to keep the scale positive.
        /// </summary>
        private Point TransformToScreen(Point3d pt)
        {
            int height = _mainForm.panelMain.Height;
            if (height < 1)
            {
                height = 1;
            }
            int width = _mainForm.panelMain.Width;
            if (width < 1)
            {
                width = 1;
            }
            const double m_screenHeight = 40.0;
            double scale = height / m_screenHeight; // пикселей на метр
            double X = pt.X;
            double Y = pt.Y;
            int xPix = (int)(width / 2 + X * scale);
            int yPix = (int)(height / 2 - Y * scale);
            return new Point(xPix, yPix);
        }

        /// <summary>
        /// Returns a new collection and leaves the input unchanged.
        /// </summary>
        private Point3dCollection TransformPts(Point3dCollection pts, Matrix3d matrix)
        {
            Point3dCollection result = new Point3dCollection();
            for (int k = 0; k < pts.Count; k++)
            {
                Point3d pt = pts[k];
                pt = pt.TransformBy(matrix);
                result.Add(new Point3d(pt.X, pt.Y, pt.Z));
            }
            return result;
        }

        /// <summary>
        /// Joins consecutive points, so empty or one-point input draws nothing. Lines go straight
        /// onto the panel's window rather than through a Paint handler, so a panel repaint erases
        /// them until the next cursor event.
        /// </summary>
        private void DrawPoly(Point3dCollection pts, Pen pen)
        {
            Graphics g = Graphics.FromHwnd(_mainForm.panelMain.Handle);
            for (int k = 0; k < pts.Count-1; k++)
            {
                Point3d p1 = pts[k];
                Point3d p2 = pts[k + 1];
                g.DrawLine(pen, TransformToScreen(p1), TransformToScreen(p2));
            }
        }

        /// <summary>
        /// With dimsize 12, integer arithmetic gives dimstep 6, linestep 12 and arroulen 1. Arrows
        /// sit inside when the line is longer than 19 px; otherwise they point outward with 18 px
        /// tails. Text is centred above when its width plus 2 fits, else it is placed right of the
        /// line with a leader.
        /// </summary>
        private void DrawHorDim(
            Point3d start, Point3d end, Point3d dimPt, string dimtxt, Pen pen)
        {
            int dimsize = 12;
            int dimstep = dimsize/2;
            int linestep = dimsize;
            int arroulen = dimsize/10;
            int horizstep = 0;

            // The swap makes start the left point so the pixel length computed below is not
            // negative.
            if (start.X > end.X)
            {
                // поменять точки местами
                Point3d pt = new Point3d(start.X, start.Y, 0);
                start = end;
                end = pt;
            }

            Point pt1 = TransformToScreen(new Point3d(start.X, dimPt.Y, 0));
            Point pt2 = TransformToScreen(new Point3d(end.X, dimPt.Y, 0));
            Point pt0 = TransformToScreen(dimPt);

            double lineLength = (pt2.X - pt1.X);
            Graphics g = Graphics.FromHwnd(_mainForm.panelMain.Handle);

            g.DrawLine(pen, pt1, pt2);
            // Extension lines run from each measured point to 6 px below the dimension line;
            // screen Y grows downward.
            g.DrawLine(pen, TransformToScreen(start), new Point(pt1.X, pt0.Y + dimstep));
            g.DrawLine(pen, TransformToScreen(end), new Point(pt2.X, pt0.Y + dimstep));
            if (1.5 * linestep + arroulen < lineLength)
            {
                DrawArrow(pt1, true, linestep, pen);
                DrawArrow(pt2, false, linestep, pen);
            }
            else
            {
                DrawArrow(pt1, false, linestep, pen);
                DrawArrow(pt2, true, linestep, pen);
                g.DrawLine(pen, pt1, new Point(pt1.X - linestep * 3 / 2, pt1.Y));
                g.DrawLine(pen, pt2, new Point(pt2.X + linestep * 3 / 2, pt2.Y));
            }
            Font padrino = new Font("Microsoft Sans Serif", dimsize);
            SizeF size_str = g.MeasureString(dimtxt, padrino);
            float posx, posy;
            if (size_str.Width + 2 * arroulen < lineLength)
            {
                posx = (pt1.X + pt2.X) / 2 - size_str.Width / 2;
                posy = pt1.Y - size_str.Height - horizstep;
                g.DrawString(dimtxt,
                    padrino, new SolidBrush(pen.Color), posx, posy);
            }
            else
            {
                posx = pt2.X + arroulen + linestep;
                posy = pt1.Y - size_str.Height - horizstep;
                g.DrawString(dimtxt,
                    padrino, new SolidBrush(pen.Color), posx, posy); // текст размера
                // линия, веду к надписи
                g.DrawLine(pen, pt2, new Point(pt2.X + (int)(size_str.Width) + linestep + 2 * arroulen, pt2.Y));
            }
        }

        /// <summary>
        /// (12+3)/6 gives 2, so each head is two strokes from the tip to points 12 px away and 2 px
        /// above and below. With left true the strokes go right, so the tip points left.
        /// </summary>
        private void DrawArrow(Point pt, bool left, int size, Pen pen)
        {
            int arroulen = (size+3) / 6;
            Point pt1 = new Point(pt.X + (left ? size : -size), pt.Y + arroulen);
            Point pt2 = new Point(pt.X + (left ? size : -size), pt.Y - arroulen);
            Graphics g = Graphics.FromHwnd(_mainForm.panelMain.Handle);
            g.DrawLine(pen, pt, pt1);
            g.DrawLine(pen, pt, pt2);
        }

        private void DrawAxis(Pen pen)
        {
            int height = _mainForm.panelMain.Height;
            int width = _mainForm.panelMain.Width;
            Graphics g = Graphics.FromHwnd(_mainForm.panelMain.Handle);

            // Draws the full-height line at half the panel width, matching X = 0 in
            // TransformToScreen.
            g.DrawLine(pen, new Point(width / 2, 0), new Point(width / 2, height));
        }

        private void DrawClear()
        {
            Graphics g = Graphics.FromHwnd(_mainForm.panelMain.Handle);
            // Fills the panel with the background colour from getAcadBackGroundColor before each
            // redraw.
            Color col = Variables.getAcadBackGroundColor();
            g.Clear(col);
        }
    }
}
