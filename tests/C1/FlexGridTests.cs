using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace Tests.C1
{
    public class FlexGridTests
    {
        // Reaches the grid's own key and mouse handling, as a user's input would.
        class InputGrid : C1FlexGrid
        {
            public void Key(Keys k) => OnKeyDown(new KeyEventArgs(k));
            public void Drag(Point from, Point to)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            }
        }

        static InputGrid Grid(int rows)
        {
            var g = new InputGrid { Size = new Size(400, 300), SelectionMode = SelectionModeEnum.Row };
            g.ColumnInfo = "3,1,0,0,0,75,Columns:0{Width:20;}\t1{Name:\"A\";Caption:\"a;b\";}\t2{Name:\"N\";DataType:System.Double;Format:\"0.00\";}\t";
            g.Rows.Count = rows;
            return g;
        }

        [Fact]
        public void RowsCountGrowsTruncatesAndClampsFixed()
        {
            var g = Grid(3);
            g[2, "A"] = "x";
            g.Rows.Count = 0;
            g.Rows.Fixed = 0;
            g.Rows.Count = 2;
            Assert.Equal(0, g.Rows.Fixed);
            Assert.Null(g.GetData(1, 1));   // truncated rows come back empty
            g.Rows.Fixed = 1;
            Assert.Equal(1, g.Rows.Fixed);
        }

        [Fact]
        public void ColumnInfoGivesNamesCaptionsAndTypes()
        {
            var g = Grid(1);
            Assert.Equal(3, g.Cols.Count);
            Assert.Equal(2, g.Cols["N"].Index);
            Assert.Null(g.Cols["missing"]);
            Assert.Equal("a;b", g.GetData(0, 1));   // caption lives in the header cell
            Assert.Equal(typeof(double), g.Cols[2].DataType);
        }

        [Fact]
        public void SetDataCoercesToDataTypeAndRefusesBadValues()
        {
            var g = Grid(2);
            var changed = new List<int>();
            g.CellChanged += (s, e) => changed.Add(e.Col);
            Assert.True(g.SetData(1, "N", "2,5"));   // ru-RU decimal comma
            Assert.Equal(2.5, g[1, "N"]);
            Assert.Equal("2,50", g.GetDataDisplay(1, 2));
            Assert.False(g.SetData(1, 2, "abc"));
            Assert.Equal(2.5, g[1, 2]);
            Assert.True(g.SetData(1, 2, ""));
            Assert.Null(g[1, 2]);
            Assert.Equal("", g.GetDataDisplay(1, 2));
            Assert.Equal(new[] { 2, 2 }, changed.ToArray());
        }

        [Fact]
        public void NamedStylesAreMadeOnFirstUseAndInheritFromNormal()
        {
            var g = Grid(1);
            g.StyleInfo = "Normal{Font:Arial, 12pt;}\tOwn{BackColor:Red;ComboList:\"a|b;c\";}\t";
            CellStyle own = g.Styles["Own"];
            Assert.Equal(Color.Red, own.BackColor);
            Assert.Equal("a|b;c", own.ComboList);
            Assert.Equal(12f, own.Font.Size);
            CellStyle fresh = g.Styles["Fresh"];
            Assert.Same(fresh, g.Styles["Fresh"]);
            g.Styles.Normal.ForeColor = Color.Blue;
            Assert.Equal(Color.Blue, fresh.ForeColor);
        }

        [Fact]
        public void NewRowTemplateStaysLastAndTypingIntoItAddsARow()
        {
            var g = Grid(1);
            g.AllowAddNew = true;
            Row added = g.Rows.Add();
            Assert.Equal(3, g.Rows.Count);
            Assert.Equal(1, added.Index);
            Assert.True(g.Rows[2].IsNew);
            g.Rows.RemoveRange(1, g.Rows.Count - 1);
            Assert.True(g.Rows[1].IsNew);

            int addedAt = -1;
            g.AfterAddRow += (s, e) => addedAt = e.Row;
            Assert.True(g.StartEditing(1, 1));
            g.Editor.Text = "new";
            g.FinishEditing();
            Assert.Equal(1, addedAt);
            Assert.False(g.Rows[1].IsNew);
            Assert.Equal("new", g[1, "A"]);
            Assert.True(g.Rows[2].IsNew);
        }

        [Fact]
        public void ValidateEditCanRefuseOrChangeThePendingText()
        {
            var g = Grid(2);
            bool refuse = true;
            var after = new List<object>();
            g.ValidateEdit += (s, e) => { if (refuse) e.Cancel = true; else g.Editor.Text += "!"; };
            g.AfterEdit += (s, e) => after.Add(g[e.Row, e.Col]);
            g.StartEditing(1, 1);
            g.Editor.Text = "v";
            g.FinishEditing();
            Assert.NotNull(g.Editor);   // refused: still editing, value not stored
            Assert.Null(g[1, 1]);
            refuse = false;
            g.FinishEditing();
            Assert.Null(g.Editor);
            Assert.Equal(new object[] { "v!" }, after.ToArray());
        }

        [Fact]
        public void DeleteKeyRemovesSelectedRowButNotTheTemplate()
        {
            var g = Grid(3);
            g.AllowAddNew = g.AllowDelete = true;
            g[1, "A"] = "one"; g[2, "A"] = "two";
            var deleted = new List<int>();
            g.AfterDeleteRow += (s, e) => deleted.Add(e.Row);
            g.Row = 1;
            g.Key(Keys.Delete);
            Assert.Equal("two", g[1, "A"]);
            g.Row = 2;   // the template
            g.Key(Keys.Delete);
            Assert.Equal(3, g.Rows.Count);
            Assert.Equal(new[] { 1 }, deleted.ToArray());
        }

        [Fact]
        public void DraggingARowHeaderMovesTheRow()
        {
            var g = Grid(4);   // rows are 17 px high, the fixed column 20 px wide
            for (int r = 1; r < 4; r++) g[r, "A"] = "r" + r;
            DragRowColEventArgs done = null;
            g.AfterDragRow += (s, e) => done = e;
            g.Drag(new Point(5, 17 * 3 + 5), new Point(5, 17 + 5));
            Assert.Equal(new[] { "r3", "r1", "r2" }, new[] { g[1, 1], g[2, 1], g[3, 1] });
            Assert.Equal(3, done.Row);
            Assert.Equal(1, done.Position);
        }
    }
}
