/*
 * Drives a modal trench-editing dialog with nine tabs, each holding one grid of stretches given by
 * start and end pickets. Each tab is backed by one TrenchFormData entry in trenchData, which fills
 * its grid through the public add* methods and reads rows back through the get* methods. Small
 * edits (a combo value, a text cell beyond the length column) are validated and written back at
 * once through trenchUpdate. Larger actions (new tab, picket edits, insert, delete, join, undo,
 * picking a point, mode switches) store a keyword in closeStatus, set DialogResult.Retry and
 * close, so whoever showed the form can act on the keyword and show a fresh form. Setting lists
 * for the combo columns come from sections of a plain-text settings file read by
 * readSettingSection.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace MnpNetDialogs
{
    public partial class TrenchForm : System.Windows.Forms.Form
    {
        // Результирующий перечень обьектов с данными вкладок диалогового окна
        public List<TrenchFormData> trenchData;

        // Вкладка диалогового окна, на которую необходимо перейти при появлении диалога
        public int curTab;

        // Текст сообщения, которое будет отображено после открытия окна диалога
        public string startMessage;

        /// <summary>
        /// Keyword for the action that closed the dialog with DialogResult.Retry, such as
        /// "TabChanged", "InsertButton" or "SelectStartCol". An empty string means no such action
        /// is pending. The OK button resets it to empty. tabControl_SelectedIndexChanged ignores
        /// tab switches while it is non-empty, so a page change made during another close does not
        /// overwrite the first keyword.
        /// </summary>
        public string closeStatus = "";

        // Колонка и строка мыши на текущей гриде
        private int mouseRow = -1;
        /// <summary>
        /// Both values are set by OnMouseEnter from the last hovered cell and stay -1 until then. A
        /// value of -1 also stands for a header cell. The context-menu handlers use them instead of
        /// the selection, because right-clicking does not necessarily move the current cell.
        /// </summary>
        private int mouseCol = -1;

        /// <summary>
        /// First and last index of fully selected rows, as found by MultiSelectCheck. Both stay -1
        /// when no whole row is selected. The fields are public so the caller can read the joined
        /// range after a "JoinPrevButton" or "JoinNextButton" close.
        /// </summary>
        public int selectRowsStart = -1;
        public int selectRowsEnd = -1;

        // Подрежим сечения
        public int sectSubTab = 3;

        // Отрисовка сечения с учетом углов
        public int trueWidth = 1;

        // Константы - вкладки диалогового окна
        const int sectTab = 0;      // Сечение
        /// <summary>
        /// The tab indices must match the order in which the pages are added to tabControl. curTab
        /// is copied straight from tabControl.SelectedIndex, and getGrid maps these constants to
        /// grids, so reordering the pages without changing the constants would pair a tab with the
        /// wrong grid and the wrong trenchData entry.
        /// </summary>
        const int gruntTab = 1;     // Грунты
        const int razrTab = 2;      // Технология разработки
        const int podsTab = 3;      // Подсыпка и обсыпка
        const int tampTab = 4;      // Выборка дна под трамбовку
        const int StoneTab = 5;      // Выборка валунов
        const int LevellingTab = 6; // Нивелировка

        const int BottomPrepareTab = 7; // Подготовка дна траншеи

        const int addTab = 8;      // Дополнительные характеристики
        /// <summary>
        /// trenchData must hold exactly this many entries, one per tab. Both the constructor and
        /// TrenchForm_Load refuse to work with any other count.
        /// </summary>
        const int TabCount = 9;     // Количество вкладок

        // Коды результата операций
        private const int OkCode = 5100;
        /// <summary>
        /// EmptyCode marks a blank or special value that is neither written nor reported.
        /// </summary>
        private const int EmptyCode = 5000;
        /// <summary>
        /// Result codes shared with Utils.stringToDouble and the trenchData entries. Callers
        /// compare these codes for equality only, so only their distinctness matters.
        /// </summary>
        private const int ErrorCode = -5001;

        /// <summary>
        /// Stays false through the constructor and most of TrenchForm_Load. While it is false,
        /// handlers that would close the dialog or write data return at once. This lets the code
        /// set radio buttons, check boxes, combos and the selected tab during setup without
        /// triggering a close. It is set true only as the last step of TrenchForm_Load.
        /// </summary>
        private bool fullLoad = false;

        /// <summary>
        /// True only while ContextMenuItemMultiEdit_Click applies one value to many cells. In that
        /// state trenchUpdate skips its own UndoStore, so the whole multi-cell edit is undone as a
        /// single step rather than one step per cell.
        /// </summary>
        private bool multiEdit = false;

        // Точность отображения длины
        private const int LengthPrec = 2;

        // Номер колонки длины участка
        private const int LenCol = 4;

        // Режим проекта(0) и отчета(1)
        private readonly int reportRegim;

        // Имя файла с сохраненными параметрами
        private readonly string razrabFilePath;

        /// <summary>
        /// Raw lines of the trench-preparation settings section, each holding fields separated by
        /// ';'. Field 0 feeds the PreparyTopHCol list, field 1 the PreparyTopCol list and field 2
        /// the PreparyCol list. dataGridViewRazrab_CellValueChanged searches these lines again to
        /// fill the two top-layer cells when the bottom preparation changes.
        /// </summary>
        private List<string> razrabPreparePopup = new List<string>();

        /// <summary>
        ///  Конструктор диалогового окна
        /// </summary>
        /// <param name="CurTab">Вкладка, на которую осуществляется переход после открытия окна</param>
        /// <param name="ReportRegim">Режим проектирования(0) или отчета(1) траншей</param>
        /// <param name="StartMessage">Сообщение, отображаемое после открытия диалога</param>
        /// <param name="TrenchData">Исходные данные диалога</param>
        public TrenchForm(int CurTab, int ReportRegim, int SectSubTab, int TrueWidth, 
                          int RazrSubTab, string StartMessage, List<TrenchFormData> TrenchData,
                          string RazrabFilePath)
        {
            // The grid columns must exist before the popups and rows are added below, and every
            // later step relies on the controls created here.
            InitializeComponent();
            
            curTab = CurTab;
            sectSubTab = SectSubTab;
            trueWidth = TrueWidth;
            // The RazrabotkaSubTab setter checks the matching radio button and sets column
            // visibility on the Razrab grid. It runs here while fullLoad is false, so the
            // resulting CheckedChanged events do not close the form.
            RazrabotkaSubTab = RazrSubTab;

            startMessage = StartMessage;

            trenchData = TrenchData;
            reportRegim = ReportRegim;
            razrabFilePath = RazrabFilePath;

            // Подготовка траншей

            readSettingSection(ref razrabPreparePopup, razrabFilePath, "Подготовка траншеи (список строк, только для диалоговых окон)");

            // An empty entry is added to each preparation list first. This lets a cell be cleared,
            // and it keeps "" a valid cell value for rows without preparation.
            addPopup(dataGridViewRazrab, "PreparyTopHCol", "");
            addPopup(dataGridViewRazrab, "PreparyTopCol", "");
            addPopup(dataGridViewRazrab, "PreparyCol", "");

            foreach (string str in razrabPreparePopup)
            {
                // Each settings line spreads across three lists. For a line "a; b; c", the list
                // for PreparyTopHCol gets "a", PreparyTopCol gets "b" and PreparyCol gets "c",
                // after trimming.
                addPopup(dataGridViewRazrab, "PreparyTopHCol", razrabPrepareStr(str, 0));
                addPopup(dataGridViewRazrab, "PreparyTopCol", razrabPrepareStr(str, 1));
                addPopup(dataGridViewRazrab, "PreparyCol", razrabPrepareStr(str, 2));
            }

            // Грунты подсыпки, замены

            List<string> podsyp = new List<string>();

            // The same soil list feeds all three soil columns of the Podsyp grid. Each column also
            // gets an empty entry first, so "no soil" remains selectable.
            readSettingSection(ref podsyp, razrabFilePath, "Грунты подсыпки, обсыпки, замены");

            addPopup(dataGridViewPodsyp, "SubstGruntCol", "");
            addPopup(dataGridViewPodsyp, "PodsypGruntCol", "");
            addPopup(dataGridViewPodsyp, "PrisypGruntCol", "");

            foreach (string str in podsyp)
            {
                addPopup(dataGridViewPodsyp, "SubstGruntCol", str);
                addPopup(dataGridViewPodsyp, "PodsypGruntCol", str);
                addPopup(dataGridViewPodsyp, "PrisypGruntCol", str);
            }

            // Список валунов

            List<string> stoneNames = new List<string>();

            // If this section is missing or empty, the fixed percentage list in the else branch is
            // used instead.
            readSettingSection(ref stoneNames, razrabFilePath, "Выбор валунов (список строк, только для диалоговых окон)");

            // readSettingSection leaves the list empty when the section is not found. It also
            // returns early without filling the list when razrabFilePath is null or empty, which
            // lands here too.
            if (stoneNames != null && stoneNames.Count >= 1)
            {
                foreach (string str in stoneNames)
                {
                    addStonePopup(str);
                }
            }
            else
            {
                // Список валунов по умолчанию
                addStonePopup("10%");
                addStonePopup("20%");
                addStonePopup("30%");
                addStonePopup("40%");
                addStonePopup("50%");
                addStonePopup("60%");
                addStonePopup("70%");
            }
            
            // контроль корректности входного параметра trenchData
            if (trenchData == null || trenchData.Count != TabCount)
            {
                // A wrong count stops filling the grids, leaving them empty. TrenchForm_Load then
                // repeats this check and closes the form.
                MessageBox.Show("TabCount", "СПЛИТ");
                return;
            }

            // цикл по вкладкам, заполняем гриды данными
            for (int tab = 0; tab < trenchData.Count; tab++)
            {
                // Построение массива попапов для выбора категорий траншей
                // полностью построенных в диалоговых окнах данного расчета
                trenchData[tab].setPopup(this);

                // Отображение данных на форме в таблицах,
                // т.е. заполнение данных в текущую вкладку диалогового окна
                trenchData[tab].formWriteAll(this);

                // The order per tab matters. setPopup and formWriteAll must have created the grid
                // rows before the row-count check and the length column below can work.
                DataGridView grid = getGrid(tab);
                if (grid == null)
                {
                    MessageBox.Show("oшибка при открытии таблицы", "СПЛИТ");
                    return;
                }

                // The row count of the data object and the number of grid rows must agree.
                // getLength and setLength rely on the same agreement and refuse to work otherwise.
                int cnt = trenchData[tab].count();
                if (cnt != grid.RowCount)
                {
                    MessageBox.Show("trenchData[tab].count", "СПЛИТ");
                    return;
                }
                // цикл по строкам, отдельное заполнение столбца длин
                for (int row = 0; row < cnt; row++)
                    setLength(tab, row, trenchData[tab].getLength(row), LengthPrec);

                // выделяем текущую строку вкладки
                int rowI = CurRow, rowCount = grid.RowCount;
                // rowI comes from CurRow, which reads the current row of the entry at curTab
                // rather than of the tab being filled. The range test keeps the CurrentCell
                // assignment from throwing when that index does not exist in this grid.
                if (rowCount >= 1 && rowI >= 0 && rowI < rowCount)
                    grid.CurrentCell = grid[LenCol, rowI];
            }
        }

        // Установка данных траншеи по умолчанию из файла с настройками
        public static string gepPodsypGruntDefault(string razrabFilePath)
        {
            // Reads the same soil section as the constructor and returns its first entry, or ""
            // when the section is missing, empty or no path is given. The method is static, so it
            // needs no form instance.
            List<string> podsyp = new List<string>();
            readSettingSection(ref podsyp, razrabFilePath, "Грунты подсыпки, обсыпки, замены");
            if (podsyp == null || podsyp.Count < 1)
                return "";

            return podsyp[0];
        }
        #region Current lists properties

        // Возвращает или устанавливает текущую позицию выделения строки на текущей вкладке диалогового окна
        public int CurRow
        {
            // Returns -1 when curTab is outside 0..TabCount-1 or trenchData is missing or too
            // short. Otherwise it delegates to the current() method of the tab's data object.
            get
            {
                if (curTab < 0 || curTab >= TabCount ||
                    trenchData == null || curTab >= trenchData.Count)
                    return -1;
                return trenchData[curTab].current();
            }
            // The setter does no range check on curTab. Callers such as OnCellClick also pass
            // e.RowIndex directly, so -1 for a header click reaches setCurrent unchanged.
            set
            {
                trenchData[curTab].setCurrent(value);
            }
        }

        // Возвращает число строк текущей вкладки
        public int rowCount()
        {

            // Counts the grid on the open tab, including rows hidden by a filter. It assumes
            // getCurGrid is not null, which holds while curTab is 0..8.
            return getCurGrid().Rows.Count;
        }

        #endregion

        #region Common operations with Grid
        // Считывает значения из элементов таблицы
        private int getCell(ref string val, object cellVal)
        {
            // val is reset before the null test, so a null cell leaves "" in the caller's variable
            // and returns EmptyCode rather than OkCode.
            val = "";
            if (cellVal == null)
                return EmptyCode;
            val = cellVal.ToString();
            return OkCode;
        }

        // Считывает значения из элементов таблицы
        private int getCell(ref double val, object cellVal)
        {
            // A null cell yields 0 and EmptyCode. Any other value is converted through its
            // ToString text, and the parse result code of Utils.stringToDouble is passed through.
            // Some callers only compare against OkCode, so for them an empty cell counts as a
            // failed read.
            val = 0;
            if (cellVal == null)
                return EmptyCode;

            return Utils.stringToDouble(ref val, cellVal.ToString());
        }

        // Пополняет список значений в выпадающих списках таблицы
        void addPopup(DataGridView dgv, string column, string value)
        {
            // The cast assumes the named column is a combo-box column. Duplicates are skipped
            // through Items.Contains, so repeated calls with the same text leave a single entry.
            DataGridViewComboBoxColumn combCol = (DataGridViewComboBoxColumn)dgv.Columns[column];

            if (!combCol.Items.Contains(value))
                combCol.Items.Add(value);
        }

        // Возвращает индекс столбца по его имени
        int colIndex(DataGridView dgv, string colName)
        {
            // Throws if colName is not a column of dgv, because Columns[colName] then yields null.
            return dgv.Columns[colName].Index;
        }

        // Возвращает таблицу на данной вкладке
        DataGridView getGrid(int tab)
        {
            // Any index outside the nine tab constants falls through to the default case and
            // returns null. Callers check for null before using the result.
            DataGridView grid = null;
            switch (tab)
            {
                case (sectTab):
                    grid = dataGridViewSection;
                    break;
                case (gruntTab):
                    grid = dataGridViewGrunt;
                    break;
                case (razrTab):
                    grid = dataGridViewRazrab;
                    break;
                case (podsTab):
                    grid = dataGridViewPodsyp;
                    break;
                case (tampTab):
                    grid = dataGridViewTamping;
                    break;
                case (StoneTab):
                    grid = dataGridViewStone;
                    break;
                case (LevellingTab):
                    grid = dataGridViewLevelling;
                    break;
                case (BottomPrepareTab):
                    grid = dataGridViewBottomPrepare;
                    break;
                case (addTab):
                    grid = dataGridViewAdd;
                    break;
                default:
                    break;
            }
            return grid;
        }

        // Возвращает текущую таблицу на открытой вкладке
        DataGridView getCurGrid()
        {
            // The result follows curTab, which is the tab the form was opened on or switched to,
            // not necessarily tabControl.SelectedIndex at the moment of the call.
            return getGrid(curTab);
        }

        // Обновляет свойства объекта при его изменении в таблице
        void trenchUpdate(string colName, int row)
        {
            // Writes one edited row back to the data object of the current tab. getData(row) loads
            // the stored values first, so formRead can overlay only what the grid holds for that
            // row. If formRead accepts the row, the previous state is pushed to undo (unless a
            // multi-edit already did so), onChange reacts to the edited column and setData saves
            // the row.
            if (curTab < 0 || curTab >= TabCount)
                return;

            // считывание данных
            trenchData[curTab].getData(row);

            // formRead pulls the row back from the grid through the public get* methods of this
            // form. That is why those methods must stay consistent with the columns filled by the
            // add* methods.
            int res;
            res = trenchData[curTab].formRead(this, row);
            // An empty or special value is neither reported nor written.
            if (res != OkCode && res != EmptyCode)
            {
                // отлавливаем ошибки, вывод сообщений из объектов diag не предусмотрен
                MessageBox.Show("Некорректный ввод!", "СПЛИТ");
            }
            // Only a full OkCode writes the row. EmptyCode, such as a special slope label returned
            // by getType, leaves the stored data untouched.
            if (res == OkCode)
            {
                if (multiEdit == false )
                    trenchData[curTab].UndoStore();
                // запись обьекта
                trenchData[curTab].onChange(this, colName, row);
                trenchData[curTab].setData(row, false);
            }
        }

        // Возвращает длину участка в строке таблицы вкладки
        public int getLength(int tab, int row, ref double length)
        {
            // length is -1 on every failure path, so callers can test it without checking the
            // result code.
            length = -1;
            DataGridView grid = getGrid(tab);
            if (grid == null)
            {
                MessageBox.Show("oшибка при открытии таблицы", "СПЛИТ");
                return ErrorCode;
            }
            // The same count check as in the constructor. A mismatch means the row index could
            // point past the data object's rows.
            if (trenchData[tab].count() != grid.RowCount)
            {
                MessageBox.Show("trenchData[tab].count", "СПЛИТ");
                return ErrorCode;
            }

            // LenCol is 4 in every grid, because each grid starts with Start, pick-start, End,
            // pick-end and Length columns.
            int res = getCell(ref length, grid[LenCol, row].Value);
            if (res != OkCode)
                length = -1;
            return res;
        }

        // Записывает длину участка в строку таблицы вкладки
        private int setLength(int tab, int row, double length, int prec)
        {
            // Formats length with prec decimals through Utils.doubleToStringNZ and writes it into
            // the length column as text.
            DataGridView grid = getGrid(tab);
            if (grid == null)
            {
                MessageBox.Show("oшибка при открытии таблицы", "СПЛИТ");
                return ErrorCode;
            }
            if (trenchData[tab].count() != grid.RowCount)
            {
                MessageBox.Show("trenchData[tab].count", "СПЛИТ");
                return ErrorCode;
            }

            // The cell stores text, not a number, so getLength parses it again on the way back.
            string lengthStr = Utils.doubleToStringNZ(length, prec);
            grid[LenCol, row].Value = lengthStr;
            return OkCode;
        }

        // Возвращает пикеты начала и конца участка на текущей вкладке
        public int getPikets(int index, ref string piket1, ref string piket2)
        {
            // Works on the open tab only and reads the fixed positions 0 and 2, the start and end
            // picket columns, which exist in every grid.
            if (index < 0 || index >= getCurGrid().Rows.Count)
                return ErrorCode;

            int res = OkCode;

            // Both pickets are always read, so the caller gets whatever text is present even when
            // one of them is empty and the result is ErrorCode.
            if (getCell(ref piket1, getCurGrid()[0, index].Value) != OkCode)
                res = ErrorCode;

            if (getCell(ref piket2, getCurGrid()[2, index].Value) != OkCode)
                res = ErrorCode;

            return res;
        }
        #endregion

        #region Common functions

        /// <summary>
        /// Reads one section of the settings text file. A line containing "$" starts a section. The
        /// section is entered when that line contains the section name, and reading stops at the
        /// next "$" line after it. Within the section, only lines containing "#" are kept, with
        /// every "#" removed and the text trimmed. For example, "$ Грунты подсыпки, обсыпки,
        /// замены", then "# песок", then "# гравий" gives ["песок", "гравий"]. Returns ErrorCode
        /// for a null list or an empty path. Otherwise it returns OkCode, even if the section was
        /// never found, in which case the list is empty.
        /// </summary>
        private static int readSettingSection(ref List<string> resultList, string filePath, string section)
        {
            if (resultList == null || filePath == null || filePath.Length < 1)
                return ErrorCode;

            // The list is cleared before reading, so a reused list never keeps entries from an
            // earlier section.
            resultList.Clear();

            // Encoding.Default is the system's ANSI code page on .NET Framework, so the file must
            // be saved in that encoding for the Cyrillic section names to match. A missing file
            // makes the StreamReader constructor throw rather than return.
            StreamReader rd = new StreamReader(filePath, Encoding.Default);
            if (rd == null)
                return ErrorCode;

            bool readFlag = false;

            for (; ; )
            {
                string diagStr = rd.ReadLine();       // Считываем строку целиком
                if (diagStr == null)
                    break;

                // Встретили первый разделитель
                if (diagStr.Contains("$"))
                {
                    // A second "$" line ends the section. Without this break, later sections whose
                    // header also contains the name would be appended too.
                    if (readFlag == true)
                        break;

                    // если первый - то проверяем название раздела
                    if (diagStr.Contains(section) == true)
                        readFlag = true;
                    else
                        readFlag = false;
                }

                // Провека наличия разделителя
                if (readFlag == true)
                {
                    if (diagStr.Contains("#"))
                    {
                        // Removes every "#" in the line, not just the leading marker.
                        string str = diagStr.Replace("#", "");      // Строка без знака разделения строк
                        resultList.Add(str.Trim());
                    }
                }
            }

            // Closing also releases the file handle, so the settings file can be reread each time
            // a dialog is created.
            rd.Close();
            return OkCode;
        }

        // Возвращает поле строки подготовки траншеи (поля разделены знаком ';')
        private string razrabPrepareStr(string row, int col)
        {
            // Returns field col of a ';'-separated settings line, trimmed. For "a; b ;c", col 1
            // gives "b". A null row, a negative col or a col past the last field (col 5 here)
            // gives "".
            if (row == null || col < 0)
                return "";

            string[] parts = row.Split(new char[] { ';' });
            if (col >= parts.Length)
                return "";

            return parts[col].Trim();
        }

        // Установка доступности кнопок и элементов управления
        private void setLock()
        {
            // Both buttons start enabled and each rule below can only disable them. The join
            // buttons are never enabled here, so they keep whatever state onSelectionChanged or
            // the filter handler last set.
            DeleteButton.Enabled = true;
            InsertButton.Enabled = true;

            // Rows on these four tabs cannot be inserted or deleted.
            if (tabControl.SelectedIndex == sectTab || tabControl.SelectedIndex == gruntTab ||
                tabControl.SelectedIndex == tampTab || tabControl.SelectedIndex == LevellingTab)
            {
                DeleteButton.Enabled = false;
                InsertButton.Enabled = false;
            }
            else
            {
                // On the other tabs, Delete needs at least one row. On the Add tab, Insert needs
                // at least one category in CategoryComboBox.
                if (rowCount() < 1)
                    DeleteButton.Enabled = false;
                if (tabControl.SelectedIndex == addTab && CategoryComboBox.Items.Count == 0)
                    InsertButton.Enabled = false;
            }

            // On the Razrab tab, rows can be added or removed only in design mode (reportRegim 0)
            // with the combined sub-view (RazrabotkaSubTab 2).
            if (curTab == razrTab)
            {
                if (reportRegim > 0 || RazrabotkaSubTab != 2)
                {
                    DeleteButton.Enabled = false;
                    InsertButton.Enabled = false;
                }
            }

            // Recomputing stretches by soil layers is only offered on the soils tab.
            zonesByIgeButton.Enabled = curTab == gruntTab;

            // CurRow < 1 also covers -1 (no current row), so joining with the previous row needs a
            // real row with one above it.
            if (CurRow < 1)
                JoinPrevButton.Enabled = false;
            if (CurRow >= rowCount() - 1)
                JoinNextButton.Enabled = false;

            // While any row is hidden by a filter, neighbouring rows in the grid may not be
            // neighbours in the data, so joining is turned off.
            if (FilterIsActive())
            {
                JoinPrevButton.Enabled = false;
                JoinNextButton.Enabled = false;
            }

            // The check box is enabled only when sectSubTab is 2 or 3 and reportRegim is non-zero.
            // For example, sectSubTab 3 with reportRegim 1 enables it, while sectSubTab 1 or
            // reportRegim 0 disables it.
            trueWidthCheckBox.Enabled = !(sectSubTab == 0 || sectSubTab == 1 || reportRegim == 0);

            // RazrabotkaSubTab 1 shows only backfill columns, so the preparation toggle has
            // nothing to act on there.
            if (RazrabotkaSubTab == 1)
                razrPrepareСheckBox.Enabled = false;

            // The Tamping grid is read-only and has no join or default-restore actions.
            if (curTab == tampTab)
            {
                JoinPrevButton.Enabled = false;
                JoinNextButton.Enabled = false;
                DefaultButton.Enabled = false;
            }

            if (curTab == LevellingTab)
            {
                JoinPrevButton.Enabled = false;
                JoinNextButton.Enabled = false;
            }
        }

        #endregion

        #region Section Tab
        /// <summary>
        /// Функция обработки списка всплывающего поля выбора схемы разработки
        /// </summary>
        /// <param name="type"></param>
        public void addTypePopup(string type)
        {
            // Each addXxxPopup method appends one entry to the list of a combo column, skipping
            // duplicates, so the data objects can build the lists before or while adding rows.
            addPopup(dataGridViewSection, "TypeCol", type);
        }

        public void addUklonPopup(string uklon)
        {
            addPopup(dataGridViewSection, "UklonCol", uklon);
        }

        public void addBotWidthPopup(string botWidth)
        {
            addPopup(dataGridViewSection, "BotWidthCol", botWidth);
        }

        /// <summary>
        /// Writes slope and bottom width of one Section row as display text and makes sure that
        /// text is in each column's list, because a combo cell may only hold a listed value.
        /// Out-of-range rows are ignored.
        /// </summary>
        public void setUklonAndBotWidth(int row, double uklon, double botWidth, int prec)
        {
            if (row < 0 || row >= dataGridViewSection.RowCount)
                return;

            // A non-negative slope becomes "1 : " followed by the formatted number. A negative one
            // becomes the standard label, which getType turns back into -1.
            string uklonStr = uklon >= 0
                 ? "1 : " + Utils.doubleToStringNZ(uklon, prec)
                 : "Стандартные";
            // These exact values are overridden with fixed label strings. isSpecialWidthUklon
            // recognises the same labels, so getType returns EmptyCode for them instead of parsing
            // a number.
            if (uklon == 10.1) uklonStr = "Надземная прокладка!";
            if (uklon == 11.11) uklonStr = "Неизв.грунт!";
            if (uklon == 12.12) uklonStr = "Закрытая прокладка";

            // The test is > 0, so a width of 0 shows the standard label, like -1 does, and getType
            // then reads it back as -1.
            string botWidthStr = botWidth > 0
                ? Utils.doubleToStringNZ(botWidth, prec)
                : "Стандартная";
            if (botWidth == 10.1) botWidthStr = "Надземная прокладка!";
            if (botWidth == 12.12) botWidthStr = "Закрытая прокладка";

            addPopup(dataGridViewSection, "UklonCol", uklonStr);
            dataGridViewSection["UklonCol", row].Value = uklonStr;
            addPopup(dataGridViewSection, "BotWidthCol", botWidthStr);
            dataGridViewSection["BotWidthCol", row].Value = botWidthStr;
        }

        /// <summary>
        /// Функция добавляет в конец списка таблицы новый участок сечения
        /// </summary>
        /// <param name="piket1">Пикет начала</param>
        /// <param name="piket2">Пикет конца</param>
        /// <param name="type">Схема разработки</param>
        public void addType(string piket1, string piket2, string type, double uklon, double botWidth, 
                            double deepMin, double deepMid, double deepMax, int prec)
        {
            // Every addXxx method follows the same pattern. It appends an empty row, takes the
            // last index as the new row, and fills only the cells whose values are given. A null
            // picket leaves its cell empty.
            dataGridViewSection.Rows.Add();

            int curRow = dataGridViewSection.Rows.Count - 1;
            if (curRow < 0) return;

            if (piket1 != null) dataGridViewSection["StartCol", curRow].Value = piket1;
            if (piket2 != null) dataGridViewSection["EndCol", curRow].Value = piket2;

            if (type != null)
            {
                // Any scheme text containing the word in either capitalisation is collapsed into
                // the single capitalised entry. All such schemes therefore share one list item and
                // one stored value.
                if (type.Contains("котлован") || type.Contains("Котлован"))
                    type = "Котлован";
                addTypePopup(type);
                dataGridViewSection["TypeCol", curRow].Value = type;
            }

            // The depth values are display-only, since their columns are read-only, and use a
            // fixed 2-decimal format instead of prec.
            setUklonAndBotWidth(curRow, uklon, botWidth, prec);
            dataGridViewSection["DeepMinColumn", curRow].Value = Utils.doubleToStringNZ(deepMin, 2);
            dataGridViewSection["DeepMidColumn", curRow].Value = Utils.doubleToStringNZ(deepMid, 2);
            dataGridViewSection["DeepMaxColumn", curRow].Value = Utils.doubleToStringNZ(deepMax, 2);
        }

        // Специальное значение ширины и (или) откоса
        private bool isSpecialWidthUklon(string value)
        {
            // These labels stand for cases where slope and width carry no number. getType returns
            // EmptyCode for them, so trenchUpdate neither writes nor reports the row.
            return value == "Закрытая прокладка" 
                || value == "Надземная прокладка!"
                || value == "Неизв.грунт!";
        }

		/// <summary>
        /// Функция считывает данные участка сечения в целевые переменные, если считывание
		/// прошло некорректно, то функция возвращает код ошибки
        /// </summary>
        /// <param name="index">Номер участка</param>
        /// <param name="type">Схема разработки</param>
        /// <param name="uklon">Тангенс угла откоса траншеи</param>
        /// <param name="botWidth">Ширина дна траншеи</param>
        /// <returns>Код результата</returns>
        public int getType(int index, ref string type, ref double uklon, ref double botWidth)
        {
            if (index < 0 || index >= dataGridViewSection.Rows.Count)
                return ErrorCode;

            // The incoming type is kept for comparison. If the grid's scheme differs from the
            // value the caller passed in, OkCode is returned at once without reading slope and
            // width. A scheme change therefore reaches the caller while uklon and botWidth keep
            // their old values, and the old slope text is not parsed against the new scheme.
            string typeTmp = type;
            if (getCell(ref type, dataGridViewSection["TypeCol", index].Value) != OkCode)
                return ErrorCode;
            if (type != typeTmp)
                return OkCode;
            
            string uklonStr = null;
            // Both a null cell and a failed read count as an error here. Unlike the scheme, slope
            // and width must always be present.
            if (getCell(ref uklonStr, dataGridViewSection["UklonCol", index].Value) != OkCode
                || uklonStr == null)
                return ErrorCode;
            // For "1 : 1.5", the prefix is removed, 1.5 is parsed and accepted. A negative or
            // unparsable number gives ErrorCode, and trenchUpdate then shows "Некорректный ввод!".
            if (uklonStr == "Стандартные") uklon = -1;
            else if (isSpecialWidthUklon(uklonStr)) return EmptyCode;
            else if (Utils.stringToDouble(ref uklon, uklonStr.Replace("1 : ", "")) != OkCode || uklon < 0)
				return ErrorCode;

            string botWidthStr = null;
            if (getCell(ref botWidthStr, dataGridViewSection["BotWidthCol", index].Value) != OkCode
                || botWidthStr == null)
                return ErrorCode;
            // Width follows the same rules as slope. The standard label gives -1, a special label
            // gives EmptyCode, and anything else must parse to a non-negative number.
            if (botWidthStr == "Стандартная") botWidth = -1;
            else if (isSpecialWidthUklon(botWidthStr)) return EmptyCode;
            else if (Utils.stringToDouble(ref botWidth, botWidthStr) != OkCode || botWidth < 0)
			    return ErrorCode;
            return OkCode;
        }
		#endregion        

        #region Grunt Tab

        /// <summary>
        /// Функция обработки списка всплывающего поля выбора вида грунта для грунтов
        /// </summary>
        /// <param name="grunt"></param>
        public void addGruntPopup(string grunt)
        {
            // Adds a soil name to the Grunt grid's list. addGrunt calls it for each row's soil, so
            // the list always holds every value in use.
            addPopup(dataGridViewGrunt, "GruntCol", grunt);
        }

        /// <summary>
        /// Функция добавляет в конец списка таблицы новые грунты
        /// </summary>
        /// <param name="piket1">Пикет начала</param>
        /// <param name="piket2">Пикет конца</param>
        /// <param name="grunt">Вид грунта</param>
        public void addGrunt(string piket1, string piket2, string grunt)
        {
            // The soil is added to the list before it is assigned, because a combo cell value
            // missing from the column's items would not be accepted by the grid.
            dataGridViewGrunt.Rows.Add();

            int curRow = dataGridViewGrunt.Rows.Count - 1;
            if (curRow < 0) return;

            if (piket1 != null) dataGridViewGrunt["StartColg", curRow].Value = piket1;
            if (piket2 != null) dataGridViewGrunt["EndColg", curRow].Value = piket2;


            if (grunt != null)
            {
                addGruntPopup(grunt);
                dataGridViewGrunt["GruntCol", curRow].Value = grunt;
            }
        }

        /// <summary>
        /// Функция считывает данные из свойства грунта в целевые переменные, если считывание
        /// прошло некорректно, то функция возвращает код ошибки
        /// </summary>
        /// <param name="index">Номер грунта</param>
        /// <param name="grunt"></param>
        /// <returns>Код ошибки</returns>
        public int getGrunt(int index, ref string grunt)
        {
            // Fills grunt with the cell text. A null cell gives "" and ErrorCode, so an empty soil
            // counts as invalid input for formRead.
            if (index < 0 || index >= dataGridViewGrunt.Rows.Count)
                return ErrorCode;

            int res = OkCode;

            if (getCell(ref grunt, dataGridViewGrunt["GruntCol", index].Value) != OkCode)
                res = ErrorCode;

            return res;
        }

        #endregion

		#region Podsyp Tab
        /// <summary>
        /// Функция добавляет в конец списка таблицы новые участки подсыпки
        /// </summary>
        /// <param name="piket1">Пикет начала</param>
        /// <param name="piket2">Пикет конца</param>
        /// <param name="prisyp">вел.подсыпки, обсыпки</param>
        /// <param name="subst">вел.замены грунта</param>
        public void addPodsyp(string piket1, string piket2, double podsyp, double prisyp, double subst, int prec,
                              string podsypkaGrunt, string prisypkaGrunt, string substGrunt)
        {
            // Heights are written as text with prec decimals. Each soil name is added to its own
            // column list before assignment, so any soil in the data can be shown even if it is
            // not in the settings file.
            dataGridViewPodsyp.Rows.Add();

            int curRow = dataGridViewPodsyp.Rows.Count - 1;
            if (curRow < 0) return;

            if (piket1 != null) dataGridViewPodsyp["StartColp", curRow].Value = piket1;
            if (piket2 != null) dataGridViewPodsyp["EndColp", curRow].Value = piket2;

            dataGridViewPodsyp["PodsypCol", curRow].Value = Utils.doubleToStringNZ(podsyp, prec);
            dataGridViewPodsyp["PrisypCol", curRow].Value = Utils.doubleToStringNZ(prisyp, prec);
            dataGridViewPodsyp["SubstCol", curRow].Value = Utils.doubleToStringNZ(subst, prec);

            addPopup(dataGridViewPodsyp, "PodsypGruntCol", podsypkaGrunt);
            dataGridViewPodsyp["PodsypGruntCol", curRow].Value = podsypkaGrunt;

            addPopup(dataGridViewPodsyp, "PrisypGruntCol", prisypkaGrunt);
            dataGridViewPodsyp["PrisypGruntCol", curRow].Value = prisypkaGrunt;

            addPopup(dataGridViewPodsyp, "SubstGruntCol", substGrunt);
            dataGridViewPodsyp["SubstGruntCol", curRow].Value = substGrunt;
        }

        /// <summary>
        /// Функция считывает данные участка подсыпки в целевые переменные, если считывание
        /// прошло некорректно, то функция возвращает код ошибки
        /// </summary>
        /// <param name="index">Номер участка</param>
        /// <param name="prisyp">вел.подсыпки, обсыпки</param>
        /// <param name="subst">вел.замены грунта</param>
        /// <returns>Код ошибки</returns>
        public int getPodsyp(int index, ref double podsyp, ref double prisyp, ref double subst,
                             ref string podsypkaGrunt, ref string prisypkaGrunt, ref string substGrunt)
        {
            // An index outside the grid returns ErrorCode before any output is touched.
            if (index < 0 || index >= dataGridViewPodsyp.Rows.Count)
                return ErrorCode;

            int res = OkCode;

            // Each numeric cell must parse. An empty cell gives EmptyCode from getCell, which
            // counts as an error here, so all three heights are required. All three are still
            // read, so the outputs are filled even when the result is ErrorCode.
            if (getCell(ref podsyp, dataGridViewPodsyp["PodsypCol", index].Value) != OkCode)
                res = ErrorCode;

            if (getCell(ref prisyp, dataGridViewPodsyp["PrisypCol", index].Value) != OkCode)
                res = ErrorCode;

            if (getCell(ref subst, dataGridViewPodsyp["SubstCol", index].Value) != OkCode)
                res = ErrorCode;


            // Soil names never affect the result. An empty soil cell simply gives "".
            getCell(ref podsypkaGrunt, dataGridViewPodsyp["PodsypGruntCol", index].Value);
            getCell(ref prisypkaGrunt, dataGridViewPodsyp["PrisypGruntCol", index].Value);
            getCell(ref substGrunt, dataGridViewPodsyp["SubstGruntCol", index].Value);

            return res;
        }
        #endregion

		#region Razrab Tab

        /// <summary>
        /// Функция обработки списка всплывающего поля выбора технологии разработки траншеи
        /// </summary>
        /// <param name="value"></param>
        public void addRazrabPopup(string value)
        {
            // Extends the list of the Razrab grid's excavation-method combo column with one value,
            // skipping duplicates.
            addPopup(dataGridViewRazrab, "RazrabCol", value);
        }

        public void addZasypPopup(string value)
        {
            // Extends the list of the backfill-method combo column the same way, skipping
            // duplicates.
            addPopup(dataGridViewRazrab, "ZasypCol", value);
        }

        /// <summary>
        /// Функция добавляет в конец списка таблицы данные о технологии разработки
        /// </summary>
        /// <param name="piket1">Пикет начала</param>
        /// <param name="piket2">Пикет конца</param>
        /// <param name="razrab">Технология разработки траншеи</param>
        /// <param name="prepare">Слой подготовки основания траншеи</param>
        public void addRazrab(string piket1, string piket2, string razrab, string prepareTop, 
                              string prepare, double prepareH, string zasyp, bool anker)
        {
            // Fills one Razrab row. Every combo value is first added to its column list, because
            // the grid rejects values that are not in the items.
            dataGridViewRazrab.Rows.Add();

            int curRow = dataGridViewRazrab.Rows.Count - 1;
            if (curRow < 0) return;

            if (piket1 != null) dataGridViewRazrab["StartColr", curRow].Value = piket1;
            if (piket2 != null) dataGridViewRazrab["EndColr", curRow].Value = piket2;

            // The excavation and backfill values are assigned without a null check, unlike the
            // pickets.
            addRazrabPopup(razrab);
            dataGridViewRazrab["RazrabCol", curRow].Value = razrab;

            addZasypPopup(zasyp);
            dataGridViewRazrab["ZasypCol", curRow].Value = zasyp;

            // подготовка верхнего слоя (из заполняемых справочников)
            addPopup(dataGridViewRazrab, "PreparyTopCol", prepareTop);
            // The top-layer preparation value is put into its column list first, so a value not
            // present in the settings file can still be displayed.
            dataGridViewRazrab["PreparyTopCol", curRow].Value = prepareTop;
            
            // подготовка (из выпадающих списков)
            addPopup(dataGridViewRazrab, "PreparyCol", prepare);
            // The bottom preparation value is put into its column list first, for the same reason.
            dataGridViewRazrab["PreparyCol", curRow].Value = prepare;

            // высота слоя подготовки верхнего слоя (из заполняемых справочников)
            string prepareTopStr = prepareH > 0 ? Utils.doubleToStringNZ(prepareH, 2) : "";
            addPopup(dataGridViewRazrab, "PreparyTopHCol", prepareTopStr);
            dataGridViewRazrab["PreparyTopHCol", curRow].Value = prepareTopStr;

            // AnkerCol is hidden in the layout but still holds the flag, so getRazrab can return
            // it unchanged.
            dataGridViewRazrab["AnkerCol", curRow].Value = anker;
        }

        /// <summary>
        /// Функция считывает данные из свойства технологии в целевые переменные, если считывание
        /// прошло некорректно, то функция возвращает код ошибки
        /// </summary>
        /// <param name="index">Номер участка таблицы</param>
        /// <param name="razrab">Технология разработки траншеи</param>
        /// <param name="prepare">Подготовка основания траншеи</param>
        /// <returns>Код результата</returns>
        public int getRazrab(int index, ref string razrab, ref string prepareTop,
                             ref string prepare, ref double prepareH, ref string zasyp, ref bool anker)
        {
            // The four text columns are read without affecting the result, and an empty cell gives
            // "". Only a missing check-box cell makes the result ErrorCode.
            if (index < 0 || index >= dataGridViewRazrab.Rows.Count)
                return ErrorCode;

            int res = OkCode;

            getCell(ref razrab, dataGridViewRazrab["RazrabCol", index].Value);
            getCell(ref zasyp, dataGridViewRazrab["ZasypCol", index].Value);
            getCell(ref prepareTop, dataGridViewRazrab["PreparyTopCol", index].Value);
            getCell(ref prepare, dataGridViewRazrab["PreparyCol", index].Value);

            // A blank or unparsable height becomes 0 instead of an error, which mirrors addRazrab
            // writing "" for heights of 0 or less.
            if (getCell(ref prepareH, dataGridViewRazrab["PreparyTopHCol", index].Value) != OkCode)
                prepareH = 0;

            // The cast is done with "as", so a non-check-box cell sets ErrorCode instead of
            // throwing. A check-box cell's value is then cast to bool.
            DataGridViewCheckBoxCell cell = dataGridViewRazrab["AnkerCol", index] as DataGridViewCheckBoxCell;
            if (cell != null)
            {
                anker = (bool)cell.Value;
            }
            else res = ErrorCode;

            return res;
        }
        #endregion
   
        #region Tamping Tab
        /// <summary>
        /// Fills one row of the read-only Tamping grid. Thicknesses get 3 decimals, the relative
        /// thickness is written as "1 : " followed by the value with 0 decimals, and the flag
        /// becomes either the "Трамбовка" label or "  --".
        /// </summary>
        public void addTamping(string piket1, string piket2, double thick,
            double isolat, double refThick, string prisyp, bool tamp)
        {
            // This grid has no matching reader in this class. Its cells are display-only and every
            // column of it is read-only.
            dataGridViewTamping.Rows.Add();

            int curRow = dataGridViewTamping.Rows.Count - 1;
            if (curRow < 0) return;

            if (piket1 != null) dataGridViewTamping["StartColt", curRow].Value = piket1;
            if (piket2 != null) dataGridViewTamping["EndColt", curRow].Value = piket2;

            dataGridViewTamping["ThinkCol", curRow].Value 
                = Utils.doubleToStringNZ(thick, 3);
            dataGridViewTamping["IsolatCol", curRow].Value 
                = Utils.doubleToStringNZ(isolat, 3);
            dataGridViewTamping["TampReflThickCol", curRow].Value
                = "1 : " + Utils.doubleToStringNZ(refThick, 0);
            dataGridViewTamping["TampPrisypGruntCol", curRow].Value = prisyp;
            dataGridViewTamping["TampingCol", curRow].Value 
                = tamp ? "Трамбовка" : "  --";
        }
        #endregion

        #region Stone Tab

        /// <summary>
        /// Extends the boulder-density list, either from the settings file or from the percentage
        /// defaults used in the constructor.
        /// </summary>
        public void addStonePopup(string value)
        {
            addPopup(dataGridViewStone, "StoneDensityCol", value);
        }

        /// <summary>
        /// Fills one Stone row. The density value is added to the list before assignment so it
        /// shows even when it is not in the defaults.
        /// </summary>
        public void addStone(string piket1, string piket2, string stoneDensity)
        {
            dataGridViewStone.Rows.Add();

            int curRow = dataGridViewStone.Rows.Count - 1;
            if (curRow < 0) return;

            if (piket1 != null) dataGridViewStone["StartColStn", curRow].Value = piket1;
            if (piket2 != null) dataGridViewStone["EndColStn", curRow].Value = piket2;


            addStonePopup(stoneDensity);
            dataGridViewStone["StoneDensityCol", curRow].Value = stoneDensity;
        }

        public int getStone(int index, ref string stoneDensity)
        {
            // An empty density cell gives "" and ErrorCode.
            if (index < 0 || index >= dataGridViewStone.Rows.Count)
                return ErrorCode;

            int res = OkCode;

            if (getCell(ref stoneDensity, dataGridViewStone["StoneDensityCol", index].Value) != OkCode)
                res = ErrorCode;

            return res;
        }

        #endregion

        #region Levelling Tab

        /// <summary>
        /// Extends the soil-characteristic list of the Levelling grid with one value, skipping
        /// duplicates.
        /// </summary>
        public void addLevGruntTypePopup(string value)
        {
            addPopup(dataGridViewLevelling, "LevGruntTypeCol", value);
        }

        /// <summary>
        /// levType 0, 1 and 2 map to the three fixed labels. Any other value leaves the type cell
        /// empty. The step is written with 1 decimal.
        /// </summary>
        public void addLevelling(string piket1, string piket2, int levType, string levGruntType, double levStep)
        {
            dataGridViewLevelling.Rows.Add();

            int curRow = dataGridViewLevelling.Rows.Count - 1;
            if (curRow < 0) return;

            if (piket1 != null) dataGridViewLevelling["StartColLev", curRow].Value = piket1;
            if (piket2 != null) dataGridViewLevelling["EndColLev", curRow].Value = piket2;

            string str = null;
            if (levType == 0) str = "Прямой";
            if (levType == 1) str = "Упругий";
            if (levType == 2) str = "Гнутьё";

            if (str != null) dataGridViewLevelling["LevTypeCol", curRow].Value = str;


            addLevGruntTypePopup(levGruntType);
            dataGridViewLevelling["LevGruntTypeCol", curRow].Value = levGruntType;
            dataGridViewLevelling["LevStepCol", curRow].Value = Utils.doubleToStringNZ(levStep, 1);

        }

        /// <summary>
        /// The label is mapped back to the same codes 0, 1 and 2. An empty or unknown label leaves
        /// levType as the caller passed it. An empty cell also sets ErrorCode, but the other
        /// columns are still read.
        /// </summary>
        public int getLevelling(int index, ref int levType, ref string levGruntType, ref double levStep)
        {
            if (index < 0 || index >= dataGridViewLevelling.Rows.Count)
                return ErrorCode;

            int res = OkCode;

            // Reads the type label of the row; a null cell leaves "" here and sets ErrorCode.
            string str = null;
            if (getCell(ref str, dataGridViewLevelling["LevTypeCol", index].Value) != OkCode)
                res = ErrorCode;
            
            if (str == "Прямой") levType = 0;
            if (str == "Упругий") levType = 1;
            if (str == "Гнутьё") levType = 2;

            if (getCell(ref levGruntType, dataGridViewLevelling["LevGruntTypeCol", index].Value) != OkCode)
                res = ErrorCode;

            if (getCell(ref levStep, dataGridViewLevelling["LevStepCol", index].Value) != OkCode)
                res = ErrorCode;

            return res;
        }

        /// <summary>
        /// Lets the data object rewrite a single step cell, using the same 1-decimal format as
        /// addLevelling. Out-of-range rows are ignored.
        /// </summary>
        public void setLevellingStep(int index, double levStep)
        {
            if (index < 0 || index >= dataGridViewLevelling.Rows.Count)
                return;

            dataGridViewLevelling["LevStepCol", index].Value = Utils.doubleToStringNZ(levStep, 1);
        }

        #endregion

        #region BottomPreare Tab

        /// <summary>
        /// Coefficients get 4 decimals. The backfill soil is plain text, since BPZasypGruntCol is a
        /// text column rather than a combo.
        /// </summary>
        public void addBottomPrepare(string piket1, string piket2, double lugK, double zasypK, string zasypGrunt)
        {
            dataGridViewBottomPrepare.Rows.Add();

            int curRow = dataGridViewBottomPrepare.Rows.Count - 1;
            if (curRow < 0) return;

            if (piket1 != null) dataGridViewBottomPrepare["StartColBP", curRow].Value = piket1;
            if (piket2 != null) dataGridViewBottomPrepare["EndColBP", curRow].Value = piket2;


            dataGridViewBottomPrepare["BPLugKCol", curRow].Value = Utils.doubleToStringNZ(lugK, 4);
            dataGridViewBottomPrepare["BPZasypKCol", curRow].Value = Utils.doubleToStringNZ(zasypK, 4);
            dataGridViewBottomPrepare["BPZasypGruntCol", curRow].Value = zasypGrunt;
        }

        /// <summary>
        /// All three cells must be present. An empty soil cell counts as an error too, unlike on
        /// the Podsyp tab.
        /// </summary>
        public int getBottomPrepare(int index, ref double lugK, ref double zasypK, ref string zasypGrunt)
        {
            if (index < 0 || index >= dataGridViewBottomPrepare.Rows.Count)
                return ErrorCode;

            int res = OkCode;

            if (getCell(ref lugK, dataGridViewBottomPrepare["BPLugKCol", index].Value) != OkCode)
                res = ErrorCode;
            
            if (getCell(ref zasypK, dataGridViewBottomPrepare["BPZasypKCol", index].Value) != OkCode)
                res = ErrorCode;

            if (getCell(ref zasypGrunt, dataGridViewBottomPrepare["BPZasypGruntCol", index].Value) != OkCode)
                res = ErrorCode;

            return res;
        }
        #endregion

        #region Add Tab

        /// <summary>
        /// Extends the property list of the Add grid; dataGridViewAdd_CellValidating adds typed
        /// values the same way.
        /// </summary>
        public void addPropertyPopup(string value)
        {
            addPopup(dataGridViewAdd, "PropertyCol", value);
        }

        // Добавляет участок с дополнительной характеристикой и диапазонами глубин
        public void addAdvanced(string piket1, string piket2, string prop, List<double> deepRange)
        {
            // Fills one Add row. The depth ranges are written as read-only text, which
            // DeepRangeEditCol's button lets the caller edit after a "DeepRangeEditCol" close.
            dataGridViewAdd.Rows.Add();

            int curRow = dataGridViewAdd.Rows.Count - 1;
            if (curRow < 0) return;

            if (piket1 != null) dataGridViewAdd["StartCola", curRow].Value = piket1;
            if (piket2 != null) dataGridViewAdd["EndCola", curRow].Value = piket2;

            addPropertyPopup(prop);
            dataGridViewAdd["PropertyCol", curRow].Value = prop;

            if (deepRange != null)
            {
                string rangeStr = "";
                // deepRange is read as (min, max) pairs. For [0, 1.5, 2, 3], i runs 0 and 1 and
                // gives the two formatted pairs joined as "min-max; min-max". An odd trailing
                // element is dropped: with 5 values the test i*2+1 < 5 allows only i = 0 and 1.
                for (int i = 0; i * 2 + 1 < deepRange.Count; i++)
                {
                    double min = deepRange[i * 2];
                    double max = deepRange[i * 2 + 1];
                    string minStr = Utils.doubleToStringNZ(min, 2);
                    string maxStr = Utils.doubleToStringNZ(max, 2);
                    if (i > 0) rangeStr += "; ";
                    rangeStr += minStr + "-" + maxStr;
                }
                dataGridViewAdd["DeepRangeCol", curRow].Value = rangeStr;
            }
            
        }

        // Возвращает характеристики участка
        public int getAdvanced(int index, ref string piket1, ref string piket2, ref string prop)
        {
            // This overload also returns both pickets, so the Add tab can be read without a
            // separate getPikets call.
            if (index < 0 || index >= dataGridViewAdd.Rows.Count)
                return ErrorCode;
            
            int res = OkCode;

            if ( getCell(ref piket1, dataGridViewAdd["StartCola", index].Value) != OkCode )
                res = ErrorCode;
            
            if ( getCell(ref piket2, dataGridViewAdd["EndCola", index].Value) != OkCode )
                res = ErrorCode;

            if (getCell(ref prop, dataGridViewAdd["PropertyCol", index].Value) != OkCode)
                res = ErrorCode;

            return res;
        }
        /// <summary>
        /// Shorter overload that reads only the property cell, with the same range check and error
        /// rule.
        /// </summary>
        public int getAdvanced(int index, ref string prop)
        {
            if (index < 0 || index >= dataGridViewAdd.Rows.Count)
                return ErrorCode;

            int res = OkCode;

            if (getCell(ref prop, dataGridViewAdd["PropertyCol", index].Value) != OkCode)
                res = ErrorCode;

            return res;
        }

        // Возвращает или устанавливает текущую категорию траншеи
        public int TrenchСategory
        {
            // Maps the combo text to 0 for the standard category, 1 for repair and 2 for
            // dismantling. Any other text, including an empty one, reads as 0.
            get
            {
                int category;
                category = 0;
                if (razrabCategoryComboBox.Text == "Ремонтная") category = 1;
                if (razrabCategoryComboBox.Text == "Демонтаж") category = 2;
                return category;
            }
            // The setter first sets the standard label, so any value other than 1 or 2 ends on it.
            // Once fullLoad is true, each text change that moves the selection fires
            // razrabCategoryComboBox_SelectedIndexChanged, which closes the dialog.
            set
            {
                // Если произошёл сбой, по умолчанию задаётся стандартная категория
                razrabCategoryComboBox.Text = "Стандартная";

                if (value == 1) razrabCategoryComboBox.Text = "Ремонтная";
                if (value == 2) razrabCategoryComboBox.Text = "Демонтаж";
            }
        }

        /// <summary>
        /// Задает категорию дополнительных характеристик из списка
        /// </summary>
        /// <param name="category">имя категории</param>
        public void setCurСategory(string category)
        {
            // The category is added only if missing, and it also becomes the property column
            // header. After load, the text change fires CategoryComboBox_TextChanged, which closes
            // the form with "CategoryComboBox".
            if (!CategoryComboBox.Items.Contains(category))
                CategoryComboBox.Items.Add(category);
            CategoryComboBox.Text = category;
            dataGridViewAdd.Columns["PropertyCol"].HeaderText = category;
        }

        /// <summary>
        /// Добавляет категорию в список выбора категорий дополнительных характеристик
        /// </summary>
        /// <param name="category">Наименоание категории</param>
        public void addСategory(string category)
        {
            // Unlike setCurСategory, this adds without a duplicate check, so calling it twice
            // lists the name twice.
            CategoryComboBox.Items.Add(category);
        }

        /// <summary>
        /// Возвращает текущую категорию дополнительных характеристик
        /// </summary>
        /// <returns>Наименоание категории</returns>
        public string getСategory()
        {
            // Returns the selected category text; it is "" when nothing has been chosen.
            return CategoryComboBox.Text;
        }
        #endregion
    
        #region Common events on Form and Tabs

        /// <summary>
        /// Обработчик события загрузки диалога
        /// </summary>
        /// <param name="sender">Источник события(diag)</param>
        /// <param name="e">Аргумент</param>
        private void TrenchForm_Load(object sender, System.EventArgs e)
        {
            // контроль корректности входного параметра trenchData
            if (trenchData == null || trenchData.Count != TabCount)
            {
                // Repeats the constructor's count check. This is where an invalid data list
                // actually ends the dialog.
                MessageBox.Show("Некорректный список обьектов trenchData!", "СПЛИТ");
                Close();
                return;
            }

            // The icon is loaded only after the data check, so an invalid list closes the form
            // before any further setup.
            Utils.LoadIcon(this);

            // контроль корректности индекса вкладки
            if (curTab < 0 || curTab >= TabCount)
            {
                // curTab is later used as an index into trenchData and to pick the grid, so an
                // out-of-range value must stop here.
                MessageBox.Show("Некорректный индекс вкладки!", "СПЛИТ");
                Close();
                return;
            }

            // переход на вкладку для корректного пересчета коэффициентов (перехода сохранения и восстановления)
            if (curTab == sectTab)
                tabControl.SelectedIndex = gruntTab;
            // SelectedIndex starts at 0, so assigning sectTab alone would change nothing. Going
            // through gruntTab makes the page really switch. Both assignments raise
            // tabControl_SelectedIndexChanged, which returns early because fullLoad is still
            // false.
            tabControl.SelectedIndex = curTab;

            // выделяем текущую строку открытой вкладки
            DataGridView grid = getCurGrid();
            if (grid == null)
            {
                MessageBox.Show("oшибка при открытии таблицы", "СПЛИТ");
                return;
            }

            // The stored row is clamped into the grid. With 5 rows, -1 becomes 0 and 9 becomes 4.
            // With 0 rows no cell is selected, which avoids an out-of-range CurrentCell.
            int rowCount = CurRow;
            int rowCount1 = this.rowCount();
            if (rowCount < 0) rowCount = 0;
            if (rowCount > rowCount1 - 1) rowCount = rowCount1 - 1;
            if (rowCount1 > 0)
                grid.CurrentCell = grid[LenCol, rowCount];

            // Checking the radio button raises its CheckedChanged handler, which is still blocked
            // by fullLoad.
            switch (sectSubTab)
            {
                case (0):
                    sectTypeButton.Checked = true;
                    break;
                case (1):
                    sectUklonButton.Checked = true;
                    break;
                case (2):
                    sectWidthButton.Checked = true;
                    break;
                case (3):
                    sectAllButton.Checked = true;
                    break;
                default:
                    break;
            }
            // sectSubTab 0 leaves only the scheme column, 1 only the slope column, 2 only the
            // bottom width, and 3 all three.
            if (sectSubTab == 1 || sectSubTab == 2)
                dataGridViewSection.Columns["TypeCol"].Visible = false;
            if (sectSubTab == 0 || sectSubTab == 2)
                dataGridViewSection.Columns["UklonCol"].Visible = false;
            if (sectSubTab == 0 || sectSubTab == 1)
                dataGridViewSection.Columns["BotWidthCol"].Visible = false;

            // The check box starts checked only in report mode with trueWidth non-zero. Its
            // handler is still blocked here, so this does not close the form.
            if (trueWidth != 0 && reportRegim == 1)
                trueWidthCheckBox.Checked = true;

            // Restores the preparation-column choice kept in the static field. The setting
            // therefore survives the close-and-reopen cycle within the same process.
            ShowPrepareColumns = m_showPrepareColumns;
            // Filters are static and keyed by column name, so hiding rows and starring headers
            // must be redone for each new form. setLock runs after it because it checks
            // FilterIsActive.
            FilterApply();
            setLock();

            // From here on, user changes to radios, check boxes, combos and tabs close the dialog
            // or write data.
            fullLoad = true;
        }

        /// <summary>
        /// Обработчик события активации диалогового окна. Предназначен для отображения
        /// стартового сообщения
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент</param>
        private void TrenchForm_Activated(object sender, System.EventArgs e)
        {
            // The message is cleared before it is shown. Closing the message box activates the
            // form again, and without the cleared field the same message would appear once more.
            if (startMessage != null && startMessage.Length > 0)
            {
                string tmp = startMessage;
                startMessage = null;
                MessageBox.Show(tmp, "СПЛИТ");
            }
        }

        /// <summary>
        /// Обработчик события выбора новой вкладки диалогового окна
        /// </summary>
        /// <param name="sender">Источник события(diag)</param>
        /// <param name="e">Аргумент</param>
        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // curTab is updated before closing, so the caller can reopen the form on the tab the
            // user chose.
            if (!fullLoad || closeStatus != "") return;
            curTab = tabControl.SelectedIndex;
            closeStatus = "TabChanged";
            DialogResult = DialogResult.Retry;
            Close();
        }

        // Кнопка "Добавить участок"
        private void InsertButton_Click(object sender, System.EventArgs e)
        {
            // Insert and delete are not done by the form itself. It only reports the keyword, and
            // CurRow tells which row was current.
            closeStatus = "InsertButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        // Кнопка "Удалить участок"
        private void DeleteButton_Click(object sender, System.EventArgs e)
        {
            closeStatus = "DelButton";
            DialogResult = DialogResult.Retry;
            Close();
        }
        /// <summary>
        /// Восстановить линейные параметры по умолчанию
        /// </summary>
        /// <param name="sender">Источник события(diag) </param>
        /// <param name="e">Аргумент</param>
        private void DefaultButton_Click(object sender, System.EventArgs e)
        {
            // Asks for confirmation first, because restoring defaults removes all stretches
            // entered by hand on the current tab.
            if (MessageBox.Show("Вы действительно хотите удалить на текущей вкладке\nвсе участки, введенные вручную?", "СПЛИТ",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            closeStatus = "DefaultButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Scans SelectedRows for the smallest and largest row index. For selected rows 3, 7 and 5,
        /// start becomes 3 and end becomes 7. A selection made of cells rather than whole rows
        /// leaves both at -1.
        /// </summary>
        private void MultiSelectCheck()
        {
            DataGridView grid = getCurGrid();

            selectRowsStart = -1;
            selectRowsEnd = -1;
            // Определяем первую и последнюю строку в выделении
            if (grid.SelectedRows.Count >= 1)
                foreach (object selObj in grid.SelectedRows)
                {
                    int rowIndex = ((DataGridViewRow)selObj).Index;
                    if (selectRowsStart < 0 || rowIndex < selectRowsStart)
                        selectRowsStart = rowIndex;
                    if (selectRowsEnd < 0 || rowIndex > selectRowsEnd)
                        selectRowsEnd = rowIndex;
                }
        }

        // Кнопка "Слить с предыдущей"
        private void JoinPrevButton_Click(object sender, System.EventArgs e)
        {
            // The selected range is captured before closing, because the grid will not exist when
            // the caller handles "JoinPrevButton".
            MultiSelectCheck();
            closeStatus = "JoinPrevButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        // Кнопка "Слить со следующей"
        private void JoinNextButton_Click(object sender, System.EventArgs e)
        {
            // The range is captured here for the same reason, before the caller handles
            // "JoinNextButton".
            MultiSelectCheck();
            closeStatus = "JoinNextButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        // Кнопка "Пересчитать участки по ИГЭ"
        private void zonesByIgeButton_Click(object sender, EventArgs e)
        {
            // Asks the caller to recompute the soil stretches; setLock enables this button only on
            // the soils tab.
            closeStatus = "zonesByIgeButton";
            DialogResult = DialogResult.Retry;
            Close();
        }
        /// <summary>
        /// Обработчик сбытия кнопки подтверждения диалгового окна.
        /// </summary>
        /// <param name="sender">Источник события</param>
        /// <param name="e">Аргумент</param>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // closeStatus is emptied so the caller can tell a real OK from an action that needs
            // the form reopened.
            closeStatus = "";
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
        #region Common events on DataGridViews

        /// <summary>
        /// Обработчик переключения подрежима сечения
        /// </summary>
        /// <param name="sender">Источник события(diag) </param>
        /// <param name="e">Аргумент</param>
        private void sectTypeButton_CheckedChanged(object sender, EventArgs e)
        {
            // All four radio handlers derive sectSubTab from whichever button is checked rather
            // than from the sender. One click raises CheckedChanged on both the old and the new
            // button, and either event yields the same result. Each close reports
            // "sectTypeButton", whichever button changed.
            if (!fullLoad) return;
            closeStatus = "sectTypeButton";
            if (sectTypeButton.Checked) sectSubTab = 0;
            if (sectUklonButton.Checked) sectSubTab = 1;
            if (sectWidthButton.Checked) sectSubTab = 2;
            if (sectAllButton.Checked) sectSubTab = 3;
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Same handler as sectTypeButton_CheckedChanged: reads all four radios and closes with the
        /// shared "sectTypeButton" keyword.
        /// </summary>
        private void sectUklonButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!fullLoad) return;
            closeStatus = "sectTypeButton";
            if (sectTypeButton.Checked) sectSubTab = 0;
            if (sectUklonButton.Checked) sectSubTab = 1;
            if (sectWidthButton.Checked) sectSubTab = 2;
            if (sectAllButton.Checked) sectSubTab = 3;
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Same handler as the other section radios, so the resulting sectSubTab does not depend on
        /// which of them fired.
        /// </summary>
        private void sectWidthButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!fullLoad) return;
            closeStatus = "sectTypeButton";
            if (sectTypeButton.Checked) sectSubTab = 0;
            if (sectUklonButton.Checked) sectSubTab = 1;
            if (sectWidthButton.Checked) sectSubTab = 2;
            if (sectAllButton.Checked) sectSubTab = 3;
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Same handler as the other section radios, selecting sectSubTab 3 when this button ends
        /// up checked.
        /// </summary>
        private void sectAllButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!fullLoad) return;
            closeStatus = "sectTypeButton";
            if (sectTypeButton.Checked) sectSubTab = 0;
            if (sectUklonButton.Checked) sectSubTab = 1;
            if (sectWidthButton.Checked) sectSubTab = 2;
            if (sectAllButton.Checked) sectSubTab = 3;
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void trueWidthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the check box state as 1 or 0 in the public trueWidth field before closing,
            // so the caller can reopen with it.
            if (!fullLoad) return;
            closeStatus = "trueWidthCheckBox";
            trueWidth = trueWidthCheckBox.Checked ? 1 : 0;
            DialogResult = DialogResult.Retry;
            Close();
        }


        /// <summary>
        /// The getter maps the checked radio button to 0, 1 or 2. With no radio checked it returns
        /// 2.
        /// </summary>
        public int RazrabotkaSubTab
        {
            get
            {
                if (razrSubTabButton.Checked)
                    return 0;
                if (zasypSubTabButton.Checked)
                    return 1;
                return 2;
            }
            // The setter clears all three radios before checking one, so a value outside 0..2
            // leaves none checked, and the getter then reports 2.
            set
            {
                razrSubTabButton.Checked = false;
                zasypSubTabButton.Checked = false;
                razrabotkaAllSubTabButton.Checked = false;
                if (value == 0) razrSubTabButton.Checked = true;
                if (value == 1) zasypSubTabButton.Checked = true;
                if (value == 2) razrabotkaAllSubTabButton.Checked = true;
                // Sub-view 1 hides the excavation column, sub-view 0 hides the backfill column,
                // and sub-view 2 shows both.
                dataGridViewRazrab.Columns["RazrabCol"].Visible = !(value == 1);
                dataGridViewRazrab.Columns["ZasypCol"].Visible = value != 0;

                // The preparation columns are shown only when the sub-view is not backfill-only
                // and the preparation check box is checked.
                bool visible = value != 1 && ShowPrepareColumns;
                dataGridViewRazrab.Columns["PreparyTopCol"].Visible = visible;
                dataGridViewRazrab.Columns["PreparyCol"].Visible = visible;
                dataGridViewRazrab.Columns["PreparyTopHCol"].Visible = visible;
            }
        }

        /// <summary>
        /// Static, so the preparation toggle carries over from one TrenchForm to the next within
        /// the process.
        /// </summary>
        static bool m_showPrepareColumns = true;
        public bool ShowPrepareColumns
        {
            get
            {
                // The getter reports the check box, not the actual column visibility. Sub-view 1
                // can hide the columns while this still returns true.
                return razrPrepareСheckBox.Checked;
            }
            set
            {
                // Setting Checked raises razrPrepareСheckBox_CheckedChanged only when the state
                // really changes. The handler calls this setter again with the same value, which
                // raises no further event, so the two do not loop.
                razrPrepareСheckBox.Checked = value;
                if (RazrabotkaSubTab == 1)
                    value = false;

                dataGridViewRazrab.Columns["PreparyTopCol"].Visible = value;
                dataGridViewRazrab.Columns["PreparyCol"].Visible = value;
                dataGridViewRazrab.Columns["PreparyTopHCol"].Visible = value;
            }
        }

        /// <summary>
        /// All three sub-view radios report "rezrabSubTabButton". The caller reads the new choice
        /// through RazrabotkaSubTab.
        /// </summary>
        private void razrSubTabButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!fullLoad) return;
            closeStatus = "rezrabSubTabButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Same handler as razrSubTabButton_CheckedChanged, closing with the shared
        /// "rezrabSubTabButton" keyword.
        /// </summary>
        private void zasypSubTabButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!fullLoad) return;
            closeStatus = "rezrabSubTabButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Same handler as the other two sub-view radios, closing with "rezrabSubTabButton".
        /// </summary>
        private void razrabotkaAllSubTabButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!fullLoad) return;
            closeStatus = "rezrabSubTabButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// This is the only toggle that does not close the dialog. It stores the new state in the
        /// static field, then reapplies it so the sub-view rule can hide the columns.
        /// </summary>
        private void razrPrepareСheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!fullLoad) return;

            m_showPrepareColumns = ShowPrepareColumns;
            ShowPrepareColumns = m_showPrepareColumns;
        }

        /// <summary>
        /// Reports the trench-category change to the caller, which reads the new value through
        /// TrenchСategory.
        /// </summary>
        private void razrabCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fullLoad) return;
            closeStatus = "razrabCategoryComboBox";
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Reports the additional-characteristics category change to the caller, which reads it
        /// through getСategory.
        /// </summary>
        private void CategoryComboBox_TextChanged(object sender, EventArgs e)
        {
            if (!fullLoad) return;
            closeStatus = "CategoryComboBox";
            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Обработчик события клика на ячейке таблицы
        /// </summary>
        private void OnCellClick(DataGridViewCellEventArgs e)
        {
            // обработка для выделенных ячеек
            CurRow = e.RowIndex;
            // CurRow is set before the header test, so a click on a column header stores that row
            // index in the data object as well.
            int columnNumber = e.ColumnIndex;
            if (columnNumber < 0)
                return;

            // Columns 1 and 3 are the "..." picket-pick buttons in every grid. DeepRangeEditCol is
            // the depth-range button on the Add tab. All other cells are left to normal editing.
            string colName = getCurGrid().Columns[columnNumber].Name;
            if (columnNumber != 1 && columnNumber != 3 && colName != "DeepRangeEditCol")
                return;
            // The Tamping and Levelling grids have read-only pick buttons, so clicks on them do
            // nothing.
            if (curTab == tampTab || curTab == LevellingTab)
                return;

            closeStatus = colName;
            // The grid-specific button column names (SelectStartColg, SelectStartColr and so on)
            // are collapsed into one keyword, so the caller does not need to know which tab was
            // clicked.
            if (columnNumber == 1) closeStatus = "SelectStartCol";
            if (columnNumber == 3) closeStatus = "SelectEndCol";

            DialogResult = DialogResult.Retry;
            Close();
        }

        /// <summary>
        /// Обработчик клика на ячейке таблицы. При нажатии кнопки
        /// графы -Выбор.- диалог закрывается
        /// </summary>
        /// <param name="sender">Источник события(diag) </param>
        /// <param name="e">Данные события</param>
        private void dataGridViewSection_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Each grid's CellClick handler forwards to OnCellClick, which works on the current
            // tab's grid.
            OnCellClick(e);
        }

        private void dataGridViewGrunt_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellClick like the other grids' CellClick handlers.
            OnCellClick(e);
        }

        private void dataGridViewPodsyp_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellClick like the other grids' CellClick handlers.
            OnCellClick(e);
        }

        private void dataGridViewRazrab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellClick like the other grids' CellClick handlers.
            OnCellClick(e);
        }

        private void dataGridViewAdd_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellClick like the other grids' CellClick handlers; DeepRangeEditCol
            // clicks arrive here.
            OnCellClick(e);
        }

        private void dataGridViewStone_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellClick like the other grids' CellClick handlers.
            OnCellClick(e);
        }

        private void dataGridViewLevelling_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellClick, which ignores pick buttons on this tab.
            OnCellClick(e);
        }

        private void dataGridViewBottomPrepare_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellClick like the other grids' CellClick handlers.
            OnCellClick(e);
        }

        /// <summary>
        /// Обработчик события окончания изменения значения ячейки
        /// </summary>
        /// <param name="e">Аргумент</param>
        void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            // обработка для выделенных ячеек
            CurRow = e.RowIndex;
            // Sorts a finished cell edit into one of three paths. Columns written on value change
            // are skipped. The picket and length columns close the dialog. Any later column is
            // written back through trenchUpdate.
            int columnNumber = e.ColumnIndex;
            if (columnNumber < 0)
                return;

            // The name is taken from the current tab's grid, so it only matches when the edited
            // grid is the open one.
            string colName = getCurGrid().Columns[columnNumber].Name;

            // эти колонки обрабатываются при изменении значения ячейки
            if (colName == "TypeCol" ||
                colName == "PreparyCol" || colName == "LevGruntTypeCol") 
                return;

            // изменение пикетов требует пересчета коэффициентов, 
            // флажок закрытия диалога с переоткрытием
            if (columnNumber <= 4)
            {
                // Columns 0, 2 and 4 are renamed to the Section-grid names whatever the tab,
                // giving the caller one keyword per kind of edit. Edits to columns 1 and 3 keep
                // their own column names.
                if (columnNumber == 0)
                    colName = "StartCol";
                if (columnNumber == 2)
                    colName = "EndCol";
                if (columnNumber == 4)
                    colName = "LengthCol";
                closeStatus = colName;
                DialogResult = DialogResult.Retry;
                Close();
                return;
            }

            // Only columns after the length column reach this point, and each change is validated
            // and stored at once.
            trenchUpdate(colName, e.RowIndex);
        }

        /// <summary>
        /// Обработчик события окончания изменения значения ячейки на закладке Сечение
        /// </summary>
        private void dataGridViewSection_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Each grid's CellEndEdit handler forwards to OnCellEndEdit.
            OnCellEndEdit(e);
        }

        private void dataGridViewGrunt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellEndEdit like the other grids' CellEndEdit handlers.
            OnCellEndEdit(e);
        }

        private void dataGridViewPodsyp_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellEndEdit like the other grids' CellEndEdit handlers.
            OnCellEndEdit(e);
        }

        private void dataGridViewRazrab_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellEndEdit like the other grids' CellEndEdit handlers.
            OnCellEndEdit(e);
        }

        private void dataGridViewAdd_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellEndEdit like the other grids' CellEndEdit handlers.
            OnCellEndEdit(e);
        }

        private void dataGridViewStone_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellEndEdit like the other grids' CellEndEdit handlers.
            OnCellEndEdit(e);
        }

        private void dataGridViewLevelling_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellEndEdit like the other grids' CellEndEdit handlers.
            OnCellEndEdit(e);
        }

        private void dataGridViewBottomPrepare_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnCellEndEdit like the other grids' CellEndEdit handlers.
            OnCellEndEdit(e);
        }

        /// <summary>
        /// Обработчик события изменения значения в ячейке
        /// </summary>
        /// <param name="sender">Источник события(diag) </param>
        /// <param name="e">Аргумент</param>
        private void dataGridViewSection_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Rows filled during construction also raise this event, so it is blocked until
            // fullLoad. Otherwise every added scheme would be written back.
            if (!fullLoad) return;
            int rI = e.RowIndex;
            int cI = e.ColumnIndex;
            if (rI < 0 || cI < 0) return;

            CurRow = e.RowIndex;

            String colName = dataGridViewSection.Columns[cI].Name;

            // Only the scheme column is handled here.
            // dataGridViewSection_CurrentCellDirtyStateChanged commits each combo pick at once, so
            // the row updates as soon as a scheme is chosen. OnCellEndEdit skips TypeCol so it is
            // not processed twice.
            if (colName != "TypeCol") return;
            trenchUpdate(colName, e.RowIndex);
        }

        private void dataGridViewRazrab_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!fullLoad) return;
            int rI = e.RowIndex;
            int cI = e.ColumnIndex;
            if (rI < 0 || cI < 0) return;

            CurRow = rI;

            String colName = dataGridViewRazrab.Columns[cI].Name;

            // Only a change of the bottom preparation is handled here. The writes to the two
            // top-layer cells below also raise this event, and those return at this line.
            if (colName != "PreparyCol") return;

            // Заполняем по умолчанию высота слоя подготовки и подготовка верхнего слоя
            string curStr = "";
            string curHStr = "";
            string curLimStr = "";
            getCell(ref curStr, dataGridViewRazrab["PreparyCol", e.RowIndex].Value);

            // Looks for the settings line whose third field equals the chosen preparation, then
            // copies its first field into the height column and its second into the top-layer
            // column. For a line "a; b; c", choosing "c" sets the height to "a" and the top layer
            // to "b".
            bool find = false;
            if (curStr != "")
                foreach (string str in razrabPreparePopup)
                    if (razrabPrepareStr(str, 2) == curStr)
                    {
                        curLimStr = razrabPrepareStr(str, 0);
                        curHStr = razrabPrepareStr(str, 1);
                        find = true;
                        break;
                    }
            // Clearing the bottom preparation also clears both top-layer cells. A typed value with
            // no matching settings line leaves them as they were.
            if (find || curStr == "")
            {
                dataGridViewRazrab["PreparyTopHCol", rI].Value = curLimStr;
                dataGridViewRazrab["PreparyTopCol", rI].Value = curHStr;
            }

            // The row is written once, after the top-layer cells have been adjusted, so the stored
            // row has all three values at once.
            trenchUpdate("PreparyCol", rI);
        }

        private void dataGridViewLevelling_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!fullLoad) return;
            int rI = e.RowIndex;
            int cI = e.ColumnIndex;
            if (rI < 0 || cI < 0) return;

            CurRow = e.RowIndex;

            String colName = dataGridViewLevelling.Columns[cI].Name;

                // Only the soil characteristic is editable as a combo here. The step column is
                // handled by OnCellEndEdit, and every other column of this grid is read-only.
                if (colName != "LevGruntTypeCol")
                    return;


            trenchUpdate(colName, e.RowIndex);
        }

        private void dataGridViewLevelling_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a combo pick immediately, so CellValueChanged fires on selection rather than
            // when the cell loses focus.
            dataGridViewLevelling.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Обработчик проверки значения ячейки: введенное значение добавляется в выпадающий список
        /// </summary>
        /// <param name="sender">Источник события(diag) </param>
        /// <param name="e">Аргумент</param>
        private void dataGridViewSection_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Adds typed text to the slope or width list before the cell keeps it. A combo cell
            // whose value is not in its column's items would raise a DataError. The check on
            // IsInEditMode lets cells that were only passed over go unprocessed.
            if (!dataGridViewSection.CurrentCell.IsInEditMode)
                return;
            if (dataGridViewSection.CurrentCell.GetType() != typeof(DataGridViewComboBoxCell))
                return;

            string str = e.FormattedValue.ToString();
            if (str == null) return;

            int cI = e.ColumnIndex;
            if (cI != colIndex(dataGridViewSection, "UklonCol") &&
                cI != colIndex(dataGridViewSection, "BotWidthCol"))
                return;

            // The value is added to the list before the cell is assigned, so the grid accepts it
            // on the next validation.
            DataGridViewComboBoxColumn combCol = (DataGridViewComboBoxColumn)dataGridViewSection.Columns[cI];
            if (combCol == null)
                return;

            if (!combCol.Items.Contains(str))
                combCol.Items.Add(str);

            dataGridViewSection[cI, e.RowIndex].Value = str;
        }

        /// <summary>
        /// Обработчик показа элемента редактирования: разрешает ввод значения в выпадающий список
        /// </summary>
        /// <param name="sender">источник события (diag)</param>
        /// <param name="e">аргумент</param>
        private void dataGridViewSection_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Lets the user type into the slope and width combos, such as "1 : 1.25", instead of
            // only picking from the list. Other combo columns of this grid keep the pick-only
            // style.
            if (e.Control.GetType() != typeof(DataGridViewComboBoxEditingControl))
                return;
            int cI = dataGridViewSection.CurrentCell.ColumnIndex;
            if (cI != colIndex(dataGridViewSection, "UklonCol") &&
                cI != colIndex(dataGridViewSection, "BotWidthCol"))
                return;

            ComboBox cbo = e.Control as ComboBox;
            if (cbo != null) cbo.DropDownStyle = ComboBoxStyle.DropDown;
            return;
        }

        /// <summary>
        /// Обработчик изменения состояния текущей ячейки: фиксирует изменение
        /// </summary>
        /// <param name="sender">Источник события(diag) </param>
        /// <param name="e">Аргумент</param>
        private void dataGridViewSection_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each change at once so the TypeCol value-change handler fires when a scheme
            // is picked.
            this.dataGridViewSection.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        // Методы для GruntTab
        private void dataGridViewGrunt_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// These Grunt handlers take no action. Its soil column keeps the pick-only combo style, so
        /// only listed soils can be chosen.
        /// </summary>
        private void dataGridViewGrunt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// Grunt edits are not committed early, so they are handled only when editing ends.
        /// </summary>
        private void dataGridViewGrunt_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

	// Методы для PodsypTab
        private void dataGridViewPodsyp_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// The Podsyp soil combos likewise stay pick-only, and their values arrive through
        /// OnCellEndEdit.
        /// </summary>
        private void dataGridViewPodsyp_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// Podsyp edits are likewise not committed early; OnCellEndEdit handles them.
        /// </summary>
        private void dataGridViewPodsyp_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

        // Методы для RazrabTab
        private void dataGridViewRazrab_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Same pattern as the Section grid: typed text for any of the five Razrab combo
            // columns is appended to that column's list before the cell keeps it.
            if (!dataGridViewRazrab.CurrentCell.IsInEditMode)
                return;
            if (dataGridViewRazrab.CurrentCell.GetType() != typeof(DataGridViewComboBoxCell))
                return;

            string str = e.FormattedValue.ToString();
            if (str == null) return;

            int cI = e.ColumnIndex;

            if (cI != colIndex(dataGridViewRazrab, "RazrabCol") &&
                cI != colIndex(dataGridViewRazrab, "ZasypCol") &&
                cI != colIndex(dataGridViewRazrab, "PreparyTopCol") &&
                cI != colIndex(dataGridViewRazrab, "PreparyTopHCol") &&
                cI != colIndex(dataGridViewRazrab, "PreparyCol"))
                return;

            // The cast is safe here because each of the five accepted indices is a combo column.
            DataGridViewComboBoxColumn combCol = (DataGridViewComboBoxColumn)dataGridViewRazrab.Columns[cI];
            if (combCol == null)
                return;

            if (!combCol.Items.Contains(str))
                combCol.Items.Add(str);

            dataGridViewRazrab[cI, e.RowIndex].Value = str;
        }

        private void dataGridViewRazrab_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Switches the five Razrab combos to editable style, so methods and preparation layers
            // not in the settings file can be typed in.
            if (e.Control.GetType() != typeof(DataGridViewComboBoxEditingControl))
                return;
            int cI = dataGridViewRazrab.CurrentCell.ColumnIndex;
            if (cI != colIndex(dataGridViewRazrab, "RazrabCol") &&
                cI != colIndex(dataGridViewRazrab, "ZasypCol") &&
                cI != colIndex(dataGridViewRazrab, "PreparyTopCol") &&
                cI != colIndex(dataGridViewRazrab, "PreparyTopHCol") &&
                cI != colIndex(dataGridViewRazrab, "PreparyCol"))
                return;

            ComboBox cbo = e.Control as ComboBox;
            if (cbo != null) cbo.DropDownStyle = ComboBoxStyle.DropDown;
            return;
        }

        private void dataGridViewRazrab_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits combo picks at once, which is what lets a PreparyCol pick fill the top-layer
            // cells immediately.
            this.dataGridViewRazrab.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        // Методы для AddTab
        private void dataGridViewAdd_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The Add grid accepts typed property values, appending each new one to PropertyCol's
            // list.
            if (!dataGridViewAdd.CurrentCell.IsInEditMode)
                return;
            if (dataGridViewAdd.CurrentCell.GetType() != typeof(DataGridViewComboBoxCell))
                return;

            string str = e.FormattedValue.ToString();
            if (str == null) return;

            int cI = e.ColumnIndex;
            if (cI != colIndex(dataGridViewAdd, "PropertyCol"))
                return;

            DataGridViewComboBoxColumn combCol = (DataGridViewComboBoxColumn)dataGridViewAdd.Columns[cI];
            if (combCol == null)
                return;

            if (!combCol.Items.Contains(str))
                combCol.Items.Add(str);

            dataGridViewAdd[cI, e.RowIndex].Value = str;
        }

        /// <summary>
        /// Only the property combo of the Add grid becomes editable.
        /// </summary>
        private void dataGridViewAdd_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType() != typeof(DataGridViewComboBoxEditingControl))
                return;
            if (dataGridViewAdd.CurrentCell.ColumnIndex != colIndex(dataGridViewAdd, "PropertyCol") )
                return;

            ComboBox cbo = e.Control as ComboBox;
            if (cbo != null) cbo.DropDownStyle = ComboBoxStyle.DropDown;
            return;
        }

        private void dataGridViewAdd_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the edit at once so the typed or picked property is stored without waiting
            // for the cell to lose focus.
            this.dataGridViewAdd.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #endregion
        #region Filter (for all DataGridViews)

        /// <summary>
        /// Static and keyed by column name, so a filter on a column name applies in every grid that
        /// has a column of that name and persists across reopened forms. Each list holds values to
        /// hide, not values to keep.
        /// </summary>
        static Dictionary<string, List<string>> m_filters = new Dictionary<string, List<string>>();

        /// <summary>
        /// Orders filter values numbers-first. Equal strings compare as 0, and two non-numbers use
        /// string order. A number sorts before a non-number. Two numbers compare by value, falling
        /// back to string order when equal. For "10", "9" and "abc", the result is "9", "10",
        /// "abc".
        /// </summary>
        int FilterSortFun(string s1, string s2)
        {
            if (s1 == s2)
                return 1.CompareTo(1);

            double d1 = 0, d2 = 0;
            int err1 = Utils.stringToDouble(ref d1, s1), err2 = Utils.stringToDouble(ref d2, s2);
            if (err1 != OkCode && err2 != OkCode)
                return s1.CompareTo(s2);
            if (err1 == OkCode && err2 != OkCode)
                return 1.CompareTo(2);
            if (err1 != OkCode && err2 == OkCode)
                return 2.CompareTo(1);
            if (d1 == d2)
                return s1.CompareTo(s2);
            return d1.CompareTo(d2);
        }

        // Вызов диалога установки данных фильтра
        private void ContextMenuItemFilter_Click(object sender, EventArgs e)
        {
            // Works on the column under the mouse, not the selection. Columns before index 4
            // (pickets and pick buttons) cannot be filtered. A header hover with mouseRow -1
            // passes the row test.
            int rowCount = this.rowCount();

            if (rowCount < 1 || mouseRow >= rowCount)
                return;

            DataGridView grid = getCurGrid();
            if (grid == null)
                return;

            int colCount = grid.ColumnCount;
            if (mouseCol < 4 || mouseCol >= colCount)
                return;

            string colName = grid.Columns[mouseCol].Name;

            List<string> initData = new List<string>();
            // Collects each distinct non-empty value of the column, including those in rows
            // already hidden, so a previous exclusion can be undone in the dialog.
            for (int i = 0; i < rowCount; i++)
            {
                string str = null;
                if (getCell(ref str, grid[mouseCol, i].Value) == OkCode 
                    && str != null && false == initData.Contains(str))
                    initData.Add(str);
            }
            initData.Sort(FilterSortFun);

            List<string> filteredData = 
                m_filters.ContainsKey(colName) ? 
                m_filters[colName] : new List<string>();

            // The current exclusion list is passed as the starting state. On OK, the dialog's
            // filteredList replaces it entirely.
            SetFiltersForm filterDialog = new SetFiltersForm(initData, filteredData);

            if (Utils.ShowModalDialog(filterDialog) != OkCode)
                return;

            m_filters[colName] = filterDialog.filteredList;
            
            FilterApply();

            // Filtering can hide or reveal rows and thereby change FilterIsActive, so the join
            // controls are reevaluated right away instead of waiting for a selection change.
            JoinPrevButton.Enabled = JoinPrevSelectedCheck(false);
            JoinNextButton.Enabled = JoinNextSelectedCheck(false);
            ContextMenuItemJoinPrev.Enabled = JoinPrevSelectedCheck(true);
            ContextMenuItemJoinNext.Enabled = JoinNextSelectedCheck(true);
        }
        #endregion

        #region Context Menu (for all DataGridViews)

        // Вызывается при наведении мыши на грид любой вкладки
        private void OnMouseEnter(DataGridViewCellEventArgs e)
        {
            // Stores the hovered cell for the context-menu actions and updates their enabled state
            // before the menu can open.
            mouseRow = e.RowIndex;
            mouseCol = e.ColumnIndex;
            ContextMenuItemShow.Enabled = mouseRow >= 0;
            
            int rowCount = this.rowCount();
            int colCount = getCurGrid().ColumnCount;
            // Filtering is offered only for columns from index 4 on and only when the grid has
            // rows.
            ContextMenuItemFilter.Enabled = rowCount > 0 && colCount > 0 && 
                mouseCol >= 4 && mouseRow < rowCount && mouseCol < colCount;

            ContextMenuItemJoinPrev.Enabled = JoinPrevSelectedCheck(true);
            ContextMenuItemJoinNext.Enabled = JoinNextSelectedCheck(true);
        }

        /// <summary>
        /// Each grid's CellMouseEnter forwards here; the grid used inside is always the one for
        /// curTab.
        /// </summary>
        private void dataGridViewSection_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            OnMouseEnter(e);
        }

        private void dataGridViewGrunt_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnMouseEnter like the other grids' CellMouseEnter handlers.
            OnMouseEnter(e);
        }

        private void dataGridViewPodsyp_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnMouseEnter like the other grids' CellMouseEnter handlers.
            OnMouseEnter(e);
        }

        private void dataGridViewRazrab_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnMouseEnter like the other grids' CellMouseEnter handlers.
            OnMouseEnter(e);
        }

        private void dataGridViewTamping_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnMouseEnter like the other grids' CellMouseEnter handlers.
            OnMouseEnter(e);
        }

        private void dataGridViewAdd_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnMouseEnter like the other grids' CellMouseEnter handlers.
            OnMouseEnter(e);
        }

        private void dataGridViewStone_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnMouseEnter like the other grids' CellMouseEnter handlers.
            OnMouseEnter(e);
        }

        private void dataGridViewLevelling_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnMouseEnter like the other grids' CellMouseEnter handlers.
            OnMouseEnter(e);
        }

        private void dataGridViewBottomPrepare_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards to OnMouseEnter like the other grids' CellMouseEnter handlers.
            OnMouseEnter(e);
        }

        // Редактирование нескольких ячеек
        private void ContextMenuItemMultiEdit_Click(object sender, EventArgs e)
        {
            // Sets one value in several cells of the same column. MultiEditSelectedCheck ensures
            // at least two visible, writable cells past the length column, all in one column.
            if (!MultiEditSelectedCheck())
                return;

            DataGridView grid = getCurGrid();
            if (grid == null)
                return;

            if (grid.SelectedRows.Count > 2)
                return;

            // определить колонку и строку выделенных ячеек
            DataGridViewCell editCell = grid.SelectedCells[0];
            int colNumber = editCell.ColumnIndex;
            String colName = grid.Columns[colNumber].Name;

            TrenchMultiEditForm.ValueType valueType;
            // Plain text cells get a text box. Combo cells shown with the ComboBox display style
            // get a pick list. Other combo cells, such as slope, width and the Razrab methods, get
            // an editable list, and a new value typed there is added to the column list before
            // assignment.
            if (editCell is DataGridViewTextBoxCell)
                valueType = TrenchMultiEditForm.ValueType.TextBoxVal;
            else if (editCell is DataGridViewComboBoxCell)
                valueType = ((DataGridViewComboBoxCell)editCell).DisplayStyle == DataGridViewComboBoxDisplayStyle.ComboBox
                          ? TrenchMultiEditForm.ValueType.ComboBoxVal
                          : TrenchMultiEditForm.ValueType.EditComboBoxVal;
            else
            {
                MessageBox.Show("Неизвестный тип колонки!", "СПЛИТ");
                return;
            }

            List<string> comboBoxItems = null;
            if (valueType != TrenchMultiEditForm.ValueType.TextBoxVal)
            {
                comboBoxItems = new List<string>();
                if (comboBoxItems == null)
                    return;

                if (grid.Columns[colNumber] is DataGridViewComboBoxColumn)
                {
                    DataGridViewComboBoxColumn comBoxColumn = (DataGridViewComboBoxColumn)grid.Columns[colNumber];
                    foreach (Object item in comBoxColumn.Items)
                    {
                        string itemText = "";
                        if (getCell(ref itemText, item) == OkCode)
                            if (!comboBoxItems.Contains(itemText))
                                comboBoxItems.Add(itemText);
                    }
                }
            }
            string valueText = null;
            // Builds the starting value shown to the user. It is the shared text when all visible
            // non-empty cells agree, and the "<<Разные>>" placeholder otherwise. Empty cells are
            // ignored. If every selected cell is empty, nothing is edited.
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                if (!cell.Visible)
                    continue;
                string curCellVal = "";
                if (getCell(ref curCellVal, cell.Value) == OkCode)
                {
                    if (valueText == null)
                        valueText = curCellVal;
                    else if (curCellVal != valueText)
                        valueText = "<<Разные>>";
                }
            }
            if (valueText == null)
                return;

            TrenchMultiEditForm multiEditForm
                = new TrenchMultiEditForm(grid.Columns[colNumber].HeaderText,
                                          valueText, valueType, comboBoxItems);
            
            if (Utils.ShowModalDialog(multiEditForm) != OkCode) 
                return;

            valueText = multiEditForm.valueText;

            // Leaving the placeholder unchanged means no value was chosen, so no cell is touched.
            if (valueText == "<<Разные>>")
                return;

            // присваиваем всё значение выделенным ячейкам, обновляем грид
            multiEdit = true;
            // A single undo snapshot covers the whole batch. multiEdit stops trenchUpdate from
            // taking one per cell.
            trenchData[curTab].UndoStore();
            for (int j = 0; j < grid.SelectedCells.Count; j++)
            {
                DataGridViewCell cell = grid.SelectedCells[j];
                if (!cell.Visible)
                    continue;

                int row = cell.RowIndex;

                // Сохраняем старое значение
                string curCellVal = "";
                // Cells that are empty before the edit are skipped, so a multi-edit never fills
                // blanks.
                if (getCell(ref curCellVal, cell.Value) != OkCode)
                    continue;

                // Установка нового значения
                if (valueType == TrenchMultiEditForm.ValueType.EditComboBoxVal)
                    addPopup(grid, colName, valueText);
                cell.Value = valueText;

                // Чтение новых данных и их проверка
                int res = trenchData[curTab].formRead(this, row);
                // On the first rejected value, that cell gets its old value
                // back and the loop stops. Cells changed before it keep the new value.
                if (res != OkCode && res != EmptyCode)
                {
                    // отлавливаем ошибки, вывод сообщений из объектов diag не предусмотрен
                    cell.Value = curCellVal;
                    MessageBox.Show("Некорректный ввод!", "СПЛИТ");
                    break;
                }

                // обновление таблицы
                trenchUpdate(colName, cell.RowIndex);
            }
            multiEdit = false;
            
        }

        // Проверка допустимости выбранных мышью ячеек для операции редактирования нескольких ячеек
        private bool MultiEditSelectedCheck()
        {
            // Rejects the edit when the grid has no rows.
            if (rowCount() < 1)
                return false;

            DataGridView grid = getCurGrid();
            if (grid == null)
                return false;

            if (grid.SelectedCells.Count < 2)
                return false;
            // The first selected cell fixes the column. Pickets, pick buttons and length, at
            // indices up to LenCol, cannot be multi-edited.
            int firstCol = grid.SelectedCells[0].ColumnIndex;
            if (firstCol <= LenCol || firstCol >= grid.ColumnCount)
                return false;

            // Hidden cells (in filtered rows or hidden columns) are not counted, so at least two
            // visible cells are needed.
            int viseItemCount = 0;
            foreach (object ob in grid.SelectedCells)
                if (((DataGridViewCell)ob).Visible)
                    viseItemCount++;
            if (viseItemCount < 2)
                return false;

            foreach (DataGridViewCell ob in grid.SelectedCells)
                if (firstCol != ob.ColumnIndex)
                    return false;

            foreach (object ob in grid.SelectedCells)
                if (((DataGridViewCell)ob).ReadOnly == true)
                    return false;

            return true;
        }

        // Проверка допустимости объединения выбранных строк
        private bool JoinCommonSelectedCheck()
        {
            // Joining is not available on the Tamping and Levelling tabs. A single selected cell
            // can join with its neighbour. A larger selection must contain whole rows, as found by
            // MultiSelectCheck. That call also updates selectRowsStart and selectRowsEnd, which
            // JoinPrevSelectedCheck and JoinNextSelectedCheck then read.
            if (curTab == tampTab || curTab == LevellingTab)
                return false;

            if (rowCount() < 2)
                return false;
            DataGridView grid = getCurGrid();
            if (grid == null)
                return false;

            // Если строки отфильтрованы - нельзя объединять
            if (FilterIsActive())
                return false;

            // одна ячейка - легко  объединить с соседней строкой
            if (grid.SelectedCells.Count == 1)
                return true;

            MultiSelectCheck();
            if (selectRowsStart >= 0 && selectRowsEnd >= 0)
                return true;

            return false;
        }

        // Проверка возможности объединения с предыдущей строкой
        private bool JoinPrevSelectedCheck(bool contMenu)
        {
            // The common check must run first, because it refreshes the row range used below.
            if (false == JoinCommonSelectedCheck())
                return false;
            
            DataGridView grid = getCurGrid();
            if (grid == null)
                return false;

            int rowCount = grid.Rows.Count;

            // одна ячейка - легко  объединить с предыдущей строкой
            if (grid.SelectedCells.Count == 1)
            {
                // The context menu acts on the hovered row and the button on the selected cell.
                // With one cell selected in row 0, the button is disabled even if the mouse rests
                // on row 2.
                if (contMenu)
                    return mouseRow >= 1 && mouseRow < rowCount;
                return grid.SelectedCells[0].RowIndex >= 1;
            }

            // For whole rows, joining with the previous stretch needs a row above the range.
            // Selecting rows 2 to 3 of five gives start 2, which is allowed.
            return selectRowsStart >= 1;
        }
        
        // Проверка возможности объединения со следующей строкой
        private bool JoinNextSelectedCheck(bool contMenu)
        {
            if (false == JoinCommonSelectedCheck())
                return false;

            DataGridView grid = getCurGrid();
            if (grid == null)
                return false;

            int rowCount = grid.Rows.Count;

            // одна ячейка - легко  объединить со следующей строкой
            if (grid.SelectedCells.Count == 1)
            {
                // The hovered or selected row must have a row below it. With five rows, row 4
                // cannot join with the next one.
                if (contMenu)
                    return mouseRow >= 0 && mouseRow < rowCount-1;
                return grid.SelectedCells[0].RowIndex < rowCount - 1;
            }

            // For whole rows, the range must end before the last row. Rows 2 to 3 of five give end
            // 3 < 4, so joining is allowed.
            return selectRowsEnd >= 0 && selectRowsEnd < rowCount-1;
        }

        // Проверка состояния кнопок
        private void onSelectionChanged()
        {
            // Runs on every selection change and overrides the join states left by setLock.
            ContextMenuItemMultiEdit.Enabled = MultiEditSelectedCheck();
            JoinPrevButton.Enabled = JoinPrevSelectedCheck(false);
            JoinNextButton.Enabled = JoinNextSelectedCheck(false);
            ContextMenuItemJoinPrev.Enabled = JoinPrevSelectedCheck(true);
            ContextMenuItemJoinNext.Enabled = JoinNextSelectedCheck(true);
        }

        private void dataGridViewSection_SelectionChanged(object sender, EventArgs e)
        {
            // Each grid's SelectionChanged forwards here to refresh the multi-edit and join
            // controls.
            onSelectionChanged();
        }

        private void dataGridViewGrunt_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards to onSelectionChanged like the other grids' SelectionChanged handlers.
            onSelectionChanged();
        }

        private void dataGridViewRazrab_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards to onSelectionChanged like the other grids' SelectionChanged handlers.
            onSelectionChanged();
        }

        private void dataGridViewPodsyp_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards to onSelectionChanged like the other grids' SelectionChanged handlers.
            onSelectionChanged();
        }

        private void dataGridViewTamping_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards to onSelectionChanged like the other grids' SelectionChanged handlers.
            onSelectionChanged();
        }

        private void dataGridViewStone_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards to onSelectionChanged like the other grids' SelectionChanged handlers.
            onSelectionChanged();
        }

        private void dataGridViewLevelling_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards to onSelectionChanged like the other grids' SelectionChanged handlers.
            onSelectionChanged();
        }

        private void dataGridViewBottomPrepare_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards to onSelectionChanged like the other grids' SelectionChanged handlers.
            onSelectionChanged();
        }

        private void dataGridViewAdd_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards to onSelectionChanged like the other grids' SelectionChanged handlers.
            onSelectionChanged();
        }

        // Обработка контекстного меню
        private void ContextMenuItemShow_Click(object sender, EventArgs e)
        {
            // Makes the hovered row current and closes with "ShowZone", so the caller can show
            // that stretch. A hover over a header or outside the rows does nothing.
            int rowCount1 = rowCount();
            if (rowCount1 < 1 || mouseRow < 0 || mouseRow >= rowCount1)
                return;

            CurRow = mouseRow;
            closeStatus = "ShowZone";
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void ContextMenuItemJoinPrev_Click(object sender, EventArgs e)
        {
            // Uses the hovered row as the current row, unlike the button, which keeps the selected
            // one. Both report the same keyword.
            MultiSelectCheck();
            CurRow = mouseRow;
            closeStatus = "JoinPrevButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void ContextMenuItemJoinNext_Click(object sender, EventArgs e)
        {
            // The hovered row becomes current here too, and the keyword matches
            // JoinNextButton_Click.
            MultiSelectCheck();
            CurRow = mouseRow;
            closeStatus = "JoinNextButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void ContextMenuItemUndo_Click(object sender, EventArgs e)
        {
            // Tamping has no undo. The first three tabs report "Undo" and the others "LightUndo",
            // leaving the difference to the caller.
            if (curTab == tampTab)
                return;
            closeStatus = (curTab == sectTab || curTab == gruntTab || curTab == razrTab) ? "Undo" : "LightUndo";
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void ContextMenuItemProjectMode_Click(object sender, EventArgs e)
        {
            if (!fullLoad)
                return;

            // Mode switching is offered only on the Section, Grunt and Razrab tabs, and only after
            // the user confirms.
            if (curTab != sectTab && curTab != gruntTab && curTab != razrTab)
                return;

            if (MessageBox.Show("Переключиться в режим проектирования (обратное переключение: CTRL+R)? ", "СПЛИТ",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            closeStatus = "projectButton";
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void ContextMenuItemReportMode_Click(object sender, EventArgs e)
        {
            if (!fullLoad)
                return;

            // Same restrictions as the project-mode item: only after load, only on the first three
            // tabs, and only after confirmation.
            if (curTab != sectTab && curTab != gruntTab && curTab != razrTab)
                return;

            if (MessageBox.Show("Переключиться в режим отчета (обратное переключение: CTRL+P)? ", "СПЛИТ",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            closeStatus = "reportButton";
            DialogResult = DialogResult.Retry;
            Close();
        }
        #endregion

        #region Filter methods

        // Для всех таблиц диалогового окна фильтр с одним и тем же именем столбца устанавливается единожды
        // Ключи: имя колонки, значения: фильтры - перечисления значений, которые не должны присутствовать в колонке
        // Вычисление фильтрованных данных
        private void FilterApply()
        {
            // Rebuilds row visibility of the open grid from m_filters. First every row is shown
            // and every header star removed. Then, for each visible column from index 4 with a
            // non-empty exclusion list, rows whose cell text is in the list are hidden and the
            // header gets a star. Filters on hidden columns are ignored. A row is hidden when any
            // filtered column matches.
            DataGridView grid = getCurGrid();
            if (grid == null)
                return;

            int rowCount = this.rowCount();

            if (rowCount < 1)
                return;

            // Инициализируем видимость всех строчек таблицы
            for (int i = 0; i < rowCount; i++)
                grid.Rows[i].Visible = true;

            // Убираем из заголовков звездочки - означающие наличие в данной колонке фильтра
            for (int i = 4; i < grid.ColumnCount; i++)
                FilterMarkApply(i, false);

            for (int j = 4; j < grid.ColumnCount; j++)
                if (grid.Columns[j].Visible == true)
                {
                    string colName = grid.Columns[j].Name;
                    if (m_filters.ContainsKey(colName))
                    {
                        List<string> valList = m_filters[colName];
                        if (valList != null && valList.Count >= 1)
                        {
                            for (int row = 0; row < rowCount; row++)
                            {
                                string str = null;
                                if (getCell(ref str, grid[j, row].Value) == OkCode
                                    && str != null && valList.Contains(str))
                                    // обнаружено совпадение - скрываем от просмотра строку
                                    grid.Rows[row].Visible = false;
                            }
                            FilterMarkApply(j, true);
                        }
                    }
                }
        }

        // Установка звездочки - индикатора наличия установленных фильтров для колонки
        private void FilterMarkApply(int columnIndex, bool filterExist)
        {
            // Adds or removes a "*" at the end of a header. "Откосы" becomes "Откосы*" and back.
            // Removing strips every "*" in the header, and adding is skipped when one is already
            // there, so repeated calls do not stack stars.
            DataGridView grid = getCurGrid();
            if (grid == null)
                return;

            string header = grid.Columns[columnIndex].HeaderText;
            if (filterExist && !header.Contains("*"))
                header += "*";
            if (!filterExist && header.Contains("*"))
                header = header.Replace("*", "");
            grid.Columns[columnIndex].HeaderText = header;

        }
        // Проверка наличия скрытых строк на текущей вкладке
        private bool FilterIsActive()
        {
            // Reports whether any row of the open grid is hidden. Multi-edit and the join checks
            // rely on this, since hidden rows break the match between grid neighbours and data
            // neighbours.
            DataGridView grid = getCurGrid();
            if (grid == null)
                return false;

            int rowCount = grid.Rows.Count;
            if (rowCount < 1)
                return false;

            for (int i = 0; i < rowCount;i++ )
                if (grid.Rows[i].Visible == false)
                    return true;
            
            return false;
        }
#endregion

    }
}
