// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.DatabaseServices): ids, objects, tables and
// dictionaries of a stand-in drawing (see Database.cs for its plain text form). Only called members.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode
    {
        ForRead,
        ForWrite,
        ForNotify
    }

    public struct ObjectId : IEquatable<ObjectId>
    {
        internal readonly DBObject obj;

        internal ObjectId(DBObject o)
        {
            obj = o;
        }

        /// <summary>
        /// Finds the object from its old id pointer, as ObjectContext.UniqueIdentifier hands it out.
        /// </summary>
        public ObjectId(IntPtr value)
        {
            obj = DBObject.FromPointer(value);
        }

        public static ObjectId Null
        {
            get { return new ObjectId(); }
        }

        public bool IsNull
        {
            get { return obj == null; }
        }

        public bool IsValid
        {
            get { return obj != null; }
        }

        public bool IsErased
        {
            get { return obj != null && obj.IsErased; }
        }

        public RXClass ObjectClass
        {
            get { return obj == null ? null : obj.GetRXClass(); }
        }

        public bool Equals(ObjectId other)
        {
            return ReferenceEquals(obj, other.obj);
        }

        public override bool Equals(object other)
        {
            return other is ObjectId && Equals((ObjectId)other);
        }

        public override int GetHashCode()
        {
            return obj == null ? 0 : RuntimeHelpers.GetHashCode(obj);
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return !a.Equals(b);
        }

        public override string ToString()
        {
            return "(" + (obj == null ? "0" : obj.handle) + ")";
        }
    }

    public class ObjectIdCollection : IEnumerable
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();

        public int Count
        {
            get { return ids.Count; }
        }

        public void Add(ObjectId value)
        {
            ids.Add(value);
        }

        public void Remove(ObjectId value)
        {
            ids.Remove(value);
        }

        public bool Contains(ObjectId value)
        {
            return ids.Contains(value);
        }

        public IEnumerator GetEnumerator()
        {
            return ids.ToList().GetEnumerator();
        }
    }

    /// <summary>
    /// Collects what DBObject.DwgOut writes of an object's references.
    /// </summary>
    public abstract class DwgFiler
    {
        public abstract void WriteSoftPointerId(ObjectId value);
        public abstract void WriteHardOwnershipId(ObjectId value);
        public abstract void WriteHardPointerId(ObjectId value);
    }

    /// <summary>
    /// One object of a stand-in drawing: its handle, class, owner, name or key, and the handles it
    /// points to (key=value fields; path and shape hold text, not handles).
    /// </summary>
    public class DBObject : IDisposable
    {
        private static readonly Dictionary<long, WeakReference> pointers = new Dictionary<long, WeakReference>();
        private static long lastPointer;

        internal Database db;
        internal string handle;
        internal string className;
        internal string ownerHandle;
        internal string name;
        internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        internal List<DBObject> children = new List<DBObject>();
        internal bool erased;
        internal readonly long pointer;

        internal DBObject()
        {
            lock (pointers)
            {
                pointer = ++lastPointer;
                pointers[pointer] = new WeakReference(this);
            }
        }

        internal static DBObject FromPointer(IntPtr value)
        {
            lock (pointers)
            {
                WeakReference found;
                return pointers.TryGetValue(value.ToInt64(), out found) ? (DBObject)found.Target : null;
            }
        }

        internal static bool IsTextField(string key)
        {
            return key == "path" || key == "shape";
        }

        internal string Text(string key)
        {
            return fields.Where(f => f.Key == key).Select(f => f.Value).FirstOrDefault();
        }

        internal ObjectId Ref(string key)
        {
            string value = Text(key);
            return value == null ? ObjectId.Null : db.IdOf(value);
        }

        internal IEnumerable<DBObject> References()
        {
            return fields.Where(f => !IsTextField(f.Key)).Select(f => db.Find(f.Value)).Where(o => o != null);
        }

        internal DBObject Owner
        {
            get { return db.Find(ownerHandle); }
        }

        /// <summary>
        /// Not erased, and no owner above it erased.
        /// </summary>
        internal bool IsLive
        {
            get { return !erased && (Owner == null || Owner.IsLive); }
        }

        internal IEnumerable<DBObject> LiveChildren
        {
            get { return children.Where(c => !c.erased); }
        }

        public Database Database
        {
            get { return db; }
        }

        public ObjectId ObjectId
        {
            get { return new ObjectId(this); }
        }

        public ObjectId OwnerId
        {
            get { return Owner == null ? ObjectId.Null : Owner.ObjectId; }
        }

        public bool IsErased
        {
            get { return erased; }
        }

        public bool IsAProxy
        {
            get { return className.StartsWith("AcDbProxy"); }
        }

        public ObjectId ExtensionDictionary
        {
            get { return Ref("xdict"); }
        }

        public RXClass GetRXClass()
        {
            return new RXClass(className);
        }

        /// <summary>
        /// This does nothing here, since GetObject ignores the open mode; AutoCAD switches an
        /// object opened ForRead to ForWrite.
        /// </summary>
        public void UpgradeOpen()
        {
        }

        public void Erase()
        {
            if (!erased)
            {
                erased = true;
                db.TransactionManager.Erased(this);
            }
        }

        /// <summary>
        /// Files the object's references out: the owner as a soft pointer, the extension dictionary
        /// as hard ownership, every other reference as a hard pointer.
        /// </summary>
        public void DwgOut(DwgFiler filer)
        {
            // Only references are filed here; AutoCAD's DwgOut files all of the object's data
            // through the filer.
            filer.WriteSoftPointerId(OwnerId);
            foreach (KeyValuePair<string, string> field in fields.Where(f => !IsTextField(f.Key)))
            {
                if (field.Key == "xdict")
                {
                    filer.WriteHardOwnershipId(db.IdOf(field.Value));
                }
                else
                {
                    filer.WriteHardPointerId(db.IdOf(field.Value));
                }
            }
        }

        public void Dispose()
        {
        }
    }

    public class DBDictionary : DBObject, IEnumerable
    {
        private DBObject Entry(string key)
        {
            return LiveChildren.FirstOrDefault(c => string.Equals(c.name, key, StringComparison.OrdinalIgnoreCase));
        }

        public int Count
        {
            get { return LiveChildren.Count(); }
        }

        public bool Contains(string searchKey)
        {
            return Entry(searchKey) != null;
        }

        public ObjectId GetAt(string entryName)
        {
            DBObject found = Entry(entryName);
            if (found == null)
            {
                throw new Exception(ErrorStatus.KeyNotFound);
            }
            return found.ObjectId;
        }

        public IEnumerator GetEnumerator()
        {
            return LiveChildren.Select(c => new DBDictionaryEntry(c.name, c.ObjectId)).ToList().GetEnumerator();
        }
    }

    public struct DBDictionaryEntry
    {
        public DBDictionaryEntry(string key, ObjectId value)
            : this()
        {
            Key = key;
            Value = value;
        }

        public string Key { get; private set; }

        public ObjectId Value { get; private set; }
    }

    public class SymbolTable : DBObject, IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            return LiveChildren.Select(c => c.ObjectId).ToList().GetEnumerator();
        }
    }

    public class LinetypeTable : SymbolTable
    {
    }

    public class SymbolTableRecord : DBObject
    {
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Records that come from an xref carry its name before a bar (XREF|Layer1).
        /// </summary>
        public bool IsDependent
        {
            get { return name.Contains("|"); }
        }
    }

    public class BlockTableRecord : SymbolTableRecord, IEnumerable
    {
        public bool IsLayout
        {
            get { return name.StartsWith("*Model_Space", StringComparison.OrdinalIgnoreCase) || name.StartsWith("*Paper_Space", StringComparison.OrdinalIgnoreCase); }
        }

        public bool IsAnonymous
        {
            get { return name.StartsWith("*") && !IsLayout; }
        }

        public bool IsFromExternalReference
        {
            get { return !string.IsNullOrEmpty(PathName); }
        }

        public string PathName
        {
            get { return Text("path"); }
        }

        public IEnumerator GetEnumerator()
        {
            return LiveChildren.Select(c => c.ObjectId).ToList().GetEnumerator();
        }
    }

    public class LayerTableRecord : SymbolTableRecord
    {
        public ObjectId LinetypeObjectId
        {
            get { return Ref("ltype"); }
        }
    }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        public bool IsShapeFile
        {
            get { return Text("shape") == "1"; }
        }
    }

    public class Entity : DBObject
    {
        public ObjectId LinetypeId
        {
            get { return Ref("ltype"); }
        }
    }

    public abstract class UnderlayDefinition : DBObject
    {
        public static string GetDictionaryKey(Type underlayDefinitionType)
        {
            if (underlayDefinitionType == typeof(PdfDefinition))
                return "ACAD_PDFDEFINITIONS";
            if (underlayDefinitionType == typeof(DwfDefinition))
                return "ACAD_DWFDEFINITIONS";
            return "ACAD_DGNDEFINITIONS";
        }
    }

    public class PdfDefinition : UnderlayDefinition
    {
    }

    public class DwfDefinition : UnderlayDefinition
    {
    }

    public class DgnDefinition : UnderlayDefinition
    {
    }

    public abstract class ObjectContext
    {
        public abstract IntPtr UniqueIdentifier { get; }
    }

    /// <summary>
    /// An annotation scale: an AcDbScale entry of the ACAD_SCALELIST dictionary.
    /// </summary>
    public class AnnotationScale : ObjectContext
    {
        private readonly DBObject scale;

        internal AnnotationScale(DBObject obj)
        {
            scale = obj;
        }

        public override IntPtr UniqueIdentifier
        {
            get { return new IntPtr(scale.pointer); }
        }
    }

    public class ObjectContextCollection : IEnumerable
    {
        private readonly List<ObjectContext> contexts;

        internal ObjectContextCollection(IEnumerable<ObjectContext> items)
        {
            contexts = items.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return contexts.GetEnumerator();
        }
    }

    public class ObjectContextManager
    {
        private readonly Database db;

        internal ObjectContextManager(Database database)
        {
            db = database;
        }

        public ObjectContextCollection GetContextCollection(string collectionName)
        {
            DBDictionary nod = (DBDictionary)db.NamedObjectsDictionaryId.obj;
            if (collectionName != "ACDB_ANNOTATIONSCALES" || !nod.Contains("ACAD_SCALELIST"))
            {
                return null;
            }
            return new ObjectContextCollection(nod.GetAt("ACAD_SCALELIST").obj.LiveChildren.Select(c => (ObjectContext)new AnnotationScale(c)));
        }
    }
}
