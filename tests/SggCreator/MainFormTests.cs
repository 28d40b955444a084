/*
 * Each test writes an SGG.xml of (designation, name) pairs into its own temporary directory and
 * opens MainForm on that directory. It then drives the form through menu items picked by index,
 * through direct grid edits and through the grid's non-public input handlers. Finally it checks
 * the numbering, the saved XML or the report the check shows. The directory is created by Open and
 * removed by Dispose, so each test must call Open before it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SggCreator;
using Xunit;

namespace Tests.SggCreator
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh directory; the
        /// trailing separator lets file paths be built by plain concatenation, as in _dir +
        /// "SGG.xml".
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "sggtest" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        /// <summary>
        /// Deletes recursively, taking SGG.xml and any out.xml with it; Directory.Delete throws if
        /// Open was never called and the directory does not exist.
        /// </summary>
        public void Dispose() => Directory.Delete(_dir, true);

        // Writes SGG.xml with (designation, name) pairs and opens it as `SggCreator.exe _ "<dir>\"` does.
        MainForm Open(params string[] groupAndName)
        {
            Directory.CreateDirectory(_dir);
            string sgg = "";
            // Arguments are consumed two at a time, so an odd count would index past the end and
            // throw.
            for (int i = 0; i < groupAndName.Length; i += 2)
                sgg += "<SGG><StrGroup>" + groupAndName[i] + "</StrGroup><Naimen>" + groupAndName[i + 1] + "</Naimen><Description>d</Description><Prim/></SGG>";
            // Each pair becomes one SGG element inside SGGlist/SggList, with a fixed Description
            // and an empty Prim.
            File.WriteAllText(_dir + "SGG.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><SGGlist><SggList>" + sgg + "</SggList></SGGlist>");
            var form = new MainForm(_dir);
            form.Show();   // Load reads the file
            return form;
        }

        /// <summary>
        /// menu is the index among the top-level items; item -1 clicks the top item itself,
        /// otherwise its drop-down entry at that index, e.g. Click(form, 1, 2) clicks the third
        /// entry of the second menu.
        /// </summary>
        static void Click(MainForm form, int menu, int item = -1)
        {
            var top = (ToolStripMenuItem)form.MainMenuStrip.Items[menu];
            (item < 0 ? top : top.DropDownItems[item]).PerformClick();
        }

        [Fact]
        public void LoadsAndNumbersGroupsThenSavesThemBack()
        {
            MainForm form = Open("1а", "Песок", "2", "Глина");
            Assert.Equal(4, form.SggTable.Rows.Count);   // header, two groups, new-row template
            // The first group's designation is "1а" yet the rows are still numbered 1 and 2, so
            // Number follows row position, not the designation.
            Assert.Equal(2, form.SggTable[2, "Number"]);
            Assert.Equal("Глина", form.SggTable[2, "Naimen"]);
            form.SaveData(_dir + "out.xml");
            string saved = File.ReadAllText(_dir + "out.xml");
            // Splitting on "<SGG>" gives one more piece than there are elements, so 3 pieces minus
            // 1 is 2: the template row is not written.
            Assert.Equal(2, saved.Split(new[] { "<SGG>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<Naimen>Глина</Naimen>", saved);
            form.Close();
        }

        [Fact]
        public void CopyThenPasteInsertsTheRowAboveAndRenumbers()
        {
            MainForm form = Open("1а", "Песок", "2", "Глина");
            // Row 0 is the header, so row 1 is the first group.
            form.SggTable.Row = 1;
            Click(form, 1, 0);   // Копирование строки
            form.SggTable.Row = 3;   // the new-row template
            Click(form, 1, 2);   // Вставка строки
            // Pasting at row 3 inserts the copy there and pushes the template down to row 4, and
            // the copy is numbered by its new position.
            Assert.Equal("1а", form.SggTable[3, "StrGr"]);
            Assert.Equal(3, form.SggTable[3, "Number"]);
            Assert.True(form.SggTable.Rows[4].IsNew);
            form.Close();
        }

        /// <summary>The grid's own handler of a key or a left mouse button at the row's header, as the user gives it.</summary>
        static void Input(C1FlexGrid grid, string handler, EventArgs e)
        {
            // The handler is found by name; if none exists GetMethod returns null and the call
            // throws, and the event is handled without any real window message.
            typeof(C1FlexGrid).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
        }

        static MouseEventArgs AtRow(C1FlexGrid grid, int row)
        {
            // Top of the row is the sum of the heights of rows 0 to row-1, where a negative height
            // means the default size; with a default of 20, AtRow(grid, 3) gives y = 60 + 5 = 65,
            // while x = 5 falls inside the row header.
            int y = Enumerable.Range(0, row).Sum(r => grid.Rows[r].Height < 0 ? grid.Rows.DefaultSize : grid.Rows[r].Height);
            return new MouseEventArgs(MouseButtons.Left, 1, 5, y + 5, 0);
        }

        [Fact]
        public void GroupsTypedDeletedOrDraggedAreRenumbered()
        {
            MainForm form = Open("1", "Песок", "2", "Глина", "3", "Торф");
            C1FlexGrid grid = form.SggTable;
            // Reads rows 1 to Count-2, which skips the header at row 0 and the template at the
            // last row.
            Func<string, object[]> column = name => Enumerable.Range(1, grid.Rows.Count - 2).Select(r => grid[r, name]).ToArray();
            // With three groups the template is row 4; finishing an edit there turns it into a
            // data row and adds a new template at row 5.
            grid.StartEditing(4, grid.Cols["StrGr"].Index);   // the new-row template
            grid.Editor.Text = "4";
            grid.FinishEditing();
            Assert.Equal(new object[] { 1, 2, 3, 4 }, column("Number"));
            Assert.True(grid.Rows[5].IsNew);

            grid.Row = 1;
            // Deleting the selected row shifts the rows below it up, so the template that was at
            // row 5 is now at row 4.
            Input(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            grid.Row = 4;   // the template stays
            Input(grid, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new object[] { "2", "3", "4" }, column("StrGr"));
            Assert.Equal(new object[] { 1, 2, 3 }, column("Number"));

            // Pressing on row 3's header, moving to row 1 and releasing there drags "4" above "2";
            // Number then follows the new order.
            Input(grid, "OnMouseDown", AtRow(grid, 3));
            Input(grid, "OnMouseMove", AtRow(grid, 1));
            Input(grid, "OnMouseUp", AtRow(grid, 1));
            Assert.Equal(new object[] { "4", "2", "3" }, column("StrGr"));
            Assert.Equal(new object[] { 1, 2, 3 }, column("Number"));
            form.Close();
        }

        [Fact]
        public void CheckReportsEmptyDesignationAndEachDuplicateOnce()
        {
            // A blank designation sits in row 2, and rows 1 and 3 repeat both the designation and
            // the name.
            MainForm form = Open("1а", "Песок", " ", "Глина", "1а", "Песок");
            string report = null;
            // The timer polls every 50 ms until a TestForm is open, reads its info_box text and
            // closes it; it is started before the click because only the click shows the form.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                TestForm shown = Application.OpenForms.OfType<TestForm>().FirstOrDefault();
                if (shown == null) return;
                timer.Stop();
                report = ((TextBox)typeof(TestForm).GetField("info_box", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shown)).Text;
                shown.Close();
            };
            timer.Start();
            Click(form, 2);   // Проверка
            form.Close();
            Assert.Contains("в строке № 2\r\n", report);
            // Each duplicated designation is reported once, listing every row it appears in.
            Assert.Contains("строительная группа 1а:\r\n        в строках № 1, 3\r\n-", report);
            Assert.Contains("наименование Песок:\r\n        в строительных группах 1а, 1а\r\n-", report);
        }
    }
}
