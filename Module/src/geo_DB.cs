using GeoDataBase;

/// <summary>
/// The geology data Module1 works on: the drawing's lists as last opened, the current object of each kind that
/// the find/new/add functions fill, and the temporary store with its own flag.
/// </summary>
internal static class geo_DB
{
	internal static bool opened;
	internal static HoleList holeList = new HoleList();
	internal static RGEList rgeList = new RGEList();
	internal static SGGlist sggList = new SGGlist();
	internal static GrCodelist grCodeList = new GrCodelist();

	internal static Hole hole = new Hole();
	internal static RGEonHole rgeOnHole = new RGEonHole();
	internal static Otbor otbor = new Otbor();
	internal static UPW upw = new UPW();
	internal static RGE rge = new RGE();
	internal static SGG sgg = new SGG();

	internal static bool tmpOpened;
	internal static TmpHoleList tmpHoleList = new TmpHoleList();
	internal static TmpRGEList tmpRgeList = new TmpRGEList();
	internal static TmpHole tmpHole = new TmpHole();
}
