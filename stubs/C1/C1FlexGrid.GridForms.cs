// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGrid): the members the geology screens
// (GridForms) call beyond the core: sorting (by column and by comparer, header clicks), owner
// drawing, hit testing, the cell button ("..." in ComboList), node rows, partial auto-sizing and
// tab-text export.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        public event SortColEventHandler BeforeSort;
        public event BeforeMouseDownEventHandler BeforeMouseDown;
        public event OwnerDrawCellEventHandler OwnerDrawCell;
        /// <summary>A click on the button of a cell whose ComboList is "..." (or "|...").</summary>
        public event RowColEventHandler CellButtonClick;

        public DrawModeEnum DrawMode { get; set; }
        public bool AutoResize { get; set; }
        public bool ShowSort { get; set; } = true;
        public Util.BaseControls.BorderStyleEnum BorderStyle { get; set; }

        /// <summary>Sort with this comparer: rows are handed to Compare as Row objects.</summary>
        public void Sort(IComparer comparer)
        {
            SortRows((a, b) => comparer.Compare(a, b));
        }

        /// <summary>Sorts the data rows by the values of one column (numbers as numbers, empty cells first).</summary>
        public void Sort(SortFlags order, int col)
        {
            bool desc = (order & SortFlags.Descending) != 0;
            StringComparison cmp = (order & SortFlags.IgnoreCase) != 0 ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
            Column c = Cols[col];
            SortRows((a, b) =>
            {
                object x = a.Data.TryGetValue(c, out object vx) ? vx : null, y = b.Data.TryGetValue(c, out object vy) ? vy : null;
                int r;
                if (x == null || y == null) r = (x == null ? 0 : 1) - (y == null ? 0 : 1);
                else if (x is IComparable && x.GetType() == y.GetType() && !(x is string)) r = ((IComparable)x).CompareTo(y);
                else r = string.Compare(Convert.ToString(x, CultureInfo.CurrentCulture), Convert.ToString(y, CultureInfo.CurrentCulture), cmp);
                return desc ? -r : r;
            });
        }

        /// <summary>Stable sort of the rows below the fixed ones (the new-row template stays last).</summary>
        void SortRows(Comparison<Row> comparison)
        {
            if (!FinishEditing(false)) return;
            var list = Rows.List;
            int first = Rows.Fixed, count = list.Count - first - (Rows.NewRow != null ? 1 : 0);
            if (count < 2) return;
            Row current = _row >= 0 && _row < list.Count ? list[_row] : null;
            List<Row> part = list.GetRange(first, count);
            var sorted = part.Select((r, i) => new KeyValuePair<Row, int>(r, i)).ToList();
            sorted.Sort((a, b) => { int r = comparison(a.Key, b.Key); return r != 0 ? r : a.Value.CompareTo(b.Value); });
            for (int i = 0; i < count; i++) list[first + i] = sorted[i].Key;
            if (current != null) _row = _rowSel = list.IndexOf(current);
            Invalidate();
        }

        /// <summary>Header click on a column that allows sorting: BeforeSort, the sort unless handled, AfterSort.</summary>
        void HeaderSort(int col)
        {
            if (AllowSorting == AllowSortingEnum.None || !Cols[col].AllowSorting) return;
            SortFlags order = _sortCol == col && _sortOrder == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending;
            var e = new SortColEventArgs(col, order);
            BeforeSort?.Invoke(this, e);
            if (e.Cancel) return;
            if (!e.Handled) Sort(order, col);
            _sortCol = col; _sortOrder = order;
            AfterSort?.Invoke(this, new SortColEventArgs(col, order));
        }

        int _sortCol = -1;
        SortFlags _sortOrder;

        public HitTestInfo HitTest(int x, int y)
        {
            CellAt(new Point(x, y), out int row, out int col);
            return new HitTestInfo(row, col);
        }

        /// <summary>Fits the heights of rows r1..r2 to the text of columns c1..c2 (plus extraSpace).</summary>
        public void AutoSizeRows(int r1, int c1, int r2, int c2, int extraSpace, AutoSizeFlags flags)
        {
            using (Graphics g = CreateGraphics())
                for (int r = Math.Max(r1, 0); r <= r2 && r < Rows.Count; r++)
                {
                    int h = 0;
                    for (int c = Math.Max(c1, 0); c <= c2 && c < Cols.Count; c++)
                    {
                        if (!Cols[c].Visible) continue;
                        CellStyle s = EffectiveStyle(r, c, false);
                        int w = s.WordWrap ? Math.Max(Cols[c].WidthDisplay - 4, 1) : int.MaxValue;
                        h = Math.Max(h, (int)Math.Ceiling(g.MeasureString(GetDataDisplay(r, c) + " ", s.Font, w).Height) + 4 + extraSpace);
                    }
                    if (Rows.MinSize > 0) h = Math.Max(h, Rows.MinSize);
                    if (Rows.MaxSize > 0) h = Math.Min(h, Rows.MaxSize);
                    Rows[r]._height = h;
                }
            UpdateScrollBars();
            Invalidate();
        }

        /// <summary>Appends a row filled from column 0 with the tab-separated items.</summary>
        public Row AddItem(string item)
        {
            Row row = Rows.Add();
            string[] items = (item ?? "").Split('\t');
            for (int c = 0; c < items.Length && c < Cols.Count; c++) SetData(row.Index, c, items[c]);
            return row;
        }

        /// <summary>Writes the grid as text, a line a row, cells separated by tabs (TextTab) or commas.</summary>
        public void SaveGrid(string fileName, FileFormatEnum format, FileFlags flags, Encoding encoding)
        {
            string sep = format == FileFormatEnum.TextComma ? "," : "\t";
            bool fixedCells = (flags & FileFlags.IncludeFixedCells) != 0, shown = (flags & FileFlags.AsDisplayed) != 0;
            using (var w = new StreamWriter(fileName, false, encoding))
                for (int r = fixedCells ? 0 : Rows.Fixed; r < Rows.Count; r++)
                {
                    if (Rows[r].IsNew) continue;
                    var cells = new List<string>();
                    for (int c = fixedCells ? 0 : Cols.Fixed; c < Cols.Count; c++)
                        cells.Add(shown ? GetDataDisplay(r, c) : Convert.ToString(GetData(r, c), CultureInfo.CurrentCulture));
                    w.WriteLine(string.Join(sep, cells));
                }
        }

        /// <summary>True when the cell shows a button ("..." in its ComboList).</summary>
        internal bool HasCellButton(int row, int col)
        {
            return row >= Rows.Fixed && col >= Cols.Fixed && EffectiveStyle(row, col, false).ComboList.TrimStart('|') == "...";
        }

        Rectangle CellButtonBounds(Rectangle cell)
        {
            int w = Math.Min(16, cell.Width);
            return new Rectangle(cell.Right - w - 1, cell.Top, w, cell.Height - 1);
        }

        /// <summary>The mouse-down steps of this part, run before the core's: BeforeMouseDown, cell button, header filter button or sort.</summary>
        bool MouseDownFirst(MouseEventArgs e)
        {
            var bm = new BeforeMouseDownEventArgs(e.Button, e.X, e.Y);
            BeforeMouseDown?.Invoke(this, bm);
            if (bm.Cancel || e.Button != MouseButtons.Left) return true;
            if (!CellAt(e.Location, out int row, out int col)) return false;
            if (row == _row && col == _col && HasCellButton(row, col) && CellButtonBounds(CellBounds(row, col)).Contains(e.Location))
            {
                if (FinishEditing(false)) CellButtonClick?.Invoke(this, new RowColEventArgs(row, col));
                return true;
            }
            if (row < Rows.Fixed && col >= Cols.Fixed && EdgeAt(e.Location, true) < 0 && FinishEditing(false))
            {
                if (!FilterGlyphClick(e.Location)) HeaderSort(col);
                return true;
            }
            return false;
        }

        /// <summary>Paints one cell, through OwnerDrawCell when DrawMode is OwnerDraw; draws the cell button.</summary>
        void PaintCell(Graphics g, Rectangle rc, int row, int col, CellStyle s, bool fx)
        {
            if (DrawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null)
            {
                var e = new OwnerDrawCellEventArgs(this, g, row, col, rc, s);
                Region clip = g.Clip;
                OwnerDrawCell(this, e);
                g.Clip = clip;
                if (e.Handled) return;
                s = e.Style;
            }
            DrawCell(g, rc, row, col, s, fx);
            if (row == _row && col == _col && _editor == null && HasCellButton(row, col))
                ButtonRenderer.DrawButton(g, CellButtonBounds(rc), "...", Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }

        /// <summary>Draws the background, border and/or content of a cell as the grid does.</summary>
        internal void DrawCellParts(Graphics g, Rectangle rc, int row, int col, CellStyle s, DrawCellFlags flags)
        {
            bool fx = row < Rows.Fixed || col < Cols.Fixed;
            if ((flags & DrawCellFlags.Content) == DrawCellFlags.Content && (flags & (DrawCellFlags.Background | DrawCellFlags.Border)) != 0) { DrawCell(g, rc, row, col, s, fx); return; }
            if ((flags & DrawCellFlags.Background) != 0)
                using (var b = new SolidBrush(s.BackColor)) g.FillRectangle(b, rc);
            if ((flags & DrawCellFlags.Border) != 0)
                using (var p = new Pen(fx ? SystemColors.ControlDark : Color.LightGray))
                {
                    g.DrawLine(p, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                    g.DrawLine(p, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                }
            // The content alone goes over what the handler drew.
            if ((flags & DrawCellFlags.Content) != 0)
                DrawCell(g, rc, row, col, s, fx, false);
        }
    }

    public partial class Row
    {
        /// <summary>A tree row (outline node) of level 0 until the code sets Node.Level; false drops the node.</summary>
        public bool IsNode
        {
            get => Node != null;
            set { if (!value) Node = null; else if (Node == null) Node = new Node(0); Grid.Invalidate(); }
        }
    }
}
