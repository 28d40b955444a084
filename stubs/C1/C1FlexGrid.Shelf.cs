// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGrid): the members the shelf dialog
// (SyteRia.CreateShelfForm) calls beyond the core: clearing the whole grid by flags, selecting a range,
// adding a row from values, cell images and the selection's text (Clip).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>Clears every row and column by the flags (see RowCol.Clear); UserData clears the rows' and columns' data.</summary>
        public void Clear(ClearFlags flags)
        {
            foreach (Row r in Rows) { r.Clear(flags); r.Images.Clear(); }
            if ((flags & ClearFlags.UserData) != 0) foreach (Column c in Cols) c.UserData = null;
        }

        public void Select(CellRange range)
        {
            Select(range.TopRow, range.LeftCol);
            if (!range.IsSingleCell && _row == range.TopRow && _col == range.LeftCol)
            {
                _row = range.BottomRow; _col = range.RightCol;
                _rowSel = range.TopRow; _colSel = range.LeftCol;
                Invalidate();
            }
        }

        /// <summary>Appends a row whose cells, from column 0, take the items.</summary>
        public Row AddItem(object[] items)
        {
            Row row = Rows.Add();
            for (int c = 0; c < items.Length && c < Cols.Count; c++) SetData(row.Index, c, items[c]);
            return row;
        }

        /// <summary>An image drawn at the left of the cell, before its text.</summary>
        public void SetCellImage(int row, int col, Image newImage)
        {
            if (newImage == null) Rows[row].Images.Remove(Cols[col]); else Rows[row].Images[Cols[col]] = newImage;
            Invalidate();
        }

        /// <summary>The selected cells' text: cells separated by tabs, rows by new lines.</summary>
        public string Clip
        {
            get
            {
                CellRange sel = Selection;
                if (!sel.IsValid) return "";
                return string.Join("\r\n", Enumerable.Range(sel.TopRow, sel.BottomRow - sel.TopRow + 1)
                    .Select(r => string.Join("\t", Enumerable.Range(sel.LeftCol, sel.RightCol - sel.LeftCol + 1).Select(c => GetDataDisplay(r, c)))));
            }
        }

        Rectangle DrawCellImage(Graphics g, Rectangle rc, int row, int col)
        {
            if (row >= Rows.Count || !Rows[row].Images.TryGetValue(Cols[col], out Image img)) return rc;
            g.DrawImage(img, rc.X + 2, rc.Y + (rc.Height - img.Height) / 2, img.Width, img.Height);
            return new Rectangle(rc.X + img.Width + 2, rc.Y, Math.Max(0, rc.Width - img.Width - 2), rc.Height);
        }
    }

    public partial class Row
    {
        internal readonly Dictionary<Column, Image> Images = new Dictionary<Column, Image>();
    }
}
