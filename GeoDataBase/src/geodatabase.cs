using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.Serialization;

namespace GeoDataBase
{
    #region Списки объектов
    /// <summary>
    /// The constructor fills Holes with an empty list, so Holes is never null right after
    /// construction.
    /// </summary>
    public class HoleList
    {
        public List<Hole> Holes;

        public HoleList()
        {
            Holes = new List<Hole>();
        }
    }
    #endregion

    #region Описание классов
    public class Hole
    {
        /// <summary>
        /// All value fields are nullable, so an empty cell can be kept apart from a real zero.
        /// </summary>
        public int? ID;
        public string Obozn;
        public double? X;
        public double? Y;
        public double? Z;
        public double? ProfOtm;
        public double? Depth;
        /// <summary>
        /// HType is a value type and never null, unlike the other fields.
        /// </summary>
        public HoleType HType;
        public DateTime? StartDate;
        public DateTime? EndDate;
        public bool? Fill;
        public double? Resistance;
        public string Picket;
        public double? Plus;
        public string Prim;
        public List<RGEonHole> RGEList;
        public List<Otbor> OtborList;
        public List<UPW> UPWlist;

        // Конструктор по умолчанию.
        public Hole()
        {
            // A new hole starts as a plain borehole with three empty lists, so code can add items
            // without a null check.
            HType = HoleType.NORMAL;
            RGEList = new List<RGEonHole>();
            OtborList = new List<Otbor>();
            UPWlist = new List<UPW>();
        }

        // Конструктор копирования.
        public Hole(Hole hole)
        {
            ID = hole.ID;
            Obozn = hole.Obozn;
            X = hole.X;
            Y = hole.Y;
            Z = hole.Z;
            ProfOtm = hole.ProfOtm;
            Depth = hole.Depth;
            HType = hole.HType;
            StartDate = hole.StartDate;
            EndDate = hole.EndDate;
            Fill = hole.Fill;
            Resistance = hole.Resistance;
            Picket = hole.Picket;
            Plus = hole.Plus;
            Prim = hole.Prim;

            // Each layer, sample and water level is copied through its own copy constructor, so
            // changing a list or an item in the copy leaves the source hole untouched.
            RGEList = new List<RGEonHole>();
            foreach (RGEonHole rge in hole.RGEList)
                RGEList.Add(new RGEonHole(rge));

            OtborList = new List<Otbor>();
            foreach (Otbor ob in hole.OtborList)
                OtborList.Add(new Otbor(ob));

            UPWlist = new List<UPW>();
            foreach (UPW upw in hole.UPWlist)
                UPWlist.Add(new UPW(upw));
        }

        // Метод обнуления полей.
        public void Clear()
        {
            // Numeric fields are set to 0, not null, so a cleared hole reads as zero rather than
            // as unknown. Only the two dates go back to null. The layer, sample and water lists
            // are not touched here.
            ID = 0;
            Obozn = "";
            X = 0;
            Y = 0;
            Z = 0;
            ProfOtm = 0;
            Depth = 0;
            HType = HoleType.NORMAL;
            StartDate = null;
            EndDate = null;
            Fill = false;
            Resistance = 0;
            Picket = "";
            Plus = 0;
            Prim = "";
        }
    }

    public class RGEonHole
    {
        public string KrNaimen;
        public string FullOp;
        public string IGRnumber;
        public string GeoIndex;
        public double? DepthFrom;
        public double? DepthTo;
        public double? Thickness;
        public double? Otmetka;
        public string Hatch;
        public string Cons;
        public SGG sgg;
        public bool? Pods;
        public double? Resistance;
        public string Prim;

        // Конструктор по умолчанию.
        public RGEonHole()
        {
        }

        // Конструктор копирования.
        public RGEonHole(RGEonHole rge)
        {
            KrNaimen = rge.KrNaimen;
            FullOp = rge.FullOp;
            IGRnumber = rge.IGRnumber;
            GeoIndex = rge.GeoIndex;
            DepthFrom = rge.DepthFrom;
            DepthTo = rge.DepthTo;
            Thickness = rge.Thickness;
            Otmetka = rge.Otmetka;
            Hatch = rge.Hatch;
            Cons = rge.Cons;
            // A layer without a soil group keeps sgg as null in the copy; a present one gets its
            // own SGG instance built from the source.
            if (rge.sgg != null)
                sgg = new SGG(rge.sgg);
            Pods = rge.Pods;
            Resistance = rge.Resistance;
            Prim = rge.Prim;
        }

