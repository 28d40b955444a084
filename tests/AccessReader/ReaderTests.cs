/*
 * Builds the old databases in a fresh temporary folder with StandInMdb, runs AccessReader's
 * non-public static Main on them through reflection, and reads back with XmlSerializer, as
 * GeoDataBase types, the XML files Main writes into that folder. WriteSample fixes one layer,
 * water level, soil, group and code for hole С-1, so each test gives only its holes and samples.
 * Run must come before Read, since the files exist only once Main has run.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using GeoDataBase;
using Xunit;

namespace Tests.AccessReader
{
    public class ReaderTests
    {
        const string S = "";

        /// <summary>
        /// One hole row for WriteAll: ID, designation and type code; the type is cast to short to
        /// match the Int16 type column.
        /// </summary>
        internal static object[] Hole(int id, string obozn, int type) { return new object[] { id, obozn, (short)type }; }

        /// <summary>GEO_x.mdb, RGE_x.mdb and MN_GRCODES.MDB in a new folder: one layer, water level, soil, group and code.</summary>
        internal static string WriteSample(object[][] holes, object[][] samples)
        {
            // A new GUID per call gives every test its own folder, so tests do not read each
            // other's files.
            string dir = Path.Combine(Path.GetTempPath(), "ar" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The layer's index Q{IV}ab differs from the soil's Q{IV}, so the first test's
            // assertion shows which one the reader keeps; of the water row's two depths, the
            // second, 2.8, is the one expected as DepthU.
            StandInMdb.WriteAll(dir, "x", dir, holes,
                new[] { new object[] { "С-1", "Песок", "Песок мелкий", "1", "Q{IV}ab", 0.0, 2.5, 2.5, 147.5, "пес", "тв", true, 5.0, S, "1а" } },
                samples,
                new[] { new object[] { "С-1", 3.2, 2.8, new DateTime(2010, 5, 3), new DateTime(2010, 5, 4), S } },
                new[] { new object[] { "Песок", "Песок мелкий", "1", "Q{IV}", "четв.", "пес", "тв", true, S, "1а" } },
                new[] { new object[] { "1а", "Песок", "рыхлый", "1,6", "I", "I", "II", "I", "I", "I", "I", "I", "I", "-", "-", S } },
                new[] { new object[] { "Песок", 11 } });
            return dir;
        }

        static string Run(object[][] holes, object[][] samples)
        {
            string dir = WriteSample(holes, samples);
            MethodInfo main = Assembly.Load("AccessReader").GetType("AccessReader.Program", true).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // The arguments are the GEO file, the RGE file, the output folder and the codes file;
            // the output folder is dir itself, where Read then looks.
            main.Invoke(null, new object[] { new[] { dir + "/GEO_x.mdb", dir + "/RGE_x.mdb", dir, dir + "/MN_GRCODES.MDB" } });
            return dir;
        }

        static T Read<T>(string file)
        {
            using (StreamReader reader = new StreamReader(file))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        [Fact]
        public void ReaderWritesTheSixFilesWithTheDatabasesDataInGeoDataBasesForm()
        {
            string dir = Run(new[] { Hole(1, "С-1", 0), Hole(2, "С-2", 2) }, new[] { new object[] { "С-1", 1.5, S, "Вода" } });

            HoleList holes = Read<HoleList>(dir + "/HOLES.XML");
            Assert.Equal(new[] { "С-1", "С-2" }, holes.Holes.Select(h => h.Obozn));
            RGEonHole layer = holes.Holes[0].RGEList.Single();
            Assert.Equal("Q{IV}", layer.GeoIndex);
            Assert.Equal("рыхлый", layer.sgg.Description);
            Assert.Single(holes.Holes[0].OtborList);
            Assert.Equal(2.8, holes.Holes[0].UPWlist.Single().DepthU);
            Assert.Empty(holes.Holes[1].RGEList);
            Assert.Equal("1а", Read<RGEList>(dir + "/RGE.XML").RgeList.Single().sgg.StrGroup);
            Assert.Equal("Песок", Read<SGGlist>(dir + "/SGG.XML").SggList.Single().Naimen);
            Assert.Equal(11, Read<GrCodelist>(dir + "/GRCODES.XML").FindAtGround("Песок"));
            // Both holes are visible because the hole rows carry true for Видимость; the main
            // СКВАЖИНЫ table has two columns fewer, and Table drops those values there.
            Assert.Equal(2, Read<TmpHoleList>(dir + "/TMPHOLES.XML").Holes.Count(h => h.Visible == true));
            Assert.Single(Read<TmpRGEList>(dir + "/TMPRGE.XML").RgeList);
        }

        [Fact]
        public void OldTypeAndSampleCodesBecomeGeoDataBaseMembers()
        {
            // Holes get type codes 0 to 5, so С-1 is the second hole, and all four samples belong
            // to it.
            string dir = Run(Enumerable.Range(0, 6).Select(i => Hole(i, "С-" + i, i)).ToArray(),
                new[] { "Вода", "Разрушенный", "Монолит", "Иной" }.Select(v => new object[] { "С-1", 1.0, S, v }).ToArray());

            // Only type code 4 is expected to become SHURF, and the sample kind Иной is expected
            // as MONOLITH.
            HoleType[] types = { HoleType.NORMAL, HoleType.NORMAL, HoleType.NORMAL, HoleType.NORMAL, HoleType.SHURF, HoleType.NORMAL };
            OtborVid[] kinds = { OtborVid.WATER, OtborVid.DISTURBED, OtborVid.MONOLITH, OtborVid.MONOLITH };
            HoleList holes = Read<HoleList>(dir + "/HOLES.XML");
            Assert.Equal(types, holes.Holes.Select(h => h.HType).ToArray());
            Assert.Equal(kinds, holes.Holes[1].OtborList.Select(o => o.Vid).ToArray());
            TmpHoleList tmp = Read<TmpHoleList>(dir + "/TMPHOLES.XML");
            Assert.Equal(types, tmp.Holes.Select(h => h.HType).ToArray());
            Assert.Equal(kinds, tmp.Holes[1].OtborList.Select(o => o.Vid).ToArray());
        }
    }
}
