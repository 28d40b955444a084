// Stand-in for the native half of the pipeline module (its C++ shelf classes, not in the repo): the shelf data
// (MnpShelfPrepareData), the shelf cross-section (MnpShelfSection) and the composite shelf entity (MnpCompositeShelf)
// that the wrappers of Peldevio and the shelf dialog's bridge (SyteRia) reach through pointers. Each object is a block
// of native memory (NrxGate.NativeHeap); a composite shelf keeps its sections inside its own block, so a shelf put in
// the drawing is saved with it. The arithmetic of a cross-section is in ShelfMath (ShelfGround.cs reads the route
// and the ground from the drawing).
using System;
using System.Collections.Generic;
using NrxGate;
using Teigha.DatabaseServices;
using Teigha.Geometry;

/// <summary>
/// Opaque native object base; a pointer to it is cast to the concrete class.
/// </summary>
public struct NcRxObject
{
}

/// <summary>
/// The data of one shelf section: its station range (Piket units: station number + km fraction), the shelf type
/// variant (1..5: Тип I Вар I … Тип III Вар I) and the sizes of the shelf. Lengths in metres, slopes as 1:m.
/// </summary>
public unsafe struct MnpShelfPrepareData
{
	internal double piket;
	internal double piketEnd;
	internal int variant;
	internal double koridor;
	internal double otkosTrench;
	internal double otkosEmb;
	internal double depthTubeTop;
	internal double lenToOtkos;
	internal double lenToEmbankment;
	internal double lTrenchTube;
	internal double lSrezka;
	internal double diamTube;
	internal double maxEmbankmentLen;
	internal double wStupenka;
	internal double deltaFirstStep;

	public static MnpShelfPrepareData* cast(NcRxObject* p) { return (MnpShelfPrepareData*)p; }

	/// <summary>A new data object with every field zero (init gives the sizes).</summary>
	public static MnpShelfPrepareData* create() { return (MnpShelfPrepareData*)NativeHeap.Alloc(sizeof(MnpShelfPrepareData)); }

	public static MnpShelfPrepareData* createCopy(NcDbEntity* source)
	{
		MnpShelfPrepareData* p = create();
		*p = *(MnpShelfPrepareData*)source;
		return p;
	}

	/// <summary>
	/// The module's standard shelf sizes (the settings dialog that changes them is native and not here); returns ecNorm.
	/// </summary>
	public static int init(MnpShelfPrepareData* p)
	{
		p->otkosTrench = 1.0;
		p->otkosEmb = 1.5;
		p->depthTubeTop = 0.8;
		p->lenToOtkos = 4.0;
		p->lenToEmbankment = 6.0;
		p->lTrenchTube = 2.0;
		p->diamTube = 1.02;
		p->maxEmbankmentLen = 20.0;
		p->wStupenka = 2.0;
		p->deltaFirstStep = 1.0;
		p->koridor = p->lenToOtkos + p->lenToEmbankment;
		return ShelfMath.ecNorm;
	}

	public static void destroy(MnpShelfPrepareData* p) { NativeHeap.Free((IntPtr)p); }

	public static void set_piket(MnpShelfPrepareData* p, double value, bool moveEnd) { if (moveEnd) p->piketEnd += value - p->piket; p->piket = value; }
	public static void set_piketEnd(MnpShelfPrepareData* p, double value) { p->piketEnd = value; }
	public static void set_variant(MnpShelfPrepareData* p, int value) { p->variant = value; }
	public static void set_koridor(MnpShelfPrepareData* p, double value) { p->koridor = value; }
	public static void set_otkosTrench(MnpShelfPrepareData* p, double value) { p->otkosTrench = value; }
	public static void set_otkosEmb(MnpShelfPrepareData* p, double value) { p->otkosEmb = value; }
	public static void set_depthTubeTop(MnpShelfPrepareData* p, double value) { p->depthTubeTop = value; }
	public static void set_lenToOtkos(MnpShelfPrepareData* p, double value) { p->lenToOtkos = value; }
	public static void set_lenToEmbankment(MnpShelfPrepareData* p, double value) { p->lenToEmbankment = value; }
	public static void set_lTrenchTube(MnpShelfPrepareData* p, double value) { p->lTrenchTube = value; }
	public static void set_diamTube(MnpShelfPrepareData* p, double value) { p->diamTube = value; }
	public static void set_maxEmbankmentLen(MnpShelfPrepareData* p, double value) { p->maxEmbankmentLen = value; }
	public static void set_wStupenka(MnpShelfPrepareData* p, double value) { p->wStupenka = value; }
	public static void set_deltaFirstStep(MnpShelfPrepareData* p, double value) { p->deltaFirstStep = value; }
}

