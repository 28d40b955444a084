/*
 * Context-menu handlers that edit the profile grid table_ep and keep the record list dataList in
 * step with it. Column 0 and row 0 are headers, so grid index k maps to record k - 1; when
 * settings.tableHorizontal is set, each record is a column and the row UserData gives the field
 * type, and otherwise records are rows and the column UserData gives the type. Each handler first
 * pushes dataList to undoFiler and enables the undo button and menu item, then changes the grid
 * cells and the matching DataRecord fields together. At the end they call renumber and/or reCheck,
 * and then CalcPicketLength with settings.pkLengthPrec, so picket lengths are recomputed from the
 * edited records.
 */
using System;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

namespace ReadProfile
{
    public partial class EditProfForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Empties the record under the current column (horizontal) or row (vertical), keeping only
        /// its FileName and its header cell; the header index 0 is refused so row or column headers
        /// are never cleared.
        /// </summary>
        private void очиститьКолонкуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The snapshot is taken before any change, so an undo restores the record contents as
            // they were before the clear.
            undoFiler.add(dataList);
            undoBtn.Enabled = true;
            отменитьToolStripMenuItem.Enabled = true;

            if (settings.tableHorizontal)
            {
                if (table_ep.Col > 0)
                {
                    // The header cell in row 0 is saved because clearing the whole column content
                    // would also wipe it; it is written back once the record is reset.
                    Object temp = table_ep.Rows[0][table_ep.Col];
                    table_ep.Cols[table_ep.Col].Clear(ClearFlags.Content);
                    // Grid column Col holds record Col - 1, because column 0 is the header; for
                    // example, Col 3 clears record 2.
                    DataRecord dr = dataList.getRecord(table_ep.Col - 1);
                    // DataRecord.Clear resets the record, so FileName is read first and written
                    // back, keeping the cleared record in its file group.
                    String fName = dr.FileName;
                    dr.Clear();
                    dr.FileName = fName;
                    table_ep.Rows[0][table_ep.Col] = temp;
                    // Finds the first of rows 0 through 6 whose UserData is 6 and unchecks that
                    // row's check cell for this column; if none of those seven rows has type 6,
                    // nothing is unchecked.
                    for (int i = 0; i < 7; i++)
                        if (Convert.ToInt32(table_ep.Rows[i].UserData) == 6)
                        {
                            table_ep.SetCellCheck(i, table_ep.Col, CheckEnum.Unchecked);
                            break;
                        }
                }
            }
            else
            {
                if (table_ep.Row > 0)
                {
                    // Vertical layout mirror of the branch above: the row header in column 0 is
                    // saved and restored, and the record index is Row - 1.
                    Object temp = table_ep.Rows[table_ep.Row][0];
                    table_ep.Rows[table_ep.Row].Clear(ClearFlags.Content);
                    DataRecord dr = dataList.getRecord(table_ep.Row - 1);
                    String fName = dr.FileName;
                    dr.Clear();
                    dr.FileName = fName;
                    table_ep.Rows[table_ep.Row][0] = temp;
                    // Same search over columns 0 through 6 for the type-6 check column, unchecking
                    // this row's cell there.
                    for (int j = 0; j < 7; j++)
                        if (Convert.ToInt32(table_ep.Cols[j].UserData) == 6)
                        {
                            table_ep.SetCellCheck(table_ep.Row, j, CheckEnum.Unchecked);
                            break;
                        }
                }
            }
            reCheck();

