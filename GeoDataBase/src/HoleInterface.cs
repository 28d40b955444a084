 /*
  * Keeps a list of boreholes (HoleList) as one XML string in a record of the extension dictionary
  * "GEO_HOLES" in a drawing database, and converts that list to and from a four-table DataSet for
  * editing. Writing goes HoleList → Serialize (XmlSerializer through a disk file) → saveRCHoles,
  * which stores doc.InnerXml in the record. Reading goes getRCHoles → Deserialize → HoleList.
  * CreateDataSet builds the tables with the Create*Table methods and fills them with the
  * Load*Table methods; SaveDataSet goes back through SaveTables, which rebuilds every hole and
  * regroups its child rows by the hole's designation string. Most failures show an alert dialog
  * and return null or false rather than throwing.
  */
 using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using System.Xml;
using System.Xml.Serialization;

using System;
using System.IO;
using System.Data;

using HostMgd.ApplicationServices;
using Application = HostMgd.ApplicationServices.Application;
using System.Windows.Forms;

#pragma warning disable

namespace GeoDataBase
{
    /// <summary>
    /// Загрузка и выгрузка скважин в RC и параллельный вывод в таблицы
    /// </summary>
    public class HoleInterface : IHoleInterface
    {
        /// <summary>
        /// Stores the given document unchanged in the active drawing's record. A null document
        /// gives false without opening the dictionary.
        /// </summary>
        bool IHoleInterface.LoadXMLToRC(XmlDocument doc)
        {
            if (saveRCHoles(doc) == false) return false;
            return true;
        }

        /// <summary>
        /// Serialize returns null on any file or serializer error after its own alert, and
        /// saveRCHoles turns that null into false. A failed serialization therefore never
        /// overwrites the stored list.
        /// </summary>
        bool IHoleInterface.SaveToRC(HoleList holes)
        {
            XmlDocument doc = Serialize(holes);
            if (saveRCHoles(doc) == false) return false;
            return true;
        }

        /// <summary>
        /// Returns null when the dictionary cannot be opened or when the stored text does not parse
        /// as XML. In both cases an alert has already been shown.
        /// </summary>
        XmlDocument IHoleInterface.GetXMLFromRC()
        {
            XmlDocument doc = getRCHoles();
            return doc;
        }

        /// <summary>
        /// True means the stored XML was read and parsed. Deserialize returns null, and this false,
        /// on a class mismatch or a temp-file error.
        /// </summary>
        bool IHoleInterface.ReadFromRC(out HoleList holes)
        {
            XmlDocument doc = getRCHoles();
            if (doc == null)
            {
                holes = null;
                return false;
            }
            // Alerts for unknown nodes or attributes during deserialization do not make this null.
            // Only an exception inside Deserialize does.
            holes = Deserialize(doc);
            return holes != null;
        }

        /// <summary>
        /// Works like the overload above, but the database comes from the native pointer acadDb
        /// instead of the active document, through getRCHoles(IntPtr).
        /// </summary>
        bool IHoleInterface.ReadFromRC(out HoleList holes, IntPtr acadDb)
        {
            XmlDocument doc = getRCHoles(acadDb);
            if (doc == null)
            {
                holes = null;
                return false;
            }
            holes = Deserialize(doc);
            return holes != null;
        }

        /// <summary>
        /// Метод записывает класс СКВАЖИНЫ в RC
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private bool saveRCHoles(XmlDocument doc)
        {
            // This guard is what turns a failed Serialize, passed in by SaveToRC, SaveDataSet or
            // LoadFromFileToRC, into a plain false.
            if (doc == null) return false;
            // Writes always target the database of the document active at call time. Only the read
            // path has an overload that takes another database.
            Database db = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict extD = new ExtDict();
            DataRecord xList = new DataRecord();

            // The name must be set before open or create. Every reader, writer and isRC uses this
            // same key, so changing it in one place would hide data from the others.
            extD.setName("GEO_HOLES");

            // open returning false leads to creating the dictionary. A null from create is the
            // only failure handled here, and it stops the save before anything is written.
            if (!extD.open(ref db))
            {
                // Словарь не найден - создадим
                if (extD.create(ref db) == null)
                {
                    HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка создания словаря");
                    return false;
                }
                xList = extD.getXRecord();
            }
            else
            {
                xList = extD.getXRecord();
                // For an existing dictionary the record is read before clear, in this order, so
                // the new XML is assigned to a record in the state readXrecord left it.
                xList.readXrecord(); // чтобы очистить
                xList.clear();
            }
            // The whole hole list is stored as a single string. getRCHoles later parses this same
            // StringData property with LoadXml.
            xList.StringData = doc.InnerXml;
            // The record is written before the dictionary is closed. Closing first would leave the
            // new text unsaved in the record.
            xList.writeXrecord();
            // Закрытие словаря
            extD.close();
            return true;
        }

        /// <summary>
        /// Метод считывает класс СКВАЖИНЫ из RC
        /// </summary>
        /// <returns></returns>
        private XmlDocument getRCHoles()
        {
            // Mirrors saveRCHoles but never creates the dictionary. A drawing without "GEO_HOLES"
            // gives an alert and null, which callers report as false or null.
            Database db = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict extD = new ExtDict();
            DataRecord xList = new DataRecord();

            extD.setName("GEO_HOLES");

            if (!extD.open(ref db))
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }
            xList = extD.getXRecord();
            // readXrecord runs before StringData is used, so the text parsed below is the one
            // stored in the drawing.
            xList.readXrecord();
            XmlDocument doc = new XmlDocument();

            try
            {
                // LoadXml throws XmlException on text that is not well-formed XML, including text
                // with no root element. That case is caught below.
                doc.LoadXml(xList.StringData);
            }
            catch (XmlException)
            {
                WarningForm wform = new WarningForm();
                // The warning form shows only the character count of the stored text, not the text
                // itself. Then an alert follows and the method returns null.
                wform.textBox1.Text = xList.StringData.Length.ToString();
                HostMgd.ApplicationServices.Application.ShowModalDialog(wform);
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML");
                return null;
            }
            // Закрытие словаря
            extD.close();
            return doc;
        }

