using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;

namespace BelneNor.Other
{
    /// <summary>
    /// DGN line-style rules of the purge: which DGN linetypes stay, which stroke components the
    /// linetypes that stay still reach, and the anonymous blocks of an erased symbol component.
    /// </summary>
    public static class KeanStaticClass
    {
        private const string dgnLsDefName = "DGNLSDEF";

        /// <summary>
        /// Collects the hard pointers that an object files out.
        /// </summary>
        private class ReferenceFiler : DwgFiler
        {
            public ObjectIdCollection HardPointerIds = new ObjectIdCollection();

            public override void WriteSoftPointerId(ObjectId value)
            {
            }

            public override void WriteHardOwnershipId(ObjectId value)
            {
            }

            public override void WriteHardPointerId(ObjectId value)
            {
                if (!value.IsNull)
                {
                    HardPointerIds.Add(value);
                }
            }
        }

        private static ObjectIdCollection GetHardPointers(DBObject obj)
        {
            ReferenceFiler filer = new ReferenceFiler();
            obj.DwgOut(filer);
            return filer.HardPointerIds;
        }

        /// <summary>
        /// Takes out of ids, and returns, the linetypes that the current linetype, a layer or an
        /// entity outside the anonymous blocks uses; what stays in ids is purged.
        /// </summary>
        public static ObjectIdCollection PurgeLinetypesReferencedNotByAnonBlocks(Database db, Transaction tr, ObjectIdCollection ids)
        {
            List<ObjectId> used = new List<ObjectId>() { db.Celtype };

            foreach (ObjectId layerId in (SymbolTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead))
            {
                used.Add(((LayerTableRecord)tr.GetObject(layerId, OpenMode.ForRead)).LinetypeObjectId);
            }

            foreach (ObjectId btrId in (SymbolTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))
            {
                BlockTableRecord btr = (BlockTableRecord)tr.GetObject(btrId, OpenMode.ForRead);
                if (!btr.IsAnonymous)
                {
                    foreach (ObjectId entId in btr)
                    {
                        Entity ent = tr.GetObject(entId, OpenMode.ForRead) as Entity;
                        if (ent != null)
                        {
                            used.Add(ent.LinetypeId);
                        }
                    }
                }
            }

            ObjectIdCollection keep = new ObjectIdCollection();
            foreach (ObjectId id in ids)
            {
                if (used.Contains(id))
                {
                    keep.Add(id);
                }
            }
            foreach (ObjectId id in keep)
            {
                ids.Remove(id);
            }
            return keep;
        }

        /// <summary>
        /// Takes out of strokes every component that the DGNLSDEF entry of a kept linetype reaches,
        /// directly or through other components.
        /// </summary>
        public static void PurgeStrokesReferencedByLinetypes(Transaction tr, ObjectIdCollection tokeep, ObjectIdCollection strokes)
        {
            foreach (ObjectId ltId in tokeep)
            {
                DBObject lt = tr.GetObject(ltId, OpenMode.ForRead);
                if (!lt.ExtensionDictionary.IsNull)
                {
                    DBDictionary xdict = (DBDictionary)tr.GetObject(lt.ExtensionDictionary, OpenMode.ForRead);
                    if (xdict.Contains(dgnLsDefName))
                    {
                        KeepReachedStrokes(tr, tr.GetObject(xdict.GetAt(dgnLsDefName), OpenMode.ForRead), strokes);
                    }
                }
            }
        }

        private static void KeepReachedStrokes(Transaction tr, DBObject obj, ObjectIdCollection strokes)
        {
            foreach (ObjectId id in GetHardPointers(obj))
            {
                // A stroke leaves the collection before its own references are followed, so each is
                // visited once.
                if (strokes.Contains(id))
                {
                    strokes.Remove(id);
                    KeepReachedStrokes(tr, tr.GetObject(id, OpenMode.ForRead), strokes);
                }
            }
        }

        /// <summary>
        /// Erases the anonymous blocks that the erased symbol component used, unless something else
        /// still uses them.
        /// </summary>
        public static void EraseReferencedAnonBlocks(Transaction tr, DBObject obj)
        {
            ObjectIdCollection blocks = new ObjectIdCollection();
            foreach (ObjectId id in GetHardPointers(obj))
            {
                if (!id.IsErased)
                {
                    BlockTableRecord btr = tr.GetObject(id, OpenMode.ForRead) as BlockTableRecord;
                    if (btr != null && btr.IsAnonymous)
                    {
                        blocks.Add(id);
                    }
                }
            }

            obj.Database.Purge(blocks);
            foreach (ObjectId id in blocks)
            {
                tr.GetObject(id, OpenMode.ForWrite).Erase();
            }
        }
    }
}
