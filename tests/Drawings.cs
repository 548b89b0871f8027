using System.IO;
using System.Linq;

namespace BelneNor.Tests
{
    /// <summary>
    /// Writes stand-in drawings: rows of "handle class owner name key=value ..." separated by
    /// spaces, with "-" for an empty name.
    /// </summary>
    public static class Drawings
    {
        /// <summary>
        /// A drawing with one unused item of each table kind beside used ones, and DGN data: the
        /// DGN linetype DGN-Dash is used by a layer, DGN-Dots only by an anonymous block.
        /// </summary>
        public static readonly string[] Sample =
        {
            "8 AcDbHeader 0 HEADER clayer=11 celtype=20 textstyle=30 dimstyle=40",
            "10 AcDbLayerTableRecord 3 0 ltype=21", "11 AcDbLayerTableRecord 3 Walls ltype=21",
            "12 AcDbLayerTableRecord 3 Old-Grid ltype=23", "15 AcDbLayerTableRecord 3 DGN-Border ltype=25",
            "20 AcDbLinetypeTableRecord 4 ByLayer", "21 AcDbLinetypeTableRecord 4 Continuous",
            "23 AcDbLinetypeTableRecord 4 DASHED", "24 AcDbLinetypeTableRecord 4 CENTER",
            "25 AcDbLinetypeTableRecord 4 DGN-Dash xdict=50", "26 AcDbLinetypeTableRecord 4 DGN-Dots xdict=52",
            "30 AcDbTextStyleTableRecord 5 Standard", "31 AcDbTextStyleTableRecord 5 Titles",
            "32 AcDbTextStyleTableRecord 5 ltypeshp.shx shape=1",
            "40 AcDbDimStyleTableRecord 6 Standard", "41 AcDbDimStyleTableRecord 6 Old-Dims",
            "48 AcDbRegAppTableRecord 7 ACAD", "49 AcDbRegAppTableRecord 7 OldApp",
            "50 AcDbDictionary 25 -", "51 AcDbLSDefinition 50 DGNLSDEF ref=91",
            "52 AcDbDictionary 26 -", "53 AcDbLSDefinition 52 DGNLSDEF ref=92",
            "60 AcDbBlockTableRecord 2 *Model_Space", "61 AcDbBlockTableRecord 2 *Paper_Space",
            "62 AcDbBlockTableRecord 2 Door", "63 AcDbBlockTableRecord 2 Chair", "65 AcDbBlockTableRecord 2 *U1",
            "70 AcDbLine 60 - layer=15 ltype=24", "72 AcDbBlockReference 60 - layer=11 block=62",
            "76 AcDbLine 65 - layer=10 ltype=26",
            "90 AcDbDictionary 1 ACAD_DGNLINESTYLECOMP", "91 AcDbLSStrokePatternComponent 90 {A-1}",
            "92 AcDbLSCompoundComponent 90 {A-2} ref=93", "93 AcDbLSSymbolComponent 90 {A-3} block=65",
            "95 AcDbLSStrokePatternComponent 90 {A-5}",
            "2 AcDbBlockTable 0 -", "3 AcDbLayerTable 0 -", "4 AcDbLinetypeTable 0 -", "5 AcDbTextStyleTable 0 -",
            "6 AcDbDimStyleTable 0 -", "7 AcDbRegAppTable 0 -", "1 AcDbDictionary 0 -"
        };

        public static string Write(string path, string version, params string[] rows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, new[] { version }.Concat(rows.Select(r => string.Join("\t", r.Split(' ').Select((f, i) => i == 3 && f == "-" ? "" : f)))));
            return path;
        }
    }
}
