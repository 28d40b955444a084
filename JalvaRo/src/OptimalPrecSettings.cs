/*
 * Holds the tuning parameters for optimizing actual elevations, fills them from eight preset
 * levels, and recognizes which preset, if any, the current values match. setPrecLevel writes a
 * preset, then applies a second set of overrides when m_nadzem is true. For that reason
 * getPrecLevel compares against fresh instances built with the same m_nadzem. getSlider and
 * getPrecType turn that match into a slider position or a four-way type code. setFields and
 * getFields copy the values to and from WPF TextBox and CheckBox elements found by name, and
 * getFields reports Utils.ecNorm or Utils.ecError.
 */
using System;
using System.Linq;

using WpfExt;   //для Utils

using System.Windows.Controls;  // TextBox


namespace JalvaRo {
    //описывает настройки оптимизации фактических отметок
    public class OptimalPrecSettings {
        /// <summary>
        /// Tolerance used only when comparing AngDelta in isEqual, so angle values within 1e-7 of
        /// each other match; every other field is compared exactly.
        /// </summary>
        const double EPS = 1e-7;

        public bool MultiStep;  //v.7.0 после первого прохода отсечение впадин будет дополнительно выполняться с некоторым шагом
        public int StraightLen; //v.7.0 -количество точек и дельта отклонения для удаления прямых участков
        public double StraightMaxDist;

        public double MinDist; // v.7.2 - расстояние между узлами ломаной линии 

        public double VerDelta; //точность
        public double AngDelta; //добавление нового узла в петли
        public double TanDelta;     //отклонение по касательной

        public int TanCount;    //учет изменения по касательной
        public int AddNodeCount;    //количество добавляемых узлов в петли
        public double AddNodeDelta; //отклонение для добавляемых узлов петель

        /// <summary>
        /// The initial 5 is always replaced, because the constructor calls setPrecLevel, which
        /// stores the validated level here.
        /// </summary>
        public int SliderPrecLevel = 5;
        /// <summary>
        /// Assigned only in the constructor, so it stays fixed for the object's life and decides
        /// whether setPrecLevel applies its override block.
        /// </summary>
        bool m_nadzem;  //нарезка на земной или обычной поверхности?

        //full = проверять ли также SliderPrecLevel, а не только существенные поля
        bool isEqual(OptimalPrecSettings precSet, bool full) {
            //равенство по полям, SliderPrecLevel - только при full
            if (full && this.SliderPrecLevel != precSet.SliderPrecLevel) return false;

            // Without full, two settings with the same parameters but a different SliderPrecLevel
            // count as equal; getSlider relies on this.
            if (this.MultiStep != precSet.MultiStep) return false;
            if (this.StraightLen != precSet.StraightLen) return false;
            if (this.StraightMaxDist != precSet.StraightMaxDist) return false;
            if (this.MinDist != precSet.MinDist) return false;

            if (this.VerDelta != precSet.VerDelta) return false;
            if (Math.Abs(this.AngDelta - precSet.AngDelta) > EPS) return false;
            if (this.TanDelta != precSet.TanDelta) return false;
            if (this.TanCount != precSet.TanCount) return false;
            if (this.AddNodeCount != precSet.AddNodeCount) return false;
            if (this.AddNodeDelta != precSet.AddNodeDelta) return false;

            return true;
        }



        /// <summary>
        /// m_nadzem must be set before setPrecLevel runs, since setPrecLevel reads it to decide on
        /// its override block.
        /// </summary>
        public OptimalPrecSettings(int level, bool nadzem) {
            m_nadzem = nadzem;
            setPrecLevel(level);
        }

