/*
 * Holds one record: the Otm and Dist values for the profile and for podv, plus a picket string,
 * its length, a check mark and a file name. NaN marks a missing number throughout. Clear sets it,
 * the string getters turn it into an empty string, the string setters store it for blank input,
 * and the is_ checks test for it. The string methods convert the numbers to and from text, using a
 * clamped precision for output and the current culture for parsing. The isEqual methods compare
 * each profile value with its podv counterpart within a tolerance.
 */
using System;
using System.Globalization;

namespace ReadProfile
{
    public class DataRecord
    {
        #region Поля

        /// <summary>
        /// Фактическая отметка на профиле - OTM_PROF
        /// </summary>
        private double m_otm_prof;

        /// <summary>
        /// Фактическое расстояние на профиле - Dist_prof
        /// </summary>
        private double m_dist_prof;

        /// <summary>
        /// Фактическая отметка на подводке - OTM_PODV
        /// </summary>
        private double m_otm_podv;

        /// <summary>
        /// Фактическое расстояние на подводке - Dist_podv
        /// </summary>
        private double m_dist_podv;

        /// <summary>
        /// Строку-пикет для пересечение с объектами слой
        /// </summary>
        private string m_picket;

        /// <summary>
        /// Длинна пикета для пересечения с объектами слой
        /// </summary>
        private double m_picketLength;

        /// <summary>
        /// признак пометки записи
        /// </summary>
        private bool m_checked;

        /// <summary>
        /// Имя файла дляч привязки
        /// </summary>
        private string m_fileName;

        #endregion

        #region Свойства

        public double Otm_prof
        {
            get { return m_otm_prof; }
            set { m_otm_prof = value; }
        }

        public double Dist_prof
        {
            get { return m_dist_prof; }
            set { m_dist_prof = value; }
        }
        public double Otm_podv
        {
            get { return m_otm_podv; }
            set { m_otm_podv = value; }
        }
        public double Dist_podv
        {
            get { return m_dist_podv; }
            set { m_dist_podv = value; }
        }

        public string Picket
        {
            get { return m_picket; }
            set { m_picket = value; }
        }

        public double PicketLength
        {
            get { return m_picketLength; }
            set { m_picketLength = value; }
        }

        public bool Checked
        {
            get { return m_checked; }
            set { m_checked = value; }
        }

        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Without Clear, the numeric fields would start at 0 and the strings at null. A fresh
        /// record would then pass the is_ checks as filled in, and is_Picket would throw on Trim.
        /// </summary>
        public DataRecord()
        {
            Clear();
        }

        /// <summary>
        /// Takes every field from dr. dr must not be null, because Copy reads its properties
        /// directly.
        /// </summary>
        public DataRecord(DataRecord dr)
        {
            Copy(dr);
        }

        #endregion

        #region Методы
        /// <summary>
        /// Очистить все данные
        /// </summary>
        public void Clear()
        {
            Otm_prof = double.NaN;
            Dist_prof = double.NaN;
            Otm_podv = double.NaN;
            Dist_podv = double.NaN;
            Picket = "";
            // PicketLength defaults to 100 rather than NaN, so a cleared record still formats a
            // picket length. For example, get_Picket_length_str(1) returns 100.0 with the
            // culture's decimal separator.
            PicketLength = 100.0;
            Checked = false;
            FileName = "";
        }

        /// <summary>
        /// Копирует данные в запись
        /// </summary>
        public void Copy(DataRecord dr)
        {
            // Assigns field by field, so later changes to dr do not affect this record.
            Otm_prof = dr.Otm_prof;
            Dist_prof = dr.Dist_prof;
            Otm_podv = dr.Otm_podv;
            Dist_podv = dr.Dist_podv;
            Picket = dr.Picket;
            PicketLength = dr.PicketLength;
            Checked = dr.Checked;
            FileName = dr.FileName;
        }

        /// <summary>
        /// Clamps prec to the range 0..6 and formats with the fixed-point specifier; the alignment
        /// 0 in {0,0:...} adds no padding. For Otm_prof = 123.456, prec 2 gives 123.46, and prec 9
        /// is clamped to 6, giving 123.456000. The four getters that follow do the same for their
        /// own fields.
        /// </summary>
        public string get_Otm_prof_str(int prec)
        {
            if (prec < 0) { prec = 0; }
            if (prec > 6) { prec = 6; }

            string ret = "";
            if (double.IsNaN(Otm_prof)) { return ret; }

            ret = string.Format("{0,0:F" + prec.ToString() + "}", Otm_prof);

            return ret;
        }

