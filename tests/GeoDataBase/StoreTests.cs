/*
 * Tests that soil groups, soils and holes written through the GeoDataBase interfaces are stored in
 * the active drawing and read back. Each test adds a document, writes data through GroundInterface
 * or HoleInterface, and then checks it directly, after a table round trip, or after SaveAndOpen
 * writes the drawing to disk and opens it again.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using GeoDataBase;
using HostMgd.ApplicationServices;
using Teigha.DatabaseServices;
using Xunit;

namespace Tests.GeoDataBase
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which matters because all of them work
    /// on the shared active document.
    /// </summary>
    [Collection("Drawing")]
    public class StoreTests
    {
        /// <summary>GeoDataBase serializes through the user's Templates folder, which Windows always has.</summary>
        static StoreTests()
        {
            // CreateDirectory does nothing when the folder already exists, so running it before
            // the first test costs nothing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Templates));
        }

        /// <summary>Saves the active drawing to a new file and opens it again as the active drawing.</summary>
        internal static void SaveAndOpen()
        {
            // The "N" format gives 32 hex digits without dashes, so every call writes a fresh file
            // and never overwrites an earlier one.
            string file = Path.Combine(Path.GetTempPath(), "geo" + Guid.NewGuid().ToString("N") + ".dwg");
            Application.DocumentManager.MdiActiveDocument.Database.SaveAs(file);
            Application.DocumentManager.Add(file);
        }

        [Fact]
        public void HolesEditedInTheTablesAreStoredInTheDrawingAndComeBackAfterSaveAndOpen()
        {
            Application.DocumentManager.Add(null);
            IGroundInterface grounds = new GroundInterface();
            SGGlist groups = new SGGlist();
            groups.SggList.Add(new SGG { StrGroup = "1а", Naimen = "Песок", Description = "рыхлый" });
            // The group is stored before the hole, and the hole's layer points at it; the later
            // check of the group description depends on that link.
            Assert.True(grounds.SaveSggToRC(groups));
            IHoleInterface holes = new HoleInterface();
            Hole hole = new Hole { Obozn = "Ш-1", X = 1, Y = 2, Z = 150, ProfOtm = 149, Depth = 12, HType = HoleType.SHURF, Picket = "12", Fill = true, Prim = "" };
            hole.RGEList.Add(new RGEonHole { KrNaimen = "Песок", FullOp = "", IGRnumber = "1", GeoIndex = "Q", DepthFrom = 0, DepthTo = 2, Thickness = 2, Otmetka = 148, Hatch = "", Cons = "", Prim = "", sgg = groups.SggList[0] });
            hole.OtborList.Add(new Otbor { Vid = OtborVid.WATER, Depth = 1.5, Prim = "" });
            HoleList list = new HoleList();
            list.Holes.Add(hole);
            Assert.True(holes.SaveToRC(list));

            // The holes screen: tables built from the drawing, edited, and stored back.
            DataSet tables = holes.CreateDataSet();
            Assert.Equal("Ш-1", tables.Tables["СКВАЖИНЫ"].Rows[0]["Обозначение"]);
            // The depth changes from 12 to 15, and the value read back must show the edit.
            tables.Tables["СКВАЖИНЫ"].Rows[0]["Глубина"] = 15.0;
            // A layer whose thickness was left empty.
            tables.Tables["РГЭ"].Rows[0]["Мощность"] = DBNull.Value;
            // Saving has to succeed even with the empty thickness cell.
            Assert.True(holes.SaveDataSet(tables));
            SaveAndOpen();

            // Reading after the reopen shows that the data lives in the saved file, not only in
            // memory.
            Assert.True(holes.ReadFromRC(out HoleList back));
            Hole h = back.Holes.Single();
            Assert.Equal(new object[] { "Ш-1", 15.0, HoleType.SHURF, "12" }, new object[] { h.Obozn, h.Depth, h.HType, h.Picket });
            Assert.Equal("рыхлый", h.RGEList.Single().sgg.Description);
            Assert.Equal(OtborVid.WATER, h.OtborList.Single().Vid);
            // A picket the whole-number column cannot hold leaves its cell empty.
            list.Holes[0].Picket = "ПК5";
            Assert.True(holes.SaveToRC(list));
            Assert.Equal(DBNull.Value, holes.CreateDataSet().Tables["СКВАЖИНЫ"].Rows[0]["Пикет"]);
        }

        [Fact]
        public void SoilsAppendedFromAFileAreAddedBesideTheDrawingsOwn()
        {
            Application.DocumentManager.Add(null);
            IGroundInterface grounds = new GroundInterface();
            Assert.True(grounds.SaveSggToRC(new SGGlist()));
            RGEList soils = new RGEList();
            soils.RgeList.Add(new RGE { KrNaimen = "Песок", IGRnumber = "1", GeoIndex = "Q", FullOp = " ", GeoIndexOp = " ", Cons = " ", Prim = " ", Hatch = " " });
            Assert.True(grounds.SaveRgeToRC(soils));
            // Both sets are built from the same drawing and hold one row, Песок; the second is
            // edited to soil 2, Глина, so the merge sees a new soil.
            DataSet mine = grounds.CreateDataSet(), file = grounds.CreateDataSet();
            file.Tables["Текущие_РГЭ"].Rows[0]["Номер РГЭ"] = "2";
            file.Tables["Текущие_РГЭ"].Rows[0]["Краткое наименование грунта"] = "Глина";
            // An empty result and the row order Песок then Глина mean the drawing's own rows stay
            // first.
            Assert.Empty(grounds.MergeDataSets(mine, file));
            Assert.Equal(new object[] { "Песок", "Глина" }, mine.Tables["Текущие_РГЭ"].Rows.Cast<DataRow>().Select(r => r["Краткое наименование грунта"]));
        }

        [Fact]
        public void RecordLongerThanOneTextEntryIsSplitAndJoinedBackInTheSavedDrawing()
        {
            Application.DocumentManager.Add(null);
            IGroundInterface grounds = new GroundInterface();
            XmlDocument doc = new XmlDocument();
            // Each RGE element is 38 characters plus the digits of i: 10·39 + 90·40 + 800·41 =
            // 36790, which is above 32000.
            doc.LoadXml("<RGEList><RgeList>" + string.Concat(Enumerable.Range(0, 900).Select(i => "<RGE><KrNaimen>Грунт " + i + "</KrNaimen></RGE>")) + "</RgeList></RGEList>");
            Assert.True(doc.InnerXml.Length > 32000);
            Assert.True(grounds.LoadRgeXMLToRC(doc));
            SaveAndOpen();

            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                DBDictionary nod = (DBDictionary)tr.GetObject(db.NamedObjectsDictionaryId, OpenMode.ForRead);
                Xrecord record = (Xrecord)tr.GetObject(nod.GetAt("GEO_GROUNDS"), OpenMode.ForRead);
                // After the reopen, the GEO_GROUNDS Xrecord in the named objects dictionary holds
                // three values, so the text was spread over several entries.
                Assert.Equal(3, record.Data.AsArray().Length);
            }
            // Joining the entries back must give the exact original XML.
            Assert.Equal(doc.InnerXml, grounds.GetRgeXMLFromRC().InnerXml);
            Assert.True(grounds.ReadRgeFromRC(out RGEList back));
            // Index 899 is the last element, so the final piece also came back.
            Assert.Equal("Грунт 899", back.RgeList[899].KrNaimen);
        }
    }
}
