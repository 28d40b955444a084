/*
 * Handles the holes form's menu commands and the AutoCAD button. Many commands are hand-offs that
 * follow one sequence: commit pending edits in all four grids, check the data with invalidData and
 * invalidDepth, sometimes check that a database file exists, set exitCode, save the grids, store
 * c1FlexGrid1's TopRow and Row in savedTopRow and savedRow, and close the form. XML import and
 * export instead do their work in place through GroundInterface, TmpHoleInterface and
 * HoleInterface. The remaining commands change the view (row heights, fonts, the hatch column,
 * sorting and filtering), send row copy, paste, add and delete to per-grid helpers chosen by
 * activeTable, or copy one holes column into another.
 */
namespace GridForms
{
    using C1.Win.C1FlexGrid;
    using C1.Win.C1Input;
    using GeoDataBase;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class HolesDisp2 : Form
    {
        /// <summary>
        /// RGE import hand-off with code 48. Unlike the export commands, it runs neither
        /// invalidData nor invalidDepth and saves with saveGrid rather than saveGrid_OK. It still
        /// closes only when the trimmed DBRGEfile names an existing file.
        /// </summary>
        private void menu_imp_RGE_Click(object sender, EventArgs e)
        {
            // FinishEditing commits any cell still open in an editor, so its value is in the grid
            // before anything is validated or saved.
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            //к запуску сбора рабочего перечня грунтов
            string text = this.DBRGEfile;
            text = text.Trim();
            // An empty or all-blank path fails the length test before File.Exists is reached.
            // Either failure shows a warning and leaves the form open with exitCode unchanged.
            if ((text.Length <= 0) || !File.Exists(text))
            {
                MessageBox.Show("Файл базы данных рабочего перечня РГЭ не найден",
                    "Ошибка поиска базы данных",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The code is set only after the file check passes, so a failed check never leaves a
            // hand-off code behind.
            exitCode = 48;

            saveGrid();
            // The holes grid's scroll position and current row are captured before Close, while
            // the grid can still be read.
            savedTopRow = this.c1FlexGrid1.TopRow;
            savedRow = this.c1FlexGrid1.Row;
            this.Close();
        }

        /// <summary>
        /// Sets code 47 and closes once both checks pass. Unlike the other hand-offs it checks no
        /// database file and does not store savedTopRow or savedRow.
        /// </summary>
        private void menu_imp_excel_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            // invalidData is tried first and simply returns. When only invalidDepth fails, the
            // first tab of tab_lyto is selected and c1FlexGrid2 gets focus so the user lands on
            // that grid.
            if (invalidData())
            {
                return;
            }
            else if (invalidDepth())
            {
                this.tab_lyto.SelectedIndex = 0;
                this.c1FlexGrid2.Focus();
                return;
            }
            else
            {
                this.DBfile.Trim();
                this.DBRGEfile.Trim();
                // saveGrid_OK runs before exitCode is set and Close is called.
                saveGrid_OK();
                exitCode = 47;//экспорт в ведомость Excel
                this.Close();
            }
        }

        /// <summary>
        /// Database export hand-off with code 44. After both checks pass, the trimmed DBfile must
        /// name an existing file; only then is the code set, the grids saved, the position stored
        /// and the form closed.
        /// </summary>
        private void menu_exp_access_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            if (invalidData())
            {
                return;
            }
            else if (invalidDepth())
            {
                this.tab_lyto.SelectedIndex = 0;
                this.c1FlexGrid2.Focus();
                return;
            }
            else
            {
                string dbFile = this.DBfile;
                dbFile = dbFile.Trim();
                if ((dbFile.Length <= 0) || !File.Exists(dbFile))
                {
                    MessageBox.Show("Файл базы данных по скважинам не найден",
                        "Ошибка поиска базы данных",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                exitCode = 44;//экспорт в базу данных

                saveGrid_OK();
                savedTopRow = this.c1FlexGrid1.TopRow;
                savedRow = this.c1FlexGrid1.Row;
                this.Close();
            }
        }

        /// <summary>
        /// Same sequence as the database export, but it checks DBRGEfile and uses code 49.
        /// </summary>
        private void menu_exp_RGE_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            if (invalidData())
            {
                return;
            }
            else if (invalidDepth())
            {
                this.tab_lyto.SelectedIndex = 0;
                this.c1FlexGrid2.Focus();
                return;
            }
            else
            {
                string rgeDbFile = this.DBRGEfile;
                rgeDbFile = rgeDbFile.Trim();
                if ((rgeDbFile.Length <= 0) || !File.Exists(rgeDbFile))
                {
                    MessageBox.Show("Файл базы данных рабочего перечня РГЭ не найден",
                        "Ошибка поиска базы данных",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                exitCode = 49;//экспорт в базу данных рабочего перечня РГЭ

                saveGrid_OK();
                savedTopRow = this.c1FlexGrid1.TopRow;
                savedRow = this.c1FlexGrid1.Row;
                this.Close();
            }
        }

        /// <summary>
        /// Excel export hand-off with code 46. No database file is checked.
        /// </summary>
        private void menu_exp_excel_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            if (invalidData())
            {
                return;
            }
            else if (invalidDepth())
            {
                this.tab_lyto.SelectedIndex = 0;
                this.c1FlexGrid2.Focus();
                return;
            }
            else
            {
                this.DBfile.Trim();
                this.DBRGEfile.Trim();
                exitCode = 46;//выход с кодом "экспорт в excel"

                saveGrid_OK();
                savedTopRow = this.c1FlexGrid1.TopRow;
                savedRow = this.c1FlexGrid1.Row;
                this.Close();
            }
        }

        /// <summary>
        /// AutoCAD column export hand-off with code 50. Like the Excel export, it needs only the
        /// two validity checks.
        /// </summary>
        private void menu_exp_col_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            if (invalidData())
            {
                return;
            }
            else if (invalidDepth())
            {
                this.tab_lyto.SelectedIndex = 0;
                this.c1FlexGrid2.Focus();
                return;
            }
            else
            {
                exitCode = 50;//экспорт колонок скважин в AutoCAD

                saveGrid_OK();
                savedTopRow = this.c1FlexGrid1.TopRow;
                savedRow = this.c1FlexGrid1.Row;
                this.Close();
            }
        }

        /// <summary>
        /// XML import. It asks whether to replace or append, reads a grounds XML and then a holes
        /// XML, and loads or merges the grounds into rgeDataSet and saves them. It then fills
        /// tmpHoleDataSet from the holes file, moves it on through the helpers, saves holeDataSet
        /// and closes the form.
        /// </summary>
        private void menu_imp_XML_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            if (invalidData())
            {
                return;
            }
            else if (invalidDepth())
            {
                this.tab_lyto.SelectedIndex = 0;
                this.c1FlexGrid2.Focus();
                return;
            }
            else
            {
                //загружаем .XML с либо заменой рабочего перечня
                //либо добавлением без дубликатов
                bool bAppend = false;
                // Yes means replace and No sets bAppend. Cancel stops before any file is chosen.
                DialogResult dlgRes =
                    MessageBox.Show("Заменить полностью? (Нет - добавить к существующим)",
                    "Загрузка данных по геологии",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dlgRes == DialogResult.Cancel)
                {
                    return;
                }
                if (dlgRes == DialogResult.No)
                {
                    bAppend = true;
                }
                //диалог выбора файла грунтов
                openFileDialog.Title = "Импорт грунтов из файла .XML";
                // The same openFileDialog is reused for both files. Cancelling either dialog, or
                // getting an empty name, returns before any data set has been touched.
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (string.IsNullOrEmpty(openFileDialog.FileName))
                {
                    return;
                }
                XmlDocument rgeXML = new XmlDocument();
                // With XmlResolver set to null, external resources referenced by the document,
                // such as a DTD, are not fetched during Load.
                rgeXML.XmlResolver = null;
                rgeXML.Load(openFileDialog.FileName);
                //диалог выбора файла скважин
                openFileDialog.Title = "Импорт скважин из файла .XML";
                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (string.IsNullOrEmpty(openFileDialog.FileName))
                {
                    return;
                }
                XmlDocument holeXML = new XmlDocument();
                holeXML.XmlResolver = null;
                // If either Load throws, the method leaves before rgeDataSet or tmpHoleDataSet is
                // changed.
                holeXML.Load(openFileDialog.FileName);
                //проводим слияние с загруженными данными
                IGroundInterface gInt = new GroundInterface();
                if (bAppend)
                {
                    // In append mode the grounds are read into a fresh set from CreateDataSet, and
                    // rgeDataSet is copied first so the merge can be undone.
                    DataSet loadedGrounds = gInt.CreateDataSet();
                    gInt.LoadDataSetFromRgeXML(loadedGrounds, rgeXML);
                    DataSet savedGrounds = this.rgeDataSet.Copy();
                    // MergeDataSets merges into this.rgeDataSet and returns a list of duplicates.
                    // The list is joined with commas, so {"3","7"} gives the header, "\n\r", "3,
                    // 7", then "\n\r" and the closing text.
                    List<string> dubs = gInt.MergeDataSets(this.rgeDataSet, loadedGrounds);
                    if (dubs.Count > 0)
                    {
                        string strDubs = "Грунты с номерами в ИГР\n\r";
                        strDubs = strDubs + dubs[0];
                        for (int i = 1; i < dubs.Count; i++)
                        {
                            strDubs = strDubs + ", " + dubs[i];
                        }
                        strDubs = strDubs + "\n\rуже существуют и не будут добавлены";
                        // Only Cancel undoes the merge. OK continues with rgeDataSet as
                        // MergeDataSets left it.
                        if (MessageBox.Show(strDubs,
                            "Слияние данных по грунтам",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        {
                            // Cancel at the duplicate warning restores rgeDataSet to the copy
                            // taken before the merge and returns before anything is saved or any
                            // holes are touched.
                            this.rgeDataSet = savedGrounds;
                            return;
                        }
                    }
                }
                else
                {
                    // In replace mode the XML is loaded straight into rgeDataSet, and no copy is
                    // kept.
                    gInt.LoadDataSetFromRgeXML(this.rgeDataSet, rgeXML);
                }
                // The grounds are saved before the holes are processed, so nothing later in this
                // method rolls that save back.
                gInt.SaveDataSet(this.rgeDataSet);
                //записываем загруженные данные по скважинам
                ITmpHoleInterface thInt = new TmpHoleInterface();
                // The holes are read into tmpHoleDataSet first; holeDataSet is saved only after
                // the helpers below have run.
                thInt.LoadDataSetFromXML(tmpHoleDataSet, holeXML);

                if (bAppend)
                {
                    //вставляем данные по скважинам
                    List<string> dubsH = addTmpToHoles();
                    if (dubsH.Count > 0)
                    {
                        string strDubs = "Скважины с обозначениями\n\r";
                        strDubs = strDubs + dubsH[0];
                        for (int i = 1; i < dubsH.Count; i++)
                        {
                            strDubs = strDubs + ", " + dubsH[i];
                        }
                        strDubs = strDubs + "\n\rуже существуют и не будут добавлены";
                        MessageBox.Show(strDubs,
                            "Слияние данных по скважинам",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    addTmpToLyto(dubsH);
                    addTmpToOtbor(dubsH);
                    addTmpToUPW(dubsH);
                }
                else
                {
                    //сброс скважин в пустую БД
                    copyTmpToHoles();
                    copyTmpToLyto();
                    copyTmpToOtbor();
                    copyTmpToUPW();
                }
                IHoleInterface hInt = new HoleInterface();
                // holeDataSet is saved through HoleInterface, then the form closes with whatever
                // exitCode it already held.
                hInt.SaveDataSet(this.holeDataSet);
                this.Close();
            }
        }

        /// <summary>
        /// XML export writes holes and then grounds to files chosen in saveFileDialog, with
        /// HOLES.XML and RGE.XML offered as default names. The form stays open.
        /// </summary>
        private void menu_exp_XML_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            if (invalidData())
            {
                return;
            }
            else if (invalidDepth())
            {
                this.tab_lyto.SelectedIndex = 0;
                this.c1FlexGrid2.Focus();
                return;
            }
            else
            {
                // The working tables take the grids first, so unsaved edits are exported too.
                saveGridNoClear();
                //загружаем рабочий перечень скважин в строку
                ITmpHoleInterface thInt = new TmpHoleInterface();
                // When GetXMLFromDataSet returns null, the holes dialog is skipped and the grounds
                // export still runs. Cancelling the holes dialog, however, returns and skips the
                // grounds export as well.
                XmlDocument thXML = thInt.GetXMLFromDataSet(this.tmpHoleDataSet);
                if (thXML != null)
                {
                    //сохраняем строку в файл
                    this.saveFileDialog.Title = "Экспорт скважин в файл .XML";
                    this.saveFileDialog.FileName = "HOLES.XML";
                    if (this.saveFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(this.saveFileDialog.FileName))
                    {
                        return;
                    }
                    thXML.Save(this.saveFileDialog.FileName);
                }
                //загружаем рабочий перечень грунтов в файл
                IGroundInterface gInt = new GroundInterface();
                XmlDocument rgeXML = new XmlDocument();
                XmlDocument histXML = new XmlDocument();
                // rgeXML and histXML are filled by ref, and the grounds dialog appears only when
                // the call returns true. Only rgeXML is written to a file.
                if (gInt.GetXMLFromDataSet(this.rgeDataSet, ref rgeXML, ref histXML))
                {
                    //сохраняем строку в файл
                    this.saveFileDialog.Title = "Экспорт грунтов в файл .XML";
                    this.saveFileDialog.FileName = "RGE.XML";
                    if (this.saveFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    if (string.IsNullOrEmpty(this.saveFileDialog.FileName))
                    {
                        return;
                    }
                    rgeXML.Save(this.saveFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Hand-off with code 1, with no FinishEditing or validation. With at least three rows (the
        /// header plus two), the cursor moves to row 1 before saving, so savedRow becomes 1. With
        /// fewer rows, Row stays where it was.
        /// </summary>
        private void menu_zap_acad_Click(object sender, EventArgs e)
        {
            this.exitCode = 1;
            if (this.c1FlexGrid1.Rows.Count >= 3)
                this.c1FlexGrid1.Row = 1;
            this.saveGrid();
            this.savedTopRow = this.c1FlexGrid1.TopRow;
            this.savedRow = this.c1FlexGrid1.Row;
            this.Close();
        }

        /// <summary>
        /// Same as the AutoCAD hand-off, but with code 2.
        /// </summary>
        private void menu_zap_hole_Click(object sender, EventArgs e)
        {
            this.exitCode = 2;
            if (this.c1FlexGrid1.Rows.Count >= 3)
                this.c1FlexGrid1.Row = 1;
            this.saveGrid();
            this.savedTopRow = this.c1FlexGrid1.TopRow;
            this.savedRow = this.c1FlexGrid1.Row;
            this.Close();
        }

        /// <summary>
        /// The two row-height items act as an exclusive pair. A height of -1 returns each data row
        /// of c1FlexGrid2 to the grid's default height.
        /// </summary>
        private void menu_rh_min_Click(object sender, EventArgs e)
        {
            this.menu_rh_min.Checked = true;
            this.menu_rh_txt.Checked = false;
            // The loop starts at 1 so the header row keeps its own height.
            for (int i = 1; i < this.c1FlexGrid2.Rows.Count; i++)
            {
                this.c1FlexGrid2.Rows[i].Height = -1;
            }
        }

        private void menu_rh_txt_Click(object sender, EventArgs e)
        {
            this.menu_rh_min.Checked = false;
            this.menu_rh_txt.Checked = true;
            // AutoSizeRows fits rows 1 through the last row to the text of column 11 only, adding
            // 4 pixels of extra space.
            this.c1FlexGrid2.AutoSizeRows(1, 11, this.c1FlexGrid2.Rows.Count - 1,
                11, 4, AutoSizeFlags.None);
        }

        /// <summary>
        /// Each style in each of the four grids gets a new 8.25-point Font in its existing family.
        /// The Font(FontFamily, float) constructor makes a regular font, so a style's bold or
        /// italic is not carried over.
        /// </summary>
        private void menu_font_norm_Click(object sender, EventArgs e)
        {
            this.menu_font_norm.Checked = true;
            this.menu_font_large.Checked = false;
            for (int i = 0; i < this.c1FlexGrid1.Styles.Count; i++)
            {
                this.c1FlexGrid1.Styles[i].Font = new Font(this.c1FlexGrid1.Styles[i].Font.FontFamily, 8.25f);
            }
            // These sizes go with the 8.25-point font: a default row height of 20 and a header
            // height of 36. The large setting uses 10 points, 22 and 42.
            this.c1FlexGrid1.Rows.DefaultSize = 20;
            this.c1FlexGrid1.Rows[0].Height = 36;
            for (int i = 0; i < this.c1FlexGrid2.Styles.Count; i++)
            {
                this.c1FlexGrid2.Styles[i].Font = new Font(this.c1FlexGrid2.Styles[i].Font.FontFamily, 8.25f);
            }
            this.c1FlexGrid2.Rows.DefaultSize = 20;
            this.c1FlexGrid2.Rows[0].Height = 36;
            for (int i = 0; i < this.c1FlexGrid3.Styles.Count; i++)
            {
                this.c1FlexGrid3.Styles[i].Font = new Font(this.c1FlexGrid3.Styles[i].Font.FontFamily, 8.25f);
            }
            this.c1FlexGrid3.Rows.DefaultSize = 20;
            this.c1FlexGrid3.Rows[0].Height = 36;
            for (int i = 0; i < this.c1FlexGrid4.Styles.Count; i++)
            {
                this.c1FlexGrid4.Styles[i].Font = new Font(this.c1FlexGrid4.Styles[i].Font.FontFamily, 8.25f);
            }
            this.c1FlexGrid4.Rows.DefaultSize = 20;
            this.c1FlexGrid4.Rows[0].Height = 36;
        }

        /// <summary>
        /// Same loops as the normal font, at 10 points, with taller default and header rows.
        /// </summary>
        private void menu_font_large_Click(object sender, EventArgs e)
        {
            this.menu_font_large.Checked = true;
            this.menu_font_norm.Checked = false;
            for (int i = 0; i < this.c1FlexGrid1.Styles.Count; i++)
            {
                this.c1FlexGrid1.Styles[i].Font = new Font(this.c1FlexGrid1.Styles[i].Font.FontFamily, 10);
            }
            this.c1FlexGrid1.Rows.DefaultSize = 22;
            this.c1FlexGrid1.Rows[0].Height = 42;
            for (int i = 0; i < this.c1FlexGrid2.Styles.Count; i++)
            {
                this.c1FlexGrid2.Styles[i].Font = new Font(this.c1FlexGrid2.Styles[i].Font.FontFamily, 10);
            }
            this.c1FlexGrid2.Rows.DefaultSize = 22;
            this.c1FlexGrid2.Rows[0].Height = 42;
            for (int i = 0; i < this.c1FlexGrid3.Styles.Count; i++)
            {
                this.c1FlexGrid3.Styles[i].Font = new Font(this.c1FlexGrid3.Styles[i].Font.FontFamily, 10);
            }
            this.c1FlexGrid3.Rows.DefaultSize = 22;
            this.c1FlexGrid3.Rows[0].Height = 42;
            for (int i = 0; i < this.c1FlexGrid4.Styles.Count; i++)
            {
                this.c1FlexGrid4.Styles[i].Font = new Font(this.c1FlexGrid4.Styles[i].Font.FontFamily, 10);
            }
            this.c1FlexGrid4.Rows.DefaultSize = 22;
            this.c1FlexGrid4.Rows[0].Height = 42;
        }

        /// <summary>
        /// The hatch column is column 1 of c1FlexGrid2. A width of 0 hides it and 60 shows it,
        /// showHatch follows the menu check, and Refresh repaints the grid.
        /// </summary>
        private void menu_sh_Click(object sender, EventArgs e)
        {
            if (this.menu_sh.Checked)
            {
                this.menu_sh.Checked = false;
                this.showHatch = false;
                this.c1FlexGrid2.Cols[1].Width = 0;
            }
            else
            {
                this.menu_sh.Checked = true;
                this.showHatch = true;
                this.c1FlexGrid2.Cols[1].Width = 60;
            }
            this.c1FlexGrid2.Refresh();
        }

        /// <summary>
        /// activeTable values 1 to 4 pick the helper for the matching grid; any other value does
        /// nothing. The delete, paste and add items below use the same mapping.
        /// </summary>
        private void menu_row_copy_Click(object sender, EventArgs e)
        {
            switch (activeTable)
            {
                case 1:
                    {
                        this.copyRow_1();
                        break;
                    }
                case 2:
                    {
                        this.copyRow_2();
                        break;
                    }
                case 3:
                    {
                        this.copyRow_3();
                        break;
                    }
                case 4:
                    {
                        this.copyRow_4();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Same activeTable mapping as row copy, calling the delete helpers.
        /// </summary>
        private void menu_row_del_Click(object sender, EventArgs e)
        {
            switch (activeTable)
            {
                case 1:
                    {
                        this.delRow_1();
                        break;
                    }
                case 2:
                    {
                        this.delRow_2();
                        break;
                    }
                case 3:
                    {
                        this.delRow_3();
                        break;
                    }
                case 4:
                    {
                        this.delRow_4();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Same activeTable mapping, calling the paste helpers.
        /// </summary>
        private void menu_row_paste_Click(object sender, EventArgs e)
        {
            switch (activeTable)
            {
                case 1:
                    {
                        this.pasteRow_1();
                        break;
                    }
                case 2:
                    {
                        this.pasteRow_2();
                        break;
                    }
                case 3:
                    {
                        this.pasteRow_3();
                        break;
                    }
                case 4:
                    {
                        this.pasteRow_4();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Same activeTable mapping, calling the add helpers.
        /// </summary>
        private void menu_row_add_Click(object sender, EventArgs e)
        {
            switch (activeTable)
            {
                case 1:
                    {
                        this.addRow_1();
                        break;
                    }
                case 2:
                    {
                        this.addRow_2();
                        break;
                    }
                case 3:
                    {
                        this.addRow_3();
                        break;
                    }
                case 4:
                    {
                        this.addRow_4();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// The lyto copy, delete and replace items call copyLyto, delLyto and repLyto directly,
        /// without committing pending edits first.
        /// </summary>
        private void menu_copylyto_Click(object sender, EventArgs e)
        {
            this.copyLyto();
        }

        private void menu_dellyto_Click(object sender, EventArgs e)
        {
            this.delLyto();
        }

        private void menu_replyto_Click(object sender, EventArgs e)
        {
            this.repLyto();
        }

        private void menu_gindex_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Hand-off with code 3 for the current hole. An empty row returns at once. The designation
        /// in column 1 goes to getProjData, and if that returns false the form stays open.
        /// </summary>
        private void menu_otm_Click(object sender, EventArgs e)
        {
            if (this.rowIsEmpty(this.c1FlexGrid1.Row))
            {
                return;
            }
            double m = 0;
            string o = "";
            double a = 0;
            bool b = false;
            bool c = false;
            double dLatDummy = 0;
            // Of the values returned by ref, only m is kept, as dist. The designation is stored in
            // obozn.
            if (!this.getProjData(
                Convert.ToString(this.c1FlexGrid1.GetData(this.c1FlexGrid1.Row, 1)),
                ref m, ref o, ref a, ref b, ref c, ref dLatDummy))
            {
                return;
            }
            this.obozn = Convert.ToString(this.c1FlexGrid1.GetData(this.c1FlexGrid1.Row, 1));
            this.dist = m;
            this.exitCode = 3;

            this.saveGrid();
            this.savedTopRow = this.c1FlexGrid1.TopRow;
            this.savedRow = this.c1FlexGrid1.Row;

            this.Close();

            return;
        }
				
        /// <summary>
        /// Hand-off with code 4. It returns when the holes grid holds only its header. If the
        /// current row is empty and is not row 1, the cursor steps up one row, so savedRow points
        /// to the row above.
        /// </summary>
        private void menu_allotm_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            if (this.c1FlexGrid1.Rows.Count <= 1)
            {
                return;
            }
            if (rowIsEmpty(this.c1FlexGrid1.Row))
            {
                if (this.c1FlexGrid1.Row > 1)
                {
                    int nRow = this.c1FlexGrid1.Row;
                    nRow--;
                    this.c1FlexGrid1.Row = nRow;
                }
            }
            this.exitCode = 4;

            this.saveGrid();
            this.savedTopRow = this.c1FlexGrid1.TopRow;
            this.savedRow = this.c1FlexGrid1.Row;

            this.Close();

            return;
        }

        /// <summary>
        /// After invalidData passes, column 4 is copied into column 3 for each visible row of the
        /// holes grid. Hidden rows are left untouched, and the form stays open.
        /// </summary>
        private void menu_eqotm_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.c1FlexGrid2.FinishEditing();
            this.c1FlexGrid3.FinishEditing();
            this.c1FlexGrid4.FinishEditing();
            if (this.c1FlexGrid1.Rows.Count <= 1)
            {
                return;
            }
            if (invalidData())
            {
                return;
            }
            for (int i = 1; i < this.c1FlexGrid1.Rows.Count; i++)
            {
                if (this.c1FlexGrid1.Rows[i].Visible)
                {
                    this.c1FlexGrid1.SetData(i, 3, this.c1FlexGrid1.GetData(i, 4));
                }
            }
        }

        private void menu_workset_Click(object sender, EventArgs e)
        {
            this.showDialog();
        }

        /// <summary>
        /// The three sort items are an exclusive check group. Sorting is on column 1, ascending and
        /// ignoring case, then moveEmptyRows, renumberRows and showHoleRow run in that order.
        /// </summary>
        private void menu_sort_num_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.menu_sort_num.Checked = true;
            this.menu_sort_pick.Checked = false;
            this.menu_sort_dep.Checked = false;
            this.c1FlexGrid1.Sort(SortFlags.Ascending | SortFlags.IgnoreCase, 1);
            this.moveEmptyRows();
            this.renumberRows();
            this.showHoleRow();
        }

        /// <summary>
        /// Same sequence as the sort by column 1, but on column 2.
        /// </summary>
        private void menu_sort_pick_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.menu_sort_num.Checked = false;
            this.menu_sort_pick.Checked = true;
            this.menu_sort_dep.Checked = false;
            this.c1FlexGrid1.Sort(SortFlags.Ascending | SortFlags.IgnoreCase, 2);
            this.moveEmptyRows();
            this.renumberRows();
            this.showHoleRow();
        }

        /// <summary>
        /// Same sequence on column 5, without IgnoreCase.
        /// </summary>
        private void menu_sort_dep_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            this.menu_sort_num.Checked = false;
            this.menu_sort_pick.Checked = false;
            this.menu_sort_dep.Checked = true;
            this.c1FlexGrid1.Sort(SortFlags.Ascending, 5);
            this.moveEmptyRows();
            this.renumberRows();
            this.showHoleRow();
        }

        /// <summary>
        /// Filter toggle. Turning it on hides every row whose column 9 reads as false; turning it
        /// off shows those rows again. Rows where it reads true are never changed.
        /// </summary>
        private void menu_filter_Click(object sender, EventArgs e)
        {
            this.c1FlexGrid1.FinishEditing();
            bool bShowOrHide;
            if (this.menu_filter.Checked)
            {
                this.menu_filter.Checked = false;
                bShowOrHide = true;
            }
            else
            {
                this.menu_filter.Checked = true;
                bShowOrHide = false;
            }
            int nFirstInvis = 0;
            for (int i = 1; i < this.c1FlexGrid1.Rows.Count; i++)
            {
                // Convert.ToBoolean returns false for a null cell, so an empty column 9 counts as
                // false and that row is hidden by the filter.
                if (!(Convert.ToBoolean(this.c1FlexGrid1.GetData(i, 9))))
                {
                    this.c1FlexGrid1.Rows[i].Visible = bShowOrHide;
                }
                else
                {
                    // nFirstInvis records the first row whose column 9 is true. If there is none,
                    // it stays 0.
                    if (nFirstInvis == 0)
                    {
                        nFirstInvis = i;
                    }
                }
            }
            // With the filter on, the cursor goes to nFirstInvis. With it off, the cursor goes to
            // row 1, and the rows are then renumbered.
            if (!bShowOrHide)
            {
                this.c1FlexGrid1.Row = nFirstInvis;
            }
            else
            {
                this.c1FlexGrid1.Row = 1;
            }
            this.renumberRows();
        }//конец выбора скважин

        /// <summary>
        /// The button does exactly what the AutoCAD menu item does: it moves to row 1 when there
        /// are at least three rows, saves, stores the position and closes with code 1.
        /// </summary>
        private void btn_zap_acad_Click(object sender, EventArgs e)
        {
            this.exitCode = 1;
            if (this.c1FlexGrid1.Rows.Count >= 3)
                this.c1FlexGrid1.Row = 1;
            this.saveGrid();
            this.savedTopRow = this.c1FlexGrid1.TopRow;
            this.savedRow = this.c1FlexGrid1.Row;
            this.Close();
        }
    }
}
