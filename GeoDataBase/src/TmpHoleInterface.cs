using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using HostMgd.ApplicationServices;
using Teigha.DatabaseServices;

namespace GeoDataBase
{
    /// <summary>
    /// This class keeps the drawing's temporary borehole list as one XML string in the Xrecord of
    /// the "GEO_TMP_HOLES" extension dictionary. It converts that string to and from TmpHoleList
    /// and to a DataSet of four tables whose names are shared by all the methods below.
    /// </summary>
    public class TmpHoleInterface : ITmpHoleInterface
    {
        bool ITmpHoleInterface.LoadXMLToRC(XmlDocument doc)
        {
            if (!saveRCHoles(doc)) return false;
            return true;
        }

        bool ITmpHoleInterface.SaveToRC(TmpHoleList holes)
        {
            XmlDocument doc = Serialize(holes);
            if (!saveRCHoles(doc)) return false;
            return true;
        }

        XmlDocument ITmpHoleInterface.GetXMLFromRC()
        {
            return getRCHoles();
        }

        bool ITmpHoleInterface.ReadFromRC(out TmpHoleList holes)
        {
            XmlDocument doc = getRCHoles();
            if(doc != null)
            {
                holes = Deserialize(doc);
                return holes != null;
            }
            else
            {
                holes = null;
                return false;
            }
        }

