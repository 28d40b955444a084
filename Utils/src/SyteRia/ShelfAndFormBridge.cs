using System;
using System.Collections.Generic;

using Teigha.DatabaseServices;

using Utils;
using Peldevio.Shelf;

namespace SyteRia
{
    /// <summary>
    /// Between the shelf dialog and the composite shelf. The dialog edits the bridge's own list of section data;
    /// calculations build a working shelf from that list, so nothing reaches the drawing before OK: OK puts the
    /// working shelf in the drawing (a new shelf) or copies it over the shelf that was opened for editing, Cancel
    /// leaves the drawing as it was. Stations are in Piket units (station number + km fraction, see Utils.Piket).
    /// </summary>
    public class ShelfAndFormBridge
    {
        List<ShelfPrepareDataWrapper> m_sections = new List<ShelfPrepareDataWrapper>();
        CompositeShelfWrapper m_work = new CompositeShelfWrapper();
        ObjectId m_shelfId = ObjectId.Null;
        ObjectId m_gruntId = ObjectId.Null;
        double m_startBound = double.NaN;
        double m_endBound = double.NaN;
        bool m_calculated;

        /// <summary>
        /// The ground model object the shelf is to be calculated on; the ground here is read from the drawing's
        /// contour lines, so the id is only kept.
        /// </summary>
        public void setGruntId(ObjectId id)
        {
            m_gruntId = id;
        }

        /// <summary>
        /// Takes the sections of a shelf of the drawing; false when it holds none that can be read.
        /// </summary>
        public unsafe bool FromEntity(CompositeShelfWrapper compositeShelf)
        {
            MnpCompositeShelf* source = compositeShelf.GetImpObj();
            if (source == null) return false;
            MnpCompositeShelf.copy(m_work.GetImpObj(), source);
            m_shelfId = MnpCompositeShelf.objectId(source);
            // a start or end other than the sections' range is a bound picked before: it stays for the next calculation
            double start = m_work.Start, end = m_work.End;
            m_work.InitBounds();
            if (start != m_work.Start) m_startBound = start;
            if (end != m_work.End) m_endBound = end;
            m_work.Start = start;
            m_work.End = end;
            FreeSections();
            for (int i = 0; i < m_work.SCount(); i++)
                m_sections.Add(m_work.Section(i).GetDataObject());
            m_calculated = true;
            return true;
        }

        public bool Right()
        {
            return m_work.Right == 1;
        }

        public int Count()
        {
            return m_sections.Count;
        }

        /// <summary>
        /// Each section ends after it starts, on the route, and none starts before the one above it ends.
        /// </summary>
        public bool CheckSections()
        {
            double length = RouteLength();
            for (int i = 0; i < m_sections.Count; i++)
            {
                ShelfPrepareDataWrapper s = m_sections[i];
                if (s.PiketEnd <= s.Piket || s.Piket < 0 || s.PiketEnd > length) return false;
                if (i > 0 && s.Piket < m_sections[i - 1].PiketEnd) return false;
            }
            return true;
        }

        /// <summary>
        /// The shelf is in the drawing or has been calculated in this dialog.
        /// </summary>
        public bool shelfExist()
        {
            return checkIdValid() || m_calculated;
        }

        public bool UsingGruntBalance()
        {
            return m_work.UsingGruntBalance;
        }

        public bool NullSections()
        {
            return m_sections == null;
        }

        public bool NullSections(int i)
        {
            return m_sections[i] == null;
        }

        /// <summary>
        /// Cut volume of the section at its last calculation, m3 (0 when it has not been calculated).
        /// </summary>
        public double VolumeSrez(int i)
        {
            ShelfSection s = Calculated(i);
            return s == null ? 0.0 : s.GetArea() * s.GetDist();
        }

        public double VolumeEmb(int i)
        {
            ShelfSection s = Calculated(i);
            return s == null ? 0.0 : s.GetAreaEmbankment() * s.GetDist();
        }

        /// <summary>
        /// Cut less fill: the soil left over (negative: soil to bring).
        /// </summary>
        public double DeltaV(int i)
        {
            return VolumeSrez(i) - VolumeEmb(i);
        }

        public string Piket(int i)
        {
            return new Piket(m_sections[i].Piket).ToString();
        }

        public string PiketEnd(int i)
        {
            return new Piket(m_sections[i].PiketEnd).ToString();
        }

        public int Variant(int i)
        {
            return m_sections[i].Variant;
        }

        /// <summary>
        /// A station typed in the grid ("ПК 0+120"); text that is not a station leaves the section as it was.
        /// </summary>
        public void setPiket(int i, string value)
        {
            double piket;
            if (ParsePiket(value, out piket)) setPiket(i, piket);
        }

        public void setPiket(int i, double value)
        {
            m_sections[i].Piket = value;
        }

        public void setPiketEnd(int i, string value)
        {
            double piket;
            if (ParsePiket(value, out piket)) setPiketEnd(i, piket);
        }

        public void setPiketEnd(int i, double value)
        {
            m_sections[i].PiketEnd = value;
        }

        public void setVariant(int i, int variant)
        {
            m_sections[i].Variant = variant;
        }

        /// <summary>
        /// The section's own data, which the parameters dialog edits.
        /// </summary>
        public ShelfPrepareDataWrapper getSection(int i)
        {
            return m_sections[i];
        }

        /// <summary>
        /// A new section with the module's standard sizes, starting and ending where the last one ends.
        /// </summary>
        public void NewSection()
        {
            ShelfPrepareDataWrapper data = new ShelfPrepareDataWrapper();
            data.Init();
            double start = m_sections.Count > 0 ? m_sections[m_sections.Count - 1].PiketEnd : 0.0;
            data.Piket = start;
            data.PiketEnd = start;
            m_sections.Add(data);
        }

