/*
 * Handles undo and redo, saving and restoring an editing session, merging a drawing's profile and
 * picket data into the shared record list, and drawing the profile as a polyline in the active
 * drawing. Most handlers change the shared dataList, then rebuild the grid with clearTable
 * followed by fillTable. Snapshots pushed to undoFiler before an edit are what undo and redo bring
 * back. fileList holds per-file scale and direction and must stay in step with dataList, because
 * the session file stores both and drawing looks up the active drawing's entry in it. The menu
 * items and buttons call the same handlers with null arguments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using HostMgd.ApplicationServices;
using Teigha.DatabaseServices;
using Teigha.Geometry;

using HostMgd.EditorInput;

namespace ReadProfile
{
    public partial class EditProfForm : Form
    {
        #region Кнопки "Вернуть" и "Отменить"
        /// <summary>
        /// Restores the next redo snapshot from undoFiler into dataList and redraws the grid.
        /// dataList is passed in so the filer can keep the current state for a later undo. The
        /// second test runs even when nothing was redone, so the redo controls are always left
        /// disabled once the redo stack is empty.
        /// </summary>
        private void redoBtn_Click(object sender, EventArgs e)
        {
            //проверка на содержимое буфера
            if (undoFiler.RedoCount > 0)
            {
                DataRecordList rdl = undoFiler.redo(dataList);
                // Copies the snapshot's contents into the existing dataList object rather than
                // replacing the reference, so every other user of dataList sees the restored
                // records.
                dataList.Copy(rdl);
                clearTable();
                fillTable();
                undoBtn.Enabled = true;
                отменитьToolStripMenuItem.Enabled = true;
            }
            if (undoFiler.RedoCount <= 0)
            {
                redoBtn.Enabled = false;
                восстановитьToolStripMenuItem.Enabled = false;
            }
        }

        private void отменитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes null sender and args; the shared handler does not use either.
            undoBtn_Click(null, null);
        }

        private void восстановитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            redoBtn_Click(null, null);
        }

        /// <summary>
        /// Removes every column (horizontal layout) or every row (vertical layout) except the
        /// first, leaving the grid's first line in place for fillTable to append data after it.
        /// </summary>
        private void clearTable()
        {
            if (settings.tableHorizontal == true)
                table_ep.Cols.RemoveRange(1, table_ep.Cols.Count - 1);
            else                
                table_ep.Rows.RemoveRange(1, table_ep.Rows.Count - 1);
        }
        #endregion

        #region Сохранение-загрузка сеанса редактирования с добавлением файла

        /// <summary>
        /// Saves the session to a fixed file named after the product, inside the user's application
        /// data folder, replacing any earlier save. The progress bar only jumps from 0 to 100 and
        /// is removed again at the end.
        /// </summary>
        private void сохранитьСеансToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //индикация процесса
            ToolStripProgressBar pb = new ToolStripProgressBar();
            pb.Maximum = 100;
            pb.Minimum = 0;
            pb.Value = 0;
            statusStrip_ep.Items.Add(pb);
            //запись файла сеанса в каталог пользователя AppData
            String appDataDir = System.Windows.Forms.Application.UserAppDataPath;
            String appName = System.Windows.Forms.Application.ProductName;
            String fileName = appDataDir + "\\" + appName + ".snc";
            writeSeance(fileName);
            pb.Value = 100;
            statusStrip_ep.Items.Remove(pb);
        }

        /// <summary>
        /// Writes the session as plain UTF-8 text, one value per line: the file count, then four
        /// lines per file (scaleX, scaleY, dir, name), then the direction line, then eight lines
        /// per record. loadSeance reads the lines back in exactly this order, so adding, removing
        /// or reordering a field here must be done there too. Numbers are written with the current
        /// culture's formatting, and loadSeance parses them with the current culture. The method
        /// always returns true.
        /// </summary>
        private bool writeSeance(String fileName)
        {
            using (StreamWriter w = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                //запись информации о файлах сеанса
                w.WriteLine(fileList.Count.ToString());
                for (int j = 0; j < fileList.Count; j++)
                {
                    FileRecord fr = fileList[j];
                    w.WriteLine(fr.scaleX.ToString());
                    w.WriteLine(fr.scaleY.ToString());
                    w.WriteLine(fr.dir.ToString());
                    w.WriteLine(fr.fileName);
                }
                //направление роста пикетажа
                w.WriteLine(direction.ToString());
                //запись данных сеанса
                for (int i = 0; i < dataList.Count; i++)
                {
                    DataRecord dr = dataList.getRecord(i);
                    try
                    {
                        // All eight strings are built before anything is written. If one
                        // conversion throws, the record is skipped whole and the file keeps its
                        // eight-line grouping, which the reader depends on.
                        String otmPr = dr.Otm_prof.ToString();
                        String distPr = dr.Dist_prof.ToString();
                        String pk = dr.Picket;
                        String otmPo = dr.Otm_podv.ToString();
                        String distPo = dr.Dist_podv.ToString();
                        String chk = dr.Checked.ToString();
                        String pkLn = dr.PicketLength.ToString();
                        String fn = dr.FileName;
                        w.WriteLine(otmPr);
                        w.WriteLine(distPr);
                        w.WriteLine(pk);
                        w.WriteLine(otmPo);
                        w.WriteLine(distPo);
                        w.WriteLine(chk);
                        w.WriteLine(pkLn);
                        w.WriteLine(fn);
                    }
                    catch
                    { }
                }
                w.Close();
            }
            return true;
        }

        /// <summary>
        /// Asks for confirmation, then replaces the current data with the saved session. The undo
        /// history is cleared and its controls disabled first, because the old snapshots do not
        /// belong to the loaded data.
        /// </summary>
        private void загрузитьСеансToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //проверка, есть ли сеанс
            if (MessageBox.Show("Загрузить предыдущий сеанс редактирования?\nВсе несохраненные данные будут потеряны.", "Запрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                //индикация процесса
                ToolStripProgressBar pb = new ToolStripProgressBar();
                pb.Maximum = 100;
                pb.Minimum = 0;
                pb.Value = 0;
                statusStrip_ep.Items.Add(pb);
                //загрузка файла сеанса из каталога пользователя AppData
                String appDataDir = System.Windows.Forms.Application.UserAppDataPath;
                String appName = System.Windows.Forms.Application.ProductName;
                String fileName = appDataDir + "\\" + appName + ".snc";
                // With no saved session the temporary progress bar is removed before the warning,
                // and nothing is changed.
                if (!File.Exists(fileName))
                {
                    statusStrip_ep.Items.Remove(pb);
                    MessageBox.Show("Сохраненный сеанс не найден", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                undoFiler.clear(); //очистка файла отмен                
                undoBtn.Enabled = false;
                redoBtn.Enabled = false;
                отменитьToolStripMenuItem.Enabled = false;
                восстановитьToolStripMenuItem.Enabled = false;                
                loadSeance(fileName);
                pb.Value = 33;
                //графический вывод данных
                clearTable();
                pb.Value = 66;
                fillTable();
                pb.Value = 100;
                statusStrip_ep.Items.Remove(pb);
            }
        }

        private bool loadSeance(String fileName)
        {
            // dataList and fileList are emptied before reading, so if the load fails part way, the
            // lists keep only the records read so far.
            dataList.clear();
            fileList.Clear();
            //считывание сеанса
            using (StreamReader r = new StreamReader(fileName, Encoding.UTF8))
            {
                //загрузка информации о файлах сеанса
                String fileCountStr = r.ReadLine();
                if (fileCountStr == null) fileCountStr = "";
                // The first line gives how many four-line file blocks follow; for example "2"
                // means eight lines of file data before the direction line.
                int fileCount = Convert.ToInt32(fileCountStr);
                for (int i = 0; i < fileCount; i++)
                {
                    FileRecord fr = new FileRecord();
                    String scaleXStr = r.ReadLine();
                    String scaleYStr = r.ReadLine();
                    String dirStr = r.ReadLine();
                    String fileName1 = r.ReadLine();
                    if (scaleXStr == null) scaleXStr = "";
                    if (scaleYStr == null) scaleYStr = "";
                    if (dirStr == null) dirStr = "";
                    if (fileName1 == null) fileName1 = "";
                    fr.scaleX = Convert.ToDouble(scaleXStr);
                    fr.scaleY = Convert.ToDouble(scaleYStr);
                    fr.dir = Convert.ToInt32(dirStr);
                    fr.fileName = fileName1;
                    fileList.Add(fr);
                }
                //направление роста пикетажа
                String directionStr = r.ReadLine();
                if (directionStr == null) directionStr = "";
                direction = Convert.ToInt32(directionStr);
                //загрузка данных сеанса
                String otmPrStr = "";
                String distPrStr = "";
                String pk = "";
                String otmPoStr = "";
                String distPoStr = "";
                String chk = "";
                String pkLnStr = "";
                String fn = "";
                // Records are read until end of file. A null first line ends the loop cleanly, so
                // a file that ends exactly on a record boundary loads without error.
                while ((otmPrStr = r.ReadLine()) != null)
                {
                    distPrStr = r.ReadLine();
                    if (distPrStr == null) distPrStr = "";
                    pk = r.ReadLine();
                    if (pk == null) pk = "";
                    otmPoStr = r.ReadLine();
                    if (otmPoStr == null) otmPoStr = "";
                    distPoStr = r.ReadLine();
                    if (distPoStr == null) distPoStr = "";
                    chk = r.ReadLine();
                    if (chk == null) chk = "";
                    pkLnStr = r.ReadLine();
                    if (pkLnStr == null) pkLnStr = "";
                    fn = r.ReadLine();
                    if (fn == null) fn = "";
                    double otmPr1 = Convert.ToDouble(otmPrStr);
                    double distPr1 = Convert.ToDouble(distPrStr);
                    double otmPo1 = Convert.ToDouble(otmPoStr);
                    double distPo1 = Convert.ToDouble(distPoStr);
                    // Reads back bool.ToString output, "True" or "False", which Convert.ToBoolean
                    // accepts.
                    bool chk1 = Convert.ToBoolean(chk);
                    double pkLn1 = Convert.ToDouble(pkLnStr);
                    DataRecord dr = new DataRecord();
                    dr.Otm_prof = otmPr1;
                    dr.Dist_prof = distPr1;
                    dr.Picket = pk;
                    dr.Otm_podv = otmPo1;
                    dr.Dist_podv = distPo1;
                    dr.Checked = chk1;
                    dr.PicketLength = pkLn1;
                    dr.FileName = fn;
                    dataList.addRecord(dr);
                }
                r.Close();
            }
            return true;
        }

        /// <summary>
        /// Adds one drawing's data to the session: records its file entry, builds profile records
        /// from otmArray/distArray, builds picket records from the other four arrays, merges the
        /// two lists and appends copies to dataList. Existing records are kept, so loading several
        /// drawings accumulates data. otmArray and distArray must be the same length, and so must
        /// the four picket arrays; the picket loop indexes all four by otmPdvArray.Count, so a
        /// shorter array throws. Afterwards picket lengths are recalculated and the grid is rebuilt
        /// and resized.
        /// </summary>
        public void loadGroup(String fileName, int fileDir, double scX, double scY, double otmetka, ref List<double> otmArray, ref List<double> distArray, ref List<double> otmPdvArray, ref List<double> distPdvArray, ref List<String> pkArray, ref List<double> pkLengthArray)
        {
            //сбор информации о файле
            FileRecord fr = new FileRecord();
            fr.fileName = fileName;
            fr.scaleX = scX;
            fr.scaleY = scY;
            fr.dir = fileDir;
            //сохраняем информацию о файле
            fileList.Add(fr);
            //сбор данных профиля "Принципиальный продольный профиль"
            DataRecordList dL = new DataRecordList();

            // Turns absolute distances into the gap to the next point. Each record's Dist_prof is
            // set when the following point arrives. For example, distances 0, 10, 25 give
            // Dist_prof values 10, 15 and then 0 for the last record.
            double lastDist = 0; //счетчик расстояний для корректного расчета дистанций точек ЛСС
            for (int i = 0; i < otmArray.Count; i++)
            {
                double otmProf = otmArray[i];
                double distProf = distArray[i];

                DataRecord dr = new DataRecord();
                dr.Otm_prof = otmProf;
                if (dL.Count > 0)
                    dL.getRecord(dL.Count - 1).Dist_prof = distProf - lastDist;
                lastDist = distProf;
                dr.FileName = fileName;
                dL.addRecord(dr);
            }
            DataRecord last = dL.getRecord(dL.Count - 1);
            if (last != null)
                last.Dist_prof = 0.0;
            //сбор данных профиля "Нивелировка пикетажа"
            DataRecordList pL = new DataRecordList();
            for (int i = 0; i < otmPdvArray.Count; i++)
            {
                double otmProf = otmPdvArray[i];
                double distProf = distPdvArray[i];
                String pk = pkArray[i];
                double pkLn = pkLengthArray[i];
                //создание записи данных
                DataRecord dr = new DataRecord();
                // NaN profile values mark a record that carries only picket (table) data. The
                // drawing code skips any record whose profile elevation or distance is NaN.
                dr.Otm_prof = Double.NaN;
                dr.Dist_prof = Double.NaN;
                dr.Otm_podv = otmProf;
                dr.Dist_podv = distProf;
                dr.Picket = pk;
                dr.PicketLength = pkLn;
                dr.FileName = fileName;
                pL.addRecord(dr);
            }
            //объединение данных в результирующее хранилище                       
            dL.MergeLists(ref pL);
            for (int i = 0; i < dL.Count; i++)
            {
                DataRecord dr = dL.getRecord(i);
                // Each merged record is copied into a new DataRecord before it goes into dataList,
                // so dataList does not hold the objects that dL used during the merge.
                DataRecord ndr = new DataRecord();
                ndr.Copy(dr);
                dataList.addRecord(ndr);
            }
            dataList.CalcPicketLength(settings.pkLengthPrec); //расчет длины пикетов
            formTable(); //подготовка формата таблицы     
            fillTable(); //вывод данных в таблицу
            table_ep_Resize(null, null);
        }

        /// <summary>
        /// Same steps as the ref overload above: adds the file entry, builds and merges profile and
        /// picket records, appends copies to dataList, recalculates picket lengths and rebuilds the
        /// grid. The arrays are passed by value; neither overload reassigns them.
        /// </summary>
        public void loadGroup(String fileName, int fileDir, double scX, double scY, double otmetka, List<double> otmArray, List<double> distArray, List<double> otmPdvArray, List<double> distPdvArray, List<String> pkArray, List<double> pkLengthArray)
        {
            //сбор информации о файле
            FileRecord fr = new FileRecord();
            fr.fileName = fileName;
            fr.scaleX = scX;
            fr.scaleY = scY;
            fr.dir = fileDir;
            //сохраняем информацию о файле
            fileList.Add(fr);
            //сбор данных профиля "Принципиальный продольный профиль"
            DataRecordList dL = new DataRecordList();

            // Same gap conversion as the other overload: distances 0, 10, 25 become Dist_prof 10,
            // 15, 0.
            double lastDist = 0; //счетчик расстояний для корректного расчета дистанций точек ЛСС
            for (int i = 0; i < otmArray.Count; i++)
            {
                double otmProf = otmArray[i];
                double distProf = distArray[i];

                DataRecord dr = new DataRecord();
                dr.Otm_prof = otmProf;
                if (dL.Count > 0)
                    dL.getRecord(dL.Count - 1).Dist_prof = distProf - lastDist;
                lastDist = distProf;
                dr.FileName = fileName;
                dL.addRecord(dr);
            }
            DataRecord last = dL.getRecord(dL.Count - 1);
            if (last != null)
                last.Dist_prof = 0.0;
            //сбор данных профиля "Нивелировка пикетажа"
            DataRecordList pL = new DataRecordList();
            for (int i = 0; i < otmPdvArray.Count; i++)
            {
                double otmProf = otmPdvArray[i];
                double distProf = distPdvArray[i];
                String pk = pkArray[i];
                double pkLn = pkLengthArray[i];
                //создание записи данных
                DataRecord dr = new DataRecord();
                dr.Otm_prof = Double.NaN;
                dr.Dist_prof = Double.NaN;
                dr.Otm_podv = otmProf;
                dr.Dist_podv = distProf;
                dr.Picket = pk;
                dr.PicketLength = pkLn;
                dr.FileName = fileName;
                pL.addRecord(dr);
            }
            //объединение данных в результирующее хранилище                       
            dL.MergeLists(ref pL);
            for (int i = 0; i < dL.Count; i++)
            {
                DataRecord dr = dL.getRecord(i);
                DataRecord ndr = new DataRecord();
                ndr.Copy(dr);
                dataList.addRecord(ndr);
            }
            dataList.CalcPicketLength(settings.pkLengthPrec); //расчет длины пикетов
            formTable(); //подготовка формата таблицы     
            fillTable(); //вывод данных в таблицу
            table_ep_Resize(null, null);
        }
        #endregion

        #region Вывод профиля
        /// <summary>
        /// Asks the user for an insertion point and, if one is given, adds an open polyline with
        /// colour index 1 on layer "0" to model space. outList must hold cumulative distances in
        /// Dist_prof, as built by the full-profile handler. Vertex heights are elevation
        /// differences divided by fr.scaleY; horizontal offsets are distances divided by fr.scaleX.
        /// The transaction is ended whether or not a point was picked, so cancelling the prompt
        /// adds nothing.
        /// </summary>
        private void createProfile(ref DataRecordList outList, ref FileRecord fr)
        {
            Transaction tr;
            CSAcadLibrary.AcDbClass.startTransaction(out tr);

            Editor ed = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptPointResult pr = ed.GetPoint("\nВведите точку вставки профиля: ");
            // After the point prompt, the command prompt text is written in Russian when the
            // LOCALE system variable is "RUS", otherwise in English.
            if (Convert.ToString(HostMgd.ApplicationServices.Application.GetSystemVariable("LOCALE")).Equals("RUS"))
                ed.WriteMessage("\nКоманда: ");
            else
                ed.WriteMessage("\nCommand: ");
            Point3d pc = new Point3d();
            if (pr.Status == PromptStatus.OK)
            {
                pc = pr.Value;
                //	Create a red polyline
                Polyline acPoly = new Polyline();
                acPoly.SetDatabaseDefaults();
                acPoly.Reset(false, 0);
                acPoly.Elevation = 0.0;
                Point2d pc2 = new Point2d(pc.X, pc.Y);
                double previous = 0.0;
                // The reversed branch runs when the file's direction differs from the session's.
                // Heights are then measured from the last record, and x runs back from the last
                // record's distance. For example, cumulative distances 0, 10, 25 give dx 25, 15, 0
                // (before scaling). Each vertex is inserted at index 0, so the finished polyline
                // starts at the insertion point and runs in the file's own direction.
                if ((fr.dir == 0 && direction == 1) || (fr.dir == 1 && direction == 0))
                {
                    double temp_dist = 0.0;
                    if (outList.Count > 0)
                    {
                        DataRecord dr = outList.getRecord(outList.Count - 1);
                        previous = dr.Otm_prof;
                        temp_dist = dr.Dist_prof;
                    }
                    Point2d last_pnt = new Point2d();
                    for (int i = 0; i < outList.Count; i++)
                    {
                        DataRecord dr = outList.getRecord(i);
                        if ((!Double.IsNaN(dr.Otm_prof)) && (!Double.IsNaN(dr.Dist_prof)))
                        {
                            //	Add the new vertex
                            double dy = (dr.Otm_prof - previous) / fr.scaleY;
                            double dx = (temp_dist - dr.Dist_prof) / fr.scaleX;
                            Point2d new_pnt = new Point2d(pc2.X + dx, pc2.Y + dy);
                            //2015-05-21 удаленик дублирующих элементов
                            if ((!last_pnt.Equals(new_pnt)) || (i == 0))
                                acPoly.AddVertexAt(0, new_pnt, 0, 0, 0);
                            last_pnt = new_pnt;
                        }
                    }
                }
                else
                {
                    // In the forward branch heights are relative to the first record, and dx is
                    // the cumulative distance itself, so the first point lands on the insertion
                    // point.
                    if (outList.Count > 0)
                        previous = outList.getRecord(0).Otm_prof;

                    Point2d last_pnt = new Point2d();
                    int cnt = 0;
                    for (int i = 0; i < outList.Count; i++)
                    {
                        DataRecord dr = outList.getRecord(i);
                        if ((!Double.IsNaN(dr.Otm_prof)) && (!Double.IsNaN(dr.Dist_prof)))
                        {
                            //	Add the new vertex
                            double dy = (dr.Otm_prof - previous) / fr.scaleY;
                            double dx = dr.Dist_prof / fr.scaleX;
                            Point2d new_pnt = new Point2d(pc2.X + dx, pc2.Y + dy);
                            //2015-05-21 удаление дублирующих элементов
                            if ((!last_pnt.Equals(new_pnt)) || (i == 0))
                            {
                                // cnt counts the vertices actually added, so each new vertex goes
                                // on the end even when duplicates were skipped.
                                acPoly.AddVertexAt(cnt, new_pnt, 0, 0, 0);
                                cnt++;
                            }
                            last_pnt = new_pnt;
                        }
                    }
                }
                acPoly.ColorIndex = 1;
                acPoly.Normal = new Vector3d(0.0, 0.0, 1.0);
                acPoly.Layer = "0";
                acPoly.Closed = false;
                //	Add the new object to the block table record and the transaction
                CSAcadLibrary.AcDbClass.appendObjectMS(ref tr, acPoly);
            }
            CSAcadLibrary.AcDbClass.endTransaction(ref tr);
        }
        #endregion       

        /// <summary>
        /// Overwrites every record's profile elevation and distance with its Otm_podv and Dist_podv
        /// values. A snapshot is pushed to undoFiler first, so the change can be undone; the redo
        /// controls are not changed here.
        /// </summary>
        private void сброситьДанныеПодвалаВПрофильToolStripMenuItem_Click(object sender, EventArgs e)
        {
            undoFiler.add(dataList);
            undoBtn.Enabled = true;
            отменитьToolStripMenuItem.Enabled = true;
            for (int i = 0; i < dataList.Count; i++)
            {
                DataRecord dr = dataList.getRecord(i);
                dr.Otm_prof = dr.Otm_podv;
                dr.Dist_prof = dr.Dist_podv;
            }
            clearTable();
            fillTable();            
        }

        private void exitBtn_Click(object sender, EventArgs e)
        {
            выходToolStripMenuItem_Click(null, null);
        }

        private void экспортВExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            if (saveFileDialog_Excel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Writes the grid, including fixed cells, in its displayed form to the chosen
                // Excel file. dataList is not involved.
                table_ep.SaveGrid(saveFileDialog_Excel.FileName, C1.Win.C1FlexGrid.FileFormatEnum.Excel, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells | C1.Win.C1FlexGrid.FileFlags.AsDisplayed);
            }
        }

        /// <summary>
        /// After confirmation, replaces the grid's contents with the chosen Excel file. Only the
        /// grid is loaded; dataList and the undo history are not changed by this handler.
        /// </summary>
        private void импортИзExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Загрузить данные из файла Excel?\nВсе несохраненные данные будут потеряны.", "Запрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                if (openFileDialog_Excel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    clearTable();
                    table_ep.LoadGrid(openFileDialog_Excel.FileName, C1.Win.C1FlexGrid.FileFormatEnum.Excel, C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);                    
                }
        }

        /// <summary>
        /// Builds a list of cumulative distances from dataList and draws it as a polyline in the
        /// active drawing, using the scale and direction of the fileList entry whose name matches
        /// the active document. Nothing is done when the grid holds only its first row or column.
        /// </summary>
        private void отрисоватьПолныйПрофильToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((table_ep.Rows.Count <= 1) || (table_ep.Cols.Count <= 1))
                return;

            ToolStripProgressBar pb = new ToolStripProgressBar();
            pb.Minimum = 0;
            pb.Value = 0;

            DataRecordList tdL = new DataRecordList();            
            double lastDist = 0.0;
            // Maximum is Count - 1 because the loop sets Value to the record index, from 0 up to
            // Count - 1.
            pb.Maximum = dataList.Count - 1;
            statusStrip_ep.Items.Add(pb);
            for (int i = 0; i < dataList.Count; i++)
            {
                pb.Value = i;
                double otmProf = 0.0;
                double distProf = 0.0;
                try
                {
                    DataRecord dr = dataList.getRecord(i);
                    otmProf = dr.Otm_prof;
                    distProf = dr.Dist_prof;
                }
                catch
                {
                    continue;
                }
                DataRecord ndr = new DataRecord();
                ndr.Otm_prof = otmProf;
                // Each record gets the distance reached so far, then its own gap is added. For
                // example, Dist_prof 10, 15, 0 become cumulative distances 0, 10, 25.
                ndr.Dist_prof = lastDist;
                tdL.addRecord(ndr);
                // A record without a profile distance (a table-only one) adds no segment.
                if (!Double.IsNaN(distProf))
                    lastDist += distProf;
            }
            //определение индекса файла
            bool report = false;
            FileRecord fr = new FileRecord();
            // fr ends as the entry whose file name equals the active document's Name; that entry's
            // scales and direction are used for drawing.
            for (int i = 0; i < fileList.Count; i++)
            {
                fr = fileList[i];
                if (HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Name.Equals(fr.fileName))
                {
                    report = true;
                    break;
                }
            }
            if (report == false)
            {
                MessageBox.Show("В списке файлов не найден текущий чертеж", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The form is hidden while the user picks a point in the drawing. The document is
            // locked because the polyline is written to it from this form rather than from a
            // command.
            this.Hide();
            DocumentLock l = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument();
            createProfile(ref tdL, ref fr);
            // The lock is released before the form is shown again.
            l.Dispose();
            this.Show();            
            statusStrip_ep.Items.Remove(pb);
        }

        private void fullProfileBtn_Click(object sender, EventArgs e)
        {
            // Passes null sender and args, which the full-profile handler does not read.
            отрисоватьПолныйПрофильToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose, then lets the base
        /// Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