        // Метод обнуления полей.
        public void Clear()
        {
            KrNaimen = "";
            FullOp = "";
            IGRnumber = "";
            GeoIndex = "";
            // Depths, thickness and elevation become 0, and sgg is dropped entirely, so a cleared
            // layer has no soil group.
            DepthFrom = 0;
            DepthTo = 0;
            Thickness = 0;
            Otmetka = 0;
            Hatch = "";
            Cons = "";
            sgg = null;
            Pods = false;
            Resistance = 0;
            Prim = "";
        }
    }

    /// <summary>
    /// NORMAL is pinned to 0, so a default HoleType is a plain borehole. The other members follow
    /// in order, starting at 1.
    /// </summary>
    public enum HoleType { NORMAL = 0, SHURF, ZONDPOINT, VEZ, FICTIVE }

    public class Otbor
    {
        public OtborVid Vid;
        public double? Depth;
        public string Prim;
        public string Snumber;

        // Конструктор по умолчанию.
        public Otbor()
        {
            Vid = OtborVid.MONOLITH;
        }

        // Конструктор копирования.
        public Otbor(Otbor otbor)
        {
            Vid = otbor.Vid;
            Depth = otbor.Depth;
            Prim = otbor.Prim;
            Snumber = otbor.Snumber;
        }

        // Метод обнуления полей.
        public void Clear()
        {
            // The sample kind returns to MONOLITH, the same value the default constructor sets.
            Vid = OtborVid.MONOLITH;
            Depth = 0;
            Prim = "";
            Snumber = "";
        }
    }

    /// <summary>
    /// WATER is 0, so a default OtborVid means a water sample. The constructor sets MONOLITH on
    /// purpose to avoid that.
    /// </summary>
    public enum OtborVid { WATER = 0, DISTURBED, MONOLITH }

    public class UPW
    {
        /// <summary>
        /// Each entry pairs a depth with a date, DepthP with DateP and DepthU with DateU.
        /// </summary>
        public double? DepthP;
        public double? DepthU;
        public DateTime? DateP;
        public DateTime? DateU;
        public string Prim;

        // Конструктор по умолчанию.
        public UPW()
        {
        }

        // Конструктор копирования.
        public UPW(UPW upw)
        {
            DepthP = upw.DepthP;
            DepthU = upw.DepthU;
            DateP = upw.DateP;
            DateU = upw.DateU;
            Prim = upw.Prim;
        }

        // Метод обнуления полей.
        public void Clear()
        {
            // Both depths become 0 while both dates become null.
            DepthP = 0;
            DepthU = 0;
            DateP = null;
            DateU = null;
            Prim = "";
        }

    }

    /// <summary>
    /// Holds the temporary holes with the same empty-list start as HoleList.
    /// </summary>
    public class TmpHoleList
    {
        public List<TmpHole> Holes;

        public TmpHoleList()
        {
            Holes = new List<TmpHole>();
        }
    }

    /// <summary>
    /// A temporary hole adds display and element-membership flags on top of the full hole data.
    /// </summary>
    public class TmpHole : Hole
    {
        /// <summary>
        /// A default-constructed TmpHole leaves both flags null. Only Clear sets them.
        /// </summary>
        public bool? Visible;
        public bool? InIGR;

        // Конструктор по умолчанию.
        public TmpHole()
        {
        }

        // Конструктор копирования.
        public TmpHole(TmpHole hole) : base((Hole)hole)
        {
            // The base copy constructor has already deep-copied the hole data; only the two flags
            // are left to copy here.
            Visible = hole.Visible;
            InIGR = hole.InIGR;
        }

        // Метод обнуления полей.
        new public void Clear()
        {
            // This hides Hole.Clear rather than overriding it, so a TmpHole held as a Hole runs
            // only the base reset and keeps its Visible and InIGR values.
            base.Clear();
            // After a reset the hole counts as shown and outside the engineering-geological
            // element.
            Visible = true;
            InIGR = false;
        }
    }
    #endregion

    #region Интерфейсы классов
    public interface IHoleInterface
    {
        /// <summary>
        /// Every method that returns bool reports success with it. The read methods return their
        /// data through an out parameter.
        /// </summary>
        bool SaveToRC(HoleList holes);                                                  // Сохранение информации о скважинах в Оперативный Кэш.
        bool ReadFromRC(out HoleList holes);                                            // Чтение информации о скважинах из Оперативного Кэша.
        /// <summary>
        /// This overload takes an explicit database pointer instead of the current drawing.
        /// </summary>
        bool ReadFromRC(out HoleList holes, IntPtr acadDb);                             // Чтение информации о скважинах из Оперативного Кэша. (явно указываем Базу данных AutoCAD)
        XmlDocument GetXMLFromRC();                                                     // Получение XML документа с информацией о скважинах из Оперативного Кэша.
        bool LoadXMLToRC(XmlDocument doc);                                              // Загрузка XML документа с информацией о скважинах в Оперативный Кэш.
        DataSet CreateDataSet();                                                        // Создание нового DataSet.
        bool SaveDataSet(DataSet dSet);                                                 // Сохранение DataSet в Cache базы данных в Оперативный кэш.
        bool LoadFromFileToRC(string file);                                             // Загрузка информации о скважинах из файла в Оперативный Кэш.
        bool isRC();                                                                    // Проверка поддерживается ли формат Оперативного Кэша.
    }

