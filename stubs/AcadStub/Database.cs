// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.DatabaseServices): the drawing database.
// A stand-in drawing is plain text, not DWG. Its first line is the version code (AC1032, AC1027, ...);
// every other line is one object, its fields separated by tabs:
//   handle  class  owner  name-or-key  [key=value ...]
// The handle and owner are hexadecimal (owner 0 for the root objects: the named objects dictionary,
// the symbol tables and the AcDbHeader object). Each key=value names a handle the object points to:
// layer, ltype, block, style, xdict, ... ; path (an xref's file) and shape=1 (a shape-file text style)
// hold text. The AcDbHeader object points at what the drawing uses by default (clayer, celtype,
// textstyle, ...), so those stay referenced.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum DwgVersion
    {
        AC1015 = 1015,
        AC1018 = 1018,
        AC1021 = 1021,
        AC1024 = 1024,
        AC1027 = 1027,
        AC1032 = 1032,
        Current = AC1032
    }

    public enum FileOpenMode
    {
        OpenForReadAndReadShare,
        OpenForReadAndWriteNoShare,
        OpenForReadAndAllShare
    }

    public struct SecurityParameters
    {
    }

    public enum XrefStatus
    {
        NotAnXref,
        Resolved,
        FileNotFound
    }

    public class Database : IDisposable
    {
        private static readonly string[] tableClasses =
        {
            "AcDbBlockTable", "AcDbLayerTable", "AcDbLinetypeTable", "AcDbTextStyleTable", "AcDbDimStyleTable", "AcDbRegAppTable"
        };

        private static readonly string[] standardDictionaries =
        {
            "ACAD_GROUP", "ACAD_MLINESTYLE", "ACAD_MLEADERSTYLE", "ACAD_TABLESTYLE", "ACAD_PLOTSTYLENAME", "ACAD_MATERIAL", "ACAD_VISUALSTYLE"
        };

        private readonly Dictionary<string, DBObject> objects = new Dictionary<string, DBObject>();
        private readonly List<DBObject> order = new List<DBObject>();
        private readonly Dictionary<string, Database> xrefs = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
        private readonly TransactionManager transactionManager;
        private FileStream input;

        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            // Both arguments are ignored and the standard objects are always added. In AutoCAD,
            // buildDefaultDrawing false gives a database without them, to be filled by
            // ReadDwgFile.
            transactionManager = new TransactionManager(this);
            AddStandardObjects();
        }

        public TransactionManager TransactionManager
        {
            get { return transactionManager; }
        }

        public string OriginalFileName { get; private set; }

        public bool RetainOriginalThumbnailBitmap { get; set; }

        public SecurityParameters SecurityParameters
        {
            get { return new SecurityParameters(); }
        }

        public ObjectContextManager ObjectContextManager
        {
            get { return new ObjectContextManager(this); }
        }

        public ObjectId NamedObjectsDictionaryId
        {
            get { return Root("AcDbDictionary"); }
        }

        public ObjectId BlockTableId
        {
            get { return Root("AcDbBlockTable"); }
        }

        public ObjectId LayerTableId
        {
            get { return Root("AcDbLayerTable"); }
        }

        public ObjectId LinetypeTableId
        {
            get { return Root("AcDbLinetypeTable"); }
        }

        public ObjectId TextStyleTableId
        {
            get { return Root("AcDbTextStyleTable"); }
        }

        public ObjectId DimStyleTableId
        {
            get { return Root("AcDbDimStyleTable"); }
        }

        public ObjectId RegAppTableId
        {
            get { return Root("AcDbRegAppTable"); }
        }

        public ObjectId GroupDictionaryId
        {
            get { return NamedEntry("ACAD_GROUP"); }
        }

        public ObjectId MLStyleDictionaryId
        {
            get { return NamedEntry("ACAD_MLINESTYLE"); }
        }

        public ObjectId MLeaderStyleDictionaryId
        {
            get { return NamedEntry("ACAD_MLEADERSTYLE"); }
        }

        public ObjectId TableStyleDictionaryId
        {
            get { return NamedEntry("ACAD_TABLESTYLE"); }
        }

        public ObjectId PlotStyleNameDictionaryId
        {
            get { return NamedEntry("ACAD_PLOTSTYLENAME"); }
        }

        public ObjectId MaterialDictionaryId
        {
            get { return NamedEntry("ACAD_MATERIAL"); }
        }

        public ObjectId VisualStyleDictionaryId
        {
            get { return NamedEntry("ACAD_VISUALSTYLE"); }
        }

        /// <summary>
        /// The current linetype, as the header object names it.
        /// </summary>
        public ObjectId Celtype
        {
            get
            {
                DBObject header = order.FirstOrDefault(o => o.className == "AcDbHeader");
                return header == null ? ObjectId.Null : header.Ref("celtype");
            }
        }

        internal DBObject Find(string handle)
        {
            DBObject found;
            return handle != null && objects.TryGetValue(handle.ToUpperInvariant(), out found) ? found : null;
        }

        internal ObjectId IdOf(string handle)
        {
            DBObject found = Find(handle);
            return found == null ? ObjectId.Null : found.ObjectId;
        }

        private ObjectId Root(string className)
        {
            DBObject found = order.FirstOrDefault(o => o.ownerHandle == "0" && o.className == className);
            return found == null ? ObjectId.Null : found.ObjectId;
        }

        private ObjectId NamedEntry(string key)
        {
            DBDictionary nod = (DBDictionary)NamedObjectsDictionaryId.obj;
            return nod.Contains(key) ? nod.GetAt(key) : ObjectId.Null;
        }

        /// <summary>
        /// Reads a stand-in drawing. A file in another form fails with eFilerError, a file that another
        /// handle holds open with eFileSharingViolation. The file stays open until CloseInput.
        /// </summary>
        public void ReadDwgFile(string fileName, FileOpenMode mode, bool allowCPConversion, string password)
        {
            if (!File.Exists(fileName))
            {
                throw new Exception(ErrorStatus.FileNotFound);
            }
            try
            {
                input = new FileStream(fileName, FileMode.Open, mode == FileOpenMode.OpenForReadAndWriteNoShare ? FileAccess.ReadWrite : FileAccess.Read,
                    mode == FileOpenMode.OpenForReadAndAllShare ? FileShare.ReadWrite : mode == FileOpenMode.OpenForReadAndReadShare ? FileShare.Read : FileShare.None);
            }
            catch (IOException)
            {
                throw new Exception(ErrorStatus.FileSharingViolation);
            }
            catch (UnauthorizedAccessException)
            {
                throw new Exception(ErrorStatus.FileSharingViolation);
            }

            try
            {
                StreamReader reader = new StreamReader(input, Encoding.UTF8, false, 4096, true);
                Load(reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
            }
            catch (FormatException)
            {
                CloseInput(true);
                throw new Exception(ErrorStatus.FilerError);
            }
            OriginalFileName = Path.GetFullPath(fileName);
        }

        public void CloseInput(bool closeFile)
        {
            // closeFile is ignored and the file is always closed; AutoCAD leaves it open when
            // closeFile is false.
            if (input != null)
            {
                input.Dispose();
                input = null;
            }
        }

        private void Load(string[] lines)
        {
            int code;
            if (lines.Length == 0 || !lines[0].StartsWith("AC") || !int.TryParse(lines[0].Substring(2), out code) || !Enum.IsDefined(typeof(DwgVersion), code))
            {
                throw new FormatException();
            }
            objects.Clear();
            order.Clear();
            List<string[]> rows = new List<string[]>();
            foreach (string line in lines.Skip(1).Where(l => l.Trim().Length > 0))
            {
                string[] parts = line.Split('\t');
                long number;
                if (parts.Length < 4 || !long.TryParse(parts[0], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number) ||
                    !parts[1].StartsWith("AcDb") || !long.TryParse(parts[2], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number) ||
                    parts.Skip(4).Any(p => p.IndexOf('=') < 1) || rows.Any(r => string.Equals(r[0], parts[0], StringComparison.OrdinalIgnoreCase)))
                {
                    throw new FormatException();
                }
                rows.Add(parts);
            }
            foreach (string[] parts in rows)
            {
                string[] owner = rows.FirstOrDefault(r => string.Equals(r[0], parts[2], StringComparison.OrdinalIgnoreCase));
                Add(parts[0], parts[1], parts[2], parts[3], owner != null && owner[1] == "AcDbBlockTableRecord",
                    parts.Skip(4).Select(p => new KeyValuePair<string, string>(p.Substring(0, p.IndexOf('=')), p.Substring(p.IndexOf('=') + 1))));
            }
            AddStandardObjects();
        }

        /// <summary>
        /// Every drawing holds the named objects dictionary, the symbol tables and the standard
        /// dictionaries; a drawing that lacks one gets it, empty, as AutoCAD does.
        /// </summary>
        private void AddStandardObjects()
        {
            if (NamedObjectsDictionaryId.IsNull)
            {
                Add(NextHandle(), "AcDbDictionary", "0", "", false, null);
            }
            foreach (string table in tableClasses.Where(t => Root(t).IsNull))
            {
                Add(NextHandle(), table, "0", "", false, null);
            }
            DBObject nod = NamedObjectsDictionaryId.obj;
            foreach (string key in standardDictionaries.Where(k => !order.Any(o => o.ownerHandle == nod.handle && string.Equals(o.name, k, StringComparison.OrdinalIgnoreCase))))
            {
                Add(NextHandle(), "AcDbDictionary", nod.handle, key, false, null);
            }
            foreach (DBObject o in order)
            {
                o.children = order.Where(c => c.ownerHandle == o.handle).ToList();
            }
        }

        private string NextHandle()
        {
            return (objects.Keys.Select(h => long.Parse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).DefaultIfEmpty(0).Max() + 1).ToString("X");
        }

        private void Add(string handle, string className, string owner, string name, bool entity, IEnumerable<KeyValuePair<string, string>> fields)
        {
            DBObject obj = Create(className, entity);
            obj.db = this;
            obj.handle = handle.ToUpperInvariant();
            obj.className = className;
            obj.ownerHandle = owner.ToUpperInvariant();
            obj.name = name;
            if (fields != null)
            {
                obj.fields.AddRange(fields);
            }
            objects.Add(obj.handle, obj);
            order.Add(obj);
        }

        /// <summary>
        /// Objects that a block table record owns are entities.
        /// </summary>
        private DBObject Create(string className, bool entity)
        {
            switch (className)
            {
                case "AcDbDictionary":
                    return new DBDictionary();
                case "AcDbLinetypeTable":
                    return new LinetypeTable();
                case "AcDbBlockTableRecord":
                    return new BlockTableRecord();
                case "AcDbLayerTableRecord":
                    return new LayerTableRecord();
                case "AcDbTextStyleTableRecord":
                    return new TextStyleTableRecord();
            }
            if (className.EndsWith("Table"))
                return new SymbolTable();
            if (className.EndsWith("TableRecord"))
                return new SymbolTableRecord();
            return entity ? new Entity() : new DBObject();
        }

        /// <summary>
        /// Writes the drawing without its erased objects, the chosen version's code first.
        /// </summary>
        public void SaveAs(string fileName, bool bBakAndRename, DwgVersion version, SecurityParameters security)
        {
            // bBakAndRename and security are ignored, so no .bak copy is kept; AutoCAD first
            // renames an existing file to .bak when bBakAndRename is true.
            StringBuilder text = new StringBuilder("AC" + (int)version).Append('\n');
            foreach (DBObject o in order.Where(o => o.IsLive))
            {
                text.Append(o.handle).Append('\t').Append(o.className).Append('\t').Append(o.ownerHandle).Append('\t').Append(o.name);
                foreach (KeyValuePair<string, string> field in o.fields)
                {
                    text.Append('\t').Append(field.Key).Append('=').Append(field.Value);
                }
                text.Append('\n');
            }
            File.WriteAllText(fileName, text.ToString());
        }

        /// <summary>
        /// Takes out of ids every id that a live object other than its owner points to.
        /// </summary>
        public void Purge(ObjectIdCollection ids)
        {
            HashSet<DBObject> used = new HashSet<DBObject>();
            foreach (DBObject o in order.Where(o => o.IsLive))
            {
                foreach (DBObject target in o.References().Where(t => t.ownerHandle != o.handle))
                {
                    used.Add(target);
                }
            }
            foreach (ObjectId id in ids)
            {
                if (used.Contains(id.obj))
                {
                    ids.Remove(id);
                }
            }
        }

        /// <summary>
        /// Drops the references to objects the drawing doesn't hold.
        /// </summary>
        public void Audit(bool fixErrors, bool echo)
        {
            int errors = 0;
            foreach (DBObject o in order)
            {
                // fixErrors is ignored: dangling references are removed even when it is false,
                // whereas AutoCAD then only reports what it finds.
                errors += o.fields.RemoveAll(f => !DBObject.IsTextField(f.Key) && Find(f.Value) == null);
            }
            if (echo)
            {
                Console.WriteLine("Auditing: {0} errors found, {0} fixed", errors);
            }
        }

        /// <summary>
        /// Reads the file of each xref of this drawing.
        /// </summary>
        public void ResolveXrefs(bool useThreadEngine, bool doNewOnly)
        {
            // Both flags are ignored, and each xref file is only read into its own database,
            // cached by path. AutoCAD also adds the xref's symbol table records to the host as
            // dependent ones (XREF|Layer1).
            foreach (BlockTableRecord xref in XrefBlocks())
            {
                Xref(xref);
            }
        }

        private IEnumerable<BlockTableRecord> XrefBlocks()
        {
            return BlockTableId.obj.LiveChildren.OfType<BlockTableRecord>().Where(b => b.IsFromExternalReference);
        }

        private Database Xref(BlockTableRecord xref)
        {
            // An absolute PathName is used as it stands, and a relative one is taken from this
            // drawing's folder; no other place is searched. When the saved path fails, AutoCAD
            // also looks in the host's folder and in its support search paths.
            string path = Path.Combine(OriginalFileName == null ? Directory.GetCurrentDirectory() : Path.GetDirectoryName(OriginalFileName), xref.PathName);
            Database found;
            if (!xrefs.TryGetValue(path, out found))
            {
                try
                {
                    found = new Database(false, true);
                    found.ReadDwgFile(path, FileOpenMode.OpenForReadAndAllShare, false, null);
                    found.CloseInput(true);
                }
                catch (Exception)
                {
                    found = null;
                }
                xrefs[path] = found;
            }
            return found;
        }

        /// <summary>
        /// Node 0 is this drawing; then each xref, read from its own file, with the xrefs of xrefs
        /// marked as nested. A file that can't be read gives an unresolved node.
        /// </summary>
        public XrefGraph GetHostDwgXrefGraph(bool includeGhosts)
        {
            List<XrefGraphNode> nodes = new List<XrefGraphNode>();
            nodes.Add(new XrefGraphNode(Path.GetFileNameWithoutExtension(OriginalFileName ?? ""), this, XrefStatus.NotAnXref, false));
            AddXrefNodes(nodes, false, new HashSet<string>(StringComparer.OrdinalIgnoreCase) { OriginalFileName ?? "" });
            return new XrefGraph(nodes);
        }

        private void AddXrefNodes(List<XrefGraphNode> nodes, bool nested, HashSet<string> seen)
        {
            foreach (BlockTableRecord xref in XrefBlocks())
            {
                Database xdb = Xref(xref);
                nodes.Add(new XrefGraphNode(xref.Name, xdb, xdb == null ? XrefStatus.FileNotFound : XrefStatus.Resolved, nested));
                if (xdb != null && seen.Add(xdb.OriginalFileName))
                {
                    xdb.AddXrefNodes(nodes, true, seen);
                }
            }
        }

        public void Dispose()
        {
            CloseInput(true);
        }
    }

    public class XrefGraph
    {
        private readonly List<XrefGraphNode> nodes;

        internal XrefGraph(List<XrefGraphNode> graphNodes)
        {
            nodes = graphNodes;
        }

        public int NumNodes
        {
            get { return nodes.Count; }
        }

        public XrefGraphNode GetXrefNode(int index)
        {
            return nodes[index];
        }
    }

    public class XrefGraphNode
    {
        internal XrefGraphNode(string name, Database database, XrefStatus status, bool nested)
        {
            Name = name;
            Database = database;
            XrefStatus = status;
            IsNested = nested;
        }

        public string Name { get; private set; }

        public Database Database { get; private set; }

        public XrefStatus XrefStatus { get; private set; }

        public bool IsNested { get; private set; }
    }

    public class TransactionManager
    {
        private readonly Database db;
        private readonly List<Transaction> open = new List<Transaction>();

        internal TransactionManager(Database database)
        {
            db = database;
        }

        public Transaction StartTransaction()
        {
            Transaction tr = new Transaction(this);
            open.Add(tr);
            return tr;
        }

        internal void Erased(DBObject obj)
        {
            if (open.Count > 0)
            {
                open[open.Count - 1].erasedObjects.Add(obj);
            }
        }

        /// <summary>
        /// A committed transaction hands its erasures to the one around it; an ended one that was not
        /// committed takes them back.
        /// </summary>
        internal void End(Transaction tr, bool committed)
        {
            int index = open.IndexOf(tr);
            if (index < 0)
            {
                return;
            }
            open.RemoveAt(index);
            if (!committed)
            {
                // Only erasures are undone on abort here; AutoCAD undoes every change made to
                // objects opened in the transaction.
                tr.erasedObjects.ForEach(o => o.erased = false);
            }
            else if (index > 0)
            {
                open[index - 1].erasedObjects.AddRange(tr.erasedObjects);
            }
        }
    }

    public class Transaction : IDisposable
    {
        private readonly TransactionManager manager;
        internal readonly List<DBObject> erasedObjects = new List<DBObject>();

        internal Transaction(TransactionManager transactionManager)
        {
            manager = transactionManager;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            return GetObject(id, mode, false);
        }

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            if (id.IsNull)
            {
                throw new Exception(ErrorStatus.NullObjectId);
            }
            if (id.obj.IsErased && !openErased)
            {
                throw new Exception(ErrorStatus.WasErased);
            }
            // mode is ignored, so an object opened ForRead can still be erased; AutoCAD throws
            // eNotOpenForWrite when such an object is changed.
            return id.obj;
        }

        public void Commit()
        {
            manager.End(this, true);
        }

        public void Dispose()
        {
            manager.End(this, false);
        }
    }
}