        /// <summary>
        /// The whole stored string is replaced, not merged. It acts on the active document's
        /// database, so there must be an open document.
        /// </summary>
        private bool saveRCHoles(XmlDocument doc)
        {
            if (doc == null) return false;
            Database db = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict ext = new ExtDict();
            DataRecord dr = new DataRecord();

            ext.setName("GEO_TMP_HOLES");
            if (!ext.open(ref db))
            {
                if (ext.create(ref db) == null)
                {
                    HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка создания словаря");
                    return false;
                }
                // A newly created dictionary's record is written without being read first. An
                // existing one is read and then cleared so that old data does not remain next to
                // the new string.
                dr = ext.getXRecord();
            }
            else
            {
                dr = ext.getXRecord();
                dr.readXrecord();
                dr.clear();
            }
            dr.StringData = doc.InnerXml;
            dr.writeXrecord();
            ext.close();
            return true;
        }
        /// <summary>
        /// Returns null when the dictionary is missing or the stored text is not valid XML. In the
        /// XML case the dictionary is left open, because it returns before ext.close().
        /// </summary>
        private XmlDocument getRCHoles()
        {
            Database db = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict ext = new ExtDict();
            DataRecord dr = new DataRecord();

            ext.setName("GEO_TMP_HOLES");
            if (!ext.open(ref db))
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }
            dr = ext.getXRecord();
            dr.readXrecord();
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(dr.StringData);
            }
            catch (XmlException)
            {
                WarningForm form = new WarningForm();

                // Only the length of the stored text is shown, not its content.
                form.textBox1.Text = dr.StringData.Length.ToString();
                HostMgd.ApplicationServices.Application.ShowModalDialog(form);

                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML");
                return null;
            }
            ext.close();
            return doc;
        }

        /// <summary>
        /// The serializer output is written to "_tmp_holes.xml" in the user's Templates folder and
        /// then read back into an XmlDocument. Concurrent calls share that path. Every failure
        /// shows an alert and returns null, which saveRCHoles rejects by returning false.
        /// </summary>
        private XmlDocument Serialize(TmpHoleList holes)
        {
            var special = System.Environment.SpecialFolder.Templates;
            var file_dir = Environment.GetFolderPath(special)+"\\";
            XmlSerializer xSer = new XmlSerializer(typeof(TmpHoleList));

            TextWriter file;
            try
            {
                file = new StreamWriter(file_dir + "_tmp_holes.xml");
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка создания XML-файла");
                return null;
            }
            try
            {
                xSer.Serialize(file, holes);
            }
            catch (Exception ex)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка сериализации класса: " + ex.Message);
                return null;
            }
            file.Close();

            XmlDocument doc = new XmlDocument();

            TextReader reader;
            try
            {
                reader = new StreamReader(file_dir + "_tmp_holes.xml");
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }
            try
            {
                doc.Load(reader);
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка создания XML-документа");
                return null;
            }
            reader.Close();

            return doc;
        }
        /// <summary>
        /// The document goes through "_tmp_holes.xml" in the temp folder before it is deserialized.
        /// Unknown nodes and attributes only raise alerts; they do not fail the load.
        /// </summary>
        private TmpHoleList Deserialize(XmlDocument doc)
        {
            string temp_dir = Path.GetTempPath();
            try
            {
                doc.Save(temp_dir + "_tmp_holes.xml");
            }
            catch(Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка сброса XML-документа в файл");
                return null;
            }

            TmpHoleList holes = new TmpHoleList();

            FileStream rezFile;
            try
            {
                rezFile = new FileStream(temp_dir + "_tmp_holes.xml", FileMode.Open);
            }
            catch(Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }

            XmlSerializer r_serializer = new XmlSerializer(typeof(TmpHoleList));
            r_serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            r_serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                holes = (TmpHoleList)r_serializer.Deserialize(rezFile);
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Рассогласование классов");
                rezFile.Close();
                return null;
            }
            rezFile.Close();

            return holes;
        }
        /// <summary>
        /// Only an existing file whose extension is ".xml", compared without regard to case, is
        /// accepted. Anything else returns null with no message.
        /// </summary>
        private TmpHoleList Deserialize(string file)
        {
            if (!File.Exists(file)) return null;
            if (!Path.GetExtension(file).Equals(".XML", StringComparison.CurrentCultureIgnoreCase)) return null;

            TmpHoleList holes = new TmpHoleList();

            FileStream rezFile;
            try
            {
                rezFile = new FileStream(file, FileMode.Open);
            }
            catch (Exception ex)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML-файла: "+ex.Message);
                return null;
            }

            XmlSerializer r_serializer = new XmlSerializer(typeof(TmpHoleList));
            r_serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            r_serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                holes = (TmpHoleList)r_serializer.Deserialize(rezFile);
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Рассогласование классов");
                rezFile.Close();
                return null;
            }
            rezFile.Close();

            return holes;
        }

        protected void r_serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            string msg = "Неизвестный узел " + e.Name;
            HostMgd.ApplicationServices.Application.ShowAlertDialog(msg);
        }

        protected void r_serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            XmlAttribute a = e.Attr;

            string msg = "Неизвестный атрибут " + a.Name + "='" + a.Value + "'";
            HostMgd.ApplicationServices.Application.ShowAlertDialog(msg);
        }


        //=== ITmpHoleInterface implementation ===
        DataSet ITmpHoleInterface.CreateDataSet()
        {
            XmlDocument doc = getRCHoles();
            if (doc == null) return null;

            TmpHoleList holes = Deserialize(doc);
            if (holes == null) return null;

            // Создание DataSet
            DataSet dSet = new DataSet();
            // Таблица скважин
            DataTable dTable_hole = new DataTable("СКВАЖИНЫ");
            // Таблица РГЭ скважины
            DataTable dTable_rge = new DataTable("РГЭ");
            // Таблица отбора образцов
            DataTable dTable_otbor = new DataTable("ОТБОР_ГРУНТОВ");
            // Таблица уровней подземных вод
            DataTable dTable_upw = new DataTable("УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД");

            // Наполнить столбцами таблицы
            CreateHoleTable(dTable_hole);
            CreateRgeTable(dTable_rge);
            CreateOtborTable(dTable_otbor);
            CreateUpwTable(dTable_upw);

            // Заполнить таблицы данными из holes
            LoadHoleTable(holes, dTable_hole);
            LoadRgeTable(holes, dTable_rge);
            LoadOtborTable(holes, dTable_otbor);
            LoadUpwTable(holes, dTable_upw);

            dSet.Tables.Add(dTable_hole);
            dSet.Tables.Add(dTable_rge);
            dSet.Tables.Add(dTable_otbor);
            dSet.Tables.Add(dTable_upw);

            return dSet;
        }

        private bool CreateHoleTable(DataTable dTable)
        {
            // The auto-increment ID is local to the table and starts at 1 on every build. Rows are
            // linked by the designation text, not by ID, and the ID is never saved.
            DataColumn col_id = new DataColumn("ID", typeof(int));
            col_id.AllowDBNull = false;
            col_id.AutoIncrement = true;
            col_id.AutoIncrementSeed = 1;
            col_id.AutoIncrementStep = 1;
            col_id.Unique = true;
            dTable.Columns.Add(col_id);

            DataColumn col_Mestopoloj = new DataColumn("Местоположение", typeof(string));
            col_Mestopoloj.AllowDBNull = false;
            col_Mestopoloj.DefaultValue = "";
            col_Mestopoloj.MaxLength = 200;
            dTable.Columns.Add(col_Mestopoloj);

            DataColumn col_Nomer = new DataColumn("Номер скважины", typeof(short));
            col_Nomer.AllowDBNull = false;
            col_Nomer.DefaultValue = 0;
            dTable.Columns.Add(col_Nomer);

            DataColumn col_IdPoint = new DataColumn("Номер точки LDD", typeof(int));
            dTable.Columns.Add(col_IdPoint);

            DataColumn col_Obozn = new DataColumn("Обозначение", typeof(string));
            col_Obozn.AllowDBNull = false;
            col_Obozn.DefaultValue = "";
            col_Obozn.MaxLength = 50;
            dTable.Columns.Add(col_Obozn);

            DataColumn col_Picket = new DataColumn("Пикет", typeof(short));
            dTable.Columns.Add(col_Picket);

            DataColumn col_Plus = new DataColumn("Плюсовка", typeof(double));
            dTable.Columns.Add(col_Plus);

            DataColumn col_Z = new DataColumn("Отметка устья Z", typeof(double));
            col_Z.AllowDBNull = false;
            col_Z.DefaultValue = 0.0;
            dTable.Columns.Add(col_Z);

            DataColumn col_ProfOtm = new DataColumn("Отметка на профиле", typeof(double));
            col_ProfOtm.AllowDBNull = false;
            col_ProfOtm.DefaultValue = 0.0;
            dTable.Columns.Add(col_ProfOtm);

            DataColumn col_Depth = new DataColumn("Глубина", typeof(double));
            col_Depth.AllowDBNull = false;
            col_Depth.DefaultValue = 0.0;
            dTable.Columns.Add(col_Depth);

            DataColumn col_Type = new DataColumn("Тип", typeof(short));
            col_Type.AllowDBNull = false;
            col_Type.DefaultValue = 0;
            dTable.Columns.Add(col_Type);

            DataColumn col_Fill = new DataColumn("Заполнена", typeof(bool));
            col_Fill.AllowDBNull = false;
            col_Fill.DefaultValue = false;
            dTable.Columns.Add(col_Fill);

            DataColumn col_X = new DataColumn("X", typeof(double));
            col_X.AllowDBNull = false;
            col_X.DefaultValue = 0.0;
            dTable.Columns.Add(col_X);

            DataColumn col_Y = new DataColumn("Y", typeof(double));
            col_Y.AllowDBNull = false;
            col_Y.DefaultValue = 0.0;
            dTable.Columns.Add(col_Y);

            DataColumn col_StartDate = new DataColumn("Начата", typeof(DateTime));
            dTable.Columns.Add(col_StartDate);

            DataColumn col_EndDate = new DataColumn("Окончена", typeof(DateTime));
            dTable.Columns.Add(col_EndDate);

            DataColumn col_Resistance = new DataColumn("Сопротивление", typeof(double));
            dTable.Columns.Add(col_Resistance);

            DataColumn col_Prim = new DataColumn("Примечание", typeof(string));
            col_Prim.AllowDBNull = false;
            col_Prim.DefaultValue = "";
            col_Prim.MaxLength = 100;
            dTable.Columns.Add(col_Prim);

            DataColumn col_Visible = new DataColumn("Видимость", typeof(bool));
            col_Visible.AllowDBNull = false;
            col_Visible.DefaultValue = true;
            dTable.Columns.Add(col_Visible);

            DataColumn col_InIGR = new DataColumn("В трассе", typeof(bool));
            col_InIGR.AllowDBNull = false;
            col_InIGR.DefaultValue = false;
            dTable.Columns.Add(col_InIGR);

            DataColumn[] keyColumn = new DataColumn[1];
            keyColumn[0] = col_id;
            dTable.PrimaryKey = keyColumn;

            return true;
        }
        private bool CreateRgeTable(DataTable dTable)
        {
            DataColumn col_id = new DataColumn("ID", typeof(int));
            col_id.AllowDBNull = false;
            col_id.AutoIncrement = true;
            col_id.AutoIncrementSeed = 1;
            col_id.AutoIncrementStep = 1;
            col_id.Unique = true;
            dTable.Columns.Add(col_id);

            DataColumn col_IdStGroup = new DataColumn("ID_строительной группы грунта", typeof(int));
            col_IdStGroup.AllowDBNull = false;
            col_IdStGroup.DefaultValue = 0;
            dTable.Columns.Add(col_IdStGroup);

            DataColumn col_holeObozn = new DataColumn("ОбознCкважины", typeof(string));
            col_holeObozn.AllowDBNull = false;
            col_holeObozn.DefaultValue = "";
            col_holeObozn.MaxLength = 50;
            dTable.Columns.Add(col_holeObozn);

            DataColumn col_KrNaimen = new DataColumn("Краткое наименование грунта", typeof(string));
            col_KrNaimen.AllowDBNull = false;
            col_KrNaimen.DefaultValue = "";
            col_KrNaimen.MaxLength = 100;
            dTable.Columns.Add(col_KrNaimen);

            DataColumn col_Igr = new DataColumn("Номер в ИГР", typeof(string));
            col_Igr.AllowDBNull = false;
            col_Igr.DefaultValue = "";
            col_Igr.MaxLength = 20;
            dTable.Columns.Add(col_Igr);

            DataColumn col_Geoindex = new DataColumn("Геологический индекс", typeof(string));
            col_Geoindex.AllowDBNull = false;
            col_Geoindex.DefaultValue = "";
            dTable.Columns.Add(col_Geoindex);

            DataColumn col_DepthFrom = new DataColumn("Глубина от", typeof(double));
            dTable.Columns.Add(col_DepthFrom);

            DataColumn col_DepthTo = new DataColumn("Глубина до", typeof(double));
            dTable.Columns.Add(col_DepthTo);

            DataColumn col_Thickness = new DataColumn("Мощность", typeof(double));
            dTable.Columns.Add(col_Thickness);

            DataColumn col_Otmetka = new DataColumn("Отметка подошвы", typeof(double));
            dTable.Columns.Add(col_Otmetka);

            DataColumn col_Cons = new DataColumn("Консистенция", typeof(string));
            col_Cons.AllowDBNull = false;
            col_Cons.DefaultValue = "";
            col_Cons.MaxLength = 50;
            dTable.Columns.Add(col_Cons);

            DataColumn col_StrGroup = new DataColumn("Строительная группа", typeof(string));
            col_StrGroup.AllowDBNull = false;
            col_StrGroup.DefaultValue = "";
            col_StrGroup.MaxLength = 10;
            dTable.Columns.Add(col_StrGroup);

            DataColumn col_FullDesc = new DataColumn("Полное описание грунта", typeof(string));
            col_FullDesc.AllowDBNull = false;
            col_FullDesc.DefaultValue = "";
            col_FullDesc.MaxLength = 255;
            dTable.Columns.Add(col_FullDesc);

            DataColumn col_Podsypka = new DataColumn("Признак необходимости мягкой подсыпки", typeof(bool));
            col_Podsypka.AllowDBNull = false;
            col_Podsypka.DefaultValue = false;
            dTable.Columns.Add(col_Podsypka);

            DataColumn col_Prim = new DataColumn("Примечание", typeof(string));
            col_Prim.AllowDBNull = false;
            col_Prim.DefaultValue = "";
            col_Prim.MaxLength = 100;
            dTable.Columns.Add(col_Prim);

            DataColumn col_Hatch = new DataColumn("Условное обозначение штриховки", typeof(string));
            col_Hatch.AllowDBNull = false;
            col_Hatch.DefaultValue = "";
            col_Hatch.MaxLength = 255;
            dTable.Columns.Add(col_Hatch);

            DataColumn col_Resistance = new DataColumn("Сопротивление", typeof(double));
            col_Resistance.AllowDBNull = false;
            col_Resistance.DefaultValue = 0.0;
            dTable.Columns.Add(col_Resistance);

            DataColumn[] keyColumn = new DataColumn[1];
            keyColumn[0] = col_id;
            dTable.PrimaryKey = keyColumn;

            return true;
        }
        private bool CreateOtborTable(DataTable dTable)
        {
            DataColumn col_id = new DataColumn("ID", typeof(int));
            col_id.AllowDBNull = false;
            col_id.AutoIncrement = true;
            col_id.AutoIncrementSeed = 1;
            col_id.AutoIncrementStep = 1;
            col_id.Unique = true;
            dTable.Columns.Add(col_id);

            DataColumn col_holeObozn = new DataColumn("ОбознCкважины", typeof(string));
            col_holeObozn.AllowDBNull = false;
            col_holeObozn.DefaultValue = "";
            col_holeObozn.MaxLength = 50;
            dTable.Columns.Add(col_holeObozn);

            DataColumn col_Vid = new DataColumn("Вид образца", typeof(string));
            col_Vid.AllowDBNull = false;
            col_Vid.DefaultValue = "";
            col_Vid.MaxLength = 50;
            dTable.Columns.Add(col_Vid);

            DataColumn col_Depth = new DataColumn("Глубина отбора", typeof(double));
            col_Depth.AllowDBNull = false;
            col_Depth.DefaultValue = 0.0;
            dTable.Columns.Add(col_Depth);

            DataColumn col_Prim = new DataColumn("Примечание", typeof(string));
            col_Prim.AllowDBNull = false;
            col_Prim.DefaultValue = "";
            col_Prim.MaxLength = 100;
            dTable.Columns.Add(col_Prim);

            DataColumn col_Snumber = new DataColumn("Номер", typeof(string));
            col_Snumber.AllowDBNull = false;
            col_Snumber.DefaultValue = "";
            col_Snumber.MaxLength = 50;
            dTable.Columns.Add(col_Snumber);

            DataColumn[] keyColumn = new DataColumn[1];
            keyColumn[0] = col_id;
            dTable.PrimaryKey = keyColumn;

            return true;
        }
        private bool CreateUpwTable(DataTable dTable)
        {
            DataColumn col_id = new DataColumn("ID", typeof(int));
            col_id.AllowDBNull = false;
            col_id.AutoIncrement = true;
            col_id.AutoIncrementSeed = 1;
            col_id.AutoIncrementStep = 1;
            col_id.Unique = true;
            dTable.Columns.Add(col_id);

            DataColumn col_id_hydr = new DataColumn("ID гидрологии", typeof(int));
            dTable.Columns.Add(col_id_hydr);

            DataColumn col_holeObozn = new DataColumn("ОбознCкважины", typeof(string));
            col_holeObozn.AllowDBNull = false;
            col_holeObozn.DefaultValue = "";
            col_holeObozn.MaxLength = 50;
            dTable.Columns.Add(col_holeObozn);

            DataColumn col_DepthP = new DataColumn("Глубина появления", typeof(double));
            dTable.Columns.Add(col_DepthP);

            DataColumn col_DateP = new DataColumn("Дата замера ГП", typeof(DateTime));
            dTable.Columns.Add(col_DateP);

            DataColumn col_DepthU = new DataColumn("Глубина установившаяся", typeof(double));
            dTable.Columns.Add(col_DepthU);

            DataColumn col_DateU = new DataColumn("Дата замера ГУ", typeof(DateTime));
            dTable.Columns.Add(col_DateU);

            DataColumn col_Prim = new DataColumn("Примечание", typeof(string));
            col_Prim.AllowDBNull = false;
            col_Prim.DefaultValue = "";
            col_Prim.MaxLength = 100;
            dTable.Columns.Add(col_Prim);

            DataColumn[] keyColumn = new DataColumn[1];
            keyColumn[0] = col_id;
            dTable.PrimaryKey = keyColumn;
            

            return true;
        }
        private bool LoadHoleTable(TmpHoleList holes, DataTable dTable)
        {
            foreach (TmpHole hole in holes.Holes)
            {
                DataRow row = dTable.NewRow();
                row["Местоположение"] = "";
                row["Номер скважины"] = 0;
                // The location, hole number and LDD point number are not stored on TmpHole, so
                // they are always reset here and SaveHoleTable never reads them back.
                row["Номер точки LDD"] = 0;
                row["Обозначение"] = hole.Obozn;
                // A picket text that is not an integer within the short range (-32768..32767)
                // leaves the cell empty.
                if (short.TryParse(hole.Picket, out short picket))
                    row["Пикет"] = picket;
                if (hole.Plus.HasValue) row["Плюсовка"] = hole.Plus.Value;
                if (hole.Z.HasValue) row["Отметка устья Z"] = hole.Z.Value;
                if (hole.ProfOtm.HasValue) row["Отметка на профиле"] = hole.ProfOtm.Value;
                if (hole.Depth.HasValue) row["Глубина"] = hole.Depth.Value;
                row["Тип"] = (short)hole.HType;
                if (hole.Fill.HasValue) row["Заполнена"] = hole.Fill.Value;
                if (hole.X.HasValue) row["X"] = hole.X.Value;
                if (hole.Y.HasValue) row["Y"] = hole.Y.Value;
                if (hole.StartDate.HasValue) row["Начата"] = hole.StartDate.Value;
                if (hole.EndDate.HasValue) row["Окончена"] = hole.EndDate.Value;
                if (hole.Resistance.HasValue) row["Сопротивление"] = hole.Resistance.Value;
                row["Примечание"] = hole.Prim;
                if (hole.Visible.HasValue) row["Видимость"] = hole.Visible.Value;
                if (hole.InIGR.HasValue) row["В трассе"] = hole.InIGR.Value;

                dTable.Rows.Add(row);
            }
            return true;
        }
        private bool LoadRgeTable(TmpHoleList holes, DataTable dTable)
        {
            foreach (TmpHole hole in holes.Holes)
            {
                foreach (RGEonHole rge in hole.RGEList)
                {
                    DataRow row = dTable.NewRow();
                    // The soil-group ID and hydrology ID are always set to 0. They are not part of
                    // the stored hole data.
                    row["ID_строительной группы грунта"] = 0;
                    row["ОбознCкважины"] = hole.Obozn;
                    row["Краткое наименование грунта"] = rge.KrNaimen;
                    row["Номер в ИГР"] = rge.IGRnumber;
                    row["Геологический индекс"] = rge.GeoIndex;
                    if (rge.DepthFrom.HasValue) row["Глубина от"] = rge.DepthFrom.Value;
                    if (rge.DepthTo.HasValue) row["Глубина до"] = rge.DepthTo.Value;
                    if (rge.Thickness.HasValue) row["Мощность"] = rge.Thickness.Value;
                    if (rge.Otmetka.HasValue) row["Отметка подошвы"] = rge.Otmetka.Value;
                    row["Консистенция"] = rge.Cons;
                    if (rge.sgg != null) row["Строительная группа"] = rge.sgg.StrGroup;
                    row["Полное описание грунта"] = rge.FullOp;
                    if (rge.Pods.HasValue) row["Признак необходимости мягкой подсыпки"] = rge.Pods.Value;
                    row["Примечание"] = rge.Prim;
                    row["Условное обозначение штриховки"] = rge.Hatch;
                    if (rge.Resistance.HasValue) row["Сопротивление"] = rge.Resistance.Value;

                    dTable.Rows.Add(row);
                }
            }
            return true;
        }
        private bool LoadOtborTable(TmpHoleList holes, DataTable dTable)
        {
            foreach (TmpHole hole in holes.Holes)
            {
                foreach (Otbor otb in hole.OtborList)
                {
                    DataRow row = dTable.NewRow();
                    row["ОбознCкважины"] = hole.Obozn;
                    // These labels must match the strings parsed back in SaveHoleTable. Any other
                    // enum value is shown as a monolith.
                    switch (otb.Vid)
                    {
                        case OtborVid.WATER:
                            row["Вид образца"] = "Вода";
                            break;
                        case OtborVid.DISTURBED:
                            row["Вид образца"] = "Разрушенный";
                            break;
                        case OtborVid.MONOLITH:
                            row["Вид образца"] = "Монолит";
                            break;
                        default:
                            row["Вид образца"] = "Монолит";
                            break;
                    }
                    if (otb.Depth.HasValue) row["Глубина отбора"] = otb.Depth.Value;
                    row["Примечание"] = otb.Prim;

                    row["Номер"] = "";
                    if(otb.Snumber !=null) row["Номер"] = otb.Snumber;

                    dTable.Rows.Add(row);
                }
            }
            return true;
        }
        private bool LoadUpwTable(TmpHoleList holes, DataTable dTable)
        {
            foreach (TmpHole hole in holes.Holes)
            {
                foreach (UPW upw in hole.UPWlist)
                {
                    DataRow row = dTable.NewRow();
                    row["ID гидрологии"] = 0;
                    row["ОбознCкважины"] = hole.Obozn;
                    if (upw.DepthP.HasValue) row["Глубина появления"] = upw.DepthP.Value;
                    if (upw.DateP.HasValue) 
                    {
                        // Dates at or before 1900 are replaced by the current time when loaded
                        // into the table. For example, a deserialized default of 0001-01-01 shows
                        // up as the current time. The day and month checks always pass for a valid
                        // DateTime.
                        if(upw.DateP.Value.Year>1900 && upw.DateP.Value.Day<32 && upw.DateP.Value.Month<13)
                            row["Дата замера ГП"] = upw.DateP.Value;
                        else
                            row["Дата замера ГП"] = DateTime.Now;
                    }
                    if (upw.DepthU.HasValue) row["Глубина установившаяся"] = upw.DepthU.Value;
                    if (upw.DateU.HasValue) 
                    {
                        if(upw.DateU.Value.Year>1900 && upw.DateU.Value.Day<32 && upw.DateU.Value.Month<13)
                            row["Дата замера ГУ"] = upw.DateU.Value;
                        else
                            row["Дата замера ГУ"] = DateTime.Now;
                    }
                    row["Примечание"] = upw.Prim;

                    dTable.Rows.Add(row);
                }
            }
            return true;
        }

        /// <summary>
        /// The stored list is loaded first only so that its object can be reused. SaveHoleTable
        /// clears it and refills it entirely from the tables before it is written back.
        /// </summary>
        bool ITmpHoleInterface.SaveDataSet(DataSet dSet)
        {
            XmlDocument doc = getRCHoles();
            if (doc == null) return false;

            TmpHoleList holes = Deserialize(doc);
            if (holes == null) return false;

            DataTable dTable_hole = dSet.Tables["СКВАЖИНЫ"];
            DataTable dTable_rge = dSet.Tables["РГЭ"];
            DataTable dTable_otbor = dSet.Tables["ОТБОР_ГРУНТОВ"];
            DataTable dTable_upw = dSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"];

            if (!SaveHoleTable(holes, dTable_hole, dTable_rge, dTable_otbor, dTable_upw)) return false;
            
            XmlDocument xDoc = Serialize(holes);
            if (!saveRCHoles(xDoc)) return false;

            return true;
        }
        private bool SaveHoleTable(TmpHoleList holes, DataTable dTable_h, DataTable dTable_r, DataTable dTable_o, DataTable dTable_u)
        {
            // The soil construction groups are read once per save and used to resolve the group
            // names in the layer rows. If the read leaves the list null, every layer is saved
            // without a group.
            SGGlist SG_list = null;
            IGroundInterface grIntf = new GroundInterface();
            grIntf.ReadSggFromRC(out SG_list);

            // Every hole is rebuilt from the tables, so anything on a hole that the tables do not
            // carry is lost on save. Child rows are matched to their hole by exact, case-sensitive
            // equality of the designation text. A child row whose designation matches no hole row
            // is dropped. If two hole rows share a designation, each of them gets a copy of the
            // same child rows.
            holes.Holes.Clear();

            foreach (DataRow row in dTable_h.Rows)
            {
                TmpHole tempHole = new TmpHole();

                tempHole.Obozn = System.Convert.ToString(row["Обозначение"]);
                if(!DBNull.Value.Equals(row["Пикет"]))
                    tempHole.Picket = System.Convert.ToString(row["Пикет"]);
                if (!DBNull.Value.Equals(row["Плюсовка"]))
                    tempHole.Plus = System.Convert.ToDouble(row["Плюсовка"]);
                tempHole.Z = System.Convert.ToDouble(row["Отметка устья Z"]);
                tempHole.ProfOtm = System.Convert.ToDouble(row["Отметка на профиле"]);
                tempHole.Depth = System.Convert.ToDouble(row["Глубина"]);
                // The type is stored as a short in the table and cast back to HoleType with no
                // range check, so any number the user types becomes an enum value.
                tempHole.HType = (HoleType)System.Convert.ToInt16(row["Тип"]);
                tempHole.Fill = System.Convert.ToBoolean(row["Заполнена"]);
                tempHole.X = System.Convert.ToDouble(row["X"]);
                tempHole.Y = System.Convert.ToDouble(row["Y"]);
                if (!DBNull.Value.Equals(row["Начата"]))
                    tempHole.StartDate = System.Convert.ToDateTime(row["Начата"]);
                if (!DBNull.Value.Equals(row["Окончена"]))
                    tempHole.EndDate = System.Convert.ToDateTime(row["Окончена"]);
                if(!DBNull.Value.Equals(row["Сопротивление"]))
                    tempHole.Resistance = System.Convert.ToDouble(row["Сопротивление"]);
                tempHole.Prim = System.Convert.ToString(row["Примечание"]);
                tempHole.Visible = System.Convert.ToBoolean(row["Видимость"]);
                tempHole.InIGR = System.Convert.ToBoolean(row["В трассе"]);

                foreach (DataRow r_row in dTable_r.Rows)
                {
                    string obozn = System.Convert.ToString(r_row["ОбознCкважины"]);
                    if (obozn.Equals(tempHole.Obozn))
                    {
                        RGEonHole rge = new RGEonHole();

                        rge.KrNaimen = System.Convert.ToString(r_row["Краткое наименование грунта"]);
                        rge.IGRnumber = System.Convert.ToString(r_row["Номер в ИГР"]);
                        rge.GeoIndex = System.Convert.ToString(r_row["Геологический индекс"]);
                        if (!DBNull.Value.Equals(r_row["Глубина от"]))
                            rge.DepthFrom = System.Convert.ToDouble(r_row["Глубина от"]);
                        if (!DBNull.Value.Equals(r_row["Глубина до"]))
                            rge.DepthTo = System.Convert.ToDouble(r_row["Глубина до"]);
                        if (!DBNull.Value.Equals(r_row["Мощность"]))
                            rge.Thickness = System.Convert.ToDouble(r_row["Мощность"]);
                        if (!DBNull.Value.Equals(r_row["Отметка подошвы"]))
                            rge.Otmetka = System.Convert.ToDouble(r_row["Отметка подошвы"]);
                        rge.Cons = System.Convert.ToString(r_row["Консистенция"]);
                        string sgName = System.Convert.ToString(r_row["Строительная группа"]);
                        if (!string.IsNullOrEmpty(sgName))
                        {
                            if (SG_list != null) 
                            {
                                SGG SgTemp = SG_list.FindAtSG(sgName);
                                // The matched group is copied with new SGG(...), so the layer does
                                // not hold the entry from the shared group list.
                                if (SgTemp != null) rge.sgg = new SGG(SgTemp);
                            }
                        }
                        rge.FullOp = System.Convert.ToString(r_row["Полное описание грунта"]);
                        rge.Pods = System.Convert.ToBoolean(r_row["Признак необходимости мягкой подсыпки"]);
                        rge.Prim = System.Convert.ToString(r_row["Примечание"]);
                        rge.Hatch = System.Convert.ToString(r_row["Условное обозначение штриховки"]);
                        rge.Resistance = System.Convert.ToDouble(r_row["Сопротивление"]);

                        tempHole.RGEList.Add(rge);
                    }
                }

                foreach (DataRow o_row in dTable_o.Rows)
                {
                    string obozn = System.Convert.ToString(o_row["ОбознCкважины"]);
                    if (obozn.Equals(tempHole.Obozn))
                    {
                        Otbor otb = new Otbor();

                        // An unknown sample-kind text is saved as a monolith. LoadOtborTable
                        // writes the same three Russian labels, and both sides must keep the same
                        // spelling.
                        string s_vid = System.Convert.ToString(o_row["Вид образца"]);
                        switch(s_vid)
                        {
                            case "Вода":
                                otb.Vid = OtborVid.WATER;
                                break;
                            case "Разрушенный":
                                otb.Vid = OtborVid.DISTURBED;
                                break;
                            case "Монолит":
                                otb.Vid = OtborVid.MONOLITH;
                                break;
                            default:
                                otb.Vid = OtborVid.MONOLITH;
                                break;
                        }
                        otb.Depth = System.Convert.ToDouble(o_row["Глубина отбора"]);
                        otb.Prim = System.Convert.ToString(o_row["Примечание"]);
                        try
                        {
                            // A missing "Номер" column throws here, and the sample number falls
                            // back to the empty string. This keeps tables built without that
                            // column usable.
                            otb.Snumber = System.Convert.ToString(o_row["Номер"]);
                        }catch(Exception)
                        {
                            otb.Snumber = "";
                        }

                        tempHole.OtborList.Add(otb);
                    }
                }

                foreach (DataRow u_row in dTable_u.Rows)
                {
                    string obozn = System.Convert.ToString(u_row["ОбознCкважины"]);
                    if (obozn.Equals(tempHole.Obozn))
                    {
                        UPW upw = new UPW();

                        if (!DBNull.Value.Equals(u_row["Глубина появления"]))
                            upw.DepthP = System.Convert.ToDouble(u_row["Глубина появления"]);
                        // An empty or unparsable measurement date is replaced with the current
                        // time instead of failing the save. Date P is the groundwater appearance
                        // date and date U is the stabilised-level date.
                        try
                        {
                            upw.DateP = System.Convert.ToDateTime(u_row["Дата замера ГП"]);
                        }
                        catch
                        {
                            upw.DateP = DateTime.Now;
                        }
                        if (!DBNull.Value.Equals(u_row["Глубина установившаяся"]))
                            upw.DepthU = System.Convert.ToDouble(u_row["Глубина установившаяся"]);
                        try
                        {
                            upw.DateU = System.Convert.ToDateTime(u_row["Дата замера ГУ"]);
                        }
                        catch
                        {
                            upw.DateU = DateTime.Now;
                        }
                        upw.Prim = System.Convert.ToString(u_row["Примечание"]);

                        tempHole.UPWlist.Add(upw);
                    }
                }

                holes.Holes.Add(tempHole);
            }

            return true;
        }

        /// <summary>
        /// The file is round-tripped through TmpHoleList before it is stored, so only the data
        /// known to the class reaches the drawing.
        /// </summary>
        bool ITmpHoleInterface.LoadFromFileToRC(string file)
        {
            TmpHoleList holes = Deserialize(file);
            if (holes == null) return false;
            XmlDocument doc = Serialize(holes);
            if (!saveRCHoles(doc)) return false;

            return true;
        }

        /// <summary>
        /// The same table-to-list conversion is used here without touching the drawing. The
        /// serialized document is returned instead of being stored.
        /// </summary>
        XmlDocument ITmpHoleInterface.GetXMLFromDataSet(DataSet dSet)
        {
            TmpHoleList holes = new TmpHoleList();

            DataTable dTable_hole = dSet.Tables["СКВАЖИНЫ"];
            DataTable dTable_rge = dSet.Tables["РГЭ"];
            DataTable dTable_otbor = dSet.Tables["ОТБОР_ГРУНТОВ"];
            DataTable dTable_upw = dSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"];

            if (!SaveHoleTable(holes, dTable_hole, dTable_rge, dTable_otbor, dTable_upw)) return null;
            if (holes == null) return null;

            return Serialize(holes);
        }

        /// <summary>
        /// The existing rows are cleared and then reloaded. The column schema in dSet must already
        /// exist, for example from CreateDataSet. A missing table name gives a null table and
        /// throws.
        /// </summary>
        bool ITmpHoleInterface.LoadDataSetFromXML(DataSet dSet, XmlDocument doc)
        {
            TmpHoleList holes = Deserialize(doc);
            if (holes == null) return false;

            DataTable dTable_hole = dSet.Tables["СКВАЖИНЫ"];
            DataTable dTable_rge = dSet.Tables["РГЭ"];
            DataTable dTable_otbor = dSet.Tables["ОТБОР_ГРУНТОВ"];
            DataTable dTable_upw = dSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"];

            dTable_hole.Rows.Clear();
            dTable_rge.Rows.Clear();
            dTable_otbor.Rows.Clear();
            dTable_upw.Rows.Clear();

            LoadHoleTable(holes, dTable_hole);
            LoadRgeTable(holes, dTable_rge);
            LoadOtborTable(holes, dTable_otbor);
            LoadUpwTable(holes, dTable_upw);

            return true;
        }
    }
}
