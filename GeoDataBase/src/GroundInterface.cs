/*
 * Keeps three lists, the grounds (RGEList), the SGG groups (SGGlist) and the geocodes
 * (GrCodelist), as XML text inside a named dictionary of a drawing database, with one dictionary
 * name per list: "GEO_GROUNDS", "GEO_SGG" and "GEO_GRCODES". To write, a list goes through
 * XmlSerializer into a fixed-name file in the Templates folder, is read back as an XmlDocument,
 * and its InnerXml is stored in the dictionary's record. To read, the stored string is parsed,
 * saved to a fixed-name file in the temp folder and deserialized from there. A two-table DataSet
 * built from the grounds and SGG lists lets them be edited and written back, and file
 * import/export and a ground-table merge are layered on the same helpers. Every failure shows an
 * alert dialog and comes back as false or null instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using HostMgd.ApplicationServices;
using Database = Teigha.DatabaseServices.Database;
using RXObject = Teigha.Runtime.RXObject;

namespace GeoDataBase
{
    /// <summary>
    /// Класс реализации взаимодействия с хост-приложением
    /// </summary>
    public class GroundInterface : IGroundInterface
    {
        /// <summary>
        /// Hands the document to saveRCGrounds without deserializing it, so any parsed document
        /// replaces the stored grounds whether or not it matches RGEList; only a null document is
        /// refused.
        /// </summary>
        bool IGroundInterface.LoadRgeXMLToRC(XmlDocument doc)
        {
            // Загружает список грунтов из XML в RC с заменой
            if (!saveRCGrounds(doc))
                return false;
            return true;
        }
        /// <summary>
        /// If serialization fails, the null document makes the save return false.
        /// </summary>
        bool IGroundInterface.SaveRgeToRC(RGEList rgeList)
        {
            // Серриализует список грунтов в XML и загружает в RC с заменой
            XmlDocument doc = SerializeRge(rgeList);
            // The stored record is replaced only after serialization has produced a document, so a
            // failed serialization leaves the old grounds untouched.
            if (!saveRCGrounds(doc))
                return false;
            return true;
        }
        /// <summary>
        /// Null here means either the dictionary could not be opened or its stored string did not
        /// parse; in both cases an alert has already been shown.
        /// </summary>
        XmlDocument IGroundInterface.GetRgeXMLFromRC()
        {
            // Получает грунты из RC
            XmlDocument doc = getRCGrounds();
            return doc;
        }
        /// <summary>
        /// Two stages can fail, reading the record and then deserializing it, and both give false
        /// with rgeList set to null, so callers need only test the return value.
        /// </summary>
        bool IGroundInterface.ReadRgeFromRC(out RGEList rgeList)
        {
            // Загружает список грунтов из RC
            XmlDocument doc = getRCGrounds();
            if (doc == null)
            {
                rgeList = null;
                return false;
            }
            rgeList = DeserializeRge(doc);
            return rgeList != null;
        }
        /// <summary>
        /// Same as the overload above but reads from the drawing whose native database pointer is
        /// passed in, not from the active document.
        /// </summary>
        bool IGroundInterface.ReadRgeFromRC(out RGEList rgeList, IntPtr acadDb)
        {
            // Загружает список грунтов из RC из указанного чертежа
            XmlDocument doc = getRCGrounds(acadDb);
            if (doc == null)
            {
                rgeList = null;
                return false;
            }
            rgeList = DeserializeRge(doc);
            return rgeList != null;
        }
        /// <summary>
        /// Replaces the stored grounds in the active document: opens the dictionary, or creates it
        /// when open reports failure, then writes doc.InnerXml as the record's string data. An
        /// existing record is read and cleared first, so its old header and data are not kept next
        /// to the new string. Null input returns false before the database is touched.
        /// </summary>
        private bool saveRCGrounds(XmlDocument doc)
        {
            // Заплатка - грунты сохраняются в именованный объект словаря с записью по умолчанию
            // (замена геоMAX-овской custom entity)
            // Загружает XML-документ с грунтами в объект словаря RC
            if (doc == null)
                return false;
            // Writes always go to the active document, even though the read methods also have
            // overloads for another drawing given by pointer.
            Database acadDb = Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict extDict = new ExtDict();
            DataRecord xRecord = new DataRecord();
            // The name must match the one read by both getRCGrounds overloads; the SGG and geocode
            // lists use their own names, so saving one list never overwrites another.
            extDict.setName("GEO_GROUNDS");
            if (!extDict.open(ref acadDb))
            {
                // Словарь не открылся - его нет, создаем
                if (extDict.create(ref acadDb) == null)
                {
                    Application.ShowAlertDialog("Ошибка создания словаря");
                    return false;
                }
                else // создался и открыт
                {
                    // A dictionary that has just been created has nothing stored yet, so unlike
                    // the branch below its record is neither read nor cleared.
                    xRecord = extDict.getXRecord();
                }
            }
            else // Словарь открылся
            {
                xRecord = extDict.getXRecord();
                // The record is read before clear so that clear works on the current stored
                // contents rather than on an empty in-memory object.
                xRecord.readXrecord(); // Читаем то, что хранится
                xRecord.clear(); // удаляем заголовок и данные
            }
            // A null document from a failed serialization has already returned false above, so
            // InnerXml is read on a real document here.
            xRecord.StringData = doc.InnerXml;
            xRecord.writeXrecord();
            // The dictionary is closed only after the record has been written.
            extDict.close();
            return true;
        }
        /// <summary>
        /// Unlike the save path, a missing dictionary is not created here: the call shows an alert
        /// and returns null, so reading before anything was ever saved fails.
        /// </summary>
        private XmlDocument getRCGrounds()
        {
            // Получает XML-документ с грунтами из объект словаря RC
            Database acadDb = Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict extDict = new ExtDict();
            DataRecord xRecord = new DataRecord();
            extDict.setName("GEO_GROUNDS");
            if (!extDict.open(ref acadDb))
            {
                // Словарь не открылся
                Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }
            // Словарь открылся
            xRecord = extDict.getXRecord();
            // readXrecord fills StringData from the stored record; without it LoadXml below would
            // parse the empty in-memory object rather than the drawing's data.
            xRecord.readXrecord(); // Читаем то, что хранится
            XmlDocument doc = new XmlDocument();
            try
            {
                // LoadXml throws on text that is not well-formed XML, including an empty string,
                // and the bare catch turns any such exception into an alert and a null result.
                doc.LoadXml(xRecord.StringData);
            }
            catch
            {
                Application.ShowAlertDialog("Ошибка чтения XML");
                return null;
            }
            extDict.close();
            return doc;
        }
        /// <summary>
        /// Reads the grounds from the drawing whose native database pointer is given, following the
        /// same open, read and parse steps as the overload above.
        /// </summary>
        private XmlDocument getRCGrounds(IntPtr acadDb)
        {
            // Получает XML-документ с грунтами из объект словаря RC из заданного чертежа
            Database acDb = (Database)RXObject.Create(acadDb, false);
            ExtDict extDict = new ExtDict();
            DataRecord xRecord = new DataRecord();
            extDict.setName("GEO_GROUNDS");
            if (!extDict.open(ref acDb))
            {
                // Словарь не открылся
                Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }
            else // Словарь открылся
            {
                xRecord = extDict.getXRecord();
                xRecord.readXrecord(); // Читаем то, что хранится
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.LoadXml(xRecord.StringData);
                }
                catch
                {
                    Application.ShowAlertDialog("Ошибка чтения XML");
                    return null;
                }
                extDict.close();
                return doc;
            }
        }
        /// <summary>
        /// Turns the list into an XmlDocument by way of a file: serialize to "_grounds.xml" in the
        /// user's Templates folder, close it, then load the same file. Each step that fails shows
        /// its own alert and returns null, which the save methods then refuse. The file is
        /// overwritten on each call and left on disk afterwards.
        /// </summary>
        private XmlDocument SerializeRge(RGEList rgeList)
        {
            // Серриализует список грунтов в XML-документ с помощью временного файла
            Environment.SpecialFolder folder = Environment.SpecialFolder.Templates;
            // GetFolderPath returns the folder without a trailing separator, so one is appended
            // before the file name is joined on.
            string path = Environment.GetFolderPath(folder) + "\\";
            XmlSerializer serializer = new XmlSerializer(typeof(RGEList));
            TextWriter writer;
            try
            {
                // StreamWriter on a path creates the file or truncates an existing one, so earlier
                // contents of "_grounds.xml" never leak into the new document.
                writer = new StreamWriter(path + "_grounds.xml");
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка создания XML-файла");
                return null;
            }
            try
            {
                serializer.Serialize(writer, rgeList);
            }
            catch (Exception ex)
            {
                Application.ShowAlertDialog("Ошибка сериализации класса: " + ex.Message);
                return null;
            }
            // The writer must be closed before the reader opens the same file, so buffered output
            // is flushed to disk and the file is no longer held open.
            writer.Close();
            // чтение файла
            XmlDocument doc = new XmlDocument();
            TextReader reader;
            try
            {
                // The read goes back to the same Templates path the writer just used;
                // DeserializeRge works in the temp folder instead, so the two never share a file.
                reader = new StreamReader(path + "_grounds.xml");
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }
            try
            {
                doc.Load(reader);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка создания XML-документа");
                return null;
            }
            // The loaded document holds the full XML tree in memory, so the reader can be closed
            // before the document is returned.
            reader.Close();
            return doc;
        }
        /// <summary>
        /// Turns a document back into an RGEList by saving it to "_grounds.xml" in the temp folder
        /// and deserializing that file. Unknown elements and attributes raise alerts through the
        /// two handlers but do not stop the read; an exception from Deserialize, such as XML whose
        /// structure does not fit RGEList, shows an alert and returns null.
        /// </summary>
        private RGEList DeserializeRge(XmlDocument doc)
        {
            // GetTempPath already ends with a directory separator, so unlike SerializeRge no
            // separator is appended here.
            string path = Path.GetTempPath();
            // сброс документа в файл
            try
            {
                doc.Save(path + "_grounds.xml");
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка сброса XML-документа в файл");
                return null;
            }
            // открытие файла на чтение
            RGEList rgeList = new RGEList();
            FileStream fileStream;
            try
            {
                // FileMode.Open needs the file to exist, which holds because doc.Save has just
                // written it.
                fileStream = new FileStream(path + "_grounds.xml", FileMode.Open);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }
            // десериализация XML
            XmlSerializer serializer = new XmlSerializer(typeof(RGEList));
            // XmlSerializer skips elements and attributes it has no member for and raises these
            // events for them; the handlers show one alert per item, so a document with three
            // unknown elements shows three dialogs and still deserializes.
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                // A successful read replaces the empty list created above with the deserialized
                // one.
                rgeList = (RGEList)serializer.Deserialize(fileStream);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Рассогласование классов");
                fileStream.Close();
                return null;
            }
            fileStream.Close();
            return rgeList;
        }
        /// <summary>
        /// Reads an RGEList straight from a user-chosen file. A missing file or an extension other
        /// than ".xml" in any letter case returns null without an alert: "soils.XML" passes,
        /// "soils.txt" is refused silently. Opening and deserializing failures show an alert and
        /// return null.
        /// </summary>
        private RGEList DeserializeRge(string file)
        {
            // проверка существования файла
            if (!File.Exists(file))
                return null;
            // проверка расширения
            if (!Path.GetExtension(file).Equals(".XML", StringComparison.CurrentCultureIgnoreCase))
                return null;
            // открытие файла на чтение
            RGEList rgeList = new RGEList();
            FileStream fileStream;
            try
            {
                // The exception message is added to the alert here, unlike the temp-file variant,
                // since the file comes from outside and may be locked or unreadable.
                fileStream = new FileStream(file, FileMode.Open);
            }
            catch (Exception ex)
            {
                Application.ShowAlertDialog("Ошибка чтения XML-файла: " + ex.Message);
                return null;
            }
            // десериализация XML
            XmlSerializer serializer = new XmlSerializer(typeof(RGEList));
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                rgeList = (RGEList)serializer.Deserialize(fileStream);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Рассогласование классов");
                fileStream.Close();
                return null;
            }
            fileStream.Close();
            return rgeList;
        }
        /// <summary>
        /// Stores any parsed document as the SGG list without checking it against SGGlist; only a
        /// null document is refused.
        /// </summary>
        bool IGroundInterface.LoadSggXMLToRC(XmlDocument doc)
        {
            // Загружает список СГГ из XML в RC с полной заменой
            if (!saveRCSgg(doc))
                return false;
            else
                return true;
        }
        /// <summary>
        /// A failed serialization gives a null document, which saveRCSgg refuses, so the stored SGG
        /// list stays as it was.
        /// </summary>
        bool IGroundInterface.SaveSggToRC(SGGlist sggList)
        {
            XmlDocument xmldoc = SerializeSgg(sggList);
            if (!saveRCSgg(xmldoc))
                return false;
            return true;
        }
        /// <summary>
        /// Null when the "GEO_SGG" dictionary cannot be opened or its string is not well-formed
        /// XML.
        /// </summary>
        XmlDocument IGroundInterface.GetSggXMLFromRC()
        {
            // Получает СГГ из RC
            XmlDocument doc = getRCSgg();
            return doc;
        }
        /// <summary>
        /// Returns false when the record is missing or unreadable, or when deserializing fails.
        /// </summary>
        bool IGroundInterface.ReadSggFromRC(out SGGlist sggList)
        {
            // Загружает список СГГ из RC
            XmlDocument doc = getRCSgg();
            // A missing or unreadable record stops here before any temp file is written.
            if (doc == null)
            {
                sggList = null;
                return false;
            }
            sggList = DeserializeSgg(doc);
            return sggList != null;
        }
        /// <summary>
        /// Reads the SGG list from the drawing given by native pointer, through the same
        /// record-then-deserialize steps as above.
        /// </summary>
        bool IGroundInterface.ReadSggFromRC(out SGGlist sggList, IntPtr acadDb)
        {
            // Загружает список СГГ из RC из указанного чертежа
            XmlDocument doc = getRCSgg(acadDb);
            if (doc == null)
            {
                sggList = null;
                return false;
            }
            sggList = DeserializeSgg(doc);
            return sggList != null;
        }
        /// <summary>
        /// Replaces the stored SGG list in the active document's "GEO_SGG" dictionary, creating the
        /// dictionary when it cannot be opened. The null check comes first, so a failed
        /// serialization never opens or creates anything.
        /// </summary>
        private bool saveRCSgg(XmlDocument doc)
        {
            if (doc == null)
                return false;
            // Заплатка - СГГ сохраняются в именованный объект словаря с записью по умолчанию
            // (замена геоMAX-овской custom entity)
            // Загружает XML-документ с СГГ в объект словаря RC
            Database acadDb = Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict extDict = new ExtDict();
            DataRecord xRecord = new DataRecord();
            extDict.setName("GEO_SGG");
            // Failure to open is taken to mean the dictionary does not exist yet; only a failed
            // create aborts the save.
            if (!extDict.open(ref acadDb))
            {
                // Словарь не открылся - его нет, создаем
                if (extDict.create(ref acadDb) == null)
                {
                    Application.ShowAlertDialog("Ошибка создания словаря");
                    return false;
                }
                else // создался и открыт
                {
                    xRecord = extDict.getXRecord();
                }
            }
            else // Словарь открылся
            {
                xRecord = extDict.getXRecord();
                xRecord.readXrecord(); // Читаем то, что хранится
                // Clearing after reading wipes the previous header and data, so the record ends up
                // holding only the new XML string.
                xRecord.clear(); // удаляем заголовок и данные
            }
            xRecord.StringData = doc.InnerXml;
            xRecord.writeXrecord();
            extDict.close();
            return true;
        }
        /// <summary>
        /// Reads the "GEO_SGG" record of the active document and parses its string; a missing
        /// dictionary is reported and returns null, it is not created.
        /// </summary>
        private XmlDocument getRCSgg()
        {
            // Получает XML-документ с СГГ из объект словаря RC
            Database acadDb = Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict extDict = new ExtDict();
            DataRecord xRecord = new DataRecord();
            extDict.setName("GEO_SGG");
            if (!extDict.open(ref acadDb))
            {
                // Словарь не открылся
                Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }
            // Словарь открылся
            xRecord = extDict.getXRecord();
            xRecord.readXrecord(); // Читаем то, что хранится
            XmlDocument doc = new XmlDocument();
            try
            {
                // Any parse exception is caught by the bare catch and reported as one generic XML
                // read error.
                doc.LoadXml(xRecord.StringData);
            }
            catch
            {
                Application.ShowAlertDialog("Ошибка чтения XML");
                return null;
            }
            extDict.close();
            return doc;
        }
        /// <summary>
        /// Pointer-based variant: the native database is wrapped without taking ownership, then
        /// read the same way as the active-document version.
        /// </summary>
        private XmlDocument getRCSgg(IntPtr acadDb)
        {
            Database acDb = (Database)RXObject.Create(acadDb, false);
            ExtDict extDict = new ExtDict();
            DataRecord xRecord = new DataRecord();
            extDict.setName("GEO_SGG");
            if (!extDict.open(ref acDb))
            {
                // Словарь не открылся
                Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }
            else // Словарь открылся
            {
                xRecord = extDict.getXRecord();
                xRecord.readXrecord(); // Читаем то, что хранится
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.LoadXml(xRecord.StringData);
                }
                catch
                {
                    Application.ShowAlertDialog("Ошибка чтения XML");
                    return null;
                }
                extDict.close();
                return doc;
            }
        }
        /// <summary>
        /// Serializes the SGG list to "_sgg.xml" in the Templates folder and loads that file back
        /// as an XmlDocument; any failing step shows an alert and returns null.
        /// </summary>
        private XmlDocument SerializeSgg(SGGlist sggList)
        {
            Environment.SpecialFolder folder = Environment.SpecialFolder.Templates;
            string path = Environment.GetFolderPath(folder) + "\\";
            XmlSerializer serializer = new XmlSerializer(typeof(SGGlist));
            TextWriter writer;
            try
            {
                writer = new StreamWriter(path + "_sgg.xml");
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка создания XML-файла");
                return null;
            }
            try
            {
                // Serialize writes the whole list, so the file holds only this list after each
                // call.
                serializer.Serialize(writer, sggList);
            }
            catch (Exception ex)
            {
                Application.ShowAlertDialog("Ошибка сериализации класса: " + ex.Message);
                return null;
            }
            // Closing here flushes the writer before the same path is opened for reading below.
            writer.Close();
            // чтение файла
            XmlDocument doc = new XmlDocument();
            TextReader reader;
            try
            {
                reader = new StreamReader(path + "_sgg.xml");
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }
            try
            {
                doc.Load(reader);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка создания XML-документа");
                return null;
            }
            reader.Close();
            return doc;
        }
        /// <summary>
        /// Writes the SGG list to a caller-chosen file with no read-back step. An extension other
        /// than ".xml", compared case-insensitively, returns false without an alert; an existing
        /// file is overwritten. True means the serializer finished and the writer was closed.
        /// </summary>
        private bool SerializeSgg(SGGlist sggList, string file)
        {
            // расширение файла?
            if (!Path.GetExtension(file).Equals(".XML", StringComparison.CurrentCultureIgnoreCase))
                return false;
            // серриализация класса в XML-файл
            XmlSerializer serializer = new XmlSerializer(typeof(SGGlist));
            TextWriter writer;
            try
            {
                writer = new StreamWriter(file);
            }
            catch (Exception ex)
            {
                Application.ShowAlertDialog("Ошибка создания XML-файла: " + ex.Message);
                return false;
            }
            try
            {
                serializer.Serialize(writer, sggList);
            }
            catch (Exception ex)
            {
                Application.ShowAlertDialog("Ошибка сериализации класса: " + ex.Message);
                return false;
            }
            writer.Close();
            return true;
        }
        /// <summary>
        /// Saves the document to "_sgg.xml" in the temp folder, then deserializes that file into an
        /// SGGlist. Unknown nodes and attributes only raise alerts; a mismatched structure returns
        /// null.
        /// </summary>
        private SGGlist DeserializeSgg(XmlDocument doc)
        {
            string path = Path.GetTempPath();
            // сброс документа в файл
            try
            {
                doc.Save(path + "_sgg.xml");
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка сброса XML-документа в файл");
                return null;
            }
            // открытие файла на чтение
            SGGlist sggList = new SGGlist();
            FileStream fileStream;
            try
            {
                // The file opened here is the one doc.Save just wrote, so FileMode.Open finds it.
                fileStream = new FileStream(path + "_sgg.xml", FileMode.Open);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }
            // десериализация XML
            XmlSerializer serializer = new XmlSerializer(typeof(SGGlist));
            // Both handlers are attached before Deserialize so that every unknown item is reported
            // while reading.
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                sggList = (SGGlist)serializer.Deserialize(fileStream);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Рассогласование классов");
                fileStream.Close();
                return null;
            }
            fileStream.Close();
            return sggList;
        }
        /// <summary>
        /// Reads an SGGlist from a user-chosen file; a missing file or a non-".xml" extension
        /// returns null silently, before anything is opened.
        /// </summary>
        private SGGlist DeserializeSgg(string file)
        {
            if (!File.Exists(file))
                return null;
            if (!Path.GetExtension(file).Equals(".XML", StringComparison.CurrentCultureIgnoreCase))
                return null;
            // открытие файла на чтение
            SGGlist sggList = new SGGlist();
            FileStream fileStream;
            try
            {
                fileStream = new FileStream(file, FileMode.Open);
            }
            catch (Exception ex)
            {
                Application.ShowAlertDialog("Ошибка чтения XML-файла: " + ex.Message);
                return null;
            }
            // десериализация XML
            XmlSerializer serializer = new XmlSerializer(typeof(SGGlist));
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                sggList = (SGGlist)serializer.Deserialize(fileStream);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Рассогласование классов");
                fileStream.Close();
                return null;
            }
            fileStream.Close();
            return sggList;
        }
        /// <summary>
        /// Replaces the stored geocodes with the given document as it stands; a null document
        /// returns false.
        /// </summary>
        bool IGroundInterface.LoadGrCodeXMLToRC(XmlDocument doc)
        {
            // Загружает список Геокодов из XML в RC с полной заменой
            if (!saveRCGrCode(doc))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Serialize-then-store path for geocodes; a null document from a failed serialization
        /// leaves the stored list unchanged.
        /// </summary>
        bool IGroundInterface.SaveGrCodeToRC(GrCodelist grCodeList)
        {
            XmlDocument xmldoc = SerializeGrCode(grCodeList);
            if (!saveRCGrCode(xmldoc))
                return false;
            return true;
        }
        /// <summary>
        /// Null when the "GEO_GRCODES" dictionary is missing or its string is not well-formed XML.
        /// </summary>
        XmlDocument IGroundInterface.GetGrCodeXMLFromRC()
        {
            // Получает Геокоды из RC
            XmlDocument doc = getRCGrCode();
            return doc;
        }
        /// <summary>
        /// Returns false when deserializing fails.
        /// </summary>
        bool IGroundInterface.ReadGrCodeFromRC(out GrCodelist grCodeList)
        {
            // Загружает список Геокодов из RC
            XmlDocument doc = getRCGrCode();
            // Null here covers both a missing dictionary and unparseable text; an alert has
            // already been shown for either.
            if (doc == null)
            {
                grCodeList = null;
                return false;
            }
            grCodeList = DeserializeGrCode(doc);
            return grCodeList != null;
        }
        /// <summary>
        /// Reads geocodes from the drawing given by native pointer rather than the active document.
        /// </summary>
        bool IGroundInterface.ReadGrCodeFromRC(out GrCodelist grCodeList, IntPtr acadDb)
        {
            // Загружает список Геокодов из RC из указанного чертежа
            XmlDocument doc = getRCGrCode(acadDb);
            if (doc == null)
            {
                grCodeList = null;
                return false;
            }
            grCodeList = DeserializeGrCode(doc);
            return grCodeList != null;
        }
        /// <summary>
        /// Stores the geocode XML under "GEO_GRCODES" in the active document, creating the
        /// dictionary on first use and clearing an existing record before writing.
        /// </summary>
        private bool saveRCGrCode(XmlDocument doc)
        {
            if (doc == null)
                return false;
            // Заплатка - Геокоды сохраняются в именованный объект словаря с записью по умолчанию
            // (замена геоMAX-овской custom entity)
            // Загружает XML-документ с Геокодами в объект словаря RC
            Database acadDb = Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict extDict = new ExtDict();
            DataRecord xRecord = new DataRecord();
            extDict.setName("GEO_GRCODES");
            // The create branch runs whenever open reports failure; create returning null is the
            // only failure that stops the save.
            if (!extDict.open(ref acadDb))
            {
                // Словарь не открылся - его нет, создаем
                if (extDict.create(ref acadDb) == null)
                {
                    Application.ShowAlertDialog("Ошибка создания словаря");
                    return false;
                }
                else // создался и открыт
                {
                    xRecord = extDict.getXRecord();
                }
            }
            else // Словарь открылся
            {
                xRecord = extDict.getXRecord();
                xRecord.readXrecord(); // Читаем то, что хранится
                xRecord.clear(); // удаляем заголовок и данные
            }
            xRecord.StringData = doc.InnerXml;
            xRecord.writeXrecord();
            extDict.close();
            return true;
        }
        /// <summary>
        /// Reads the geocode record of the active document; unlike saving, it never creates the
        /// dictionary.
        /// </summary>
        private XmlDocument getRCGrCode()
        {
            // Получает XML-документ с Геокодов из объект словаря RC
            Database acadDb = Application.DocumentManager.MdiActiveDocument.Database;
            ExtDict extDict = new ExtDict();
            DataRecord xRecord = new DataRecord();
            extDict.setName("GEO_GRCODES");
            if (!extDict.open(ref acadDb))
            {
                // Словарь не открылся
                Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }
            // Словарь открылся
            xRecord = extDict.getXRecord();
            xRecord.readXrecord(); // Читаем то, что хранится
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xRecord.StringData);
            }
            catch
            {
                Application.ShowAlertDialog("Ошибка чтения XML");
                return null;
            }
            extDict.close();
            return doc;
        }
        /// <summary>
        /// Pointer-based read of the geocode record; the wrapper created below does not take
        /// ownership of the native database.
        /// </summary>
        private XmlDocument getRCGrCode(IntPtr acadDb)
        {
            // Получает XML-документ с Геокодов из объект словаря RC из заданного чертежа
            Database acDb = (Database)RXObject.Create(acadDb, false);
            ExtDict extDict = new ExtDict();
            DataRecord xRecord = new DataRecord();
            extDict.setName("GEO_GRCODES");
            if (!extDict.open(ref acDb))
            {
                // Словарь не открылся
                Application.ShowAlertDialog("Ошибка открытия словаря");
                return null;
            }
            else // Словарь открылся
            {
                xRecord = extDict.getXRecord();
                xRecord.readXrecord(); // Читаем то, что хранится
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.LoadXml(xRecord.StringData);
                }
                catch
                {
                    Application.ShowAlertDialog("Ошибка чтения XML");
                    return null;
                }
                extDict.close();
                return doc;
            }
        }
        /// <summary>
        /// Serializes geocodes to "_grcodes.xml" in the Templates folder and reads the file back as
        /// a document; each failure shows an alert and returns null.
        /// </summary>
        private XmlDocument SerializeGrCode(GrCodelist grCodeList)
        {
            Environment.SpecialFolder folder = Environment.SpecialFolder.Templates;
            string path = Environment.GetFolderPath(folder) + "\\";
            XmlSerializer serializer = new XmlSerializer(typeof(GrCodelist));
            TextWriter writer;
            try
            {
                writer = new StreamWriter(path + "_grcodes.xml");
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка создания XML-файла");
                return null;
            }
            try
            {
                serializer.Serialize(writer, grCodeList);
            }
            catch (Exception ex)
            {
                Application.ShowAlertDialog("Ошибка сериализации класса: " + ex.Message);
                return null;
            }
            // The writer is closed before reading so that the file contents are complete on disk.
            writer.Close();
            // чтение файла
            XmlDocument doc = new XmlDocument();
            TextReader reader;
            try
            {
                reader = new StreamReader(path + "_grcodes.xml");
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }
            try
            {
                doc.Load(reader);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка создания XML-документа");
                return null;
            }
            reader.Close();
            return doc;
        }
        /// <summary>
        /// Saves the document to "_grcodes.xml" in the temp folder and deserializes it into a
        /// GrCodelist; unknown XML items raise alerts but are skipped, and structural mismatch
        /// returns null.
        /// </summary>
        private GrCodelist DeserializeGrCode(XmlDocument doc)
        {
            string path = Path.GetTempPath();
            // сброс документа в файл
            try
            {
                doc.Save(path + "_grcodes.xml");
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка сброса XML-документа в файл");
                return null;
            }
            // открытие файла на чтение
            GrCodelist grcodes = new GrCodelist();
            FileStream fileStream;
            try
            {
                // FileMode.Open succeeds because doc.Save wrote this exact path just above.
                fileStream = new FileStream(path + "_grcodes.xml", FileMode.Open);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Ошибка чтения XML-файла");
                return null;
            }
            // десериализация XML
            XmlSerializer serializer = new XmlSerializer(typeof(GrCodelist));
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                grcodes = (GrCodelist)serializer.Deserialize(fileStream);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Рассогласование классов");
                fileStream.Close();
                return null;
            }
            fileStream.Close();
            return grcodes;
        }
        /// <summary>
        /// Reads geocodes from a user-chosen file; a missing file or an extension other than ".xml"
        /// in any case returns null without an alert.
        /// </summary>
        private GrCodelist DeserializeGrCode(string file)
        {
            if (!File.Exists(file))
                return null;
            if (!Path.GetExtension(file).Equals(".XML", StringComparison.CurrentCultureIgnoreCase))
                return null;
            // открытие файла на чтение
            GrCodelist grcodes = new GrCodelist();
            FileStream fileStream;
            try
            {
                fileStream = new FileStream(file, FileMode.Open);
            }
            catch (Exception ex)
            {
                Application.ShowAlertDialog("Ошибка чтения XML-файла: " + ex.Message);
                return null;
            }
            // десериализация XML
            XmlSerializer serializer = new XmlSerializer(typeof(GrCodelist));
            serializer.UnknownNode += new XmlNodeEventHandler(r_serializer_UnknownNode);
            serializer.UnknownAttribute += new XmlAttributeEventHandler(r_serializer_UnknownAttribute);
            try
            {
                grcodes = (GrCodelist)serializer.Deserialize(fileStream);
            }
            catch (Exception)
            {
                Application.ShowAlertDialog("Рассогласование классов");
                fileStream.Close();
                return null;
            }
            fileStream.Close();
            return grcodes;
        }
        /// <summary>
        /// Attached to every deserializer in this class; it shows an alert with the unknown node's
        /// name and lets deserialization go on.
        /// </summary>
        protected void r_serializer_UnknownNode(object sender, XmlNodeEventArgs e)
        {
            string str = "Неизвестный узел " + e.Name;
            Application.ShowAlertDialog(str);
        }
        /// <summary>
        /// Shows the unknown attribute as name='value', for example Unknown attribute code='7',
        /// without stopping deserialization.
        /// </summary>
        protected void r_serializer_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
            XmlAttribute attr = e.Attr;
            string str = "Неизвестный атрибут " + attr.Name + "='" + attr.Value + "'";
            Application.ShowAlertDialog(str);
        }
        /// <summary>
        /// Builds a two-table DataSet from the active document: grounds in "Текущие_РГЭ" and SGG
        /// groups in "СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА". Both lists must read and deserialize, or the
        /// whole call returns null. SaveDataSet, GetXMLFromDataSet, LoadDataSetFrom*XML and
        /// MergeDataSets find the tables by these same names.
        /// </summary>
        DataSet IGroundInterface.CreateDataSet()
        {
            // Получение XML-документов с грунтами и СГГ из RC
            XmlDocument docR = getRCGrounds();
            if (docR == null)
                return null;
            RGEList rgeList = DeserializeRge(docR);
            if (rgeList == null)
                return null;
            XmlDocument docS = getRCSgg();
            if (docS == null)
                return null;
            SGGlist sggList = DeserializeSgg(docS);
            if (sggList == null)
                return null;
            DataSet dSet = new DataSet();
            DataTable dTable_r = new DataTable("Текущие_РГЭ");
            DataTable dTable_s = new DataTable("СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА");
            // The columns are created before rows are loaded because the loaders address cells by
            // column name, and a name not in the table would throw.
            CreateRgeTable(dTable_r);
            CreateSggTable(dTable_s);
            LoadRgeTable(rgeList, dTable_r);
            LoadSggTable(sggList, dTable_s);
            // собираем набор данных
            dSet.Tables.Add(dTable_r);
            dSet.Tables.Add(dTable_s);
            return dSet;
        }
        /// <summary>
        /// Defines the ground table's columns. The ID column counts up from 1 in steps of 1 and is
        /// the primary key; the loaders never set it, so a loaded list of three grounds gets IDs 1,
        /// 2 and 3 in list order. Non-null string columns default to an empty string, so a cell the
        /// loader leaves unset still passes the non-null rule.
        /// </summary>
        private bool CreateRgeTable(DataTable dTable)
        {
            // строим структуру таблицы грунтов
            DataColumn iD = new DataColumn("ID", typeof(int));
            iD.AllowDBNull = false;
            iD.AutoIncrement = true;
            iD.AutoIncrementSeed = 1;
            iD.AutoIncrementStep = 1;
            iD.Unique = true;
            dTable.Columns.Add(iD);

            DataColumn iD_SggId = new DataColumn("ID_строительной группы грунта", typeof(int));
            dTable.Columns.Add(iD_SggId);

            // MaxLength is enforced on string columns: assigning a 101-character short name to
            // this 100-character column throws, and LoadRgeTable does not catch it.
            DataColumn colShortName = new DataColumn("Краткое наименование грунта", typeof(string));
            colShortName.AllowDBNull = false;
            colShortName.DefaultValue = "";
            colShortName.MaxLength = 100;
            dTable.Columns.Add(colShortName);

            DataColumn colFullName = new DataColumn("Полное описание  грунта", typeof(string));
            colFullName.AllowDBNull = false;
            colFullName.DefaultValue = "";
            colFullName.MaxLength = 255;
            dTable.Columns.Add(colFullName);

            DataColumn colIGRnumber = new DataColumn("Номер РГЭ", typeof(string));
            colIGRnumber.AllowDBNull = false;
            colIGRnumber.DefaultValue = "";
            colIGRnumber.MaxLength = 10;
            dTable.Columns.Add(colIGRnumber);

            DataColumn colGeoIndex = new DataColumn("Геологический индекс", typeof(string));
            colGeoIndex.AllowDBNull = false;
            colGeoIndex.DefaultValue = "";
            dTable.Columns.Add(colGeoIndex);

            DataColumn colGeoOpGi = new DataColumn("ГИописание", typeof(string));
            colGeoOpGi.AllowDBNull = false;
            colGeoOpGi.DefaultValue = "";
            colIGRnumber.MaxLength = 255;
            dTable.Columns.Add(colGeoOpGi);

            DataColumn colCons = new DataColumn("Консистенция", typeof(string));
            colCons.AllowDBNull = false;
            colCons.DefaultValue = "";
            colCons.MaxLength = 50;
            dTable.Columns.Add(colCons);

            DataColumn colStrGr = new DataColumn("Строительная группа", typeof(string));
            colStrGr.AllowDBNull = false;
            colStrGr.DefaultValue = "";
            colStrGr.MaxLength = 10;
            dTable.Columns.Add(colStrGr);

            // The flag is non-null with a false default, so a ground whose Pods has no value shows
            // as false in the table.
            DataColumn colPod = new DataColumn("Признак необходимости мягкой подсыпки", typeof(bool));
            colPod.AllowDBNull = false;
            colPod.DefaultValue = false;
            dTable.Columns.Add(colPod);

            DataColumn colPrim = new DataColumn("Примечание", typeof(string));
            colPrim.AllowDBNull = false;
            colPrim.DefaultValue = "";
            colPrim.MaxLength = 100;
            dTable.Columns.Add(colPrim);

            DataColumn colHatch = new DataColumn("Условное обозначение штриховки", typeof(string));
            colHatch.AllowDBNull = false;
            colHatch.DefaultValue = "";
            colHatch.MaxLength = 255;
            dTable.Columns.Add(colHatch);

            DataColumn colRZ = new DataColumn("Наименование РН", typeof(string));
            colRZ.AllowDBNull = false;
            colRZ.DefaultValue = "";
            colRZ.MaxLength = 100;
            dTable.Columns.Add(colRZ);

            // The primary key on ID makes DataRowCollection.Find by ID available and rejects
            // duplicate IDs.
            DataColumn[] key = new DataColumn[1];
            key[0] = iD;
            dTable.PrimaryKey = key;
            return true;
        }
        private bool CreateSggTable(DataTable dTable)
        {
            // строим структуру таблицы СГГ
            DataColumn iD = new DataColumn("ID", typeof(int));// для определения связи и перехода в таблице грунтов
            // Same auto-numbered primary key as the ground table, starting at 1 and stepping by 1.
            iD.AllowDBNull = false;
            iD.AutoIncrement = true;
            iD.AutoIncrementSeed = 1;
            iD.AutoIncrementStep = 1;
            iD.Unique = true;
            dTable.Columns.Add(iD);

            // Unlike the ground table, most SGG columns allow nulls and have no default, so unset
            // cells hold DBNull; SaveTables reads these back as empty strings through
            // Convert.ToString.
            DataColumn groupDescription = new DataColumn("Наименование", typeof(string));
            groupDescription.MaxLength = 120;
            dTable.Columns.Add(groupDescription);

            // The development-method columns hold at most 5 characters each; a longer value
            // assigned by LoadSggTable throws.
            DataColumn prorDevelop = new DataColumn("Нарезка прорезей", typeof(string));
            prorDevelop.MaxLength = 5;
            dTable.Columns.Add(prorDevelop);

            DataColumn myleft = new DataColumn("Плотность залегания", typeof(string));
            myleft.MaxLength = 50;
            dTable.Columns.Add(myleft);

            DataColumn colPrim = new DataColumn("Примечание", typeof(string));
            colPrim.MaxLength = 100;
            dTable.Columns.Add(colPrim);

            DataColumn colBuld = new DataColumn("Разработка бульдозерами", typeof(string));
            colBuld.MaxLength = 5;
            dTable.Columns.Add(colBuld);

            DataColumn colHand = new DataColumn("Разработка вручную", typeof(string));
            colHand.MaxLength = 5;
            dTable.Columns.Add(colHand);
            DataColumn colGreid = new DataColumn("Разработка грейдерами", typeof(string));
            colGreid.MaxLength = 5;
            dTable.Columns.Add(colGreid);

            DataColumn colGreidElev = new DataColumn("Разработка грейдер-элеваторами", typeof(string));
            colGreidElev.MaxLength = 5;
            dTable.Columns.Add(colGreidElev);

            DataColumn colCrane = new DataColumn("Разработка крановыми машинами", typeof(string));
            colCrane.MaxLength = 5;
            dTable.Columns.Add(colCrane);

            DataColumn colOneScoop = new DataColumn("Разработка одноковшовыми", typeof(string));
            colOneScoop.MaxLength = 5;
            dTable.Columns.Add(colOneScoop);

            DataColumn colScrep = new DataColumn("Разработка скреперами", typeof(string));
            colScrep.MaxLength = 5;
            dTable.Columns.Add(colScrep);
            DataColumn colTRRot = new DataColumn("Разработка траншейными роторными", typeof(string));
            colTRRot.MaxLength = 5;
            dTable.Columns.Add(colTRRot);

            DataColumn colTRZep = new DataColumn("Разработка траншейными цепными", typeof(string));
            colTRZep.MaxLength = 5;
            dTable.Columns.Add(colTRZep);

            DataColumn colKlin = new DataColumn("Разрыхление клин-молотом", typeof(string));
            colKlin.MaxLength = 5;
            dTable.Columns.Add(colKlin);

            // This group string is the link between the tables: SaveTables looks up each ground
            // row's group string with FindAtSG to choose the SGG attached to that ground.
            DataColumn colStrGr = new DataColumn("Строительная группа", typeof(string));
            colStrGr.AllowDBNull = false;
            colStrGr.DefaultValue = "";
            colStrGr.MaxLength = 10;
            dTable.Columns.Add(colStrGr);

            DataColumn colSggHar = new DataColumn("Характеристика", typeof(string));
            colSggHar.MaxLength = 255;
            dTable.Columns.Add(colSggHar);

            DataColumn[] key = new DataColumn[1];
            key[0] = iD;
            dTable.PrimaryKey = key;
            return true;
        }
        /// <summary>
        /// Adds one row per RGE in list order and always returns true; a value too long for its
        /// column throws instead of returning false. From the attached SGG object only its group
        /// string is shown in the row.
        /// </summary>
        private bool LoadRgeTable(RGEList rgeList, DataTable dTable)
        {
            // загрузка данных грунтов
            foreach (RGE rge in rgeList.RgeList)
            {
                DataRow row = dTable.NewRow();
                row["Краткое наименование грунта"] = rge.KrNaimen;
                row["Полное описание  грунта"] = rge.FullOp;
                row["Номер РГЭ"] = rge.IGRnumber;
                row["Геологический индекс"] = rge.GeoIndex;
                row["ГИописание"] = rge.GeoIndexOp;
                row["Консистенция"] = rge.Cons;
                // Without an SGG the cell keeps its empty default, and SaveTables then attaches no
                // group when the table is saved back.
                if (rge.sgg != null) row["Строительная группа"] = rge.sgg.StrGroup;
                // Pods is a nullable bool, so the cell is written only when it holds a value;
                // otherwise the column default of false stays.
                if (rge.Pods.HasValue) row["Признак необходимости мягкой подсыпки"] = rge.Pods;
                row["Примечание"] = rge.Prim;
                row["Условное обозначение штриховки"] = rge.Hatch;
                dTable.Rows.Add(row);
            }
            return true;
        }
        private bool LoadSggTable(SGGlist sggList, DataTable dTable)
        {
            // Each SGG object becomes one row with its fields mapped to columns by name; ID is
            // assigned by the table.
            foreach(SGG sgg in sggList.SggList)
            {
                DataRow row = dTable.NewRow();
                row["Наименование"] = sgg.Naimen;
                row["Нарезка прорезей"] = sgg.ProrDevelop;
                row["Плотность залегания"] = sgg.Density;
                row["Примечание"] = sgg.Prim;
                row["Разработка бульдозерами"] = sgg.BuldDevelop;
                row["Разработка вручную"] = sgg.HandDevelop;
                row["Разработка грейдерами"] = sgg.GreidDevelop;
                row["Разработка грейдер-элеваторами"] = sgg.GrElevDevelop;
                row["Разработка крановыми машинами"] = sgg.KranDevelop;
                row["Разработка одноковшовыми"] = sgg.OneScoopDevelop;
                row["Разработка скреперами"] = sgg.ScrepDevelop;
                row["Разработка траншейными роторными"] = sgg.TrRotDevelop;
                row["Разработка траншейными цепными"] = sgg.TrZepDevelop;
                row["Разрыхление клин-молотом"] = sgg.KlinDevelop;
                row["Строительная группа"] = sgg.StrGroup;
                row["Характеристика"] = sgg.Description;
                dTable.Rows.Add(row);
            }
            return true;
        }
        /// <summary>
        /// Writes edited tables back to the active document. The stored lists are read first, so a
        /// drawing without readable grounds and SGG data refuses the save; SaveTables then clears
        /// and rebuilds both lists entirely from the tables. Grounds are saved before the SGG list,
        /// so when the SGG save fails the grounds have already been replaced.
        /// </summary>
        bool IGroundInterface.SaveDataSet(DataSet dSet)
        {
            // Получение исходных XML-документов
            XmlDocument docR = getRCGrounds();
            if (docR == null)
                return false;
            RGEList rgeList = DeserializeRge(docR);
            if (rgeList == null)
                return false;
            XmlDocument docS = getRCSgg();
            if (docS == null)
                return false;
            SGGlist sggList = DeserializeSgg(docS);
            if (sggList == null)
                return false;
            // Tables are looked up by the names CreateDataSet gives them; a DataSet missing either
            // table yields null here and SaveTables then throws on it.
            DataTable dTable_r = dSet.Tables["Текущие_РГЭ"];
            DataTable dTable_s = dSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"];
            // сохранение таблиц
            if (!SaveTables(rgeList, sggList, dTable_r, dTable_s))
                return false;
            // сериализуем в XML
            XmlDocument doc = SerializeRge(rgeList);
            // загружаем в RC с полной заменой
            if (!saveRCGrounds(doc))
                return false;
            // The SGG list saved here is the same one SaveTables rebuilt from the table.
            XmlDocument xmldoc = SerializeSgg(sggList);
            if (!saveRCSgg(xmldoc))
                return false;
            return true;
        }
        /// <summary>
        /// Rebuilds both lists from table rows. The SGG list goes first because ground rows look up
        /// their group in the rebuilt list; reversing the order would match against the cleared
        /// list. ID cells are not copied, so IDs are not stored. Null cells become empty strings
        /// through Convert.ToString.
        /// </summary>
        private bool SaveTables(RGEList rgeList, SGGlist sggList, DataTable dTable_r, DataTable dTable_s)
        {
            // сбрасывает данные из таблицы СГГ в список СГГ и грунтов
            sggList.SggList.Clear();
            // Rows are taken in table order, so the stored SGG list follows the order of the table
            // rows.
            foreach (DataRow item in dTable_s.Rows)
            {
                SGG sgg = new SGG();
                sgg.Naimen = Convert.ToString(item["Наименование"]);
                sgg.ProrDevelop = Convert.ToString(item["Нарезка прорезей"]);
                sgg.Density = Convert.ToString(item["Плотность залегания"]);
                sgg.Prim = Convert.ToString(item["Примечание"]);
                sgg.BuldDevelop = Convert.ToString(item["Разработка бульдозерами"]);
                sgg.HandDevelop = Convert.ToString(item["Разработка вручную"]);
                sgg.GreidDevelop = Convert.ToString(item["Разработка грейдерами"]);
                sgg.GrElevDevelop = Convert.ToString(item["Разработка грейдер-элеваторами"]);
                sgg.KranDevelop = Convert.ToString(item["Разработка крановыми машинами"]);
                sgg.OneScoopDevelop = Convert.ToString(item["Разработка одноковшовыми"]);
                sgg.ScrepDevelop = Convert.ToString(item["Разработка скреперами"]);
                sgg.TrRotDevelop = Convert.ToString(item["Разработка траншейными роторными"]);
                sgg.TrZepDevelop = Convert.ToString(item["Разработка траншейными цепными"]);
                sgg.KlinDevelop = Convert.ToString(item["Разрыхление клин-молотом"]);
                sgg.StrGroup = Convert.ToString(item["Строительная группа"]);
                sgg.Description = Convert.ToString(item["Характеристика"]);
                sggList.SggList.Add(sgg);
            }
            // Clearing drops every ground that was stored before; only rows present in the table
            // survive.
            rgeList.RgeList.Clear();
            foreach (DataRow item in dTable_r.Rows)
            {
                RGE rge = new RGE();
                rge.KrNaimen = Convert.ToString(item["Краткое наименование грунта"]);
                rge.FullOp = Convert.ToString(item["Полное описание  грунта"]);
                rge.IGRnumber = Convert.ToString(item["Номер РГЭ"]);
                rge.GeoIndex = Convert.ToString(item["Геологический индекс"]);
                rge.GeoIndexOp = Convert.ToString(item["ГИописание"]);
                rge.Cons = Convert.ToString(item["Консистенция"]);
                string strGr = Convert.ToString(item["Строительная группа"]);
                if (!String.IsNullOrEmpty(strGr))
                {
                    // A non-empty group string is matched through FindAtSG; when nothing matches,
                    // or the string is empty, rge.sgg is left unset.
                    SGG sgg = sggList.FindAtSG(strGr);
                    if (sgg != null)
                        rge.sgg = new SGG(sgg);
                }
                // Every rebuilt ground gets a definite Pods value: a ground that had none before
                // comes back as false after passing through the table.
                rge.Pods = Convert.ToBoolean(item["Признак необходимости мягкой подсыпки"]);
                rge.Prim = Convert.ToString(item["Примечание"]);
                rge.Hatch = Convert.ToString(item["Условное обозначение штриховки"]);
                rgeList.RgeList.Add(rge);
            }
            return true;
        }
        /// <summary>
        /// Builds a DataSet holding only the SGG table from a user-chosen file; a missing file, a
        /// wrong extension or failed deserialization returns null.
        /// </summary>
        DataSet IGroundInterface.GetSggFromFile(string file)
        {
            SGGlist sggList = DeserializeSgg(file);
            if (sggList == null)
                return null;
            DataSet dSet = new DataSet();
            DataTable dTable = new DataTable("СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА");
            CreateSggTable(dTable);
            LoadSggTable(sggList, dTable);
            dSet.Tables.Add(dTable);
            return dSet;
        }
        /// <summary>
        /// Converts the SGG table back into a list, field for field as SaveTables does, and writes
        /// it to the given file; the drawing is not touched. The result is SerializeSgg's, so a
        /// non-".xml" file name gives false.
        /// </summary>
        bool IGroundInterface.LoadSggToFile(DataSet dSet, string file)
        {
            DataTable dTable = dSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"];
            SGGlist sggList = new SGGlist();
            foreach (DataRow item in dTable.Rows)
            {
                SGG sgg = new SGG();
                sgg.Naimen = Convert.ToString(item["Наименование"]);
                sgg.ProrDevelop = Convert.ToString(item["Нарезка прорезей"]);
                sgg.Density = Convert.ToString(item["Плотность залегания"]);
                sgg.Prim = Convert.ToString(item["Примечание"]);
                sgg.BuldDevelop = Convert.ToString(item["Разработка бульдозерами"]);
                sgg.HandDevelop = Convert.ToString(item["Разработка вручную"]);
                sgg.GreidDevelop = Convert.ToString(item["Разработка грейдерами"]);
                sgg.GrElevDevelop = Convert.ToString(item["Разработка грейдер-элеваторами"]);
                sgg.KranDevelop = Convert.ToString(item["Разработка крановыми машинами"]);
                sgg.OneScoopDevelop = Convert.ToString(item["Разработка одноковшовыми"]);
                sgg.ScrepDevelop = Convert.ToString(item["Разработка скреперами"]);
                sgg.TrRotDevelop = Convert.ToString(item["Разработка траншейными роторными"]);
                sgg.TrZepDevelop = Convert.ToString(item["Разработка траншейными цепными"]);
                sgg.KlinDevelop = Convert.ToString(item["Разрыхление клин-молотом"]);
                sgg.StrGroup = Convert.ToString(item["Строительная группа"]);
                sgg.Description = Convert.ToString(item["Характеристика"]);
                sggList.SggList.Add(sgg);
            }
            return SerializeSgg(sggList, file);
        }
        /// <summary>
        /// Imports grounds from a file into the active document by deserializing and serializing
        /// again, so only what RGEList understands is stored; unknown elements are reported and
        /// dropped.
        /// </summary>
        bool IGroundInterface.LoadRgeFromFileToRC(string file)
        {
            RGEList rgeList = DeserializeRge(file);
            if (rgeList == null)
                return false;
            XmlDocument xmldoc = SerializeRge(rgeList);
            if (!saveRCGrounds(xmldoc))
                return false;
            return true;
        }
        /// <summary>
        /// Same import for the SGG list: file to SGGlist, back to XML, then stored under "GEO_SGG".
        /// </summary>
        bool IGroundInterface.LoadSggFromFileToRC(string file)
        {
            SGGlist sggList = DeserializeSgg(file);
            if (sggList == null)
                return false;
            XmlDocument xmldoc = SerializeSgg(sggList);
            if (!saveRCSgg(xmldoc))
                return false;
            return true;
        }
        /// <summary>
        /// Same import for geocodes, stored under "GEO_GRCODES".
        /// </summary>
        bool IGroundInterface.LoadGrCodeFromFileToRC(string file)
        {
            GrCodelist grCodeList = DeserializeGrCode(file);
            if (grCodeList == null)
                return false;
            XmlDocument xmldoc = SerializeGrCode(grCodeList);
            if (!saveRCGrCode(xmldoc))
                return false;
            return true;
        }
        /// <summary>
        /// Turns the two tables into XML documents without touching the drawing. Both ref arguments
        /// are set to null first, so they never keep stale documents when the table conversion
        /// fails. Each document is null when its own serialization fails, while the return value
        /// reflects only the table conversion.
        /// </summary>
        bool IGroundInterface.GetXMLFromDataSet(DataSet dSet, ref XmlDocument RgeDoc, ref XmlDocument SggDoc)
        {
            // Получение исходных XML-документов
            RgeDoc = null;
            SggDoc = null;
            // Fresh empty lists are used, so SaveTables fills them only from the given tables and
            // nothing is read from the drawing.
            RGEList rgeList = new RGEList();
            SGGlist sggList = new SGGlist();
            DataTable dTable_r = dSet.Tables["Текущие_РГЭ"];
            DataTable dTable_s = dSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"];
            // сохранение перенесенных в набор данных таблиц в списки
            if (!SaveTables(rgeList, sggList, dTable_r, dTable_s))
                return false;
            if (rgeList == null || sggList == null)
                return false;
            // сериализуем в XML
            RgeDoc = SerializeRge(rgeList);
            // Serialization writes into the Templates folder's fixed-name files, overwriting
            // whatever an earlier call left there.
            SggDoc = SerializeSgg(sggList);
            return true;
        }
        /// <summary>
        /// Replaces the rows of the ground table with those from the document, leaving the SGG
        /// table as it is; nothing is written to the drawing.
        /// </summary>
        bool IGroundInterface.LoadDataSetFromRgeXML(DataSet dSet, XmlDocument doc)
        {
            // Получение грунтов из XML-документа
            RGEList rgeList = DeserializeRge(doc);
            if (rgeList == null)
                return false;
            DataTable dTable_r = dSet.Tables["Текущие_РГЭ"];
            DataTable dTable_s = dSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"];
            // Rows.Clear does not reset the AutoIncrement counter, so if the table last gave out
            // ID 5, the reloaded rows get 6, 7 and so on instead of starting again at 1.
            dTable_r.Rows.Clear();
            // сохранение таблицы
            if (!LoadRgeTable(rgeList, dTable_r))
                return false;
            return true;
        }
        /// <summary>
        /// Replaces the rows of the SGG table with those from the document; ground rows keep their
        /// group strings and are not checked against the new groups.
        /// </summary>
        bool IGroundInterface.LoadDataSetFromSggXML(DataSet dSet, XmlDocument doc)
        {
            // Получение СГГ из XML-документа
            SGGlist sggList = DeserializeSgg(doc);
            if (sggList == null)
                return false;
            DataTable dTable_r = dSet.Tables["Текущие_РГЭ"];
            DataTable dTable_s = dSet.Tables["СТРОИТЕЛЬНЫЕ_ГРУППЫ_ГРУНТА"];
            // Only the SGG rows are cleared, so any ground row still refers to its group by
            // string.
            dTable_s.Rows.Clear();
            // сохранение таблицы
            if (!LoadSggTable(sggList, dTable_s))
                return false;
            return true;
        }

        /// <summary>
        /// Merges ground rows of addingDataSet into dataSet, matching on "Номер РГЭ". Incoming rows
        /// whose number already exists are removed from addingDataSet itself, which the caller sees
        /// afterwards, and the removed numbers are returned. Only the ground table is merged. Two
        /// incoming rows with the same new number are both kept and both added.
        /// </summary>
        List<string> IGroundInterface.MergeDataSets(DataSet dataSet, DataSet addingDataSet)
        {
            List<string> otmena = new List<string>();
            // удаление имеющихся в нужных строках значений номера IGR
            for (int i = 0; i < addingDataSet.Tables["Текущие_РГЭ"].Rows.Count; i++)
            {
                // Indexing by position instead of foreach lets rows be removed from the collection
                // during the loop.
                DataRow dRowAdd = addingDataSet.Tables["Текущие_РГЭ"].Rows[i];
                string addingNumber = Convert.ToString(dRowAdd["Номер РГЭ"]);
                foreach (DataRow dRow in dataSet.Tables["Текущие_РГЭ"].Rows)
                {
                    string existingNumber = Convert.ToString(dRow["Номер РГЭ"]);
                    if (existingNumber.CompareTo(addingNumber) == 0)
                    {
                        // найден дубликат
                        otmena.Add(addingNumber);
                        // Removing the row moves the next one into slot i; the decrement, followed
                        // by the loop's increment, checks that row next. With incoming numbers
                        // "1","2","3" and an existing "2": at i=1 "2" is removed, i becomes 0 and
                        // then 1, and "3" is checked.
                        addingDataSet.Tables["Текущие_РГЭ"].Rows.Remove(dRowAdd);
                        i--;
                        break;
                    }
                }
            }
            // объединение таблиц
            DataTable dTable = dataSet.Tables["Текущие_РГЭ"];
            foreach (DataRow dRowAdd in addingDataSet.Tables["Текущие_РГЭ"].Rows)
            {
                DataRow row = dTable.NewRow();
                // Columns are copied by name, skipping ID so the target table gives each new row
                // its own ID; target columns with no match in the incoming table keep their
                // defaults.
                foreach (DataColumn col in addingDataSet.Tables["Текущие_РГЭ"].Columns)
                    if (col.ColumnName != "ID" && dTable.Columns.Contains(col.ColumnName))
                        row[col.ColumnName] = dRowAdd[col];
                dTable.Rows.Add(row);
            }
            return otmena;
        }
    }
}
