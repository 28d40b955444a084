using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using PelnoLin;
using Xunit;

namespace Tests.PelnoLin
{
    public class PelnoLinTests
    {
        /// <summary>
        /// Headers start with '*' and give a name and a description. Lines starting with ";;" are
        /// comments.
        /// </summary>
        const string Pat = ";; sample\n*SAND,Песок\n0, 0,0, 1.5,1.5, 0,-1.5\n*GRAVEL,Гравий\n0, 0,0, 0,6, 3,-3\n*ANSI31,ANSI Iron\n45, 0,0, 0,3.175\n";
        /// <summary>
        /// The templates cover the shapes the editor meets: a scale that is no number, two GRUNT
        /// nodes, a comment node before the GRUNT, and a PROPERTY instead of a GRUNT.
        /// </summary>
        const string Xml = "<SHABLONS><GRUNTSHABLONS>"
            + "<GRUNTSHABLON name='Песок мелкий'><GRUNT name='Песок' desc='мелкий' code='20' hatch='SAND' scale='0.5'>"
            + "<PROPERTY name='Влажность' code='W' type='List' inclusion='On'><ROW value='сухой' code='1'/>"
            + "<ROW value='влажный' code='2' auxhatch='SAND' auxscale='10'><INCLUSIONS><INCLUSION value='гравий' hatch='GRAVEL'/></INCLUSIONS></ROW>"
            + "</PROPERTY></GRUNT></GRUNTSHABLON>"
            + "<GRUNTSHABLON name='Глина'><GRUNT name='Глина' scale='x'/></GRUNTSHABLON>"
            + "<GRUNTSHABLON name='Два'><GRUNT name='A'/><GRUNT name='B'/></GRUNTSHABLON>"
            + "<GRUNTSHABLON name='Примечание'><!-- c --><GRUNT name='C'/></GRUNTSHABLON>"
            + "<GRUNTSHABLON name='Свойство'><PROPERTY name='P'/></GRUNTSHABLON>"
            + "</GRUNTSHABLONS><PROPERTYSHABLONS><PROPERTYSHABLON name='Цвет'><PROPERTY name='Цвет' type='Check'/></PROPERTYSHABLON>"
            + "</PROPERTYSHABLONS></SHABLONS>";

        static string Write(string ext, string text)
        {
            // Each call makes a new name, so tests never read each other's files.
            string path = Path.Combine(Path.GetTempPath(), "pelnolin-" + Guid.NewGuid().ToString("N") + ext);
            File.WriteAllText(path, text);
            return path;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        static object[] Column(C1FlexGrid grid, string col)
        {
            // Skips the fixed header rows and the grid's new-row placeholder.
            return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Where(r => !grid.Rows[r].IsNew).Select(r => grid[r, col]).ToArray();
        }

        static void Edit(C1FlexGrid grid, int row, int col, string text)
        {
            grid.Select(row, col);
            grid.StartEditing(row, col);
            grid.Editor.Text = text;
            grid.FinishEditing();
        }

        /// <summary>A left click in the middle of the cell, as the user gives it.</summary>
        static void Click(C1FlexGrid grid, int row, int col)
        {
            // The pixel offset of the cell is the sum of the widths of the visible columns before
            // it, where a negative width means the default size. Adding 5 puts the click inside
            // the cell.
            int x = Enumerable.Range(0, col).Where(c => grid.Cols[c].Visible).Sum(c => grid.Cols[c].Width < 0 ? grid.Cols.DefaultSize : grid.Cols[c].Width);
            int y = Enumerable.Range(0, row).Sum(r => grid.Rows[r].Height < 0 ? grid.Rows.DefaultSize : grid.Rows[r].Height);
            // OnMouseDown is raised through reflection so the grid's own click handling runs.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x + 5, y + 5, 0) });
        }

        /// <summary>
        /// WhenShown sets this when its action throws, and each test checks it right after the
        /// dialog.
        /// </summary>
        static Exception failure;

        /// <summary>Runs act on the modal form titled title once it is shown; a failure closes it and is kept in failure.</summary>
        static void WhenShown(string title, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == title);
                if (form == null) return;
                timer.Dispose();
                // A failure closes the form, so the modal call returns instead of blocking the
                // test.
                try { act(form); }
                catch (Exception ex) { failure = ex; form.Close(); }
            };
            timer.Start();
        }

