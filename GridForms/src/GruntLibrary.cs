/*
 * Keeps one structure XML document in memory and stores its text in the active drawing as an
 * Xrecord under a named objects dictionary key. Storing runs setName, createDictionary,
 * writeString and closeDictionary. Restoring runs openDictionary, readString and closeDictionary,
 * and a single static transaction stays open between the open and close calls. The loaded XML is
 * then used to resolve grunt code strings into a display value or a list of hatch names with
 * scales. Codes come in two forms: a '|'-separated new form parsed into GRUNTINFO and matched
 * against the XML tree, and an older marker form parsed into OLDGRUNTINFO by fixed substrings.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using HostMgd.EditorInput;
using HostMgd.ApplicationServices;

namespace GridForms
{
    /// <summary>
    /// All members are static, so there is one shared document, dictionary entry and transaction
    /// per process; two open/close sequences must not be interleaved, because the second would
    /// overwrite the first's fields.
    /// </summary>
    public static class GruntLibrary
    {

        /// <summary>
        /// Holds the XML that every lookup reads; the load methods replace its contents, and
        /// getFirstPropertyValue and findGruntHatches expect an XML declaration followed directly
        /// by a GRUNTS root element.
        /// </summary>
        static public XmlDocument document = new XmlDocument();

        /// <summary>
        /// The named objects dictionary while an entry is open; both open methods return early
        /// while it is set, and closeDictionary clears it.
        /// </summary>
        static public DBDictionary dictionary = null;
        /// <summary>
        /// Key of the Xrecord inside the named objects dictionary, stored trimmed by setName; while
        /// it is blank neither open method touches the database.
        /// </summary>
        static public string dictName = "";
        /// <summary>
        /// Database whose named objects dictionary is used, taken from the active document or, when
        /// that gives null, from the working database.
        /// </summary>
        static public Database dataBase = null;
        /// <summary>
        /// Xrecord under dictName whose data holds the XML text; writeString and readString work on
        /// it, so createDictionary or openDictionary must set it before they are called.
        /// </summary>
        static public Xrecord xRecord = null;

        /// <summary>
        /// The one transaction kept open between an open method and closeDictionary; objects opened
        /// through it are only usable until it is committed and disposed.
        /// </summary>
        static public Transaction transaction = null;

        public static string mnp_Path = "";

        /// <summary>
        /// Starts a transaction on the working database and keeps it in the shared field; if
        /// starting throws, the field is cleared and false is returned.
        /// </summary>
        public static bool startTransaction()
        {
            try
            {
                transaction = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction();
                return true;
            }
            catch
            {
                transaction = null;
                return false;
            }
        }

        /// <summary>
        /// Commits and disposes the shared transaction and returns false if either step throws,
        /// including when no transaction was started. The field itself is left set, so every caller
        /// assigns null afterwards.
        /// </summary>
        public static bool endTransaction()
        {
            try
            {
                // Commit must come before Dispose, because disposing an uncommitted transaction
                // discards the changes made through it.
                transaction.Commit();
                transaction.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a fresh Xrecord under dictName to the named objects dictionary and leaves the
        /// dictionary, Xrecord and transaction open for writeString and closeDictionary. Returns
        /// the dictionary field, which is null when the active document cannot be read, dictName is
        /// blank or the dictionary cannot be opened.
        /// </summary>
        public static DBDictionary createDictionary()
        {

            // An entry that is already open is reused as is, without a new Xrecord, so a second
            // create without closeDictionary writes into the record already held.
            if (dictionary != null)
            {
                return dictionary;
            }

            try
            {
                // Reading the active document can throw, and that ends the call with no database
                // and a null result.
                dataBase = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            }
            catch
            {
                dataBase = null;
                return dictionary;
            }

            // A blank dictName, empty or spaces only, skips all database work and the method
            // returns null.
            if (dictionary == null && dictName.Trim().Length > 0)
            {

                if (dataBase == null)
                {
                    // Fallback for when the active document gives no database.
                    dataBase = HostApplicationServices.WorkingDatabase;
                }

                if (dataBase == null)
                {
                    return dictionary;
                }

                // The named objects dictionary is the drawing's root dictionary, so an entry added
                // to it is saved with the drawing.
                ObjectId dictId = dataBase.NamedObjectsDictionaryId;

                // The return value is not checked; if starting fails, transaction is null,
                // GetObject below throws and the catch path returns.
                startTransaction();

                try
                {
                    // Opened for write because SetAt below adds an entry; openErased is false, and
                    // the last argument opens the object even on a locked layer.
                    dictionary = (DBDictionary)transaction.GetObject(dictId, OpenMode.ForWrite, false, true);
                }
                catch
                {
                    // endTransaction commits whatever was done, and the field is cleared so the
                    // next startTransaction begins fresh; dictionary was not assigned, so null is
                    // returned.
                    endTransaction();
                    transaction = null;
                    return dictionary;
                }

                // A new, empty Xrecord; writeString fills its data later through the same open
                // entry.
                xRecord = new Xrecord();

                try
                {
                    // SetAt stores the record under the key, and AddNewlyCreatedDBObject registers
                    // it with the transaction so that the commit in closeDictionary keeps it.
                    dictionary.SetAt(dictName, xRecord);
                    transaction.AddNewlyCreatedDBObject(xRecord, true);
                }
                catch
                {
                    // The transaction is committed and cleared before returning.
                    endTransaction();
                    transaction = null;
                    return dictionary;
                }
            }

            return dictionary;
        }

        /// <summary>
        /// Opens the Xrecord already stored under dictName for writing and leaves it, the
        /// dictionary and the transaction open until closeDictionary. Returns true when an entry is
        /// already open or the open succeeds. Every failure after the transaction starts commits
        /// and clears it and resets dictionary, so a later call starts over.
        /// </summary>
        public static bool openDictionary()
        {

            if (dictionary != null)
            {
                return true;
            }

            try
            {
                // Same active-document lookup as in createDictionary; a throw ends the call with
                // false.
                dataBase = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            }
            catch
            {
                dataBase = null;
                return false;
            }

            // With a blank dictName there is nothing to look up, and the method falls through to
            // return false.
            if (dictionary == null && dictName.Trim().Length > 0)
            {

                if (dataBase == null)
                {
                    dataBase = HostApplicationServices.WorkingDatabase;
                }

                if (dataBase == null)
                {
                    return false;
                }

                ObjectId dictId = dataBase.NamedObjectsDictionaryId;

                startTransaction();

                try
                {
                    // Opened for write as in createDictionary, so writeString can also use an
                    // entry opened here.
                    dictionary = (DBDictionary)transaction.GetObject(dictId, OpenMode.ForWrite, false, true);
                }
                catch
                {
                    endTransaction();
                    transaction = null;
                    return false;
                }

                try
                {

                    // Looks the key up; a missing key is handled both by the null-id check and by
                    // the catch below, whichever way the lookup reports it.
                    ObjectId xRecordID = dictionary.GetAt(dictName);

                    if (xRecordID == ObjectId.Null)
                    {
                        endTransaction();
                        transaction = null;
                        // Resetting dictionary matters: a non-null value would make the next call
                        // return true early with no Xrecord behind it.
                        dictionary = null;
                        return false;
                    }

                    // The entry is cast to Xrecord; an entry of another type under the same key
                    // throws and takes the catch path.
                    xRecord = (Xrecord)transaction.GetObject(xRecordID, OpenMode.ForWrite, false, true);
                }
                catch
                {
                    endTransaction();
                    transaction = null;
                    dictionary = null;
                    return false;
                }

                // On success the transaction stays open; the caller must run closeDictionary after
                // readString or writeString.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Ends the open entry. It commits the shared transaction, so Xrecord data written since
        /// the open is kept, then clears the transaction, Xrecord and dictionary fields. With no
        /// dictionary open it does nothing and returns false, as after a failed openDictionary.
        /// </summary>
        public static bool closeDictionary()
        {
            if (dictionary != null)
            {
                endTransaction();
                transaction = null;
                xRecord = null;
                dictionary = null;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the key used for the Xrecord, trimmed, and returns false for a blank name, leaving
        /// the key unchanged; name must not be null because Trim is called on it. Example:
        /// setName("  GruntStruct ") stores "GruntStruct" and returns true.
        /// </summary>
        public static bool setName(string name)
        {
            if (name.Trim().Length > 0)
            {
                // An unchanged name still returns true but renames nothing, so repeated calls with
                // the same key are harmless.
                if (dictName != name.Trim())
                {
                    string preName = dictName;
                    dictName = name.Trim();
                    if (dictionary != null)
                    {
                        // Renames the entry in the open dictionary from the old key to the new
                        // one, so the record stays reachable under the key now in dictName.
                        dictionary.SetName(preName, dictName);
                    }
                }
                return true;
            }

            return false;
        }

        public static string getName()
        {
            return dictName;
        }

        /// <summary>
        /// Replaces the Xrecord's data with the given text split into DXF text entries. The xRecord
        /// field must already be set by createDictionary or openDictionary, strng must not be null,
        /// and the change is only kept once closeDictionary commits.
        /// </summary>
        public static void writeString(string strng)
        {

            string str = strng;

            ResultBuffer resBuf = new ResultBuffer();

            // The text is stored in chunks of at most 100 characters because each DXF text entry
            // in the Xrecord has a length limit. When the string is shorter than 100, Substring
            // throws and chunk keeps the whole remainder. Example: 250 characters become chunks of
            // 100, 100 and 50.
            string chunk = str; try
            {
                chunk = str.Substring(0, 100);
            }
            catch { }

            // Each pass adds the current chunk and then drops the first 100 characters;
            // Substring(100) throws once fewer than 100 remain, which ends the loop. A length that
            // is an exact multiple of 100 adds one empty entry at the end: 200 characters give
            // 100, 100 and "". An empty input gives a single empty entry. readString joins empty
            // entries as nothing, so the text comes back unchanged.
            while (true)
            {
                // Each chunk becomes one entry coded DxfCode.Text, the code readString filters on.
                TypedValue tVal = new TypedValue((int)DxfCode.Text, chunk);

                resBuf.Add(tVal);

                try
                {
                    str = str.Substring(100);
                    chunk = str; try
                    {
                        chunk = str.Substring(0, 100);
                    }
                    catch { }
                }
                catch
                {
                    break;
                }
            }

            // Assigning Data replaces the entries the record held before, so each write stores the
            // whole text afresh instead of appending.
            xRecord.Data = resBuf;
        }

        /// <summary>
        /// Rebuilds the stored text by joining, in order, every entry of the Xrecord's data that
        /// has the text code, which reverses the chunking in writeString; entries with other codes
        /// are skipped. Requires xRecord to be set by openDictionary and to hold data.
        /// </summary>
        public static string readString()
        {
            string str = "";

            foreach (TypedValue val in xRecord.Data)
            {
                // The type code is compared as a number with DxfCode.Text, the same code
                // writeString uses for every chunk.
                if ((int)val.TypeCode == (short)DxfCode.Text)
                {
                    str += val.Value as string;
                }
            }

            return str;
        }

        /// <summary>
        /// Loads the structure XML from a file located by the host's file search, stores its text
        /// in the drawing under the GruntStruct key and closes the entry. If the search, the load
        /// or the storing throws, the user is asked to pick a file instead. Returns false when the
        /// dialog is cancelled or the chosen file also fails.
        /// </summary>
        public static bool loadXmlFile(string file)
        {
            string fileName = file;
            string filePath = "";

            try
            {
                // FindFile resolves the given name against the working database, and its result is
                // used directly as the path to load.
                filePath = HostApplicationServices.Current.FindFile(fileName, HostApplicationServices.WorkingDatabase, FindFileHint.Default);
                document.Load(filePath);
                // The key must be set before createDictionary makes the entry, writeString needs
                // the Xrecord that createDictionary opens, and the text is only kept once
                // closeDictionary commits.
                setName("GruntStruct");
                createDictionary();
                // InnerXml is the document's full markup, including the XML declaration that the
                // lookups later require as the first child.
                writeString(document.InnerXml);
                closeDictionary();
                return true;
            }
            catch
            {
                // The dialog starts from the requested file name and only lists .xml files.
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.DefaultExt = "xml";
                dialog.FileName = file;
                dialog.Filter = "XML файлы|*.xml";
                dialog.Title = "Выбор файла структуры грунтов";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        document.Load(dialog.FileName);
                        setName("GruntStruct");
                        createDictionary();
                        writeString(document.InnerXml);
                        closeDictionary();
                        return true;
                    }
                    catch
                    {
                        // A failure after createDictionary would leave the entry and transaction
                        // open, so they are closed before returning false; closeDictionary does
                        // nothing when nothing was opened.
                        closeDictionary();
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Runs the same storing sequence as loadXmlFile, but from an exact path with no search and
        /// no dialog; any exception gives false.
        /// </summary>
        public static bool loadExXmlFile(string filePath)
        {

            try
            {
                document.Load(filePath);
                setName("GruntStruct");
                createDictionary();
                writeString(document.InnerXml);
                closeDictionary();
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Restores the shared document from the text stored in the drawing: it opens the
        /// GruntStruct entry, reads the chunks back and parses them. Returns false when the drawing
        /// has no such entry or the text is not well-formed XML. The entry is closed on both the
        /// parse-failure and the success paths.
        /// </summary>
        public static bool loadXmlDictionary()
        {
            setName("GruntStruct");

            // When openDictionary fails, no entry is left open and the document keeps its previous
            // contents.
            if (openDictionary())
            {
                string str = readString();
                
                try
                {
                    // LoadXml parses the text itself, unlike Load in the file methods, which takes
                    // a path.
                    document.LoadXml(str);
                }
                catch
                {
                    closeDictionary();
                    return false;
                }

                closeDictionary();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Splits a grunt code string into one of two results. A leading '|' marks the new form,
        /// which is parsed into info; anything else goes to parseOldCodeString and fills oldInfo. A
        /// blank string returns at once, leaving isNewCode and both results untouched.
        /// </summary>
        public static void parseCodeString(string codeString, ref bool isNewCode, ref OLDGRUNTINFO oldInfo, ref GRUNTINFO info)
        {
            // Trimming first means leading spaces do not hide the marker: "  |G1" is still read as
            // the new form.
            string fCodeString= codeString.Trim();

            if (fCodeString.Length <= 0)
            { return; }

            // isNewCode is reset only after the string is known to be non-blank, so a blank input
            // leaves the caller's value in place.
            isNewCode = false;

            if (fCodeString[0] == '\x007c') // код '|'
            { 
                isNewCode = true; 
            }

            if (!isNewCode)
            {
                parseOldCodeString(ref fCodeString, ref oldInfo);
                return;         // обработка старого кода
            }

            // New form: '|', then the grunt code, then '|'-separated properties written code:value
            // or code:value:col. Example: "|G1|MZ:1|V:2:3" gives gruntCode "G1" and two records,
            // (MZ, 1) and (V, 2) with col 3.
            char[] delimiter = { '\x007c' }; // код |

            // The leading '|' is dropped first; otherwise Split would return an empty first item
            // and the grunt code would land at index 1.
            fCodeString = fCodeString.Substring(1);
            string[] stringCodeArray = fCodeString.Split(delimiter);

            // Split returns at least one item, so the first item is always taken as the grunt
            // code, even when it is empty, as for "|".
            if (stringCodeArray.Length > 0) { info.gruntCode = stringCodeArray[0]; }

            for (int i = 1; i < stringCodeArray.Length; i++)
            {
                string propCodeString = stringCodeArray[i];

                char[] propDelimiter = { '\x003a' }; // код ':'

                string[] props = propCodeString.Split(propDelimiter);

                // Segments without a ':' are skipped, as are the empty segments that "||"
                // produces, and parts after the third are ignored. Records are appended to
                // info.propList, so the caller must pass an existing list.
                if (props.Length > 1)
                {
                    PROPERTYRECORD propRecord = new PROPERTYRECORD();
                    propRecord.propCode = props[0];
                    propRecord.valueCode = props[1];
                    // colCode is set only when a third part is given; findGruntHatches uses it to
                    // pick an INCLUSION element.
                    if (props.Length > 2) { propRecord.colCode = props[2]; }
                    info.propList.Add(propRecord);
                }
            }

        }
                
        /// <summary>
        /// Returns the display value for the first property of a code string, or a single space
        /// when nothing matches. For new codes the XML is searched for the GRUNT with the grunt
        /// code, then the PROPERTY with the first property's code, then the ROW with its value
        /// code, and that row's value attribute is returned. For old codes the known consistency
        /// values are returned as fixed text instead.
        /// </summary>
        public static string getFirstPropertyValue(string codeString)
        {
            string str = " ";

            bool isNewCode = false;
            OLDGRUNTINFO oldInfo = new OLDGRUNTINFO();
            GRUNTINFO info = new GRUNTINFO(); 

            parseCodeString(codeString, ref isNewCode, ref oldInfo, ref info);

            string gruntCode = "";
            string propCode = "";
            string valueCode = "";

            // Without properties, propCode and valueCode stay empty, so the search below can only
            // match elements whose code attribute is empty or absent.
            if (isNewCode)
            {
                gruntCode = info.gruntCode;
                if (info.propList.Count > 0)
                {
                    // Only the first property is used; later properties of the code do not change
                    // the result.
                    PROPERTYRECORD prop = info.propList[0];
                    propCode = prop.propCode;
                    valueCode = prop.valueCode;
                }
            }
            else
            {
                // A consistency of -1 means no E marker was found; a value outside the seven
                // listed cases falls through to the XML search.
                if (oldInfo.consist >= 0)
                {
                    switch (oldInfo.consist)
                    {
                        case (int)CONSIST_VALUES.CCV_HARD: { str = "Твердая"; return str; }
                        case (int)CONSIST_VALUES.CCV_SEMIHARD: { str = "Полутвердая"; return str; }
                        case (int)CONSIST_VALUES.CCV_TGPLASTIC: { str = "Тугопластичная"; return str; }
                        case (int)CONSIST_VALUES.CCV_PLASTIC: { str = "Пластичная"; return str; }
                        case (int)CONSIST_VALUES.CCV_SOFTPLASTIC: { str = "Мягкопластичная"; return str; }
                        case (int)CONSIST_VALUES.CCV_TKPLASTIC: { str = "Текучепластичная"; return str; }
                        case (int)CONSIST_VALUES.CCV_LIQUID: { str = "Текучая"; return str; }
                    }
                }
            }

            // For old codes that reach this point, gruntCode, propCode and valueCode are still
            // empty, so the search only matches elements whose code attribute is empty or absent,
            // because readCodeAttr leaves its output empty then.
            if (document == null) { return str; };

            XmlNode currentNode = null;

            // The first child must be the XML declaration and its next sibling the GRUNTS element;
            // a document without a declaration, or with a comment between the two, yields the
            // default.
            currentNode = document.FirstChild;

            if (currentNode == null) { return str; }

            if (currentNode.NodeType != XmlNodeType.XmlDeclaration) { return str; }

            currentNode = currentNode.NextSibling;

            if (currentNode == null) { return str; }

            // The root name is compared exactly, so it must be GRUNTS in that case.
            if (currentNode.NodeType != XmlNodeType.Element || !currentNode.Name.Equals("GRUNTS")) { return str; }

            // fpValue is passed by reference and is only overwritten by a matching ROW, so str
            // keeps its default when nothing matches.
            readXMLgrunts(currentNode, gruntCode, propCode, valueCode, ref str);

            return str;
        }

        /// <summary>
        /// Recursive walk for getFirstPropertyValue. GRUNTS and GROUP pass straight through to
        /// their children, while GRUNT and PROPERTY are entered only when their code matches, so a
        /// ROW is reached only under the matching grunt and property. Non-element nodes and
        /// elements with other names end the branch. When several rows match, the last one visited
        /// wins. Example: codes G1, V and 2 reach GRUNT code=G1, PROPERTY code=V, ROW code=2
        /// value=x, giving x.
        /// </summary>
        private static void readXMLgrunts(XmlNode currentNode, string gruntCode, string propCode, string valueCode, ref string fpValue)
        {

            if (currentNode.NodeType != XmlNodeType.Element) { return; }

            if (currentNode.Name.Equals("GRUNTS"))
            {
                foreach (XmlNode node in currentNode.ChildNodes)
                {
                    readXMLgrunts(node, gruntCode, propCode, valueCode, ref fpValue);
                }
            }
            else if (currentNode.Name.Equals("GROUP"))
            {
                foreach (XmlNode node in currentNode.ChildNodes)
                {
                    readXMLgrunts(node, gruntCode, propCode, valueCode, ref fpValue);
                }
            }
            else if (currentNode.Name.Equals("GRUNT"))
            {

                string codeAttr = "";

                readCodeAttr(currentNode, ref codeAttr);

                // Only a GRUNT whose code equals the requested grunt code is entered; other grunts
                // and everything under them are skipped.
                if (codeAttr.Equals(gruntCode))
                {
                    foreach (XmlNode node in currentNode.ChildNodes)
                    {
                        readXMLgrunts(node, gruntCode, propCode, valueCode, ref fpValue);
                    }
                }

            }
            else if (currentNode.Name.Equals("PROPERTY"))
            {

                string codeAttr = "";

                readCodeAttr(currentNode, ref codeAttr);

                if (codeAttr.Equals(propCode))
                {
                    foreach (XmlNode node in currentNode.ChildNodes)
                    {
                        readXMLgrunts(node, gruntCode, propCode, valueCode, ref fpValue);
                    }
                }
            }
            else if (currentNode.Name.Equals("ROW"))
            { 
                string valueAttr = "";
                string codeAttr = "";

                readValueCodeAttr(currentNode, ref valueAttr, ref codeAttr);

                if (codeAttr.Equals(valueCode)) { fpValue = valueAttr; }
            }
        }

        /// <summary>
        /// Copies the element's code attribute into code; without one, code keeps the caller's
        /// value, which is an empty string in every call here.
        /// </summary>
        private static void readCodeAttr(XmlNode node, ref string code)
        {
            foreach (XmlAttribute attrib in node.Attributes)
            {
                if (attrib.Name == "code")
                {
                    code = attrib.Value;
                }
            }
        }

        /// <summary>
        /// Copies the value and code attributes of a ROW; each output keeps the caller's value when
        /// its attribute is absent.
        /// </summary>
        private static void readValueCodeAttr(XmlNode node, ref string value, ref string code)
        {
            foreach (XmlAttribute attrib in node.Attributes)
            {
                if (attrib.Name == "value")
                {
                    value = attrib.Value;
                }

                if (attrib.Name == "code")
                {
                    code = attrib.Value;
                }
            }
        }

        /// <summary>
        /// Parses the older code form: a fixed name at the very start, optionally followed at once
        /// by a {scale} group, then two- or three-letter markers found anywhere in the string, each
        /// group of markers setting a numeric field and sometimes a scale text. Every local starts
        /// at -1, empty or false and is copied to gruntInfo at the end, even for an empty string.
        /// Within a group the first marker tested wins, not the first one in the string.
        /// </summary>
        public static void parseOldCodeString(ref string hatchStr, ref OLDGRUNTINFO gruntInfo)
        {
            string grunt = "";
            string gruntscale = "";

            int prochnost = -1;
            string prochnostscale = "";

            int consist = -1;

            int vlagnost = -1;

            int prosloi = -1;
            string prosloiscale = "";

            int primesi = -1;
            string primesiscale = "";

            int inclusion = -1;
            string inclusionscale = "";

            int col = -1;
            int gransostav = -1;

            bool merzlota = false;

            if (hatchStr.Length > 0)
            {
                int i;

                // Names are tested only as a prefix at index 0, and the Length check keeps
                // Substring in range. The brace text is read at fixed offsets: '{' right after the
                // name, the text one further. Example: "Глина{1.5}E2" gives grunt Глина, '{' at 5,
                // '}' found at 9 and gruntscale Substring(6, 3) = "1.5".
                if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Алевролит")
                {
                    grunt = "Алевролит";
                    try
                    {
                        // Substring throws when the string is exactly the name, and the empty
                        // catch turns that into no scale; an empty group "{}" or a missing '}'
                        // also leaves gruntscale empty, because j must lie past the start index.
                        if (hatchStr.Substring(9, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 10);
                            if (j > 10)
                            {
                                gruntscale = hatchStr.Substring(10, j - 10);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Ангидрит")
                {
                    grunt = "Ангидрит";
                    try
                    {
                        if (hatchStr.Substring(8, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 9);
                            if (j > 9)
                            {
                                gruntscale = hatchStr.Substring(9, j - 9);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Аргиллит")
                {
                    grunt = "Аргиллит";
                    try
                    {
                        if (hatchStr.Substring(8, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 9);
                            if (j > 9)
                            {
                                gruntscale = hatchStr.Substring(9, j - 9);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 4 && hatchStr.Substring(0, 4) == "Гипс")
                {
                    grunt = "Гипс";
                    try
                    {
                        if (hatchStr.Substring(4, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 5);
                            if (j > 5)
                            {
                                gruntscale = hatchStr.Substring(5, j - 5);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Доломит")
                {
                    grunt = "Доломит";
                    try
                    {
                        if (hatchStr.Substring(7, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 8);
                            if (j > 8)
                            {
                                gruntscale = hatchStr.Substring(8, j - 8);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Известняк")
                {
                    grunt = "Известняк";
                    try
                    {
                        if (hatchStr.Substring(9, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 10);
                            if (j > 10)
                            {
                                gruntscale = hatchStr.Substring(10, j - 10);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Мел")
                {
                    grunt = "Мел";
                    try
                    {
                        if (hatchStr.Substring(3, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 4);
                            if (j > 4)
                            {
                                gruntscale = hatchStr.Substring(4, j - 4);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 7 && hatchStr.Substring(0, 7) == "Мергель")
                {
                    grunt = "Мергель";
                    try
                    {
                        if (hatchStr.Substring(7, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 8);
                            if (j > 8)
                            {
                                gruntscale = hatchStr.Substring(8, j - 8);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Песчаник")
                {
                    grunt = "Песчаник";
                    try
                    {
                        if (hatchStr.Substring(8, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 9);
                            if (j > 9)
                            {
                                gruntscale = hatchStr.Substring(9, j - 9);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Глина")
                {
                    grunt = "Глина";
                    try
                    {
                        if (hatchStr.Substring(5, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 6);
                            if (j > 6)
                            {
                                gruntscale = hatchStr.Substring(6, j - 6);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Суглинок")
                {
                    grunt = "Суглинок";
                    try
                    {
                        if (hatchStr.Substring(8, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 9);
                            if (j > 9)
                            {
                                gruntscale = hatchStr.Substring(9, j - 9);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Супесь")
                {
                    grunt = "Супесь";
                    try
                    {
                        if (hatchStr.Substring(6, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 7);
                            if (j > 7)
                            {
                                gruntscale = hatchStr.Substring(7, j - 7);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Заторфованные грунты")
                {
                    grunt = "Заторфованные грунты";
                    try
                    {
                        if (hatchStr.Substring(20, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 21);
                            if (j > 21)
                            {
                                gruntscale = hatchStr.Substring(21, j - 21);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 3 && hatchStr.Substring(0, 3) == "Илы")
                {
                    grunt = "Илы";
                    try
                    {
                        if (hatchStr.Substring(3, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 4);
                            if (j > 4)
                            {
                                gruntscale = hatchStr.Substring(4, j - 4);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 9 && hatchStr.Substring(0, 9) == "Сапропели")
                {
                    grunt = "Сапропели";
                    try
                    {
                        if (hatchStr.Substring(9, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 10);
                            if (j > 10)
                            {
                                gruntscale = hatchStr.Substring(10, j - 10);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Торфы")
                {
                    grunt = "Торфы";
                    try
                    {
                        if (hatchStr.Substring(5, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 6);
                            if (j > 6)
                            {
                                gruntscale = hatchStr.Substring(6, j - 6);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 5 && hatchStr.Substring(0, 5) == "Песок")
                {
                    grunt = "Песок";
                    try
                    {
                        if (hatchStr.Substring(5, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 6);
                            if (j > 6)
                            {
                                gruntscale = hatchStr.Substring(6, j - 6);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 22 && hatchStr.Substring(0, 22) == "Лесс и лессовидные илы")
                {
                    grunt = "Лесс и лессовидные илы";
                    try
                    {
                        if (hatchStr.Substring(22, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 23);
                            if (j > 23)
                            {
                                gruntscale = hatchStr.Substring(23, j - 23);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 18 && hatchStr.Substring(0, 18) == "Лессовидная супесь")
                {
                    grunt = "Лессовидная супесь";
                    try
                    {
                        if (hatchStr.Substring(18, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 19);
                            if (j > 19)
                            {
                                gruntscale = hatchStr.Substring(19, j - 19);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Лессовидный суглинок")
                {
                    grunt = "Лессовидный суглинок";
                    try
                    {
                        if (hatchStr.Substring(20, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 21);
                            if (j > 21)
                            {
                                gruntscale = hatchStr.Substring(21, j - 21);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Валуны")
                {
                    grunt = "Валуны";
                    try
                    {
                        if (hatchStr.Substring(6, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 7);
                            if (j > 7)
                            {
                                gruntscale = hatchStr.Substring(7, j - 7);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Галька")
                {
                    grunt = "Галька";
                    try
                    {
                        if (hatchStr.Substring(6, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 7);
                            if (j > 7)
                            {
                                gruntscale = hatchStr.Substring(7, j - 7);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Гравий")
                {
                    grunt = "Гравий";
                    try
                    {
                        if (hatchStr.Substring(6, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 7);
                            if (j > 7)
                            {
                                gruntscale = hatchStr.Substring(7, j - 7);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Дресва")
                {
                    grunt = "Дресва";
                    try
                    {
                        if (hatchStr.Substring(6, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 7);
                            if (j > 7)
                            {
                                gruntscale = hatchStr.Substring(7, j - 7);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 14 && hatchStr.Substring(0, 14) == "Обломки, глыбы")
                {
                    grunt = "Обломки, глыбы";
                    try
                    {
                        if (hatchStr.Substring(14, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 15);
                            if (j > 15)
                            {
                                gruntscale = hatchStr.Substring(15, j - 15);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 30 && hatchStr.Substring(0, 30) == "Щебень с супесным заполнителем")
                {
                    // This long name is tested before the plain Щебень prefix below; in the
                    // reverse order the shorter prefix would match first and this name could never
                    // be chosen.
                    grunt = "Щебень с супесным заполнителем";
                    try
                    {
                        if (hatchStr.Substring(30, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 31);
                            if (j > 31)
                            {
                                gruntscale = hatchStr.Substring(31, j - 31);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 6 && hatchStr.Substring(0, 6) == "Щебень")
                {
                    // Reached only when the longer Щебень name above did not match.
                    grunt = "Щебень";
                    try
                    {
                        if (hatchStr.Substring(6, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 7);
                            if (j > 7)
                            {
                                gruntscale = hatchStr.Substring(7, j - 7);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 8 && hatchStr.Substring(0, 8) == "Насыпной")
                {
                    grunt = "Насыпной";
                    try
                    {
                        if (hatchStr.Substring(8, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 9);
                            if (j > 9)
                            {
                                gruntscale = hatchStr.Substring(9, j - 9);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчаного состава")
                {
                    grunt = "Песчаного состава";
                    try
                    {
                        if (hatchStr.Substring(17, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 18);
                            if (j > 18)
                            {
                                gruntscale = hatchStr.Substring(18, j - 18);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 17 && hatchStr.Substring(0, 17) == "Песчано-гравийный")
                {
                    grunt = "Песчано-гравийный";
                    try
                    {
                        if (hatchStr.Substring(17, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 18);
                            if (j > 18)
                            {
                                gruntscale = hatchStr.Substring(18, j - 18);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (hatchStr.Length >= 20 && hatchStr.Substring(0, 20) == "Суглинистого состава")
                {
                    grunt = "Суглинистого состава";
                    try
                    {
                        if (hatchStr.Substring(20, 1) == "{")
                        {
                            int j = hatchStr.IndexOf('}', 21);
                            if (j > 21)
                            {
                                gruntscale = hatchStr.Substring(21, j - 21);
                            }
                        }
                    }
                    catch
                    { }
                }


                // Each marker search covers the whole string. Of St, As and Ls, the first present
                // in this order wins: "AsSt" yields CPV_STRAIGHT because St is tested first. St
                // takes no scale.
                if ((i = hatchStr.IndexOf("St", 0)) != -1) // 1
                {
                    prochnost = (int)PROCHNOST_VALUES.CPV_STRAIGHT;

                }
                else if ((i = hatchStr.IndexOf("As", 0)) != -1) // 2
                {

                    prochnost = (int)PROCHNOST_VALUES.CPV_ASLANT;

                    try
                    {
                        // The scale must follow the marker at once, since i+2 is the character
                        // after its two letters. Example: "As{2}" at i=0 finds '}' at 4 and gives
                        // prochnostscale Substring(3, 1) = "2".
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                prochnostscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    {}
                }
                else if ((i = hatchStr.IndexOf("Ls", 0)) != -1) // 3
                {

                    prochnost = (int)PROCHNOST_VALUES.CPV_LSLANT;

                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                prochnostscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }

                // Only the first of E1 to E6 present, in this order, sets consist; E1 and E2 take
                // no scale.
                if ((i = hatchStr.IndexOf("E1", 0)) != -1) // 0
                {
                    consist = (int)CONSIST_VALUES.CCV_HARD;
                }
                else if ((i = hatchStr.IndexOf("E2", 0)) != -1) // 1
                {
                    consist = (int)CONSIST_VALUES.CCV_SEMIHARD;
                }
                else if ((i = hatchStr.IndexOf("E3", 0)) != -1) // 2
                {
                    consist = (int)CONSIST_VALUES.CCV_TGPLASTIC;

                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                prochnostscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if ((i = hatchStr.IndexOf("E4", 0)) != -1) // 3
                {
                    consist = (int)CONSIST_VALUES.CCV_PLASTIC;

                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                prochnostscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if ((i = hatchStr.IndexOf("E5", 0)) != -1) // 4
                {
                    consist = (int)CONSIST_VALUES.CCV_SOFTPLASTIC;

                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                prochnostscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if ((i = hatchStr.IndexOf("E6", 0)) != -1) // 5
                {
                    consist = (int)CONSIST_VALUES.CCV_TKPLASTIC;

                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                prochnostscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }

                // Ts is tested before Hs and Ff, so it wins when several are present.
                if (hatchStr.IndexOf("Ts", 0) != -1) // 3
                {
                    vlagnost = (int)VLAGNOST_VALUES.CVV_WATER;
                }
                else if (hatchStr.IndexOf("Hs", 0) != -1) // 0
                {
                    vlagnost = (int)VLAGNOST_VALUES.CVV_HUM;
                }
                else if (hatchStr.IndexOf("Ff", 0) != -1) // 6
                {
                    vlagnost = (int)VLAGNOST_VALUES.CVV_FEM;
                }

                if (hatchStr.IndexOf("K1", 0) != -1) // 0
                {
                    consist = (int)COL_VALUES.CCV_ONE;
                }
                else if (hatchStr.IndexOf("K2", 0) != -1) // 1
                {
                    consist = (int)COL_VALUES.CCV_TWO;
                }
                else if (hatchStr.IndexOf("K3", 0) != -1) // 2
                {
                    consist = (int)COL_VALUES.CCV_THREE;
                }
                else if (hatchStr.IndexOf("K4", 0) != -1) // 3
                {
                    consist = (int)COL_VALUES.CCV_FOUR;
                }
                else if (hatchStr.IndexOf("K5", 0) != -1) // 4
                {
                    consist = (int)COL_VALUES.CCV_FIVE;
                }
                else if (hatchStr.IndexOf("K6", 0) != -1) // 5
                {
                    consist = (int)COL_VALUES.CCV_SIX;
                }
                else if (hatchStr.IndexOf("K7", 0) != -1) // 6
                {
                    consist = (int)COL_VALUES.CCV_SEVEN;
                }

                if (hatchStr.IndexOf("V1", 0) != -1) // 0
                {
                    vlagnost = (int)GRSOSTAV_VALUES.CGV_ONE;
                }
                else if (hatchStr.IndexOf("V2", 0) != -1) // 1
                {
                    vlagnost = (int)GRSOSTAV_VALUES.CGV_TWO;
                }
                else if (hatchStr.IndexOf("V3", 0) != -1) // 2
                {
                    vlagnost = (int)GRSOSTAV_VALUES.CGV_THREE;
                }

                // Sn wins over Cs, and either may carry a {scale} right after it, stored in
                // prosloiscale.
                if ((i = hatchStr.IndexOf("Sn", 0)) != -1) // 1
                {
                    prosloi = (int)PROSLOI_VALUES.CPV_ONE;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                prosloiscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    {}
                }
                else if ((i = hatchStr.IndexOf("Cs", 0)) != -1) // 2
                {
                    prosloi = (int)PROSLOI_VALUES.CPV_TWO;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                prosloiscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }
                
                // Sl wins over Pt, and the optional scale right after the marker goes to
                // primesiscale.
                if ((i = hatchStr.IndexOf("Sl", 0)) != -1) // 1
                {
                    primesi = (int)PRIMESI_VALUES.CPV_ONE;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                primesiscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    {
                    } 
                }
                else if ((i = hatchStr.IndexOf("Pt", 0)) != -1) // 2
                {
                    primesi = (int)PRIMESI_VALUES.CPV_TWO;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                primesiscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }

                // The six inclusion markers are tested in the fixed order Rb, Gr, Pb, Gs, Db, Dt;
                // only the first one present sets inclusion and its optional scale.
                if ((i = hatchStr.IndexOf("Rb", 0)) != -1)
                {
                    inclusion = (int)INCLUSION_VALUES.CIV_ONE;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                inclusionscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if ((i = hatchStr.IndexOf("Gr", 0)) != -1)
                {
                    inclusion = (int)INCLUSION_VALUES.CIV_TWO;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                inclusionscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if ((i = hatchStr.IndexOf("Pb", 0)) != -1) // 3
                {
                    inclusion = (int)INCLUSION_VALUES.CIV_THREE;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                inclusionscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if ((i = hatchStr.IndexOf("Gs", 0)) != -1) // 4
                {
                    inclusion = (int)INCLUSION_VALUES.CIV_FOUR;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                inclusionscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if ((i = hatchStr.IndexOf("Db", 0)) != -1) // 5
                {
                    inclusion = (int)INCLUSION_VALUES.CIV_FIVE;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                inclusionscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }
                else if ((i = hatchStr.IndexOf("Dt", 0)) != -1) // 6
                {
                    inclusion = (int)INCLUSION_VALUES.CIV_SIX;
                    try
                    {
                        if (hatchStr.Substring(i + 2, 1) == "{")
                        {
                            int k = hatchStr.IndexOf('}', i + 3);
                            if (k > i + 3)
                            {
                                inclusionscale = hatchStr.Substring(i + 3, k - i - 3);
                            }
                        }
                    }
                    catch
                    { }
                }

                // Tested in the order L25, L50, L15, so L25 wins when more than one is present;
                // these markers take no scale.
                if (hatchStr.IndexOf("L25", 0) != -1) // 1
                {
                    col = (int)COL_VALUES.CCV_L25;
                }
                else if (hatchStr.IndexOf("L50", 0) != -1) // 2
                {
                    col = (int)COL_VALUES.CCV_L50;
                }
                else if (hatchStr.IndexOf("L15", 0) != -1) // 0
                {
                    col = (int)COL_VALUES.CCV_L15;
                }

                // Lp, Av, Gt and Gv are tested in that order, and the first one present sets
                // gransostav.
                if (hatchStr.IndexOf("Lp", 0) != -1) // 0
                {
                    gransostav = (int)GRSOSTAV_VALUES.CGV_LP;
                }
                else if (hatchStr.IndexOf("Av", 0) != -1) // 1
                {
                    gransostav = (int)GRSOSTAV_VALUES.CGV_AV;
                }
                else if (hatchStr.IndexOf("Gt", 0) != -1) // 2
                {
                    gransostav = (int)GRSOSTAV_VALUES.CGV_GT;
                }
                else if (hatchStr.IndexOf("Gv", 0) != -1) // 3
                {
                    gransostav = (int)GRSOSTAV_VALUES.CGV_GV;
                }

                // Mz anywhere in the string sets merzlota; otherwise it stays false.
                if (hatchStr.IndexOf("Mz", 0) != -1) // true
                {
                    merzlota = true;
                }
            }

            // The results are copied here, outside the length check, so an empty string still
            // resets these fields to their defaults.
            gruntInfo.grunt = grunt;
            gruntInfo.gruntscale = gruntscale;

            gruntInfo.prochnost = prochnost;
            gruntInfo.prochnostscale = prochnostscale;

            gruntInfo.consist = consist;

            gruntInfo.vlagnost = vlagnost;

            gruntInfo.prosloi = prosloi;
            gruntInfo.prosloiscale = prosloiscale;

            gruntInfo.primesi = primesi;
            gruntInfo.primesiscale = primesiscale;

            gruntInfo.inclusion = inclusion;
            gruntInfo.inclusionscale = inclusionscale;

            gruntInfo.col = col;
            gruntInfo.gransostav = gransostav;

            gruntInfo.merzlota = merzlota;
        }

        /// <summary>
        /// New-form counterpart of the Mz marker: true as soon as any property has code MZ and
        /// value 1, compared exactly and case-sensitively. Example: properties (V, 2) and (MZ, 1)
        /// give true; (MZ, 0) alone gives false.
        /// </summary>
        public static bool isFrozen(GRUNTINFO info)
        {
            for (int i = 0; i < info.propList.Count;i++)
            {
                PROPERTYRECORD prop = info.propList[i];
                if (prop.propCode.Equals("MZ") && prop.valueCode.Equals("1")) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Collects the hatch names and scales for a parsed new-form code by walking the shared
        /// document. names and scales are parallel lists: every add, insert or replace touches the
        /// same index in both, so index n of one belongs to index n of the other. The same document
        /// shape checks as in getFirstPropertyValue apply, and nothing is added when they fail.
        /// </summary>
        public static void findGruntHatches(GRUNTINFO info, ref List<string> names, ref List<double> scales)
        {
            if (document == null) { return; };

            XmlNode currentNode = null;

            currentNode = document.FirstChild;

            if (currentNode == null) { return; }

            if (currentNode.NodeType != XmlNodeType.XmlDeclaration) { return; }

            currentNode = currentNode.NextSibling;

            if (currentNode == null) { return; }

            if (currentNode.NodeType != XmlNodeType.Element || !currentNode.Name.Equals("GRUNTS")) { return; }

            // The walk starts with no value code, no col code and inclusion off; each matched
            // PROPERTY supplies these for its own subtree.
            readXMLgrunts(currentNode, info, "", "", false, ref names, ref scales);
        }

        /// <summary>
        /// Recursive walk for findGruntHatches. valueCode, colCode and inclusion come from the
        /// nearest enclosing matched PROPERTY. The grunt's own hatch goes first, a property row can
        /// take the front place or append an extra hatch, and inclusion hatches are appended.
        /// </summary>
        private static void readXMLgrunts(XmlNode currentNode, GRUNTINFO info, string valueCode, string colCode, bool inclusion, ref List<string> names, ref List<double> scales)
        {

            // Text, comment and other non-element nodes are skipped.
            if (currentNode.NodeType != XmlNodeType.Element) { return; }

            if (currentNode.Name.Equals("GRUNTS"))
            {
                foreach (XmlNode node in currentNode.ChildNodes)
                {
                    readXMLgrunts(node, info, valueCode, colCode, inclusion, ref names, ref scales);
                }
            }
            else if (currentNode.Name.Equals("GROUP"))
            {
                foreach (XmlNode node in currentNode.ChildNodes)
                {
                    readXMLgrunts(node, info, valueCode, colCode, inclusion, ref names, ref scales);
                }
            }
            else if (currentNode.Name.Equals("GRUNT"))
            {
                string codeAttr = "";
                string hatchAttr = "";
                // 20 is the scale used when the element has no scale attribute or its value does
                // not parse.
                double scaleAttr = 20;

                readGruntCodeHatchAttr(currentNode, ref codeAttr, ref hatchAttr, ref scaleAttr);

                if (codeAttr.Equals(info.gruntCode)) // Найден основной код грунта
                {
                    // The grunt's own hatch is added before any child is visited, so it lands at
                    // index 0 when the lists start empty.
                    if (hatchAttr.Trim().Length > 0) // Есть штриховка для грунта в целом
                    {
                        names.Add(hatchAttr.Trim()); // На первое место
                        scales.Add(scaleAttr);
                    }

                    // Children are visited only for the matched grunt, so property hatches come
                    // from this grunt alone.
                    foreach (XmlNode node in currentNode.ChildNodes)
                    {
                        readXMLgrunts(node, info, valueCode, colCode, inclusion, ref names, ref scales);
                    }
                }

            }
            else if (currentNode.Name.Equals("PROPERTY"))
            {
                string codeAttr = "";
                bool inclusionAttr = false;

                // inclusionAttr starts false, so a PROPERTY without an inclusion attribute is
                // treated as an ordinary property.
                readCodeInclusionAttr(currentNode, ref codeAttr, ref inclusionAttr);

                // Only the first record with this property code is used, and the break keeps later
                // duplicates from walking the same subtree again; a PROPERTY with no matching
                // record is skipped together with its children.
                for (int i = 0; i < info.propList.Count; i++)
                {
                    PROPERTYRECORD prop = info.propList[i];
                    if (codeAttr.Equals(prop.propCode)) // Найден код свойства
                    {
                        foreach (XmlNode node in currentNode.ChildNodes)
                        {
                            readXMLgrunts(node, info, prop.valueCode, prop.colCode, inclusionAttr, ref names, ref scales);
                        }
                        break;
                    }
                }
            }
            else if (currentNode.Name.Equals("ROW"))
            {
                string valueAttr = "";
                string codeAttr = "";
                double scaleZam = 20;
                string hatchDop = "";
                double scaleDop = 20;

                // Given the argument order, valueAttr receives the row's code attribute, codeAttr
                // its rephatch, scaleZam its repscale, hatchDop its auxhatch and scaleDop its
                // auxscale.
                readPropvalCodeHatchAttr(currentNode, ref valueAttr, ref codeAttr, ref scaleZam, ref hatchDop, ref scaleDop);

                // A row applies when its code equals the value code of the property record that
                // led here.
                if (valueAttr.Equals(valueCode)) // Найден код свойства
                {
                    if (!inclusion)
                    {
                        // Это основной тип
                        int countBefore = names.Count;
                        // countBefore is taken before the aux hatch is appended, so an aux hatch
                        // alone never counts as an existing front entry. Example: starting from
                        // [H0], auxhatch A and rephatch R give [H0, A] and then [R, A]; starting
                        // empty they give [A] and then [R, A].
                        if (hatchDop.Trim().Length > 0) // Есть штриховка которая идёт вместо упоминания свойства через запятую
                        {
                            names.Add(hatchDop.Trim()); // Ложим её в конец 
                            scales.Add(scaleDop);
                        }

                        if (codeAttr.Trim().Length > 0) // Есть штриховка для этого свойства
                        {
                            if (countBefore > 0) // Уже есть блок штриховки для группового грунта в целом
                            {
                                // Index 0 is overwritten, normally the grunt's own hatch added
                                // earlier, and its scale becomes the repscale.
                                names[0] = codeAttr.Trim(); // Заменяем на скованный
                                scales[0] = scaleZam;
                            }
                            else
                            {
                                names.Insert(0, codeAttr.Trim()); // На первое место
                                scales.Insert(0, scaleZam);
                            }
                        }
                    }

                    // Inclusion rows add no hatch of their own; their INCLUSIONS children choose
                    // one by the record's col code.
                    if (inclusion)
                    {
                        // Это включения обрабатываем включения
                        foreach (XmlNode node in currentNode.ChildNodes) 
                        {
                            readXMLgrunts(node, info, valueCode, colCode, inclusion, ref names, ref scales);
                        }
                    }
                }
            }
            else if (currentNode.Name.Equals("INCLUSIONS"))
            {
                // Outside an inclusion property this whole subtree is ignored.
                if (inclusion)
                {
                    foreach (XmlNode node in currentNode.ChildNodes)
                    {
                        readXMLgrunts(node, info, valueCode, colCode, inclusion, ref names, ref scales);
                    }
                }
            }
            else if (currentNode.Name.Equals("INCLUSION"))
            {
                if (inclusion)
                {
                    string codeAttr = "";
                    string hatchAttr = "";
                    double scaleAttr = 20;

                    readGruntCodeHatchAttr(currentNode, ref codeAttr, ref hatchAttr, ref scaleAttr);

                    // Matches the col code taken from the property record's third part; an
                    // INCLUSION without a hatch adds nothing even when its code matches.
                    if (codeAttr.Equals(colCode) && hatchAttr.Trim().Length > 0) // Найден код количества включений и есть значение штриховки
                    {
                        names.Add(hatchAttr.Trim()); 
                        scales.Add(scaleAttr);
                    }
                }
            }

        }

        private static void readGruntCodeHatchAttr(XmlNode node, ref string code, ref string hatch, ref double scale)
        {
            foreach (XmlAttribute attrib in node.Attributes)
            {
                if (attrib.Name == "code")
                {
                    code = attrib.Value;
                }
                if (attrib.Name == "hatch")
                {
                    hatch = attrib.Value;
                }
                if (attrib.Name == "scale")
                {
                    try
                    {
                        scale = Convert.ToDouble(attrib.Value);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Reads a ROW's code, rephatch, repscale, auxhatch and auxscale attributes into the
        /// outputs in that order; absent or unparsable values keep the caller's defaults, and the
        /// scales are parsed as in readGruntCodeHatchAttr.
        /// </summary>
        private static void readPropvalCodeHatchAttr(XmlNode node, ref string code, ref string zam_hatch, ref double zam_scale, ref string dop_hatch, ref double dop_scale)
        {
            foreach (XmlAttribute attrib in node.Attributes)
            {
                if (attrib.Name == "code")
                {
                    code = attrib.Value;
                }
                if (attrib.Name == "rephatch")
                {
                    zam_hatch = attrib.Value;
                }
                if (attrib.Name == "repscale")
                {
                    try
                    {
                        zam_scale = Convert.ToDouble(attrib.Value);
                    }
                    catch
                    { }
                }
                if (attrib.Name == "auxhatch")
                {
                    dop_hatch = attrib.Value;
                }
                if (attrib.Name == "auxscale")
                {
                    try
                    {
                        dop_scale = Convert.ToDouble(attrib.Value);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Reads a PROPERTY's code and whether its inclusion attribute is exactly "On"; any other
        /// value, including "on", gives false, and an absent attribute keeps the caller's false.
        /// </summary>
        private static void readCodeInclusionAttr(XmlNode node, ref string code, ref bool inclusion)
        {
            foreach (XmlAttribute attrib in node.Attributes)
            {
                if (attrib.Name == "code")
                {
                    code = attrib.Value;
                }

                if (attrib.Name == "inclusion")
                {
                    inclusion = false;
                    if (attrib.Value.Equals("On"))
                    {
                        inclusion = true;
                    }
                }
            }
        }

    }
}