            dataList.CalcPicketLength(settings.pkLengthPrec);
        }

        /// <summary>
        /// Deletes the selected cells and closes the gap by pulling later values back toward the
        /// selection, blanking the freed cells at the far end; a selection that covers the data
        /// fields in full deletes whole records instead.
        /// </summary>
        private void удалитьЯчейкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With only a header row or a header column there are no data cells, so the handler
            // returns before any undo snapshot is taken.
            if (table_ep.Rows.Count <= 1 || table_ep.Cols.Count <= 1) return;

            undoFiler.add(dataList);
            undoBtn.Enabled = true;
            отменитьToolStripMenuItem.Enabled = true;

            // The selection is clamped so it starts at row 1 and column 1; a selection that starts
            // on a header is treated as starting at the first data cell.
            CellRange range = table_ep.Selection;
            int topRow = range.TopRow;
            if (topRow <= 0) topRow = 1;
            int bottomRow = range.BottomRow;
            int leftCol = range.LeftCol;
            if (leftCol <= 0) leftCol = 1;
            int rightCol = range.RightCol;

            if (settings.tableHorizontal)
            {
                // A selection reaching from row 1 down to at least row 5 is handled as removing
                // whole records: deleteColumn runs once per selected column, always at leftCol,
                // because each deletion moves the next column into that index.
                if (topRow <= 1 && bottomRow >= 5)
                {
                    for (int i = leftCol; i <= rightCol; i++)
                    {
                        table_ep.Col = leftCol;
                        deleteColumn();
                    }
                    // This path returns early, so it renumbers and recomputes picket lengths but
                    // does not call reCheck.
                    renumber();
                    dataList.CalcPicketLength(settings.pkLengthPrec);
                    return;
                }
                // Width of the gap in columns; for example, selecting columns 3 to 4 gives
                // offsetCol 2.
                int offsetCol = rightCol - leftCol + 1;

                for (int r = topRow; r <= bottomRow; r++)
                {
                    // Convert.ToInt32 returns 0 for a null UserData, and type 0 matches none of
                    // the field branches below, so only the grid cell changes for such a row.
                    int type = Convert.ToInt32(table_ep.Rows[r].UserData);

                    // Copies column c + offsetCol into c for this row. With 10 grid columns and
                    // offsetCol 2 starting at column 3, c runs 3 to 7, moving columns 5 through 9
                    // into 3 through 7. The record at c - 1 gets only the field that this row's
                    // type names: 1 Otm_prof, 2 Dist_prof, 3 Picket, 4 Otm_podv, 5 Dist_podv.
                    for (int c = leftCol; c < table_ep.Cols.Count - offsetCol; c++)
                    {
                        if (c + offsetCol < table_ep.Cols.Count)
                        {
                            table_ep.Rows[r][c] = table_ep.Rows[r][c + offsetCol];
                            DataRecord dest = dataList.getRecord(c - 1);
                            DataRecord sour = dataList.getRecord((c + offsetCol) - 1);
                            if (type == 1) dest.Otm_prof = sour.Otm_prof;
                            if (type == 2) dest.Dist_prof = sour.Dist_prof;
                            if (type == 3) dest.Picket = sour.Picket;
                            if (type == 4) dest.Otm_podv = sour.Otm_podv;
                            if (type == 5) dest.Dist_podv = sour.Dist_podv;
                        }
                    }
                    // The last offsetCol columns are now duplicates and are blanked; numeric
                    // fields become NaN and Picket becomes an empty string, the same empty form
                    // the clear handlers use. In the example above, columns 8 and 9 are blanked.
                    for (int c = table_ep.Cols.Count - offsetCol; c < table_ep.Cols.Count; c++)
                    {
                        table_ep.Rows[r][c] = String.Empty;
                        DataRecord dest = dataList.getRecord(c - 1);
                        if (type == 1) dest.Otm_prof = Double.NaN;
                        if (type == 2) dest.Dist_prof = Double.NaN;
                        if (type == 3) dest.Picket = "";
                        if (type == 4) dest.Otm_podv = Double.NaN;
                        if (type == 5) dest.Dist_podv = Double.NaN;
                    }
                }
            }
            else
            {
                // Vertical form of the whole-record case: a selection covering columns 1 through 5
                // removes each selected row through deleteColumn, resetting Row to topRow before
                // each call.
                if (leftCol <= 1 && rightCol >= 5)
                {
                    for (int i = topRow; i <= bottomRow; i++)
                    {
                        table_ep.Row = topRow;
                        deleteColumn();
                    }
                    renumber();
                    dataList.CalcPicketLength(settings.pkLengthPrec);
                    return;
                }
                // Height of the gap in rows, used to pull later rows up within each selected
                // column.
                int offsetRow = bottomRow - topRow + 1;

                for (int c = leftCol; c <= rightCol; c++)
                {
                    // In the vertical layout the field type belongs to the column, so it is read
                    // once per selected column.
                    int type = Convert.ToInt32(table_ep.Cols[c].UserData);

                    for (int r = topRow; r < table_ep.Rows.Count - offsetRow; r++)
                    {
                        if (r + offsetRow < table_ep.Rows.Count)
                        {
                            // Grid row r + offsetRow moves into row r; the records are indexed r -
                            // 1 and r + offsetRow - 1 to skip the header row.
                            table_ep.Rows[r][c] = table_ep.Rows[r + offsetRow][c];
                            DataRecord dest = dataList.getRecord(r - 1);
                            DataRecord sour = dataList.getRecord((r + offsetRow) - 1);
                            if (type == 1) dest.Otm_prof = sour.Otm_prof;
                            if (type == 2) dest.Dist_prof = sour.Dist_prof;
                            if (type == 3) dest.Picket = sour.Picket;
                            if (type == 4) dest.Otm_podv = sour.Otm_podv;
                            if (type == 5) dest.Dist_podv = sour.Dist_podv;
                        }
                    }
                    // Blanks the bottom offsetRow rows of this column in the grid and in their
                    // records.
                    for (int r = table_ep.Rows.Count - offsetRow; r < table_ep.Rows.Count; r++)
                    {
                        table_ep.Rows[r][c] = String.Empty;
                        DataRecord dest = dataList.getRecord(r - 1);
                        if (type == 1) dest.Otm_prof = Double.NaN;
                        if (type == 2) dest.Dist_prof = Double.NaN;
                        if (type == 3) dest.Picket = "";
                        if (type == 4) dest.Otm_podv = Double.NaN;
                        if (type == 5) dest.Dist_podv = Double.NaN;
                    }
                }
            }
            // Only the selected rows (horizontal) or columns (vertical) are shifted, so records
            // keep their count and only their field values move; renumber and reCheck then refresh
            // the grid around the changed values.
            renumber();
            reCheck();
            dataList.CalcPicketLength(settings.pkLengthPrec);
        }

        /// <summary>
        /// Adds one empty record directly after the current record, copying the current record's
        /// FileName, width, style and header style, and leaving its check cell unchecked.
        /// </summary>
        private void вставитьКолонкуПослеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            undoFiler.add(dataList);
            undoBtn.Enabled = true;
            отменитьToolStripMenuItem.Enabled = true;

            if (settings.tableHorizontal)
            {
                if (table_ep.Col > 0)
                {
                    // The new grid column is position + 1, and its record goes to list index
                    // position, so grid column k still maps to record k - 1. For example, with Col
                    // 2, grid column 3 and record index 2 are created.
                    int position = table_ep.Col;
                    table_ep.Cols.Insert(position + 1);
                    DataRecord newData = new DataRecord();
                    // Record position - 1 is the one under the current column, so the new record
                    // joins that record's file group.
                    newData.FileName = dataList.getRecord(position - 1).FileName;
                    dataList.insRecord(position, newData);
                    table_ep.Cols[position + 1].AllowSorting = false;
                    table_ep.Cols[position + 1].Width = table_ep.Cols[position].Width;
                    table_ep.Cols[position + 1].Style = table_ep.Cols[position].Style;
                    // Only the row-0 header cell style is copied to the new column; the data cells
                    // take the column style copied just before.
                    CellRange newRange = table_ep.GetCellRange(0, position + 1, 0, position + 1);
                    CellRange sourceRange = table_ep.GetCellRange(0, position, 0, position);
                    newRange.Style = sourceRange.Style;
                    for (int i = 0; i < 7; i++)
                        if (Convert.ToInt32(table_ep.Rows[i].UserData) == 6)
                        {
                            table_ep.SetCellCheck(i, position + 1, CheckEnum.Unchecked);
                            break;
                        }
                }
            }
            else
            {
                if (table_ep.Row > 0)
                {
                    // Vertical form: the new grid row is Row + 1 and its record goes to index Row;
                    // the FileName comes from record Row - 1, which is the current row.
                    int position = table_ep.Row + 1;
                    table_ep.Rows.Insert(position);
                    DataRecord newData = new DataRecord();
                    newData.FileName = dataList.getRecord(position - 2).FileName;
                    dataList.insRecord(position - 1, newData);
                    // The column-0 header style of the current row is copied to the new row.
                    CellRange newRange = table_ep.GetCellRange(position, 0, position, 0);
                    CellRange sourceRange = table_ep.GetCellRange(position - 1, 0, position - 1, 0);
                    newRange.Style = sourceRange.Style;
                    for (int i = 0; i < 7; i++)
                        if (Convert.ToInt32(table_ep.Cols[i].UserData) == 6)
                        {
                            table_ep.SetCellCheck(position, i, CheckEnum.Unchecked);
                            break;
                        }
                }
            }
            // renumber runs after the insert so numbering shown in the grid accounts for the new
            // record; reCheck is not called here.
            renumber();
            dataList.CalcPicketLength(settings.pkLengthPrec);
        }

        /// <summary>
        /// Empties every cell in the selection, both in the grid and in the matching record field,
        /// without moving any other values.
        /// </summary>
        private void очиститьЯчейкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (table_ep.Rows.Count <= 1 || table_ep.Cols.Count <= 1) return;

            undoFiler.add(dataList);
            undoBtn.Enabled = true;
            отменитьToolStripMenuItem.Enabled = true;

            CellRange range = table_ep.Selection;
            int topRow = range.TopRow;
            if (topRow <= 0) topRow = 1;
            int bottomRow = range.BottomRow;
            int leftCol = range.LeftCol;
            if (leftCol <= 0) leftCol = 1;
            int rightCol = range.RightCol;

            // In the horizontal layout the type comes from the row, so it is read once per row; in
            // the vertical layout it comes from the column, so it is read for each cell.
            int type = 0;
            for (int r = topRow; r <= bottomRow; r++)
            {
                if (settings.tableHorizontal) type = Convert.ToInt32(table_ep.Rows[r].UserData);
                for (int c = leftCol; c <= rightCol; c++)
                {
                    if (!settings.tableHorizontal) type = Convert.ToInt32(table_ep.Cols[c].UserData);
                    table_ep.Rows[r][c] = String.Empty;
                    DataRecord dr;
                    // The record index follows the record axis: column c - 1 when records are
                    // columns, row r - 1 when records are rows.
                    if (settings.tableHorizontal)
                        dr = dataList.getRecord(c - 1);
                    else
                        dr = dataList.getRecord(r - 1);
                    // Cells whose type is not 1 to 5, such as the type-6 check row or column, are
                    // blanked in the grid only, with no record field changed.
                    if (type == 1) dr.Otm_prof = Double.NaN;
                    if (type == 2) dr.Dist_prof = Double.NaN;
                    if (type == 3) dr.Picket = "";
                    if (type == 4) dr.Otm_podv = Double.NaN;
                    if (type == 5) dr.Dist_podv = Double.NaN;
                }
            }
            reCheck();

            dataList.CalcPicketLength(settings.pkLengthPrec);
        }

        /// <summary>
        /// Inserts an empty cell at the start of the selection in each selected row (horizontal) or
        /// column (vertical), pushing later values one step toward the end; the grid and the record
        /// list grow by one column or row for each selected column or row.
        /// </summary>
        private void вставитьЯчейкуДоToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (table_ep.Rows.Count <= 1 || table_ep.Cols.Count <= 1) return;

            undoFiler.add(dataList);
            undoBtn.Enabled = true;
            отменитьToolStripMenuItem.Enabled = true;

            CellRange range = table_ep.Selection;
            int topRow = range.TopRow;
            if (topRow <= 0) topRow = 1;
            int bottomRow = range.BottomRow;
            int leftCol = range.LeftCol;
            if (leftCol <= 0) leftCol = 1;
            int rightCol = range.RightCol;

            int type = 0;
            for (int r = topRow; r <= bottomRow; r++)
            {
                for (int c = leftCol; c <= rightCol; c++)
                {
                    if (settings.tableHorizontal)
                    {
                        type = Convert.ToInt32(table_ep.Rows[r].UserData);
                        // New columns and records are appended only while handling the first
                        // selected row, so k selected columns add k columns. The new records take
                        // their FileName from getLastGroupFileName instead of a neighbouring
                        // record.
                        if (r == topRow)
                        {
                            table_ep.Cols.Add();
                            DataRecord ndr = new DataRecord();
                            ndr.FileName = dataList.getLastGroupFileName();
                            dataList.addRecord(ndr);
                        }
                        // The last column's sort flag, width and style are copied from leftCol and
                        // its check cell is unchecked on every pass, which repeats the same
                        // settings on a column already set up.
                        table_ep.Cols[table_ep.Cols.Count - 1].AllowSorting = false;
                        table_ep.Cols[table_ep.Cols.Count - 1].Width = table_ep.Cols[leftCol].Width;
                        table_ep.Cols[table_ep.Cols.Count - 1].Style = table_ep.Cols[leftCol].Style;
                        for (int i = 0; i < 7; i++)
                            if (Convert.ToInt32(table_ep.Rows[i].UserData) == 6)
                            {
                                table_ep.SetCellCheck(i, table_ep.Cols.Count - 1, CheckEnum.Unchecked);
                                break;
                            }

                        // Moves row r one column to the right, from the second-to-last column down
                        // to leftCol; cc maps to record cc - 1 and cc + 1 maps to record cc. Each
                        // pass blanks leftCol, so with columns 2 to 3 selected the row is shifted
                        // twice and ends with blanks at 2 and 3.
                        for (int cc = table_ep.Cols.Count - 2; cc >= leftCol; cc--)
                        {
                            table_ep.Rows[r][cc + 1] = table_ep.Rows[r][cc];
                            DataRecord dest = dataList.getRecord(cc);
                            DataRecord sour = dataList.getRecord(cc - 1);
                            if (type == 1) dest.Otm_prof = sour.Otm_prof;
                            if (type == 2) dest.Dist_prof = sour.Dist_prof;
                            if (type == 3) dest.Picket = sour.Picket;
                            if (type == 4) dest.Otm_podv = sour.Otm_podv;
                            if (type == 5) dest.Dist_podv = sour.Dist_podv;
                        }
                        // After the shift, leftCol holds a copy of its old value, so it is set to
                        // the empty form for this row's field type.
                        table_ep.Rows[r][leftCol] = String.Empty;
                        DataRecord dr = dataList.getRecord(leftCol - 1);
                        if (type == 1) dr.Otm_prof = Double.NaN;
                        if (type == 2) dr.Dist_prof = Double.NaN;
                        if (type == 3) dr.Picket = "";
                        if (type == 4) dr.Otm_podv = Double.NaN;
                        if (type == 5) dr.Dist_podv = Double.NaN;
                    }
                    else
                    {
                        type = Convert.ToInt32(table_ep.Cols[c].UserData);
                        // Vertical mirror: one row and record is appended for each selected row,
                        // during the first selected column.
                        if (c == leftCol)
                        {
                            table_ep.Rows.Add();
                            DataRecord ndr = new DataRecord();
                            ndr.FileName = dataList.getLastGroupFileName();
                            dataList.addRecord(ndr);
                        }
                        for (int i = 0; i < 7; i++)
                            if (Convert.ToInt32(table_ep.Cols[i].UserData) == 6)
                            {
                                table_ep.SetCellCheck(table_ep.Rows.Count - 1, i, CheckEnum.Unchecked);
                                break;
                            }

                        // Moves column c down one row from the second-to-last row to topRow and
                        // then blanks topRow; repeated for each selected row, this leaves as many
                        // blanks starting at topRow.
                        for (int cr = table_ep.Rows.Count - 2; cr >= topRow; cr--)
                        {
                            table_ep.Rows[cr + 1][c] = table_ep.Rows[cr][c];
                            DataRecord dest = dataList.getRecord(cr);
                            DataRecord sour = dataList.getRecord(cr - 1);
                            if (type == 1) dest.Otm_prof = sour.Otm_prof;
                            if (type == 2) dest.Dist_prof = sour.Dist_prof;
                            if (type == 3) dest.Picket = sour.Picket;
                            if (type == 4) dest.Otm_podv = sour.Otm_podv;
                            if (type == 5) dest.Dist_podv = sour.Dist_podv;
                        }
                        table_ep.Rows[topRow][c] = String.Empty;
                        DataRecord dr = dataList.getRecord(topRow - 1);
                        if (type == 1) dr.Otm_prof = Double.NaN;
                        if (type == 2) dr.Dist_prof = Double.NaN;
                        if (type == 3) dr.Picket = "";
                        if (type == 4) dr.Otm_podv = Double.NaN;
                        if (type == 5) dr.Dist_podv = Double.NaN;
                    }
                }
            }

            renumber();
            reCheck();

            dataList.CalcPicketLength(settings.pkLengthPrec);
        }

        /// <summary>
        /// Inserts an empty cell right after each selected cell, shifting the values beyond it one
        /// step toward the end; like the insert-before handler, it appends one grid column or row
        /// and one record for each selected column or row.
        /// </summary>
        private void вставитьЯчейкуПослеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (table_ep.Rows.Count <= 1 || table_ep.Cols.Count <= 1) return;

            undoFiler.add(dataList);
            undoBtn.Enabled = true;
            отменитьToolStripMenuItem.Enabled = true;

            CellRange range = table_ep.Selection;
            int topRow = range.TopRow;
            if (topRow <= 0) topRow = 1;
            int bottomRow = range.BottomRow;
            int leftCol = range.LeftCol;
            if (leftCol <= 0) leftCol = 1;
            int rightCol = range.RightCol;

            int type = 0;
            for (int r = topRow; r <= bottomRow; r++)
            {
                for (int c = leftCol; c <= rightCol; c++)
                {
                    if (settings.tableHorizontal)
                    {
                        type = Convert.ToInt32(table_ep.Rows[r].UserData);
                        if (r == topRow)
                        {
                            table_ep.Cols.Add();
                            DataRecord ndr = new DataRecord();
                            ndr.FileName = dataList.getLastGroupFileName();
                            dataList.addRecord(ndr);
                        }
                        table_ep.Cols[table_ep.Cols.Count - 1].AllowSorting = false;
                        table_ep.Cols[table_ep.Cols.Count - 1].Width = table_ep.Cols[leftCol].Width;
                        table_ep.Cols[table_ep.Cols.Count - 1].Style = table_ep.Cols[leftCol].Style;
                        for (int i = 0; i < 7; i++)
                            if (Convert.ToInt32(table_ep.Rows[i].UserData) == 6)
                            {
                                table_ep.SetCellCheck(i, table_ep.Cols.Count - 1, CheckEnum.Unchecked);
                                break;
                            }

                        // The shift stops above c, so column c keeps its value and c + 1 becomes
                        // the gap. Its record index is c, because grid column c + 1 maps to record
                        // c.
                        for (int cc = table_ep.Cols.Count - 2; cc > c; cc--)
                        {
                            table_ep.Rows[r][cc + 1] = table_ep.Rows[r][cc];
                            DataRecord dest = dataList.getRecord(cc);
                            DataRecord sour = dataList.getRecord(cc - 1);
                            if (type == 1) dest.Otm_prof = sour.Otm_prof;
                            if (type == 2) dest.Dist_prof = sour.Dist_prof;
                            if (type == 3) dest.Picket = sour.Picket;
                            if (type == 4) dest.Otm_podv = sour.Otm_podv;
                            if (type == 5) dest.Dist_podv = sour.Dist_podv;
                        }
                        // With more than one selected column, the next pass starts at c + 1, which
                        // is the blank just made, so each later pass inserts its blank after the
                        // previous one.
                        table_ep.Rows[r][c + 1] = String.Empty;
                        DataRecord dr = dataList.getRecord(c);
                        if (type == 1) dr.Otm_prof = Double.NaN;
                        if (type == 2) dr.Dist_prof = Double.NaN;
                        if (type == 3) dr.Picket = "";
                        if (type == 4) dr.Otm_podv = Double.NaN;
                        if (type == 5) dr.Dist_podv = Double.NaN;
                    }
                    else
                    {
                        type = Convert.ToInt32(table_ep.Cols[c].UserData);
                        if (c == leftCol)
                        {
                            table_ep.Rows.Add();
                            DataRecord ndr = new DataRecord();
                            ndr.FileName = dataList.getLastGroupFileName();
                            dataList.addRecord(ndr);
                        }
                        for (int i = 0; i < 7; i++)
                            if (Convert.ToInt32(table_ep.Cols[i].UserData) == 6)
                            {
                                table_ep.SetCellCheck(table_ep.Rows.Count - 1, i, CheckEnum.Unchecked);
                                break;
                            }
                        topRow++;
                        // Column c is moved down from the second-to-last row to r + 1, then row r
                        // + 1 and record r are set to the empty form for the column's field type.
                        for (int cr = table_ep.Rows.Count - 2; cr > r; cr--)
                        {
                            table_ep.Rows[cr + 1][c] = table_ep.Rows[cr][c];
                            DataRecord dest = dataList.getRecord(cr);
                            DataRecord sour = dataList.getRecord(cr - 1);
                            if (type == 1) dest.Otm_prof = sour.Otm_prof;
                            if (type == 2) dest.Dist_prof = sour.Dist_prof;
                            if (type == 3) dest.Picket = sour.Picket;
                            if (type == 4) dest.Otm_podv = sour.Otm_podv;
                            if (type == 5) dest.Dist_podv = sour.Dist_podv;
                        }
                        table_ep.Rows[r + 1][c] = String.Empty;
                        DataRecord dr = dataList.getRecord(r);
                        if (type == 1) dr.Otm_prof = Double.NaN;
                        if (type == 2) dr.Dist_prof = Double.NaN;
                        if (type == 3) dr.Picket = "";
                        if (type == 4) dr.Otm_podv = Double.NaN;
                        if (type == 5) dr.Dist_podv = Double.NaN;
                    }
                }
            }

            // The record count has grown, so renumber and reCheck refresh the grid before picket
            // lengths are recomputed.
            renumber();
            reCheck();

            dataList.CalcPicketLength(settings.pkLengthPrec);
        }
    }
}