/// <summary>
/// A shelf section: its data, its side (1: the ground rises to the right of the route, -1: to the left) and, once
/// calculated, its cut and fill areas (m2) and its length (m). The outlines of the last calculation at one station
/// are kept beside the block (they are not saved).
/// </summary>
public unsafe struct MnpShelfSection
{
	internal MnpShelfPrepareData data;
	internal int right;
	internal double area;
	internal double areaEmbankment;
	internal double dist;

	static readonly Dictionary<IntPtr, ShelfMath.Section> outlines = new Dictionary<IntPtr, ShelfMath.Section>();

	public static MnpShelfSection* cast(NcRxObject* p) { return (MnpShelfSection*)p; }

	public static MnpShelfSection* create(MnpShelfPrepareData* data)
	{
		MnpShelfSection* p = (MnpShelfSection*)NativeHeap.Alloc(sizeof(MnpShelfSection));
		p->data = *data;
		return p;
	}

	public static void destroy(MnpShelfSection* p)
	{
		outlines.Remove((IntPtr)p);
		NativeHeap.Free((IntPtr)p);
	}

	public static double getArea(MnpShelfSection* p) { return p->area; }
	public static double getAreaEmbankment(MnpShelfSection* p) { return p->areaEmbankment; }
	public static double getPiket(MnpShelfSection* p) { return p->data.piket; }
	public static double getDist(MnpShelfSection* p) { return p->dist; }
	public static int getRight(MnpShelfSection* p) { return p->right; }
	public static void setSectionRight(MnpShelfSection* p, int value) { p->right = value; }
	public static int getVariant(MnpShelfSection* p) { return p->data.variant; }

	/// <summary>The copy of the section's data, with the cut width and corridor of its last calculation.</summary>
	public static MnpShelfPrepareData* getDataObject(MnpShelfSection* p)
	{
		MnpShelfPrepareData* copy = MnpShelfPrepareData.create();
		*copy = p->data;
		return copy;
	}

	/// <summary>The cross-section at the section's station on the given ground line (x across the route, y height).</summary>
	public static int calculateAllBySklon(MnpShelfSection* p, Point3dCollection ground)
	{
		ShelfMath.Section s = ShelfMath.Calculate(ShelfMath.ToList(ground), p->right, &p->data, false);
		outlines[(IntPtr)p] = s;
		p->area = s.Area;
		p->areaEmbankment = s.AreaEmbankment;
		p->data.lSrezka = s.CutWidth;
		p->data.koridor = s.Koridor;
		return ShelfMath.ecNorm;
	}

	public static Point3dCollection getSklonPoly(MnpShelfSection* p) { return Outline(p, s => s.Ground); }
	public static Point3dCollection getSrezSectionPoly(MnpShelfSection* p) { return Outline(p, s => s.Cut); }
	public static Point3dCollection getEmbSectionPoly(MnpShelfSection* p) { return Outline(p, s => s.Embankment); }
	public static Point3dCollection getStepsSectionPoly(MnpShelfSection* p) { return Outline(p, s => s.Steps); }

	static Point3dCollection Outline(MnpShelfSection* p, Func<ShelfMath.Section, List<Point3d>> part)
	{
		Point3dCollection result = new Point3dCollection();
		if (outlines.TryGetValue((IntPtr)p, out ShelfMath.Section s))
			foreach (Point3d pt in part(s)) result.Add(pt);
		return result;
	}
}

