/*
 * Helpers for the host drawing database and editor, each acting on whatever document is active
 * when it is called. DBRoutine finds that document's database and starts transactions, and the
 * other classes build on it. LayersManipulate opens every transaction through
 * DBRoutine.StartTransaction, while AddToModelSpace and the object searches open theirs directly
 * on the working database. The query methods catch errors and answer with null, false or whatever
 * they had gathered so far. ProjectUtils supplies a project folder path that ends in a backslash.
 */
using System;
using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using HostMgd.EditorInput;
using HostMgd.ApplicationServices;
using HostMgd.Runtime;
using Peldevio.Vars;

namespace Utils
{
    public sealed class ProjectUtils
    {
        public static string ProjectPath
        {
            get
            {
                // Falls back to a relative default folder when the variable is empty, and appends
                // a missing backslash, so "Proj" becomes "Proj\".
                string path = Variables.GtvComProjectPath;
                if (string.IsNullOrEmpty(path))
                    path = "Projects\\Project1\\";
                if (!path.EndsWith("\\"))
                    path += "\\";
                return path;
            }
        }
    }

    public sealed class EditorRoutine
    {
        /// <summary>
        /// Regenerates the active drawing without locking it, unlike WriteMessage below.
        /// </summary>
        public static void Regen()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            doc.Editor.Regen();
        }

