/*
 * Handles the row commands of the soil-element grid c1FlexGrid1: clearing the geological index,
 * exporting, editing the soft-fill flag, copy, paste, insert, delete and drag reordering. Row 0 is
 * the header and data starts at row 1. The last row is kept as an empty entry row, and a new one
 * is appended once it is filled. Changes that touch boreholes go to the parent's tmpHoleDataSet
 * table "РГЭ", matched by the "Number" cell against "Номер в ИГР". copyRow and delRow fill the
 * shared dataBuffer that pasteRow writes back, and most commands finish with renumberRows.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace GridForms
{
    public partial class RGEworkSet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clears the geological index and its comment on the selected row. If any layer in "РГЭ"
        /// carries the same number, the user must confirm; the index is then blanked in every such
        /// layer and the parent's hole grid is rebuilt. Declining leaves both grids and the table
        /// unchanged. With no matching layer, only this grid's cells are blanked. Any exception is
        /// swallowed, so a failure partway leaves whatever was already written.
        /// </summary>
        private void menu_delgindex_Click(object sender, System.EventArgs e)
        {
            // An editor still present after FinishEditing means the edit did not end, so the
            // command stops instead of acting on an uncommitted cell.
            c1FlexGrid1.FinishEditing();
            if (c1FlexGrid1.Editor != null && c1FlexGrid1.Editor.CausesValidation)
                return;
            // Requires at least one data row and a cursor on a data row, not on header row 0.
            if (c1FlexGrid1.Rows.Count <= 1 || c1FlexGrid1.Row <= 0 || c1FlexGrid1.Row >= c1FlexGrid1.Rows.Count)
                return;

            try
            {
                // Convert.ToString turns null into an empty string, so a row with no number
                // matches layers whose number is also empty.
                string number = System.Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, "Number"));
                DataTable rgeTable = parent.tmpHoleDataSet.Tables["РГЭ"];
                bool found = false;
                for (int i = 0; i < rgeTable.Rows.Count; i++)
                {
                    if (System.Convert.ToString(rgeTable.Rows[i]["Номер в ИГР"]) == number)
                    {
                        found = true;
                        break;
                    }
                }

                if (found)
                {
                    if (MessageBox.Show("Подтвердите изменение геологического индекса\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // Every layer with this number is changed, across all boreholes in the
                        // table; the index becomes a single space.
                        for (int i = 0; i < rgeTable.Rows.Count; i++)
                        {
                            if (System.Convert.ToString(rgeTable.Rows[i]["Номер в ИГР"]) == number)
                                rgeTable.Rows[i]["Геологический индекс"] = " ";
                        }

                        // The rebuild removes every row but header row 0, then adds back one row
                        // per layer whose "ОбознCкважины" equals parent.holeObozn, in table order.
                        // Column 0 gets a 1-based sequence and column 1 is left unset.
                        C1FlexGrid holeGrid = parent.c1FlexGrid2;
                        int selectedRow = holeGrid.Row;
                        holeGrid.Rows.RemoveRange(1, holeGrid.Rows.Count - 1);
                        int rowIndex = 0;
                        for (int i = 0; i < rgeTable.Rows.Count; i++)
                        {
                            DataRow row = rgeTable.Rows[i];
                            if (System.Convert.ToString(row["ОбознCкважины"]).Equals(parent.holeObozn))
                            {
                                holeGrid.Rows.Add();
                                // Height -1 gives the row the grid's default height.
                                holeGrid.Rows[rowIndex + 1].Height = -1;
                                holeGrid.SetData(rowIndex + 1, 0, rowIndex + 1);
                                holeGrid.SetData(rowIndex + 1, 2, row["Краткое наименование грунта"]);
                                holeGrid.SetData(rowIndex + 1, 3, row["Номер в ИГР"]);
                                holeGrid.SetData(rowIndex + 1, 4, row["Геологический индекс"]);
                                holeGrid.SetData(rowIndex + 1, 5, row["Глубина от"]);
                                holeGrid.SetData(rowIndex + 1, 6, row["Глубина до"]);
                                holeGrid.SetData(rowIndex + 1, 7, row["Мощность"]);
                                holeGrid.SetData(rowIndex + 1, 8, row["Отметка подошвы"]);
                                holeGrid.SetData(rowIndex + 1, 9, row["Консистенция"]);
                                holeGrid.SetData(rowIndex + 1, 10, row["Строительная группа"]);
                                holeGrid.SetData(rowIndex + 1, 11, row["Полное описание грунта"]);
                                holeGrid.SetData(rowIndex + 1, 12, row["Признак необходимости мягкой подсыпки"]);
                                holeGrid.SetData(rowIndex + 1, 13, row["Примечание"]);
                                holeGrid.SetData(rowIndex + 1, 14, row["Условное обозначение штриховки"]);
                                holeGrid.SetData(rowIndex + 1, 15, row["Сопротивление"]);
                                rowIndex++;
                            }
                        }
                        // The trailing empty row for new entry comes back below the layers.
                        holeGrid.Rows.Add();
                        holeGrid.Rows[holeGrid.Rows.Count - 1].Height = -1;
                        // Fits row heights from row 1 to the last row to the content of column 11,
                        // the full soil description, with 4 extra pixels.
                        holeGrid.AutoSizeRows(1, 11, holeGrid.Rows.Count - 1, 11, 4, AutoSizeFlags.None);
                        // The row count is unchanged by the rebuild, because the same borehole
                        // filter is applied and the entry row is added again. So the earlier
                        // selection index still points at the same layer.
                        holeGrid.Row = selectedRow;

                        // These cells are cleared only after confirmation, so they stay in step
                        // with the table.
                        c1FlexGrid1.SetData(c1FlexGrid1.Row, "GIndex", " ");
                        c1FlexGrid1.SetData(c1FlexGrid1.Row, "GIcomment", " ");
                    }
                }
                else
                {
                    c1FlexGrid1.SetData(c1FlexGrid1.Row, "GIndex", " ");
                    c1FlexGrid1.SetData(c1FlexGrid1.Row, "GIcomment", " ");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the whole grid as tab-separated Unicode text, as displayed, to a file chosen
        /// under the .xls filter; a cancelled dialog writes nothing.
        /// </summary>
        private void menu_exp_excel_Click(object sender, System.EventArgs e)
        {
            saveFileDialog.Filter = "Excel файлы (*.xls)|*.xls";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;
                c1FlexGrid1.SaveGrid(fileName, FileFormatEnum.TextTab, FileFlags.AsDisplayed, System.Text.Encoding.Unicode);
            }
        }

        /// <summary>
        /// For edits in column 8, the new boolean is copied to "Признак необходимости мягкой
        /// подсыпки" of every layer with the row's number, after confirmation. Declining inverts
        /// the cell back: a box just set to true returns to false, and the table stays untouched.
        /// Without a matching layer, the edit stays in the grid only. Errors in this part are
        /// swallowed.
        /// </summary>
        private void c1FlexGrid1_AfterEdit(object sender, RowColEventArgs e)
        {
            if (e.Col == 8)
            {
                try
                {
                    string number = System.Convert.ToString(c1FlexGrid1.GetData(e.Row, "Number"));
                    DataTable rgeTable = parent.tmpHoleDataSet.Tables["РГЭ"];
                    bool found = false;
                    for (int i = 0; i < rgeTable.Rows.Count; i++)
                    {
                        if (System.Convert.ToString(rgeTable.Rows[i]["Номер в ИГР"]) == number)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (found)
                    {
                        if (MessageBox.Show("Подтвердите изменение признака необх. мягкой подсыпки\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            for (int i = 0; i < rgeTable.Rows.Count; i++)
                            {
                                if (System.Convert.ToString(rgeTable.Rows[i]["Номер в ИГР"]) == number)
                                    rgeTable.Rows[i]["Признак необходимости мягкой подсыпки"] = System.Convert.ToBoolean(c1FlexGrid1.GetData(e.Row, e.Col));
                            }
                        }
                        else
                        {
                            c1FlexGrid1.SetData(e.Row, e.Col, !System.Convert.ToBoolean(c1FlexGrid1.GetData(e.Row, e.Col)));
                        }
                    }
                }
                catch
                {
                }
            }

            // Once the bottom row gains content, a fresh empty row is appended so the grid again
            // ends with an entry row.
            if (e.Row == c1FlexGrid1.Rows.Count - 1 && !rowIsEmpty(e.Row))
            {
                c1FlexGrid1.Rows.Add();
                int lastRow = c1FlexGrid1.Rows.Count - 1;
                c1FlexGrid1.Rows[lastRow].Height = -1;
            }
            renumberRows();
        }

        /// <summary>
        /// Flips the Checked state of menu_window1 and does nothing else.
        /// </summary>
        private void menu_window1_Click(object sender, System.EventArgs e)
        {
            if (menu_window1.Checked)
            {
                menu_window1.Checked = false;
                return;
            }
            menu_window1.Checked = true;
        }

        /// <summary>
        /// Each listed control character in KeyChar starts one command. e.Handled is not set, so
        /// the grid still receives the key as well.
        /// </summary>
        private void c1FlexGrid1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (c == (char)1)
                showDialog();
            else if (c == (char)3)
                copyRow();
            else if (c == (char)9)
                insRow();
            else if (c == (char)22)
                pasteRow();
            else if (c == (char)24)
                delRow();
        }

        /// <summary>
        /// A row is empty when all nine text cells trim to "" and the "Pods" cell converts to
        /// false. A null cell converts to "" or false. Column 0 and any columns not listed are
        /// ignored, so a row holding only a sequence number still counts as empty.
        /// </summary>
        public bool rowIsEmpty(int row)
        {
            if (System.Convert.ToString(c1FlexGrid1.GetData(row, "Naimen")).Trim() != "")
                return false;
            if (System.Convert.ToString(c1FlexGrid1.GetData(row, "Number")).Trim() != "")
                return false;
            if (System.Convert.ToString(c1FlexGrid1.GetData(row, "GIndex")).Trim() != "")
                return false;
            if (System.Convert.ToString(c1FlexGrid1.GetData(row, "Cons")).Trim() != "")
                return false;
            if (System.Convert.ToString(c1FlexGrid1.GetData(row, "SGG")).Trim() != "")
                return false;
            if (System.Convert.ToString(c1FlexGrid1.GetData(row, "Designation")).Trim() != "")
                return false;
            if (System.Convert.ToBoolean(c1FlexGrid1.GetData(row, "Pods")))
                return false;
            if (System.Convert.ToString(c1FlexGrid1.GetData(row, "Prim")).Trim() != "")
                return false;
            if (System.Convert.ToString(c1FlexGrid1.GetData(row, "Hatch")).Trim() != "")
                return false;
            if (System.Convert.ToString(c1FlexGrid1.GetData(row, "GIcomment")).Trim() != "")
                return false;
            return true;
        }

        /// <summary>
        /// Removes every empty data row, the trailing entry row included. After a removal the next
        /// row slides into index i, and i-- makes the loop check it again. Example: with rows 2 and
        /// 3 empty, row 2 is removed, the old row 3 becomes row 2 and is removed on the recheck.
        /// </summary>
        private void deleteEmptyRows()
        {
            for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
            {
                if (rowIsEmpty(i))
                {
                    c1FlexGrid1.Rows.Remove(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Walks from the bottom up and moves each empty row that is not already last to the end.
        /// Only rows below i shift, so rows still to be visited keep their indices, and non-empty
        /// rows keep their relative order.
        /// </summary>
        private void moveEmptyRows()
        {
            for (int i = c1FlexGrid1.Rows.Count - 1; i > 0; i--)
            {
                if (rowIsEmpty(i) && i < c1FlexGrid1.Rows.Count - 1)
                    c1FlexGrid1.Rows.Move(i, c1FlexGrid1.Rows.Count - 1);
            }
        }

        /// <summary>
        /// Numbers only non-empty rows, consecutively from 1. Empty rows keep their old column 0
        /// value. Example: rows 1–3 with row 2 empty get 1, unchanged, 2.
        /// </summary>
        public void renumberRows()
        {
            int number = 1;
            for (int i = 1; i < c1FlexGrid1.Rows.Count; i++)
            {
                if (!rowIsEmpty(i))
                {
                    c1FlexGrid1.SetData(i, 0, number);
                    number++;
                }
            }
        }

        /// <summary>
        /// Stores the ten content cells of the current row in dataBuffer. The row itself is not
        /// changed.
        /// </summary>
        private void copyRow()
        {
            c1FlexGrid1.FinishEditing();
            if (c1FlexGrid1.Editor != null && c1FlexGrid1.Editor.CausesValidation)
                return;
            if (c1FlexGrid1.Rows.Count <= 1)
                return;

            int row = c1FlexGrid1.Row;
            dataBuffer.name = System.Convert.ToString(c1FlexGrid1.GetData(row, "Naimen"));
            dataBuffer.num = System.Convert.ToString(c1FlexGrid1.GetData(row, "Number"));
            dataBuffer.gi = System.Convert.ToString(c1FlexGrid1.GetData(row, "GIndex"));
            dataBuffer.cons = System.Convert.ToString(c1FlexGrid1.GetData(row, "Cons"));
            dataBuffer.sgg = System.Convert.ToString(c1FlexGrid1.GetData(row, "SGG"));
            dataBuffer.fullop = System.Convert.ToString(c1FlexGrid1.GetData(row, "Designation"));
            dataBuffer.pods = System.Convert.ToBoolean(c1FlexGrid1.GetData(row, "Pods"));
            dataBuffer.prim = System.Convert.ToString(c1FlexGrid1.GetData(row, "Prim"));
            dataBuffer.hatch = System.Convert.ToString(c1FlexGrid1.GetData(row, "Hatch"));
            dataBuffer.giop = System.Convert.ToString(c1FlexGrid1.GetData(row, "GIcomment"));
        }

        /// <summary>
        /// Overwrites the ten content cells of the current row with dataBuffer. Pasting into the
        /// entry row makes it a content row, so a new entry row is appended as in AfterEdit.
        /// </summary>
        private void pasteRow()
        {
            c1FlexGrid1.FinishEditing();
            if (c1FlexGrid1.Editor != null && c1FlexGrid1.Editor.CausesValidation)
                return;
            if (c1FlexGrid1.Rows.Count <= 1)
                return;

            int row = c1FlexGrid1.Row;
            c1FlexGrid1.SetData(row, "Naimen", dataBuffer.name);
            c1FlexGrid1.SetData(row, "Number", dataBuffer.num);
            c1FlexGrid1.SetData(row, "GIndex", dataBuffer.gi);
            c1FlexGrid1.SetData(row, "Cons", dataBuffer.cons);
            c1FlexGrid1.SetData(row, "SGG", dataBuffer.sgg);
            c1FlexGrid1.SetData(row, "Designation", dataBuffer.fullop);
            c1FlexGrid1.SetData(row, "Pods", dataBuffer.pods);
            c1FlexGrid1.SetData(row, "Prim", dataBuffer.prim);
            c1FlexGrid1.SetData(row, "Hatch", dataBuffer.hatch);
            c1FlexGrid1.SetData(row, "GIcomment", dataBuffer.giop);

            if (row == c1FlexGrid1.Rows.Count - 1 && !rowIsEmpty(row))
            {
                c1FlexGrid1.Rows.Add();
                int lastRow = c1FlexGrid1.Rows.Count - 1;
                c1FlexGrid1.Rows[lastRow].Height = -1;
            }
            renumberRows();
        }

        /// <summary>
        /// Deletes the current row and keeps its content in dataBuffer, so it can be pasted back.
        /// The buffer is filled before the usage checks and keeps the row's content even when
        /// deletion is refused.
        /// </summary>
        private void delRow()
        {
            c1FlexGrid1.FinishEditing();
            if (c1FlexGrid1.Editor != null && c1FlexGrid1.Editor.CausesValidation)
                return;
            if (c1FlexGrid1.Rows.Count <= 1)
                return;
            // Deletion is refused while invalidData() reports true.
            if (invalidData())
                return;

            int row = c1FlexGrid1.Row;
            // The trailing empty entry row is never deleted.
            if (rowIsEmpty(row) && c1FlexGrid1.Row == c1FlexGrid1.Rows.Count - 1)
                return;

            dataBuffer.name = System.Convert.ToString(c1FlexGrid1.GetData(row, "Naimen"));
            dataBuffer.num = System.Convert.ToString(c1FlexGrid1.GetData(row, "Number"));
            dataBuffer.gi = System.Convert.ToString(c1FlexGrid1.GetData(row, "GIndex"));
            dataBuffer.cons = System.Convert.ToString(c1FlexGrid1.GetData(row, "Cons"));
            dataBuffer.sgg = System.Convert.ToString(c1FlexGrid1.GetData(row, "SGG"));
            dataBuffer.fullop = System.Convert.ToString(c1FlexGrid1.GetData(row, "Designation"));
            dataBuffer.pods = System.Convert.ToBoolean(c1FlexGrid1.GetData(row, "Pods"));
            dataBuffer.prim = System.Convert.ToString(c1FlexGrid1.GetData(row, "Prim"));
            dataBuffer.hatch = System.Convert.ToString(c1FlexGrid1.GetData(row, "Hatch"));
            dataBuffer.giop = System.Convert.ToString(c1FlexGrid1.GetData(row, "GIcomment"));

            bool used = false;
            // Usage is checked by short soil name, not by number. Column 2 of the parent's hole
            // grid holds that name, as the rebuild in menu_delgindex_Click shows, and empty hole
            // rows are skipped.
            for (int i = 1; parent != null && i < parent.c1FlexGrid2.Rows.Count; i++)
            {
                if (!parent.rowIsEmpty_1(i) && System.Convert.ToString(parent.c1FlexGrid2.GetData(i, 2)) == dataBuffer.name)
                {
                    used = true;
                    break;
                }
            }
            if (used)
            {
                MessageBox.Show("Удаление не разрешено.\nСначала удалите данный РГЭ из текущей скважины " + parent.holeObozn + " и сохраните изменение", "Предупреждение при изменении данных", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Also refuses if any layer from holeLayers() uses the name. Each borehole is listed
            // once, in order of first appearance, each followed by ";".
            StringCollection holes = new StringCollection();
            DataTable rgeTable = holeLayers();
            for (int i = 0; i < rgeTable.Rows.Count; i++)
            {
                string hole = System.Convert.ToString(rgeTable.Rows[i]["ОбознCкважины"]);
                if (System.Convert.ToString(rgeTable.Rows[i]["Краткое наименование грунта"]) == dataBuffer.name)
                {
                    used = true;
                    if (!holes.Contains(hole))
                        holes.Add(hole);
                }
            }
            if (used)
            {
                string message = "Удаление не разрешено.\nСначала удалите данный РГЭ из скважин:\n";
                for (int i = 0; i < holes.Count; i++)
                    message = message + holes[i] + ";\n";
                message += "и сохраните изменение";
                MessageBox.Show(message, "Предупреждение при изменении данных", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Selection stays at the same index, or moves up one if the last row was removed.
            // Example: header plus four rows, delete row 4: Count becomes 4, so row becomes 3.
            c1FlexGrid1.Rows.Remove(row);
            if (row >= c1FlexGrid1.Rows.Count)
                row--;
            if (row >= 1)
                c1FlexGrid1.Row = row;
            renumberRows();
        }

        /// <summary>
        /// On a data row, a blank row is inserted above the cursor; on the header or an
        /// out-of-range row, it is appended at the end. The blank row counts as empty, so
        /// renumberRows leaves it unnumbered, and the cursor ends on it.
        /// </summary>
        private void insRow()
        {
            c1FlexGrid1.FinishEditing();
            if (c1FlexGrid1.Editor != null && c1FlexGrid1.Editor.CausesValidation)
                return;

            int row = c1FlexGrid1.Row;
            if (row < c1FlexGrid1.Rows.Count && row >= 1)
            {
                c1FlexGrid1.Rows.Insert(row);
            }
            else
            {
                c1FlexGrid1.Rows.Add();
                row = c1FlexGrid1.Rows.Count - 1;
            }
            c1FlexGrid1.Rows[row].Height = -1;
            c1FlexGrid1.SetData(row, "Naimen", "");
            c1FlexGrid1.SetData(row, "Number", "");
            c1FlexGrid1.SetData(row, "GIndex", "");
            c1FlexGrid1.SetData(row, "Cons", "");
            c1FlexGrid1.SetData(row, "SGG", "");
            c1FlexGrid1.SetData(row, "Designation", "");
            c1FlexGrid1.SetData(row, "Pods", false);
            c1FlexGrid1.SetData(row, "Prim", "");
            c1FlexGrid1.SetData(row, "Hatch", "");
            c1FlexGrid1.SetData(row, "GIcomment", "");
            renumberRows();
            c1FlexGrid1.Row = row;
        }

        /// <summary>
        /// Opens RGEForm without blocking and disables this form while it is shown. The new form
        /// gets a back reference plus the SGG, Designation and Hatch cells of the selected data
        /// row.
        /// </summary>
        private void showDialog()
        {
            c1FlexGrid1.FinishEditing();
            if (c1FlexGrid1.Editor != null && c1FlexGrid1.Editor.CausesValidation)
                return;
            if (c1FlexGrid1.Rows.Count <= 1 || c1FlexGrid1.Row <= 0 || c1FlexGrid1.Row >= c1FlexGrid1.Rows.Count)
                return;

            RGEForm form = new RGEForm();
            this.Enabled = false;
            form.parent = this;
            form.sgg = System.Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, "SGG"));
            form.sggname = System.Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, "Designation"));
            form.codeString = System.Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row, "Hatch"));
            form.Show();
        }

        /// <summary>
        /// A row dropped at the last position would sit below the entry row, so empty rows are
        /// moved back to the bottom before renumbering.
        /// </summary>
        private void c1FlexGrid1_AfterDragRow(object sender, DragRowColEventArgs e)
        {
            if (e.Position == c1FlexGrid1.Rows.Count - 1)
                moveEmptyRows();
            renumberRows();
        }

        /// <summary>
        /// Empty rows, the entry row among them, cannot be dragged.
        /// </summary>
        private void c1FlexGrid1_BeforeDragRow(object sender, DragRowColEventArgs e)
        {
            if (rowIsEmpty(e.Row))
                e.Cancel = true;
        }
    }
}
