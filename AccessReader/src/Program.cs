/*
 * Reads tables from Access MDB files through the Jet OLE DB provider, turns their rows into
 * GeoDataBase list objects and writes each list to its own XML file with XmlSerializer. Main
 * checks for exactly four arguments, runs six readers in a fixed order and then six writers into
 * the directory named by the third argument. The two hole readers attach child rows to each hole
 * by comparing the text in column ОбознCкважины with the hole's Обозначение. Ground-layer rows are
 * then linked to the СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА table in the second database. The methods share no
 * fields; each one fills or writes the list object that Main passes in.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Windows;
using System.IO;

namespace AccessReader
{
    /// <summary>
    /// Holds only static methods and no fields, so nothing carries over between calls except the
    /// list objects Main creates and passes along.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Argument roles, as traced through the calls below: the first is the MDB with the hole
        /// tables, the second the MDB with the current ground-layer and building-group tables, the
        /// third the output directory, the fourth the MDB with ГРУНТ_КОД. The readers throw instead
        /// of returning false, so an exception in any of them ends the program before any XML file
        /// exists.
        /// </summary>
        static void Main(string[] args)
        {
            // Any other count shows a dialog and returns at once without reading anything; since
            // Main returns void, the process still exits with code 0.
            if (args.Length != 4)
            {
                System.Windows.Forms.MessageBox.Show("Количество аргументов программы чтения MDB неверно");
                return;
            }
            Console.WriteLine("Чтение БД:");

            // The names are positional only; the reader and writer calls below fix what each
            // argument has to contain.
            string arg1 = args[0];
            string arg2 = args[1];
            string arg3 = args[2];
            string arg4 = args[3];

            Console.WriteLine("   Чтение БД по скважинам");
            GeoDataBase.HoleList h = new GeoDataBase.HoleList();
            // The second database is passed as well, because each ground layer found for a hole
            // looks up its building group there.
            ReadHolesDB(arg1, arg2, h);

            Console.WriteLine("   Чтение БД по грунтам");
            GeoDataBase.RGEList rgeList = new GeoDataBase.RGEList();
            // Reads the ground-layer list from the second database, independently of the layers
            // attached to holes above.
            ReadRgeDB(arg2, rgeList);

            Console.WriteLine("   Чтение БД по строительным группам грунтов");
            GeoDataBase.SGGlist sggList = new GeoDataBase.SGGlist();
            ReadSggDB(arg2, sggList);

            Console.WriteLine("   Чтение БД по кодам грунтов");
            GeoDataBase.GrCodelist grCodelist = new GeoDataBase.GrCodelist();
            // Ground codes come from the fourth argument, a database separate from the two opened
            // above.
            ReadGrCodeDB(arg4, grCodelist);

            Console.WriteLine("   Чтение БД по временным скважинам");
            GeoDataBase.TmpHoleList th = new GeoDataBase.TmpHoleList();
            // Uses the same two databases as ReadHolesDB, but reads the ТМП_ tables of the first
            // one.
            ReadTmpHolesDB(arg1, arg2, th);

            Console.WriteLine("   Чтение БД по временным грунтам");
            GeoDataBase.TmpRGEList trgeList = new GeoDataBase.TmpRGEList();
            ReadTmpRgeDB(arg2, trgeList);

            // A backslash is appended without checking, so "C:\out" yields "C:\out\HOLES.XML". The
            // directory must already exist, because StreamWriter does not create missing folders.
            arg3 = arg3 + @"\";
            string holesFile = arg3 + "HOLES.XML";
            string rgeFile = arg3 + "RGE.XML";
            string sggFile = arg3 + "SGG.XML";
            string grCodeFile = arg3 + "GRCODES.XML";
            string tmpholesFile = arg3 + "TMPHOLES.XML";
            string tmprgeFile = arg3 + "TMPRGE.XML";
            // Writes run in the same order as the reads. The bool results are not checked, so a
            // save that shows an error dialog does not stop the saves after it.
            Console.WriteLine("Создание XML файлов");
            SaveHolesToXML(h, holesFile);
            SaveRgeToXML(rgeList, rgeFile);
            SaveSggToXML(sggList, sggFile);
            SaveGrCodeToXML(grCodelist, grCodeFile);
            SaveTmpHolesToXML(th, tmpholesFile);
            SaveTmpRgeToXML(trgeList, tmprgeFile);

            // Reaching this point means every reader finished without an exception, but not that
            // every XML file was written.
            return;
        }

        /// <summary>
        /// Builds one Hole per row of СКВАЖИНЫ in the first database and attaches its ground
        /// layers, samples and water levels from three child tables in that same database. Each
        /// child table is read in full once for every hole. With 50 holes and a 1000-row РГЭ table,
        /// that means 50 fills and 50,000 string comparisons for that table alone. Failures come
        /// out as exceptions; the method only ever returns true.
        /// </summary>
        static bool ReadHolesDB(string arg1, string arg2, GeoDataBase.HoleList holeList)
        {
            // The connection stays open for the whole method because the child-table adapters
            // below reuse it. The Jet 4.0 provider can only be loaded by a 32-bit process.
            using (OleDbConnection conn = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + arg1 + ";"))
            {
                conn.Open();
                using (OleDbDataAdapter oda = new OleDbDataAdapter("SELECT * FROM СКВАЖИНЫ", conn))
                {
                    DataSet ds = new DataSet("СКВАЖИНЫ");
                    // Fill puts the query result into a single DataTable, read back as Tables[0].
                    // The Field calls below must use its column names exactly as Access stores
                    // them.
                    oda.Fill(ds);
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        GeoDataBase.Hole h = new GeoDataBase.Hole();
                        // Field with a nullable type turns DBNull into null. A column name missing
                        // from the table throws ArgumentException, and a stored type that differs
                        // from the requested one throws InvalidCastException, which ends the whole
                        // read.
                        h.ID = row.Field<int?>("ID");
                        h.Obozn = row.Field<string>("Обозначение");
                        h.X = row.Field<double?>("X");
                        h.Y = row.Field<double?>("Y");
                        h.Z = row.Field<double?>("Отметка устья Z");
                        h.Depth = row.Field<double?>("Глубина");
                        h.StartDate = row.Field<DateTime?>("Начата");
                        h.EndDate = row.Field<DateTime?>("Окончена");
                        h.Fill = row.Field<bool?>("Заполнена");
                        h.Prim = row.Field<string>("Примечание");
                        h.Resistance = row.Field<double?>("Сопротивление");
                        h.Picket = row.Field<string>("Пикет");
                        h.Plus = row.Field<double?>("Плюсовка");
                        h.ProfOtm = row.Field<double?>("Отметка на профиле");
                        // Тип is read as a 16-bit integer, so a column stored as a long integer
                        // would throw here instead of converting.
                        short? htype = row.Field<Int16?>("Тип");
                        // When Тип is null the switch is skipped, and HType keeps whatever value a
                        // new Hole starts with.
                        if (htype != null)
                        {
                            switch (htype)
                            {
                                // Codes 0 through 3 all become NORMAL and only 4 becomes SHURF. A
                                // stored 2 and a stored 0 therefore give identical XML, and the
                                // original code cannot be recovered from the output.
                                case 0:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                                case 1:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                                case 2:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                                case 3:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                                case 4:
                                    h.HType = GeoDataBase.HoleType.SHURF;
                                    break;
                                // Codes outside 0 to 4 are mapped to NORMAL rather than rejected.
                                default:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                            }
                        }

                        //import RGEonHole
                        if (!String.IsNullOrEmpty(h.Obozn))
                        {
                            // Only reached for holes whose Обозначение is non-empty. Rows are tied
                            // to a hole solely by that text, so a hole without it gets no layers,
                            // samples or water levels.
                            using (OleDbDataAdapter odaRGE = new OleDbDataAdapter(
                                "SELECT * FROM РГЭ", conn))
                            {
                                DataSet dsRGE = new DataSet("РГЭ");
                                odaRGE.Fill(dsRGE);
                                foreach (DataRow rowRGE in dsRGE.Tables[0].Rows)
                                {
                                    // string.Equals here is an exact, case-sensitive ordinal
                                    // comparison. A child row whose ОбознCкважины is null never
                                    // matches, and a trailing space on either side also prevents a
                                    // match.
                                    if (h.Obozn.Equals(rowRGE.Field<string>("ОбознCкважины")))
                                    {
                                        GeoDataBase.RGEonHole rogh = new GeoDataBase.RGEonHole();
                                        rogh.KrNaimen = rowRGE.Field<string>("Краткое наименование грунта");
                                        rogh.FullOp = rowRGE.Field<string>("Полное описание грунта");
                                        rogh.IGRnumber = rowRGE.Field<string>("Номер в ИГР");
                                        rogh.GeoIndex = rowRGE.Field<string>("Геологический индекс");
                                        // Depths, thickness and base level are copied as stored;
                                        // nothing here checks that Глубина от is below Глубина до
                                        // or derives one value from another.
                                        rogh.DepthFrom = rowRGE.Field<double?>("Глубина от");
                                        rogh.DepthTo = rowRGE.Field<double?>("Глубина до");
                                        rogh.Thickness = rowRGE.Field<double?>("Мощность");
                                        rogh.Otmetka = rowRGE.Field<double?>("Отметка подошвы");
                                        rogh.Hatch = rowRGE.Field<string>("Условное обозначение штриховки");
                                        rogh.Cons = rowRGE.Field<string>("Консистенция");
                                        rogh.Pods = rowRGE.Field<bool?>("Признак необходимости мягкой подсыпки");
                                        rogh.Resistance = rowRGE.Field<double?>("Сопротивление");
                                        rogh.Prim = rowRGE.Field<string>("Примечание");
                                        // Drops everything after the last closing brace of the
                                        // index; normalizeGeoIndex at the end of the class shows
                                        // the exact rule.
                                        rogh.GeoIndex = normalizeGeoIndex(rogh.GeoIndex);

                                        //import strGroup
                                        string sstrGroup = rowRGE.Field<string>("Строительная группа");
                                        // A null or empty group skips the lookup, so the layer is
                                        // added with sgg left unset.
                                        if (!String.IsNullOrEmpty(sstrGroup))
                                        {
                                            // A second connection is needed because the
                                            // building-group table lives in the second database
                                            // while conn points at the first. It is opened, used
                                            // and closed once for every matching layer row that
                                            // names a group.
                                            using (OleDbConnection connSGG = new OleDbConnection(
                                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + arg2 + ";"))
                                            {
                                                connSGG.Open();
                                                using (OleDbDataAdapter odaSGG = new OleDbDataAdapter(
                                                    "SELECT * FROM СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА", connSGG))
                                                {
                                                    DataSet dsSGG = new DataSet("СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА");
                                                    odaSGG.Fill(dsSGG);
                                                    foreach (DataRow rowSGG in dsSGG.Tables[0].Rows)
                                                    {
                                                        // The first row with an equal Строительная группа
                                                        // wins, and the break stops the scan there. Later
                                                        // rows with the same code are ignored. With no
                                                        // match, sgg stays unset but the layer is still
                                                        // added.
                                                        if (sstrGroup.Equals(rowSGG.Field<string>("Строительная группа")))
                                                        {
                                                            GeoDataBase.SGG sgg_a = new GeoDataBase.SGG();
                                                            sgg_a.StrGroup = rowSGG.Field<string>("Строительная группа");
                                                            sgg_a.Naimen = rowSGG.Field<string>("Наименование");
                                                            sgg_a.Description = rowSGG.Field<string>("Характеристика");
                                                            sgg_a.Density = rowSGG.Field<string>("Плотность залегания");
                                                            sgg_a.OneScoopDevelop = rowSGG.Field<string>("Разработка одноковшовыми");
                                                            sgg_a.TrZepDevelop = rowSGG.Field<string>("Разработка траншейными цепными");
                                                            sgg_a.TrRotDevelop = rowSGG.Field<string>("Разработка траншейными роторными");
                                                            sgg_a.ScrepDevelop = rowSGG.Field<string>("Разработка скреперами");
                                                            sgg_a.BuldDevelop = rowSGG.Field<string>("Разработка бульдозерами");
                                                            sgg_a.GreidDevelop = rowSGG.Field<string>("Разработка грейдерами");
                                                            sgg_a.GrElevDevelop = rowSGG.Field<string>("Разработка грейдер-элеваторами");
                                                            sgg_a.KranDevelop = rowSGG.Field<string>("Разработка крановыми машинами");
                                                            sgg_a.HandDevelop = rowSGG.Field<string>("Разработка вручную");
                                                            sgg_a.KlinDevelop = rowSGG.Field<string>("Разрыхление клин-молотом");
                                                            sgg_a.ProrDevelop = rowSGG.Field<string>("Нарезка прорезей");
                                                            sgg_a.Prim = rowSGG.Field<string>("Примечание");
                                                            // Each layer gets a freshly built SGG, so two layers
                                                            // naming the same group hold separate objects with
                                                            // equal contents and are serialized twice.
                                                            rogh.sgg = sgg_a;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Layers are added in the order the query returns rows.
                                        // The SELECT has no ORDER BY, so that order is whatever
                                        // the database yields and not necessarily sorted by depth.
                                        h.RGEList.Add(rogh);
                                    }
                                }
                            }

                            //import OtborList
                            using (OleDbDataAdapter odaOTB = new OleDbDataAdapter("SELECT * FROM ОТБОР_ГРУНТОВ", conn))
                            {
                                // Samples are tied to the hole by the same exact ОбознCкважины
                                // comparison used for the ground layers above.
                                DataSet dsOTB = new DataSet("ОТБОР_ГРУНТОВ");
                                odaOTB.Fill(dsOTB);
                                foreach (DataRow rowOTB in dsOTB.Tables[0].Rows)
                                {
                                    if (h.Obozn.Equals(rowOTB.Field<string>("ОбознCкважины")))
                                    {
                                        GeoDataBase.Otbor o = new GeoDataBase.Otbor();
                                        o.Depth = rowOTB.Field<double?>("Глубина отбора");
                                        o.Prim = rowOTB.Field<string>("Примечание");
                                        var vid = rowOTB.Field<string>("Вид образца");
                                        // A null or empty Вид образца skips the switch and leaves
                                        // Vid at the Otbor default. Any other text outside the
                                        // three listed values, including a different letter case,
                                        // becomes MONOLITH.
                                        if (!String.IsNullOrEmpty(vid))
                                        {
                                            switch (vid)
                                            {
                                                case "Вода":
                                                    o.Vid = GeoDataBase.OtborVid.WATER;
                                                    break;
                                                case "Разрушенный":
                                                    o.Vid = GeoDataBase.OtborVid.DISTURBED;
                                                    break;
                                                case "Монолит":
                                                    o.Vid = GeoDataBase.OtborVid.MONOLITH;
                                                    break;
                                                default:
                                                    o.Vid = GeoDataBase.OtborVid.MONOLITH;
                                                    break;
                                            }
                                        }
                                        // The sample is added even when its kind could not be set
                                        // from the row.
                                        h.OtborList.Add(o);
                                    }
                                }
                            }

                            //import UPW
                            using (OleDbDataAdapter odaUPW = new OleDbDataAdapter("SELECT * FROM УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД", conn))
                            {
                                // Water levels are copied field by field from each matching row;
                                // no depth or date is computed or checked.
                                DataSet dsUPW = new DataSet("УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД");
                                odaUPW.Fill(dsUPW);
                                foreach (DataRow rowUPW in dsUPW.Tables[0].Rows)
                                {
                                    if (h.Obozn.Equals(rowUPW.Field<string>("ОбознCкважины")))
                                    {
                                        GeoDataBase.UPW upw = new GeoDataBase.UPW();
                                        upw.DepthP = rowUPW.Field<double?>("Глубина появления");
                                        upw.DepthU = rowUPW.Field<double?>("Глубина установившаяся");
                                        upw.DateP = rowUPW.Field<DateTime?>("Дата замера ГП");
                                        upw.DateU = rowUPW.Field<DateTime?>("Дата замера ГУ");
                                        upw.Prim = rowUPW.Field<string>("Примечание");
                                        h.UPWlist.Add(upw);
                                    }
                                }
                            }
                         }
                         // The hole is added whether or not any child rows matched, and also when
                         // its Обозначение was empty.
                         holeList.Holes.Add(h);
                    }
                 }
             }
            // There is no path that returns false; callers learn of failures only through
            // exceptions.
            return true;
        }

        /// <summary>
        /// Reads Текущие_РГЭ from the second database into RGE objects and links each one to its
        /// building group. The lookup reuses the same connection, because both tables sit in one
        /// database, unlike ReadHolesDB, which needs a second connection. The group table is
        /// refilled once for every RGE row that names a group.
        /// </summary>
        static bool ReadRgeDB(string arg2, GeoDataBase.RGEList rgeList)
        {
            using (OleDbConnection connRGE = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + arg2 + ";"))
            {
                connRGE.Open();
                using (OleDbDataAdapter odaRGE = new OleDbDataAdapter(
                       "SELECT * FROM Текущие_РГЭ", connRGE))
                {
                    DataSet dsRGE = new DataSet("Текущие_РГЭ");
                    odaRGE.Fill(dsRGE);
                    foreach (DataRow rowRGE in dsRGE.Tables[0].Rows)
                    {
                        GeoDataBase.RGE rge = new GeoDataBase.RGE();
                        rge.KrNaimen = rowRGE.Field<string>("Краткое наименование грунта");
                        // This column name has two spaces between its words, unlike the matching
                        // column of РГЭ read in ReadHolesDB. The lookup must use the name exactly
                        // as the table stores it.
                        rge.FullOp = rowRGE.Field<string>("Полное описание  грунта");
                        // Номер РГЭ is stored in IGRnumber, the same property that layers on holes
                        // fill from Номер в ИГР.
                        rge.IGRnumber = rowRGE.Field<string>("Номер РГЭ");
                        rge.GeoIndex = rowRGE.Field<string>("Геологический индекс");
                        rge.GeoIndexOp = rowRGE.Field<string>("ГИописание");
                        rge.Hatch = rowRGE.Field<string>("Условное обозначение штриховки");
                        rge.Cons = rowRGE.Field<string>("Консистенция");
                        rge.Pods = rowRGE.Field<bool?>("Признак необходимости мягкой подсыпки");
                        rge.Prim = rowRGE.Field<string>("Примечание");
                        // Applies the same brace trimming as for layers on holes, so indices from
                        // both sources follow one rule.
                        rge.GeoIndex = normalizeGeoIndex(rge.GeoIndex);

                        //import strGroup
                        string sstrGroup = rowRGE.Field<string>("Строительная группа");
                        if (!String.IsNullOrEmpty(sstrGroup))
                        {
                            using (OleDbDataAdapter odaSGG = new OleDbDataAdapter(
                            "SELECT * FROM СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА", connRGE))
                            {
                                DataSet dsSGG = new DataSet("СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА");
                                odaSGG.Fill(dsSGG);
                                foreach (DataRow rowSGG in dsSGG.Tables[0].Rows)
                                {
                                    // First match wins, as in ReadHolesDB. A group code absent
                                    // from the table leaves rge.sgg unset.
                                    if (sstrGroup.Equals(rowSGG.Field<string>("Строительная группа")))
                                    {
                                        GeoDataBase.SGG sgg_a = new GeoDataBase.SGG();
                                        sgg_a.StrGroup = rowSGG.Field<string>("Строительная группа");
                                        sgg_a.Naimen = rowSGG.Field<string>("Наименование");
                                        sgg_a.Description = rowSGG.Field<string>("Характеристика");
                                        sgg_a.Density = rowSGG.Field<string>("Плотность залегания");
                                        sgg_a.OneScoopDevelop = rowSGG.Field<string>("Разработка одноковшовыми");
                                        sgg_a.TrZepDevelop = rowSGG.Field<string>("Разработка траншейными цепными");
                                        sgg_a.TrRotDevelop = rowSGG.Field<string>("Разработка траншейными роторными");
                                        sgg_a.ScrepDevelop = rowSGG.Field<string>("Разработка скреперами");
                                        sgg_a.BuldDevelop = rowSGG.Field<string>("Разработка бульдозерами");
                                        sgg_a.GreidDevelop = rowSGG.Field<string>("Разработка грейдерами");
                                        sgg_a.GrElevDevelop = rowSGG.Field<string>("Разработка грейдер-элеваторами");
                                        sgg_a.KranDevelop = rowSGG.Field<string>("Разработка крановыми машинами");
                                        sgg_a.HandDevelop = rowSGG.Field<string>("Разработка вручную");
                                        sgg_a.KlinDevelop = rowSGG.Field<string>("Разрыхление клин-молотом");
                                        sgg_a.ProrDevelop = rowSGG.Field<string>("Нарезка прорезей");
                                        sgg_a.Prim = rowSGG.Field<string>("Примечание");
                                        rge.sgg = sgg_a;
                                        break;
                                    }
                                }
                            }
                    }
                    // Every row of Текущие_РГЭ yields exactly one RGE, with or without a matched
                    // group.
                    rgeList.RgeList.Add(rge);
                }
            }
        }
        return true;
        }

        /// <summary>
        /// Copies every row of СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА into SggList without filtering, so rows
        /// with duplicate group codes become duplicate entries in the XML.
        /// </summary>
        static bool ReadSggDB(string arg2, GeoDataBase.SGGlist sggList)
        {
            using ( OleDbConnection connSGG = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + arg2 + ";"))
            {
                connSGG.Open();
                using ( OleDbDataAdapter odaSGG = new OleDbDataAdapter(
                       "SELECT * FROM СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА", connSGG))
                {
                    DataSet dsSGG = new DataSet("СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА");
                    odaSGG.Fill(dsSGG);
                    foreach (DataRow rowSGG in dsSGG.Tables[0].Rows)
                    {
                        // This uses the same column-to-property mapping as the group lookups in
                        // the other readers. Renaming a column means changing all of them.
                        GeoDataBase.SGG sgg = new GeoDataBase.SGG();
                        sgg.StrGroup = rowSGG.Field<string>("Строительная группа");
                        sgg.Naimen = rowSGG.Field<string>("Наименование");
                        sgg.Description = rowSGG.Field<string>("Характеристика");
                        sgg.Density = rowSGG.Field<string>("Плотность залегания");
                        sgg.OneScoopDevelop = rowSGG.Field<string>("Разработка одноковшовыми");
                        sgg.TrZepDevelop = rowSGG.Field<string>("Разработка траншейными цепными");
                        sgg.TrRotDevelop = rowSGG.Field<string>("Разработка траншейными роторными");
                        sgg.ScrepDevelop = rowSGG.Field<string>("Разработка скреперами");
                        sgg.BuldDevelop = rowSGG.Field<string>("Разработка бульдозерами");
                        sgg.GreidDevelop = rowSGG.Field<string>("Разработка грейдерами");
                        sgg.GrElevDevelop = rowSGG.Field<string>("Разработка грейдер-элеваторами");
                        sgg.KranDevelop = rowSGG.Field<string>("Разработка крановыми машинами");
                        sgg.HandDevelop = rowSGG.Field<string>("Разработка вручную");
                        sgg.KlinDevelop = rowSGG.Field<string>("Разрыхление клин-молотом");
                        sgg.ProrDevelop = rowSGG.Field<string>("Нарезка прорезей");
                        sgg.Prim = rowSGG.Field<string>("Примечание");

                        // The list keeps the row order returned by the unsorted SELECT.
                        sggList.SggList.Add(sgg);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads ГРУНТ_КОД from the database named by the fourth argument; each row becomes one
        /// GrCode holding a name and a nullable integer code.
        /// </summary>
        static bool ReadGrCodeDB(string arg4, GeoDataBase.GrCodelist grCodeList)
        {
            using ( OleDbConnection connGrCode = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + arg4 + ";"))
            {
                connGrCode.Open();
                using ( OleDbDataAdapter odaGrCode = new OleDbDataAdapter(
                        "SELECT * FROM ГРУНТ_КОД", connGrCode))
                {
                    DataSet dsGrCode = new DataSet("ГРУНТ_КОД");
                    odaGrCode.Fill(dsGrCode);
                    foreach (DataRow rowGrCode in dsGrCode.Tables[0].Rows)
                    {
                        GeoDataBase.GrCode grCode = new GeoDataBase.GrCode();
                        grCode.Ground = rowGrCode.Field<string>("Грунт");
                        // Код has to be stored as a 32-bit integer for Field<int?>; a value of
                        // another numeric type throws InvalidCastException.
                        grCode.Code = rowGrCode.Field<int?>("Код");
                        grCodeList.grCodeList.Add(grCode);
                     }
                }
            }
            return true;
        }

        /// <summary>
        /// Serializes the whole hole list in one call. StreamWriter replaces any existing file and
        /// writes UTF-8. If the file cannot be created or serialization fails, the method shows a
        /// dialog and returns false; otherwise it returns true.
        /// </summary>
        static bool SaveHolesToXML(GeoDataBase.HoleList holeList, string holesFile)
        {
            // XmlSerializer builds its mapping from the public members of HoleList and the types
            // nested in it. A type it cannot map throws here, outside both try blocks, so the
            // exception reaches Main.
            XmlSerializer writer = new XmlSerializer(typeof(GeoDataBase.HoleList));
            TextWriter wrHoles;
            try
            {
                // Creation fails, for example, when the directory is missing, access is denied or
                // another process holds the file. The catch turns any of these into a dialog.
                wrHoles = new StreamWriter(holesFile);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка создания XML-файла");
                return false;
            }
            try
            {
                // Any exception thrown while writing, including one from a getter of a nested
                // object, is reported with the generic serialization dialog.
                writer.Serialize(wrHoles, holeList);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка сериализации класса");
                return false;
            }
            // Close flushes the buffered XML to disk and releases the file; before this point the
            // file on disk may be incomplete.
            wrHoles.Close();
            return true;
        }
        /// <summary>
        /// Follows the same steps and return values as SaveHolesToXML, applied to the RGE list and
        /// its own file name.
        /// </summary>
        static bool SaveRgeToXML(GeoDataBase.RGEList rgeList, string rgeFile)
        {
            XmlSerializer writer = new XmlSerializer(typeof(GeoDataBase.RGEList));
            TextWriter wrRge;
            try
            {
                wrRge = new StreamWriter(rgeFile);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка создания XML-файла");
                return false;
            }
            try
            {
                writer.Serialize(wrRge, rgeList);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка сериализации класса");
                return false;
            }
            wrRge.Close();
            return true;
        }
        /// <summary>
        /// Follows the same steps as SaveHolesToXML, writing the full building-group list read by
        /// ReadSggDB.
        /// </summary>
        static bool SaveSggToXML(GeoDataBase.SGGlist sggList, string sggFile)
        {
            XmlSerializer writer = new XmlSerializer(typeof(GeoDataBase.SGGlist));
            TextWriter wrSGG;
            try
            {
                wrSGG = new StreamWriter(sggFile);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка создания XML-файла");
                return false;
            }
            try
            {
                writer.Serialize(wrSGG, sggList);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка сериализации класса");
                return false;
            }
            wrSGG.Close();
            return true;
        }
        /// <summary>
        /// Follows the same steps as SaveHolesToXML, writing the ground codes read from the fourth
        /// database.
        /// </summary>
        static bool SaveGrCodeToXML(GeoDataBase.GrCodelist grCodeList, string grCodeFile)
        {
            XmlSerializer writer = new XmlSerializer(typeof(GeoDataBase.GrCodelist));
            TextWriter wrGrCode;
            try
            {
                wrGrCode = new StreamWriter(grCodeFile);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка создания XML-файла");
                return false;
            }
            try
            {
                writer.Serialize(wrGrCode, grCodeList);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка сериализации класса");
                return false;
            }
            wrGrCode.Close();
            return true;
        }

        /// <summary>
        /// Follows ReadHolesDB step for step on the ТМП_ tables of the same first database and
        /// fills TmpHole objects, which also carry Видимость and В трассе. Ground layers still look
        /// up their building group in the ordinary СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА table of the second
        /// database, because no ТМП_ version is queried. Each child table is re-read once per hole,
        /// as in ReadHolesDB.
        /// </summary>
        static bool ReadTmpHolesDB(string arg1, string arg2, GeoDataBase.TmpHoleList holeList)
        {
            using (OleDbConnection conn = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + arg1 + ";"))
            {
                conn.Open();
                using (OleDbDataAdapter oda = new OleDbDataAdapter("SELECT * FROM ТМП_СКВАЖИНЫ", conn))
                {
                    DataSet ds = new DataSet("ТМП_СКВАЖИНЫ");
                    oda.Fill(ds);
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        GeoDataBase.TmpHole h = new GeoDataBase.TmpHole();
                        h.ID = row.Field<int?>("ID");
                        h.Obozn = row.Field<string>("Обозначение");
                        h.X = row.Field<double?>("X");
                        h.Y = row.Field<double?>("Y");
                        h.Z = row.Field<double?>("Отметка устья Z");
                        h.Depth = row.Field<double?>("Глубина");
                        h.StartDate = row.Field<DateTime?>("Начата");
                        h.EndDate = row.Field<DateTime?>("Окончена");
                        h.Fill = row.Field<bool?>("Заполнена");
                        h.Prim = row.Field<string>("Примечание");
                        h.Resistance = row.Field<double?>("Сопротивление");
                        h.Picket = row.Field<string>("Пикет");
                        h.Plus = row.Field<double?>("Плюсовка");
                        h.ProfOtm = row.Field<double?>("Отметка на профиле");
                        // Both extra flags are nullable, so a DBNull in the database becomes null
                        // in the object rather than false.
                        h.Visible = row.Field<bool?>("Видимость");
                        h.InIGR = row.Field<bool?>("В трассе");
                        short? htype = row.Field<Int16?>("Тип");
                        // When Тип is null the switch is skipped and HType stays at the TmpHole
                        // default.
                        if (htype != null)
                        {
                            switch (htype)
                            {
                                // Same mapping as in ReadHolesDB: 0 to 3 become NORMAL, 4 becomes
                                // SHURF and anything else also becomes NORMAL.
                                case 0:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                                case 1:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                                case 2:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                                case 3:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                                case 4:
                                    h.HType = GeoDataBase.HoleType.SHURF;
                                    break;
                                default:
                                    h.HType = GeoDataBase.HoleType.NORMAL;
                                    break;
                            }
                        }

                        //import RGEonHole
                        if (!String.IsNullOrEmpty(h.Obozn))
                        {
                            // Only reached for temporary holes with a non-empty Обозначение.
                            // Layers come from ТМП_РГЭ and are matched by exact ОбознCкважины
                            // text.
                            using (OleDbDataAdapter odaRGE = new OleDbDataAdapter(
                                "SELECT * FROM ТМП_РГЭ", conn))
                            {
                                DataSet dsRGE = new DataSet("ТМП_РГЭ");
                                odaRGE.Fill(dsRGE);
                                foreach (DataRow rowRGE in dsRGE.Tables[0].Rows)
                                {
                                    // Exact, case-sensitive comparison; a null ОбознCкважины in a
                                    // ТМП_РГЭ row never matches any hole.
                                    if (h.Obozn.Equals(rowRGE.Field<string>("ОбознCкважины")))
                                    {
                                        GeoDataBase.RGEonHole rogh = new GeoDataBase.RGEonHole();
                                        rogh.KrNaimen = rowRGE.Field<string>("Краткое наименование грунта");
                                        rogh.FullOp = rowRGE.Field<string>("Полное описание грунта");
                                        rogh.IGRnumber = rowRGE.Field<string>("Номер в ИГР");
                                        rogh.GeoIndex = rowRGE.Field<string>("Геологический индекс");
                                        rogh.DepthFrom = rowRGE.Field<double?>("Глубина от");
                                        rogh.DepthTo = rowRGE.Field<double?>("Глубина до");
                                        rogh.Thickness = rowRGE.Field<double?>("Мощность");
                                        rogh.Otmetka = rowRGE.Field<double?>("Отметка подошвы");
                                        rogh.Hatch = rowRGE.Field<string>("Условное обозначение штриховки");
                                        rogh.Cons = rowRGE.Field<string>("Консистенция");
                                        rogh.Pods = rowRGE.Field<bool?>("Признак необходимости мягкой подсыпки");
                                        rogh.Resistance = rowRGE.Field<double?>("Сопротивление");
                                        rogh.Prim = rowRGE.Field<string>("Примечание");
                                        // Uses the same brace trimming as every other reader, so
                                        // temporary and ordinary indices compare alike.
                                        rogh.GeoIndex = normalizeGeoIndex(rogh.GeoIndex);

                                        //import strGroup
                                        string sstrGroup = rowRGE.Field<string>("Строительная группа");
                                        if (!String.IsNullOrEmpty(sstrGroup))
                                        {
                                            // Opens a separate connection to the second database,
                                            // once per matching layer that names a group, just as
                                            // ReadHolesDB does.
                                            using (OleDbConnection connSGG = new OleDbConnection(
                                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + arg2 + ";"))
                                            {
                                                connSGG.Open();
                                                using (OleDbDataAdapter odaSGG = new OleDbDataAdapter(
                                                    "SELECT * FROM СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА", connSGG))
                                                {
                                                    DataSet dsSGG = new DataSet("СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА");
                                                    odaSGG.Fill(dsSGG);
                                                    foreach (DataRow rowSGG in dsSGG.Tables[0].Rows)
                                                    {
                                                        // The first equal group code wins and stops the
                                                        // scan; an unknown code leaves rogh.sgg unset but
                                                        // keeps the layer.
                                                        if (sstrGroup.Equals(rowSGG.Field<string>("Строительная группа")))
                                                        {
                                                            GeoDataBase.SGG sgg_a = new GeoDataBase.SGG();
                                                            sgg_a.StrGroup = rowSGG.Field<string>("Строительная группа");
                                                            sgg_a.Naimen = rowSGG.Field<string>("Наименование");
                                                            sgg_a.Description = rowSGG.Field<string>("Характеристика");
                                                            sgg_a.Density = rowSGG.Field<string>("Плотность залегания");
                                                            sgg_a.OneScoopDevelop = rowSGG.Field<string>("Разработка одноковшовыми");
                                                            sgg_a.TrZepDevelop = rowSGG.Field<string>("Разработка траншейными цепными");
                                                            sgg_a.TrRotDevelop = rowSGG.Field<string>("Разработка траншейными роторными");
                                                            sgg_a.ScrepDevelop = rowSGG.Field<string>("Разработка скреперами");
                                                            sgg_a.BuldDevelop = rowSGG.Field<string>("Разработка бульдозерами");
                                                            sgg_a.GreidDevelop = rowSGG.Field<string>("Разработка грейдерами");
                                                            sgg_a.GrElevDevelop = rowSGG.Field<string>("Разработка грейдер-элеваторами");
                                                            sgg_a.KranDevelop = rowSGG.Field<string>("Разработка крановыми машинами");
                                                            sgg_a.HandDevelop = rowSGG.Field<string>("Разработка вручную");
                                                            sgg_a.KlinDevelop = rowSGG.Field<string>("Разрыхление клин-молотом");
                                                            sgg_a.ProrDevelop = rowSGG.Field<string>("Нарезка прорезей");
                                                            sgg_a.Prim = rowSGG.Field<string>("Примечание");
                                                            rogh.sgg = sgg_a;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Temporary holes store the same RGEonHole type as
                                        // ordinary holes, so both XML files share that element
                                        // layout.
                                        h.RGEList.Add(rogh);
                                    }
                                }
                            }

                            //import OtborList
                            using (OleDbDataAdapter odaOTB = new OleDbDataAdapter("SELECT * FROM ТМП_ОТБОР_ГРУНТОВ", conn))
                            {
                                // Samples come from ТМП_ОТБОР_ГРУНТОВ and are matched to the hole
                                // by the same exact text comparison.
                                DataSet dsOTB = new DataSet("ТМП_ОТБОР_ГРУНТОВ");
                                odaOTB.Fill(dsOTB);
                                foreach (DataRow rowOTB in dsOTB.Tables[0].Rows)
                                {
                                    if (h.Obozn.Equals(rowOTB.Field<string>("ОбознCкважины")))
                                    {
                                        GeoDataBase.Otbor o = new GeoDataBase.Otbor();
                                        o.Depth = rowOTB.Field<double?>("Глубина отбора");
                                        o.Prim = rowOTB.Field<string>("Примечание");
                                        var vid = rowOTB.Field<string>("Вид образца");
                                        // Same rule as for ordinary holes: empty leaves Vid unset,
                                        // and unknown text becomes MONOLITH.
                                        if (!String.IsNullOrEmpty(vid))
                                        {
                                            switch (vid)
                                            {
                                                case "Вода":
                                                    o.Vid = GeoDataBase.OtborVid.WATER;
                                                    break;
                                                case "Разрушенный":
                                                    o.Vid = GeoDataBase.OtborVid.DISTURBED;
                                                    break;
                                                case "Монолит":
                                                    o.Vid = GeoDataBase.OtborVid.MONOLITH;
                                                    break;
                                                default:
                                                    o.Vid = GeoDataBase.OtborVid.MONOLITH;
                                                    break;
                                            }
                                        }
                                        h.OtborList.Add(o);
                                    }
                                }
                            }

                            //import UPW
                            using (OleDbDataAdapter odaUPW = new OleDbDataAdapter("SELECT * FROM ТМП_УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД", conn))
                            {
                                // Water levels come from ТМП_УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД and are copied
                                // without any computation.
                                DataSet dsUPW = new DataSet("ТМП_УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД");
                                odaUPW.Fill(dsUPW);
                                foreach (DataRow rowUPW in dsUPW.Tables[0].Rows)
                                {
                                    if (h.Obozn.Equals(rowUPW.Field<string>("ОбознCкважины")))
                                    {
                                        GeoDataBase.UPW upw = new GeoDataBase.UPW();
                                        upw.DepthP = rowUPW.Field<double?>("Глубина появления");
                                        upw.DepthU = rowUPW.Field<double?>("Глубина установившаяся");
                                        upw.DateP = rowUPW.Field<DateTime?>("Дата замера ГП");
                                        upw.DateU = rowUPW.Field<DateTime?>("Дата замера ГУ");
                                        upw.Prim = rowUPW.Field<string>("Примечание");
                                        h.UPWlist.Add(upw);
                                    }
                                }
                            }
                        }
                        // Each row of ТМП_СКВАЖИНЫ yields one TmpHole, even when no child rows
                        // matched.
                        holeList.Holes.Add(h);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same as ReadRgeDB, except that it reads ТМП_Текущие_РГЭ. The items are plain RGE objects
        /// stored in a TmpRGEList, and the group lookup uses the shared, non-temporary
        /// СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА table over the same connection.
        /// </summary>
        static bool ReadTmpRgeDB(string arg2, GeoDataBase.TmpRGEList rgeList)
        {
            using (OleDbConnection connRGE = new OleDbConnection(
                       "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + arg2 + ";"))
            {
                connRGE.Open();
                using (OleDbDataAdapter odaRGE = new OleDbDataAdapter(
                       "SELECT * FROM ТМП_Текущие_РГЭ", connRGE))
                {
                    DataSet dsRGE = new DataSet("ТМП_Текущие_РГЭ");
                    odaRGE.Fill(dsRGE);
                    foreach (DataRow rowRGE in dsRGE.Tables[0].Rows)
                    {
                        GeoDataBase.RGE rge = new GeoDataBase.RGE();
                        rge.KrNaimen = rowRGE.Field<string>("Краткое наименование грунта");
                        // The column name again has two spaces, matching Текущие_РГЭ rather than
                        // the hole-layer tables.
                        rge.FullOp = rowRGE.Field<string>("Полное описание  грунта");
                        rge.IGRnumber = rowRGE.Field<string>("Номер РГЭ");
                        rge.GeoIndex = rowRGE.Field<string>("Геологический индекс");
                        rge.GeoIndexOp = rowRGE.Field<string>("ГИописание");
                        rge.Hatch = rowRGE.Field<string>("Условное обозначение штриховки");
                        rge.Cons = rowRGE.Field<string>("Консистенция");
                        rge.Pods = rowRGE.Field<bool?>("Признак необходимости мягкой подсыпки");
                        rge.Prim = rowRGE.Field<string>("Примечание");
                        // Brace trimming is applied after all columns are copied, so the stored
                        // GeoIndex is the trimmed form.
                        rge.GeoIndex = normalizeGeoIndex(rge.GeoIndex);

                        //import strGroup
                        string sstrGroup = rowRGE.Field<string>("Строительная группа");
                        if (!String.IsNullOrEmpty(sstrGroup))
                        {
                            using (OleDbDataAdapter odaSGG = new OleDbDataAdapter(
                            "SELECT * FROM СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА", connRGE))
                            {
                                DataSet dsSGG = new DataSet("СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА");
                                odaSGG.Fill(dsSGG);
                                foreach (DataRow rowSGG in dsSGG.Tables[0].Rows)
                                {
                                    // The first equal group code wins; a group missing from the
                                    // table leaves rge.sgg unset.
                                    if (sstrGroup.Equals(rowSGG.Field<string>("Строительная группа")))
                                    {
                                        GeoDataBase.SGG sgg_a = new GeoDataBase.SGG();
                                        sgg_a.StrGroup = rowSGG.Field<string>("Строительная группа");
                                        sgg_a.Naimen = rowSGG.Field<string>("Наименование");
                                        sgg_a.Description = rowSGG.Field<string>("Характеристика");
                                        sgg_a.Density = rowSGG.Field<string>("Плотность залегания");
                                        sgg_a.OneScoopDevelop = rowSGG.Field<string>("Разработка одноковшовыми");
                                        sgg_a.TrZepDevelop = rowSGG.Field<string>("Разработка траншейными цепными");
                                        sgg_a.TrRotDevelop = rowSGG.Field<string>("Разработка траншейными роторными");
                                        sgg_a.ScrepDevelop = rowSGG.Field<string>("Разработка скреперами");
                                        sgg_a.BuldDevelop = rowSGG.Field<string>("Разработка бульдозерами");
                                        sgg_a.GreidDevelop = rowSGG.Field<string>("Разработка грейдерами");
                                        sgg_a.GrElevDevelop = rowSGG.Field<string>("Разработка грейдер-элеваторами");
                                        sgg_a.KranDevelop = rowSGG.Field<string>("Разработка крановыми машинами");
                                        sgg_a.HandDevelop = rowSGG.Field<string>("Разработка вручную");
                                        sgg_a.KlinDevelop = rowSGG.Field<string>("Разрыхление клин-молотом");
                                        sgg_a.ProrDevelop = rowSGG.Field<string>("Нарезка прорезей");
                                        sgg_a.Prim = rowSGG.Field<string>("Примечание");
                                        rge.sgg = sgg_a;
                                        break;
                                    }
                                }
                            }
                        }
                        // Each temporary RGE row yields exactly one entry, whether or not its
                        // group was found.
                        rgeList.RgeList.Add(rge);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Follows the same steps as SaveHolesToXML, but the serializer is built for TmpHoleList,
        /// so its XML root and the extra TmpHole fields differ.
        /// </summary>
        static bool SaveTmpHolesToXML(GeoDataBase.TmpHoleList holeList, string holesFile)
        {
            XmlSerializer writer = new XmlSerializer(typeof(GeoDataBase.TmpHoleList));
            TextWriter wrHoles;
            try
            {
                wrHoles = new StreamWriter(holesFile);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка создания XML-файла");
                return false;
            }
            try
            {
                writer.Serialize(wrHoles, holeList);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка сериализации класса");
                return false;
            }
            wrHoles.Close();
            return true;
        }
        /// <summary>
        /// Follows the same steps as SaveHolesToXML for the temporary RGE list, written to
        /// TMPRGE.XML by Main.
        /// </summary>
        static bool SaveTmpRgeToXML(GeoDataBase.TmpRGEList rgeList, string rgeFile)
        {
            XmlSerializer writer = new XmlSerializer(typeof(GeoDataBase.TmpRGEList));
            TextWriter wrRge;
            try
            {
                wrRge = new StreamWriter(rgeFile);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка создания XML-файла");
                return false;
            }
            try
            {
                writer.Serialize(wrRge, rgeList);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Ошибка сериализации класса");
                return false;
            }
            wrRge.Close();
            return true;
        }

        /// <summary>
        /// Returns the string cut just after its last '}', dropping anything that follows. Example:
        /// "ab}cd" has its last '}' at index 2, so Substring(0, 3) gives "ab}". "abc" has none,
        /// LastIndexOfAny returns -1, and the input comes back unchanged.
        /// </summary>
        static string normalizeGeoIndex(string gi)
        {
            string tmpS = gi;
            // Null and empty input are handed straight back, so callers may pass missing column
            // values without checking them first.
            if (String.IsNullOrEmpty(tmpS))
            {
                return tmpS;
            }
            char[] bracket = "}".ToCharArray();
            int indx = tmpS.LastIndexOfAny(bracket);
            // The test is greater than zero, not greater than or equal to zero, so a string whose
            // last '}' is its first character, such as "}x", is returned unchanged. A string
            // already ending in '}' also comes back as it was.
            if (indx > 0)
            {
                tmpS = tmpS.Substring(0, indx + 1);
            }
            return tmpS;
        }
    }
}
