using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace BelneNor.Other {
    public partial class PurgeFunctions {
        /// <summary>
        /// Names that a drawing always keeps: layer 0 and Defpoints, the ByBlock, ByLayer and
        /// Continuous linetypes, the Standard styles and the ACAD application.
        /// </summary>
        private static readonly string[] alwaysKept = { "0", "Defpoints", "ByBlock", "ByLayer", "Continuous", "Standard", "ACAD" };

        /// <summary>
        /// Purge unreferenced blocks, registered applications, linetypes, dimension styles and text
        /// styles; layouts, xrefs and shape files stay.
        /// </summary>
        /// <param name="tableId">Object ID of the symbol table</param>
        /// <returns>How many purged/cancelled/error message</returns>
        private string PurgeGeneralTableItems(ObjectId tableId) {
            return PurgeTableRecords(tableId, rec => !(rec is BlockTableRecord && (((BlockTableRecord)rec).IsLayout || ((BlockTableRecord)rec).IsFromExternalReference)) &&
                                                     !(rec is TextStyleTableRecord && ((TextStyleTableRecord)rec).IsShapeFile));
        }

        private string PurgeLayers() {
            return PurgeTableRecords(_db.LayerTableId, rec => true);
        }

        /// <summary>
        /// Purge unreferenced shape files, which are held as text styles.
        /// </summary>
        private string PurgeShapes() {
            return PurgeTableRecords(_db.TextStyleTableId, rec => rec is TextStyleTableRecord && ((TextStyleTableRecord)rec).IsShapeFile);
        }

        private string PurgeVisualStyles() {
            return PurgeGeneralDictionaryItems(_db.VisualStyleDictionaryId);
        }

        /// <summary>
        /// Offers the table's records that candidate accepts to Database.Purge and erases what it
        /// leaves; xref-dependent records and the names every drawing keeps are never offered.
        /// </summary>
        private string PurgeTableRecords(ObjectId tableId, Func<SymbolTableRecord, bool> candidate) {
            ObjectIdCollection purgeids = new ObjectIdCollection();
            try {
                foreach (ObjectId id in (SymbolTable)_tr.GetObject(tableId, OpenMode.ForRead)) {
                    SymbolTableRecord rec = (SymbolTableRecord)_tr.GetObject(id, OpenMode.ForRead);
                    if (!rec.IsDependent && !alwaysKept.Contains(rec.Name, StringComparer.OrdinalIgnoreCase) && candidate(rec)) {
                        purgeids.Add(id);
                    }
                }

                _db.Purge(purgeids);
                StartPurgeProgressbar(purgeName, purgeids.Count);

                int ictr = 0;
                foreach (ObjectId id in purgeids) {
                    _tr.GetObject(id, OpenMode.ForWrite).Erase();
                    ictr++;
                    string donemsg = string.Format("{0} out of {1} {2} remaining...Deleting entity: {3}", ictr, purgeids.Count, purgeids.Count - ictr, id.ObjectClass.DxfName);
                    if (DwgPurgeProgress(donemsg)) {
                        return "Cancelled";  //Cancelled
                    }
                }
            } catch (Autodesk.AutoCAD.Runtime.Exception ex) {
                return ex.Message;
            } finally {
                DwgPurgeDispose();
            }
            return purgeids.Count.ToString();
        }
    }
}