    public interface IGroundInterface
    {
        // Методы работы с Оперативным Кэшем для RGEList.
        bool SaveRgeToRC(RGEList rgeList);                                              // Сохранение списка РГЭ в Оперативный кэш.
        bool ReadRgeFromRC(out RGEList rgeList);                                        // Чтение списка РГЭ из Оперативного кэша.
        bool ReadRgeFromRC(out RGEList rgeList, IntPtr acadDb);                         // Чтение списка РГЭ из Оперативного кэша. (явно указываем базу данных AutoCAD)
        XmlDocument GetRgeXMLFromRC();                                                  // Получение XML документа содержащего список РГЭ из Оперативного кэша.
        bool LoadRgeXMLToRC(XmlDocument doc);                                           // Загрузка XML, содержащего список РГЭ в Оперативный кэш.

        // Методы работы с Оперативным кэшем для SGGlist.
        bool SaveSggToRC(SGGlist sggList);                                              // Сохранение списка СГГ в Оперативный кэш.
        bool ReadSggFromRC(out SGGlist sggList);                                        // Чтение списка СГГ из Оперативного кэша.
        bool ReadSggFromRC(out SGGlist sggList, IntPtr acadDb);                         // Чтение списка СГГ из Оперативного кэша. (явно указываем базу данных AutoCAD)
        XmlDocument GetSggXMLFromRC();                                                  // Получение XML документа содержащего список СГГ из Оперативного кэша.
        bool LoadSggXMLToRC(XmlDocument doc);                                           // Загрузка XML, содержащего список СГГ в Оперативный кэш.

        // Методы работы с Оперативным кэшем для GrCodelist.
        bool SaveGrCodeToRC(GrCodelist grCdList);                                       // Сохранение списка ГрКодов в Оперативный кэш.
        bool ReadGrCodeFromRC(out GrCodelist grCdList);                                 // Чтение списка ГрКодов из Оперативного кэша.
        bool ReadGrCodeFromRC(out GrCodelist grCdList, IntPtr acadDb);                  // Чтение списка ГрКодов из Оперативного кэша. (явно указываем базу данных AutoCAD)
        XmlDocument GetGrCodeXMLFromRC();                                               // Получение XML документа содержащего список ГрКодов из Оперативного кэша.
        bool LoadGrCodeXMLToRC(XmlDocument doc);                                        // Загрузка XML, содержащего список ГрКодов в Оперативный кэш.

        DataSet CreateDataSet();                                                        // Создание нового DataSet.
        bool SaveDataSet(DataSet dSet);                                                 // Сохранение DataSet в Cache базы данных в Оперативный кэш.
        /// <summary>
        /// Both documents are passed by ref so the method can fill them for the caller.
        /// </summary>
        bool GetXMLFromDataSet(DataSet dSet, ref XmlDocument RgeDoc, ref XmlDocument SggDoc);// Получение XML документов из DataSet.
        bool LoadDataSetFromRgeXML(DataSet dSet, XmlDocument doc);                      // Загрузка XML документа в DataSet. Документ содержит информацию об элементах РГЭ.
        bool LoadDataSetFromSggXML(DataSet dSet, XmlDocument doc);                      // Загрузка XML документа в DataSet. Документ содержит информацию об СГГ.
        DataSet GetSggFromFile(string file);                                            // Загрузка СГГ из файла в DataSet.
        bool LoadSggToFile(DataSet dSet, string file);                                  // Сохздание файла содержащего СГГ из DataSet.
        bool LoadRgeFromFileToRC(string file);                                          // Загрузка информации о РГЭ из файла в Оперативный кэш.
        bool LoadSggFromFileToRC(string file);                                          // Загрузка информации о СГГ из файла в Оперативный кэш.
        bool LoadGrCodeFromFileToRC(string file);                                       // Загрузка информации о ГрКоде из файла в Оперативный кэш.
        /// <summary>
        /// Returns a list of strings built while merging the added set into the first one.
        /// </summary>
        List<string> MergeDataSets(DataSet dataSet, DataSet addingDataSet);             // Слияние DataSets.
    }