        public void RemoveSection(int i)
        {
            m_sections[i].MyDispose();
            m_sections.RemoveAt(i);
        }

        public void CalcVolumes(bool right, bool usingGruntBalance)
        {
            Build(right, usingGruntBalance);
        }

        public void CalculateShelf(bool right, bool usingGruntBalance)
        {
            Build(right, usingGruntBalance);
            m_calculated = true;
        }

        public void MakeStartBound(ObjectId boundId)
        {
            double piket = BoundPiket(boundId);
            if (double.IsNaN(piket)) return;
            m_startBound = piket;
            m_work.Start = piket;
        }

        public void MakeEndBound(ObjectId boundId)
        {
            double piket = BoundPiket(boundId);
            if (double.IsNaN(piket)) return;
            m_endBound = piket;
            m_work.End = piket;
        }

        public void ResetBound()
        {
            m_startBound = m_endBound = double.NaN;
            m_work.InitBounds();
        }

        /// <summary>
        /// A new shelf goes into the drawing; a shelf opened for editing takes the working shelf's sections.
        /// </summary>
        public unsafe void OnFormOk()
        {
            if (!m_calculated) Build(m_work.Right == 1, m_work.UsingGruntBalance);
            if (checkIdValid())
            {
                using (Transaction tr = m_shelfId.Database.TransactionManager.StartTransaction())
                {
                    Entity shelf = (Entity)tr.GetObject(m_shelfId, OpenMode.ForWrite);
                    MnpCompositeShelf.copy((MnpCompositeShelf*)shelf.UnmanagedObject, m_work.GetImpObj());
                    tr.Commit();
                }
            }
            else m_shelfId = MnpCompositeShelf.appendToDrawing(m_work.GetImpObj());
            EditorRoutine.WriteMessage("\nПолка: " + m_sections.Count + " сеч.");
        }

        public void OnFormCancel()
        {
        }

        public unsafe void OnFormDispose()
        {
            FreeSections();
            if (m_work != null) MnpCompositeShelf.destroy(m_work.GetImpObj());
            m_work = null;
        }

        /// <summary>
        /// The shelf opened for editing is still in the drawing.
        /// </summary>
        public bool checkIdValid()
        {
            return !m_shelfId.IsNull && m_shelfId.IsValid && !m_shelfId.IsErased;
        }

        /// <summary>
        /// Type variants of the sections (as they stand in the grid) from the ground, then the volumes again; the grid
        /// shows them after the next refresh.
        /// </summary>
        public void RecalcFromGrunt()
        {
            Build(m_work.Right == 1, m_work.UsingGruntBalance);
            m_work.RecalcYourselfFromGrunt();
            for (int i = 0; i < m_sections.Count; i++) m_sections[i].Variant = m_work.Section(i).Variant();
            m_calculated = true;
        }

        /// <summary>
        /// The working shelf from the sections: the side, the bounds (the sections' range where none is set) and
        /// every section calculated.
        /// </summary>
        void Build(bool right, bool usingGruntBalance)
        {
            m_work.DeleteAllSections();
            foreach (ShelfPrepareDataWrapper data in m_sections)
            {
                ShelfSection section = new ShelfSection(data);
                section.Right = right ? 1 : -1;
                m_work.InsertSection(section);
                section.MyDispose();
            }
            m_work.InitBounds();
            if (!double.IsNaN(m_startBound)) m_work.Start = m_startBound;
            if (!double.IsNaN(m_endBound)) m_work.End = m_endBound;
            m_work.RecalcAllSections(usingGruntBalance);
            // the sections take their data back with the cut width of the calculation (the parameters dialog shows it)
            for (int i = 0; i < m_sections.Count && i < m_work.SCount(); i++)
            {
                m_sections[i].MyDispose();
                m_sections[i] = m_work.Section(i).GetDataObject();
            }
        }

        ShelfSection Calculated(int i)
        {
            if (m_work == null || m_work.SCount() != m_sections.Count) return null;
            return m_work.Section(i);
        }

        void FreeSections()
        {
            foreach (ShelfPrepareDataWrapper data in m_sections) if (data != null) data.MyDispose();
            m_sections.Clear();
        }

        static bool ParsePiket(string value, out double piket)
        {
            piket = 0.0;
            try
            {
                piket = new Piket(value).Value;
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }

        /// <summary>
        /// The station where the boundary polyline crosses the route; NaN (and a message) when it does not.
        /// </summary>
        static double BoundPiket(ObjectId boundId)
        {
            Polyline route = Route();
            Polyline bound = boundId.GetObject(OpenMode.ForRead) as Polyline;
            double dist = route == null || bound == null ? double.NaN : ShelfGround.CrossingDist(route, bound);
            if (double.IsNaN(dist))
            {
                EditorRoutine.WriteMessage("\nГраница не пересекает трассу.");
                return double.NaN;
            }
            return new Peldevio.Utils.PlanUtils().PiketFromDist(dist);
        }

        static Polyline Route()
        {
            ObjectId id = Peldevio.Utils.PlanUtils.PlanId();
            return id.IsNull ? null : id.GetObject(OpenMode.ForRead) as Polyline;
        }

        static double RouteLength()
        {
            Polyline route = Route();
            if (route == null) return 0.0;
            Peldevio.Utils.PlanUtils planUtils = new Peldevio.Utils.PlanUtils();
            return planUtils.PiketFromDist(ShelfGround.RouteLength(route));
        }
    }
}
