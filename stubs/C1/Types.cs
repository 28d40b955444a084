// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): enums, event arguments, delegates and
// CellRange, with the names and members the suite's code uses.
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum SelectionModeEnum { Default, Cell, CellRange, Row, RowRange, Column, ColumnRange, ListBox }
    public enum AllowResizingEnum { None, Columns, Rows, Both }
    public enum AllowDraggingEnum { None, Columns, Rows, Both }
    public enum TextAlignEnum { LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom, RightTop, RightCenter, RightBottom, GeneralTop, GeneralCenter, GeneralBottom }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public bool Cancel { get; set; }
    }

    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col) : base(row, col) { }
    }

    public class DragRowColEventArgs : EventArgs
    {
        public DragRowColEventArgs(int row, int position) { Row = row; Position = position; }
        public int Row { get; }
        /// <summary>Where the dragged row or column is (After*) or is going to be (Before*).</summary>
        public int Position { get; }
        public bool Cancel { get; set; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
    public delegate void DragRowColEventHandler(object sender, DragRowColEventArgs e);

    /// <summary>A block of cells; its edges are normalised (Top &lt;= Bottom, Left &lt;= Right).</summary>
    public struct CellRange
    {
        readonly C1FlexGrid _grid;
        internal CellRange(C1FlexGrid grid, int r1, int c1, int r2, int c2)
        {
            _grid = grid;
            TopRow = Math.Min(r1, r2); BottomRow = Math.Max(r1, r2);
            LeftCol = Math.Min(c1, c2); RightCol = Math.Max(c1, c2);
        }
        public int TopRow { get; }
        public int BottomRow { get; }
        public int LeftCol { get; }
        public int RightCol { get; }
        public bool IsSingleCell => TopRow == BottomRow && LeftCol == RightCol;
        public bool IsValid => _grid != null && TopRow >= 0 && LeftCol >= 0
                               && BottomRow < _grid.Rows.Count && RightCol < _grid.Cols.Count;
        /// <summary>The style the top-left cell is drawn with (see C1FlexGrid.GetCellStyleDisplay).</summary>
        public CellStyle StyleDisplay => IsValid ? _grid.GetCellStyleDisplay(TopRow, LeftCol) : null;
        public bool Contains(int row, int col) => row >= TopRow && row <= BottomRow && col >= LeftCol && col <= RightCol;
        /// <summary>Get: the top-left cell's own style; set: applies to every cell of the range.</summary>
        public CellStyle Style
        {
            get => IsValid ? _grid.GetCellStyle(TopRow, LeftCol) : null;
            set
            {
                if (!IsValid) return;
                for (int r = TopRow; r <= BottomRow; r++)
                    for (int c = LeftCol; c <= RightCol; c++) _grid.SetCellStyle(r, c, value);
            }
        }
    }
}
