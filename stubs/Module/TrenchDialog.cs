// Stand-in for the native half of the pipeline module (its C++ trench dialog records, not in the repo): the records
// that the trench data objects (MnpNetDialogs.TrenchFormDataOver and its subclasses) point to, and the native
// function Module1.kr they call. A record holds, per tab of the trench dialog, the zones along the route (start and
// end distance, the tab's values) and the current zone, plus the categories of the additional properties; the
// extension record holds the depths of the section zones. Here each record is a block in native memory
// (NrxGate.NativeHeap) whose one field numbers its zone lists, which are kept in managed memory.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NrxGate;

// The trench data objects are built with the dialog (MnpNetDialogs), which uses this module's PNT, so they are in
// that assembly and reach the module's native functions from there.
[assembly: InternalsVisibleTo("MnpNetDialogs")]

/// <summary>
/// Native trench dialog record: zones of each tab (kind = tab number; the additional properties keep one zone list
/// per category, kind 8 + category index), the current zone of each tab and the category names.
/// </summary>
public unsafe struct MnpTrenchDialogData
{
	int record;

	sealed class Zone
	{
		public double start, end;
		public bool allLength;
		public object[] values;
	}

	sealed class Record
	{
		public readonly Dictionary<int, List<Zone>> zones = new Dictionary<int, List<Zone>>();
		public readonly Dictionary<int, int> current = new Dictionary<int, int>();
		public readonly List<string> categories = new List<string>();
	}

	static readonly List<Record> records = new List<Record>();

	static Record of(MnpTrenchDialogData* p)
	{
		lock (records) return records[p->record - 1];
	}

	static List<Zone> zonesOf(MnpTrenchDialogData* p, int kind)
	{
		Record r = of(p);
		if (!r.zones.TryGetValue(kind, out List<Zone> list))
			r.zones[kind] = list = new List<Zone>();
		return list;
	}

	/// <summary>
	/// A new record without zones.
	/// </summary>
	public static MnpTrenchDialogData* create()
	{
		MnpTrenchDialogData* p = (MnpTrenchDialogData*)NativeHeap.Alloc(sizeof(MnpTrenchDialogData));
		lock (records)
		{
			records.Add(new Record());
			p->record = records.Count;
		}
		return p;
	}

	public static int zoneCount(MnpTrenchDialogData* p, int kind)
	{
		return zonesOf(p, kind).Count;
	}

	/// <summary>
	/// Appends a zone from start to end (distances along the route) with the tab's values.
	/// </summary>
	public static void addZone(MnpTrenchDialogData* p, int kind, double start, double end, bool allLength, params object[] values)
	{
		zonesOf(p, kind).Add(new Zone { start = start, end = end, allLength = allLength, values = values });
	}

	/// <summary>
	/// The zone's values, its ends and whole-length flag; null for an index outside the zones.
	/// </summary>
	public static object[] getZone(MnpTrenchDialogData* p, int kind, int index, bool* allLength, double* start, double* end)
	{
		List<Zone> zones = zonesOf(p, kind);
		if (index < 0 || index >= zones.Count)
			return null;
		Zone zone = zones[index];
		*allLength = zone.allLength;
		*start = zone.start;
		*end = zone.end;
		return (object[])zone.values.Clone();
	}

	/// <summary>
	/// Stores the zone's values; -5001 for an index outside the zones, otherwise 5100.
	/// </summary>
	public static int setZone(MnpTrenchDialogData* p, int kind, int index, params object[] values)
	{
		List<Zone> zones = zonesOf(p, kind);
		if (index < 0 || index >= zones.Count)
			return -5001;
		zones[index].values = values;
		return 5100;
	}

	/// <summary>
	/// The current zone of the tab, -1 while none was chosen.
	/// </summary>
	public static int getCurrent(MnpTrenchDialogData* p, int kind)
	{
		return of(p).current.TryGetValue(kind, out int index) ? index : -1;
	}

	public static void setCurrent(MnpTrenchDialogData* p, int kind, int index)
	{
		of(p).current[kind] = index;
	}

	public static void addCategory(MnpTrenchDialogData* p, string name)
	{
		of(p).categories.Add(name);
	}

	public static int categoryCount(MnpTrenchDialogData* p)
	{
		return of(p).categories.Count;
	}

	public static string category(MnpTrenchDialogData* p, int index)
	{
		return of(p).categories[index];
	}

	/// <summary>
	/// The station text of a distance along the route (stations as Utils.Piket counts them).
	/// </summary>
	public static string piket(double dist)
	{
		return new Utils.Piket(dist / 1000.0).ToString();
	}
}

/// <summary>
/// Extension of the trench dialog record: the minimum, middle and maximum depth of each section zone.
/// </summary>
public unsafe struct MnpTrenchDialogDataExt
{
	int record;

	static readonly List<List<double[]>> records = new List<List<double[]>>();

	public static MnpTrenchDialogDataExt* create()
	{
		MnpTrenchDialogDataExt* p = (MnpTrenchDialogDataExt*)NativeHeap.Alloc(sizeof(MnpTrenchDialogDataExt));
		lock (records)
		{
			records.Add(new List<double[]>());
			p->record = records.Count;
		}
		return p;
	}

	public static void addDeep(MnpTrenchDialogDataExt* p, double deepMin, double deepMid, double deepMax)
	{
		lock (records) records[p->record - 1].Add(new[] { deepMin, deepMid, deepMax });
	}

	/// <summary>
	/// The depths of the section zone; zeros for a zone without depths.
	/// </summary>
	public static void getDeep(MnpTrenchDialogDataExt* p, int index, double* deepMin, double* deepMid, double* deepMax)
	{
		*deepMin = *deepMid = *deepMax = 0;
		List<double[]> deeps;
		lock (records) deeps = records[p->record - 1];
		if (index < 0 || index >= deeps.Count)
			return;
		*deepMin = deeps[index][0];
		*deepMid = deeps[index][1];
		*deepMax = deeps[index][2];
	}
}

internal partial class Module1
{
	/// <summary>
	/// Index of the named category of additional properties in the record, -1 when it has none by that name.
	/// </summary>
	internal static unsafe int kr(char* categoryName, MnpTrenchDialogData* dlg)
	{
		if (categoryName == null || dlg == null)
			return -1;
		string name = new string(categoryName);
		for (int i = 0; i < MnpTrenchDialogData.categoryCount(dlg); i++)
			if (MnpTrenchDialogData.category(dlg, i) == name)
				return i;
		return -1;
	}
}