/// <summary>
/// The composite shelf entity: its start and end (stations, Piket units), whether it was calculated with the soil
/// balance, and up to Capacity sections, stored one after another behind these fields in the same block.
/// </summary>
public unsafe struct MnpCompositeShelf
{
	internal const int Capacity = 100;
	double start;
	double end;
	int count;
	bool gruntBalance;

	public static MnpCompositeShelf* cast(NcRxObject* p) { return (MnpCompositeShelf*)p; }

	public static MnpCompositeShelf* create()
	{
		return (MnpCompositeShelf*)NativeHeap.Alloc(sizeof(MnpCompositeShelf) + Capacity * sizeof(MnpShelfSection));
	}

	/// <summary>Copies the whole shelf (fields and sections) from source into p.</summary>
	public static void copy(MnpCompositeShelf* p, MnpCompositeShelf* source)
	{
		int size = sizeof(MnpCompositeShelf) + Capacity * sizeof(MnpShelfSection);
		Buffer.MemoryCopy(source, p, size, size);
	}

	public static void destroy(MnpCompositeShelf* p) { NativeHeap.Free((IntPtr)p); }

	/// <summary>Puts a copy of the shelf in the drawing's model space as a shelf entity.</summary>
	public static ObjectId appendToDrawing(MnpCompositeShelf* p)
	{
		MnpCompositeShelf* block = create();
		copy(block, p);
		CompositeShelfEntity entity = new CompositeShelfEntity((IntPtr)block);
		Database db = HostApplicationServices.WorkingDatabase;
		using (Transaction tr = db.TransactionManager.StartTransaction())
		{
			BlockTableRecord space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
			ObjectId id = space.AppendEntity(entity);
			tr.AddNewlyCreatedDBObject(entity, true);
			tr.Commit();
			return id;
		}
	}

	/// <summary>The shelf entity of the working drawing that holds this block; null when it is not in the drawing.</summary>
	public static ObjectId objectId(MnpCompositeShelf* p)
	{
		Database db = HostApplicationServices.WorkingDatabase;
		foreach (ObjectId id in (BlockTableRecord)db.CurrentSpaceId.GetObject(OpenMode.ForRead))
			if (!id.IsErased && id.GetObject(OpenMode.ForRead) is CompositeShelfEntity e && e.UnmanagedObject == (IntPtr)p) return id;
		return ObjectId.Null;
	}

	public static double getStart(MnpCompositeShelf* p, bool inDrawingUnits) { return inDrawingUnits ? p->start * 1000.0 : p->start; }
	public static void setStart(MnpCompositeShelf* p, double value) { p->start = value; }
	public static double getEnd(MnpCompositeShelf* p, bool inDrawingUnits) { return inDrawingUnits ? p->end * 1000.0 : p->end; }
	public static void setEnd(MnpCompositeShelf* p, double value) { p->end = value; }

	/// <summary>1 when the shelf's sections lie on the right (the first section decides), else 0.</summary>
	public static int isRight(MnpCompositeShelf* p) { return p->count > 0 && section(p, 0)->right == 1 ? 1 : 0; }

	public static int sCount(MnpCompositeShelf* p) { return p->count; }

	public static MnpShelfSection* section(MnpCompositeShelf* p, int index)
	{
		if (index < 0 || index >= p->count) return null;
		return (MnpShelfSection*)((byte*)p + sizeof(MnpCompositeShelf)) + index;
	}

	/// <summary>Appends a copy of the section; a full shelf takes no more.</summary>
	public static void insertSection(MnpCompositeShelf* p, MnpShelfSection* s)
	{
		if (p->count >= Capacity) return;
		p->count++;
		*section(p, p->count - 1) = *s;
	}

	public static void deleteLastSection(MnpCompositeShelf* p) { if (p->count > 0) p->count--; }
	public static void deleteAllSections(MnpCompositeShelf* p) { p->count = 0; }

