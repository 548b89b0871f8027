/*
 * Purges unreferenced items from an AutoCAD drawing database and reports a result string for each
 * purge option. The database is either the caller's open drawing or a drawing file read from disk
 * for a batch run. ProcessPurgeItems and BatchPurgeProcess each open one transaction in _tr and
 * run CollectDGNData to gather DGN linetype and stroke ids into the kean fields. They then pass
 * each selected option's tag to getPurgeResult, which routes it to a purge helper that returns a
 * count, an error message or "Cancelled". The annotation scale, material, dictionary and underlay
 * helpers let Database.Purge narrow a candidate id collection to unreferenced ids, erase what is
 * left, and report each step through StartPurgeProgressbar, DwgPurgeProgress and DwgPurgeDispose.
 * Those three switch on typeOfProgress to drive the status line meter, raise progress window
 * events, or do nothing, and a cancel they see is stored in cancelreqstd, which ProcessPurgeItems
 * checks to skip later options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Views;
using AcAp = Autodesk.AutoCAD.ApplicationServices;
using Exception = System.Exception;
using Acd = Autodesk.AutoCAD.DatabaseServices;

namespace BelneNor.Other {
    public partial class PurgeFunctions : ILongProcessingObject, IDisposable {
        /// <summary>
        /// CollectComplexLinetypeIds treats a linetype record as DGN data when its extension
        /// dictionary holds this key.
        /// </summary>
        private const string dgnLsDefName = "DGNLSDEF";                         //Const name for the DGnLineStyleDefinition ExtensionDictionary entry
        /// <summary>
        /// Key in the named objects dictionary whose entries CollectStrokeIds returns;
        /// CollectDGNData erases that dictionary when it has no entries.
        /// </summary>
        private const string dgnLsDictName = "ACAD_DGNLINESTYLECOMP";           //Const name for the DGNLineStyle Dictionary entry
        /// <summary>
        /// Assigned by CollectDGNData from CollectComplexLinetypeIds and erased one by one in
        /// PurgeDGNItems; if CollectDGNData is not run or throws first, it stays the empty
        /// collection from initkean.
        /// </summary>
        private ObjectIdCollection keanLinetypes;                               //Store Linetypes to delete
        private ObjectIdCollection keanLineToKeep;                              //Store Linetypes to keep
        /// <summary>
        /// Stroke ids from CollectStrokeIds, passed with keanLineToKeep to
        /// KeanStaticClass.PurgeStrokesReferencedByLinetypes and later erased by
        /// PurgeComplexDGNItems.
        /// </summary>
        private ObjectIdCollection keanStrokes;                                 //Store Stokes to keep
        /// <summary>
        /// Result text per purge option, keyed by the option's Text. ProcessPurgeItems uses
        /// Dictionary.Add, so two options with the same Text, or a second run on the same instance,
        /// throw ArgumentException.
        /// </summary>
        public Dictionary<string, string> dictRslts = new Dictionary<string, string>();
        /// <summary>
        /// The drawing being worked on: the caller's database, the one BatchPurgeProcess reads from
        /// mypath, or, after ScanDBforDGNXref, the last xref database it checked.
        /// </summary>
        private Database _db;
        /// <summary>
        /// Transaction opened by ProcessPurgeItems or BatchPurgeProcess. CollectDGNData and every
        /// purge helper read and erase through it, so they may only run inside those using blocks,
        /// and nothing is kept unless that block commits.
        /// </summary>
        private Transaction _tr;
        /// <summary>
        /// Set only by the FileItem constructor. BatchPurgeProcess reads the drawing from it,
        /// SaveDB takes its write time, and Dispose treats a non-null value as the sign that _db
        /// belongs to this object.
        /// </summary>
        private string mypath;
        private DrawingPurgeSettingsModel model;
        /// <summary>
        /// Chooses the reporting path used by StartPurgeProgressbar, DwgPurgeProgress and
        /// DwgPurgeDispose: status line meter, progress window events, or nothing.
        /// </summary>
        private enumTypeofProgressbar typeOfProgress;
        /// <summary>
        /// Replaced by a fresh ProgressMeter on each StartPurgeProgressbar call in status line
        /// mode; this first instance is the one DwgPurgeDispose stops if a helper ends before any
        /// start.
        /// </summary>
        private ProgressMeter acadStatusbar = new ProgressMeter();
        /// <summary>
        /// Text of the option ProcessPurgeItems is running, used as the progress title;
        /// BatchPurgeProcess does not set it.
        /// </summary>
        private string purgeName;
        private MyMessageFilter msgFltr;                        // https://knowledge.autodesk.com/support/autocad/troubleshooting/caas/sfdcarticles/sfdcarticles/How-to-handle-the-keypress-event-using-a-Message-Filter-in-AutoCAD-Managed.html
        /// <summary>
        /// Holds whatever the most recent DwgPurgeProgress call returned.
        /// </summary>
        public bool cancelreqstd;
        /// <summary>
        /// Used in NewWindow mode only. StartPurgeProgressbar raises ProcessingStarted,
        /// DwgPurgeProgress raises ProcessingProgressed, whose handler can set Cancel, and
        /// DwgPurgeDispose raises ProcessingEnded followed by CloseProgressUIRequested.
        /// </summary>
        public event LongProcessStarted ProcessingStarted;
        public event LongProcessingProgressed ProcessingProgressed;
        public event EventHandler ProcessingEnded;
        public event EventHandler CloseProgressUIRequested;
        /// <summary>
        /// Status text for batch runs, raised through OnPurgeProgressing before each step of
        /// BatchPurgeProcess.
        /// </summary>
        public event PurgeProgressHandler BatchPurgeProgressing;
        /// <summary>
        /// Wraps the status text in UpdateStatusLabelEventArgs and raises BatchPurgeProgressing
        /// only when a handler is attached.
        /// </summary>
        protected virtual void OnPurgeProgressing(string stat) {
            if(BatchPurgeProgressing != null) {
                UpdateStatusLabelEventArgs e = new UpdateStatusLabelEventArgs(stat);
                BatchPurgeProgressing(this, e);
            }
        }

        #region Purge
        public delegate void PurgeProgressHandler(object sender, UpdateStatusLabelEventArgs e);
        #endregion
        /// <summary>
        /// Set at the end of ProcessPurgeItems, either to the result of the xref scan or to the
        /// not-checked text.
        /// </summary>
        public string XrefPurgeInfo;            //Timeto update

        /// <summary>
        /// Original file names of top-level resolved xrefs that still hold DGN linetypes or
        /// strokes. ScanDBforDGNXref fills it and hands it to MainController.
        /// </summary>
        private System.Collections.Generic.List<string> XrefList = new List<string>();

        /// <summary>
        /// Batch constructor. Only the drawing path is taken from the item; BatchPurgeProcess opens
        /// the database later, and no progress display or message filter is set up.
        /// </summary>
        public PurgeFunctions(FileItem item) {
            initkean();
            // First throws InvalidOperationException when the item has no main entry tagged
            // DwgPath.
            mypath = item.MainItems.Where(c => c.myTag == enumMainTags.DwgPath).First().Info;
            typeOfProgress = enumTypeofProgressbar.Nothing;

        }

        /// <summary>
        /// Used  for cycling through all dwg's and purging selected items in settings value //
        /// </summary>
        /// <param name="db">current document database</param>
        public PurgeFunctions(Database db, DrawingPurgeSettingsModel mdl, bool isopeningdwg = false) {
            initkean();
            _db = db;
            model = mdl;
            cancelreqstd = false;
            // Callers passing isopeningdwg get no progress display and no message filter, so
            // msgFltr stays null for them.
            if (!isopeningdwg) {
                // With ShowInStatus selected, progress goes to the AutoCAD status line meter;
                // otherwise it goes to a progress window through the events.
                typeOfProgress = model.ShowInStatus.IsSelected ? enumTypeofProgressbar.Statusline : enumTypeofProgressbar.NewWindow;
                // The message filter lets an Esc key press be noticed during the status line
                // purge; DwgPurgeProgress reads bCanceled from it.
                msgFltr = new MyMessageFilter();
                // The filter is removed at the end of ProcessPurgeItems and again in Dispose.
                System.Windows.Forms.Application.AddMessageFilter(msgFltr);
            } else {
                typeOfProgress = enumTypeofProgressbar.Nothing;                               //If opening drawing then no purge so no progressbar
            }
            
        }
        //initial for this class
        private void initkean() {
            // Start with empty collections so the DGN purge helpers get empty sets when
            // CollectDGNData has not filled them.
            keanLinetypes = new ObjectIdCollection();
            keanLineToKeep = new ObjectIdCollection();
            keanStrokes = new ObjectIdCollection();
        }
        /// <summary>
        /// Called when button selected inspect drawing
        /// </summary>
        /// <returns>return key value pair string for listbox</returns>
        public List<KeyValuePair<string, int>> getDGNPurgeCount() {
            // Counts DGN linetypes and DGN line style components before any Database.Purge
            // filtering, so the numbers are candidates, not what a purge would erase. The first
            // pair holds the linetype count and the second the stroke count, an order
            // ScanDBforDGNXref relies on.
            var result = new List<KeyValuePair<string, int>>();

            // Uses its own transaction rather than _tr, so it can run outside ProcessPurgeItems;
            // committing a transaction that only read objects changes nothing.
            using (var tr = _db.TransactionManager.StartTransaction()) {
                // First throws if model has no option with this tag, and model is set only by the
                // Database constructor. CollectComplexLinetypeIds also drives the progress display
                // here and can set cancelreqstd.
                result.Add(new KeyValuePair<string, int>(model.PurgeOptions.Where(c => c.MyTag == enumPurgeTags.PurgeDGNData).First().Text, CollectComplexLinetypeIds(tr).Count));
                result.Add(new KeyValuePair<string, int>(model.PurgeOptions.Where(c => c.MyTag == enumPurgeTags.PurgeDGNComplexData).First().Text, CollectStrokeIds(tr).Count));
                tr.Commit();
            }
            return result;
        }

       

        /// <summary>
        /// Saves _db to path in the given DWG version and returns the saved file's length in bytes,
        /// formatted by External.BytesToString.
        /// </summary>
        public string SaveDB(string path, DwgVersion ver, bool changedate) {
            // The drawing's write time is read before saving so it can be restored when changedate is false.
            DateTime lastwritetime = File.GetLastWriteTime(mypath);
            // The restored time comes from mypath, which only the FileItem constructor sets.
            // Saving to a different path therefore gives the new file the source drawing's time.
            _db.SaveAs(path, true, ver, _db.SecurityParameters);
            if (!changedate) {
                File.SetLastWriteTime(path, lastwritetime); //reset the original date and time of the drawing// 
            }
            return External.BytesToString(new FileInfo(path).Length);
        }

        /// <summary>
        /// For all purge sections excluding another sections
        /// </summary>
        /// <param name="tag">Tag value</param>
        /// <returns>Default not. To add info</returns>
        private string getPurgeResult(enumPurgeTags tag) {
            // Tags that match no case fall through and return "not".
            string result = "not";
            switch (tag) {
                case enumPurgeTags.PurgeDGNData:
                    result = PurgeDGNItems(keanLinetypes);  //Purges Linetypes not referenced by anonymous blocks
                    break;
                case enumPurgeTags.PurgeDGNComplexData:
                    result = PurgeComplexDGNItems(keanStrokes);   //DGN Complex Linetypes
                    break;
                case enumPurgeTags.PurgeAnnoScales:
                    result = PurgeAnnoScales();            //AnnoScale
                    break;
                case enumPurgeTags.PurgeBlocks:
                    // The block, regapp, linetype, dimension style and text style tables share one
                    // helper that takes the table id.
                    result = PurgeGeneralTableItems(_db.BlockTableId);
                    break;
                case enumPurgeTags.PurgeRegApps:
                    result = PurgeGeneralTableItems(_db.RegAppTableId);
                    break;
                case enumPurgeTags.PurgeLinetypes:
                    result = PurgeGeneralTableItems(_db.LinetypeTableId);
                    break;
                case enumPurgeTags.PurgeDimensions:
                    result = PurgeGeneralTableItems(_db.DimStyleTableId);
                    break;
                case enumPurgeTags.PurgeTextStyles:
                    result = PurgeGeneralTableItems(_db.TextStyleTableId);
                    break;
                case enumPurgeTags.PurgeLayers:
                    result = PurgeLayers();                //Layers
                    break;
                case enumPurgeTags.PurgeMaterials:
                    result = PurgeMaterials();                           //Materials     
                    break;
                case enumPurgeTags.PurgeVisualStyles:
                    result = PurgeVisualStyles();
                    break;                           //Visual Styles
                case enumPurgeTags.PurgeShapes:
                    result = PurgeShapes();                     //Shapes
                    break;
                case enumPurgeTags.PurgeMlineStyles:
                    // Multiline, multileader and table styles, plot style names and groups all go
                    // through PurgeGeneralDictionaryItems with their dictionary's id.
                    result = PurgeGeneralDictionaryItems(_db.MLStyleDictionaryId);
                    break;
                case enumPurgeTags.PurgeMleaderStyles:
                    result = PurgeGeneralDictionaryItems(_db.MLeaderStyleDictionaryId);
                    break;
                case enumPurgeTags.PurgeTabelStyles:
                    result = PurgeGeneralDictionaryItems(_db.TableStyleDictionaryId);
                    break;
                case enumPurgeTags.PurgePlotStyles:
                    result = PurgeGeneralDictionaryItems(_db.PlotStyleNameDictionaryId);
                    break;
                case enumPurgeTags.PurgeGroups:
                    result = PurgeGeneralDictionaryItems(_db.GroupDictionaryId);
                    break;
                case enumPurgeTags.PurgeRasterImages:
                    // Raster image definitions are found under this named objects dictionary key;
                    // the underlay keys below come from UnderlayDefinition.GetDictionaryKey for
                    // each definition type.
                    result = PurgeUnderLayItems("ACAD_IMAGE_DICT");
                    break;
                case enumPurgeTags.PurgePDFUnderLays:
                    result = PurgeUnderLayItems(UnderlayDefinition.GetDictionaryKey(typeof(PdfDefinition)));
                    break;
                case enumPurgeTags.PurgeDWFUnderLays:
                    result = PurgeUnderLayItems(UnderlayDefinition.GetDictionaryKey(typeof(DwfDefinition)));
                    break;
                case enumPurgeTags.PurgeDGNUnderLays:
                    result = PurgeUnderLayItems(UnderlayDefinition.GetDictionaryKey(typeof(DgnDefinition)));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Purges the caller's drawing option by option inside one transaction, fills dictRslts,
        /// then runs or skips the xref scan. It needs the Database constructor, because it reads
        /// model and removes msgFltr.
        /// </summary>
        public void ProcessPurgeItems() {
            using ( _tr = _db.TransactionManager.StartTransaction()) {
              // DGN data is collected whatever options are selected. Its linetype search reports
              // progress and can set cancelreqstd, in which case every option below is recorded as
              // cancelled. It also erases an empty DGN line style dictionary, which the commit
              // keeps.
              CollectDGNData();   //Gets Linetypes and stroke keep values
                foreach (var item in model.PurgeOptions) {
                   purgeName = item.Text;
                   
                   // cancelreqstd is set by DwgPurgeProgress, so once any option is cancelled every
                   // later option is recorded as cancelled without running.
                   if (cancelreqstd) {
                       dictRslts.Add(item.Text, PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info46]); //"Cancel";
                   } else {
                       // Unselected options get a fixed text; selected ones get the helper's
                       // count, message or "Cancelled".
                       dictRslts.Add(item.Text, item.IsSelected ? getPurgeResult(item.MyTag) : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info12]);// "not selected");

                   }
                    
               }
                // The commit also runs after a cancel, so everything erased before the cancel is
                // kept.
                _tr.Commit();
            }
            // The scan runs after the commit, on whatever _db is at that point, and switches _db
            // to each xref it inspects.
            if (!model.XrefPurgeNever.IsSelected) {
                XrefPurgeInfo = ScanDBforDGNXref();
            }else {
                XrefPurgeInfo = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info45];  //"Xrefs Not Checked";
            }

            System.Windows.Forms.Application.RemoveMessageFilter(msgFltr);
        }

        #region BatchPurgeFunctions
        /// <summary>
        /// Used for BatchPurgeController
        /// </summary>
        /// <param name="model"> BatchPurgeModel passed from Controller</param>
        /// <param name="item">FileItem required in BatchPurgeModel</param>
        /// <returns>Completed Successfully, error message, FileItem</returns>
        public Tuple<bool, string, FileItem> BatchPurgeProcess(BatchPurgeModel model, FileItem item) {
            bool ret = false;
            string errmsg = null;
            bool createxreflist = model.getOption(enumBatchPurgeGeneralTags.CreateListofXrefs).IsSelected;
            string listprocessfiles = "...";
            try {
                OnPurgeProgressing(string.Format("{0}{1}", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info3], listprocessfiles));
                // No default drawing and no document: the database exists only in memory for this
                // file.
                _db = new Database(false, true);
                // A drawing that cannot be opened without sharing fails here, and the catch below
                // maps FileSharingViolation to its own message.
                _db.ReadDwgFile(mypath, FileOpenMode.OpenForReadAndWriteNoShare, false, null);
                _db.RetainOriginalThumbnailBitmap = true;
                // CloseInput(true) loads every object into memory and closes the file before any
                // changes are made.
                _db.CloseInput(true);
       
                if (createxreflist) {
                    // Xrefs are resolved only when an xref list is wanted, so that GetXrefList
                    // finds resolved nodes.
                    _db.ResolveXrefs(true, false);
                }

                using (_tr = _db.TransactionManager.StartTransaction()) {
                    if (model.getOption(enumBatchPurgeGeneralTags.AuditDatabase).IsSelected) {
                        OnPurgeProgressing(string.Format("{0}{1}", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info4], listprocessfiles));
                        Active.CallAudit(_db);  //Audit if triggered
                    }
                    // DGN data is collected only when a DGN option is selected; otherwise the kean
                    // collections stay as initkean left them.
                    if (model.getOption(enumPurgeTags.PurgeDGNComplexData).IsSelected ||
                        model.getOption(enumPurgeTags.PurgeDGNData).IsSelected) {
                        OnPurgeProgressing(string.Format("{0}{1}", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info5], listprocessfiles));
                        CollectDGNData();
                    }

                    foreach (var option in model.PurgeOptions) {
                        OnPurgeProgressing(string.Format("{0}{1} {2}", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info14], listprocessfiles, option.Text));
                        // No cancel check is needed here: typeOfProgress is Nothing for this
                        // constructor, so DwgPurgeProgress returns false and no progress display
                        // appears.
                        item.getPurgeItem(option.MyTag).Info = option.IsSelected ? getPurgeResult(option.MyTag) : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info12];// "not selected";
                    }
                    _tr.Commit();
                }
                // Reached only when reading, the optional audit, every option and the commit all
                // succeeded.
                ret = true;

            } catch (Autodesk.AutoCAD.Runtime.Exception ex) {
                // Only AutoCAD runtime exceptions are caught. Their message is kept unless the
                // status maps to one of the texts below, which are prefixed with "**"; any other
                // exception leaves the method.
                errmsg = ex.Message;
                switch (ex.ErrorStatus) {
                    case ErrorStatus.NotImplementedYet:
                        errmsg = string.Format("{0}{1}", "**", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info66]);  //Corrupt
                        break;
                    case ErrorStatus.FilerError:
                    case ErrorStatus.DwgNeedsRecovery:
                        errmsg = string.Format("{0}{1}", "**", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info64]);
                        break;
                    case ErrorStatus.FileSharingViolation:  //Being used
                        errmsg = string.Format("{0}{1}", "**", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info65]);
                        break;
                }
                
                
            } 
            
            // The item is returned with whatever purge entries were filled before a failure.
            return new Tuple<bool, string, FileItem>(ret, errmsg, item);
        }
        #endregion
        


        /// <summary>
        /// Gets list of all Xrefs
        /// </summary>
        /// <returns>List of string path and filenames</returns>
        public List<string> GetXrefList() {
            // Lists the original file names of resolved xrefs, nested ones included. Node 0 of the
            // graph is the host drawing, so the loop starts at 1. Any exception is swallowed and
            // the names gathered so far are returned.
            List<string> mylist = new List<string>();
            try {
                XrefGraph xg = _db.GetHostDwgXrefGraph(false);
                for (int i = 1; i < xg.NumNodes; i++) {
                    XrefGraphNode node = xg.GetXrefNode(i);
                    // Only resolved nodes are listed; in a batch run that depends on the
                    // ResolveXrefs call made when the xref list option is selected.
                    if (node.XrefStatus == XrefStatus.Resolved) {
                        mylist.Add(node.Database.OriginalFileName);
                    }
                }
            } catch {

            }
            return mylist;
        }

        /// <summary>
        /// For purge purpose to scan and purge Xrefs
        /// </summary>
        /// <returns>result of operation (Use to purge a specific dgn xref)</returns>
        private string ScanDBforDGNXref() {
            // When NumNodes is 1 the graph holds only the host, so the default text is returned
            // unchanged.
            XrefGraph xg = _db.GetHostDwgXrefGraph(false);
            string result = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info28] + " " + PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info68]; //"No Xrefs to Scan or Purge"

            if (xg.NumNodes > 1) {

                // DWGNAME is the active document's file name; an xref node with the same name,
                // compared without regard to case, is skipped.
                string currentDwgName = Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("DWGNAME").ToString();
                for (int i = 1; i < xg.NumNodes; i++) {

                    XrefGraphNode node = xg.GetXrefNode(i);
                    if (node.Name.ToLower() != currentDwgName.ToLower()) {
                        if (!node.IsNested &&
                            node.XrefStatus == XrefStatus.Resolved) {
                            // _db is switched to the xref's database so that getDGNPurgeCount
                            // counts that drawing. It is not switched back, so after the loop _db
                            // is the last xref checked.
                            _db = node.Database;
                            var mylist = getDGNPurgeCount();

                            // An xref is skipped only when both counts are zero; for example,
                            // counts 0 and 3 still add it because strokes remain.
                            if (mylist[0].Value <= 0) {
                                if (mylist[1].Value <= 0) {
                                    continue;
                                }
                            }
                            XrefList.Add(node.Database.OriginalFileName);

                        }
                    }
                }
                if (XrefList.Count > 0) {
                    // With the prompt option, Yes opens the window and No returns at once with its
                    // own text instead of the count.
                    if (model.XrefPurgePrompt.IsSelected) {
                       
                        //Show modal popup and wait for result

                        if (System.Windows.Forms.MessageBox.Show($"{PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info20]} {XrefList.Count} {PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info67]}", PurgeSettingsFiles.strAppName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) 
                            == System.Windows.Forms.DialogResult.Yes) {
                            showXrefWindow();
                        } else {
                            return PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info48]; //"Xref Prompt scan cancelled";
                        }
                        
                    } else {
                        showXrefWindow();
                    }




                    // The text is the number of xrefs found followed by the Info27 text, for
                    // example "2 " and that text for two xrefs.
                    result = $"{XrefList.Count} {PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info27]}"; // "Needing editing";

                } else {
                    result = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info47]; //"All OK";
                }
            }
            return result;
        }

        /// <summary>
        /// Hands XrefList to a MainController built on a new MainWindow and asks it to show the
        /// xrefs.
        /// </summary>
        private void showXrefWindow() {
            MainController xrefcontroller = new MainController(new MainWindow(), XrefList);
            xrefcontroller.ShowXrefsToPurge();
        }

        /// <summary>
        /// Now do the Work
        /// </summary>
        public void DoWorkWithKnownLoopCount() {
            // This object is passed in as the progress bar's ILongProcessingObject, and the using
            // disposes the bar as soon as Start returns.
            using (ProcessingProgressBar progressbar = new ProcessingProgressBar(this)) {
                progressbar.Start();
            }
            
        }

        /// <summary>
        /// Try using Anonymous Scales Object
        /// </summary>
        /// <returns></returns>
        private string PurgeAnnoScales() {
            // Every annotation scale in the ACDB_ANNOTATIONSCALES context collection is a
            // candidate, and Database.Purge then removes the ids still in use from purgeids. The
            // returned count is what was erased; for example, five scales with two in use leave
            // three.
            ObjectIdCollection purgeids = new ObjectIdCollection();
            try {
                //GetAnnotationScales
                ObjectContextManager AOCMan = _db.ObjectContextManager;
                if (AOCMan != null) {
                    ObjectContextCollection AOCCol = AOCMan.GetContextCollection("ACDB_ANNOTATIONSCALES");
                    if (AOCCol != null) {
                        foreach (ObjectContext AOCEnum in AOCCol) {
                            AnnotationScale aScale = AOCEnum as AnnotationScale;
                            if (aScale != null) {
                                // The context's UniqueIdentifier is turned into an ObjectId so it
                                // can go through Database.Purge and be opened in the transaction.
                                purgeids.Add(new ObjectId(AOCEnum.UniqueIdentifier));
                            }
                        }
                    }
                }

                // Purge narrows purgeids in place and erases nothing itself; the loop below does
                // the erasing.
                _db.Purge(purgeids);

                StartPurgeProgressbar(purgeName, purgeids.Count);   //Start ProgressBar based on number of items to purge


                int ictr = 0;
                // The inner catch turns any failure while erasing into its message; the outer one
                // only sees AutoCAD errors from collecting and filtering.
                try {
                    foreach (ObjectId id in purgeids) {
                        ictr++;
                        string donemsg = string.Format("{0} out of {1} {2} remaining...Deleting entity: {3}", ictr, purgeids.Count, purgeids.Count - ictr, id.ObjectClass.DxfName);
                        _tr.GetObject(id, OpenMode.ForWrite).Erase();
                        if (DwgPurgeProgress(donemsg)) {
                            // The literal "Cancelled" is returned while the earlier erases stay in
                            // the transaction, and cancelreqstd is already set for
                            // ProcessPurgeItems.
                            return "Cancelled";  //Cancelled
                        }

                    }
                } catch (Exception e) {
                    return e.Message;
                }
            } catch (Autodesk.AutoCAD.Runtime.Exception e) {
                return e.Message;
            } finally {
                // Runs on every exit, including the early returns, so the progress display is
                // closed even when StartPurgeProgressbar was never reached.
                DwgPurgeDispose();
            }
            return purgeids.Count.ToString();
        }

        /// <summary>
        /// Purge unreferenced Materials
        /// </summary>
        /// <returns></returns>
        private string PurgeMaterials() {
            // Candidates are valid material entries other than ByBlock, ByLayer, Global and
            // proxies; Database.Purge then keeps only the unreferenced ones.
            int solvedcount = 0;
            ObjectIdCollection purgeids = new ObjectIdCollection();
            try {
                foreach (DBDictionaryEntry entry in (DBDictionary)_tr.GetObject(_db.MaterialDictionaryId, OpenMode.ForRead, false)) {
                    string name = entry.Key;
                    // IsValid is tested first, so an invalid id is never opened for the IsAProxy
                    // test.
                    if ((entry.Value.IsValid) && (name != "ByBlock") && (name != "ByLayer") && (name != "Global") && (_tr.GetObject(entry.Value, OpenMode.ForRead).IsAProxy == false)) {
                        purgeids.Add(entry.Value);
                    }
                } //end foreach

                _db.Purge(purgeids);



                // The count is taken after filtering, so it equals the number of erases the loop
                // will attempt.
                solvedcount = purgeids.Count;



                StartPurgeProgressbar(purgeName, purgeids.Count);

                int ictr = 0;
                try {
                    foreach (ObjectId id in purgeids) {
                        _tr.GetObject(id, OpenMode.ForWrite).Erase();
                        ictr++;

                        // For example, the third of eight ids gives "3 out of 8 5
                        // remaining...Deleting entity:" followed by the DXF name.
                        string donemsg = string.Format("{0} out of {1} {2} remaining...Deleting entity: {3}", ictr, purgeids.Count, purgeids.Count - ictr, id.ObjectClass.DxfName);
                        if (DwgPurgeProgress(donemsg)) {
                            return "Cancelled";  //Cancelled
                        }
                    }

                } catch (Exception ex) {
                    return ex.Message;
                }
            } catch (Autodesk.AutoCAD.Runtime.Exception ex) {
                return ex.Message;
            } finally {
                DwgPurgeDispose();
            }
            return solvedcount.ToString();
        }

        /// <summary>
        /// Purge anzthing that has a dictionary and list and referenced by Block Definitions and Layout Block Records
        /// </summary>
        /// <param name="objID">Object ID of Table Record</param>
        /// <returns>How many purged/not selected/cancelled</returns>
        private string PurgeGeneralDictionaryItems(ObjectId objID) {
            // Works on any dictionary id: every valid entry is a candidate, and Database.Purge
            // drops the referenced ones before erasing. There is no inner catch, so a non-AutoCAD
            // exception while erasing leaves the method after the finally runs.
            int solvedcount = 0;

            ObjectIdCollection purgeids = new ObjectIdCollection();
            try {
                foreach (DBDictionaryEntry entry in (DBDictionary)_tr.GetObject(objID, OpenMode.ForRead, false)) {
                    if (entry.Value.IsValid) {
                        purgeids.Add(entry.Value);
                    }
                }

                _db.Purge(purgeids);
                solvedcount += purgeids.Count;
                // The progress limit is the filtered count, matching the number of steps the loop
                // reports.
                StartPurgeProgressbar(purgeName, solvedcount);

                int ictr = 0;
                foreach (ObjectId id in purgeids) {   //Remove after complete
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
            return solvedcount.ToString();
        }

        /// <summary>
        /// Purge Raster Images and/or Underlays
        /// </summary>
        /// <param name="key"></param>
        /// <returns>How many purged/not selected/cancelled</returns>
        private string PurgeUnderLayItems(string key) {
            // When the named objects dictionary has no entry for key, nothing is collected and "0"
            // is returned; DwgPurgeDispose still runs in the finally.
            int solvedcount = 0;
            ObjectIdCollection purgeids = new ObjectIdCollection();
            try {
                DBDictionary nod = (DBDictionary)_tr.GetObject(_db.NamedObjectsDictionaryId, OpenMode.ForRead);
                if (nod.Contains(key)) {

                    // Each valid definition in the dictionary under key is a candidate, and
                    // Database.Purge leaves only the unreferenced ones to erase.
                    foreach (DBDictionaryEntry entry in (DBDictionary)_tr.GetObject(nod.GetAt(key), OpenMode.ForRead)) {
                        if (entry.Value.IsValid) {
                            purgeids.Add(entry.Value);
                        }
                    }
                    _db.Purge(purgeids);
                    solvedcount += purgeids.Count;
                    StartPurgeProgressbar(purgeName, solvedcount);

                    int ictr = 0;
                    foreach (ObjectId id in purgeids) {
                        _tr.GetObject(id, OpenMode.ForWrite).Erase();  //Remove after complete
                        ictr++;

                        string donemsg = string.Format("{0} out of {1} {2} remaining...Deleting entity: {3}", ictr, purgeids.Count, purgeids.Count - ictr, id.ObjectClass.DxfName);
                        if (DwgPurgeProgress(donemsg)) {
                            return "Cancelled";  //Cancelled
                        }
                    }
                }
            } catch (Autodesk.AutoCAD.Runtime.Exception ex) {
                return ex.Message;
            } finally {
                DwgPurgeDispose();
            }
            return solvedcount.ToString();
        }

        #region DGNPurge

        /// <summary>
        /// Purge DGN Complex Linetype Type 2   
        /// </summary>
        private void CollectDGNData() {
            // Fills the three kean collections inside _tr and erases the DGN line style dictionary
            // when it has no entries. Any exception is swallowed, leaving whichever collections
            // were assigned before it, so later purges may see empty sets.
            try {
                keanLinetypes = CollectComplexLinetypeIds(_tr);
                // KeanStaticClass receives the database, the transaction and the linetype ids; its
                // result becomes the keep set used for strokes below.
                keanLineToKeep = KeanStaticClass.PurgeLinetypesReferencedNotByAnonBlocks(_db, _tr, keanLinetypes);

                keanStrokes = CollectStrokeIds(_tr);
                // Its return value is not used; the call gets keanLineToKeep and keanStrokes as
                // they stand.
                KeanStaticClass.PurgeStrokesReferencedByLinetypes(_tr, keanLineToKeep, keanStrokes);
                DBDictionary nod = (DBDictionary)_tr.GetObject(_db.NamedObjectsDictionaryId, OpenMode.ForRead);
                if (nod.Contains(dgnLsDictName)) {
                    DBDictionary dlsd = (DBDictionary)_tr.GetObject(nod.GetAt(dgnLsDictName), OpenMode.ForRead);
                    // Only an empty dictionary is erased, and UpgradeOpen is needed because it was
                    // opened for read.
                    if (dlsd.Count == 0) {
                        dlsd.UpgradeOpen();
                        dlsd.Erase();
                    }
                }
            } catch {

            }
        }

        /// <summary>
        /// Purge complex DGN Data Type 1
        /// </summary>
        /// <param name="ids">Complex Linetype ids</param>
        /// <returns>How many .get solved, or error message</returns>
        private string PurgeDGNItems(ObjectIdCollection ids) {
            // Erases every id it is given with no Database.Purge check, so the collection
            // CollectDGNData stored decides what goes. ids.Count is returned only when the loop
            // finishes; a cancel or an error returns text instead.
            try {
                StartPurgeProgressbar(purgeName, ids.Count);

                int ictr = 0;
                try {
                    foreach (ObjectId thelinetype in ids) {
                        ictr++;
                        string donemsg = string.Format("{0} out of {1} {2} remaining...", ictr, ids.Count, ids.Count - ictr);
                        _tr.GetObject(thelinetype, OpenMode.ForWrite).Erase();

                        if (DwgPurgeProgress(donemsg)) {
                            return "Cancelled";  //Cancelled
                        }
                    }
                } catch (Exception e) {
                    return e.Message;
                }
            } catch (Autodesk.AutoCAD.Runtime.Exception e) {
                return e.Message;
            } finally {
                DwgPurgeDispose();
            }
            return ids.Count.ToString();
        }

        /// <summary>
        /// Purge complex DGN Data
        /// </summary>
        /// <param name="ids"></param>
        /// <returns>How many .get solved, or error message</returns>
        private string PurgeComplexDGNItems(ObjectIdCollection ids) {
            // Erases each stroke component directly, with no Database.Purge check. Symbol
            // components are also passed to KeanStaticClass.EraseReferencedAnonBlocks after they
            // are erased.
            try {
                StartPurgeProgressbar(purgeName, ids.Count);
                int ictr = 0;
                try {
                    foreach (ObjectId stroke in ids) {
                        ictr++;
                        string donemsg = string.Format("{0} out of {1} {2} remaining...Deleting entity: {3}", ictr, ids.Count, ids.Count - ictr, stroke.ObjectClass.DxfName);
                        var dbo = _tr.GetObject(stroke, OpenMode.ForWrite);
                        dbo.Erase();
                        // The object is still open for write after Erase, so its runtime class
                        // name can be read here; the message above uses the DXF name instead.
                        if (dbo.GetRXClass().Name.Equals("AcDbLSSymbolComponent")) {
                            KeanStaticClass.EraseReferencedAnonBlocks(_tr, dbo);
                        }

                        if (DwgPurgeProgress(donemsg)) {
                            return "Cancelled";  //Cancelled
                        }
                    }
                } catch (Exception e) {
                    return e.Message;
                }
            } catch (Autodesk.AutoCAD.Runtime.Exception e) {
                return e.Message;
            } finally {
                DwgPurgeDispose();
            }
            return ids.Count.ToString();
        }

        /// <summary>
        /// Collect Complex DGN data strokes
        /// </summary>
        /// <param name="tr"></param>
        /// <returns></returns>
        private ObjectIdCollection CollectStrokeIds(Transaction tr) {
            // Returns every entry of the DGN line style dictionary without a validity check, or an
            // empty collection when the dictionary is absent. It reads whatever _db currently is,
            // which lets ScanDBforDGNXref count an xref.
            ObjectIdCollection found = new ObjectIdCollection();
            DBDictionary nod = (DBDictionary)tr.GetObject(_db.NamedObjectsDictionaryId, OpenMode.ForRead);
            if (nod.Contains(dgnLsDictName)) {

                foreach (DBDictionaryEntry dlde in (DBDictionary)tr.GetObject(nod.GetAt(dgnLsDictName), OpenMode.ForRead)) {
                    found.Add(dlde.Value);
                }

            }
            return found;
        }

        /// <summary>
        /// Get Complex Linetypes
        /// </summary>
        /// <param name="tr"></param>
        /// <returns></returns>
        private ObjectIdCollection CollectComplexLinetypeIds(Transaction tr) {
            // Walks every linetype record and keeps the ones with an extension dictionary that
            // contains DGNLSDEF.
            ObjectIdCollection found = new ObjectIdCollection();

            LinetypeTable lt = (LinetypeTable)tr.GetObject(_db.LinetypeTableId, OpenMode.ForRead);
            try {
                // A limit of 0 gives the meter no total; each record just advances it.
                StartPurgeProgressbar("Searching for DGN Linetypes block references: ", 0); //no total. Just increment

                int ictr = 0;
                foreach (ObjectId ltr in lt) {
                    ictr++;

                    // The cancel result is ignored here, but DwgPurgeProgress still stores it in
                    // cancelreqstd, so a cancel during this search marks the later options as
                    // cancelled in ProcessPurgeItems.
                    DwgPurgeProgress($"{ictr} found Searching entity: {ltr.ObjectClass.DxfName}");
                    DBObject dbo = tr.GetObject(ltr, OpenMode.ForRead);
                    // Records without an extension dictionary are skipped before any dictionary is
                    // opened.
                    if (dbo.ExtensionDictionary != ObjectId.Null) {
                        if (((DBDictionary)tr.GetObject(dbo.ExtensionDictionary, OpenMode.ForRead)).Contains(dgnLsDefName)) {
                            found.Add(ltr);
                        }
                    }
                }
            } finally {
                // Closes this search's progress display even when reading throws, and the
                // exception then reaches the caller.
                DwgPurgeDispose();
            }
            return found;
        }
        #endregion

        #region ProgressBars
        //Start Progressbar
        /// <summary>
        /// For starting up each progress bar use when selcted
        /// </summary>
        /// <param name="title">Progress to show</param>
        /// <param name="total">Total Number of items to process (Less one)</param>
        private void StartPurgeProgressbar(string title, int total) {
            // The title gets the Info14 prefix. In status line mode a new meter is started with
            // total as its limit, and DoEvents lets it paint. In window mode, ProcessingStarted
            // carries the title, the total and true when a handler is attached.
            title = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info14] + title; //prefix with Processing keyword
            switch (typeOfProgress) {
                case enumTypeofProgressbar.Statusline:
                    acadStatusbar = new ProgressMeter();
                    acadStatusbar.Start((title + " : " + PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info49]));//If press Esc Once will Abort Operation
                    acadStatusbar.SetLimit(total);
                    System.Windows.Forms.Application.DoEvents();
                    break;
                case enumTypeofProgressbar.NewWindow:
                    if (ProcessingStarted != null) {
                        LongProcessStartedEventArgs e = new LongProcessStartedEventArgs(title, total, true);
                        ProcessingStarted(this, e);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Advances the active display by one step and returns true when the user asked to stop.
        /// Status line mode pumps messages with DoEvents so MyMessageFilter can see an Esc press,
        /// then reads bCanceled; window mode raises ProcessingProgressed and reads Cancel back from
        /// the same args. With no handler, or in Nothing mode, it returns false, and the result is
        /// also stored in cancelreqstd.
        /// </summary>
        private bool DwgPurgeProgress(string msg) {
            bool ret = false;
            switch (typeOfProgress) {

                case enumTypeofProgressbar.Statusline:
                    acadStatusbar.MeterProgress();
                    System.Windows.Forms.Application.DoEvents();
                    ret = msgFltr.bCanceled;
                    break;
                case enumTypeofProgressbar.NewWindow:
                    if (ProcessingProgressed != null) {
                        LongProcessingProgressEventArgs e = new LongProcessingProgressEventArgs(msg);
                        ProcessingProgressed(this, e);
                        ret = e.Cancel;
                    }
                    break;
                default:
                    break;
            }
            cancelreqstd = ret;
            return ret;
        }

        /// <summary>
        /// Ends the display that StartPurgeProgressbar began: it stops the meter, or raises
        /// ProcessingEnded followed by CloseProgressUIRequested. The purge helpers above call it
        /// from their finally blocks, so it can run without a matching start.
        /// </summary>
        private void DwgPurgeDispose() {
            switch (typeOfProgress) {
                case enumTypeofProgressbar.Statusline:
                    acadStatusbar.Stop();
                    break;
                case enumTypeofProgressbar.NewWindow:
                    ProcessingEnded(this, EventArgs.Empty);
                    CloseProgressUIRequested(this, EventArgs.Empty);
                    break;
                default:
                    break;
            }
        }

        #endregion

        public void Dispose() {
            // Only the database that BatchPurgeProcess reads for a batch item (mypath) is this
            // class's own; the caller's drawing and the xref databases stay open.
            if(_tr != null) {
                // _tr is the last transaction started by ProcessPurgeItems or BatchPurgeProcess.
                _tr.Dispose();
            }
            if (mypath != null && _db != null) {
                _db.Dispose();
            }
            if (msgFltr != null) {
                // Removing the filter here too means a run that throws before the end of
                // ProcessPurgeItems does not leave it installed.
                System.Windows.Forms.Application.RemoveMessageFilter(msgFltr);
            }
        }

    }
}
