using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HostMgd.ApplicationServices;
using Application = HostMgd.ApplicationServices.Application;
using HostRunner;
using HostStub;
using Peldevio.Shelf;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;

// The host stand-in's command line, editor and documents are one per process: the tests that use them run one at a time.

namespace Tests.Shelf
{
    public class ShelfTests
    {
        readonly CommandLine commandLine = new CommandLine();
        readonly Queue<Func<string>> answers = new Queue<Func<string>>();

        public ShelfTests()
        {
            commandLine.Load(typeof(SyteRia.CreateShelfForm).Assembly);
            Application.DocumentManager.Add(null);
            Io.Out = s => { };
            // Each prompt dequeues the next function and calls it, so that function runs only when
            // the prompt arrives; an empty queue answers null.
            Io.ReadLine = () => answers.Count > 0 ? answers.Dequeue()() : null;
            // The route along +X (first polyline), contour lines of the ground z = 100 + 0.4 y + 0.1 x every 2 m.
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                space.AppendEntity(Line(0, 0, 300, 0, 0));
                // Contour c is where 100 + 0.4y + 0.1x = c: at x = -20 this gives y = (c -
                // 98)/0.4, and at x = 320 it gives y = (c - 132)/0.4; on the route (y = 0) it
                // crosses at x = 10(c - 100), so c = 114 crosses at 140 m.
                for (int c = 70; c <= 140; c += 2)
                    space.AppendEntity(Line(-20, (c - 98) / 0.4, 320, (c - 132) / 0.4, c));
                tr.Commit();
            }
        }

        /// <summary>
        /// Two vertices, with zero bulge and zero widths, at the given elevation.
        /// </summary>
        static Polyline Line(double x1, double y1, double x2, double y2, double elevation)
        {
            Polyline p = new Polyline { Elevation = elevation };
            p.AddVertexAt(0, new Point2d(x1, y1), 0, 0, 0);
            p.AddVertexAt(1, new Point2d(x2, y2), 0, 0, 0);
            return p;
        }

