/*
 * Exercises the geology dialogs of GridForms and GeoDataBase by running their commands or bridge
 * classes against a drawing g.dwg saved in a fresh temp folder, next to the files the screens read
 * (MN_SGG.XML, acad.pat, GruntStruct.xml). The constructor fills the store with three soils and
 * two holes, saves it and closes it, so each command opens it again from the drawing. With
 * schedules a polling timer that acts on a form once it shows, plus one shared timer that records
 * and answers message boxes. Run and Call start the blocking command, then stop the box timer and
 * rethrow the first failure caught inside a screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeoDataBase;
using GridForms;
using HostRunner;
using HostStub;
using NPOI.HSSF.UserModel;
using Teigha.Geometry;
using Xunit;
using Application = HostMgd.ApplicationServices.Application;

namespace Tests.GridForms
{
    /// <summary>The other geology screens of 007, started by their commands or bridges on a drawing saved in its own folder.</summary>
    public class GeoDialogsTests
    {
        /// <summary>
        /// Loaded with both command assemblies in the constructor, so every test's Run finds its
        /// command by name.
        /// </summary>
        readonly CommandLine commandLine = new CommandLine();
        /// <summary>
        /// Gets every line the command prints through Io.Out, and the text of each answered message
        /// box.
        /// </summary>
        readonly List<string> output = new List<string>();
        /// <summary>
        /// Answers for the command's prompts, taken in order by Io.ReadLine; an empty queue answers
        /// null.
        /// </summary>
        readonly Queue<string> answers = new Queue<string>();
        /// <summary>
        /// A new folder per test instance, so the drawing and its side files never meet those of
        /// another test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "geo7-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The first exception thrown by a With action. The action runs on a timer tick, where a
        /// throw would not reach the test, so Call rethrows it after the command returns.
        /// </summary>
        Exception failure;

        public GeoDialogsTests()
        {
            commandLine.Load(typeof(GeoCommands).Assembly);
            commandLine.Load(typeof(global::GridForms.SGG).Assembly);
            // The borehole manager tests answer message boxes with a timer of their own: it is stopped here (they start it again).
            FieldInfo other = typeof(GridFormsTests).GetField("boxes", BindingFlags.Static | BindingFlags.NonPublic);
            (other.GetValue(null) as Timer)?.Stop();
            // Setting the field to null matters: GridFormsTests.Answer returns early while the
            // field is not null, so a stopped timer left there would never answer boxes again.
            other.SetValue(null, null);
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Templates));
            Application.DocumentManager.Add(null);
            // Saving into dir gives the drawing a folder; SggToRcForm starts from it, as its test
            // checks.
            Application.DocumentManager.MdiActiveDocument.Database.SaveAs(Path.Combine(dir, "g.dwg"));
            Io.Out = output.Add;
            Io.ReadLine = () => answers.Count > 0 ? answers.Dequeue() : null;
            // The group template read by the SGG editor: group 1 Песок and group 8а Глина.
            File.WriteAllText(Path.Combine(dir, "MN_SGG.XML"), Groups("1", "Песок", "8а", "Глина"));
            File.WriteAllText(Path.Combine(dir, "acad.pat"), "*ANGLE, Angle steel\n0, 0,0, 0,.275, .2,-.075\n90, 0,0, 0,.275, .2,-.075\n");
            File.WriteAllText(Path.Combine(dir, "GruntStruct.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><GRUNTS><GRUNT code=\"TORF\" name=\"Торф\" hatch=\"ANGLE\">"
                + "<PROPERTY code=\"TIP\"><ROW value=\"I тип\" code=\"I\" /><ROW value=\"II тип\" code=\"II\" /></PROPERTY></GRUNT></GRUNTS>");
            // Clears whatever an earlier test left, then builds the store in memory so that
            // save_DB writes these objects into the drawing.
            Module1.close_DB();
            geo_DB.opened = true;
            geo_DB.holeList = new HoleList();
            geo_DB.rgeList = new RGEList();
            geo_DB.sggList = new SGGlist();
            foreach (string[] s in new[] { new[] { "Торф", "2", "|TORF|TIP:I" }, new[] { "Торф", "3", "|TORF|TIP:II" }, new[] { "Глина", "4", " " } })
                geo_DB.rgeList.RgeList.Add(new global::GeoDataBase.RGE { KrNaimen = s[0], IGRnumber = s[1], GeoIndex = " ", FullOp = s[0], GeoIndexOp = " ", Cons = " ", Prim = " ", Hatch = s[2], Pods = false });
            // С-1 has sand from 0 to 3 m and clay from 3 to 10 m; the probe point Т.З-1 has only
            // peat from 0 to 1.5 m.
            geo_DB.holeList.Holes.Add(Hole("С-1", HoleType.NORMAL, "Глина", 3, 10, "Тугопластичная"));
            geo_DB.holeList.Holes.Add(Hole("Т.З-1", HoleType.ZONDPOINT, "Торф", 0, 1.5, " "));
            Assert.True(Module1.save_DB());
            // Closed again so each command opens the store from the drawing itself.
            Module1.close_DB();
        }

        /// <summary>
        /// Takes pairs of group code and name: Groups("1", "Песок") gives one SGG with StrGroup 1
        /// and Naimen Песок. The count must be even, or s[i + 1] is read past the end.
        /// </summary>
        static string Groups(params string[] s)
        {
            string xml = "<?xml version=\"1.0\"?><SGGlist><SggList>";
            for (int i = 0; i < s.Length; i += 2)
                xml += "<SGG><StrGroup>" + s[i] + "</StrGroup><Naimen>" + s[i + 1] + "</Naimen><Description>-</Description></SGG>";
            return xml + "</SggList></SGGlist>";
        }

        /// <summary>
        /// A positive from adds a sand layer (IGR 1) from 0 to from above the named soil, which
        /// gets IGR 2 for peat and 4 otherwise, matching the seeded soils. Hole("С-1", NORMAL,
        /// "Глина", 3, 10, …) gives sand 0–3 at elevation 97 and clay 3–10, 7 m thick, at elevation
        /// 90.
        /// </summary>
        static Hole Hole(string obozn, HoleType type, string soil, double from, double to, string cons)
        {
            var hole = new Hole { Obozn = obozn, HType = type, Depth = to, Z = 100, ProfOtm = 100, X = 5, Y = 1, Picket = "1", Plus = 5, Fill = false, Resistance = 0, Prim = " " };
            if (from > 0) hole.RGEList.Add(new RGEonHole { KrNaimen = "Песок", IGRnumber = "1", GeoIndex = " ", FullOp = " ", Cons = " ", Prim = " ", Hatch = " ", DepthFrom = 0, DepthTo = from, Thickness = from, Otmetka = 100 - from, Pods = false, Resistance = 0 });
            hole.RGEList.Add(new RGEonHole { KrNaimen = soil, IGRnumber = soil == "Торф" ? "2" : "4", GeoIndex = " ", FullOp = " ", Cons = cons, Prim = " ", Hatch = " ", DepthFrom = from, DepthTo = to, Thickness = to - from, Otmetka = 100 - to, Pods = false, Resistance = 0 });
            return hole;
        }

        /// <summary>
        /// The box answerer, created by the first With of a test and stopped and cleared by Call.
        /// </summary>
        Timer boxes;

        /// <summary>Acts on the form of type T once it shows; message boxes are recorded in output and answered OK/Да.</summary>
        void With<T>(Action<T> act) where T : Form
        {
            if (boxes == null)
            {
                boxes = new Timer { Interval = 50 };
                boxes.Tick += (s, e) =>
                {
                    // Message boxes are found by their type name, since they are shown by the
                    // library and not by a known form class.
                    Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box == null) return;
                    output.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));   // Mono's message box text
                    // The leftmost button is the first one, OK or Да.
                    box.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
                };
                boxes.Start();
            }
            // With<Form>(null) only starts the box answerer, for a command that shows nothing but
            // message boxes.
            if (act == null) return;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible and enabled form is taken, so a form sitting behind a modal
                // dialog of its own is not acted on yet.
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Enabled);
                if (form == null) return;
                // Stopped before the action, because an action that opens a dialog pumps messages
                // and the timer would otherwise tick into it again.
                timer.Stop();
                try { act(form); }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    // Every open form is enabled and closed, so the blocked command returns and
                    // Call can rethrow the failure.
                    foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList()) { f.Enabled = true; f.Close(); }
                }
            };
            timer.Start();
        }

        void Run(string command)
        {
            Call(() => commandLine.Run(command));
        }

        /// <summary>Runs a bridge call as the host does: the screens it opens are handled by the With actions.</summary>
        void Call(Action call)
        {
            // The finally stops the box answerer even when the command throws, so no timer
            // outlives the call.
            try { call(); }
            finally { boxes?.Stop(); boxes = null; }
            if (failure != null) throw new Exception("in the screen", failure);
        }

        static object Field(object o, string name)
        {
            // Walks from the runtime type up through its base types, because GetField does not
            // return private fields declared on a base class; a name found nowhere ends with t
            // null and a NullReferenceException.
            for (Type t = o.GetType(); ; t = t.BaseType)
                if (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) is FieldInfo f) return f.GetValue(o);
        }
        static void Click(Form f, string button) => ((Button)Field(f, button)).PerformClick();
        static Button Button(Control c, string text) => c.Controls.OfType<Button>().First(b => b.Text == text);

        /// <summary>
        /// Returns true when FinishEditing closed the editor, that is, when the grid accepted the
        /// value; a refused value leaves the editor open.
        /// </summary>
        static bool Type(C1FlexGrid grid, int row, int col, string text)
        {
            grid.Select(row, col);
            grid.StartEditing(row, col);
            grid.Editor.Text = text;
            grid.FinishEditing();
            return grid.Editor == null;
        }

        [Fact]
        public void SggEditorSavesTheTemplateAndThePickerCopiesIt()
        {
            With<SGGeditor>(f =>
            {
                // Row 2 of the template grid is group 8а Глина; row 3 is the empty row that takes
                // the new group 33.
                Assert.Equal("Глина", f.c1FlexGrid1[2, 2]);
                Assert.True(Type(f.c1FlexGrid1, 3, 1, "33"));
                Assert.True(Type(f.c1FlexGrid1, 3, 2, "Торф"));
                Click(f, "btnOK");
            });
            Run("SGGEDIT");
            Assert.Contains("<StrGroup>33</StrGroup>", File.ReadAllText(Path.Combine(dir, "MN_SGG.XML")));

            // The soil chooser's "Выбрать..." opens the picker: copy from the template, take the third group.
            var chooser = new RGEForm { parent = new RGEworkSet2("", "", "", dir) };
            With<global::GridForms.SGG>(f =>
            {
                // Only the header row shows: the drawing has no groups yet.
                Assert.Equal(1, f.c1FlexGrid1.Rows.Count);
                ((MenuItem)Field(f, "menu_copy_template")).PerformClick();
                // After the copy, the rows below the header are 1, 8а and 33, so row 3 is the new
                // group 33.
                f.c1FlexGrid1.Row = 3;
                Click(f, "btnOK");
                // Closing the chooser ends its ShowDialog inside Call.
                chooser.Close();
            });
            // The picker opens from the chooser's Load, once the chooser is showing.
            chooser.Load += (s, e) => Button(chooser, "Выбрать...").PerformClick();
            Call(() => chooser.ShowDialog());
            // The second text box of the chooser holds the picked group.
            Assert.Equal("33", chooser.Controls.OfType<TextBox>().ElementAt(1).Text);
        }

        [Fact]
        public void SggDefLoadsGroupsFromAFileIntoTheDrawing()
        {
            string file = Path.Combine(dir, "groups.xml");
            // Three groups, which the command reports as 3 once they are in the drawing.
            File.WriteAllText(file, Groups("2", "Супесь", "9", "Суглинок", "33", "Торф"));
            With<SggToRcForm>(f =>
            {
                // The file box starts at the drawing's folder with a trailing separator.
                Assert.Equal(dir + Path.DirectorySeparatorChar, f.Controls.OfType<TextBox>().Single().Text);
                f.Controls.OfType<TextBox>().Single().Text = file;
                Button(f, "Загрузить").PerformClick();
            });
            Run("SGGDEF");
            Assert.Contains("\nСтроительные группы грунтов в чертеже: 3.", output);
        }

        [Fact]
        public void RgeOnHoleEditSplitsTheLayerByThickness()
        {
            // The command's two prompts take these answers in order: first С-1, then 2.
            answers.Enqueue("С-1");
            answers.Enqueue("2");
            With<RgeOnHoleForm>(f =>
            {
                C1FlexGrid grid = (C1FlexGrid)Field(f, "c1FlexGrid");
                // Selects row 1 across all columns and calls the grid's private
                // DeleteSelectedRows, as the Delete key would.
                grid.Select(grid.GetCellRange(1, 1, 1, grid.Cols.Count - 1));
                typeof(C1FlexGrid).GetMethod("DeleteSelectedRows", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, null);
                Assert.Equal(3, grid.Rows.Count);                         // the layer itself stays
                ((RadioButton)Field(f, "btn_thick")).Checked = true;
                Assert.False(grid.Cols["DepthTo"].AllowEditing);
                Assert.True(Type(grid, 1, 4, "4"));                       // 3 m + 4 m
                Assert.True(Type(grid, 2, 4, "3"));                       // a sub-interval down to the bottom
                Assert.True(Type(grid, 2, 6, "Текучая"));
                Click(f, "btn_ok");
            });
            // The expected lines follow from the typed thicknesses: the layer's 3 m top plus 4 m
            // puts the split at 7,00, and the 3 m sub-interval runs from 7,00 to the hole bottom
            // at 10,00.
            Run("RGEONHOLEEDIT");
            Assert.Contains("\nСлой Глина 3,00-10,00: консистенция 2, подынтервалов 1", output);
            Assert.Contains("\n  7,00-10,00 код 6", output);
        }

        [Fact]
        public void ProbePointsKeepTheirPeatOnASecondOpening()
        {
            string[] reopened = null;
            With<EditProbePointForm>(f =>
            {
                C1FlexGrid grid = (C1FlexGrid)Field(f, "PP_grid");
                // Number 2 and depth 1,8 in columns 7 and 8 give the point the name Т.З(2-1,8).
                Assert.True(Type(grid, 1, 7, "2"));
                Assert.True(Type(grid, 1, 8, "1,8"));
                Assert.True(Type(grid, 2, 7, "2"));                       // a new point
                Assert.True(Type(grid, 2, 8, "0,9"));
                Click(f, "OK_btn");
            });
            Run("GEDITPLANPROBEPOINTSTP");
            With<EditProbePointForm>(f =>
            {
                C1FlexGrid grid = (C1FlexGrid)Field(f, "PP_grid");
                // On the second opening the names are read back from the grid, and the names
                // stored in the drawing must equal them.
                reopened = new[] { grid[1, "obozn"], grid[2, "obozn"] }.Select(Convert.ToString).ToArray();
                Click(f, "OK_btn");
            });
            Run("GEDITPLANPROBEPOINTSTP");
            Assert.Equal(new[] { "Т.З(2-1,8)", "Т.З(2-0,9)" }, reopened);
            // Closing and reopening the store shows what was saved to the drawing, not what is
            // held in memory.
            Module1.close_DB();
            Assert.True(Module1.open_DB());
            Assert.Equal(reopened, geo_DB.holeList.Holes.Where(h => h.HType == HoleType.ZONDPOINT).Select(h => h.Obozn));
        }

        [Fact]
        public void ProbePointsTakeAPeatExportToExcelAndSave()
        {
            With<EditProbePointForm>(f =>
            {
                C1FlexGrid grid = (C1FlexGrid)Field(f, "PP_grid");
                // Registered inside the outer action, so the picker's timer starts only once the
                // probe point form is up.
                With<SelectTorfForm>(t =>
                {
                    // The peat picker lists the two peat soils, numbers 2 and 3.
                    Assert.Equal(new object[] { "2", "3" }, new[] { t.torf_Grid[1, 1], t.torf_Grid[2, 1] });
                    // Row 2 picks peat 3, type II; with the seeded depth 1,5 this gives the name
                    // Т.З(II-1,5).
                    t.torf_Grid.Row = 2;
                    Button(t, "OK").PerformClick();
                });
                // Calls the private cell button handler for row 1, column 5, as a click on the
                // cell's button would, which opens the peat picker.
                f.GetType().GetMethod("PP_grid_CellButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { grid, new RowColEventArgs(1, 5) });
                Assert.Equal("Т.З(II-1,5)", grid[1, "obozn"]);
                Click(f, "btn_sav_excel");
                Click(f, "OK_btn");
            });
            Run("GEDITPLANPROBEPOINTSTP");
            // The workbook at ShownFile is read back as an .xls (HSSF) workbook; the depth is
            // formatted in the invariant culture, so it reads 1.5 and not 1,5.
            var sheet = new HSSFWorkbook(File.OpenRead(Microsoft.Office.Interop.Excel.ApplicationClass.ShownFile)).GetSheetAt(0);
            Assert.Equal(new[] { "Точки зондирования", "Номер", "Т.З(II-1,5)", "II", "1.5" },
                new[] { sheet.SheetName, sheet.GetRow(0).GetCell(0).ToString(), sheet.GetRow(1).GetCell(1).ToString(), sheet.GetRow(1).GetCell(6).ToString(), sheet.GetRow(1).GetCell(7).NumericCellValue.ToString(System.Globalization.CultureInfo.InvariantCulture) });
            Assert.Contains("\nТочка 1 Т.З(II-1,5): РГЭ 3 Торф, тип II, глубина 1,50", output);
            Module1.close_DB();
            Assert.True(Module1.open_DB());
            Assert.Contains(geo_DB.holeList.Holes, h => h.Obozn == "Т.З(II-1,5)" && h.HType == HoleType.ZONDPOINT);
        }

        [Fact]
        public void HatchScalesAndTheGenesisFileAreEdited()
        {
            // Two hatches, ANGLE at scale 1 and DOTS at scale 2; grid row 2, column 2 is DOTS's
            // scale, typed as 2,5 with a comma.
            var run = new HatchScalesRun { RGEname = "Торф" };
            run.InitializeArrays(2);
            run.hatchNamesArray[0] = "ANGLE"; run.hatchNamesArray[1] = "DOTS";
            run.hatchScalesArray[0] = 1; run.hatchScalesArray[1] = 2;
            With<HatchScales>(f =>
            {
                Assert.True(Type((C1FlexGrid)Field(f, "c1FlexGrid1"), 2, 2, "2,5"));
                Click(f, "button_OK");
            });
            Call(() => run.StartHatchScalesForm());
            Assert.Equal(new[] { 1, 2.5 }, run.hatchScalesArray);
            Assert.True(run.exitCode);

            string gns = Path.Combine(dir, "mn_genesis.gns");
            // An RTF header line followed by the entry ";;аллювий"; the file is written and read
            // back in Encoding.Default.
            File.WriteAllText(gns, @"{\rtf1 aQ}" + "\n;;аллювий\n", System.Text.Encoding.Default);
            var genesis = new Genesis { fileName = gns };
            With<GenesisEditor>(f =>
            {
                C1FlexGrid grid = (C1FlexGrid)Field(f, "c1FlexGrid");
                Assert.Equal("аллювий", grid[1, 2]);
                Assert.True(Type(grid, 1, 2, "аллювиальные"));
                Click(f, "btn_ok");
            });
            // After OK the new text is in both the file and the parent Genesis grid.
            Call(() => new GenesisEditor { parent = genesis }.ShowDialog());
            Assert.Contains(";;аллювиальные", File.ReadAllText(gns, System.Text.Encoding.Default));
            Assert.Equal("аллювиальные", genesis.c1FlexGrid[1, 2]);
        }

        [Fact]
        public void DialogsRunBridgesAndTheGeologySettings()
        {
            var run = new DialogsRun();
            With<YesNoForm>(f => Button(f, "Да").PerformClick());
            Assert.True(run.StartYesNoForm("Заменить?"));
            run.numberList.AddRange(new[] { "1", "2" });
            run.gruntList.AddRange(new[] { "Песок", "Глина" });
            run.oboznList.AddRange(new[] { "С-1", "С-2" });
            // Choosing grid row 2 comes back as a5 = 1.
            With<SelectRgeForm>(f => { f.Controls.OfType<C1FlexGrid>().Single().Row = 2; Button(f, "OK").PerformClick(); });
            Call(() => run.StartSelectRgeForm());
            Assert.Equal(new object[] { false, 1 }, new object[] { run.isCancel, run.a5 });
            // The last radio button sets isReplace.
            With<ADDHOLES>(f => { f.Controls.OfType<RadioButton>().Last().Checked = true; Button(f, "OK").PerformClick(); });
            Call(() => run.StartAddHolesForm());
            Assert.Equal(new[] { false, true }, new[] { run.isCancel, run.isReplace });
            run.picketList.AddRange(new[] { "С-1", "С-2" });
            // Unchecking the first of the two pickets leaves nlArray holding only 1.
            With<KolonkiForm>(f => { f.Controls.OfType<CheckedListBox>().Single().SetItemChecked(0, false); Button(f, "OK").PerformClick(); });
            Call(() => run.StartKolonkiForm());
            Assert.Equal(new object[] { false, 1, 20, true }, new object[] { run.isCancel, run.nlArray.Single(), run.a5, run.a1 });

            With<GeoSettingsForm2>(f =>
            {
                // The first check box comes back as a1 = true, and the fifth text box, typed as
                // 0,5, as depthRange 0.5, once GetGeoSettings reads them.
                f.Controls.OfType<CheckBox>().First().Checked = true;
                f.Controls.OfType<TextBox>().ElementAt(4).Text = "0,5";
                Button(f, "OK").PerformClick();
            });
            Run("STARTGEOSETTINGS");
            run.GetGeoSettings();
            Assert.Equal(new object[] { true, 0.5 }, new object[] { run.a1, run.depthRange });
        }

        [Fact]
        public void InnerPointOfAPolygonLiesInsideIt()
        {
            double x = 0, y = 0, z = 0;
            var run = new DialogsRun();
            // A right triangle: the middle of its extents (5,5) lies on its long side; the deepest offset is near the incentre.
            var l = new List<Point2d> { new Point2d(0, 0), new Point2d(10, 0), new Point2d(0, 10) };
            // The check x + y < 7 rules out the extents' middle (5,5), where x + y = 10 lies on
            // the long side.
            Assert.True(run.GetPolyCenterPoint(l, 0.25, ref x, ref y, ref z));
            Assert.True(x > 2 && y > 2 && x + y < 7, x + " " + y);
            // Clockwise, the offset grows outward: the triangle's own extents give the point.
            l.Reverse();
            Assert.True(run.GetPolyCenterPoint(l, 0.25, ref x, ref y, ref z));
            // Two points make no polygon, so no point is found.
            Assert.False(run.GetPolyCenterPoint(l.Take(2).ToList(), 0.25, ref x, ref y, ref z));
        }

        [Fact]
        public void SoilStructureIsStoredInTheDrawingAndReadBack()
        {
            // The command reads GruntStruct.xml, which holds one soil, hence 1 group/soil.
            Run("SAVERGESTRUCT");
            Assert.Contains("\nСтруктура грунтов загружена в чертеж: 1 групп/грунтов.", output);
            // A fresh document, so the lookup below depends on what loadXmlDictionary reads back
            // from the drawing.
            GruntLibrary.document = new System.Xml.XmlDocument();
            Assert.True(GruntLibrary.loadXmlDictionary());
            Assert.Equal("II тип", GruntLibrary.getFirstPropertyValue("|TORF|TIP:II"));
        }

        [Fact]
        public void CodeStringsOfBothFormatsAreParsed()
        {
            bool isNew = false;
            var oldInfo = new OLDGRUNTINFO();
            var info = new GRUNTINFO();
            // New format: after the first bar comes the soil code G1, then code:value[:column]
            // properties. MZ:1 gives value 1 with no column, and IN:2:3 gives value 2 with column
            // 3, while the trailing |X, which has no colon, adds no property.
            GruntLibrary.parseCodeString("|G1|MZ:1|IN:2:3|X", ref isNew, ref oldInfo, ref info);
            Assert.True(isNew);
            Assert.Equal(new[] { "G1", "MZ=1", "IN=2:3" }, new[] { info.gruntCode }.Concat(info.propList.Select(p => p.propCode + "=" + p.valueCode + (string.IsNullOrEmpty(p.colCode) ? "" : ":" + p.colCode))));
            // Old text format: the consistency code K2 is semi-hard, the word the sub-interval form knows.
            Assert.Equal("Полутвердая", GruntLibrary.getFirstPropertyValue("ГлинаK2"));
            Assert.Equal("Полутвердая", GruntLibrary.getFirstPropertyValue("ГлинаE2"));
            // Ts is the moisture code, which names no consistency.
            Assert.Equal(" ", GruntLibrary.getFirstPropertyValue("ГлинаTs"));
            // A bare soil name with no code also gives " ".
            Assert.Equal(" ", GruntLibrary.getFirstPropertyValue("Глина"));
        }

        [Fact]
        public void MngeoCmdCountsTheLinesOfAHatch()
        {
            // Only the message box answerer is started, so the box text lands in output.
            With<Form>(null);
            Run("MNGEOcmd");
            Assert.Contains("363", output);   // the box with the hatch's line count, its whole text
        }
    }
}