        /// <summary>
        /// Метод считывает класс СКВАЖИНЫ из RC по static Database
        /// </summary>
        /// <returns></returns>
        private XmlDocument getRCHoles(IntPtr acadDb)
        {
            // Wraps the native database pointer in a managed Database. From here on the steps are
            // the same as getRCHoles() for the active document.
            Database db = (Database)RXObject.Create(acadDb, false);
            ExtDict extD = new ExtDict();
            DataRecord xList = new DataRecord();

            extD.setName("GEO_HOLES");

            // A missing dictionary in this database gives the same alert and null as in the
            // active-document version.
            if (!extD.open(ref db))
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }
            xList = extD.getXRecord();
            xList.readXrecord();
            XmlDocument doc = new XmlDocument();

            try
            {
                // Malformed stored text is handled as in getRCHoles(): the length is shown in the
                // form, an alert follows, and the result is null.
                doc.LoadXml(xList.StringData);
            }
            catch (XmlException)
            {
                WarningForm wform = new WarningForm();
                wform.textBox1.Text = xList.StringData.Length.ToString();
                HostMgd.ApplicationServices.Application.ShowModalDialog(wform);
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML");
                return null;
            }
            // Закрытие словаря
            extD.close();
            return doc;
        }

        /// <summary>
        /// Метод выполняет сериализацию класса Скважины
        /// </summary>
        /// <param name="holes"></param>
        /// <returns></returns>
        private XmlDocument Serialize(HoleList holes)
        {

            // Serialization goes through a file named "_holes.xml" in the user's Templates special
            // folder, not through memory. Deserialize(XmlDocument) uses a file of the same name in
            // the temp folder instead.
            Environment.SpecialFolder myDocuments = System.Environment.SpecialFolder.Templates;
            // A backslash is appended so the file name can be concatenated directly.
            string userDocumentsPath = Environment.GetFolderPath(myDocuments) + @"\";
            XmlSerializer hSerializer = new XmlSerializer(typeof(HoleList));
            TextWriter tWriter;

            try
            {
                // StreamWriter(path) creates the file or overwrites an existing one, so each call
                // starts from an empty file.
                tWriter = new StreamWriter(userDocumentsPath + "_holes.xml");
            }
            catch (System.Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка создания XML-файла");
                return null;
            }
            try
            {
                // Any exception from XmlSerializer, for example a property type it cannot handle,
                // gives an alert with the exception message and a null document.
                hSerializer.Serialize(tWriter, holes);
            }
            catch (System.Exception ex)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка сериализации класса: " + ex.Message);
                return null;
            }
            // The writer is closed before the same file is opened for reading. This flushes the
            // serialized text to disk, so the reader sees the whole document.
            tWriter.Close();

            XmlDocument doc = new XmlDocument();
            TextReader treader;
            try
            {
                treader = new StreamReader(userDocumentsPath + "_holes.xml");
            }
            catch (System.Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }
            try
            {
                // Load parses the file into a document held in memory. The file stays on disk and
                // is overwritten by the next Serialize call.
                doc.Load(treader);
            }
            catch (System.Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка создания XML-документа");
                return null;
            }
            treader.Close();
            return doc;
        }

        /// <summary>
        /// Метод выполняет десериализацию класса Скважины из документа
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private  HoleList Deserialize(XmlDocument doc)
        {

            // Round-trips through Path.GetTempPath() + "_holes.xml": the document is saved to
            // disk, then deserialized from a FileStream on that file.
            string tempPath = Path.GetTempPath();
            try
            {
                // Save overwrites any earlier temp file of the same name. A failure here, such as
                // an unwritable temp folder, gives null.
                doc.Save(tempPath + "_holes.xml");
            }
            catch (System.Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка сброса XML-документа в файл");
                return null;
            }
            // This empty list is only a placeholder. It is replaced by the deserialized one, and
            // every failure path returns null instead.
            HoleList holes = new HoleList();

            FileStream fs;
            try
            {
                fs = new FileStream(tempPath + "_holes.xml", FileMode.Open);
            }
            catch (System.Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(HoleList));
            // Both handlers only show an alert for each unknown item. Deserialization continues,
            // so a document with extra elements still yields a list without them.
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                // An exception here, such as the XML not matching the HoleList shape, gives the
                // class-mismatch alert. The stream is closed before null is returned.
                holes = (HoleList)serializer.Deserialize(fs);
            }
            catch (System.Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Рассогласование классов");
                fs.Close();
                return null;
            }
            fs.Close();
            return holes;
        }

        /// <summary>
        /// Метод выполняет десериализацию класса Скважины из файла
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private HoleList Deserialize(string fileName)
        {
            // A missing file or a wrong extension returns null silently, with no alert, unlike the
            // later failures in this method.
            if (File.Exists(fileName) == false)
                return null;
            // Path.GetExtension includes the dot and the comparison ignores case. So "holes.Xml"
            // gives ".Xml" and passes, while "holes.xml.bak" gives ".bak" and is rejected.
            if (Path.GetExtension(fileName).Equals(".XML",
              StringComparison.CurrentCultureIgnoreCase) == false)
                return null;
            HoleList holes = new HoleList();

            FileStream fs;
            try
            {
                // Reads the caller's file directly, without the temp-file round trip used for
                // in-memory documents.
                fs = new FileStream(fileName, FileMode.Open);
            }
            catch (System.Exception ex)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML-файла: " + ex.Message);
                return null;
            }
            // The serializer and handlers are set up as in Deserialize(XmlDocument), so unknown
            // items are reported and skipped in the same way.
            XmlSerializer serializer = new XmlSerializer(typeof(HoleList));
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                holes = (HoleList)serializer.Deserialize(fs);
            }
            catch (System.Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Рассогласование классов");
                fs.Close();
                return null;
            }
            fs.Close();
            return holes;
        }

        /// <summary>
        /// Shows one alert per unknown node, named by e.Name. A file with many unknown elements
        /// produces that many dialogs during one load.
        /// </summary>
        protected void r_serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            string sMessage = "Неизвестный узел " + e.Name;
            HostMgd.ApplicationServices.Application.ShowAlertDialog(sMessage);
        }

        /// <summary>
        /// Shows the unknown attribute's name and value, for example an alert ending in
        /// name='value', one dialog per attribute.
        /// </summary>
        protected void r_serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            XmlAttribute attr = e.Attr;
            string sMessage = "Неизвестный атрибут " + attr.Name + "='" + attr.Value + "'";
            HostMgd.ApplicationServices.Application.ShowAlertDialog(sMessage);
        }


        /// <summary>
        /// Создает DataSet сущности Скважины и получает в него данные из RC
        /// </summary>
        /// <returns></returns>
        DataSet IHoleInterface.CreateDataSet()
        {
            // Reads and deserializes the stored list first. Any failure there returns null before
            // any table is built.
            XmlDocument doc = getRCHoles();
            if (doc == null) return null;
            HoleList holes = Deserialize(doc);
            if (holes == null) return null;
            // SaveDataSet looks the four tables up by these exact names, so a table renamed here
            // would not be found there.
            DataSet dSet = new DataSet();
            DataTable dTable_h = new DataTable("СКВАЖИНЫ");
            DataTable dTable_r = new DataTable("РГЭ");
            DataTable dTable_o = new DataTable("ОТБОР_ГРУНТОВ");
            DataTable dTable_u = new DataTable("УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД");

            // Columns must exist before the Load methods run, because they write cells by column
            // name. A name that is not in the table makes the DataRow indexer throw
            // ArgumentException.
            CreateHoleTable(dTable_h);
            CreateRgeTable(dTable_r);
            CreateOtborTable(dTable_o);
            CreateUpwTable(dTable_u);
            LoadHoleTable(holes, dTable_h);
            LoadRgeTable(holes, dTable_r);
            LoadOtborTable(holes, dTable_o);
            LoadUpwTable(holes, dTable_u);
            
            // No DataRelation is added. Child rows link to a hole only through their
            // "ОбознCкважины" text equal to the hole's "Обозначение", and that text match is the
            // one SaveTables uses.
            dSet.Tables.Add(dTable_h);
            dSet.Tables.Add(dTable_r);
            dSet.Tables.Add(dTable_o);
            dSet.Tables.Add(dTable_u);
            
            return dSet;
        }

        /// <summary>
        /// The hole table has one row per Hole. ID auto-increments from seed 1 by step 1, so holes
        /// loaded in list order get IDs 1, 2, 3 and so on. SaveTables never reads ID back.
        /// </summary>
        private bool CreateHoleTable(DataTable dTable)
        {
            DataColumn dCol_ID = new DataColumn("ID", typeof(int));
            dCol_ID.AllowDBNull = false;
            dCol_ID.AutoIncrement = true;
            dCol_ID.AutoIncrementSeed = 1;
            dCol_ID.AutoIncrementStep = 1;
            dCol_ID.Unique = true;
            dTable.Columns.Add(dCol_ID);

            DataColumn dCol_Mesto = new DataColumn("Местоположение", typeof(string));
            dCol_Mesto.AllowDBNull = false;
            // Columns marked non-null get a default, so a freshly created NewRow already satisfies
            // AllowDBNull = false for cells the Load method leaves unset.
            dCol_Mesto.DefaultValue = "";
            // With MaxLength 200, assigning a longer string to this cell throws ArgumentException.
            // The same holds for the other limited text columns.
            dCol_Mesto.MaxLength = 200;
            dTable.Columns.Add(dCol_Mesto);

            // Int16 limits the hole number to −32768..32767. LoadHoleTable always writes 0 here.
            DataColumn dCol_NumSk = new DataColumn("Номер скважины", typeof(Int16));
            dCol_NumSk.AllowDBNull = false;
            dCol_NumSk.DefaultValue = 0;
            dTable.Columns.Add(dCol_NumSk);

            // Nullable column with no default. LoadHoleTable sets it to 0 for every hole.
            DataColumn dCol_NumLDD = new DataColumn("Номер точки LDD", typeof(Int32));
            dTable.Columns.Add(dCol_NumLDD);

            DataColumn dCol_Obozn = new DataColumn("Обозначение", typeof(string));
            dCol_Obozn.AllowDBNull = false;
            dCol_Obozn.DefaultValue = "";
            dCol_Obozn.MaxLength = 50;
            dTable.Columns.Add(dCol_Obozn);

            // The picket is an Int16 cell, while Hole.Picket is a string. LoadHoleTable parses it,
            // and SaveTables writes it back as text.
            DataColumn dCol_Picket = new DataColumn("Пикет", typeof(Int16));
            dTable.Columns.Add(dCol_Picket);

            DataColumn dCol_Plus = new DataColumn("Плюсовка", typeof(double));
            dTable.Columns.Add(dCol_Plus);

            DataColumn dCol_Z = new DataColumn("Отметка устья Z", typeof(double));
            dCol_Z.AllowDBNull = false;
            dCol_Z.DefaultValue = 0.0;
            dTable.Columns.Add(dCol_Z);

            DataColumn dCol_ProfZ = new DataColumn("Отметка на профиле", typeof(double));
            dCol_ProfZ.AllowDBNull = false;
            dCol_ProfZ.DefaultValue = 0.0;
            dTable.Columns.Add(dCol_ProfZ);

            DataColumn dCol_Depth = new DataColumn("Глубина", typeof(double));
            dCol_Depth.AllowDBNull = false;
            dCol_Depth.DefaultValue = 0.0;
            dTable.Columns.Add(dCol_Depth);

            DataColumn dCol_Type = new DataColumn("Тип", typeof(Int16));
            dCol_Type.AllowDBNull = false;
            dCol_Type.DefaultValue = 0;
            dTable.Columns.Add(dCol_Type);

            DataColumn dCol_Fill = new DataColumn("Заполнена", typeof(bool));
            dCol_Fill.AllowDBNull = false;
            dCol_Fill.DefaultValue = false;
            dTable.Columns.Add(dCol_Fill);

            DataColumn dCol_X = new DataColumn("X", typeof(double));
            dCol_X.AllowDBNull = false;
            dCol_X.DefaultValue = 0.0;
            dTable.Columns.Add(dCol_X);

            DataColumn dCol_Y = new DataColumn("Y", typeof(double));
            dCol_Y.AllowDBNull = false;
            dCol_Y.DefaultValue = 0.0;
            dTable.Columns.Add(dCol_Y);

            // Both date columns allow DBNull, so a hole without dates keeps empty cells, and
            // SaveTables leaves those dates unset.
            DataColumn dCol_StartDate = new DataColumn("Начата", typeof(DateTime));
            dTable.Columns.Add(dCol_StartDate);

            DataColumn dCol_EndDate = new DataColumn("Окончена", typeof(DateTime));
            dTable.Columns.Add(dCol_EndDate);


            DataColumn dCol_Res = new DataColumn("Сопротивление", typeof(double));
            dTable.Columns.Add(dCol_Res);

            DataColumn dCol_Prim = new DataColumn("Примечание", typeof(string));
            dCol_Prim.AllowDBNull = false;
            dCol_Prim.DefaultValue = "";
            dCol_Prim.MaxLength = 100;
            dTable.Columns.Add(dCol_Prim);

            //Определить первичный ключ
            DataColumn[] colsKey = { dCol_ID };
            // ID becomes the primary key, so adding a row with a duplicate ID throws.
            dTable.PrimaryKey = colsKey;

            return true;
        }

        /// <summary>
        /// The layer table has one row per RGEonHole. Its owner hole is identified by the
        /// designation text in "ОбознCкважины", spelled the same way in every Create, Load and Save
        /// method.
        /// </summary>
        private bool CreateRgeTable(DataTable dTable)
        {
            DataColumn dCol_ID = new DataColumn("ID", typeof(Int32));
            dCol_ID.AllowDBNull = false;
            dCol_ID.AutoIncrement = true;
            dCol_ID.AutoIncrementSeed = 1;
            dCol_ID.AutoIncrementStep = 1;
            dCol_ID.Unique = true;
            dTable.Columns.Add(dCol_ID);

            DataColumn dCol_SGG_ID = new DataColumn("ID_строительной группы грунта", typeof(Int32));
            dCol_SGG_ID.AllowDBNull = false;
            dCol_SGG_ID.DefaultValue = 0;
            dTable.Columns.Add(dCol_SGG_ID);

            DataColumn dCol_Obozn = new DataColumn("ОбознCкважины", typeof(string));
            dCol_Obozn.AllowDBNull = false;
            dCol_Obozn.DefaultValue = "";
            dCol_Obozn.MaxLength = 50;
            dTable.Columns.Add(dCol_Obozn);

            DataColumn dCol_KrNaim = new DataColumn("Краткое наименование грунта", typeof(string));
            dCol_KrNaim.AllowDBNull = false;
            dCol_KrNaim.DefaultValue = "";
            dCol_KrNaim.MaxLength = 100;
            dTable.Columns.Add(dCol_KrNaim);

            DataColumn dCol_IGR = new DataColumn("Номер в ИГР", typeof(string));
            dCol_IGR.AllowDBNull = false;
            dCol_IGR.DefaultValue = "";
            dCol_IGR.MaxLength = 20;
            dTable.Columns.Add(dCol_IGR);

            // No MaxLength is set here, so the geological index has no length limit, unlike the
            // other text columns.
            DataColumn dCol_GeoIndex = new DataColumn("Геологический индекс", typeof(string));
            dCol_GeoIndex.AllowDBNull = false;
            dCol_GeoIndex.DefaultValue = "";
            dTable.Columns.Add(dCol_GeoIndex);

            DataColumn dCol_Dfrom= new DataColumn("Глубина от", typeof(double));
            dTable.Columns.Add(dCol_Dfrom);

            DataColumn dCol_Dto = new DataColumn("Глубина до", typeof(double));
            dTable.Columns.Add(dCol_Dto);

            DataColumn dCol_Thickness = new DataColumn("Мощность", typeof(double));
            dTable.Columns.Add(dCol_Thickness);

            DataColumn dCol_Otmetka = new DataColumn("Отметка подошвы", typeof(double));
            dTable.Columns.Add(dCol_Otmetka);

            DataColumn dCol_Cons = new DataColumn("Консистенция", typeof(string));
            dCol_Cons.AllowDBNull = false;
            dCol_Cons.DefaultValue = "";
            dCol_Cons.MaxLength = 50;
            dTable.Columns.Add(dCol_Cons);

            DataColumn dCol_SG = new DataColumn("Строительная группа", typeof(string));
            dCol_SG.AllowDBNull = false;
            dCol_SG.DefaultValue = "";
            dCol_SG.MaxLength = 10;
            dTable.Columns.Add(dCol_SG);

            DataColumn dCol_FullOp = new DataColumn("Полное описание грунта", typeof(string));
            dCol_FullOp.AllowDBNull = false;
            dCol_FullOp.DefaultValue = "";
            dCol_FullOp.MaxLength = 255;
            dTable.Columns.Add(dCol_FullOp);

            DataColumn dCol_Pods = new DataColumn("Признак необходимости мягкой подсыпки", typeof(bool));
            dCol_Pods.AllowDBNull = false;
            dCol_Pods.DefaultValue = false;
            dTable.Columns.Add(dCol_Pods);

            DataColumn dCol_Prim = new DataColumn("Примечание", typeof(string));
            dCol_Prim.AllowDBNull = false;
            dCol_Prim.DefaultValue = "";
            dCol_Prim.MaxLength = 100;
            dTable.Columns.Add(dCol_Prim);


            DataColumn dCol_Hatch = new DataColumn("Условное обозначение штриховки", typeof(string));
            dCol_Hatch.AllowDBNull = false;
            dCol_Hatch.DefaultValue = "";
            dCol_Hatch.MaxLength = 255;
            dTable.Columns.Add(dCol_Hatch);

            DataColumn dCol_Res = new DataColumn("Сопротивление", typeof(double));
            dCol_Res.AllowDBNull = false;
            dCol_Res.DefaultValue = 0.0;
            dTable.Columns.Add(dCol_Res);

            //Определить первичный ключ
            DataColumn[] colsKey = { dCol_ID };
            dTable.PrimaryKey = colsKey;

            return true;
        }

        /// <summary>
        /// The sample table has one row per Otbor of a hole, linked by the same designation text.
        /// </summary>
        private bool CreateOtborTable(DataTable dTable)
        {
            DataColumn dCol_ID = new DataColumn("ID", typeof(Int32));
            dCol_ID.AllowDBNull = false;
            dCol_ID.AutoIncrement = true;
            dCol_ID.AutoIncrementSeed = 1;
            dCol_ID.AutoIncrementStep = 1;
            dCol_ID.Unique = true;
            dTable.Columns.Add(dCol_ID);

            DataColumn dCol_Obozn = new DataColumn("ОбознCкважины", typeof(string));
            dCol_Obozn.AllowDBNull = false;
            dCol_Obozn.DefaultValue = "";
            dCol_Obozn.MaxLength = 50;
            dTable.Columns.Add(dCol_Obozn);

            DataColumn dCol_Vid = new DataColumn("Вид образца", typeof(string));
            dCol_Vid.AllowDBNull = false;
            dCol_Vid.DefaultValue = "";
            dCol_Vid.MaxLength = 50;
            dTable.Columns.Add(dCol_Vid);

            // Sampling depth is non-null with default 0.0, so a sample exported without a depth
            // comes back from SaveTables with depth 0.
            DataColumn dCol_Depth = new DataColumn("Глубина отбора", typeof(double));
            dCol_Depth.AllowDBNull = false;
            dCol_Depth.DefaultValue = 0.0;
            dTable.Columns.Add(dCol_Depth);

            DataColumn dCol_Prim = new DataColumn("Примечание", typeof(string));
            dCol_Prim.AllowDBNull = false;
            dCol_Prim.DefaultValue = "";
            dCol_Prim.MaxLength = 100;
            dTable.Columns.Add(dCol_Prim);

            // The sample number is non-null with default "". LoadOtborTable sets "" explicitly and
            // overwrites it when Snumber has a value.
            DataColumn dCol_Number = new DataColumn("Номер", typeof(string));
            dCol_Number.AllowDBNull = false;
            dCol_Number.DefaultValue = "";
            dCol_Number.MaxLength = 50;
            dTable.Columns.Add(dCol_Number);

            //Определить первичный ключ
            DataColumn[] colsKey = { dCol_ID };
            dTable.PrimaryKey = colsKey;

            return true;
        }

        /// <summary>
        /// The groundwater table has one row per UPW entry of a hole, linked by designation text.
        /// </summary>
        private bool CreateUpwTable(DataTable dTable)
        {
            DataColumn dCol_ID = new DataColumn("ID", typeof(Int32));
            dCol_ID.AllowDBNull = false;
            dCol_ID.AutoIncrement = true;
            dCol_ID.AutoIncrementSeed = 1;
            dCol_ID.AutoIncrementStep = 1;
            dCol_ID.Unique = true;
            dTable.Columns.Add(dCol_ID);

            // Nullable column. LoadUpwTable always sets it to 0, and SaveTables ignores it.
            DataColumn dCol_HID = new DataColumn("ID гидрологии", typeof(Int32));
            dTable.Columns.Add(dCol_HID);

            DataColumn dCol_Obozn = new DataColumn("ОбознCкважины", typeof(string));
            dCol_Obozn.AllowDBNull = false;
            dCol_Obozn.DefaultValue = "";
            dCol_Obozn.MaxLength = 50;
            dTable.Columns.Add(dCol_Obozn);

            DataColumn dCol_DepthP = new DataColumn("Глубина появления", typeof(double));
            dTable.Columns.Add(dCol_DepthP);

            // Measurement dates allow DBNull. SaveTables turns an empty date cell into the current
            // time, because converting DBNull throws and is caught there.
            DataColumn dCol_DateP = new DataColumn("Дата замера ГП", typeof(DateTime));
            dTable.Columns.Add(dCol_DateP);

            DataColumn dCol_DepthU = new DataColumn("Глубина установившаяся", typeof(double));
            dTable.Columns.Add(dCol_DepthU);

            DataColumn dCol_DateU = new DataColumn("Дата замера ГУ", typeof(DateTime));
            dTable.Columns.Add(dCol_DateU);

            DataColumn dCol_Prim = new DataColumn("Примечание", typeof(string));
            dCol_Prim.AllowDBNull = false;
            dCol_Prim.DefaultValue = "";
            dCol_Prim.MaxLength = 100;
            dTable.Columns.Add(dCol_Prim);

            //Определить первичный ключ
            DataColumn[] colsKey = { dCol_ID };
            dTable.PrimaryKey = colsKey;

            return true;
        }

        /// <summary>
        /// Загружает в DataTable Скважины из HoleList
        /// </summary>
        /// <param name="holes"></param>
        /// <param name="dTable"></param>
        /// <returns></returns>
        private bool LoadHoleTable(HoleList holes, DataTable dTable)
        {
            // Adds one row per hole in list order. Location, hole number and LDD point are fixed
            // values here and are not taken from the Hole.
            foreach (Hole hole in holes.Holes)
            {
                DataRow dRow = dTable.NewRow();
                dRow["Местоположение"] = "";
                dRow["Номер скважины"] = 0;
                dRow["Номер точки LDD"] = 0;
                dRow["Обозначение"] = hole.Obozn;
                // A picket that is not a whole number in Int16 range leaves the cell empty.
                if (Int16.TryParse(hole.Picket, out short picket)) dRow["Пикет"] = picket;
                // A nullable property is copied only when it has a value. Otherwise the cell keeps
                // its default: 0.0 for non-null columns such as Z, or DBNull for nullable ones
                // such as Plus.
                if (hole.Plus != null) dRow["Плюсовка"] = hole.Plus;
                if (hole.Z != null) dRow["Отметка устья Z"] = hole.Z;
                if (hole.ProfOtm != null) dRow["Отметка на профиле"] = hole.ProfOtm;
                if (hole.Depth != null) dRow["Глубина"] = hole.Depth;
                // The enum is stored as its Int16 number. SaveTables casts that number back to
                // HoleType.
                dRow["Тип"] = (Int16)hole.HType;
                if (hole.Fill != null) dRow["Заполнена"] = hole.Fill;
                if (hole.X != null) dRow["X"] = hole.X;
                if (hole.Y != null) dRow["Y"] = hole.Y;
                if (hole.StartDate != null) dRow["Начата"] = hole.StartDate;
                if (hole.EndDate != null) dRow["Окончена"] = hole.EndDate;
                if (hole.Resistance != null) dRow["Сопротивление"] = hole.Resistance;
                dRow["Примечание"] = hole.Prim;
                
                dTable.Rows.Add(dRow);
            }
            return true;
        }

        private bool LoadRgeTable(HoleList holes, DataTable dTable)
        {
            foreach (Hole hole in holes.Holes)
            {
                // Layer rows are added hole by hole in list order, so the rows of each hole are
                // contiguous and keep their original order.
                foreach (RGEonHole rge in hole.RGEList)
                {
                    DataRow dRow = dTable.NewRow();

                    // Always 0. SaveTables takes the construction group from the text column
                    // instead.
                    dRow["ID_строительной группы грунта"] = 0;
                    dRow["ОбознCкважины"] = hole.Obozn;
                    dRow["Краткое наименование грунта"] = rge.KrNaimen;
                    dRow["Номер в ИГР"] = rge.IGRnumber;
                    dRow["Геологический индекс"] = rge.GeoIndex;
                    if (rge.DepthFrom != null) dRow["Глубина от"] = rge.DepthFrom;
                    if (rge.DepthTo != null) dRow["Глубина до"] = rge.DepthTo;
                    if (rge.Thickness != null) dRow["Мощность"] = rge.Thickness;
                    if (rge.Otmetka != null) dRow["Отметка подошвы"] = rge.Otmetka;
                    dRow["Консистенция"] = rge.Cons;
                    // Only the group's StrGroup text is exported. SaveTables resolves that text
                    // back to a full SGG with FindAtSG, so other SGG data comes from the drawing's
                    // group list, not from this table.
                    if (rge.sgg != null) dRow["Строительная группа"] = rge.sgg.StrGroup;
                    dRow["Полное описание грунта"] = rge.FullOp;
                    if (rge.Pods != null) dRow["Признак необходимости мягкой подсыпки"] = rge.Pods;
                    dRow["Примечание"] = rge.Prim;
                    dRow["Условное обозначение штриховки"] = rge.Hatch;
                    if (rge.Resistance != null) dRow["Сопротивление"] = rge.Resistance;

                    dTable.Rows.Add(dRow);
                }
            }
            return true;
        }

        private bool LoadOtborTable(HoleList holes, DataTable dTable)
        {
            foreach (Hole hole in holes.Holes)
            {
                foreach (Otbor otbor in hole.OtborList)
                {
                    DataRow dRow = dTable.NewRow();

                    dRow["ОбознCкважины"] = hole.Obozn;
                    // The enum becomes a label, and SaveTables maps the same three labels back.
                    // Any other enum value is exported with the monolith label and returns as
                    // MONOLITH.
                    switch (otbor.Vid)
                    {
                        case OtborVid.WATER: dRow["Вид образца"] = "Вода"; break;
                        case OtborVid.DISTURBED: dRow["Вид образца"] = "Разрушенный"; break;
                        case OtborVid.MONOLITH: dRow["Вид образца"] = "Монолит"; break;
                        default: dRow["Вид образца"] = "Монолит"; break;
                    }
                    if (otbor.Depth != null) dRow["Глубина отбора"] = otbor.Depth;
                    dRow["Примечание"] = otbor.Prim;
                    dRow["Номер"] = "";
                    if (otbor.Snumber != null) dRow["Номер"] = otbor.Snumber;

                    dTable.Rows.Add(dRow);
                }
            }
            return true;
        }

        private bool LoadUpwTable(HoleList holes, DataTable dTable)
        {
            foreach (Hole hole in holes.Holes)
            {
                foreach (UPW upw in hole.UPWlist)
                {
                    DataRow dRow = dTable.NewRow();
                    dRow["ID гидрологии"] = 0;
                    dRow["ОбознCкважины"] = hole.Obozn;
                    if (upw.DepthP != null) dRow["Глубина появления"] = upw.DepthP;
                    if (upw.DateP != null)
                    {
                        // A date with year 1900 or earlier is replaced by the current time. For
                        // example, a DateP equal to DateTime.MinValue (year 1) becomes
                        // DateTime.Now in the cell.
                        if ((upw.DateP.Value.Year > 1900) && (upw.DateP.Value.Day<32) && (upw.DateP.Value.Month<13))
                            dRow["Дата замера ГП"] = upw.DateP;
                        else dRow["Дата замера ГП"] = DateTime.Now;
                    }
                    if (upw.DepthU != null) dRow["Глубина установившаяся"] = upw.DepthU;
                    if (upw.DateU != null)
                    {
                        if ((upw.DateU.Value.Year > 1900) && (upw.DateU.Value.Day < 32) && (upw.DateU.Value.Month < 13))
                            dRow["Дата замера ГУ"] = upw.DateU;
                        else dRow["Дата замера ГУ"] = DateTime.Now;
                    }
                    dRow["Примечание"] = upw.Prim;
                    
                    dTable.Rows.Add(dRow);
                }
            }
            return true;
        }

        /// <summary>
        /// Записывает DataSet в Скважины в RC
        /// </summary>
        /// <param name="dSet"></param>
        /// <returns></returns>
        bool IHoleInterface.SaveDataSet(DataSet dSet)
        {
            // The stored list is read first. A drawing without valid hole data makes the save fail
            // before the tables are used.
            XmlDocument doc = getRCHoles();
            if (doc == null) return false;
            HoleList holes = Deserialize(doc);
            if (holes == null) return false;
            // Tables are looked up by the names CreateDataSet gives them.
            DataTable dTable_h = dSet.Tables["СКВАЖИНЫ"];
            DataTable dTable_r = dSet.Tables["РГЭ"];
            DataTable dTable_o = dSet.Tables["ОТБОР_ГРУНТОВ"];
            DataTable dTable_u = dSet.Tables["УРОВЕНЬ_ПОДЗЕМНЫХ_ВОД"];
            
            // SaveTables replaces the holes inside the object just read. It is then serialized and
            // written back over the stored record.
            if (!SaveTables(holes, dTable_h, dTable_r, dTable_o, dTable_u)) return false;
            XmlDocument xdoc = Serialize(holes);
            if (saveRCHoles(xdoc) == false) return false;
            return true;
        }

        /// <summary>
        /// Загружает данные из DataTable в Скважины
        /// </summary>
        /// <param name="holes"></param>
        /// <param name="dTable_h"></param>
        /// <param name="dTable_r"></param>
        /// <param name="dTable_o"></param>
        /// <param name="dTable_u"></param>
        /// <returns></returns>
        private bool SaveTables(HoleList holes, DataTable dTable_h, DataTable dTable_r, DataTable dTable_o, DataTable dTable_u)
        {
            // The construction-group list is read from the drawing and its return value is
            // ignored. When sgg stays null, no layer gets an SGG back.
            SGGlist sgg = null;
            IGroundInterface gi = new GroundInterface();
            gi.ReadSggFromRC(out sgg);

            // The hole list is rebuilt entirely from the tables. Hole rows deleted in the grid
            // disappear, and child rows whose designation matches no hole row are dropped.
            holes.Holes.Clear();
            // For each hole row all three child tables are scanned in full. With 50 holes and 400
            // layer rows that is 20,000 designation comparisons for layers alone.
            foreach (System.Data.DataRow dRow_h in dTable_h.Rows)
            {
                Hole hole_new = new Hole();
                hole_new.Obozn = Convert.ToString(dRow_h["Обозначение"]);
                if (!System.DBNull.Value.Equals(dRow_h["Пикет"])) 
                    hole_new.Picket = Convert.ToString(dRow_h["Пикет"]);
                if (!System.DBNull.Value.Equals(dRow_h["Плюсовка"])) 
                    hole_new.Plus = Convert.ToDouble(dRow_h["Плюсовка"]);
                hole_new.Z = Convert.ToDouble(dRow_h["Отметка устья Z"]);
                hole_new.ProfOtm = Convert.ToDouble(dRow_h["Отметка на профиле"]);
                hole_new.Depth = Convert.ToDouble(dRow_h["Глубина"]);
                // The Int16 "Тип" cell is cast back to HoleType, reversing the cast in
                // LoadHoleTable.
                hole_new.HType = (HoleType)Convert.ToInt16(dRow_h["Тип"]);
                hole_new.Fill = Convert.ToBoolean(dRow_h["Заполнена"]);
                hole_new.X = Convert.ToDouble(dRow_h["X"]);
                hole_new.Y = Convert.ToDouble(dRow_h["Y"]);
                if (!System.DBNull.Value.Equals(dRow_h["Начата"]))
                    hole_new.StartDate = Convert.ToDateTime(dRow_h["Начата"]);
                if (!System.DBNull.Value.Equals(dRow_h["Окончена"]))
                    hole_new.EndDate = Convert.ToDateTime(dRow_h["Окончена"]);
                if (!System.DBNull.Value.Equals(dRow_h["Сопротивление"])) 
                    hole_new.Resistance = Convert.ToDouble(dRow_h["Сопротивление"]);
                hole_new.Prim = Convert.ToString(dRow_h["Примечание"]);

                // Обработка РГЭ
                foreach (System.Data.DataRow dRow_r in dTable_r.Rows)
                {
                    string sObozn_r = Convert.ToString(dRow_r["ОбознCкважины"]);
                    // string.Equals is an exact, case-sensitive comparison, so "H1" and "h1" do
                    // not match. Two hole rows with the same designation each receive copies of
                    // all matching child rows.
                    if(sObozn_r.Equals(hole_new.Obozn))
                    {
                        RGEonHole rge_new = new RGEonHole();
                        rge_new.KrNaimen = Convert.ToString(dRow_r["Краткое наименование грунта"]);
                        rge_new.IGRnumber = Convert.ToString(dRow_r["Номер в ИГР"]);
                        rge_new.GeoIndex = Convert.ToString(dRow_r["Геологический индекс"]);
                        if (!System.DBNull.Value.Equals(dRow_r["Глубина от"])) rge_new.DepthFrom = Convert.ToDouble(dRow_r["Глубина от"]);
                        if (!System.DBNull.Value.Equals(dRow_r["Глубина до"])) rge_new.DepthTo = Convert.ToDouble(dRow_r["Глубина до"]);
                        if (!System.DBNull.Value.Equals(dRow_r["Мощность"])) rge_new.Thickness = Convert.ToDouble(dRow_r["Мощность"]);
                        if (!System.DBNull.Value.Equals(dRow_r["Отметка подошвы"])) rge_new.Otmetka = Convert.ToDouble(dRow_r["Отметка подошвы"]);
                        rge_new.Cons = Convert.ToString(dRow_r["Консистенция"]);
                        string sgg_n = Convert.ToString(dRow_r["Строительная группа"]);
                        if (!String.IsNullOrEmpty(sgg_n))
                        {
                            if (sgg != null)
                            {
                                // The group is matched by its StrGroup text and copied through the
                                // SGG(SGG) constructor. Text that FindAtSG does not find leaves
                                // the layer without a group.
                                SGG sgg_new = sgg.FindAtSG(sgg_n);
                                if (sgg_new != null) rge_new.sgg = new SGG(sgg_new);
                            }
                        }
                        rge_new.FullOp = Convert.ToString(dRow_r["Полное описание грунта"]);
                        // Read without a DBNull check. The column is non-null with default false,
                        // so an unset cell gives false.
                        rge_new.Pods = Convert.ToBoolean(dRow_r["Признак необходимости мягкой подсыпки"]);
                        rge_new.Prim = Convert.ToString(dRow_r["Примечание"]);
                        rge_new.Hatch = Convert.ToString(dRow_r["Условное обозначение штриховки"]);
                        rge_new.Resistance = Convert.ToDouble(dRow_r["Сопротивление"]);

                        hole_new.RGEList.Add(rge_new);
                    }
                }

                //Обработка ОТБОР
                foreach (System.Data.DataRow dRow_o in dTable_o.Rows)
                {
                    string sObozn_o = Convert.ToString(dRow_o["ОбознCкважины"]);
                    if (sObozn_o.Equals(hole_new.Obozn))
                    {
                        Otbor otbor_new = new Otbor();

                        string sVid = Convert.ToString(dRow_o["Вид образца"]);
                        // Reverses the label mapping of LoadOtborTable. Any label other than the
                        // three known ones becomes MONOLITH.
                        switch(sVid)
                        {
                            case  "Вода": otbor_new.Vid = OtborVid.WATER; break;
                            case "Разрушенный": otbor_new.Vid = OtborVid.DISTURBED; break;
                            case "Монолит": otbor_new.Vid = OtborVid.MONOLITH; break;
                            default: otbor_new.Vid = OtborVid.MONOLITH; break;
                        }
                        otbor_new.Depth = Convert.ToDouble(dRow_o["Глубина отбора"]);
                        otbor_new.Prim = Convert.ToString(dRow_o["Примечание"]);
                        // If the table has no "Номер" column, the DataRow indexer throws
                        // ArgumentException and the number falls back to "".
                        try
                        {
                            otbor_new.Snumber = Convert.ToString(dRow_o["Номер"]);
                        }
                        catch (System.Exception)
                        {
                            otbor_new.Snumber = "";
                        }
                        hole_new.OtborList.Add(otbor_new);
                    }
                }

                //Обработка УРОВЕНЬ_ВОД
                foreach (System.Data.DataRow dRow_u in dTable_u.Rows)
                {
                    string sObozn_u = Convert.ToString(dRow_u["ОбознCкважины"]);
                    if (sObozn_u.Equals(hole_new.Obozn))
                    {
                        UPW upw_new = new UPW();

                        // A depth cell holding DBNull leaves that depth unset.
                        if (!System.DBNull.Value.Equals(dRow_u["Глубина появления"])) upw_new.DepthP = Convert.ToDouble(dRow_u["Глубина появления"]);
                        try
                        {
                            // Convert.ToDateTime throws on a DBNull cell, so an empty date becomes
                            // the current time via the catch below.
                            upw_new.DateP = Convert.ToDateTime(dRow_u["Дата замера ГП"]);
                        }
                        catch
                        {
                            upw_new.DateP = DateTime.Now;
                        }
                        if (!System.DBNull.Value.Equals(dRow_u["Глубина установившаяся"])) upw_new.DepthU = Convert.ToDouble(dRow_u["Глубина установившаяся"]);
                        try
                        {
                            // An empty settled-level date is handled the same way and becomes
                            // DateTime.Now.
                            upw_new.DateU = Convert.ToDateTime(dRow_u["Дата замера ГУ"]);
                        }
                        catch
                        {
                            upw_new.DateU = DateTime.Now;
                        }
                        upw_new.Prim = Convert.ToString(dRow_u["Примечание"]);
                       
                        hole_new.UPWlist.Add(upw_new);
                    }
                }
                // The hole is added only after all three child lists are collected, so holes come
                // out in hole-table row order.
                holes.Holes.Add(hole_new);
            }
            return true;
        }

        /// <summary>
        /// Загружает данные из XML-файла в Скважины
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        bool IHoleInterface.LoadFromFileToRC(string file)
        {
            // The file is deserialized and then serialized again, so the drawing stores
            // XmlSerializer's output rather than the file's raw text. Unknown elements in the file
            // are reported and then left out.
            HoleList holes = Deserialize(file);
            if (holes == null) return false;
            XmlDocument doc = Serialize(holes);
            if (saveRCHoles(doc) == false) return false;
            return true;
        }

        /// <summary>
        /// Проверяет наличие класса Скважина в RC-документе
        /// </summary>
        /// <returns></returns>
        bool IHoleInterface.isRC()
        {
            // Opens the "GEO_HOLES" dictionary of the active drawing and closes it at once. True
            // means only that the dictionary exists, not that its record parses as a hole list.
            Database db = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict extD = new ExtDict();
            DataRecord xList = new DataRecord();

            extD.setName("GEO_HOLES");

            if (extD.open(ref db))
            {
                // Закрытие словаря
                extD.close();
                return true;
            }
            return false;
        }
    }
}
