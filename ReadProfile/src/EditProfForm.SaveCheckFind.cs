/*
 * Edit-form logic that writes one file's profile back to a drawing, numbers and stripes the grid,
 * highlights records whose values differ beyond the set gaps, turns cell edits into record
 * changes, searches records and undoes edits. Every method reads the shared dataList and table_ep.
 * When settings.tableHorizontal is true each record is a grid column, otherwise a row. In both
 * layouts grid position p holds record p-1, because position 0 is the fixed header. Within the
 * first seven header rows or columns, an integer in UserData says what each line holds: 0 the
 * index, 1, 2, 4 and 5 numeric fields, 3 the picket and 6 a check box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using HostMgd.ApplicationServices;
using CSAcadLibrary;
using Application = HostMgd.ApplicationServices.Application;
namespace ReadProfile
{
    public partial class  EditProfForm : Form 
    {
        //------------------------------------------------------------------
        private void сохранитьФайлToolStripMenuItem_Click (object sender, EventArgs e)
        {
            // Saving needs at least one record line and one field line besides the fixed header. A
            // grid holding only headers returns silently, with no message.
            if (table_ep.Rows.Count <= 1 || table_ep.Cols.Count <= 1)
            {
                return;
            }
            // fNum becomes the record index of the selection, which is its grid position minus
            // one. For example, selecting column 3 in the horizontal layout picks record 2.
            int fNum = -1;
            if (settings.tableHorizontal)
            {
                if (table_ep.Col < 1 || table_ep.Col >= table_ep.Cols.Count)
                {
                    MessageBox.Show("Выделенная колонка вне диапазона данных таблицы", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                fNum = table_ep.Col - 1;
            }
            else
            {
                if (table_ep.Row<1 || table_ep.Row >= table_ep.Rows.Count)
                {
                    MessageBox.Show("Выделенная строка вне диапазона данных таблицы", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                fNum = table_ep.Row - 1;
            }

            // Only the file name of the selected record is used. Every record that shares that
            // name is saved, not just the one selected.
            string fname = dataList.getRecord(fNum).FileName;
            bool isFindFile = false;
            // After the loop, rec holds the FileRecord whose fileName matches, and it is later
            // passed to createProfile. When nothing matches, the method returns before rec is
            // used.
            FileRecord rec = new FileRecord();
            for (int i = 0; i < fileList.Count; i++)
            {
                rec = fileList[i];
                if (rec.fileName.Equals(fname))
                {
                    isFindFile = true;
                    break;
                }
            }
            if (!isFindFile)
            {
                MessageBox.Show("Не найден файл, соответствуюший выделенным данным", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DataRecordList gList = new DataRecordList();
            // getGroup fills gList with the records that belong to fname, in the order that
            // dataList gives them.
            dataList.getGroup(fname, ref gList);

            if (gList.Count <= 0)
            {
                MessageBox.Show("Нет данных по файлу " + fname, "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The progress bar is added to the status strip only while this save runs, and it is
            // removed at the end. Maximum is Count-1, so the last value of i lands exactly on it;
            // one record gives Maximum 0.
            ToolStripProgressBar pbar = new ToolStripProgressBar();
            pbar.Minimum = 0;
            pbar.Value = 0;
            DataRecordList newList = new DataRecordList();
            // currDist is a running total. Each new record gets the total reached before its own
            // Dist_prof is added, so the first point is at 0. For Dist_prof values 10, 15 and 20
            // the new distances are 0, 10 and 25.
            double currDist = 0;
            pbar.Maximum = gList.Count - 1;
            statusStrip_ep.Items.Add(pbar);
            for (int i = 0; i < gList.Count; i++)
            {
                pbar.Value = i;
                double currOtm = 0, profDist = 0;

                // When a record cannot be read, it is skipped completely. It adds no point and no
                // distance.
                try
                {
                    DataRecord prec = gList.getRecord (i);
                    currOtm = prec.Otm_prof;
                    profDist = prec.Dist_prof;
                }
                catch
                {
                    continue;
                }

                // The rebuilt records carry only Otm_prof and the running distance. Every other
                // field keeps whatever a new DataRecord starts with.
                DataRecord rec2 = new DataRecord();
                rec2.Otm_prof = currOtm;
                rec2.Dist_prof = currDist;
                newList.addRecord (rec2);
                // A record without a profile distance (a table-only one) adds no segment.
                if (!Double.IsNaN(profDist))
                    currDist += profDist;
            }
            // The form stays hidden while the drawing is built and is shown again after
            // createProfile returns.
            this.Hide();
            // This makes the open document named fname the active one before drawing. If no open
            // document has that name, the loop changes nothing and the document already active
            // receives the profile.
            foreach (Document doc in Application.DocumentManager)
            {
                if (doc.Name.Equals (fname))
                {
                    if (Application.DocumentManager.MdiActiveDocument.Name.Equals(fname))
                    {
                        break;
                    }
                    else
                    {
                        Application.DocumentManager.MdiActiveDocument = doc;
                        break;
                    }
                }
            }
            // createProfile runs while the active document is locked. Disposing the lock
            // afterwards releases it before the form comes back.
            DocumentLock docLock = Application.DocumentManager.MdiActiveDocument.LockDocument();
            createProfile (ref newList, ref rec);
            docLock.Dispose();
    
            this.Show();
            statusStrip_ep.Items.Remove(pbar);
        }
        //------------------------------------------------------------------
        private void renumber ()
        {
            // The index line gets the numbers 1..N. Its cell style switches between Fixed and
            // Fixed2 each time FileName changes from the previous record, so neighbouring file
            // groups show in alternating bands. For file names A, A, B, A the styles are Fixed,
            // Fixed, Fixed2, Fixed.
            string prevFileName = "";
            int curPaint = 1;
            C1.Win.C1FlexGrid.CellStyle cstyle = table_ep.Styles["Fixed"];
            if (settings.tableHorizontal)
            {
                // The type codes sit in the first seven rows. Only the first row with type 0 is
                // filled, because the break stops the scan there.
                for (int i = 0; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Rows [i].UserData);
                    if (tType == 0)
                    {
                        for (int j = 1; j < table_ep.Cols.Count; j++)
                        {
                            DataRecord rec = dataList.getRecord(j - 1);
                            // The grid value written is the grid position itself, so it always
                            // equals the record index plus one.
                            table_ep.Rows[i][j] = j;
                            if (!prevFileName.Equals(rec.FileName))
                            {
                                // curPaint flips between 0 and 1 at every change of file, and that
                                // value selects the style for this record and the ones after it.
                                if (curPaint == 0)
                                {
                                    curPaint = 1;
                                }
                                else
                                {
                                    curPaint = 0;
                                }
                                if (curPaint == 0)
                                {
                                    cstyle = table_ep.Styles["Fixed"];
                                }
                                else
                                {
                                    cstyle = table_ep.Styles["Fixed2"];
                                }
                                prevFileName = rec.FileName;
                            }
                            C1.Win.C1FlexGrid.CellRange rng = table_ep.GetCellRange(i, j, i, j);
                            rng.Style = cstyle;
                        }
                        break;
                    }
                }
                return;
            }
            // This is the vertical layout, with the roles swapped: records are rows and the type
            // codes are read from the first seven columns.
            for (int i = 0; i < 7; i++)
            {
                int tType = Convert.ToInt32 (table_ep.Cols [i].UserData);
                if (tType == 0)
                {
                    for (int j = 1; j < table_ep.Rows.Count; j++)
                    {
                        DataRecord rec = dataList.getRecord(j - 1);
                        table_ep.Rows[j][i] = j;
                        if (!prevFileName.Equals(rec.FileName))
                        {
                            if (curPaint == 0)
                            {
                                curPaint = 1;
                            }
                            else
                            {
                                curPaint = 0;
                            }
                            if (curPaint == 0)
                            {
                                cstyle = table_ep.Styles["Fixed"];
                            }
                            else
                            {
                                cstyle = table_ep.Styles["Fixed2"];
                            }
                            prevFileName = rec.FileName;
                        }
                        C1.Win.C1FlexGrid.CellRange rng = table_ep.GetCellRange(j, i, j, i);
                        rng.Style = cstyle;
                    }
                    break;
                }
            }
        }
        //-------------------------------------
        private void reCheck ()
        {
            // Highlighting is recomputed for every record. A record whose isEqual_Otm(otmGap) or
            // isEqual_Dist(distGap) returns false gets a gap style on both of its matching cells,
            // and every other record has those cells put back to normal.
            if (settings.tableHorizontal)
            {
                // These hold the positions of the lines with types 1, 2, 4 and 5. If a type is
                // absent its position stays 0, the header row.
                int otmRow_prof = 0, distRow_prof = 0, otmRow_podv = 0, distRow_podv = 0;
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Rows [i].UserData);
                    if (tType == 1)
                    {
                        otmRow_prof = i;
                    }
                    if (tType == 2)
                    {
                        distRow_prof = i;
                    }
                    if (tType == 4)
                    {
                        otmRow_podv = i;
                    }
                    if (tType == 5)
                    {
                        distRow_podv = i;
                    }

                }
                // The loop runs over every record column; column i holds record i-1.
                for (int i = 1; i < table_ep.Cols.Count; i++)
                {
                    DataRecord rec = dataList.getRecord(i - 1);
                    // Each check has its own try, so a failure in the Otm styling still lets the
                    // Dist styling run and lets the later records go on.
                    try
                    {
                        C1.Win.C1FlexGrid.CellRange  rng ;
                        if (!rec.isEqual_Otm(settings.otmGap))
                        {
                            // In the horizontal layout, textHorizontal picks between the Norm and
                            // Up variants of each style.
                            if (settings.textHorizontal)
                            {
                                rng = table_ep.GetCellRange ( otmRow_prof, i, otmRow_prof, i);
                                rng.Style = table_ep.Styles["otmGapNorm"];
                                rng = table_ep.GetCellRange ( otmRow_podv , i, otmRow_podv , i);
                                rng.Style = table_ep.Styles["otmGapNorm"];
                            }
                            else
                            {
                                rng = table_ep.GetCellRange ( otmRow_prof, i, otmRow_prof, i);
                                rng.Style = table_ep.Styles["otmGapUp"];
                                rng = table_ep.GetCellRange ( otmRow_podv , i, otmRow_podv , i);
                                rng.Style = table_ep.Styles["otmGapUp"];
                            }
                        }
                        else
                        {
                            if (settings.textHorizontal)
                            {
                                rng = table_ep.GetCellRange ( otmRow_prof, i, otmRow_prof, i);
                                rng.Style = table_ep.Styles.Normal ;
                                rng = table_ep.GetCellRange ( otmRow_podv , i, otmRow_podv , i);
                                rng.Style = table_ep.Styles.Normal;
                            }
                            else
                            {
                                rng = table_ep.GetCellRange ( otmRow_prof, i, otmRow_prof, i);
                                rng.Style = table_ep.Styles["NormalUp"];
                                rng = table_ep.GetCellRange ( otmRow_podv , i, otmRow_podv , i);
                                rng.Style = table_ep.Styles["NormalUp"];
                            }
                        }

                    }
                    catch
                    {
                    }
                    try
                    {
                        C1.Win.C1FlexGrid.CellRange rng ;
                        if (!rec.isEqual_Dist(settings.distGap))
                        {
                            if (settings.textHorizontal)
                            {
                                rng = table_ep.GetCellRange ( distRow_prof, i, distRow_prof, i);
                                rng.Style = table_ep.Styles["distGapNorm"];
                                rng = table_ep.GetCellRange ( distRow_podv , i, distRow_podv, i);
                                rng.Style = table_ep.Styles["distGapNorm"];
                            }
                            else
                            {
                                rng = table_ep.GetCellRange ( distRow_prof, i,  distRow_prof, i);
                                rng.Style = table_ep.Styles["distGapUp"];
                                rng = table_ep.GetCellRange ( distRow_podv , i, distRow_podv, i);
                                rng.Style = table_ep.Styles["distGapUp"];
                            }
                        }
                        else
                        {
                            if (settings.textHorizontal)
                            {
                                rng = table_ep.GetCellRange ( distRow_prof, i, distRow_prof, i);
                                rng.Style = table_ep.Styles.Normal ;
                                rng = table_ep.GetCellRange ( distRow_podv , i, distRow_podv, i);
                                rng.Style = table_ep.Styles.Normal;
                            }
                            else
                            {
                                rng = table_ep.GetCellRange ( distRow_prof, i,  distRow_prof, i);
                                rng.Style = table_ep.Styles["NormalUp"];
                                rng = table_ep.GetCellRange ( distRow_podv , i, distRow_podv, i);
                                rng.Style = table_ep.Styles["NormalUp"];
                            }
                        }

                    }
                    catch
                    {
                    }

                }
            }
            else
            {
                // In the vertical layout the same type positions are looked up in the header
                // columns.
                int otmCol_prof = 0, distCol_prof = 0, otmCol_podv = 0, distCol_podv = 0;
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Cols [i].UserData);
                    if (tType == 1)
                    {
                        otmCol_prof = i;
                    }
                    if (tType == 2)
                    {
                        distCol_prof = i;
                    }
                    if (tType == 4)
                    {
                        otmCol_podv = i;
                    }
                    if (tType == 5)
                    {
                        distCol_podv = i;
                    }

                }
                // Here only the Norm variants and Styles.Normal are used, and textHorizontal is
                // not read. One try covers the whole record, so an error skips the rest of that
                // record.
                for (int i = 1; i < table_ep.Rows.Count; i++)
                {
                    try
                    {
                        DataRecord rec = dataList.getRecord(i - 1);
                        if (!rec.isEqual_Otm(settings.otmGap))
                        {
                            C1.Win.C1FlexGrid.CellRange rng = table_ep.GetCellRange ( i, otmCol_prof, i, otmCol_prof);
                            rng.Style = table_ep.Styles["otmGapNorm"];
                            rng = table_ep.GetCellRange ( i, otmCol_podv , i, otmCol_podv );
                            rng.Style = table_ep.Styles["otmGapNorm"];
                        }
                        else
                        {
                            C1.Win.C1FlexGrid.CellRange rng = table_ep.GetCellRange ( i, otmCol_prof, i, otmCol_prof);
                            rng.Style = table_ep.Styles.Normal;
                            rng = table_ep.GetCellRange ( i, otmCol_podv , i, otmCol_podv );
                            rng.Style = table_ep.Styles.Normal;

                        }
                        if (!rec.isEqual_Dist(settings.distGap))
                        {
                            C1.Win.C1FlexGrid.CellRange rng = table_ep.GetCellRange ( i, distCol_prof, i, distCol_prof);
                            rng.Style = table_ep.Styles["distGapNorm"];
                            rng = table_ep.GetCellRange ( i, distCol_podv , i, distCol_podv );
                            rng.Style = table_ep.Styles["distGapNorm"];

                        }
                        else
                        {
                            C1.Win.C1FlexGrid.CellRange rng = table_ep.GetCellRange ( i, distCol_prof, i, distCol_prof);
                            rng.Style = table_ep.Styles.Normal;
                            rng = table_ep.GetCellRange ( i, distCol_podv , i, distCol_podv );
                            rng.Style = table_ep.Styles.Normal;

                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// This menu item and checkBtn both start the same recheck.
        /// </summary>
        private void проверитьРассогласованиеToolStripMenuItem_Click (object sender, EventArgs e)
        {
            reCheck ();
        }

        /// <summary>
        /// The toolbar handlers pass null for sender and args, which the called menu handlers do
        /// not read.
        /// </summary>
        private void toFileBtn_Click (object sender, EventArgs e)
        {
            сохранитьФайлToolStripMenuItem_Click (null, null);
        }

        private void checkBtn_Click (object sender, EventArgs e)
        {
            reCheck ();
        }

        private void settingsBtn_Click (object sender, EventArgs e)
        {
            настройкаToolStripMenuItem_Click (null, null);
        }

        private void helpBtn_Click (object sender, EventArgs e)
        {
            справкаToolStripMenuItem_Click (null, null);
        }

        private void справкаToolStripMenuItem_Click (object sender, EventArgs e)
        {
            // The help path is the directory of the running assembly with Red_prof_hlp.chm added.
            // If the location has no backslash, the file name is appended to the full location
            // unchanged.
            string res =System.Reflection.Assembly.GetExecutingAssembly().Location;
            int findex = res.LastIndexOf("\\");
            if (findex >= 0)
            {
                res = res.Substring(0, findex);
            }
            res += "\\Red_prof_hlp.chm";
            Help.ShowHelp(this, res);
        }

        /// <summary>
        /// Only data cells are handled; edits to header row 0 or column 0 pass through untouched.
        /// </summary>
        private void table_ep_ValidateEdit (object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            if (e.Row > 0 && e.Row < table_ep.Rows.Count && e.Col > 0 && e.Col < table_ep.Cols.Count)
            {
                // A copy of dataList is pushed to undoFiler before anything changes, and undo is
                // then enabled. This happens even if the check below cancels the edit.
                undoFiler.add(dataList);
                undoBtn.Enabled = true;
                отменитьToolStripMenuItem.Enabled = true;
             
                int tType = 0;

                string sVal = "";

                if (settings.tableHorizontal)
                {
                    // The row's type code decides which record field the edited text goes to.
                    tType = Convert.ToInt32 (table_ep.Rows [e.Row].UserData);
                    if (tType == 1 || tType == 2 || tType == 4 || tType == 5)
                    {
                        try
                        {
                            sVal = table_ep.Editor.Text;
                            sVal = sVal.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            Convert.ToDouble(sVal);
                            // The editor text is rewritten, so the grid keeps the normalised text
                            // that was passed to the record.
                            table_ep.Editor.Text = sVal;
                            DataRecord rec = dataList.getRecord(e.Col - 1);
                            if (tType == 1)
                            {
                                rec.set_Otm_prof_str(sVal);
                            }
                            if (tType == 2)
                            {
                                rec.set_Dist_prof_str(sVal);
                            }
                            if (tType == 4)
                            {
                                rec.set_Otm_podv_str(sVal);
                            }
                            if (tType == 5)
                            {
                                rec.set_Dist_podv_str(sVal);
                                // Picket lengths depend on Dist_podv and on the picket text. A
                                // change to type 5 here, or to type 3 below, recalculates them
                                // with pkLengthPrec.
                                dataList.CalcPicketLength(settings.pkLengthPrec);
                            }
                        }
                        catch
                        {
                            e.Cancel = true;
                        }
                           
                    }
                    if (tType == 3)
                    {
                        DataRecord rec = dataList.getRecord(e.Col - 1);
                        rec.Picket = table_ep.Editor.Text;
                        dataList.CalcPicketLength(settings.pkLengthPrec);

                    }
                    if (tType == 6)
                    {
                        DataRecord rec = dataList.getRecord(e.Col - 1);
                        // The record gets the inverse of the check state the cell reports while
                        // the edit is being validated.
                        if (table_ep.GetCellCheck(e.Row, e.Col) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                        {
                            rec.Checked = false;
                        }
                        else
                        {
                            rec.Checked = true;
                        }
                    }
                }
                else
                {
                    // This is the vertical layout: the type code comes from the column and the
                    // record index from the row.
                    tType = Convert.ToInt32 (table_ep.Cols [e.Col].UserData);
                    if (tType == 1 || tType == 2 || tType == 4 || tType == 5)
                    {
                        try
                        {
                            sVal = table_ep.Editor.Text;
                            sVal = sVal.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                            Convert.ToDouble(sVal);
                            table_ep.Editor.Text = sVal;
                            DataRecord rec = dataList.getRecord(e.Row - 1);
                            if (tType == 1)
                            {
                                rec.set_Otm_prof_str(sVal);
                            }
                            if (tType == 2)
                            {
                                rec.set_Dist_prof_str(sVal);
                            }
                            if (tType == 4)
                            {
                                rec.set_Otm_podv_str(sVal);
                            }
                            if (tType == 5)
                            {
                                rec.set_Dist_podv_str(sVal);
                                dataList.CalcPicketLength(settings.pkLengthPrec);
                            }
                        }
                        catch
                        {
                            e.Cancel = true; 
                        }
                          
                    }
                    if (tType == 3)
                    {
                        DataRecord rec = dataList.getRecord(e.Row - 1);
                        rec.Picket = table_ep.Editor.Text;
                        dataList.CalcPicketLength(settings.pkLengthPrec);

                    }
                    if (tType == 6)
                    {
                        DataRecord rec = dataList.getRecord(e.Row - 1);
                        if (table_ep.GetCellCheck(e.Row, e.Col) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                        {
                            rec.Checked = false;
                        }
                        else
                        {
                            rec.Checked = true;
                        }

                    }
                    
                }
            }
        }
        private void loadPkLengths ()
        {
            // Picket lengths for every record are recalculated at the configured precision.
            dataList.CalcPicketLength(settings.pkLengthPrec);
        }
        private void findBtn_Click (object sender, EventArgs e)
        {
            поискToolStripMenuItem_Click (null, null);
        }
        private void поискToolStripMenuItem_Click (object sender, EventArgs e)
        {
            // The search dialog is modal, and its parent field is set to this form before it
            // opens.
            FindForm frm = new FindForm();
            frm.parent = this;
            frm.ShowDialog();
        }
        public void findFirstPicketValue (string val)
        {
            // The search starts at record 0, and a negative result means nothing was found. A hit
            // at record 4 selects grid column 5 on the picket row in the horizontal layout.
            int iRow = dataList.find_Picket(0, val);
            if (iRow < 0)
            {
                return;
            }
            if (settings.tableHorizontal)
            {
                if (table_ep.Cols.Count <= 1)
                {
                    return;
                }
                int pkRow = 0;
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Rows [i].UserData);
                    if (tType == 3)
                    {
                        pkRow = i;
                    }
                }
                table_ep.Select ( pkRow, iRow + 1);

            }
            else
            {
                if (table_ep.Rows.Count <= 1)
                {
                    return;
                }
                int pkCol = 0;
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Cols [i].UserData);
                    if (tType == 3)
                    {
                        pkCol = i;
                    }
                }
                table_ep.Select ( iRow + 1, pkCol);

            }
        }
        public void findFirstValue (int vType, double val1, double val2, bool exact)
        {
            // vType picks the record field to search. Exact mode calls the one-value overload and
            // otherwise the two-value overload, with val1 and val2 passed as given. Any other
            // vType falls back to Otm_prof.
            int iRow = -1;

            if (exact)
            {
                if (vType == 1)
                {
                    iRow = dataList.find_Otm_prof(0, val1);
                }
                else if (vType == 2)
                {
                    iRow = dataList.find_Dist_prof(0, val1);
                }
                else if (vType == 4)
                {
                    iRow = dataList.find_Otm_podv(0, val1);
                }
                else if (vType == 5)
                {
                    iRow = dataList.find_Dist_podv(0, val1);
                }
                else
                {
                    iRow = dataList.find_Otm_prof(0, val1);
                }
            }
            else
            {
                if (vType == 1)
                {
                    iRow = dataList.find_Otm_prof(0, val1, val2);
                }
                else if (vType == 2)
                {
                    iRow = dataList.find_Dist_prof(0, val1, val2);
                }
                else if (vType == 4)
                {
                    iRow = dataList.find_Otm_podv(0, val1, val2);
                }
                else if (vType == 5)
                {
                    iRow = dataList.find_Dist_podv(0, val1, val2);
                }
                else
                {
                    iRow = dataList.find_Otm_prof(0, val1, val2);
                }
            }
            if (iRow < 0)
            {
                return;
            }
            if (settings.tableHorizontal)
            {
                if (table_ep.Cols.Count <= 1)
                {
                    return;
                }
                int pkRow = 0;
                // The selection goes to the line whose type equals vType. For a vType that only
                // reached the Otm_prof fallback, no line matches and position 0 is used.
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Rows [i].UserData);
                    if (tType == vType)
                    {
                        pkRow = i;
                    }
                }
                table_ep.Select ( pkRow, iRow + 1);

            }
            else
            {
                if (table_ep.Rows.Count <= 1)
                {
                    return;
                }
                int pkCol = 0;
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Cols [i].UserData);
                    if (tType == vType)
                    {
                        pkCol = i;
                    }
                }
                table_ep.Select ( iRow + 1, pkCol);

            }
        }
        public void findNextPicketValue (string val)
        {
            if (settings.tableHorizontal)
            {
                if (table_ep.Cols.Count <= 1)
                {
                    return;
                }
                // A selection on the header is moved to the first record before searching, so the
                // search never starts below grid position 1.
                if (table_ep.Col < 1)
                {
                    table_ep.Col = 1;
                }
                int pkRow = 0;
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Rows [i].UserData);
                    if (tType == 3)
                    {
                        pkRow = i;
                    }

                }
                // The current grid position Col is record index Col-1, so starting at Col resumes
                // at the record after the current one, as findNextValue below does.
                int iRow = dataList.find_Picket(table_ep.Col, val);
                if (iRow >= 0)
                {
                    table_ep.Select (pkRow, iRow + 1);
                }

            }
            else
            {
                if (table_ep.Rows.Count <= 1)
                {
                    return;
                }
                // This is the vertical counterpart: the row selection is clamped and used as the
                // search start.
                if (table_ep.Row < 1)
                {
                    table_ep.Row = 1;
                }
                int pkCol = 0;
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Cols [i].UserData);
                    if (tType == 3)
                    {
                        pkCol = i;
                    }

                }
                int iRow = dataList.find_Picket(table_ep.Row, val);
                if (iRow >= 0)
                {
                    table_ep.Select ( iRow + 1, pkCol);
                }

            }
        }
        public void findNextValue (int vType, double val1, double val2, bool exact)
        {
            // qStart is the grid position of the current selection, passed to the finders as a
            // record index. With column 3 selected, which is record 2, the search is given 3.
            int qStart = 0;
            if (settings.tableHorizontal)
            {
                if (table_ep.Cols.Count <= 1)
                {
                    return;
                }
                if (table_ep.Col < 1)
                {
                    table_ep.Col = 1;
                }
                // The start point is read only after the clamp, so qStart is at least 1.
                qStart = table_ep.Col;

            }
            else
            {
                if (table_ep.Rows.Count <= 1)
                {
                    return;
                }
                if (table_ep.Row < 1)
                {
                    table_ep.Row = 1;
                }
                qStart = table_ep.Row;
            }
            int iRow = -1;
            // The dispatch matches findFirstValue, including the Otm_prof fallback, but starts at
            // qStart instead of 0.
            if (exact)
            {
                if (vType == 1)
                {
                    iRow = dataList.find_Otm_prof(qStart, val1);
                }
                else if (vType == 2)
                {
                    iRow = dataList.find_Dist_prof(qStart, val1);
                }
                else if (vType == 4)
                {
                    iRow = dataList.find_Otm_podv(qStart, val1);
                }
                else if (vType == 5)
                {
                    iRow = dataList.find_Dist_podv(qStart, val1);
                }
                else
                {
                    iRow = dataList.find_Otm_prof(qStart, val1);
                }
            }
            else
            {
                if (vType == 1)
                {
                    iRow = dataList.find_Otm_prof(qStart, val1, val2);
                }
                else if (vType == 2)
                {
                    iRow = dataList.find_Dist_prof(qStart, val1, val2);
                }
                else if (vType == 4)
                {
                    iRow = dataList.find_Otm_podv(qStart, val1, val2);
                }
                else if (vType == 5)
                {
                    iRow = dataList.find_Dist_podv(qStart, val1, val2);
                }
                else
                {
                    iRow = dataList.find_Otm_prof(qStart, val1, val2);
                }
            }
            if (iRow < 0)
            {
                return;
            }
            // The field line is looked up again from the header type codes before selecting, so
            // the highlighted cell is on the searched field.
            if (settings.tableHorizontal)
            {
                int pkRow = 0;
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Rows [i].UserData);
                    if (tType == vType)
                    {
                        pkRow = i;
                    }

                }
                table_ep.Select (pkRow, iRow + 1);

            }
            else
            {
                int pkCol = 0;
                for (int i = 1; i < 7; i++)
                {
                    int tType = Convert.ToInt32 (table_ep.Cols [i].UserData);
                    if (tType == vType)
                    {
                        pkCol = i;
                    }

                }
                table_ep.Select ( iRow + 1, pkCol);

            }
        }
        //-------------------------------------------------------------------
        private void synchronizeData(ref DataRecordList podvList)
        {
            // MergeLists receives the list by reference, so it can change both that list and
            // dataList.
            dataList.MergeLists(ref podvList);
        }
        public void clearData ()
        {
            // Only the record list is emptied. The grid keeps its cells until it is cleared or
            // refilled separately.
            dataList.clear();
        }

        private void undoBtn_Click(object sender, EventArgs e)
        {
            // A snapshot is restored only when one is available. The grid is rebuilt by clearing
            // and then refilling it, and redo becomes available.
            if (undoFiler.UndoCount > 0)
            {
                DataRecordList list = undoFiler.undo(dataList);
                // The records are copied into the existing dataList, so other code holding that
                // list sees the restored data.
                dataList.Copy(list);
                clearTable();
                fillTable();
                redoBtn.Enabled = true;
                восстановитьToolStripMenuItem.Enabled = true;
            }
            // This check runs whether or not an undo happened, and it turns the undo controls off
            // once no snapshots are left.
            if (undoFiler.UndoCount <= 0)
            {
                undoBtn.Enabled = false;
                отменитьToolStripMenuItem.Enabled = false;
            }
        }
    }
}