        public static void WriteMessage(string message)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            {
                doc.Editor.WriteMessage(message);
            }
        }

        /// <summary>
        /// The caller owns the returned lock and must dispose it to release the document.
        /// </summary>
        public static DocumentLock LockDoc()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            return doc.LockDocument();
        }
    }

    public sealed class DBRoutine
    {
        /// <summary>
        /// Null when no document is active or reading it throws, so callers that dereference the
        /// result need an open drawing.
        /// </summary>
        public static Database WorkingDataBase
        {
            get
            {
                try
                {
                    Document doc = Application.DocumentManager.MdiActiveDocument;
                    if (doc == null)
                        return null;
                    return doc.Database;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns null instead of throwing when no database is available or the transaction can't
        /// start, so callers must check the result.
        /// </summary>
        public static Transaction StartTransaction()
        {
            Transaction transaction = null;
            try
            {
                Database destDataBase = WorkingDataBase;
                TransactionManager transactionManager = destDataBase.TransactionManager;
                transaction = transactionManager.StartTransaction();
            }
            catch
            {
                if (transaction != null)
                    transaction.Commit();
                return null;
            }
            return transaction;
        }

        /// <summary>
        /// Appends obj to model space, registers it as newly created so the commit adds it to the
        /// database, and returns its new id. An exception on the way propagates with nothing
        /// committed.
        /// </summary>
        public static ObjectId AddToModelSpace(Entity obj)
        {
            Database destDataBase = WorkingDataBase;
            TransactionManager transactionManager = destDataBase.TransactionManager;
            ObjectId objId = ObjectId.Null;
            using (Transaction transaction = transactionManager.StartTransaction())
            {
                try
                {
                    BlockTable bt = (BlockTable)transactionManager.GetObject(destDataBase.BlockTableId, OpenMode.ForRead, false);
                    BlockTableRecord btr = (BlockTableRecord)transactionManager.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite, false);
                    objId = btr.AppendEntity(obj);
                    transactionManager.AddNewlyCreatedDBObject(obj, true);
                    transaction.Commit();
                }
                finally
                {
                    transaction.Dispose();
                }
                return objId;
            }
        }

        /// <summary>
        /// Returns null when no transaction could start or GetObject throws.
        /// </summary>
        public static DBObject OpenObject(ObjectId id, OpenMode mode, bool openErased)
        {
            Transaction transaction = null;
            try
            {
                transaction = StartTransaction();
                if (transaction == null)
                    return null;
                return transaction.GetObject(id, mode, openErased);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Collects model-space entities whose Layer equals layerName exactly, case included;
        /// records that aren't entities are skipped.
        /// </summary>
        public static ObjectId[] GetAllObjectsOnLayer(string layerName)
        {
            Database db = WorkingDataBase;
            TransactionManager tm = db.TransactionManager;
            using (Transaction t = tm.StartTransaction())
            {
                ObjectIdCollection ids = new ObjectIdCollection();
                try
                {
                    BlockTable bt = (BlockTable)tm.GetObject(db.BlockTableId, OpenMode.ForRead, false);
                    BlockTableRecord btr = (BlockTableRecord)tm.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead, false);
                    foreach (ObjectId id in btr)
                    {
                        DBObject test = t.GetObject(id, OpenMode.ForRead, false);
                        if (test == null)
                            continue;
                        if (!(test is Entity))
                            continue;
                        Entity ent = (Entity)test;
                        if (ent.Layer != layerName)
                            continue;
                        ids.Add(ent.Id);
                    }
                    t.Commit();
                    // The ObjectIdCollection is copied into a plain array so callers get a
                    // fixed-size result.
                    ObjectId[] idsArray = new ObjectId[ids.Count];
                    for (int i = 0; i < ids.Count; i++)
                        idsArray[i] = ids[i];
                    return idsArray;
                }
                catch (System.Exception)
                {
                    t.Abort();
                    ObjectId[] idsArray = new ObjectId[ids.Count];
                    for (int i = 0; i < ids.Count; i++)
                        idsArray[i] = ids[i];
                    return idsArray;
                }
            }
        }

        /// <summary>
        /// Searches model space when modelSpace is true and paper space otherwise, matching each
        /// object's DXF class name, such as "LINE", against dxfName.
        /// </summary>
        public static ObjectId[] GetAllObjectsByDXFName(string dxfName, bool modelSpace)
        {
            Database db = WorkingDataBase;
            TransactionManager tm = db.TransactionManager;
            using (Transaction t = tm.StartTransaction())
            {
                ObjectIdCollection ids = new ObjectIdCollection();
                try
                {
                    BlockTable bt = (BlockTable)tm.GetObject(db.BlockTableId, OpenMode.ForRead, false);
                    BlockTableRecord btr = null;
                    if (modelSpace)
                        btr = (BlockTableRecord)tm.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead, false);
                    else
                        btr = (BlockTableRecord)tm.GetObject(bt[BlockTableRecord.PaperSpace], OpenMode.ForRead, false);
                    // Returns an empty array when the chosen space record could not be read.
                    if (btr == null)
                    {
                        t.Commit();
                        return new ObjectId[0];
                    }
                    foreach (ObjectId id in btr)
                    {
                        DBObject test = t.GetObject(id, OpenMode.ForRead, false);
                        if (test == null)
                            continue;
                        RXClass cls = test.GetRXClass();
                        if (cls == null)
                            continue;
                        // String.CompareTo is culture-aware, so this tests equality under the
                        // current culture, not ordinally.
                        if (cls.DxfName.CompareTo(dxfName) != 0)
                            continue;
                        ids.Add(test.Id);
                    }
                    t.Commit();
                    ObjectId[] idsArray = new ObjectId[ids.Count];
                    for (int i = 0; i < ids.Count; i++)
                        idsArray[i] = ids[i];
                    return idsArray;
                }
                catch (System.Exception)
                {
                    t.Abort();
                    ObjectId[] idsArray = new ObjectId[ids.Count];
                    for (int i = 0; i < ids.Count; i++)
                        idsArray[i] = ids[i];
                    return idsArray;
                }
            }
        }
    }

    public sealed class LayersManipulate
    {
        /// <summary>
        /// Scans the layer records and returns true at the first name match; with lookForErased
        /// false, erased records are skipped before they are opened. An exception during the scan
        /// is caught and gives false.
        /// </summary>
        public static bool IsLayer(string layerName, bool lookForErased)
        {
            using (Transaction trans = DBRoutine.StartTransaction())
            {
                try
                {
                    LayerTable layTable = (LayerTable)trans.GetObject(DBRoutine.WorkingDataBase.LayerTableId, OpenMode.ForRead, false);
                    if (layTable == null)
                    {
                        trans.Abort();
                        return false;
                    }
                    foreach (ObjectId objId in layTable)
                    {
                        if (!lookForErased && objId.IsErased)
                            continue;
                        LayerTableRecord layRec = (LayerTableRecord)trans.GetObject(objId, OpenMode.ForRead, lookForErased);
                        if (layRec.Name.CompareTo(layerName) == 0)
                        {
                            trans.Commit();
                            return true;
                        }
                    }
                    trans.Commit();
                    return false;
                }
                catch
                {
                    trans.Abort();
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true both when the layer is created and when it already exists, and false when
        /// something fails.
        /// </summary>
        public static bool MakeLayer(string layerName)
        {
            using (Transaction trans = DBRoutine.StartTransaction())
            {
                try
                {
                    LayerTable layTable = (LayerTable)trans.GetObject(DBRoutine.WorkingDataBase.LayerTableId, OpenMode.ForWrite, false);
                    if (layTable == null)
                    {
                        trans.Abort();
                        return false;
                    }
                    // IsLayer opens its own transaction, nested inside this one that is still
                    // open, and ignores erased layers.
                    if (!IsLayer(layerName, false))
                    {
                        LayerTableRecord layRec = new LayerTableRecord();
                        layRec.Name = layerName;
                        layTable.Add(layRec);
                        trans.TransactionManager.AddNewlyCreatedDBObject(layRec, true);
                        trans.Commit();
                        return true;
                    }
                    // Nothing changed, so the transaction is aborted instead of committed.
                    trans.Abort();
                    return true;
                }
                catch
                {
                    trans.Abort();
                    return false;
                }
            }
        }

        /// <summary>
        /// Sets IsOff to the opposite of visible, so visible false turns the layer off; returns
        /// false when no layer has that name.
        /// </summary>
        public static bool SetLayerVisible(string layerName, bool visible)
        {
            using (Transaction trans = DBRoutine.StartTransaction())
            {
                try
                {
                    LayerTable layTable = (LayerTable)trans.GetObject(DBRoutine.WorkingDataBase.LayerTableId, OpenMode.ForWrite);

                    if (layTable == null)
                        return false;
                    if (layTable.Has(layerName))
                    {
                        LayerTableRecord layRec = (LayerTableRecord)trans.GetObject(layTable[layerName], OpenMode.ForWrite);
                        layRec.IsOff = !visible;
                        trans.Commit();
                        return true;
                    }
                    trans.Commit();
                    return false;
                }
                catch
                {
                    trans.Abort();
                    return false;
                }
            }
        }
    }
}