    public interface ITmpGroundInterface
    {
        // Методы работы с Оперативным Кэшем для RGEList.
        bool SaveRgeToRC(TmpRGEList rgeList);                                         // Сохранение списка РГЭ в Оперативный кэш.
        bool ReadRgeFromRC(out TmpRGEList rgeList);                                   // Чтение списка РГЭ из Оперативного кэша.
        XmlDocument GetRgeXMLFromRC();                                                // Получение XML документа содержащего список РГЭ из Оперативного кэша.
        bool LoadRgeXMLToRC(XmlDocument doc);                                         // Загрузка XML, содержащего список РГЭ в Оперативный кэш.

        DataSet CreateDataSet();                                                      // Создание нового DataSet.
        bool SaveDataSet(DataSet dSet);                                               // Сохранение DataSet в Cache базы данных в Оперативный кэш.
        bool LoadRgeFromFileToRC(string file);                                        // Загрузка информации о РГЭ из файла в Оперативный кэш.
    }

    public interface ITmpHoleInterface
    {
        bool SaveToRC(TmpHoleList holes);                                               // Сохранение информации о скважинах в Оперативный Кэш.
        bool ReadFromRC(out TmpHoleList holes);                                         // Чтение информации о скважинах из Оперативного Кэша.
        XmlDocument GetXMLFromRC();                                                     // Получение XML документа с информацией о скважинах из Оперативного Кэша.
        bool LoadXMLToRC(XmlDocument doc);                                              // Загрузка XML документа с информацией о скважинах в Оперативный Кэш.

        DataSet CreateDataSet();                                                        // Создание нового DataSet.
        bool SaveDataSet(DataSet dSet);                                                 // Сохранение DataSet в Cache базы данных в Оперативный кэш.
        XmlDocument GetXMLFromDataSet(DataSet dSet);                                    // Получение XML документа с информацией о скважинах из DataSet.
        bool LoadDataSetFromXML(DataSet dSet, XmlDocument doc);                         // Загрузка XML документа с информацией об о скважинах в DataSet.
        bool LoadFromFileToRC(string file);                                             // Загрузка информации о скважинах из файла в Оперативный Кэш
    }
    #endregion

    #region TypePack
    public class TmTester
    {
        /// <summary>
        /// The start time is shared by all callers through static state. If Start is never called,
        /// times are measured from the first use of this class.
        /// </summary>
        public static DateTime StartTime = System.DateTime.Now;
        public static List<TmRecord> TimeList = new List<TmRecord>();

        public static void Start()
        {
            // Start drops the earlier records, so a later StopAndShow lists only operations picked
            // since this call.
            TimeList.Clear();
            StartTime = System.DateTime.Now;
        }

        public static void Pick(string operation)
        {
            DateTime time = System.DateTime.Now;

            TmRecord record = new TmRecord();
            record.Operation = operation;
            // Each record stores the time elapsed since Start, not since the previous pick, so the
            // times in the list only grow.
            record.Time = time - StartTime;

            TimeList.Add(record);
        }

        public static void PickAndShow(string operation)
        {
            DateTime time = System.DateTime.Now;

            TmRecord record = new TmRecord();
            record.Operation = operation;
            record.Time = time - StartTime;

            TimeList.Add(record);
            // The message box is modal and blocks until it is closed. That waiting time counts
            // toward every later pick.
            System.Windows.Forms.MessageBox.Show(record.GetTimeString());
        }

        /// <summary>
        /// StopAndShow does not reset anything. The list keeps growing until the next Start.
        /// </summary>
        public static void StopAndShow(string operation)
        {
            DateTime time = System.DateTime.Now;

            TmRecord record = new TmRecord();
            record.Operation = operation;
            record.Time = time - StartTime;

            TimeList.Add(record);

            string str_time = "";
            // Every record is shown, one per line, in the order it was picked.
            foreach (TmRecord tr in TimeList)
                str_time += tr.GetTimeString() + "\n\r";

            System.Windows.Forms.MessageBox.Show(str_time);
        }
    }

    public class TmRecord
    {
        /// <summary>
        /// Operation starts as an empty string, so a record with no name set still prints as ":
        /// ...".
        /// </summary>
        public string Operation = "";
        public TimeSpan Time;

        public string GetTimeString()
        {
            // Seconds and Milliseconds are only components of the span, not totals. For 1 min 2 s
            // 500 ms this gives sec = 2.5, which prints as "1мин. 2.500сек.". Hours do not appear
            // in the text.
            double sec = Time.Seconds + (double)(Time.Milliseconds) / 1000;
            // The "F3" format uses the current culture, so the decimal separator may be a comma.
            return Operation + ": " + Time.Minutes.ToString() + "мин. " + sec.ToString("F3") + "сек.";
        }
    }
    #endregion

}
