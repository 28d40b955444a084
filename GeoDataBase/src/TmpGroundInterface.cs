/*
 * Stores a TmpRGEList of RGE entries as one XML string in the GEO_TMP_GROUNDS dictionary of the
 * active drawing's database, and converts that data to and from XmlDocument objects, XML files and
 * an editable DataSet. Every write path ends in saveRCGrounds and every read path starts in
 * getRCGrounds, so the dictionary holds the whole XML text rather than separate fields.
 * Conversions between objects and XML go through XmlSerializer and a scratch file named
 * _tmp_grounds.xml, which is overwritten on each call. CreateDataSet and SaveDataSet work as a
 * pair through the table name Текущие_РГЭ. Handled failures show an alert dialog and reach callers
 * as false or null.
 */
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using HostMgd.ApplicationServices;
using HostMgd.EditorInput;
using System;

using System.Xml;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

using Exception = System.Exception;
using DataTable = System.Data.DataTable;
using DataColumn = System.Data.DataColumn;
using DataRow = System.Data.DataRow;

namespace GeoDataBase
{
    /// <summary>
    /// Класс для взаимодействия с временным словарем стройгрупп и грунтов
    /// </summary>
    public class TmpGroundInterface : ITmpGroundInterface
    {
        /// <summary>
        /// Сохранить XML-документ РГЭ в словарь НОД грунтов
        /// </summary>
        bool ITmpGroundInterface.LoadRgeXMLToRC(XmlDocument doc)
        {
            // The document is stored as it is, with no check that it matches TmpRGEList; a null
            // document gives false.
            if (!saveRCGrounds(doc))
                return false;

            return true;
        }

        /// <summary>
        /// Записать список РГЭ в словарь НОД грунтов
        /// </summary>
        /// <param name="rgeList"> список РГЭ </param>
        bool ITmpGroundInterface.SaveRgeToRC(TmpRGEList rgeList)
        {
            // If serialization fails, doc is null and saveRCGrounds returns false without opening
            // the dictionary.
            var doc = SerializeRge(rgeList);

            if (!saveRCGrounds(doc))
                return false;

            return true;
        }


        /// <summary>
        /// Прочитать текущие РГЭ в виде XML-документа из словаря НОД грунтов
        /// </summary>
        XmlDocument ITmpGroundInterface.GetRgeXMLFromRC()
        {
            // Returns null when the dictionary cannot be opened or its text is not valid XML; both
            // cases have already shown an alert.
            var doc = getRCGrounds();

            return doc;
        }


        /// <summary>
        /// Прочитать в список РГЭ словарь НОД грунтов
        /// </summary>
        bool ITmpGroundInterface.ReadRgeFromRC(out TmpRGEList rgeList)
        {
            // Null here means the dictionary is missing or unreadable, so the out value is set to
            // null before returning false.
            var doc = getRCGrounds();
            if (doc == null)
            {
                rgeList = null;
                return false;
            }

            // A null result, for example when the XML root does not match TmpRGEList, makes the
            // method return false.
            rgeList = DeserializeRge(doc);

            return rgeList != null;
        }

        /// <summary>
        /// Сохранить XML-документ РГЭ в словарь НОД грунтов РГЭ
        /// </summary>
        bool saveRCGrounds(XmlDocument doc)
        {
            // Checked first so that a failed serialization upstream never opens or clears the
            // dictionary.
            if (doc == null)
                return false;

            // Targets whichever drawing is active at call time, so switching documents changes
            // where the data is written.
            Database dwg = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;

            ExtDict extDict = new ExtDict();
            DataRecord dataRecord = new DataRecord();

            // The name must match the one used in getRCGrounds, otherwise data written here cannot
            // be read back.
            extDict.setName("GEO_TMP_GROUNDS");
            // When the dictionary does not exist yet it is created and its record is taken without
            // reading; when it exists, the old record is read and cleared so the new XML replaces
            // the previous content instead of adding to it.
            if (!extDict.open(ref dwg))
            {
                if (extDict.create(ref dwg) == null)
                {
                    HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка создания словаря");
                    return false;
                }
                dataRecord = extDict.getXRecord();
            }
            else
            {
                dataRecord = extDict.getXRecord();
                dataRecord.readXrecord();
                dataRecord.clear();
            }

            // The whole document is kept as one string; InnerXml of an XmlDocument includes its
            // declaration and root element as markup text.
            dataRecord.StringData = doc.InnerXml;
            dataRecord.writeXrecord();

            extDict.close();

            return true;
        }

