// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): hit testing and the cell-button event, as the shelf
// dialog (002 SyteRia.CreateShelfForm) calls them. Branch grid7 declares the same members (HitTest, HitTestInfo,
// CellButtonClick, which it raises for "..." cells) in stubs/C1/C1FlexGrid.GridForms.cs and GridFormsTypes.cs:
// when both are merged, this file goes and those stay.
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>A click on the button of a cell (no cell here shows one).</summary>
        public event RowColEventHandler CellButtonClick;

        public HitTestInfo HitTest(int x, int y)
        {
            CellAt(new Point(x, y), out int row, out int col);
            return new HitTestInfo(row, col);
        }
    }

    public class HitTestInfo
    {
        internal HitTestInfo(int row, int col) { Row = row; Column = col; }
        /// <summary>-1 outside the cells.</summary>
        public int Row { get; }
        public int Column { get; }
    }
}
