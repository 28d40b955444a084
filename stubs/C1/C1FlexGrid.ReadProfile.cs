// Stand-in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): with SelectionMode CellRange the user extends the
// selection from the cursor cell by Shift+click or by dragging the mouse over the cells (ReadProfile's cell commands
// act on that range).
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        bool _selecting;

        /// <summary>Moves the selection's far corner to the cell, keeping its anchor; false when ranges are not selectable.</summary>
        bool ExtendSelection(int row, int col)
        {
            if (SelectionMode != SelectionModeEnum.CellRange || _row < Rows.Fixed || _col < Cols.Fixed) return false;
            if (row == _row && col == _col) return true;
            if (!FinishEditing(false)) return true;
            int anchorRow = _rowSel, anchorCol = _colSel;
            _row = row; _col = col;
            _rowSel = anchorRow; _colSel = anchorCol;
            ShowRow(_row);
            Invalidate();
            SelChange?.Invoke(this, System.EventArgs.Empty);
            return true;
        }
    }
}