        /// <summary>
        /// Прочитать РГЭ в виде XML-документа из словаря НОД грунтов РГЭ
        /// </summary>
        XmlDocument? getRCGrounds()
        {
            // Same active-document rule as saveRCGrounds.
            Database dwg = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;

            ExtDict extDict = new ExtDict();
            DataRecord dataRecord = new DataRecord();

            extDict.setName("GEO_TMP_GROUNDS");
            // Unlike saveRCGrounds, a missing dictionary is not created here, so reading before
            // any save gives an alert and null.
            if (!extDict.open(ref dwg))
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }

            // readXrecord is called before StringData is used, in the same order saveRCGrounds
            // uses for an existing record.
            dataRecord = extDict.getXRecord();
            dataRecord.readXrecord();

            XmlDocument doc = new XmlDocument();

            try
            {
                // LoadXml throws on malformed or empty text; any such exception becomes the
                // XML-reading alert and a null result.
                doc.LoadXml(dataRecord.StringData);
            }
            catch
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML");
                return null;
            }

            extDict.close();

            return doc;
        }

        /// <summary>
        /// Метод сериализации класса данных в XML-документ для сохранения документа в словаре НОД грунтов
        /// </summary>
        private XmlDocument? SerializeRge(TmpRGEList rgeList)
        {
            // The scratch file goes into the user's Templates folder, giving the folder path plus
            // a backslash plus _tmp_grounds.xml; DeserializeRge(XmlDocument) uses the temp folder
            // instead.
            Environment.SpecialFolder folder = Environment.SpecialFolder.Templates;
            string pathName = Environment.GetFolderPath(folder) + "\\";

            System.Xml.Serialization.XmlSerializer serializer_out = new System.Xml.Serialization.XmlSerializer(typeof(TmpRGEList));

            TextWriter tw;
            try
            {
                // StreamWriter creates the file or overwrites an existing one, so each call starts
                // from an empty file.
                tw = new StreamWriter(pathName + "_tmp_grounds.xml");
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка создания XML-файла");
                return null;
            }

            try
            {
                serializer_out.Serialize(tw, rgeList);
            }
            catch (Exception ex)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog($"Ошибка сериализации класса: {ex.Message}");
                return null;
            }
             
            // The writer is closed before the same file is opened for reading below, so all
            // buffered text is on disk when it is loaded.
            tw.Close();

            XmlDocument doc = new XmlDocument();

            TextReader tr;
            try
            {
                tr = new StreamReader(pathName + "_tmp_grounds.xml");
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }

            try
            {
                // Loading the file back gives an XmlDocument holding exactly the serializer
                // output, ready for saveRCGrounds.
                doc.Load(tr);
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка создания XML-документа");
                return null;
            }
                        
            tr.Close();

            return doc;
        }

        /// <summary>
        /// Метод десереализации XML-документа данных в список РГЭ
        /// </summary>
        private TmpRGEList? DeserializeRge(XmlDocument doc)
        {
            // GetTempPath ends with a directory separator, so the file name can be appended
            // directly.
            string pathName = Path.GetTempPath();

            try
            {
                // The document is written to disk first because the serializer below reads from a
                // stream opened on that file.
                doc.Save(pathName + "_tmp_grounds.xml");
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка сброса XML-документа в файл");
                return null;
            }


            TmpRGEList r_list = new TmpRGEList();
            
            FileStream fs;
            try
            {
                // FileMode.Open needs the file just written by Save.
                fs = new FileStream(pathName + "_tmp_grounds.xml", FileMode.Open);
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }

            XmlSerializer serializer = new XmlSerializer(typeof(TmpRGEList));
            // These handlers only show an alert for each unknown element or attribute;
            // XmlSerializer skips such items and goes on, so one document can raise several alerts
            // and still deserialize.
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);

            try
            {
                // Deserialize throws InvalidOperationException when the XML does not fit
                // TmpRGEList, for example a different root element; that becomes the
                // class-mismatch alert, and the stream is closed before returning null.
                r_list = (TmpRGEList)serializer.Deserialize(fs);
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Рассогласование классов");
                fs.Close();
                return null;
            }

            fs.Close();

            return r_list;
        }

        /// <summary>
        /// Метод десереализации XML-файла в список РГЭ
        /// </summary>
        private TmpRGEList? DeserializeRge(string file)
        {

            // Missing files and files without an .xml extension are rejected silently, with no
            // alert.
            if (!File.Exists(file))
                return null;

            // The comparison ignores case, so "rge.XML" and "rge.xml" both pass, while
            // "rge.xml.bak" fails because its extension is ".bak".
            if (!Path.GetExtension(file).Equals(".XML", StringComparison.CurrentCultureIgnoreCase))
                return null;

            TmpRGEList r_list = new TmpRGEList();
            
            FileStream fs;

            try
            {
                fs = new FileStream(file, FileMode.Open);
            }
            catch (Exception ex)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog($"Ошибка чтения XML-файла: {ex.Message}");
                return null;
            }

            // Uses the same unknown-item handlers and mismatch handling as the XmlDocument
            // overload.
            XmlSerializer serializer = new XmlSerializer(typeof(TmpRGEList));
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);

            try
            {
                r_list = (TmpRGEList)serializer.Deserialize(fs);
            }
            catch (Exception)
            {
                HostMgd.ApplicationServices.Application.ShowAlertDialog("Рассогласование классов");
                fs.Close();
                return null;
            }

            fs.Close();

            return r_list;
        }

        /// <summary>
        /// Сервитные функции для сериализации
        /// </summary>
        protected void r_serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            // e.Name is the name of the unexpected node, shown unchanged.
            string str = "Неизвестный узел " + e.Name;
            HostMgd.ApplicationServices.Application.ShowAlertDialog(str);
        }

        /// <summary>
        /// Сервитные функции для сериализации
        /// </summary>
        protected void r_serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            System.Xml.XmlAttribute attr = e.Attr;
            // The attribute is shown as name='value', so an attribute code with value 5 appears as
            // code='5'.
            string str = "Неизвестный атрибут " + attr.Name + "='" + attr.Value + "'";
            HostMgd.ApplicationServices.Application.ShowAlertDialog(str);
        }

        /// <summary>
        /// Создать DataSet для отображения и редактирования грунтов (РГЭ)
        /// </summary>
        DataSet? ITmpGroundInterface.CreateDataSet()
        {

            // The table is built from stored data, so an unreadable dictionary or mismatched XML
            // gives null instead of an empty DataSet.
            XmlDocument doc = getRCGrounds();
            if (doc == null)
                return null;

            TmpRGEList r_list = DeserializeRge(doc);
            if (r_list == null)
                return null;

            DataSet dSet = new DataSet();
            // SaveDataSet looks this table up by exactly this name, so renaming it here breaks
            // saving.
            DataTable dTable = new DataTable("Текущие_РГЭ");

            CreateRgeTable(dTable);

            LoadRgeTable(r_list, dTable);

            dSet.Tables.Add(dTable);

            return dSet;
        }

        /// <summary>
        /// Создать таблицу для отображения и редактирования грунтов (РГЭ)
        /// </summary>
        private bool CreateRgeTable(DataTable dTable)
        {
            // A unique auto-increment primary key with seed 1 and step 1, so rows added by
            // LoadRgeTable get 1, 2, 3 in order; SaveTables does not read it, and it is rebuilt on
            // every CreateDataSet.
            DataColumn colKey = new DataColumn("ID", typeof(System.Int32));
            colKey.AllowDBNull = false;
            colKey.AutoIncrement = true;
            colKey.AutoIncrementSeed = 1;
            colKey.AutoIncrementStep = 1;
            colKey.Unique = true;
            dTable.Columns.Add(colKey);


            DataColumn colID = new DataColumn("ID_строительной группы грунта", typeof(System.Int32));
            dTable.Columns.Add(colID);

            DataColumn colName1 = new DataColumn("Краткое наименование грунта", typeof(System.String));
            colName1.AllowDBNull = false;
            colName1.DefaultValue = "";
            colName1.MaxLength = 100;
            dTable.Columns.Add(colName1);

            DataColumn colName2 = new DataColumn("Полное описание  грунта", typeof(System.String));
            colName2.AllowDBNull = false;
            colName2.DefaultValue = "";
            colName2.MaxLength = 255;
            dTable.Columns.Add(colName2);

            // Assigning a string longer than MaxLength throws ArgumentException, for example an
            // 11-character RGE number in this 10-character column.
            DataColumn colNum = new DataColumn("Номер РГЭ", typeof(System.String));
            colNum.AllowDBNull = false;
            colNum.DefaultValue = "";
            colNum.MaxLength = 10;
            dTable.Columns.Add(colNum);

            DataColumn colGeoIndex = new DataColumn("Геологический индекс", typeof(System.String));
            colGeoIndex.AllowDBNull = false;
            colGeoIndex.DefaultValue = "";
            dTable.Columns.Add(colGeoIndex);

            DataColumn colGeoIndexOp = new DataColumn("ГИописание", typeof(System.String));
            colGeoIndexOp.AllowDBNull = false;
            colGeoIndexOp.DefaultValue = "";
            colGeoIndexOp.MaxLength = 255;
            dTable.Columns.Add(colGeoIndexOp);

            DataColumn colCons = new DataColumn("Консистенция", typeof(System.String));
            colCons.AllowDBNull = false;
            colCons.DefaultValue = "";
            colCons.MaxLength = 50;
            dTable.Columns.Add(colCons);

            DataColumn colSg = new DataColumn("Строительная группа", typeof(System.String));
            colSg.AllowDBNull = false;
            colSg.DefaultValue = "";
            colSg.MaxLength = 10;
            dTable.Columns.Add(colSg);

            // Non-null with default false, so a row added without a value still converts to a
            // boolean in SaveTables.
            DataColumn colPods = new DataColumn("Признак необходимости мягкой подсыпки", typeof(System.Boolean));
            colPods.AllowDBNull = false;
            colPods.DefaultValue = false;
            dTable.Columns.Add(colPods);

            DataColumn colPrim = new DataColumn("Примечание", typeof(System.String));
            colPrim.AllowDBNull = false;
            colPrim.DefaultValue = "";
            colPrim.MaxLength = 100;
            dTable.Columns.Add(colPrim);

            DataColumn colHatch = new DataColumn("Условное обозначение штриховки", typeof(System.String));
            colHatch.AllowDBNull = false;
            colHatch.DefaultValue = "";
            colHatch.MaxLength = 255;
            dTable.Columns.Add(colHatch);

            DataColumn colRN = new DataColumn("Наименование РН", typeof(System.String));
            colRN.AllowDBNull = false;
            colRN.DefaultValue = "";
            colRN.MaxLength = 100;
            dTable.Columns.Add(colRN);


            // Setting the primary key lets rows be located by ID through Rows.Find.
            DataColumn[] PrimaryKeyColumns = new DataColumn[1];
            PrimaryKeyColumns[0] = colKey;
            dTable.PrimaryKey = PrimaryKeyColumns;

            return true;
        }

        /// <summary>
        /// Заполнить таблицу DataTable для отображения и редактирования грунтов (РГЭ)
        /// </summary>
        private bool LoadRgeTable(TmpRGEList rgeList, DataTable dTable)
        {
            // Each RGE becomes one new row; cells not assigned keep the defaults set in
            // CreateRgeTable.
            foreach(RGE rg in rgeList.RgeList)
            {
                DataRow dRow = dTable.NewRow();

                dRow["Краткое наименование грунта"] = rg.KrNaimen;
                dRow["Полное описание  грунта"] = rg.FullOp;
                dRow["Номер РГЭ"] = rg.IGRnumber;
                dRow["Геологический индекс"] = rg.GeoIndex;
                dRow["ГИописание"] = rg.GeoIndexOp;
                dRow["Консистенция"] = rg.Cons;
                // The group and the soft-bedding flag are set only when present, otherwise the
                // cell keeps its default of an empty string or false; only the StrGroup name of
                // the group goes into the table.
                if (rg.sgg != null)
                    dRow["Строительная группа"] = rg.sgg.StrGroup;
                if (rg.Pods != null)
                    dRow["Признак необходимости мягкой подсыпки"] = rg.Pods;
                dRow["Примечание"] = rg.Prim;
                dRow["Условное обозначение штриховки"] = rg.Hatch;

                dTable.Rows.Add(dRow);
            }

            return true;
        }

        /// <summary>
        /// Сохранить DataSet с грунтом (РГЭ) в словарь НОД грунтов
        /// </summary>
        bool ITmpGroundInterface.SaveDataSet(DataSet dSet)
        {

            // The stored list is read first, so SaveTables replaces only its RgeList while any
            // other TmpRGEList data comes from what is already stored.
            XmlDocument doc = getRCGrounds();
            if (doc == null)
                return false;

            TmpRGEList r_list = DeserializeRge(doc);
            if (r_list == null)
                return false;

            // The table is found by the name given in CreateDataSet.
            DataTable dTable_r = dSet.Tables["Текущие_РГЭ"];
            if (!SaveTables(r_list, dTable_r))
                return false;

            // If serialization fails, SerializeRge returns null and saveRCGrounds then returns
            // false.
            var doc2 = SerializeRge(r_list);

            if (!saveRCGrounds(doc2))
                return false;

            return true;
        }

        /// <summary>
        /// Cохранить DataSet с грунтом (РГЭ) в списко РГЭ
        /// </summary>
        private bool SaveTables(TmpRGEList rgeList, DataTable dTable_r)
        {
            // Clearing first means rows deleted in the table vanish from the saved data and the
            // row order becomes the new list order.
            rgeList.RgeList.Clear();

            foreach (DataRow dRow in dTable_r.Rows)
            {
                RGE r = new RGE();

                r.KrNaimen = Convert.ToString(dRow["Краткое наименование грунта"]);
                r.FullOp = Convert.ToString(dRow["Полное описание  грунта"]);
                r.IGRnumber = Convert.ToString(dRow["Номер РГЭ"]);
                r.GeoIndex = Convert.ToString(dRow["Геологический индекс"]);
                r.GeoIndexOp = Convert.ToString(dRow["ГИописание"]);
                r.Cons = Convert.ToString(dRow["Консистенция"]);

                // The table keeps only the group name, so the full group is looked up again by
                // that name in the separate group dictionary; an empty name, a failed read or an
                // unknown name leaves sgg unassigned.
                string stgrp = Convert.ToString(dRow["Строительная группа"]);
                if(!string.IsNullOrEmpty(stgrp))
                {
                    SGGlist? swgList;
                    // A new GroundInterface is created and the group dictionary is read for every
                    // row with a group name, so ten such rows mean ten reads.
                    IGroundInterface _groundInterface = new GroundInterface();
                    if (_groundInterface.ReadSggFromRC(out swgList) == true)
                    {
                        // A null result means no group has that name, and the RGE is saved without
                        // sgg.
                        SGG? sgg = swgList.FindAtSG(stgrp);
                        if (sgg != null)
                            r.sgg = new SGG(sgg);
                    }
                }

                // The column disallows nulls and defaults to false, so Convert.ToBoolean receives
                // a real boolean here.
                r.Pods = Convert.ToBoolean(dRow["Признак необходимости мягкой подсыпки"]);
                r.Prim = Convert.ToString(dRow["Примечание"]);
                r.Hatch = Convert.ToString(dRow["Условное обозначение штриховки"]);

                rgeList.RgeList.Add(r);
            }

            return true;
        }

        /// <summary>
        /// Прочитать текущие РГЭ из файла и сохранить в словарь НОД грунтов РГЭ
        /// </summary>
        bool ITmpGroundInterface.LoadRgeFromFileToRC(string file)
        {
            // The file goes to a TmpRGEList and back to XML, so only content that maps onto
            // TmpRGEList reaches the dictionary; unknown elements are dropped after their alerts.
            TmpRGEList? rgeList = DeserializeRge(file);
            if (rgeList == null)
                return false;

            // Same null handling as SaveRgeToRC.
            var doc = SerializeRge(rgeList);

            if (!saveRCGrounds(doc))
                return false;

            return true;
        }
    }
}
