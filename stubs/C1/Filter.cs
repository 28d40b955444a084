// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): the column filter (a value filter per
// column, opened from a button in the header cell, kept as text in FilterDefinition), the
// displayed style, the mouse-cell and resize events, and clipboard settings.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace C1.Win.C1FlexGrid
{
    public enum ClipboardCopyModeEnum { None, DataOnly, DataAndColumnHeaders, DataAndRowHeaders, DataAndAllHeaders }
    public enum AllowFiltering { Default, None, ByValue, ByCondition, Custom }

    public partial class C1FlexGrid
    {
        // shown values per filtered column; rows whose text is not among them are hidden
        readonly Dictionary<Column, HashSet<string>> _filters = new Dictionary<Column, HashSet<string>>();
        int _mouseRow = -1, _mouseCol = -1;

        public bool AutoClipboard { get; set; }
        public ClipboardCopyModeEnum ClipboardCopyMode { get; set; }
        /// <summary>Shows a filter button in the header cell of each scrollable column that allows filtering.</summary>
        public bool AllowFiltering { get; set; }

        /// <summary>Raised when the mouse moves onto another cell.</summary>
        public event RowColEventHandler MouseEnterCell;
        public event RowColEventHandler AfterResizeColumn, AfterResizeRow;

        /// <summary>The style the cell is drawn with; Name is that of the style that decided it.</summary>
        public CellStyle GetCellStyleDisplay(int row, int col) => EffectiveStyle(row, col, false);

        /// <summary>
        /// The column filters as text: &lt;ColumnFilters&gt;&lt;ColumnFilter ColumnIndex="n"&gt;&lt;Value&gt;…
        /// Setting it applies them; "" or null clears them.
        /// </summary>
        public string FilterDefinition
        {
            get
            {
                var root = new XElement("ColumnFilters");
                foreach (var f in _filters)
                    if (f.Key.Index >= 0)
                        root.Add(new XElement("ColumnFilter", new XAttribute("ColumnIndex", f.Key.Index),
                            f.Value.Select(v => new XElement("Value", v))));
                return root.HasElements ? root.ToString(SaveOptions.DisableFormatting) : "";
            }
            set
            {
                _filters.Clear();
                if (!string.IsNullOrEmpty(value))
                    foreach (XElement f in XElement.Parse(value).Elements("ColumnFilter"))
                    {
                        int c = (int)f.Attribute("ColumnIndex");
                        if (c < Cols.Count)
                            _filters[Cols[c]] = new HashSet<string>(f.Elements("Value").Select(v => v.Value));
                    }
                ApplyFilters();
            }
        }

        bool Filterable(int row, int col) =>
            AllowFiltering && row == 0 && Rows.Fixed > 0 && col >= Cols.Fixed && Cols[col].AllowFiltering != global::C1.Win.C1FlexGrid.AllowFiltering.None;

        static Rectangle GlyphBounds(Rectangle cell) => new Rectangle(cell.Right - 14, cell.Top + 2, 12, Math.Min(12, cell.Height - 4));

        void DrawFilterGlyph(Graphics g, Rectangle cell, int row, int col)
        {
            if (!Filterable(row, col)) return;
            Rectangle b = GlyphBounds(cell);
            bool on = _filters.ContainsKey(Cols[col]);
            g.FillRectangle(on ? Brushes.SteelBlue : SystemBrushes.Control, b);
            g.DrawRectangle(SystemPens.ControlDark, b);
            int cx = b.Left + b.Width / 2, cy = b.Top + b.Height / 2;
            g.FillPolygon(on ? Brushes.White : Brushes.Black, new[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) });
        }

        /// <summary>A click on a header's filter button opens the list of that column's values to show.</summary>
        bool FilterGlyphClick(Point p)
        {
            if (!CellAt(p, out int row, out int col) || !Filterable(row, col)) return false;
            Rectangle cell = CellBounds(row, col);
            if (!GlyphBounds(cell).Contains(p)) return false;

            var values = new SortedSet<string>();
            for (int r = Rows.Fixed; r < Rows.Count; r++) values.Add(GetDataDisplay(r, col));
            _filters.TryGetValue(Cols[col], out HashSet<string> shown);

            using (var dlg = new Form { Text = Cols[col].Caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, ClientSize = new Size(220, 260) })
            {
                var list = new CheckedListBox { CheckOnClick = true, Bounds = new Rectangle(4, 4, 212, 220), Name = "values" };
                foreach (string v in values) list.Items.Add(v, shown == null || shown.Contains(v));
                var ok = new Button { Text = "OK", Bounds = new Rectangle(60, 230, 75, 23), DialogResult = DialogResult.OK, Name = "ok" };
                var clear = new Button { Text = "Сбросить", Bounds = new Rectangle(141, 230, 75, 23), DialogResult = DialogResult.Abort, Name = "clear" };
                dlg.Controls.AddRange(new Control[] { list, ok, clear });
                dlg.AcceptButton = ok;
                dlg.Location = PointToScreen(new Point(cell.Left, cell.Bottom));
                DialogResult res = dlg.ShowDialog(FindForm());
                if (res == DialogResult.Abort || (res == DialogResult.OK && list.CheckedItems.Count == list.Items.Count))
                    _filters.Remove(Cols[col]);
                else if (res == DialogResult.OK)
                    _filters[Cols[col]] = new HashSet<string>(list.CheckedItems.Cast<string>());
            }
            ApplyFilters();
            return true;
        }

        void ApplyFilters()
        {
            for (int r = Rows.Fixed; r < Rows.Count; r++)
                Rows[r].Visible = _filters.All(f => f.Key.Index < 0 || f.Value.Contains(GetDataDisplay(r, f.Key.Index)));
            UpdateScrollBars();
            Invalidate();
        }

        void TrackMouseCell(Point p)
        {
            CellAt(p, out int row, out int col);
            if (row == _mouseRow && col == _mouseCol) return;
            _mouseRow = row;
            _mouseCol = col;
            MouseEnterCell?.Invoke(this, new RowColEventArgs(row, col));
        }
    }
}