        [Fact]
        public void StartOpensTemplatesAndPatterns()
        {
            using (MainForm main = new MainForm(Write(".xml", Xml), Write(".pat", Pat)))
            {
                Assert.Equal("GRUNTSHABLONS", main.gruntShablonsNode.Name);
                Assert.Equal("PROPERTYSHABLONS", main.propertyShablonsNode.Name);
                // Hatches are sorted by name and not kept in file order.
                Assert.Equal(new[] { "ANSI31", "GRAVEL", "SAND" }, main.hatchList.hatchList.Select(h => h.name));
            }
        }

        [Fact]
        public void PropertyValuePicksHatchesRefusesZeroScaleAndSwapsType()
        {
            using (MainForm main = new MainForm(Write(".xml", Xml), Write(".pat", Pat)))
            {
                main.Show();
                Param_panel panel = Find<Param_panel>(main, "param_panel1");
                C1FlexGrid table = panel.prop_table;
                Edit(table, 1, 1, "мокрый");
                Assert.Equal(20.0, table[1, "D_scale"]);

                // Queued before the click, since clicking column 3 opens the hatch dialog modally.
                WhenShown("Штриховка", f => { Find<ListBox>(f, "hatch_list").SelectedItem = "GRAVEL"; Find<Button>(f, "OK_btn").PerformClick(); });
                Click(table, 1, 3);
                Assert.Null(failure);
                Assert.Equal("GRAVEL", table[1, "D_hat_name"]);
                Assert.Equal("GRAVEL", main.hatch_label.Text);
                Assert.Equal("GRAVEL", main.dopHatch.name);

                Edit(table, 1, 4, "0");
                // A zero scale is refused, and the editor stays open for another value.
                Assert.NotNull(table.Editor);
                table.Editor.Text = "2,5";
                table.FinishEditing();
                Assert.Equal(2.5, main.dopHatchScale);

                // Inclusions typed for the value are kept in its table when the cursor leaves it.
                panel.count_check.Checked = true;
                Edit(panel.count_table, 1, 1, "гравий");
                table.Select(1, 1);
                Assert.Equal("гравий", ((System.Data.DataTable)table[1, "inclusion_table"]).Rows[0]["value"]);

                // SelectionChangeCommitted is raised only by user changes, not by setting
                // SelectedIndex, so it is invoked by hand.
                MethodInfo commit = typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance);
                panel.type_cb.SelectedIndex = 1;
                commit.Invoke(panel.type_cb, new object[] { EventArgs.Empty });
                // Type 1 replaces the values with its two fixed ones. Switching back restores the
                // earlier value and its hatch.
                Assert.Equal(new object[] { "отключено", "включено" }, Column(table, "val"));
                panel.type_cb.SelectedIndex = 0;
                commit.Invoke(panel.type_cb, new object[] { EventArgs.Empty });
                Assert.Equal(new object[] { "мокрый" }, Column(table, "val"));
                Assert.Equal("GRAVEL", table[1, "D_hat_name"]);
            }
        }

        [Fact]
        public void InclusionsComeBackWhenTheValueIsClickedAgain()
        {
            using (MainForm main = new MainForm(Write(".xml", Xml), Write(".pat", Pat)))
            {
                main.Show();
                Param_panel panel = Find<Param_panel>(main, "param_panel1");
                Edit(panel.prop_table, 1, 1, "a");
                panel.count_check.Checked = true;
                Click(panel.prop_table, 1, 1);
                Edit(panel.count_table, 1, 1, "x");
                Edit(panel.count_table, 2, 1, "y");
                // Leaving row 1 stores its inclusions, and coming back must reload them rather
                // than those of row 2.
                Click(panel.prop_table, 2, 1);
                Click(panel.prop_table, 1, 1);
                Assert.Equal(new object[] { "x", "y" }, Column(panel.count_table, "val"));
            }
        }

        [Fact]
        public void TemplatesShowTreeDeleteWithDelSaveOnOkOnly()
        {
            string file = Write(".xml", Xml);
            using (MainForm main = new MainForm(file, Write(".pat", Pat)))
            {
                main.Show();
                object[] listed = null, values = null;
                string hatch = null, scale = null;
                Action<Form, Button> deleteClay = (f, button) =>
                {
                    C1FlexGrid list = Find<C1FlexGrid>(f, "sh_grunt_table");
                    listed = Column(list, "sh_name");
                    // Row 2 is "Глина", the second listed template.
                    list.Select(2, 1);
                    // The Delete key goes through OnKeyDown, as the grid would get it.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(list, new object[] { new KeyEventArgs(Keys.Delete) });
                    button.PerformClick();
                };
                WhenShown("Редактирование шаблонов", f => deleteClay(f, Find<Button>(f, "Cancel_btn")));
                Find<Button>(main, "templates_btn").PerformClick();
                Assert.Null(failure);
                // Listed: templates whose only child node is a GRUNT.
                Assert.Equal(new object[] { "Песок мелкий", "Глина" }, listed);
                // Cancel leaves the file as it was.
                Assert.Contains("Глина", File.ReadAllText(file));

                WhenShown("Редактирование шаблонов", f =>
                {
                    C1FlexGrid list = Find<C1FlexGrid>(f, "sh_grunt_table");
                    Click(list, 1, 1);
                    EditTemplateForm form = (EditTemplateForm)f;
                    // Row 1 of the tree holds the property values, and row 0 holds the soil with
                    // its hatch and scale.
                    form.tree_table.Select(1, 0);
                    values = Column(Find<Param_panel>(f, "param_panel1").prop_table, "val");
                    form.tree_table.Select(0, 0);
                    hatch = form.hatch_label.Text;
                    scale = Find<Grunt_panel>(f, "grunt_panel1").Scale_box.Text;
                    deleteClay(f, Find<Button>(f, "OK_btn"));
                });
                Find<Button>(main, "templates_btn").PerformClick();
                Assert.Null(failure);
                // Cancel dropped the first delete: the list had "Глина" again.
                Assert.Equal(new object[] { "Песок мелкий", "Глина" }, listed);
                Assert.Equal(new object[] { "сухой", "влажный" }, values);
                Assert.Equal("SAND", hatch);
                // The scale is shown with a comma as the decimal separator.
                Assert.Equal("0,5", scale);
                // OK writes the file without the deleted template and keeps the rest.
                Assert.DoesNotContain("Глина", File.ReadAllText(file));
                Assert.Contains("Песок мелкий", File.ReadAllText(file));
            }
        }

        [Fact]
        public void PatternFileRules()
        {
            HatchList list = new HatchList();
            // Lines before the first header and the header "*NONAME" give no hatch, so only "A"
            // and "B" are kept, sorted.
            list.hatchFile = Write(".pat", "0, 0,0, 0,1\n*NONAME\n0, 0,0, 0,1\n*B,b\n0, 0,0, 0,1, 1,-1,2\n;; note\n"
                + "x, 0,0, 0,1\n90, 1.5,0, 0,2, 3,0\n*A,a\n45, 0,0, 0,3, 2,-1, 0,-1\n");
            Assert.True(list.loadHatch());
            Assert.Equal(new[] { "A", "B" }, list.hatchList.Select(h => h.name));
            Hatch b = list.findHatch("B");
            // A bad line is skipped; an odd dash count drops the dashes; a single "len, 0" pair is ignored.
            Assert.Equal(2, b.getLineCount());
            Assert.Equal(0, b.getLine(0).getStripCount());
            Assert.Equal(1.5, b.getLine(1).X);
            Assert.Equal(0, b.getLine(1).getStripCount());
            // "2,-1, 0,-1" is two dash pairs, so A's first line has two strips, the first with gap
            // -1.
            Assert.Equal(2, list.findHatch("A").getLine(0).getStripCount());
            Assert.Equal(-1.0, list.findHatch("A").getLine(0).getStrip(0).gap);
        }
    }
}
