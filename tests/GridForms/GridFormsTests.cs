/*
 * Exercises the HolesDisp2 borehole manager and the RGEworkSet and RGEworkSet2 soil lists as the
 * HOLESDISP2 and RGELIST commands show them. Before each test the constructor fills and saves a
 * store with two soils, sand 1 and clay 2, and two holes. With polls for a form and runs the
 * action on it, first calling Answer to start a shared static timer that records each message box
 * text in messages and clicks its leftmost button. Run starts the command, which blocks until the
 * form closes, then rethrows any failure an action caught; Saved reopens the store to read a hole
 * as the drawing holds it, and Dispose stops the box timer after each test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GeoDataBase;
using GridForms;
using HostRunner;
using HostStub;
using Xunit;
using Application = HostMgd.ApplicationServices.Application;

namespace Tests.GridForms
{
    /// <summary>The geology screens of GridForms as the commands HOLESDISP2 and RGELIST join them, on a drawing with stored holes and soils.</summary>
    public class GridFormsTests : IDisposable
    {
        readonly CommandLine commandLine = new CommandLine();
        readonly List<string> output = new List<string>();
        /// <summary>
        /// The texts of this test's message boxes, which Answer points boxMessages at.
        /// </summary>
        readonly List<string> messages = new List<string>();

        public GridFormsTests()
        {
            commandLine.Load(typeof(GeoCommands).Assembly);
            Application.DocumentManager.Add(null);
            // Printed lines are collected; prompts are not answered here, since these commands
            // only show forms.
            Io.Out = output.Add;
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Templates));
            Module1.close_DB();
            geo_DB.opened = true;
            geo_DB.holeList = new HoleList();
            geo_DB.rgeList = new RGEList();
            // Sand is number 1 with index aQ and clay is number 2 with gQ; FullOp is the name
            // followed by мелкий.
            foreach (string[] s in new[] { new[] { "Песок", "1", "aQ" }, new[] { "Глина", "2", "gQ" } })
                geo_DB.rgeList.RgeList.Add(new global::GeoDataBase.RGE { KrNaimen = s[0], IGRnumber = s[1], GeoIndex = s[2], FullOp = s[0] + " мелкий", GeoIndexOp = " ", Cons = " ", Prim = " ", Hatch = " ", Pods = false });
            // С-1, 10 m deep, has sand 0–3 and clay 3–8; С-2, 6 m deep, has clay 0–5.
            geo_DB.holeList.Holes.Add(Hole("С-1", 10, "Песок", 3, "Глина", 8));
            geo_DB.holeList.Holes.Add(Hole("С-2", 6, "Глина", 5));
            Assert.True(Module1.save_DB());
            Module1.close_DB();
        }

        /// <summary>
        /// layers alternates a soil name and its bottom depth, and each layer starts at the
        /// previous bottom: ("Песок", 3, "Глина", 8) gives sand 0–3, 3 m thick at elevation 97,
        /// then clay 3–8, 5 m thick at elevation 92. Every hole also gets one water level and one
        /// monolith sample at 2.5 m.
        /// </summary>
        static Hole Hole(string obozn, double depth, params object[] layers)
        {
            var hole = new Hole { Obozn = obozn, Depth = depth, Z = 100, ProfOtm = 100, X = depth, Y = 1, StartDate = new DateTime(2024, 5, 1), EndDate = new DateTime(2024, 5, 2), Fill = false, Resistance = 0, Prim = " " };
            double from = 0;
            for (int i = 0; i < layers.Length; i += 2)
            {
                double to = Convert.ToDouble(layers[i + 1]);
                hole.RGEList.Add(new RGEonHole { KrNaimen = (string)layers[i], IGRnumber = (string)layers[i] == "Песок" ? "1" : "2", GeoIndex = " ", FullOp = " ", Cons = " ", Prim = " ", Hatch = " ", DepthFrom = from, DepthTo = to, Thickness = to - from, Otmetka = 100 - to, Pods = false, Resistance = 0 });
                from = to;
            }
            hole.UPWlist.Add(new UPW { DepthP = 2, DepthU = 1.5, DateP = new DateTime(2024, 5, 1), DateU = new DateTime(2024, 5, 2), Prim = " " });
            hole.OtborList.Add(new Otbor { Vid = OtborVid.MONOLITH, Depth = 2.5, Snumber = "1", Prim = " " });
            return hole;
        }

        /// <summary>Acts on the form of type T once it shows (message boxes meanwhile are recorded and answered Yes/OK by Answer).</summary>
        void With<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Enabled);
                if (form == null) return;
                timer.Stop();
                // The box answerer starts when the form shows, and only in tests that reach a
                // form.
                Answer();
                try { act(form); }
                catch (Exception ex)
                {
                    // A failed check closes the screens so that the command returns and the test reports it.
                    failure = failure ?? ex;
                    foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList()) { f.Enabled = true; f.Close(); }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Static, so one timer is shared by every instance; boxMessages is pointed at the current
        /// test's list on each Answer, so boxes are recorded where the running test looks.
        /// </summary>
        static Timer boxes;
        static List<string> boxMessages;

        // The message box answerer stops with each test, so that it takes no box of another test class.
        public void Dispose()
        {
            boxes?.Dispose();
            boxes = null;
        }
        Exception failure;

        void Run(string command)
        {
            commandLine.Run(command);
            if (failure != null) throw new Exception("in the screen", failure);
        }

        /// <summary>Message boxes are recorded in this test's list and answered with their first button (Да / OK).</summary>
        void Answer()
        {
            // Pointed at this test's list even when the timer already runs.
            boxMessages = messages;
            if (boxes != null) return;
            boxes = new Timer { Interval = 50 };
            boxes.Tick += (s, e) =>
            {
                Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box == null) return;
                // Mono's message box draws its text itself: it is kept in a field of the form.
                boxMessages.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                Button first = box.Controls.OfType<Button>().OrderBy(b => b.Left).FirstOrDefault();
                // A box without buttons is closed instead.
                if (first != null) first.PerformClick(); else box.Close();
            };
            boxes.Start();
        }

        static object Field(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
                if (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) is FieldInfo f) return f.GetValue(o);
        }
        static void Click(Form f, string button) => ((Button)Field(f, button)).PerformClick();
        static void Menu(Form f, string item) => ((MenuItem)Field(f, item)).PerformClick();

        /// <summary>Types a value into a cell as a user does: editor, ValidateEdit, AfterEdit. False when refused.</summary>
        static bool Type(C1FlexGrid grid, int row, int col, string text)
        {
            grid.Select(row, col);
            // Focused first so the editor starts as it would under the user's hand.
            grid.Focus();
            grid.StartEditing(row, col);
            grid.Editor.Text = text;
            grid.FinishEditing();
            bool ok = grid.Editor == null;
            // A refused value leaves the editor open; the private FinishEditing(bool) overload
            // closes it so the next cell starts without an open editor.
            if (!ok) typeof(C1FlexGrid).GetMethod("FinishEditing", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null).Invoke(grid, new object[] { true });
            return ok;
        }

        /// <summary>Answers the dialog's next file boxes with these names, as a user types one and presses Open/Save (Mono's dialog).</summary>
        static void Files(FileDialog dialog, params string[] names)
        {
            // One name is used for each time the dialog shows: the export asks for the holes file
            // and then the soils file, and the import asks for soils and then holes.
            Queue<string> queue = new Queue<string>(names);
            Func<string, object> field = n => typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Acts only while the dialog's own internal form is visible.
                if (!(field("form") is Form form && form.Visible)) return;
                ((ComboBox)field("fileNameComboBox")).Text = queue.Dequeue();
                ((Button)field("openSaveButton")).PerformClick();
                // Stopped after the last name, so a later dialog is not answered from an empty
                // queue.
                if (queue.Count == 0) timer.Stop();
            };
            timer.Start();
        }

        /// <summary>
        /// Reopens the store so the hole read is the one saved in the drawing; Single throws unless
        /// exactly one hole has that name.
        /// </summary>
        static Hole Saved(string obozn)
        {
            Module1.close_DB();
            Assert.True(Module1.open_DB());
            return geo_DB.holeList.Holes.Single(h => h.Obozn == obozn);
        }

        [Fact]
        public void ManagerShowsTheHolesAndOkSavesEditsToTheDrawing()
        {
            string[] shown = null;
            With<HolesDisp2>(f =>
            {
                // Read on opening: the two hole names, the layer soils of the current hole С-1,
                // the row count of the third grid and the sample depth 2,5 from the fourth.
                shown = new[] { f.c1FlexGrid1[1, 1], f.c1FlexGrid1[2, 1], f.c1FlexGrid2[1, 2], f.c1FlexGrid2[2, 2], f.c1FlexGrid3.Rows.Count, f.c1FlexGrid4[1, 2] }.Select(Convert.ToString).ToArray();
                Assert.True(Type(f.c1FlexGrid1, 1, 5, "12"));              // hole depth
                // Row 3 is the entry row: a sand layer down to 11 m starts at the previous bottom
                // 8, so it is 3 m thick and takes IGR 1 from the soil list.
                Assert.True(Type(f.c1FlexGrid2, 3, 2, "Песок"));           // a third layer, soil from the list
                Assert.True(Type(f.c1FlexGrid2, 3, 6, "11"));              // down to 11 m
                f.c1FlexGrid1.Row = 2;                                     // the other hole: layers of С-1 kept
                Assert.True(Type(f.c1FlexGrid1, 2, 14, "примечание"));
                Click(f, "btnOK");
            });
            Run("HOLESDISP2");
            Assert.Equal(new[] { "С-1", "С-2", "Песок", "Глина", "3", "2,5" }, shown);
            Hole c1 = Saved("С-1");
            Assert.Equal(12, c1.Depth);
            Assert.Equal(new[] { "Песок", "Глина", "Песок" }, c1.RGEList.Select(r => r.KrNaimen));
            Assert.Equal(new double?[] { 8, 3 }, new[] { c1.RGEList[2].DepthFrom, c1.RGEList[2].Thickness });
            Assert.Equal("1", c1.RGEList[2].IGRnumber);
            Assert.Equal("примечание", Saved("С-2").Prim);
            Assert.Contains(output, l => l.Contains("сохранено скважин 2"));
        }

        [Fact]
        public void ADrawingWithoutGeologyGetsAnEmptyStoreThatTheImportFills()
        {
            // The seeded holes are first exported from one drawing, then imported into a new
            // drawing that has no geology.
            string dir = Path.Combine(Path.GetTempPath(), "holes-new-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string holes = Path.Combine(dir, "HOLES.XML"), soils = Path.Combine(dir, "RGE.XML");
            With<HolesDisp2>(f => { Files((FileDialog)Field(f, "saveFileDialog"), holes, soils); Menu(f, "menu_exp_XML"); Click(f, "btnCancel"); });
            Run("HOLESDISP2");
            Application.DocumentManager.Add(null);
            int rows = -1;
            With<HolesDisp2>(f => { rows = f.c1FlexGrid1.Rows.Count; Files((FileDialog)Field(f, "openFileDialog"), soils, holes); Menu(f, "menu_imp_XML"); });
            Run("HOLESDISP2");
            // Exactly one alert is printed across both runs.
            Assert.Equal(new[] { "[alert] Ошибка открытия словаря" }, output.Where(l => l.StartsWith("[alert]")));
            // After a new Add the manager opens on the new drawing, whose store starts empty.
            Assert.Equal(2, rows);                                         // the header and the new-row template
            Assert.Equal(new[] { "Песок", "Глина" }, Saved("С-1").RGEList.Select(r => r.KrNaimen));
        }

        [Fact]
        public void OkKeepsWhatTheGridDoesNotCarry()
        {
            Assert.True(Module1.open_DB());
            Hole c1 = geo_DB.holeList.Holes[0];
            // Values the grid does not edit, or empty values, must survive a save from the grid.
            c1.Picket = "3"; c1.Plus = 12.5; c1.Resistance = 7; c1.ID = 4; c1.ProfOtm = null; c1.StartDate = null;
            Assert.True(Module1.save_DB());
            object[] shown = null;
            With<HolesDisp2>(f => { shown = new[] { f.c1FlexGrid1[1, 2], f.c1FlexGrid1[1, 9] }; Assert.True(Type(f.c1FlexGrid1, 1, 5, "12")); Click(f, "btnOK"); });
            Run("HOLESDISP2");
            // The picket and plus show joined in one cell as 3 +12,50.
            Assert.Equal(new object[] { "3 +12,50", true }, shown);
            c1 = Saved("С-1");
            Assert.Equal(new object[] { "3", 12.5, 7.0, 4, null, null, 12.0 }, new object[] { c1.Picket, c1.Plus, c1.Resistance, c1.ID, c1.ProfOtm, c1.StartDate, c1.Depth });
        }

        [Fact]
        public void CancelLeavesTheDrawingAndHostCodesChangeNothing()
        {
            With<HolesDisp2>(f => { Type(f.c1FlexGrid1, 1, 5, "12"); Click(f, "btnCancel"); });
            Run("HOLESDISP2");
            Assert.Equal(10, Saved("С-1").Depth);
            // Once typed, 12 must not be stored after menu_zap_acad either.
            With<HolesDisp2>(f => { Type(f.c1FlexGrid1, 1, 5, "12"); Menu(f, "menu_zap_acad"); });
            Run("HOLESDISP2");
            Assert.Equal(10, Saved("С-1").Depth);
            Assert.Contains(output, l => l.Contains("код 1"));
        }

        [Fact]
        public void DepthChecksRefuseAnEmptyDepthALayerBelowTheHoleAndABrokenChain()
        {
            bool empty = true, below = true;
            With<HolesDisp2>(f =>
            {
                // An empty bottom and a bottom of 10,5 below the 10 m hole are both refused by the
                // cell checks.
                empty = Type(f.c1FlexGrid2, 1, 6, "");
                below = Type(f.c1FlexGrid2, 2, 6, "10,5");
                // Written straight into the cell, past the checks, so that only OK's check of the
                // layer chain sees the gap between 3 and 4.
                f.c1FlexGrid2[2, 5] = 4.0;                                 // a gap between the layers
                // OK is refused with a message and the form stays open, so Cancel closes it.
                Click(f, "btnOK");
                Click(f, "btnCancel");
            });
            Run("HOLESDISP2");
            Assert.False(empty);
            Assert.False(below);
            Assert.Contains(messages, m => m.Contains("Не задана глубина"));
            Assert.Contains(messages, m => m.Contains("глубже скважины"));
            Assert.Contains(messages, m => m.Contains("Не совпадают глубины"));
            // The clay layer of С-1 still ends at 8 m, so nothing was saved.
            Assert.Equal(8, Saved("С-1").RGEList[1].DepthTo);
        }

        [Fact]
        public void DeletingAHoleRenumbersAndRenamingAHoleTakesItsLayers()
        {
            With<HolesDisp2>(f =>
            {
                // С-2 is renamed in row 2, then С-1 in row 1 is deleted.
                Assert.True(Type(f.c1FlexGrid1, 2, 1, "С-3"));
                f.c1FlexGrid1.Row = 1;
                f.c1FlexGrid1.Focus();
                f.activeTable = 1;
                Menu(f, "menu_row_del");
                // The remaining hole moves up to row 1 with number 1 and shows С-2's clay layer
                // under its new name.
                Assert.Equal(1, f.c1FlexGrid1[1, 0]);
                Assert.Equal("С-3", f.c1FlexGrid1[1, 1]);
                Assert.Equal("Глина", f.c1FlexGrid2[1, 2]);
                Click(f, "btnOK");
            });
            Run("HOLESDISP2");
            Hole c3 = Saved("С-3");
            Assert.Single(geo_DB.holeList.Holes);
            // С-3 keeps С-2's single layer down to 5 m.
            Assert.Equal(5, c3.RGEList.Single().DepthTo);
        }

        [Fact]
        public void SoilRenameInTheWorkingListSpreadsToTheHoles()
        {
            With<HolesDisp2>(f =>
            {
                // The working list opens over the manager; the inner action finishes both forms,
                // closing the manager with OK from inside it.
                Click(f, "btn_workset");
                With<RGEworkSet>(w =>
                {
                    Assert.Equal(new[] { "Песок", "Глина" }, new[] { w.c1FlexGrid1[1, "Naimen"], w.c1FlexGrid1[2, "Naimen"] });
                    // Row 2 is clay; renaming it in the list renames the clay layers too, as row 2
                    // of С-1's layer grid shows right after Save.
                    Assert.True(Type(w.c1FlexGrid1, 2, w.c1FlexGrid1.Cols["Naimen"].Index, "Суглинок"));
                    Click(w, "btnSave");
                    Assert.Equal("Суглинок", f.c1FlexGrid2[2, 2]);
                    Click(f, "btnOK");
                });
            });
            Run("HOLESDISP2");
            Assert.Contains(messages, m => m.Contains("во всех скважинах"));
            Assert.Equal("Суглинок", Saved("С-2").RGEList[0].KrNaimen);
            Assert.Equal(new[] { "Песок", "Суглинок" }, geo_DB.rgeList.RgeList.Select(r => r.KrNaimen.Trim()));
        }

        [Fact]
        public void WorkingSoilListInsertsTheCurrentSoilIntoTheHole()
        {
            With<HolesDisp2>(f =>
            {
                // Row 1 of the layer grid is the current soil, where the inserted soil goes.
                f.c1FlexGrid2.Row = 1;
                Click(f, "btn_workset");
                With<RGEworkSet>(w =>
                {
                    // Clearing a soil's index (answered Yes) shows the hole's layers again with the entry row below.
                    int rows = f.c1FlexGrid2.Rows.Count;
                    w.c1FlexGrid1.Row = 1;
                    Menu(w, "menu_delgindex");
                    Assert.Equal(rows, f.c1FlexGrid2.Rows.Count);
                    w.c1FlexGrid1.Row = 2;
                    Click(w, "btnInsert");
                    // The inserted clay takes row 1, pushing the two existing layers down, so row
                    // 3 holds layer number 3.
                    Assert.Equal(new object[] { "Глина", "2" }, new[] { f.c1FlexGrid2[1, 2], f.c1FlexGrid2[1, 3] });
                    Assert.Equal(3, f.c1FlexGrid2[3, 0]);
                    Click(f, "btnCancel");
                });
            });
            Run("HOLESDISP2");
            // Cancel leaves С-1 with its two stored layers.
            Assert.Equal(2, Saved("С-1").RGEList.Count);
        }

        [Fact]
        public void RgeListCommandEditsAndSavesTheSoils()
        {
            With<RGEworkSet2>(w =>
            {
                // Row 3 is the entry row, so Гравий with number 3 becomes a new soil.
                Assert.True(Type(w.c1FlexGrid1, 3, w.c1FlexGrid1.Cols["Naimen"].Index, "Гравий"));
                Assert.True(Type(w.c1FlexGrid1, 3, w.c1FlexGrid1.Cols["Number"].Index, "3"));
                // Renaming sand in row 1 also renames С-1's first layer.
                Assert.True(Type(w.c1FlexGrid1, 1, w.c1FlexGrid1.Cols["Naimen"].Index, "Супесь"));
                Click(w, "btnSave");
            });
            Run("RGELIST");
            Assert.Contains(output, l => l.Contains("РГЭ 3"));
            Assert.Equal("Супесь", Saved("С-1").RGEList[0].KrNaimen);
            Assert.Equal(new[] { "Супесь", "Глина", "Гравий" }, geo_DB.rgeList.RgeList.Select(r => r.KrNaimen.Trim()));
        }

        [Fact]
        public void LithologyIsReplacedFromACopiedHoleThatFitsAndSortsKeepTheShownHole()
        {
            string[] sorted = null, shown = null;
            With<HolesDisp2>(f =>
            {
                // С-1's layers go down to 8 m, deeper than С-2's 6 m, so replacing С-2's layers is
                // refused with a message.
                Menu(f, "menu_copylyto");                                  // С-1: down to 8 m, deeper than С-2
                f.c1FlexGrid1.Row = 2;
                Menu(f, "menu_replyto");
                Menu(f, "menu_copylyto");                                  // С-2: one layer to 5 m
                f.c1FlexGrid1.Row = 1;
                Menu(f, "menu_replyto");
                // A new hole typed into the entry row 3.
                Assert.True(Type(f.c1FlexGrid1, 3, 1, "С-1а2"));
                f.c1FlexGrid1.Row = 2;
                Menu(f, "menu_sort_num");                                  // the empty row sorts first and is moved back
                // After sorting, the current row still shows С-2 with its clay layer.
                shown = new[] { f.c1FlexGrid1[f.c1FlexGrid1.Row, 1], f.c1FlexGrid2[1, 2] }.Select(Convert.ToString).ToArray();
                // Calls the private BeforeSort handler for an ascending sort of column 1, which
                // orders the names С-1, С-1а2, С-2.
                typeof(HolesDisp2).GetMethod("c1FlexGrid1_BeforeSort", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f.c1FlexGrid1, new SortColEventArgs(1, SortFlags.Ascending) });
                sorted = Enumerable.Range(1, 3).Select(i => Convert.ToString(f.c1FlexGrid1[i, 1])).ToArray();
                Click(f, "btnCancel");
            });
            Run("HOLESDISP2");
            Assert.Contains(messages, m => m.Contains("глубже скважины С-2"));
            Assert.Equal(new[] { "С-2", "Глина" }, shown);
            Assert.Equal(new[] { "С-1", "С-1а2", "С-2" }, sorted);
            // С-2's single clay layer fits С-1, so after OK С-1 holds clay down to 5 m at
            // elevation 95.
            With<HolesDisp2>(f => { f.c1FlexGrid1.Row = 2; Menu(f, "menu_copylyto"); f.c1FlexGrid1.Row = 1; Menu(f, "menu_replyto"); Click(f, "btnOK"); });
            Run("HOLESDISP2");
            RGEonHole layer = Saved("С-1").RGEList.Single();
            Assert.Equal(new object[] { "Глина", 5.0, 95.0 }, new object[] { layer.KrNaimen, layer.DepthTo, layer.Otmetka });
        }

        [Fact]
        public void RgeListDeletesOnlyUnusedSoilsAndAChosenCodeReachesTheHoles()
        {
            With<RGEworkSet2>(w =>
            {
                // The group box stays hidden when the list is opened by RGELIST.
                Assert.False(((Control)Field(w, "groupBox")).Visible);
                Assert.True(Type(w.c1FlexGrid1, 3, w.c1FlexGrid1.Cols["Naimen"].Index, "Гравий"));
                Assert.True(Type(w.c1FlexGrid1, 3, w.c1FlexGrid1.Cols["Number"].Index, "3"));
                // Row 3, the new unused Гравий, is deleted first, so row 1 still names sand when
                // its deletion is refused because С-1 uses it.
                foreach (int row in new[] { 3, 1 }) { w.c1FlexGrid1.Row = row; Menu(w, "menu_row_del"); }
                w.c1FlexGrid1.Row = 2;
                // Sets a soil code on row 2, clay, which is carried to the clay layer of С-2 on
                // save.
                w.setNewGrunt("|G1|CS:3", "Глина", "Глина тяжелая", "4");
                Click(w, "btnSave");
            });
            Run("RGELIST");
            Assert.Contains(messages, m => m.Contains("Удаление не разрешено") && m.Contains("С-1"));
            Assert.Equal("|G1|CS:3", Saved("С-2").RGEList[0].Hatch);
            Assert.Equal(new[] { "Песок", "Глина" }, geo_DB.rgeList.RgeList.Select(r => r.KrNaimen.Trim()));
        }

        [Fact]
        public void XmlExportTakesUnsavedEditsAndImportReplacesTheDrawingsHoles()
        {
            string dir = Path.Combine(Path.GetTempPath(), "holes-xml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string holes = Path.Combine(dir, "HOLES.XML"), soils = Path.Combine(dir, "RGE.XML");
            With<HolesDisp2>(f =>
            {
                // The depth 12 is exported without being saved; Cancel then leaves 10 in the
                // drawing.
                Assert.True(Type(f.c1FlexGrid1, 1, 5, "12"));
                Files((FileDialog)Field(f, "saveFileDialog"), holes, soils);
                Menu(f, "menu_exp_XML");
                Click(f, "btnCancel");
            });
            Run("HOLESDISP2");
            Assert.Contains("<Depth>12</Depth>", File.ReadAllText(holes));
            Assert.Equal(10, Saved("С-1").Depth);
            // A picket the whole-number column cannot hold is left empty by the import.
            File.WriteAllText(holes, File.ReadAllText(holes).Replace("<Obozn>С-1</Obozn>", "<Obozn>С-1</Obozn><Picket>ПК5</Picket>"));
            With<HolesDisp2>(f => { Files((FileDialog)Field(f, "openFileDialog"), soils, holes); Menu(f, "menu_imp_XML"); });
            Run("HOLESDISP2");
            // The import asks whether to replace everything; the first button answers yes, so С-1
            // then has depth 12 from the file.
            Assert.Contains(messages, m => m.Contains("Заменить полностью"));
            Assert.Equal(12, Saved("С-1").Depth);
            Assert.Equal(new[] { "Песок", "Глина" }, Saved("С-1").RGEList.Select(r => r.KrNaimen));
        }

        [Fact]
        public void LayerGridsRightClickMenuCutsTheLayer()
        {
            With<HolesDisp2>(f =>
            {
                f.c1FlexGrid2.Focus();
                f.c1FlexGrid2.Row = 1;
                ContextMenu menu = (ContextMenu)Field(f, "lytoMenu");
                // Deleting the top layer through the right-click menu moves the clay's top up to 0
                // and keeps its 8 m bottom.
                menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Удаление строки").PerformClick();
                Click(f, "btnOK");
            });
            Run("HOLESDISP2");
            RGEonHole layer = Saved("С-1").RGEList.Single();
            Assert.Equal(new object[] { "Глина", 0.0, 8.0 }, new object[] { layer.KrNaimen, layer.DepthFrom, layer.DepthTo });
        }
    }
}
