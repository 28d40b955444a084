/*
 * Plain data holders with no behaviour. GRUNTINFO pairs a code with a list of PROPERTYRECORD
 * entries, each made of three string codes. OLDGRUNTINFO is a flat record of strings and integers,
 * in which every string starts empty and every integer starts at -1.
 */
using System.Collections.Generic;

namespace GridForms
{
    public class PROPERTYRECORD
    {
        public string propCode = "";
        public string valueCode = "";
        public string colCode = "";
    }

    public class GRUNTINFO
    {
        public string gruntCode = "";
        /// <summary>
        /// The list is created at construction, so callers can add records without a null check.
        /// </summary>
        public List<PROPERTYRECORD> propList = new List<PROPERTYRECORD>();
    }

    public class OLDGRUNTINFO
    {
        public string grunt = "";
        public string gruntscale = "";
        public int prochnost = -1;
        public string prochnostscale = "";
        public int consist = -1;
        public int vlagnost = -1;
        public int prosloi = -1;
        public string prosloiscale = "";
        public int primesi = -1;
        public string primesiscale = "";
        public int inclusion = -1;
        public string inclusionscale = "";
        public int col = -1;
        public int gransostav = -1;
        /// <summary>
        /// This is the only field without an explicit initializer, so it starts as false.
        /// </summary>
        public bool merzlota;
    }
}