	/// <summary>
	/// Calculates every section at both ends of its station range (cut to the shelf's start and end when they are set)
	/// on the ground there; its areas are the mean of the two ends and its length the range in metres, so the
	/// volumes are area times length. Gives -5001 when the drawing has no route.
	/// </summary>
	public static int recalcAllSections(MnpCompositeShelf* p, bool usingGruntBalance)
	{
		p->gruntBalance = usingGruntBalance;
		Polyline route = ShelfGround.Route();
		if (route == null) return ShelfMath.ecError;
		for (int i = 0; i < p->count; i++)
		{
			MnpShelfSection* s = section(p, i);
			double from = s->data.piket, to = s->data.piketEnd;
			if (p->end > p->start)
			{
				from = Math.Max(from, p->start);
				to = Math.Min(to, p->end);
			}
			s->dist = Math.Max(0.0, (to - from) * 1000.0);
			s->area = s->areaEmbankment = 0.0;
			foreach (double piket in new[] { from, to })
			{
				List<Point3d> ground = ShelfGround.GroundLineAtDist(route, piket * 1000.0);
				if (ground.Count < 2) continue;
				ShelfMath.Section calc = ShelfMath.Calculate(ground, s->right, &s->data, usingGruntBalance);
				s->area += calc.Area / 2;
				s->areaEmbankment += calc.AreaEmbankment / 2;
				s->data.lSrezka = calc.CutWidth;
				s->data.koridor = calc.Koridor;
			}
		}
		return ShelfMath.ecNorm;
	}

	public static bool usingGruntBalance(MnpCompositeShelf* p) { return p->gruntBalance; }

	/// <summary>
	/// Takes each section's type variant from the ground at the middle of its range (longitudinal slope and the mean
	/// cross slope, as the section preview shows them), then calculates all sections again.
	/// </summary>
	public static int recalcYourselfFromGrunt(MnpCompositeShelf* p)
	{
		Polyline route = ShelfGround.Route();
		if (route == null) return ShelfMath.ecError;
		for (int i = 0; i < p->count; i++)
		{
			MnpShelfSection* s = section(p, i);
			double dist = (s->data.piket + s->data.piketEnd) / 2 * 1000.0;
			List<Point3d> ground = ShelfGround.GroundLineAtDist(route, dist);
			if (ground.Count < 2) continue;
			double longit = Math.Atan(ShelfGround.LongitSlope(route, dist)) * 180.0 / Math.PI;
			double trans = Math.Atan(ShelfMath.TransSlope(ShelfMath.NormalizeSlope(ground, 15.0, 15.0), 2)) * 180.0 / Math.PI;
			int type = 0, variant = 0;
			ShelfMath.TypeShelf(ref type, ref variant, longit, trans);
			s->data.variant = variant;
		}
		return recalcAllSections(p, p->gruntBalance);
	}

	/// <summary>Start and end from the sections: the first station and the last end station.</summary>
	public static int initBounds(MnpCompositeShelf* p)
	{
		if (p->count == 0) { p->start = p->end = 0.0; return ShelfMath.ecNorm; }
		p->start = double.MaxValue;
		p->end = double.MinValue;
		for (int i = 0; i < p->count; i++)
		{
			p->start = Math.Min(p->start, section(p, i)->data.piket);
			p->end = Math.Max(p->end, section(p, i)->data.piketEnd);
		}
		return ShelfMath.ecNorm;
	}
}

/// <summary>The drawing's entity of a composite shelf: the host keeps the native block with it (stand-in only).</summary>
[Teigha.Runtime.Wrapper("MnpCompositeShelf")]
public class CompositeShelfEntity : NrxGate.DatabaseServices.Entity
{
	public CompositeShelfEntity() : this(IntPtr.Zero) { }

	internal unsafe CompositeShelfEntity(IntPtr block)
		: base(UnmanagedPointerType.Entity, block == IntPtr.Zero ? (IntPtr)MnpCompositeShelf.create() : block, true)
	{
	}
}
