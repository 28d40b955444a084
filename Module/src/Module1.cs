/*
 * Keeps the geological data in geo_DB in memory and moves it to and from storage: open_DB reads
 * the hole, RGE, SGG and grCode lists through HoleInterface and GroundInterface, and save_DB
 * writes them back through the same interfaces. The geo_DB.opened flag is shared state: the
 * open-state guards call open_DB the first time they run, while save_DB and clear_DB refuse to run
 * until something has opened the store. Records are built through single working slots in geo_DB
 * (hole, rge, rgeOnHole, sgg, upw, otbor). A new* call puts a fresh object in a slot, the caller
 * fills it, and an add* call appends it to its list. The tmp* methods run a second store of holes
 * and RGEs with its own tmpOpened flag.
 */
using System;
using GeoDataBase;

internal partial class Module1
{
	internal static bool open_DB()
	{
		// Each list is cleared before its read, so the old list object is emptied even when the
		// read then fails. Because the parameter is out, the field holds whatever the reader
		// assigned, including on a false return.
		geo_DB.holeList.Holes.Clear();
		if (!((IHoleInterface)new HoleInterface()).ReadFromRC(out geo_DB.holeList))
		{
			return false;
		}
		geo_DB.rgeList.RgeList.Clear();
		IGroundInterface groundInterface = new GroundInterface();
		if (!groundInterface.ReadRgeFromRC(out geo_DB.rgeList))
		{
			return false;
		}
		geo_DB.sggList.SggList.Clear();
		if (!groundInterface.ReadSggFromRC(out geo_DB.sggList))
		{
			return false;
		}
		geo_DB.grCodeList.grCodeList.Clear();
		if (!groundInterface.ReadGrCodeFromRC(out geo_DB.grCodeList))
		{
			return false;
		}
		// opened becomes true only after all four reads succeed. A failed read returns early and
		// leaves the flag unchanged.
		geo_DB.opened = true;
		return true;
	}

	/// <summary>
	/// Same sequence as the overload above, but every reader is given the passed database pointer
	/// as an IntPtr. A pointer parameter requires the unsafe modifier.
	/// </summary>
	internal unsafe static bool open_DB(NcDbDatabase* db)
	{
		geo_DB.holeList.Holes.Clear();
		HoleInterface holeInterface = new HoleInterface();
		if (!((IHoleInterface)holeInterface).ReadFromRC(out geo_DB.holeList, (IntPtr)db))
		{
			return false;
		}
		geo_DB.rgeList.RgeList.Clear();
		IGroundInterface groundInterface = new GroundInterface();
		if (!groundInterface.ReadRgeFromRC(out geo_DB.rgeList, (IntPtr)db))
		{
			return false;
		}
		geo_DB.sggList.SggList.Clear();
		if (!groundInterface.ReadSggFromRC(out geo_DB.sggList, (IntPtr)db))
		{
			return false;
		}
		geo_DB.grCodeList.grCodeList.Clear();
		if (!groundInterface.ReadGrCodeFromRC(out geo_DB.grCodeList, (IntPtr)db))
		{
			return false;
		}
		geo_DB.opened = true;
		return true;
	}

	internal static bool save_DB()
	{
		// Saving an unopened store is refused, so empty lists never overwrite stored data.
		if (!geo_DB.opened)
		{
			return false;
		}
		// Writes happen in a fixed order: holes, RGE, SGG, grCode. The first failure stops the
		// save, so the lists after it are not written.
		if (!((IHoleInterface)new HoleInterface()).SaveToRC(geo_DB.holeList))
		{
			return false;
		}
		IGroundInterface groundInterface = new GroundInterface();
		if (!groundInterface.SaveRgeToRC(geo_DB.rgeList))
		{
			return false;
		}
		if (!groundInterface.SaveSggToRC(geo_DB.sggList))
		{
			return false;
		}
		return groundInterface.SaveGrCodeToRC(geo_DB.grCodeList);
	}

