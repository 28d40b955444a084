// Stand-in for the CAD host's Teigha.DatabaseServices namespace: an in-memory drawing database (object ids,
// transactions, named dictionaries, Xrecords, layers, model space) that is saved to and read from a drawing file
// (XML here, not DWG), so that data stored in a drawing survives between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using HostMgd.ApplicationServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }

    public enum DxfCode { Text = 1, XTextString = 3, LayerName = 8, Real = 40, Int16 = 70, Int32 = 90, Bool = 290, ExtendedDataAsciiString = 1000 }

    public enum FindFileHint { Default = 0 }

    public struct ObjectId
    {
        internal ObjectId(Database database, long handle) { Database = database; Handle = handle; }

        public Database Database { get; }
        /// <summary>The object's handle in its drawing.</summary>
        public long Handle { get; }
        public static ObjectId Null { get { return default(ObjectId); } }
        public bool IsNull { get { return Database == null; } }
        public bool IsValid { get { return !IsNull && Database.Find(Handle) != null; } }
        public bool IsErased { get { DBObject o = IsNull ? null : Database.Find(Handle); return o == null || o.IsErased; } }

        public DBObject GetObject(OpenMode mode) { return Database.Open(this, false); }

        public static bool operator ==(ObjectId a, ObjectId b) { return a.Database == b.Database && a.Handle == b.Handle; }
        public static bool operator !=(ObjectId a, ObjectId b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is ObjectId id && id == this; }
        public override int GetHashCode() { return Handle.GetHashCode(); }
        public override string ToString() { return "(" + Handle + ")"; }
    }

    public class ObjectIdCollection : IEnumerable
    {
        readonly List<ObjectId> ids = new List<ObjectId>();
        public int Count { get { return ids.Count; } }
        public ObjectId this[int index] { get { return ids[index]; } }
        public void Add(ObjectId id) { ids.Add(id); }
        public IEnumerator GetEnumerator() { return ids.GetEnumerator(); }
    }

    public class Database : RXObject
    {
        static int counter;
        readonly Dictionary<long, DBObject> objects = new Dictionary<long, DBObject>();
        long nextHandle = 1;

        internal Database(bool buildDefaultDrawing)
        {
            Number = ++counter;
            TransactionManager = new TransactionManager(this);
            if (!buildDefaultDrawing) return;
            NamedObjectsDictionaryId = Add(new DBDictionary());
            BlockTable blocks = new BlockTable();
            BlockTableId = Add(blocks);
            blocks.Add(BlockTableRecord.ModelSpace, Add(new BlockTableRecord { Name = BlockTableRecord.ModelSpace }));
            blocks.Add(BlockTableRecord.PaperSpace, Add(new BlockTableRecord { Name = BlockTableRecord.PaperSpace }));
            LayerTable layers = new LayerTable();
            LayerTableId = Add(layers);
            layers.Add(new LayerTableRecord { Name = "0" });
        }

        internal int Number { get; }
        public string Filename { get; private set; }
        public TransactionManager TransactionManager { get; }
        public ObjectId NamedObjectsDictionaryId { get; private set; }
        public ObjectId BlockTableId { get; private set; }
        public ObjectId LayerTableId { get; private set; }

        public ObjectId CurrentSpaceId
        {
            get { return ((BlockTable)Find(BlockTableId.Handle))[BlockTableRecord.ModelSpace]; }
        }

        internal DBObject Find(long handle)
        {
            objects.TryGetValue(handle, out DBObject o);
            return o;
        }

        /// <summary>Gives the object a handle in this drawing (objects enter the drawing through their owner).</summary>
        internal ObjectId Add(DBObject obj)
        {
            if (!obj.ObjectId.IsNull) return obj.ObjectId;
            ObjectId id = new ObjectId(this, nextHandle++);
            objects[id.Handle] = obj;
            obj.ObjectId = id;
            TransactionManager.Added(obj);
            return id;
        }

        internal void Remove(DBObject obj)
        {
            objects.Remove(obj.ObjectId.Handle);
        }

        internal DBObject Open(ObjectId id, bool openErased)
        {
            if (id.IsNull || id.Database != this) throw new Teigha.Runtime.Exception(ErrorStatus.InvalidInput);
            DBObject o = Find(id.Handle);
            if (o == null || (o.IsErased && !openErased)) throw new Teigha.Runtime.Exception(ErrorStatus.InvalidInput);
            return o;
        }

        /// <summary>Writes every object of the drawing to the file, which becomes the drawing's name.</summary>
        public void SaveAs(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("drawing");
            doc.AppendChild(root);
            root.SetAttribute("next", nextHandle.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("nod", NamedObjectsDictionaryId.Handle.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("blocks", BlockTableId.Handle.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("layers", LayerTableId.Handle.ToString(CultureInfo.InvariantCulture));
            foreach (DBObject o in objects.Values.Where(o => !o.IsErased))
            {
                XmlElement e = doc.CreateElement("object");
                e.SetAttribute("handle", o.ObjectId.Handle.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("type", o.GetType().Name);
                o.Write(e);
                root.AppendChild(e);
            }
            doc.Save(fileName);
            Filename = Path.GetFullPath(fileName);
        }

        /// <summary>Reads a drawing file written by SaveAs into this (empty) database.</summary>
        public void ReadDwgFile(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlElement root = doc.DocumentElement;
            List<KeyValuePair<DBObject, XmlElement>> read = new List<KeyValuePair<DBObject, XmlElement>>();
            foreach (XmlElement e in root.SelectNodes("object"))
            {
                Type type = e.HasAttribute("wrapper") ? NrxGate.DatabaseServices.Entity.WrapperType(e.GetAttribute("wrapper"))
                    : typeof(DBObject).Assembly.GetType("Teigha.DatabaseServices." + e.GetAttribute("type"), true);
                DBObject o = (DBObject)Activator.CreateInstance(type, true);
                o.ObjectId = new ObjectId(this, long.Parse(e.GetAttribute("handle"), CultureInfo.InvariantCulture));
                objects[o.ObjectId.Handle] = o;
                read.Add(new KeyValuePair<DBObject, XmlElement>(o, e));
            }
            foreach (var pair in read) pair.Key.Read(pair.Value);
            nextHandle = long.Parse(root.GetAttribute("next"), CultureInfo.InvariantCulture);
            NamedObjectsDictionaryId = new ObjectId(this, long.Parse(root.GetAttribute("nod"), CultureInfo.InvariantCulture));
            BlockTableId = new ObjectId(this, long.Parse(root.GetAttribute("blocks"), CultureInfo.InvariantCulture));
            LayerTableId = new ObjectId(this, long.Parse(root.GetAttribute("layers"), CultureInfo.InvariantCulture));
            Filename = Path.GetFullPath(fileName);
        }

        internal static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    public class TransactionManager
    {
        readonly Database database;
        readonly List<Transaction> open = new List<Transaction>();

        internal TransactionManager(Database database) { this.database = database; }

        public Transaction TopTransaction
        {
            get { return open.Count == 0 ? null : open[open.Count - 1]; }
        }

        public Transaction StartTransaction()
        {
            Transaction tr = new Transaction(this);
            open.Add(tr);
            return tr;
        }

        /// <summary>
        /// The mode is ignored in this stub, so an object opened ForRead can still be changed; the
        /// host throws when an object that is not open for write is modified.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) { return database.Open(id, openErased); }

        /// <summary>
        /// Empty in this stub, because Database.Add already records each new object in the top
        /// transaction; in the host this call is what hands a new object to the transaction.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }

        internal void Added(DBObject obj)
        {
            TopTransaction?.added.Add(obj);
        }

        internal void End(Transaction tr, bool commit)
        {
            open.Remove(tr);
            if (commit) return;
            foreach (DBObject o in tr.added) database.Remove(o);
        }
    }

    /// <summary>Commit keeps what was done; Abort, or Dispose without Commit, takes back the objects added in it.</summary>
    public class Transaction : IDisposable
    {
        readonly TransactionManager manager;
        internal readonly List<DBObject> added = new List<DBObject>();
        bool ended;

        internal Transaction(TransactionManager manager) { this.manager = manager; }

        public TransactionManager TransactionManager { get { return manager; } }

        public DBObject GetObject(ObjectId id, OpenMode mode) { return manager.GetObject(id, mode, false); }
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased) { return manager.GetObject(id, mode, openErased); }
        /// <summary>
        /// forceOpenOnLockedLayer is ignored in this stub.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) { return manager.GetObject(id, mode, openErased); }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add) { }

        public void Commit() { if (!ended) { ended = true; manager.End(this, true); } }
        /// <summary>
        /// Abort here only removes the objects added during the transaction, while erasures and
        /// property changes stay; the host undoes every change made in an aborted transaction.
        /// </summary>
        public void Abort() { if (!ended) { ended = true; manager.End(this, false); } }
        public void Dispose() { Abort(); }
    }

    public class DBObject : RXObject
    {
        public ObjectId ObjectId { get; internal set; }
        public ObjectId Id { get { return ObjectId; } }
        public Database Database { get { return ObjectId.Database; } }
        public bool IsErased { get; private set; }
        /// <summary>
        /// Erase here only sets a flag, with no check that the object is open for write; the object
        /// stays in the drawing's table and SaveAs leaves it out.
        /// </summary>
        public void Erase() { IsErased = true; }
        /// <summary>
        /// Close does nothing in this stub.
        /// </summary>
        public void Close() { }

        /// <summary>Stores the object's own data in its element of the drawing file (stand-in only).</summary>
        internal virtual void Write(XmlElement e) { }
        internal virtual void Read(XmlElement e) { }

        internal static ObjectId ReadId(Database db, string handle)
        {
            return string.IsNullOrEmpty(handle) || handle == "0" ? ObjectId.Null : new ObjectId(db, long.Parse(handle, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>Named entries that own other objects; names compare without case, as the host's do.</summary>
    public class DBDictionary : DBObject
    {
        internal readonly SortedDictionary<string, ObjectId> entries = new SortedDictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        public bool Contains(string searchKey) { return entries.ContainsKey(searchKey); }

        public ObjectId GetAt(string entryName)
        {
            if (!entries.TryGetValue(entryName, out ObjectId id)) throw new Teigha.Runtime.Exception(ErrorStatus.KeyNotFound);
            return id;
        }

        public ObjectId SetAt(string searchKey, DBObject newValue)
        {
            ObjectId id = Database.Add(newValue);
            if (entries.TryGetValue(searchKey, out ObjectId old) && old != id) old.Database.Find(old.Handle)?.Erase();
            entries[searchKey] = id;
            return id;
        }

        public ObjectId Remove(string key)
        {
            ObjectId id = GetAt(key);
            entries.Remove(key);
            return id;
        }

        public void SetName(string oldName, string newName)
        {
            ObjectId id = Remove(oldName);
            entries[newName] = id;
        }

        internal override void Write(XmlElement e)
        {
            foreach (var entry in entries)
            {
                XmlElement x = e.OwnerDocument.CreateElement("entry");
                x.SetAttribute("key", entry.Key);
                x.SetAttribute("id", entry.Value.Handle.ToString(CultureInfo.InvariantCulture));
                e.AppendChild(x);
            }
        }

        internal override void Read(XmlElement e)
        {
            foreach (XmlElement x in e.SelectNodes("entry"))
            {
                entries[x.GetAttribute("key")] = ReadId(Database, x.GetAttribute("id"));
            }
        }
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public short TypeCode { get; }
        public object Value { get; }
    }

    public class ResultBuffer : IEnumerable, IDisposable
    {
        internal readonly List<TypedValue> values = new List<TypedValue>();

        public ResultBuffer() { }

        public void Add(TypedValue value) { values.Add(value); }
        public TypedValue[] AsArray() { return values.ToArray(); }
        public ResultBufferEnumerator GetEnumerator() { return new ResultBufferEnumerator(values); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public void Dispose() { }
    }

    public class ResultBufferEnumerator : IEnumerator
    {
        readonly List<TypedValue> values;
        int index = -1;

        internal ResultBufferEnumerator(List<TypedValue> values) { this.values = values; }

        public TypedValue Current { get { return values[index]; } }
        object IEnumerator.Current { get { return Current; } }
        public bool MoveNext() { return ++index < values.Count; }
        public void Reset() { index = -1; }
    }

    public class Xrecord : DBObject
    {
        public ResultBuffer Data { get; set; }

        internal override void Write(XmlElement e)
        {
            if (Data == null) return;
            foreach (TypedValue v in Data.values)
            {
                XmlElement x = e.OwnerDocument.CreateElement("value");
                x.SetAttribute("code", v.TypeCode.ToString(CultureInfo.InvariantCulture));
                if (v.Value != null)
                {
                    x.SetAttribute("type", v.Value.GetType().FullName);
                    x.InnerText = Database.Text(v.Value);
                }
                e.AppendChild(x);
            }
        }

        internal override void Read(XmlElement e)
        {
            XmlNodeList list = e.SelectNodes("value");
            if (list.Count == 0) return;
            Data = new ResultBuffer();
            foreach (XmlElement x in list)
            {
                object value = null;
                if (x.HasAttribute("type"))
                    value = Convert.ChangeType(x.InnerText, Type.GetType(x.GetAttribute("type")), CultureInfo.InvariantCulture);
                Data.Add(new TypedValue(int.Parse(x.GetAttribute("code"), CultureInfo.InvariantCulture), value));
            }
        }
    }

    /// <summary>A table of named records (block and layer tables).</summary>
    public class SymbolTable : DBObject, IEnumerable
    {
        internal readonly List<ObjectId> records = new List<ObjectId>();

        public bool Has(string key) { return Find(key) != null; }

        public ObjectId this[string key]
        {
            get
            {
                SymbolTableRecord r = Find(key);
                if (r == null) throw new Teigha.Runtime.Exception(ErrorStatus.KeyNotFound);
                return r.ObjectId;
            }
        }

        public ObjectId Add(SymbolTableRecord value)
        {
            ObjectId id = Database.Add(value);
            records.Add(id);
            return id;
        }

        internal void Add(string name, ObjectId id) { records.Add(id); }

        SymbolTableRecord Find(string key)
        {
            return records.Select(id => Database.Find(id.Handle)).OfType<SymbolTableRecord>()
                .FirstOrDefault(r => !r.IsErased && string.Equals(r.Name, key, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator GetEnumerator() { return records.GetEnumerator(); }

        internal override void Write(XmlElement e)
        {
            e.SetAttribute("records", string.Join(" ", records.Select(id => id.Handle.ToString(CultureInfo.InvariantCulture))));
        }

        internal override void Read(XmlElement e)
        {
            foreach (string h in e.GetAttribute("records").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                records.Add(ReadId(Database, h));
        }
    }

    public class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
        internal override void Write(XmlElement e) { e.SetAttribute("name", Name); }
        internal override void Read(XmlElement e) { Name = e.GetAttribute("name"); }
    }

    public class BlockTable : SymbolTable { }

    public class LayerTable : SymbolTable { }

    public class LayerTableRecord : SymbolTableRecord
    {
        public bool IsOff { get; set; }
        internal override void Write(XmlElement e) { base.Write(e); e.SetAttribute("off", IsOff ? "1" : "0"); }
        internal override void Read(XmlElement e) { base.Read(e); IsOff = e.GetAttribute("off") == "1"; }
    }

    /// <summary>A block: the entities it holds, in the order they were appended.</summary>
    public class BlockTableRecord : SymbolTableRecord, IEnumerable
    {
        public static string ModelSpace { get { return "*Model_Space"; } }
        public static string PaperSpace { get { return "*Paper_Space"; } }

        internal readonly List<ObjectId> entities = new List<ObjectId>();

        public ObjectId AppendEntity(Entity entity)
        {
            ObjectId id = Database.Add(entity);
            entities.Add(id);
            return id;
        }

        /// <summary>
        /// Erased entities are still enumerated here, while the host's block record skips them
        /// unless IncludingErased is used; only objects removed by an aborted transaction are left
        /// out.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return entities.Where(id => id.Database.Find(id.Handle) != null).ToList().GetEnumerator();
        }

        internal override void Write(XmlElement e)
        {
            base.Write(e);
            e.SetAttribute("entities", string.Join(" ", entities.Select(id => id.Handle.ToString(CultureInfo.InvariantCulture))));
        }

        internal override void Read(XmlElement e)
        {
            base.Read(e);
            foreach (string h in e.GetAttribute("entities").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                entities.Add(ReadId(Database, h));
        }
    }

    /// <summary>A drawn object: its layer and colour; the shapes derive from it.</summary>
    public class Entity : DBObject
    {
        public string Layer { get; set; } = "0";
        public int ColorIndex { get; set; } = 256;

        /// <summary>
        /// Empty in this stub, so the layer and colour keep their property defaults and do not take
        /// the database's current settings as they do in the host.
        /// </summary>
        public void SetDatabaseDefaults() { }

        internal override void Write(XmlElement e)
        {
            e.SetAttribute("layer", Layer);
            e.SetAttribute("color", ColorIndex.ToString(CultureInfo.InvariantCulture));
        }

        internal override void Read(XmlElement e)
        {
            Layer = e.GetAttribute("layer");
            ColorIndex = int.Parse(e.GetAttribute("color"), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The host's services. FindFile looks in the drawing's folder, the current folder and the folder of the
    /// plug-ins (the host's support path), in that order, and throws when the file is in none of them.
    /// </summary>
    public abstract class HostApplicationServices
    {
        class Services : HostApplicationServices { }

        public static HostApplicationServices Current { get; } = new Services();

        public static Database WorkingDatabase
        {
            // This always gives the active document's database, while in the host the working
            // database can be set to a different one.
            get { return Application.DocumentManager.MdiActiveDocument.Database; }
        }

        public string FindFile(string fileName, Database database, FindFileHint hint)
        {
            string name = Path.GetFileName(fileName.Replace('\\', '/'));
            List<string> folders = new List<string>();
            if (database != null && !string.IsNullOrEmpty(database.Filename)) folders.Add(Path.GetDirectoryName(database.Filename));
            folders.Add(Directory.GetCurrentDirectory());
            folders.Add(Path.GetDirectoryName(typeof(HostApplicationServices).Assembly.Location));
            foreach (string folder in folders)
            {
                string found = Directory.GetFiles(folder).FirstOrDefault(f => string.Equals(Path.GetFileName(f), name, StringComparison.OrdinalIgnoreCase));
                if (found != null) return found;
            }
            throw new Teigha.Runtime.Exception(ErrorStatus.FilerError);
        }
    }
}
