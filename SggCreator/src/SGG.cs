/*
 * Holds one soil record as plain public strings, from the construction group and name through
 * density and the per-method Develop values to a note. Clear resets every field to an empty
 * string, and the default constructor relies on it. The copy constructor duplicates each field
 * from another record.
 */
namespace SggCreator
{
    public class SGG
    {
        //строительная группа
        public string StrGroup;
        //наименование
        public string Naimen;
        //SGG description
        public string Description;
        //плотность
        public string Density;
        /// <summary>
        /// The eleven Develop fields, like every other field here, are stored as text with no
        /// parsing or checks.
        /// </summary>
        public string OneScoopDevelop;
        public string TrZepDevelop;
        public string TrRotDevelop;
        public string ScrepDevelop;
        public string BuldDevelop;
        public string GreidDevelop;
        public string GrElevDevelop;
        public string KranDevelop;
        public string HandDevelop;
        public string KlinDevelop;
        public string ProrDevelop;
        //примечание
        public string Prim;

        //конструктор
        public SGG()
        {
            // Calling Clear means no field starts out null, so code can compare a field with ""
            // without checking for null first.
            Clear();
        }

        //конструктор копирования
        public SGG(SGG sgg)
        {
            // sgg must not be null. Strings are immutable, so reassigning a field on either record
            // leaves the other unchanged. Any new field must be added both here and in Clear.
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

        //очистка 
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