        public string get_Dist_prof_str(int prec)
        {
            if (prec < 0) { prec = 0; }
            if (prec > 6) { prec = 6; }

            string ret = "";
            if (double.IsNaN(Dist_prof)) { return ret; }

            ret = string.Format("{0,0:F" + prec.ToString() + "}", Dist_prof);

            return ret;
        }

        public string get_Otm_podv_str(int prec)
        {
            if (prec < 0) { prec = 0; }
            if (prec > 6) { prec = 6; }

            string ret = "";
            if (double.IsNaN(Otm_podv)) { return ret; }

            ret = string.Format("{0,0:F" + prec.ToString() + "}", Otm_podv);

            return ret;
        }

        public string get_Dist_podv_str(int prec)
        {
            if (prec < 0) { prec = 0; }
            if (prec > 6) { prec = 6; }

            string ret = "";
            if (double.IsNaN(Dist_podv)) { return ret; }

            ret = string.Format("{0,0:F" + prec.ToString() + "}", Dist_podv);

            return ret;
        }

        public string get_Picket_length_str(int prec)
        {
            if (prec < 0) { prec = 0; }
            if (prec > 6) { prec = 6; }

            string ret = "";
            if (double.IsNaN(PicketLength)) { return ret; }

            ret = string.Format("{0,0:F" + prec.ToString() + "}", PicketLength );

            return ret;
        }

        public bool set_Otm_prof_str(string str)
        {
            if (str.Trim().Length <= 0)
            {
                Otm_prof = double.NaN;
                return true;
            }

            try
            {
                // Dots become the current culture's decimal separator before parsing, so "1.5" and
                // "1,5" read the same where the comma is the decimal separator.
                double val = Convert.ToDouble(str.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                Otm_prof = val;

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool set_Dist_prof_str(string str)
        {
            if (str.Trim().Length <= 0)
            {
                Dist_prof = double.NaN;
                return true;
            }

            try
            {
                double val = Convert.ToDouble(str.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                Dist_prof = val;

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool set_Otm_podv_str(string str)
        {
            if (str.Trim().Length <= 0)
            {
                Otm_podv = double.NaN;
                return true;
            }

            try
            {
                double val = Convert.ToDouble(str.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                Otm_podv = val;

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool set_Dist_podv_str(string str)
        {
            if (str.Trim().Length <= 0)
            {
                Dist_podv = double.NaN;
                return true;
            }

            try
            {
                double val = Convert.ToDouble(str.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                Dist_podv = val;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when Otm_prof holds a number, that is, when it is not NaN. The next three
        /// checks do the same for their fields.
        /// </summary>
        public bool is_Otm_prof()
        {
            if (double.IsNaN(Otm_prof)) { return false;}
            return true;
        }

        public bool is_Dist_prof()
        {
            if (double.IsNaN(Dist_prof)) { return false; }
            return true;
        }

        public bool is_Otm_podv()
        {
            if (double.IsNaN(Otm_podv)) { return false; }
            return true;
        }

        public bool is_Dist_podv()
        {
            if (double.IsNaN(Dist_podv)) { return false; }
            return true;
        }

        /// <summary>
        /// Проверка на пустоту строки с пикетом
        /// </summary>
        /// <returns></returns>
        public bool is_Picket()
        {
            // A picket made only of whitespace counts as empty. A null Picket, which the setter
            // allows, would throw here.
            if (Picket.Trim().Length <= 0) { return false; }
            return true;
        }

        public bool isEqual_Otm(double prec)
        {
            // Returns true when the profile and podv values differ by at most prec; for example,
            // 10.02 and 10.00 with prec 0.05 count as equal. If either value is NaN, the
            // difference is NaN and the comparison with prec is false, so the method returns true.
            if (Math.Abs(Otm_prof - Otm_podv) > prec) { return false; }
            return true;
        }

        public bool isEqual_Dist(double prec)
        {
            // Applies the same comparison to the distances, with the same result when either value
            // is NaN.
            if (Math.Abs(Dist_prof - Dist_podv) > prec) { return false; }
            return true;
        }
        #endregion
    }
}