	internal static bool clear_DB()
	{
		if (!geo_DB.opened)
		{
			return false;
		}
		geo_DB.holeList.Holes.Clear();
		geo_DB.rgeList.RgeList.Clear();
		geo_DB.sggList.SggList.Clear();
		geo_DB.grCodeList.grCodeList.Clear();
		return true;
	}

	internal static bool close_DB()
	{
		bool result = clear_DB();
		// The flag is reset even when clear_DB returns false. The next guarded call will then
		// reload from storage.
		geo_DB.opened = false;
		return result;
	}

	internal static bool findHoleAtIndex_DB(int index)
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		// Valid indexes run from 0 to Count - 1. With three holes, index 3 or -1 returns false and
		// leaves geo_DB.hole as it was.
		if (index >= 0 && index < geo_DB.holeList.Holes.Count)
		{
			geo_DB.hole = geo_DB.holeList.Holes[index];
			return true;
		}
		return false;
	}

	internal static bool delHoles_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.holeList.Holes.Clear();
		return true;
	}

	internal static bool addHole_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		// Appends whatever geo_DB.hole currently holds. The usual order is newHole_DB, then fill
		// the fields, then this call.
		geo_DB.holeList.Holes.Add(geo_DB.hole);
		return true;
	}

	internal static bool addRgeOnHole_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		// The target is the RGE list of the current geo_DB.hole, not the global rgeList, so the
		// hole must be selected or created first.
		geo_DB.hole.RGEList.Add(geo_DB.rgeOnHole);
		return true;
	}

	internal static bool addOtbor_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.hole.OtborList.Add(geo_DB.otbor);
		return true;
	}

	internal static bool addUPW_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.hole.UPWlist.Add(geo_DB.upw);
		return true;
	}

	internal static bool addRGE_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.rgeList.RgeList.Add(geo_DB.rge);
		return true;
	}

	internal static bool addSGG_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.sggList.SggList.Add(geo_DB.sgg);
		return true;
	}

	internal static bool addSGGtoRGEonHole_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		// Builds a new SGG from geo_DB.sgg field by field. Only the listed fields are carried
		// over, so a field added to SGG must also be added here and in addSGGtoRGE_DB.
		geo_DB.rgeOnHole.sgg = new SGG();
		geo_DB.rgeOnHole.sgg.StrGroup = geo_DB.sgg.StrGroup;
		geo_DB.rgeOnHole.sgg.Naimen = geo_DB.sgg.Naimen;
		geo_DB.rgeOnHole.sgg.Description = geo_DB.sgg.Description;
		geo_DB.rgeOnHole.sgg.Density = geo_DB.sgg.Density;
		geo_DB.rgeOnHole.sgg.OneScoopDevelop = geo_DB.sgg.OneScoopDevelop;
		geo_DB.rgeOnHole.sgg.TrZepDevelop = geo_DB.sgg.TrZepDevelop;
		geo_DB.rgeOnHole.sgg.TrRotDevelop = geo_DB.sgg.TrRotDevelop;
		geo_DB.rgeOnHole.sgg.ScrepDevelop = geo_DB.sgg.ScrepDevelop;
		geo_DB.rgeOnHole.sgg.BuldDevelop = geo_DB.sgg.BuldDevelop;
		geo_DB.rgeOnHole.sgg.GreidDevelop = geo_DB.sgg.GreidDevelop;
		geo_DB.rgeOnHole.sgg.GrElevDevelop = geo_DB.sgg.GrElevDevelop;
		geo_DB.rgeOnHole.sgg.KranDevelop = geo_DB.sgg.KranDevelop;
		geo_DB.rgeOnHole.sgg.HandDevelop = geo_DB.sgg.HandDevelop;
		geo_DB.rgeOnHole.sgg.KlinDevelop = geo_DB.sgg.KlinDevelop;
		geo_DB.rgeOnHole.sgg.ProrDevelop = geo_DB.sgg.ProrDevelop;
		geo_DB.rgeOnHole.sgg.Prim = geo_DB.sgg.Prim;
		return true;
	}

	internal static bool addSGGtoRGE_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		// Same field-by-field copy as addSGGtoRGEonHole_DB, but the result is attached to the
		// working RGE instead of the RGE on a hole.
		geo_DB.rge.sgg = new SGG();
		geo_DB.rge.sgg.StrGroup = geo_DB.sgg.StrGroup;
		geo_DB.rge.sgg.Naimen = geo_DB.sgg.Naimen;
		geo_DB.rge.sgg.Description = geo_DB.sgg.Description;
		geo_DB.rge.sgg.Density = geo_DB.sgg.Density;
		geo_DB.rge.sgg.OneScoopDevelop = geo_DB.sgg.OneScoopDevelop;
		geo_DB.rge.sgg.TrZepDevelop = geo_DB.sgg.TrZepDevelop;
		geo_DB.rge.sgg.TrRotDevelop = geo_DB.sgg.TrRotDevelop;
		geo_DB.rge.sgg.ScrepDevelop = geo_DB.sgg.ScrepDevelop;
		geo_DB.rge.sgg.BuldDevelop = geo_DB.sgg.BuldDevelop;
		geo_DB.rge.sgg.GreidDevelop = geo_DB.sgg.GreidDevelop;
		geo_DB.rge.sgg.GrElevDevelop = geo_DB.sgg.GrElevDevelop;
		geo_DB.rge.sgg.KranDevelop = geo_DB.sgg.KranDevelop;
		geo_DB.rge.sgg.HandDevelop = geo_DB.sgg.HandDevelop;
		geo_DB.rge.sgg.KlinDevelop = geo_DB.sgg.KlinDevelop;
		geo_DB.rge.sgg.ProrDevelop = geo_DB.sgg.ProrDevelop;
		geo_DB.rge.sgg.Prim = geo_DB.sgg.Prim;
		return true;
	}

	internal static bool newHole_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.hole = new Hole();
		return true;
	}

	internal static bool newRge_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.rge = new RGE();
		return true;
	}

	internal static bool newRgeOnHole_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.rgeOnHole = new RGEonHole();
		return true;
	}

	internal static bool newSGG_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.sgg = new SGG();
		return true;
	}

	internal static bool newUPW_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.upw = new UPW();
		return true;
	}

	internal static bool newOtbor_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.otbor = new Otbor();
		return true;
	}

	internal static bool delGrounds_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		geo_DB.rgeList.RgeList.Clear();
		return true;
	}

	internal static bool copyRGEtoRGEonHole_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		// Clear runs before the copy so the record starts from its reset state. The depth values
		// are set separately by appendDepthToRGEonHole_DB.
		geo_DB.rgeOnHole.Clear();
		geo_DB.rgeOnHole.KrNaimen = geo_DB.rge.KrNaimen;
		geo_DB.rgeOnHole.FullOp = geo_DB.rge.FullOp;
		geo_DB.rgeOnHole.IGRnumber = geo_DB.rge.IGRnumber;
		geo_DB.rgeOnHole.GeoIndex = geo_DB.rge.GeoIndex;
		geo_DB.rgeOnHole.Hatch = geo_DB.rge.Hatch;
		geo_DB.rgeOnHole.Cons = geo_DB.rge.Cons;
		geo_DB.rgeOnHole.Pods = geo_DB.rge.Pods;
		geo_DB.rgeOnHole.Prim = geo_DB.rge.Prim;
		// Unlike the two addSGGto* methods, sgg is assigned directly here rather than rebuilt
		// field by field.
		geo_DB.rgeOnHole.sgg = geo_DB.rge.sgg;
		return true;
	}

	internal static bool appendDepthToRGEonHole_DB(double DepthFrom, double DepthTo, double Thickness, double Otmetka)
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		// Each double is stored as a double?, so after this call none of the four values is null.
		// Nothing is derived or checked: with From 1.5 and To 3.0, Thickness keeps whatever value
		// was passed in.
		double? depthFrom = DepthFrom;
		geo_DB.rgeOnHole.DepthFrom = depthFrom;
		double? depthTo = DepthTo;
		geo_DB.rgeOnHole.DepthTo = depthTo;
		double? thickness = Thickness;
		geo_DB.rgeOnHole.Thickness = thickness;
		double? otmetka = Otmetka;
		geo_DB.rgeOnHole.Otmetka = otmetka;
		return true;
	}

	internal static bool emptyRGEonHole_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return false;
		}
		// A false result covers two cases: the hole has RGE entries, or the store could not be
		// opened.
		return geo_DB.hole.RGEList.Count <= 0;
	}

	internal static int getRGEonHoleCount_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			// A failed open returns 0, the same value as an empty list. Every count getter below
			// does the same.
			return 0;
		}
		return geo_DB.hole.RGEList.Count;
	}

	internal static int getRGEcount_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return 0;
		}
		return geo_DB.rgeList.RgeList.Count;
	}

	internal static int getOtborCount_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return 0;
		}
		return geo_DB.hole.OtborList.Count;
	}

	internal static int getUpwCount_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return 0;
		}
		return geo_DB.hole.UPWlist.Count;
	}

	internal static int getHoleCount_DB()
	{
		if (!geo_DB.opened && !open_DB())
		{
			return 0;
		}
		return geo_DB.holeList.Holes.Count;
	}

	internal static bool tmpOpen_DB()
	{
		// Uses only the hole and RGE lists, through the Tmp interfaces. It never touches
		// geo_DB.opened or the main lists.
		geo_DB.tmpHoleList.Holes.Clear();
		if (!((ITmpHoleInterface)new TmpHoleInterface()).ReadFromRC(out geo_DB.tmpHoleList))
		{
			return false;
		}
		geo_DB.tmpRgeList.RgeList.Clear();
		if (!((ITmpGroundInterface)new TmpGroundInterface()).ReadRgeFromRC(out geo_DB.tmpRgeList))
		{
			return false;
		}
		// tmpOpened is set only after both reads succeed.
		geo_DB.tmpOpened = true;
		return true;
	}

	internal static bool tmpSave_DB()
	{
		// As with save_DB, an unopened temporary store is not written.
		if (!geo_DB.tmpOpened)
		{
			return false;
		}
		if (!((ITmpHoleInterface)new TmpHoleInterface()).SaveToRC(geo_DB.tmpHoleList))
		{
			return false;
		}
		ITmpGroundInterface tmpGroundInterface = new TmpGroundInterface();
		// The holes are already saved at this point, so a false result can mean the holes were
		// written but the RGEs were not.
		if (tmpGroundInterface.SaveRgeToRC(geo_DB.tmpRgeList))
		{
			return true;
		}
		return false;
	}

	internal static bool tmpClear_DB()
	{
		if (!geo_DB.tmpOpened)
		{
			return false;
		}
		geo_DB.tmpHoleList.Holes.Clear();
		geo_DB.tmpRgeList.RgeList.Clear();
		return true;
	}

	internal static bool tmpClose_DB()
	{
		bool result = tmpClear_DB();
		// Mirrors close_DB: the flag resets even when tmpClear_DB refuses.
		geo_DB.tmpOpened = false;
		return result;
	}

	internal static int getTmpHoleCount_DB()
	{
		// Lazily opens the temporary store, in the same way the main getters call open_DB.
		if (!geo_DB.tmpOpened && !tmpOpen_DB())
		{
			return 0;
		}
		return geo_DB.tmpHoleList.Holes.Count;
	}

	internal static bool findTmpHoleAtIndex_DB(int index)
	{
		if (!geo_DB.tmpOpened && !tmpOpen_DB())
		{
			return false;
		}
		// Same bounds rule as findHoleAtIndex_DB, applied to tmpHoleList. The selected hole goes
		// into geo_DB.tmpHole.
		if (index >= 0 && index < geo_DB.tmpHoleList.Holes.Count)
		{
			geo_DB.tmpHole = geo_DB.tmpHoleList.Holes[index];
			return true;
		}
		return false;
	}
}
