/*
 * Holds one soil record as plain string fields: code, name, description, density, a row of
 * development values (some documented as machine coefficients) and a note. Nothing is parsed or
 * validated here, so numeric-looking values stay text until a caller converts them. A new record
 * starts with every field empty, and the copy constructor duplicates a record field by field.
 */
namespace GridForms
{
    public class SGGrec
    {
        /// <summary>
        /// Строка кода грунта
        /// </summary>
        public string StrGroup;
        /// <summary>
        /// Наименование грунта
        /// </summary>
        public string Naimen;
        /// <summary>
        /// Описание грунта
        /// </summary>
        public string Description;
        /// <summary>
        /// Плотность грунта
        /// </summary>
        public string Density;

        /// <summary>
        /// Kept as text like the documented coefficients below; no number format is enforced.
        /// </summary>
        public string OneScoopDevelop;
        public string TrZepDevelop;
        public string TrRotDevelop;
        /// <summary>
        /// Коэффициент для скрепера по разработке грунта
        /// </summary>
        public string ScrepDevelop;
        /// <summary>
        /// Коэффициент для перемещения грунта бульдозером
        /// </summary>
        public string BuldDevelop;
        /// <summary>
        /// Коэффициент для автогрейдера по разработке грунта
        /// </summary>
        public string GreidDevelop;
        public string GrElevDevelop;
        public string KranDevelop;
        public string HandDevelop;
        public string KlinDevelop;
        public string ProrDevelop;

        /// <summary>
        /// Free-text value, copied and cleared along with the other fields.
        /// </summary>
        public string Prim;

        /// <summary>
        /// Delegating to Clear makes every field start as an empty string rather than null.
        /// </summary>
        public SGGrec()
        {
            Clear();
        }
        /// <summary>
        /// Copies all sixteen fields from sgg; strings are immutable, so later assignments to
        /// either record leave the other unchanged. A null sgg throws NullReferenceException on the
        /// first read.
        /// </summary>
        public SGGrec(SGGrec sgg)
        {
            StrGroup = sgg.StrGroup;
            Naimen = sgg.Naimen;
            Description = sgg.Description;
            Density = sgg.Density;
            OneScoopDevelop = sgg.OneScoopDevelop;
            TrZepDevelop = sgg.TrZepDevelop;
            TrRotDevelop = sgg.TrRotDevelop;
            ScrepDevelop = sgg.ScrepDevelop;
            BuldDevelop = sgg.BuldDevelop;
            GreidDevelop = sgg.GreidDevelop;
            GrElevDevelop = sgg.GrElevDevelop;
            KranDevelop = sgg.KranDevelop;
            HandDevelop = sgg.HandDevelop;
            KlinDevelop = sgg.KlinDevelop;
            ProrDevelop = sgg.ProrDevelop;
            Prim = sgg.Prim;
        }
        /// <summary>
        /// Resets all sixteen fields to empty strings; a field added to the class but not here and
        /// in the copy constructor stays null on construction and is not copied.
        /// </summary>
        public void Clear()
        {
            StrGroup = "";
            Naimen = "";
            Description = "";
            Density = "";
            OneScoopDevelop = "";
            TrZepDevelop = "";
            TrRotDevelop = "";
            ScrepDevelop = "";
            BuldDevelop = "";
            GreidDevelop = "";
            GrElevDevelop = "";
            KranDevelop = "";
            HandDevelop = "";
            KlinDevelop = "";
            ProrDevelop = "";
            Prim = "";
        }
    }
}
