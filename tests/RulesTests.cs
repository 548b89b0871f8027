/*
 * Checks the plug-in's helpers and purge rules. Short tests cover reading a drawing's version
 * code, formatting byte counts and sorting list view rows. The DGN test reads DgnRules into a
 * Database and calls three KeanStaticClass steps in order: find the DGN linetypes still in use,
 * drop the components they reach from the erase list, then erase the anonymous blocks that symbol
 * components name. The last test purges a drawing of junk and always-kept names and reads the
 * tables back through Entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using BelneNor.Other;
using Xunit;

namespace BelneNor.Tests
{
    [Collection("Plugin")]
    public class RulesTests
    {
        private readonly PluginFixture fx;

        public RulesTests(PluginFixture fixture)
        {
            fx = fixture;
        }

        [Fact]
        public void GetDwgVersionNamesTheCodeOrSaysUnknown()
        {
            Func<string, string> version = text =>
            {
                // The length and hash of the text make a separate file name for each text.
                string path = Path.Combine(fx.Folder, "version-" + text.Length + text.GetHashCode() + ".dwg");
                File.WriteAllText(path, text);
                return External.GetDwgVersion(path);
            };
            // "AC1027" followed by other text is recognised and named. An unrecognised code such
            // as "AC1099" is returned as it is. A shorter text, a missing file or a file locked by
            // another handle all give "Unknown".
            Assert.Equal("AutoCAD 2013", version("AC1027\nrest"));
            Assert.Equal("AC1099", version("AC1099"));
            Assert.Equal("Unknown", version("AC10"));
            Assert.Equal("Unknown", External.GetDwgVersion(Path.Combine(fx.Folder, "missing.dwg")));
            string locked = Path.Combine(fx.Folder, "locked.dwg");
            File.WriteAllText(locked, "AC1032");
            // FileShare.None keeps every other open out until the using block ends.
            using (new FileStream(locked, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.Equal("Unknown", External.GetDwgVersion(locked));
            }
        }

        [Fact]
        public void BytesToStringChangesUnitAt1024()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The invariant culture fixes the decimal separator as '.', so "1.5 KB" matches on any
            // machine.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // 1536 / 1024 = 1.5 KB, and 1048470 / 1024 = 1023.896 rounds to 1023.9 KB, still
                // below the MB step at 1048576 = 1024 * 1024. Likewise, 2621440 / 1048576 = 2.5
                // MB.
                Assert.Equal(new[] { "0 B", "1023 B", "1 KB", "1.5 KB", "1023.9 KB", "1 MB", "2.5 MB", "1 GB" },
                    new long[] { 0, 1023, 1024, 1536, 1048470, 1048576, 2621440, 1073741824 }.Select(External.BytesToString));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ColumnSorterComparesTheTextsOfSortColumn()
        {
            // Column 1 holds the sorted texts; because "alpha" sorts before "Beta" in ascending
            // order, the comparison is not ordinal.
            ListViewItem a = new ListViewItem(new[] { "1", "Beta" }), b = new ListViewItem(new[] { "2", "alpha" }), c = new ListViewItem(new[] { "3", "Gamma" });
            ListViewColumnSorter sorter = new ListViewColumnSorter() { SortColumn = 1, Order = SortOrder.Ascending };
            Func<ListViewItem[]> sorted = () =>
            {
                ArrayList rows = new ArrayList { a, b, c };
                rows.Sort(sorter);
                return rows.Cast<ListViewItem>().ToArray();
            };
            Assert.Equal(new[] { b, a, c }, sorted());
            sorter.Order = SortOrder.Descending;
            Assert.Equal(new[] { c, a, b }, sorted());
            sorter.Order = SortOrder.None;
            // With Order None each comparison must return 0, and OR-ing the three results gives 0
            // only if every one of them is 0.
            Assert.Equal(0, sorter.Compare(a, b) | sorter.Compare(c, b) | sorter.Compare(b, c));
        }

        /// <summary>
        /// There are five DGN linetypes, one for each kind of use. DGN-Current is the header's
        /// current linetype, DGN-Layer is used by a layer, and DGN-Entity by a line in model space.
        /// DGN-Anon is used only by a line inside anonymous block *U1, and DGN-None is used
        /// nowhere. The components are reached through the definitions' ref values and the
        /// compound's ref.
        /// </summary>
        private static readonly string[] DgnRules =
        {
            "8 AcDbHeader 0 HEADER celtype=20",
            "3 AcDbLayerTable 0 -", "10 AcDbLayerTableRecord 3 0 ltype=21", "11 AcDbLayerTableRecord 3 L ltype=22",
            "4 AcDbLinetypeTable 0 -", "21 AcDbLinetypeTableRecord 4 Continuous",
            "20 AcDbLinetypeTableRecord 4 DGN-Current xdict=30", "30 AcDbDictionary 20 -", "31 AcDbLSDefinition 30 DGNLSDEF",
            "22 AcDbLinetypeTableRecord 4 DGN-Layer xdict=32", "32 AcDbDictionary 22 -", "33 AcDbLSDefinition 32 DGNLSDEF ref=91",
            "23 AcDbLinetypeTableRecord 4 DGN-Entity xdict=34", "34 AcDbDictionary 23 -", "35 AcDbLSDefinition 34 DGNLSDEF ref=92",
            "24 AcDbLinetypeTableRecord 4 DGN-Anon xdict=36", "36 AcDbDictionary 24 -", "37 AcDbLSDefinition 36 DGNLSDEF ref=94",
            "25 AcDbLinetypeTableRecord 4 DGN-None xdict=38", "38 AcDbDictionary 25 -", "39 AcDbLSDefinition 38 DGNLSDEF ref=95",
            "2 AcDbBlockTable 0 -", "60 AcDbBlockTableRecord 2 *Model_Space", "65 AcDbBlockTableRecord 2 *U1", "66 AcDbBlockTableRecord 2 *U2",
            "70 AcDbLine 60 - layer=10 ltype=23", "71 AcDbBlockReference 60 - layer=10 block=66", "76 AcDbLine 65 - layer=10 ltype=24",
            "1 AcDbDictionary 0 -", "90 AcDbDictionary 1 ACAD_DGNLINESTYLECOMP",
            "91 AcDbLSStrokePatternComponent 90 {S-1}", "92 AcDbLSCompoundComponent 90 {C-2} ref=93", "93 AcDbLSStrokePatternComponent 90 {S-3}",
            "94 AcDbLSStrokePatternComponent 90 {S-4}", "95 AcDbLSSymbolComponent 90 {Y-5} block=65", "96 AcDbLSStrokePatternComponent 90 {S-6}",
            "97 AcDbLSSymbolComponent 90 {Y-7} block=66"
        };

        /// <summary>
        /// For a dictionary the keys are entry names; for a symbol table each record is opened to
        /// read its name. The cast throws if owner is neither.
        /// </summary>
        private static Dictionary<string, ObjectId> Entries(Transaction tr, ObjectId owner)
        {
            DBObject o = tr.GetObject(owner, OpenMode.ForRead);
            return o is DBDictionary
                ? ((DBDictionary)o).Cast<DBDictionaryEntry>().ToDictionary(e => e.Key, e => e.Value)
                : ((SymbolTable)o).Cast<ObjectId>().ToDictionary(id => ((SymbolTableRecord)tr.GetObject(id, OpenMode.ForRead)).Name);
        }

        private static string[] Names(Dictionary<string, ObjectId> all, ObjectIdCollection ids)
        {
            // The order of the all dictionary is kept, so expected arrays follow the order in
            // which the entries were enumerated.
            return all.Where(e => ids.Contains(e.Value)).Select(e => e.Key).ToArray();
        }

        [Fact]
        public void DgnRulesKeepWhatUsedLinetypesReachAndEraseTheRest()
        {
            Database db = new Database(false, true);
            db.ReadDwgFile(Drawings.Write(Path.Combine(fx.Folder, "dgn-rules.dwg"), "AC1032", DgnRules), FileOpenMode.OpenForReadAndAllShare, false, null);
            // CloseInput(true) reads the whole file in, so the database no longer needs the file
            // while the transaction runs.
            db.CloseInput(true);
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                Dictionary<string, ObjectId> ltypes = Entries(tr, db.LinetypeTableId);
                Dictionary<string, ObjectId> comps = Entries(tr, Entries(tr, db.NamedObjectsDictionaryId)["ACAD_DGNLINESTYLECOMP"]);
                Dictionary<string, ObjectId> blocks = Entries(tr, db.BlockTableId);
                ObjectIdCollection ids = new ObjectIdCollection(), strokes = new ObjectIdCollection();
                // The candidates are every linetype whose name starts with "DGN", and strokes
                // starts with every component in ACAD_DGNLINESTYLECOMP.
                ltypes.Where(l => l.Key.StartsWith("DGN")).ToList().ForEach(l => ids.Add(l.Value));
                comps.Values.ToList().ForEach(strokes.Add);

                // The returned collection holds the three linetypes that are used outside
                // anonymous blocks, and those are taken out of ids. DGN-Anon stays in ids with
                // DGN-None because only *U1 uses it.
                ObjectIdCollection keep = KeanStaticClass.PurgeLinetypesReferencedNotByAnonBlocks(db, tr, ids);
                Assert.Equal(new[] { "DGN-Current", "DGN-Layer", "DGN-Entity" }, Names(ltypes, keep));
                Assert.Equal(new[] { "DGN-Anon", "DGN-None" }, Names(ltypes, ids));

                // Components that a kept linetype reaches leave strokes: {S-1} through DGN-Layer,
                // and {C-2} plus, via its ref, {S-3} through DGN-Entity. What remains is {S-4},
                // used only by DGN-Anon, {Y-5}, {S-6} and {Y-7}.
                KeanStaticClass.PurgeStrokesReferencedByLinetypes(tr, keep, strokes);
                Assert.Equal(new[] { "{S-4}", "{Y-5}", "{S-6}", "{Y-7}" }, Names(comps, strokes));

                // For each symbol component, the component is erased and then the anonymous block
                // it names is passed on. *U1 ends up erased, while *U2 stays, and block reference
                // 71 in model space still inserts it.
                foreach (string symbol in new[] { "{Y-5}", "{Y-7}" })
                {
                    DBObject component = tr.GetObject(comps[symbol], OpenMode.ForWrite);
                    component.Erase();
                    KeanStaticClass.EraseReferencedAnonBlocks(tr, component);
                }
                Assert.True(blocks["*U1"].IsErased);
                Assert.False(blocks["*U2"].IsErased);
                Assert.False(blocks["*Model_Space"].IsErased);
            }
        }

        [Fact]
        public void TablePurgeKeepsTheNamesEveryDrawingKeeps()
        {
            // Each table holds names that must survive beside one Junk entry. These are layer "0",
            // Defpoints and the current layer (clayer=12); ByBlock, ByLayer and Continuous;
            // Standard and ACAD; and the X| names. The block table adds the model and paper space
            // blocks and the xref block XR, whose file does not exist.
            string dwg = Drawings.Write(Path.Combine(fx.Folder, "kept.dwg"), "AC1032", "8 AcDbHeader 0 HEADER clayer=12",
                "3 AcDbLayerTable 0 -", "10 AcDbLayerTableRecord 3 0", "11 AcDbLayerTableRecord 3 Defpoints", "12 AcDbLayerTableRecord 3 Current",
                "13 AcDbLayerTableRecord 3 X|Walls", "14 AcDbLayerTableRecord 3 Junk",
                "4 AcDbLinetypeTable 0 -", "20 AcDbLinetypeTableRecord 4 ByBlock", "21 AcDbLinetypeTableRecord 4 ByLayer",
                "22 AcDbLinetypeTableRecord 4 Continuous", "23 AcDbLinetypeTableRecord 4 X|Dash", "24 AcDbLinetypeTableRecord 4 Junk",
                "5 AcDbTextStyleTable 0 -", "30 AcDbTextStyleTableRecord 5 Standard", "31 AcDbTextStyleTableRecord 5 X|Notes", "32 AcDbTextStyleTableRecord 5 Junk",
                "6 AcDbDimStyleTable 0 -", "40 AcDbDimStyleTableRecord 6 Standard", "41 AcDbDimStyleTableRecord 6 Junk",
                "7 AcDbRegAppTable 0 -", "48 AcDbRegAppTableRecord 7 ACAD", "49 AcDbRegAppTableRecord 7 Junk",
                "2 AcDbBlockTable 0 -", "60 AcDbBlockTableRecord 2 *Model_Space", "61 AcDbBlockTableRecord 2 *Paper_Space",
                "62 AcDbBlockTableRecord 2 *Paper_Space0", "63 AcDbBlockTableRecord 2 XR path=missing.dwg",
                "64 AcDbBlockTableRecord 2 X|Door", "65 AcDbBlockTableRecord 2 Junk");
            Dictionary<string, string> report = DwgPurgeTests.Purge(fx, dwg);
            // Each of the six counts is 1, which is the Junk entry alone.
            Assert.Equal(Enumerable.Repeat("1", 6), new[] { "Layers", "Linetypes", "Text Styles", "Dimension Styles", "Registered Applications", "Blocks" }.Select(k => report[k]));
            using (Transaction tr = Active.Database.TransactionManager.StartTransaction())
            {
                Database db = Active.Database;
                // The keys that remain, in table order, show exactly which names were kept.
                Assert.Equal(new[] { "0", "Defpoints", "Current", "X|Walls" }, Entries(tr, db.LayerTableId).Keys);
                Assert.Equal(new[] { "ByBlock", "ByLayer", "Continuous", "X|Dash" }, Entries(tr, db.LinetypeTableId).Keys);
                Assert.Equal(new[] { "*Model_Space", "*Paper_Space", "*Paper_Space0", "XR", "X|Door" }, Entries(tr, db.BlockTableId).Keys);
                Assert.Equal(new[] { "Standard", "X|Notes" }, Entries(tr, db.TextStyleTableId).Keys);
            }
        }
    }
}