        //v.6.9 по номеру уровня (1..8) задает наборы параметров
        //5 - стандартный
        public void setPrecLevel(int level) { //10.4
            // After this clamp SliderPrecLevel is always within 1..8; for example, both 0 and 9
            // yield the level 5 preset.
            if (level < 1 || level > 8) level = 5;  //если уровень задан неправильно - ставится стандартный
            SliderPrecLevel = level;

            // Each branch sets the same seven fields; TanDelta, MultiStep and MinDist are not set
            // per level and come from the common block below.
            if (level == 1) {
                VerDelta = 0.2;
                AngDelta = 0;
                TanCount = 0;
                AddNodeDelta = 7.5; AddNodeCount = 0;

                StraightLen = 6; StraightMaxDist = 75;
            }

            if (level == 2) {   //точный
                VerDelta = 0.1;
                AngDelta = 0;
                TanCount = 0;
                AddNodeDelta = 7.5; AddNodeCount = 0;

                StraightLen = 6; StraightMaxDist = 75;
            }
            if (level == 3) {
                VerDelta = 0.1;
                AngDelta = 0;
                TanCount = 0;
                AddNodeDelta = 7.5; AddNodeCount = 1;

                StraightLen = 12; StraightMaxDist = 75;
            }
            if (level == 4) {
                VerDelta = 0.1;
                AngDelta = 0;
                TanCount = 1;
                AddNodeDelta = 7.5; AddNodeCount = 1;

                StraightLen = 30; StraightMaxDist = 75;
            }
            if (level == 5) {
                VerDelta = 0.1;
                AngDelta = 2;
                TanCount = 1;
                AddNodeDelta = 7.5; AddNodeCount = 1;

                StraightLen = 30; StraightMaxDist = 75;
            }
            if (level == 6) {
                VerDelta = 0.1;
                AngDelta = 1;
                TanCount = 1;
                AddNodeDelta = 7.5; AddNodeCount = 1;

                StraightLen = 50; StraightMaxDist = 100;
            }
            if (level == 7) {
                VerDelta = 0.05;
                AngDelta = 0.5;
                TanCount = 1;
                AddNodeDelta = 7.5; AddNodeCount = 1;

                StraightLen = 50; StraightMaxDist = 150;
            }
            if (level == 8) {
                VerDelta = 0.025; 
                AngDelta = 0.25;
                TanCount = 1;
                AddNodeDelta = 7.5; AddNodeCount = 1;

                StraightLen = 50; StraightMaxDist = 200;
            }

            //common
            TanDelta = 40;  //отклонение по касательной

            // These common values are assigned after the level branches and before the m_nadzem
            // block, so that block can still override them.
            MultiStep = true;
            MinDist = 10;


            //v.7.3 -для зеленого строительства
            if (m_nadzem) {
                // When m_nadzem is true this block runs last and replaces part of the preset; for
                // example, level 3 ends with StraightLen 6 instead of 12, StraightMaxDist 100
                // instead of 75 and TanCount 1 instead of 0.
                if (level == 1) {
                    StraightLen = 6; StraightMaxDist = 100;
                }
                if (level == 2) {
                    StraightLen = 6; StraightMaxDist = 100;
                }
                if (level == 3) {
                    StraightLen = 6; StraightMaxDist = 100;
                    TanCount = 1;
                }
                if (level == 4) {
                    StraightLen = 15; StraightMaxDist = 100;
                    TanCount = 1;
                }
                if (level == 5) {
                    StraightLen = 30; StraightMaxDist = 100;
                }
                if (level == 6) {
                    StraightLen = 50; StraightMaxDist = 150;
                }
                if (level == 7) {
                    StraightLen = 50; StraightMaxDist = 200;
                }
                if (level == 8) {
                    StraightLen = 50; StraightMaxDist = 200;
                    VerDelta = 0.03; AngDelta = 0.3; //уточнил 23.10.2018
                }

                // These four values apply to every level when m_nadzem is true: MultiStep false,
                // TanDelta 15 instead of 40, AddNodeCount 0 and MinDist 3 instead of 10.
                MultiStep = false;
                TanDelta = 15;
                AddNodeCount = 0;
                MinDist = 3; //v.7.2
            }
            
            
        }



        //определяет номер уровня установленных параметров. Если = 0 - уровень параметров не является стандартным. 
        public int getPrecLevel(bool full) {  //10.4
            // Builds each preset with the same m_nadzem and returns the first one that matches;
            // with full, SliderPrecLevel must match too, and setPrecLevel always sets it equal to
            // the level.
            for (int a = 1; a <= 8; a++) {
                OptimalPrecSettings confOptimal = new OptimalPrecSettings(a, m_nadzem);
                if (isEqual(confOptimal, full)) return a;
            }
            // 0 means the current values match no preset, for example after getFields has read
            // edited numbers.
            return 0;
        }

        //if original values of settings is standart - returns corresponding value of slider
        //else - returns SliderPrecLevel
        public int getSlider() {
            // SliderPrecLevel is ignored here, so values that match a preset move the slider to
            // that preset; for custom values the stored slider position is kept.
            int level = getPrecLevel(false); //10.4
            if (level >= 1 && level <= 8) return level;
            return this.SliderPrecLevel;
        }





        //возвращает значение переключателя prectype для заданных параметров
        public int getPrecType() {
            // Uses the full comparison, so levels 1, 5 and 7 map to types 0, 1 and 2 only if
            // SliderPrecLevel also equals that level; every other level, and the unmatched 0,
            // gives type 3.
            int level = getPrecLevel(true); //10.4
            int precType = 3;   //10.4
            if (level == 1) precType = 0;
            if (level == 5) precType = 1;
            if (level == 7) precType = 2;
            return precType;
        }



        // Записывает значения параметров в поля элемента управления
        public void setFields(Control ctrl) { //10.4
            // A null ctrl, or a name that is not found or is not of the expected element type, is
            // skipped silently, so setFields never reports failure.
            writeField(ctrl, "VerDelta", VerDelta);
            writeField(ctrl, "AngDelta", AngDelta);
            writeField(ctrl, "TanDelta", TanDelta);

            writeField(ctrl, "TanCount", TanCount);
            writeField(ctrl, "StraightLen", StraightLen);
            writeField(ctrl, "VerDelta", VerDelta);
            writeField(ctrl, "StraightMaxDist", StraightMaxDist);
            writeField(ctrl, "NodeDelta", AddNodeDelta);
            writeField(ctrl, "NodeCount", AddNodeCount);
            writeField(ctrl, "MinDist", MinDist);

            writeField(ctrl, "multiStep", MultiStep);
        }



