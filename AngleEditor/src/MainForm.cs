/*
 * Shows a list of angle records in a C1FlexGrid and lets the user edit some of their values. The
 * grid has two layouts: one grid row per angle, or one grid column per angle with the logical
 * columns running down the rows. formTable builds the headers and fillTable adds one row or column
 * per AngleData, formatting each value through getVal. An edited cell goes back into its AngleData
 * through setVal. Every edit, context-menu action or zoom or show button records buttonCode and
 * the angle position, then TempClose closes the form with Retry, which ShowModalDialog reports as
 * ecKword. The loading and filing flags keep the grid's change events from writing back while the
 * code itself fills cells.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace AngleEditor
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Класс "Данные одного угла"
        /// <summary>
        /// One angle's values. getVal turns a field into cell text and setVal parses cell text
        /// back, both chosen by logical column index (piketCol, radCol and so on), not by grid
        /// position; in the per-column layout a logical column is a grid row.
        /// </summary>
        public class AngleData
        {
            public string picket;   // строка пикетажа
            public double plus;     // координата внутри пикета
            /// <summary>
            /// fillTable shows types[type], so this must be a valid index into MainForm.types.
            /// </summary>
            public int type;        // тип угла (индекс 0, 1, 2,...)
            public double radius;   // радиус кривой вставки
            /// <summary>
            /// DivideEdit_Click refuses to open the division editor when this is empty or contains
            /// "(".
            /// </summary>
            public string divide;   // разделитель отводов (если есть)
            public double vertAngle;    // угол по вертикали
            public double planAngle;    // угол в плане
            public double angle3D;      // пространственный угол
            public double topOtm;       // верхняя отметка
            public double topDepth;     // глубина верхней точки
            public double topVertDepth; // вертикальная глубина верхней точки
            public double bottomOtm;        // нижняя отметка
            public double bottomDepth;      // глубина нижней точки
            public double bottomVertDepth;  // вертикальная глубина нижней точки
            public double tang1;        // тангенс1
            public double tang2;        // тангенс2
            public double length;       // длина кривой вставки
            public double verLength;    // вертикальная длина кривой вставки
            public bool isAwar;     // признак аварийности
            public bool isLMZ;      // признак выхода угла за ЛМЗ

            #region Конструктор
            /// <summary>
            /// Copies each argument into the field of the same name, with no checks.
            /// </summary>
            public AngleData(string Picket, double Plus,
                             int Type, double Radius, string Divide,
                             double VertAngle, double PlanAngle, double Angle3D,
                             double TopOtm, double TopDepth, double TopVertDepth,
                             double BottomOtm, double BottomDepth, double BottomVertDepth,
                             double Tang1, double Tang2, double Length, double VerLength,
                             bool IsAwar, bool IsLMZ)
            {
                picket = Picket;
                plus = Plus;
                type = Type;
                radius = Radius;
                divide = Divide;
                vertAngle = VertAngle;
                planAngle = PlanAngle;
                angle3D = Angle3D;
                topOtm = TopOtm;
                topDepth = TopDepth;
                topVertDepth = TopVertDepth;
                bottomOtm = BottomOtm;
                bottomDepth = BottomDepth;
                bottomVertDepth = BottomVertDepth;
                tang1 = Tang1;
                tang2 = Tang2;
                length = Length;
                verLength = VerLength;
                isAwar = IsAwar;
                isLMZ = IsLMZ;
            }
            #endregion

            #region Получить значение в ячейке (из объекта)
            /// <summary>
            /// Handles every logical column except numCol, which falls through to the message and
            /// returns null; fillTable writes numCol itself and never passes it here.
            /// </summary>
            public string getVal(int columnIndex, Setting_ae settings)
            {
                if (columnIndex == piketCol)    // пикетаж
                {
                    // A plus below 0.00001, zero and negatives included, shows the bare picket
                    // text.
                    if (plus < 0.00001)
                        return picket;
                    else
                    {
                        // Builds a format such as "{0}+{1:F2}" when plusPrec is 2. String.Format
                        // uses the thread culture here, unlike doubleToString, so under ru-RU
                        // "ПК21" and 2.34567 become "ПК21+2,35".
                        String str = "{0}+{1:F" + settings.plusPrec.ToString() + "}";
                        return String.Format(str, picket, plus);  // например, 21+2.34567
                    }
                }

                if (columnIndex == typeCol)     // тип угла - возвращается на более поздней стадии
                    return type.ToString();

                if (columnIndex == radCol)      // радиус с контролем точности
                    return doubleToString(radius, settings.radiusPrec);

                if (columnIndex == angCol)      // угол вертикальный с контролем точности
                    return getGMS(vertAngle, settings.anglePrec);

                if (columnIndex == planAngCol)
                { // угол в плане с контролем точности (для нулевого по плану - пустая строка)
                    // Any plan angle below 1e-7, negative ones included, gives an empty cell.
                    if (planAngle < 0.0000001)
                        return "";
                    else
                        return getGMS(planAngle, settings.anglePrec);
                }


                if (columnIndex == ang3dCol)    // пространственный угол с контролем точности
                    return getGMS(angle3D, settings.anglePrec);

                if (columnIndex == divideCol)   // подотводная разбивка
                    return divide;

                if (columnIndex == altTopCol)   // отметка прямого отвода
                    return doubleToString(topOtm, settings.depthPrec);

                if (columnIndex == altBotCol)   // отметка обратного отвода
                    return doubleToString(bottomOtm, settings.depthPrec);

                if (columnIndex == deepTopCol)  // глубина прямого отвода
                    return doubleToString(topDepth, settings.depthPrec);

                if (columnIndex == deepVerTopCol)
                    return doubleToString(topVertDepth, settings.depthPrec);  // вертикальная глубина прямого отвода

                if (columnIndex == deepCol)     // глубина обратного отвода
                    return doubleToString(bottomDepth, settings.depthPrec);

                if (columnIndex == deepVerCol)  // вертикальная глубина обратного отвода
                    return doubleToString(bottomVertDepth, settings.depthPrec);

                // Both tangents use the same precision and are joined by a slash: 12.5 and 8 with
                // tangPrec 1 give "12,5/8,0". That text never parses as a number, so the Excel
                // export writes it as text.
                if (columnIndex == tanCol)
                {
                    int prec = settings.tangPrec;
                    return doubleToString(tang1, prec) + "/" + doubleToString(tang2, prec);
                }

                if (columnIndex == lengthCol)   // длина кривой вставки
                    return doubleToString(length, settings.lengthPrec);

                if (columnIndex == lengthVerCol)    // вертикальная длина кривой вставки
                    return doubleToString(verLength, settings.lengthPrec);

                // The message appears for each unknown index; fillTable skips a null result, so
                // such a cell stays empty.
                MessageBox.Show("Некорректный номер колонки! " + columnIndex);
                return null;
            }
            #endregion

            #region Установить значение в ячейке (в объекте)
            // columnIndex - номер колонки
            // value - строковое представление значения значения
            // types - список возможных типов углов (параллельно с самой таблицей)
            public bool setVal(int columnIndex, string value, List<string> types)
            {
                // After any false result angleTable_CellChanged returns without closing the form,
                // so the grid keeps the typed text while the object keeps its old value.
                if (value == null)
                {
                    MessageBox.Show("Значение ячейки не задано!");
                    return false;
                }
                if (columnIndex == piketCol) // пикетаж
                {
                    string pk = picket;
                    double pl = plus;
                    bool ok = MainForm.piketParser(ref pk, ref pl, value);
                    if (ok) { picket = pk; plus = pl; }
                    if (!ok) MessageBox.Show("Некорректный пикетаж!");
                    return ok;
                }
                else if (columnIndex == typeCol) // тип угла
                {
                    // The type column's combo list is built from types in the same order by
                    // getAngTypeCombo, so the position of the chosen text is the type index.
                    type = types.IndexOf(value);
                    return true;
                }
                else // только числа
                {
                    // Every other column is numeric and goes through stringToDouble, so both "2.5"
                    // and "2,5" are accepted.
                    double? val = stringToDouble(value);
                    if (val == null)
                    {
                        MessageBox.Show("Некорректный ввод!");
                        return false;
                    }
                    // Only the radius, the two altitudes and the four depths can be written. The
                    // angle, divide, tangent and length columns are read-only in the grid and
                    // would reach the final message.
                    if (columnIndex == radCol)    // радиус
                    {
                        radius = (double)val;
                        return true;
                    }
                    else if (columnIndex == altTopCol)   // отметка прямого отвода
                    {
                        topOtm = (double)val;
                        return true;
                    }
                    else if (columnIndex == altBotCol)   // отметка обратного отвода
                    {
                        bottomOtm = (double)val;
                        return true;
                    }
                    else if (columnIndex == deepTopCol)    // глубина прямого отвода
                    {
                        topDepth = (double)val;
                        return true;
                    }
                    else if (columnIndex == deepVerTopCol)    // вертикальная глубина прямого отвода
                    {
                        topVertDepth = (double)val;
                        return true;
                    }
                    else if (columnIndex == deepCol)   // глубина обратного отвода
                    {
                        bottomDepth = (double)val;
                        return true;
                    }
                    else if (columnIndex == deepVerCol)   // вертикальная глубина обратного отвода
                    {
                        bottomVertDepth = (double)val;
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Некорректный тип колонки!");
                        return false;
                    }
                }
            }

            #endregion
        }
        #endregion

        #region Константы
        /// <summary>
        /// ShowModalDialog returns ecNorm, ecCan or ecKword.
        /// </summary>
        const int ecNorm = 5100;
        const int ecCan = -5002;        // cancel
        const int ecError = -5001;
        const int ecKword = -5005;      // +

        /// <summary>
        /// Logical column indices shared by AngleData, the settings' column entries and both
        /// layouts. They are grid columns in the per-row layout and grid rows in the per-column
        /// layout. maxCol is the last index, so columnCount gives 17.
        /// </summary>
        public const int numCol = 0;
        public const int piketCol = 1;
        public const int typeCol = 2;
        public const int radCol = 3;
        public const int angCol = 4;
        public const int planAngCol = 5;
        public const int ang3dCol = 6;
        public const int divideCol = 7;
        public const int altTopCol = 8;
        public const int altBotCol = 9;
        public const int deepTopCol = 10;
        public const int deepVerTopCol = 11;
        public const int deepCol = 12;
        public const int deepVerCol = 13;
        public const int tanCol = 14;
        public const int lengthCol = 15;
        public const int lengthVerCol = 16;
        public const int maxCol = 16;

        // buttonCode
        public const int cInsertAng = 51;
        public const int cDelAng = 52;
        public const int cShowAng = 53;
        public const int cDivide = 54;
        public const int cEditAng = 55;

        public const int cIncrZoom = 56;
        public const int cDecrZoom = 57;

        #endregion

        #region Переменные
        /// <summary>
        /// Static, so the grid filter definition carries over from one form instance to the next in
        /// the same process. It is stored on OK and in TempClose and reapplied in MainForm_Load.
        /// </summary>
        private static string FilterData = null;    // глобальная настройка (не сохраняется в файл!)

        public List<AngleData> angleDataList = new List<AngleData>();   // углы
        public List<string> types = new List<string>();                 // типы углов (строки)
        public Setting_ae settings = new Setting_ae();
        /// <summary>
        /// currentUgol is a zero-based index into angleDataList. Its grid row or column is
        /// currentUgol + 1, because index 0 is the fixed header. currentColumn is a logical column
        /// index.
        /// </summary>
        public int currentUgol = 1;       // номер текущего угла - применяется для определения положения тракта 
        public int currentColumn = 2;       // номер колонки   - применяется для определения положения тракта 
        public int buttonCode = 0;      // код нажатой кнопки (вставка, удаление, разбивка)

        /// <summary>
        /// loading blocks the radio-button and cell-change handlers during MainForm_Load. filing
        /// blocks cell-change write-back while formTable or fillTable set cells.
        /// </summary>
        private bool loading = false;
        private bool filing = false;    // программное заполнение таблицы

        /// <summary>
        /// The last cell the mouse entered. For context-menu actions saveRowAndCol prefers it over
        /// the selected cell, but only when it lies inside the grid.
        /// </summary>
        private int mouseRow = -1, mouseCol = -1;   // координаты клетки, над которой находится мышь (для контекстного меню)

        #endregion

        #region Вспомогательные функции
        // преобразование числа в строку: тип double -> string + контроль точности
        // val - число, prec - точность
        static string doubleToString(double val, int prec)
        {
            // Always uses ru-RU whatever the thread culture, so the decimal separator is a comma:
            // 12.3456 with prec 2 gives "12,35".
            return val.ToString("F" + prec.ToString(), new System.Globalization.CultureInfo("ru-RU"));
        }

        // преобразование строки в число: тип string -> double (с контролем правильности)
        static double? stringToDouble(string str)
        {
            // Tries the thread culture first, then the text with commas turned into dots, then
            // that text with dots turned into commas. Only a leading sign and a decimal point are
            // allowed, so thousands separators, exponents and spaces fail. Under ru-RU "2.5" fails
            // twice and parses as "2,5" on the third try; under en-US "2,5" parses as "2.5" on the
            // second. Empty text fails all three tries and gives null.
            Double val = 0;
            System.Globalization.NumberStyles style = System.Globalization.NumberStyles.AllowLeadingSign |
                System.Globalization.NumberStyles.AllowDecimalPoint;

            if (Double.TryParse(str, style, null, out val))
                return val;

            str = str.Replace(",", ".");
            if (Double.TryParse(str, style, null, out val))
                return val;

            str = str.Replace(".", ",");
            if (Double.TryParse(str, style, null, out val))
                return val;
            return null;
        }

        // преобразование угла в Градусы Минуты и Секунды
        static string getGMS(double vertAngle, int prec)
        {
            // prec 0 rounds to whole degrees, prec 1 to whole minutes, and any other value keeps
            // the seconds. Negative angles keep the sign in every part, because % keeps the sign
            // of its left operand.
            int grad = 0;
            int min = 0;
            int sec = 0;

            // Splits decimal degrees and rounds to whole seconds; a rounded 60 carries over. Example:
            // 30.5078125 gives frac 0.5078125 and grad 30; frac*60 = 30.46875, so min is 30;
            // 0.46875*60 = 28.125, so sec is 28. The result is 30°30'28". 10.1 gives 10°6'.
            double frac = vertAngle % 1;
            grad = (int)(vertAngle - frac);
            frac *= 60;

            double fmin = frac % 1;
            min = (int)(frac - fmin);
            fmin *= 60;

            sec = (int)Math.Round(fmin);

            // The carry follows the sign: seconds rounded to 60 add one minute, and -60 takes one
            // away.
            if (Math.Abs(sec) >= 60)
            {
                min += Math.Sign(sec);
                sec = 0;
            }

            if (Math.Abs(min) >= 60)
            {
                grad += Math.Sign(min);
                min = 0;
            }

            // With prec 0, 30°30'28" has sec below 30, so min stays 30; min is then 30 or more, so
            // grad becomes 31 and the text is "31°". A min already raised to 60 also rounds up
            // only once, since min is cleared afterwards.
            if (prec == 0)  // округлить всю строку до градусов
            {
                // округляем секунду
                if (sec >= 30)   // прибавить минуту
                    min++;

                sec = 0;

                if (min >= 30)   // прибавить градус
                    grad++;

                min = 0;
            }
            else if (prec == 1) // округлить секунду до минут
            {

                // округляем секунду
                if (sec >= 30)   // прибавить минуту
                    min++;

                sec = 0;

                // тут возможно переполнение на 60 минут
                if (min >= 60)
                {
                    grad++;
                    min = 0;
                }
            }

            // Zero parts are dropped only from the end: 10°0'5" keeps its zero minutes because the
            // seconds are not zero.
            if (sec == 0 && min == 0)
                return string.Format("{0:D}°", grad);

            else if (sec == 0)
                return string.Format("{0:D}°{1:D}'", grad, min);

            return string.Format("{0:D}°{1:D}'{2:D}\"", grad, min, sec);
        }

        // разбор строки пикетажа (например, ПК21+2.345)
        static bool piketParser(ref string pk, ref double plus, string pkStr)
        {
            // The ref outputs are overwritten before any check, so on failure pk holds the whole
            // input and plus is 0. setVal passes copies, so the angle keeps its picket when false
            // is returned. The text must start with "ПК"; without "+" it is accepted as is, with
            // plus 0. Example: "ПК21+2.345" gives pk "ПК21" and plus 2.345, while "ПК21+" and
            // "ПК21+1+2" fail.
            pk = pkStr;
            plus = 0;

            if (pkStr == null || pkStr == "")
                return false;

            if (!pkStr.Contains("ПК"))
                return false;

            if (pkStr.IndexOf("ПК") != 0)
                return false;

            if (!pkStr.Contains("+"))
                return true;

            // Exactly one "+" is allowed, with text on both sides. The part after it goes through
            // stringToDouble, so either decimal separator works.
            string[] parts = pkStr.Split(new char[] { '+' });
            if (parts.Length != 2)
                return false;

            if (parts[0] == "" || parts[1] == "")
                return false;

            pk = parts[0];

            double? val = stringToDouble(parts[1]);
            if (val == null)
                return false;

            plus = (double)val;
            return true;
        }
        #endregion

        #region Конструктор
        /// <summary>
        /// Only builds the controls. angleDataList, types and settings must be set before the form
        /// is shown, because MainForm_Load reads them.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Загрузка формы
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Set first so that checking a radio button and moving the current cell below neither
            // rebuild the grid nor write values back.
            loading = true;

            // trackBar accepts 30..100, so settings.opacity must lie within 0.30..1.00. Setting
            // Value raises trackBar_ValueChanged, which stores the same opacity again.
            Opacity = settings.opacity;
            trackBar.Value = (int)(settings.opacity * 100);

            System.Drawing.Font font = settings.font;
            angleTable.Styles.Normal.Font = font;

            angleTable.Styles["Selected"].BackColor = settings.avarColor; // Highlight
            angleTable.Styles["SelectedLmz"].BackColor = settings.lmzColor;

            // Row height is 1.5 times the font height; a font height of 13 gives 19 pixels.
            angleTable.Rows.DefaultSize = (int)(font.Height * 1.5);
            angleTable.Rows.MinSize = (int)(font.Height * 1.5);

            // The CheckedChanged handler returns at once while loading, so the grid is built only
            // once, by the calls below.
            if (!isHorTab)
                LTradioButton_v.Checked = true;       // Vertical
            else
                LTradioButton_h.Checked = true;       // Horizon

            // ----
            formTable();
            // formTable must run first: it resets the row and column counts to the header, and
            // fillTable then appends one row or column per angle.
            fillTable();

            // контроль текущих координат прокрутки
            if (currentColumn < numCol) currentColumn = numCol;
            if (currentColumn > maxCol) currentColumn = maxCol;
            if (currentUgol < 0) currentUgol = 0;
            if (currentUgol >= angleDataList.Count) currentUgol = angleDataList.Count - 1;

            // In the per-column layout the logical column is the grid row and the angle is the
            // grid column.
            if (isHorTab)
            {
                angleTable.Row = currentColumn;
                angleTable.Col = currentUgol + 1;
            }
            else
            {
                angleTable.Col = currentColumn;
                angleTable.Row = currentUgol + 1;
            }

            // ----
            Location = settings.formLocation;
            Size = settings.formSize;

            // A saved location far off screen is replaced by 99,99 with a size of 978 by 580.
            if (Location.X < -100 || Location.Y < -100)
            {
                Location = new System.Drawing.Point(99, 99);
                Width = 978;
                Height = 580;
            }
            // ----

            if (FilterData != null)
                angleTable.FilterDefinition = FilterData;

            // ---
            loading = false;
        }

        /// <summary>
        /// One more than maxCol, since numCol is 0.
        /// </summary>
        public int columnCount()
        {
            return maxCol + 1;
        }

        // столбцы не для редактирования
        private bool readOnlyColumn(int col)
        {
            if (col == piketCol || col == typeCol || col == radCol)
                return false;

            if (col == lengthCol || col == lengthVerCol)
                return true;

            return angOnlyColumn(col);
        }

        // столбцы только для углов холодного гнутья
        private bool angOnlyColumn(int col)
        {
            if (col == numCol ||
                col == typeCol ||
                col == radCol ||
                col == angCol ||
                col == planAngCol ||
                col == ang3dCol ||
                col == divideCol ||
                col == tanCol)
                return true;

            return false;
        }

        /// <summary>
        /// The returned names are styles of angleTable, loaded from the StyleInfo resource;
        /// read-only columns get "FixedRight".
        /// </summary>
        private string ColumnStyle(int col)
        {

            if (col == numCol) return "Fixed";
            if (col == piketCol) return "NormalLeft";
            if (col == typeCol) return "AngType";

            return readOnlyColumn(col) ? "FixedRight" : "NormalRight";
        }
        #endregion

        #region Форматирование головной таблицы
        // альтернативное горизонтальное/вертикальное расположение таблицы
        public bool isHorTab  // горизонтальная (отводов мало)
        {
            get
            {
                // The mapping is inverted: isHorTab is true when settings.tableHorizontal is
                // false, and isHorTab true selects the layout with one grid column per angle.
                return !settings.tableHorizontal;
            }

            set
            {
                settings.tableHorizontal = !value;
            }
        }

        private void formTable()
        {
            // filing stays set while the structure changes, so cell events raised meanwhile are
            // ignored.
            filing = true;
            if (!isHorTab) // вертикальная таблица
                formTable_ver();
            else            // горизонтальная таблица
                formTable_hor();
            filing = false;
        }

        private void formTable_ver()    // вертикальная таблица
        {
            // Leaves only the fixed header row; fillTable_ver appends the angle rows.
            angleTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            angleTable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            angleTable.Rows.Count = 1;
            angleTable.Rows.Fixed = 1;

            angleTable.Cols.Count = columnCount();
            angleTable.Cols.Fixed = 1;

            // The saved header height is used only if it exceeds half the default row height. With
            // a default of 19 the limit is 9, and the fallback is 2.5 times 19, which is 47.
            if (settings.heightRow0_v > (int)(angleTable.Rows.DefaultSize * 0.5))
                angleTable.Rows[0].Height = settings.heightRow0_v;
            else
                angleTable.Rows[0].Height = (int)(angleTable.Rows.DefaultSize * 2.5);

            angleTable.Rows[0].AllowResizing = true;

            // нулевая строка с заголовками ------------------------------
            ColumnSetting csNull = settings.colSetting(numCol);
            // Without a setting for the number column the method stops here, leaving all column
            // headers unset.
            if (csNull == null)
                return;

            angleTable.Cols[0].AllowDragging = false;
            angleTable.Cols[0].AllowEditing = false;
            angleTable.Cols[0].AllowMerging = false;
            angleTable.Cols[0].AllowResizing = true;
            angleTable.Cols[0].AllowSorting = false;
            angleTable.Cols[0].Caption = csNull.caption;
            angleTable.Cols[0].Width = csNull.width;
            angleTable.Cols[0].DataType = typeof(int);
            angleTable.Cols[0].Style = angleTable.Styles["Fixed"];
            angleTable.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            angleTable.Cols[0].Visible = csNull.visible;

            // заголовки столбцов --------------------------------------
            for (int i = 1; i < columnCount(); i++)
            {
                // A logical column with no setting keeps the grid defaults and is skipped.
                ColumnSetting csHeader = settings.colSetting(i);
                if (csHeader == null)
                    continue;

                // Применяем стиль - применяется только к первой строке  (getCaption)
                angleTable.SetCellStyle(0, i, angleTable.Styles["Header"]);
                angleTable.Cols[i].DataType = typeof(string);       // общий тип данных
                // Every logical column is typed as string, since getVal and the picket, angle and
                // tangent formats produce text.
                angleTable.Cols[i].Style = angleTable.Styles[ColumnStyle(i)];

                // Список для выпадающей комбобокса
                if (i == typeCol)
                    angleTable.Cols[i].ComboList = getAngTypeCombo();

                // Editing is allowed per column from readOnlyColumn; hidden cells of the first and
                // last angles are blocked separately in angleTable_BeforeEdit.
                angleTable.Cols[i].AllowEditing = !readOnlyColumn(i);
                angleTable.Cols[i].AllowDragging = false;
                angleTable.Cols[i].AllowMerging = false;
                angleTable.Cols[i].AllowResizing = true;
                angleTable.Cols[i].AllowSorting = false;
                angleTable.Cols[i].AllowFiltering = C1.Win.C1FlexGrid.AllowFiltering.Default;

                angleTable.Cols[i].Caption = csHeader.caption;
                angleTable.Cols[i].Width = csHeader.width;
                angleTable.Cols[i].Visible = csHeader.visible;  // сохранить видимость!
            }
            // -----------------------------------------------------------
        }

        private void formTable_hor()    // горизонтальная таблица
        {
            angleTable.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            angleTable.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            // One grid row per logical column, including row 0 for the angle numbers. Only the
            // fixed caption column exists until fillTable_hor adds one column per angle.
            angleTable.Rows.Count = (columnCount());
            angleTable.Rows.Fixed = 1;

            angleTable.Cols.Count = 1;
            angleTable.Cols.Fixed = 1;
            // нулевая строка с заголовками ------------------------------
            ColumnSetting csNull = settings.colSetting(numCol);
            if (csNull == null)
                return;

            // Применяем стиль - применяется только к первой строке  (getCaption)
            angleTable.Cols[0].AllowDragging = false;
            angleTable.Cols[0].AllowEditing = false;
            angleTable.Cols[0].AllowMerging = false;
            angleTable.Cols[0].AllowResizing = true;
            angleTable.Cols[0].AllowSorting = false;
            angleTable.Cols[0].Caption = csNull.caption;
            // The caption column's width comes from widthCol0_h, not from the number column's
            // setting.
            angleTable.Cols[0].Width = settings.widthCol0_h;
            angleTable.Cols[0].Visible = csNull.visible;

            angleTable.Rows[0].DataType = typeof(string);       // общий тип данных
            angleTable.Cols[0].Style = angleTable.Styles["NormalLeft"];
            angleTable.SetCellStyle(0, 0, angleTable.Styles["NormalLeft"]);

            // заголовки строк -------------------------------------------
            for (int i = 1; i < columnCount(); i++)
            {
                ColumnSetting csHeader = settings.colSetting(i);
                if (csHeader == null)
                    continue;

                // Применяем стиль - применяется только к первой строке  (getCaption)
                angleTable.Rows[i].DataType = typeof(string);       // общий тип данных
                angleTable.Rows[i].Style = angleTable.Styles[ColumnStyle(i)];

                // Список для выпадающей комбобокса
                if (i == typeCol)
                    angleTable.Rows[i].ComboList = getAngTypeCombo();

                angleTable.Rows[i].AllowEditing = !readOnlyColumn(i);
                angleTable.Rows[i].AllowDragging = false;
                angleTable.Rows[i].AllowMerging = false;
                angleTable.Rows[i].AllowResizing = true;
                //
                angleTable.Rows[i].Caption = csHeader.caption;
                angleTable.Rows[i].Visible = csHeader.visible;
            }
        }

        private void fillTable()
        {
            // Clearing both status texts first matters: checkAwar sets them again during the fill,
            // so after a rebuild they show counts only when some angle is flagged.
            filing = true;

            setStatusMessage("");
            setStatusMessage2("");

            if (!isHorTab) // вертикальная таблица
                fillTable_ver();
            else        // горизонтальная таблица
                fillTable_hor();

            filing = false;
        }

        private void fillTable_ver()    // вертикальная таблица
        {
            // The angle at index j goes to grid row j + 1, below the header.
            for (int i = angleDataList.Count, j = 0; j < i; j++)
            {
                AngleData ang = angleDataList[j];
                C1.Win.C1FlexGrid.Row newRow = angleTable.Rows.Add();
                newRow.AllowResizing = false;

                for (int k = 0; k < columnCount(); k++)
                {
                    // первый и последний углы не имеют некоторых данных -------
                    if ((j == 0 || j == i - 1) && angOnlyColumn(k))
                    {
                        setHidden(j + 1, k);
                        continue;
                    }

                    // последний угол не имеет длины -----------------------
                    if (j == i - 1 && (k == lengthCol || k == lengthVerCol))
                    {
                        setHidden(j + 1, k);
                        continue;
                    }

                    // первая колонка - номер угла -----------------------
                    if (k == numCol)
                    {
                        newRow[k] = j;
                        continue;
                    }

                    // вторая колонка - тип угла ---------------------------
                    if (k == typeCol)
                    {
                        // The type cell shows the type's text, which is also how setVal looks it
                        // up again.
                        newRow[k] = types[ang.type];
                        continue;
                    }
                    // ------------------------
                    string val = ang.getVal(k, settings);
                    if (val != null)
                        newRow[k] = val;
                }
                // Аварийные
                checkAwar(ang, j + 1, numCol, j + 1, angleTable.Cols.Count - 1);
            }

            // Selects the current angle's row only if it exists.
            if (currentUgol + 1 < angleTable.Rows.Count)
                angleTable.Row = currentUgol + 1;
        }

        private void fillTable_hor()    // горизонтальная таблица
        {
            // Mirrors fillTable_ver with rows and columns swapped: the angle at index j becomes
            // grid column j + 1, and setHidden gets (logical column, j + 1).
            for (int i = angleDataList.Count, j = 0; j < i; j++)
            {
                AngleData ang = angleDataList[j];
                C1.Win.C1FlexGrid.Column newCol = angleTable.Cols.Add(); ;

                for (int k = 0; k < columnCount(); k++)
                {
                    // первый и последний углы не имеют некоторых данных -------
                    if ((j == 0 || j == i - 1) && angOnlyColumn(k))
                    {
                        setHidden(k, j + 1);
                        continue;
                    }

                    // последний угол не имеет длины -----------------------
                    if (j == i - 1 && (k == lengthCol || k == lengthVerCol))
                    {
                        setHidden(k, j + 1);
                        continue;
                    }

                    // первая колонка - номер угла -----------------------
                    if (k == numCol)
                    {
                        newCol[k] = j;
                        continue;
                    }

                    // вторая колонка - тип угла ---------------------------
                    if (k == typeCol)
                    {
                        newCol[k] = types[ang.type];
                        continue;
                    }
                    string val = ang.getVal(k, settings);
                    if (val != null)
                        newCol[k] = val;
                }
                // Аварийные
                checkAwar(ang, numCol, j + 1, angleTable.Rows.Count - 1, j + 1);
            }


            // Applied after filling, because the angle columns exist only now. Width comes from
            // widthCol0_h for the caption column and widthCol1_h for every angle column.
            for (int i = 0; i < angleTable.Cols.Count; i++)
            {
                C1.Win.C1FlexGrid.Column col = angleTable.Cols[i];

                col.AllowDragging = false;
                col.AllowEditing = true;
                col.AllowMerging = false;
                col.AllowResizing = true;

                col.AllowSorting = false;
                col.AllowFiltering = C1.Win.C1FlexGrid.AllowFiltering.None;

                if (i == numCol)
                    col.Width = settings.widthCol0_h;
                else
                    col.Width = settings.widthCol1_h;

                if (i > 1)    // должна быть последней!
                    angleTable.SetCellStyle(0, i, angleTable.Styles["Header"]);
            }

            if (currentUgol + 1 < angleTable.Cols.Count)
                angleTable.Col = currentUgol + 1;
        }

        private void angleTable_AfterResizeColumn(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Ignores events whose column index lies outside the grid.
            if (e.Col < 0)
                return;
            if (e.Col >= angleTable.Cols.Count)
                return;
            int width = angleTable.Cols[e.Col].Width;

            if (isHorTab)   // для горизонтальной таблицы
            {
                // ширина изменяется для всех столбцов, кроме нулевого
                if (e.Col > numCol)
                {
                    for (int i = 1; i < angleTable.Cols.Count; i++)
                    {
                        if (i == e.Col)
                            continue;
                        angleTable.Cols[i].Width = width;
                    }
                    settings.widthCol1_h = width;
                }
                else
                    settings.widthCol0_h = width;
            }
            else
                settings.setColumnWidth(e.Col, width);
        }

        private void angleTable_AfterResizeRow(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Only the header row's height is stored, and only in the per-row layout; other rows
            // and the per-column layout are not saved.
            if (e.Row != 0 || angleTable.Rows.Count < 1)
                return;         // строка может остаться без высоты - ошибка!

            if (!isHorTab) // вертикальная таблица
                settings.heightRow0_v = angleTable.Rows[0].Height;
        }

        private void LTradioButton_v_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored during MainForm_Load, where Checked is set from the stored layout.
            if (loading) return;

            if (LTradioButton_v.Checked)
                isHorTab = false;  // Vertical
            else
                isHorTab = true;       // Horizon

            // All rows and columns are removed so that formTable starts from an empty grid in the
            // new orientation.
            angleTable.Rows.RemoveRange(0, angleTable.Rows.Count);
            angleTable.Cols.RemoveRange(0, angleTable.Cols.Count);

            formTable();
            fillTable();
        }
        #endregion

        #region Меню (верхнее)

        #region шрифт
        private void шрифт_вид_mainMenu_Click(object sender, EventArgs e)
        {
            // The designer limits the dialog to sizes 8..14. The chosen font is stored in settings
            // and sets the Normal style and row heights the same way MainForm_Load does.
            fontDialog.Font = angleTable.Styles.Normal.Font;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                settings.font = fontDialog.Font;
                angleTable.Styles.Normal.Font = fontDialog.Font;

                angleTable.Rows.DefaultSize = (int)(fontDialog.Font.Height * 1.5);

                angleTable.Rows.MinSize = (int)(fontDialog.Font.Height * 1.5);
                angleTable.Refresh();
            }
        }
        #endregion

        #region закрытие формы
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Position and size are stored before saveSettings, so the next MainForm_Load restores
            // them.
            settings.formLocation = this.Location;
            settings.formSize = this.Size;
            settings.saveSettings();
        }

        #endregion


        #region колонки
        /// <summary>
        /// Lists logical columns 1..16 in order; the number column is not offered. Visibility is
        /// read back by position, so visList[i] belongs to logical column i + 1.
        /// </summary>
        private void колонкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetColsForm SetCols = new SetColsForm();

            for (int i = 1; i < columnCount(); i++) // не 0!
            {
                ColumnSetting cs = settings.colSetting(i);
                // A missing column setting ends the method without opening the dialog.
                if (cs == null)
                    return;
                SetCols.addCol(cs.caption, cs.visible);
            }

            DialogResult dr = SetCols.ShowDialog();
            if (dr != DialogResult.OK)
                return;

            // запоминаем видимость столбцов!
            for (int i = 0; i < SetCols.nameList.Count; i++)
            {
                ColumnSetting cs = settings.colSetting(i + 1);
                if (cs == null)
                    return;
                cs.visible = SetCols.visList[i];
            }

            // Visibility is applied only when the grid is rebuilt from scratch.
            angleTable.Rows.RemoveRange(0, angleTable.Rows.Count);
            angleTable.Cols.RemoveRange(0, angleTable.Cols.Count);

            formTable();
            fillTable();
        }
        #endregion

        #region свойства
        private void настройки_mainMenu_Click(object sender, EventArgs e)
        {
            // The settings form gets this form as its parent. On OK the grid is cleared, the
            // emergency and LMZ colours are reapplied to their styles, and the grid is rebuilt.
            SettingsForm SetFrm = new SettingsForm();
            SetFrm.m_parentForm = this;

            DialogResult dr = SetFrm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                angleTable.Rows.RemoveRange(0, angleTable.Rows.Count);
                angleTable.Cols.RemoveRange(0, angleTable.Cols.Count);

                // цвет
                angleTable.Styles["Selected"].BackColor = settings.avarColor;
                angleTable.Styles["SelectedLmz"].BackColor = settings.lmzColor;

                formTable();
                fillTable();
            }
        }
        #endregion


        #endregion


        #region Меню и кнопки углов (внизу)

        #region Основное:  ОК Отмена

        private void OK_btn_Click(object sender, EventArgs e)
        {
            // DialogResult OK makes ShowModalDialog return ecNorm; the filter is kept for the next
            // instance.
            DialogResult = DialogResult.OK;
            FilterData = angleTable.FilterDefinition;
            this.Close();
        }

        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            // Cancel makes ShowModalDialog return ecCan; here the filter is not stored.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // для установки строки состояния
        private void setStatusMessage(string message)
        {
            // Shows the exclamation icon beside any non-blank text. This label carries the
            // emergency-angle count and toolStripStatusLabel3 the LMZ count.
            if (message.Trim().Length > 0)
                toolStripStatusLabel2.Image = System.Drawing.SystemIcons.Exclamation.ToBitmap();
            else
                toolStripStatusLabel2.Image = null;

            toolStripStatusLabel2.Text = message;
        }

        // для установки строки состояния
        private void setStatusMessage2(string message)
        {
            if (message.Trim().Length > 0)
                toolStripStatusLabel3.Image = System.Drawing.SystemIcons.Exclamation.ToBitmap();
            else
                toolStripStatusLabel3.Image = null;

            toolStripStatusLabel3.Text = message;
        }

        // активирована новая ячейка        
        private void angleTable_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Changes made by MainForm_Load, formTable or fillTable are not written back.
            if (loading || filing) return;

            int row = e.Row, col = e.Col;

            // валидность координат
            if (row < 1 || col < 1 || row >= angleTable.Rows.Count || col >= angleTable.Cols.Count)
                return;

            // определить позицию получить объекта
            if (!isHorTab) // для вертикальный таблицы
            {
                currentUgol = row - 1;   // угол !=0 и поэтому строка может быть > 0
                currentColumn = col;     //  col !=0 может быть нечисловым
            }
            else // для горизонтальной таблицы наоборот
            {
                currentUgol = col - 1;
                currentColumn = row;
            }

            // ввести значение в объект
            string value = System.Convert.ToString(angleTable[row, col]);
            if (value == null)
                return;

            // A failed parse leaves the form open. Any accepted value closes it through TempClose
            // with buttonCode unchanged, so the edit itself is what the form reports.
            if (!angleDataList[currentUgol].setVal(currentColumn, value, types))
                return;

            TempClose();
        }

        private void angleTable_MouseEnterCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Remembered for saveRowAndCol(true), so context-menu actions act on the cell under
            // the pointer.
            mouseRow = e.Row;
            mouseCol = e.Col;
        }
        #endregion

        #region пункты контекстного меню

        // Вставить угол
        private void InsertAngle_Click(object sender, EventArgs e)
        {
            // Insert, delete, show and edit from the context menu follow one pattern: set
            // buttonCode, take the position from the cell under the mouse, then close with Retry.
            buttonCode = cInsertAng;
            saveRowAndCol(true);
            TempClose();
        }

        // Удалить угол
        private void DelAngle_Click(object sender, EventArgs e)
        {
            buttonCode = cDelAng;
            saveRowAndCol(true);
            TempClose();
        }

        // Показать угол
        private void ShowAngle_Click(object sender, EventArgs e)
        {
            buttonCode = cShowAng;
            saveRowAndCol(true);
            TempClose();
        }

        // Поотводная раскладка
        private void DivideEdit_Click(object sender, EventArgs e)
        {
            // The position is saved before the checks, so currentUgol and currentColumn change
            // even when the request is refused.
            saveRowAndCol(true);
            if (currentUgol < 0 || currentUgol >= angleDataList.Count)
                return;

            // No division editing when divide is empty or contains "(". Types 0 and 1 get an
            // explanation; any other type is refused with no message, and in every refused case
            // the form stays open.
            if (angleDataList[currentUgol].divide == "" ||
                angleDataList[currentUgol].divide.Contains("("))
            {
                if (angleDataList[currentUgol].type == 0)
                    MessageBox.Show("В углах упругого изиба нет отводов!");

                if (angleDataList[currentUgol].type == 1)
                    MessageBox.Show("   Для углов холодного гнутья поодводную разбивку задать нельзя,\n" +
                    "так как, включен режим \"Расчёт по унифицированным радиусам\"!");

                return;
            }

            buttonCode = cDivide;
            TempClose();
        }

        // Редактор угла
        private void EditAngle_Click(object sender, EventArgs e)
        {
            buttonCode = cEditAng;
            saveRowAndCol(true);
            TempClose();
        }
        #endregion

        #region пункты меню общие
        // Уменьшить масштаб
        private void buttonDec_Click(object sender, EventArgs e)
        {
            // The zoom buttons are not in the context menu, so the position comes from the
            // selected cell.
            buttonCode = cDecrZoom;     // уменьшить масштаб
            saveRowAndCol(false);
            TempClose();
        }

        // Прибавить масштаб
        private void buttonInc_Click(object sender, EventArgs e)
        {
            buttonCode = cIncrZoom;     // увеличить масштаб
            saveRowAndCol(false);
            TempClose();
        }
        #endregion

        #region кнопки
        // кнопка "Показать угол"
        private void view_btn_Click(object sender, EventArgs e)
        {
            // Same code as the context-menu "show angle" item, but it uses the selected cell
            // rather than the cell under the mouse.
            buttonCode = cShowAng;
            saveRowAndCol(false);
            TempClose();
        }

        // Прозрачность
        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            // The trackBar range 30..100 maps to an opacity of 0.30..1.00, which is stored in
            // settings.
            Opacity = (double)trackBar.Value / 100.0;
            settings.opacity = Opacity;
        }

        // блокировка ввода значений в недопустимых ячейках
        private void angleTable_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Cancels editing of cells that setHidden marked, which are the first and last angles'
            // missing fields.
            if (angleTable.GetCellRange(e.Row, e.Col, e.Row, e.Col).StyleDisplay.Name.Equals("Hidden"))
                e.Cancel = true;
        }

        #endregion

        #region компонент excel_button

        private void excel_button_Click(object sender, EventArgs e)
        {
            string currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            // copyCell parses cell text with the current culture first, so under ru-RU the comma
            // text from doubleToString reads as a number on the first try. The previous culture is
            // restored on every early return and after saving.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");

            // Asks for an .xls file name and prompts before overwriting an existing file.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = "Экспорт в Excel";
            dialog.AddExtension = true;
            dialog.CheckFileExists = false;
            dialog.CheckPathExists = false;
            dialog.DefaultExt = "xls";
            dialog.Filter = "Файл Excel (*.xls)|*.xls";
            dialog.RestoreDirectory = true;
            dialog.OverwritePrompt = true;
            dialog.FileName = "Углы профиля трубопровода";

            DialogResult result = dialog.ShowDialog();

            if (result != DialogResult.OK)
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(currentCulture);
                return;
            }

            string fileName = dialog.FileName;

            if (String.IsNullOrEmpty(fileName))
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(currentCulture);
                return;
            }

            // ---
            C1.C1Excel.C1XLBook c1XLBook = new C1.C1Excel.C1XLBook();
            C1.C1Excel.XLSheet sh = null;

            // A new workbook is used: its first sheet is taken, or one is added if there is none.
            if (c1XLBook.Sheets.Count < 1)
                sh = c1XLBook.Sheets.Add();
            else
                sh = c1XLBook.Sheets[0];
            sh.Name = "Углы профиля трубопровода";

            // ----------
            // копировать - виртуальное определение строк/колонок в C1FlexGrid
            int exelCol = 0;
            // Columns outside and rows inside, counting only visible ones, so hidden rows and
            // columns close up in the sheet. Header cells are copied as ordinary cells, so the
            // sheet keeps the grid's layout.
            foreach (C1.Win.C1FlexGrid.Column col in angleTable.Cols)
            {
                if (col == null) continue;
                if (!col.Visible) continue;

                int exelRow = 0;
                foreach (C1.Win.C1FlexGrid.Row row in angleTable.Rows)
                {
                    if (row == null) continue;
                    if (!row.Visible) continue;

                    copyCell(c1XLBook, sh, exelRow, exelCol, row, col);

                    exelRow++;
                }
                exelCol++;
            }

            try
            {
                c1XLBook.Save(fileName);
            }
            catch
            {
                // A failed save shows the file name, restores the culture and stops before Excel
                // is started.
                MessageBox.Show("Ошибка при сохранении файла\n\"" + fileName + "\"!\nВозможно, каталог защищён от записи.");
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(currentCulture);
                return;
            }

            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(currentCulture);

            // запуск файла в Excel
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            app.Visible = true;
            app.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            this.Focus();
        }

        // Перенос ячейки из Flexgrid в Excel
        private void copyCell(C1.C1Excel.C1XLBook c1XLBook, C1.C1Excel.XLSheet sh, int exelRow, int exelCol, C1.Win.C1FlexGrid.Row rowObj, C1.Win.C1FlexGrid.Column colObj)
        {
            // Does nothing for a null sheet, row or column, or for any negative index.
            if (sh == null || rowObj == null || colObj == null) return;

            int rowFlex = rowObj.Index;
            int colFlex = colObj.Index;

            if (exelRow < 0 || exelCol < 0 || rowFlex < 0 || colFlex < 0) return;

            // 1) Скопировать значения
            object obj = angleTable[rowFlex, colFlex];

            // 2) Скопировать стиль
            C1.Win.C1FlexGrid.CellStyle ass = angleTable.GetCellStyleDisplay(rowFlex, colFlex);
            C1.C1Excel.XLStyle excelStyle = new C1.C1Excel.XLStyle(c1XLBook);

            if (ass != null)
            {
                string stName = ass.Name;

                // Cell background: the emergency and LMZ colours and the "Highlight" style keep
                // their colour, any other non-normal background becomes light grey, and normal
                // cells keep the sheet default.
                if (ass.BackColor == settings.avarColor || ass.BackColor == settings.lmzColor)
                    excelStyle.BackColor = ass.BackColor;
                else if (stName == "Highlight")
                    excelStyle.BackColor = ass.BackColor;
                else if (ass.BackColor != angleTable.Styles.Normal.BackColor)
                    excelStyle.BackColor = System.Drawing.Color.LightGray;
            }

            sh[exelRow, exelCol].Style = excelStyle;

            // 3) скрытые ячейки без значения
            C1.Win.C1FlexGrid.CellStyle stHidden = angleTable.GetCellStyle(rowFlex, colFlex);
            // Hidden cells keep their background but get no value.
            if (stHidden != null && stHidden.Name == "Hidden")
                return;

            // 4) Скопировать значение
            if (obj == null) return;

            string str = obj.ToString();
            if (str == null || str == "") return;

            // Text that parses as a number is written as a double, so "12,35" becomes 12.35. Text
            // that does not parse, such as "ПК21+2,35" or "30°30'", stays text.
            double? val = stringToDouble(str);
            if (val == null)
                sh[exelRow, exelCol].Value = str;
            else
                sh[exelRow, exelCol].Value = (double)val;
        }

        #endregion

        #region Спец функции
        // cкрыть столбец таблицы (аналогично копированию ячейки)
        private void setHidden(int row, int col)
        {
            // Marks one grid cell with the "Hidden" style; angleTable_BeforeEdit and copyCell
            // recognise the style by that name.
            C1.Win.C1FlexGrid.CellRange range = angleTable.GetCellRange(row, col, row, col);
            range.Style = angleTable.Styles["Hidden"];
            range.Style.ComboList = "";
        }

        // аварийные углы
        private void checkAwar(AngleData angdata, int row1, int col1, int row2, int col2)
        {
            // Angles with neither flag are left unstyled.
            if (!angdata.isAwar && !angdata.isLMZ)
                return;

            C1.Win.C1FlexGrid.CellRange range = angleTable.GetCellRange(row1, col1, row2, col2);

            // An emergency angle takes the "Selected" style even when it is also LMZ.
            if (angdata.isAwar)
                range.Style = angleTable.Styles["Selected"];    // Highlight
            else
                range.Style = angleTable.Styles["SelectedLmz"];

            int k = 0;  // кол-во аварийных
            int l = 0;

            // Counts all flagged angles in the list on every call, so the status text always shows
            // the totals: with two emergency angles both calls write "...: 2".
            foreach (AngleData ang in angleDataList) 
            { 
                if (ang.isAwar)
                    k++;

                if (ang.isLMZ)
                    l++;
            }

            if (angdata.isAwar)
                setStatusMessage("Обнаружены аварийные углы: " + k);

            if (angdata.isLMZ)
                setStatusMessage2("Обнаружены выходы углов за ЛМЗ: " + l);
        }

        // получить строку с типами углов для комбо-боксов
        private string getAngTypeCombo()
        {
            // Joins the type names with "|" for the grid's combo list: types "A", "B" and "C" give
            // "A|B|C". An empty list gives an empty string.
            string ret = "";

            if (types.Count < 1)
                return ret;

            for (int i = 0; i < types.Count; i++)
            {
                if (i > 0)
                    ret += "|";
                ret += types[i];
            }
            return ret;
        }

        // сохранить строку и колонку перед закрытием формы
        private void saveRowAndCol(bool contextMenu)
        {
            // Starts from the selected cell; for context-menu calls the last mouse cell replaces
            // it if it is inside the grid.
            int iRow = angleTable.Row;
            int iCol = angleTable.Col;

            if (contextMenu)
            {
                if (mouseRow >= 0 && mouseRow < angleTable.Rows.Count &&
                mouseCol >= 0 && mouseCol < angleTable.Cols.Count)
                {
                    iRow = mouseRow;
                    iCol = mouseCol;
                }
            }

            if (!isHorTab) // вертикальный таблица
            {
                // A header position gives currentUgol -1, because grid index 0 is the header.
                currentUgol = iRow - 1;
                currentColumn = iCol;
            }
            else        // гоаризонтальный таблица
            {
                currentUgol = iCol - 1;
                currentColumn = iRow;
            }
        }

        // сохранить настройки, закрыть форму, вернуть kword
        private void TempClose()
        {
            // Commits an open cell editor first. DialogResult Retry makes ShowModalDialog return
            // ecKword. Settings and the filter are stored before Close.
            angleTable.FinishEditing();
            DialogResult = DialogResult.Retry;
            this.MainForm_FormClosing(null, null);
            FilterData = angleTable.FilterDefinition;
            this.Close();
        }
        #endregion

        #region Панель внизу

        // возвращает ecNorm - нормальный выход; ecCan - отмена; ecKword - нажата кнопка
        public static int ShowModalDialog(System.Windows.Forms.Form form)
        {
            // The host application's active document stays locked while the modal dialog is open,
            // and the lock is released after it closes.
            var l = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument();
            DialogResult dr = form.ShowDialog();
            l.Dispose();

            if (dr == DialogResult.OK)
                return ecNorm;

            if (dr == DialogResult.Cancel)
                return ecCan;

            // Retry from TempClose, and any result other than OK and Cancel, returns ecKword.
            return ecKword;
        }
        #endregion

        #endregion

    }
}