        /// <summary>
        /// Must be called before the command that shows the dialog; it polls every 50 ms for the
        /// first visible modal form, stops, and runs act once on that form.
        /// </summary>
        static void WithDialog(Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Searches all nested controls; Single throws unless exactly one control has the name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true).Single(); }

        /// <summary>
        /// Calls a non-public instance handler by name; the tests set grid cells directly, so they
        /// call the form's AfterEdit handler themselves.
        /// </summary>
        static void Handler(Form form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        [Fact]
        public void ShowSecShowsTheSectionAtTheStationUnderTheCursor()
        {
            Dictionary<string, string> shown = null;
            answers.Enqueue(() => "~150,-10");
            // This answer runs at the second prompt, while the section form is open; it copies the
            // listed text boxes and returns an empty line.
            answers.Enqueue(() =>
            {
                Form form = System.Windows.Forms.Application.OpenForms.OfType<SyteRia.ShelfDynamicSectionForm>().Single();
                shown = new[] { "tbPiket", "tbProd", "tbPoperMid", "tbType", "tbVariant", "tbAreaSrez", "tbAreaNasip" }
                    .ToDictionary(n => n, n => Find<TextBox>(form, n).Text);
                return "";
            });
            commandLine.Run("GTPPLKSHOWSEC");
            // snapped to the contour crossing at 140 m; ground rising 0.4 to the left, 0.1 along: type II variant II
            Assert.Equal("ПК 0+140", shown["tbPiket"]);
            // Slope 0.1 along the route gives atan(0.1) = 5.71°, and 0.4 across gives atan(0.4) =
            // 21.80°, written with a comma as the decimal separator.
            Assert.Equal("5,71", shown["tbProd"]);
            Assert.Equal("21,80", shown["tbPoperMid"]);
            Assert.Equal("2", shown["tbType"]);
            Assert.Equal("2", shown["tbVariant"]);
            Assert.Equal("5,33", shown["tbAreaSrez"]);
            Assert.Equal("18,00", shown["tbAreaNasip"]);
            Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<SyteRia.ShelfDynamicSectionForm>());
        }

        /// <summary>
        /// The wrapper takes the entity's unmanaged pointer, hence unsafe; SingleOrDefault gives
        /// null when there is no shelf and throws when there are two or more.
        /// </summary>
        unsafe CompositeShelfWrapper Shelf()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            // Objects are opened through ObjectId.GetObject without a transaction.
            CompositeShelfEntity e = ((BlockTableRecord)db.CurrentSpaceId.GetObject(OpenMode.ForRead)).Cast<ObjectId>()
                .Select(id => id.GetObject(OpenMode.ForRead)).OfType<CompositeShelfEntity>().SingleOrDefault();
            return e == null ? null : new CompositeShelfWrapper((void*)e.UnmanagedObject);
        }

        /// <summary>A new section typed in the grid: its stations and type, as the user edits the cells.</summary>
        static void NewSection(Form f, int row, string start, string end, string type)
        {
            global::C1.Win.C1FlexGrid.C1FlexGrid grid = Find<global::C1.Win.C1FlexGrid.C1FlexGrid>(f, "flexShelfSections");
            // The context-menu item adds the row; then columns 2, 3 and 4 get the start station,
            // the end station and the type, each selected first and followed by the AfterEdit
            // handler, as a user's edit would be.
            grid.ContextMenuStrip.Items["miNewSection"].PerformClick();
            string[] values = { start, end, type };
            for (int col = 2; col <= 4; col++)
            {
                grid.Select(row, col);
                grid[row, col] = values[col - 2];
                Handler(f, "flexShelfSections_AfterEdit", grid, new global::C1.Win.C1FlexGrid.RowColEventArgs(row, col));
            }
        }

        [Fact]
        public unsafe void AddShelfKeepsTheCalculatedShelfOnOkOnly()
        {
            string total = null;
            answers.Enqueue(() => "");
            WithDialog(f =>
            {
                NewSection(f, 1, "ПК 0+060", "ПК 0+100", "Тип II Вар II");
                Find<RadioButton>(f, "rbShelfLeft").Checked = true;
                Find<CheckBox>(f, "chkGruntBalance").Checked = true;
                Find<Button>(f, "btnVolumeCalc").PerformClick();
                total = Find<Label>(f, "lblItogo").Text;
                Find<Button>(f, "btnOK").PerformClick();
            });
            commandLine.Run("GTPPLKADD");
            // with the soil balance the bench sinks until cut equals fill: Δ = 0
            Assert.Matches(@"Vср = [1-9][\d,]* м3; +Vнас = [1-9][\d,]*м3; +Δ = -?0,00 м3", total);
            CompositeShelfWrapper shelf = Shelf();
            Assert.Equal(1, shelf.SCount());
            Assert.Equal(0, shelf.Right);
            Assert.Equal(4, shelf.Section(0).Variant());
            // The section runs from 60 m to 100 m, so its length is 100 - 60 = 40.
            Assert.Equal(40, shelf.Section(0).GetDist(), 6);

            // The second run adds a section and recalculates but then cancels, so the stored shelf
            // still has one section.
            answers.Enqueue(() => "last");
            WithDialog(f =>
            {
                NewSection(f, 2, "ПК 0+100", "ПК 0+150", "Тип I Вар I");
                Find<Button>(f, "btnRecalcShelf").PerformClick();
                Find<Button>(f, "btnCancel").PerformClick();
            });
            commandLine.Run("GTPPLKADD");
            Assert.Equal(1, Shelf().SCount());
        }

        [Fact]
        public void ReopenedShelfKeepsItsBoundAndRecalcFromGroundTakesTheGrid()
        {
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                ((BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite)).AppendEntity(Line(80, -20, 80, 20, 0));
                tr.Commit();
            }
            // The first run's two prompts are answered with an empty line and then with "last".
            answers.Enqueue(() => "");
            answers.Enqueue(() => "last");
            WithDialog(f =>
            {
                NewSection(f, 1, "ПК 0+060", "ПК 0+200", "Тип I Вар I");
                Find<Button>(f, "btnRecalcShelf").PerformClick();
                Find<Button>(f, "btnBoundStart").PerformClick();
                Find<Button>(f, "btnOK").PerformClick();
            });
            commandLine.Run("GTPPLKADD");
            answers.Enqueue(() => "last");
            WithDialog(f =>
            {
                global::C1.Win.C1FlexGrid.C1FlexGrid grid = Find<global::C1.Win.C1FlexGrid.C1FlexGrid>(f, "flexShelfSections");
                // Column 3 is the end station, so the end becomes 150 m and, with the start kept
                // at 80 m, the length is 150 - 80 = 70.
                grid[1, 3] = "ПК 0+150";
                Handler(f, "flexShelfSections_AfterEdit", grid, new global::C1.Win.C1FlexGrid.RowColEventArgs(1, 3));
                Find<Button>(f, "btnRecalcFromGrunt").PerformClick();
                Find<Button>(f, "btnOK").PerformClick();
            });
            commandLine.Run("GTPPLKADD");
            // the start bound at 80 m stays, the end typed in the grid is taken; the ground (21.8° across, 5.7° along) gives Тип II Вар II
            Assert.Equal(70, Shelf().Section(0).GetDist(), 6);
            Assert.Equal(4, Shelf().Section(0).Variant());
        }
    }
}