        //по элементам управления формирует значения параметров прекизионности
        public int getFields(Control ctrl) {
            // Reading stops at the first failure and returns ecError, but fields read before it
            // keep their new values, so a failed call can leave the object partly updated.
            if (readField(ctrl, "VerDelta", ref VerDelta) != Utils.ecNorm) return Utils.ecError;
            if (readField(ctrl, "AngDelta", ref AngDelta) != Utils.ecNorm) return Utils.ecError;
            if (readField(ctrl, "TanDelta", ref TanDelta) != Utils.ecNorm) return Utils.ecError;

            if (readField(ctrl, "TanCount", ref TanCount) != Utils.ecNorm) return Utils.ecError;
            if (readField(ctrl, "StraightLen", ref StraightLen) != Utils.ecNorm) return Utils.ecError;
            if (readField(ctrl, "VerDelta", ref VerDelta) != Utils.ecNorm) return Utils.ecError;
            if (readField(ctrl, "StraightMaxDist", ref StraightMaxDist) != Utils.ecNorm) return Utils.ecError;
            if (readField(ctrl, "NodeDelta", ref AddNodeDelta) != Utils.ecNorm) return Utils.ecError;
            if (readField(ctrl, "NodeCount", ref AddNodeCount) != Utils.ecNorm) return Utils.ecError;
            if (readField(ctrl, "MinDist", ref MinDist) != Utils.ecNorm) return Utils.ecError;
            if (readField(ctrl, "multiStep", ref MultiStep) != Utils.ecNorm) return Utils.ecError;
            return Utils.ecNorm;
        }



        // Заполняет поля формы с панели (ControlElement).
        void writeField(Control control, string fieldName, double value) {
            if (control == null) return;
            // FindName looks up a named element in the control's name scope; if the result is not
            // a TextBox, nothing is written.
            Object field = control.FindName(fieldName);
            if (field != null && field is TextBox) {
                ((TextBox)field).Text = Utils.doubleToString(value, 3);
            }
        }

        // Заполняет поля формы с панели (ControlElement).
        void writeField(Control control, string fieldName, int value) {
            if (control == null) return;
            Object field = control.FindName(fieldName);
            if (field != null && field is TextBox) {
                ((TextBox)field).Text = value.ToString();
            }
        }

        // Заполняет поля формы с панели (ControlElement).
        void writeField(Control control, string fieldName, bool value) {
            if (control == null) return;
            Object field = control.FindName(fieldName);
            if (field != null && field is CheckBox) {
                ((CheckBox)field).IsChecked = value;
            }
        }

        // Поля с панели (ControlElement) формы записывает в значение.
        int readField(Control control, string fieldName, ref double value) {
            // Unlike writeField, a missing control or element counts as an error, so getFields can
            // stop.
            if (control == null) {
                return Utils.ecError;
            }
            Object field = control.FindName(fieldName);
            if (field != null && field is TextBox) {
                string str = ((TextBox)field).Text;

                //v.7.3.1 - специальная процедура для УГЛА - исправление ошибок ввода строки
                if (fieldName == "AngDelta") {
                    // Text containing ° or d is rewritten before parsing: quote marks are dropped
                    // and ° or d becomes a decimal point. So "0°30'" turns into "0.30", which the
                    // next lines map to "0.5"; likewise "0°15'" gives "0.25" and "0°18'" gives
                    // "0.3".
                    if (str.Contains("°") || str.Contains("d")) {
                        str = str.Replace("'", "");
                        str = str.Replace("\"", "");
                        str = str.Replace("°", ".");
                        str = str.Replace("d",".");
                        if (str == "0.30") str = "0.5";
                        if (str == "0.15") str = "0.25";
                        if (str == "0.18") str = "0.3";
                    }
                }
                // On a parse failure value is left unchanged and ecError is returned.
                double val = 0;
                if (Utils.stringToDouble(ref val, str) == Utils.ecNorm) {
                    value = val;
                    return Utils.ecNorm;
                }
            }
            return Utils.ecError;
        }

        // Поля с панели (ControlElement) формы записывает в значение.
        int readField(Control control, string fieldName, ref int value) {
            if (control == null) {
                return Utils.ecError;
            }
            Object field = control.FindName(fieldName);
            if (field != null && field is TextBox) {
                TextBox tb = (TextBox)field;
                int val = 0;
                // On a failed parse, value keeps its old content and ecError is returned.
                if (Utils.stringToInteger(ref val, tb.Text) == Utils.ecNorm) {
                    value = val;
                    return Utils.ecNorm;
                }
            }
            return Utils.ecError;
        }

        // Поля с панели (ControlElement) формы записывает в значение.
        int readField(Control control, string fieldName, ref bool value) {
            if (control == null) {
                return Utils.ecError;
            }
            Object field = control.FindName(fieldName);
            if (field != null && field is CheckBox) {
                CheckBox checkBox = (CheckBox)field;
                // IsChecked is a nullable bool, so an indeterminate CheckBox reads as false; any
                // CheckBox found under the name yields ecNorm.
                value = (checkBox.IsChecked == true);
                return Utils.ecNorm;
            }
            return Utils.ecError;
        }


    }
}
