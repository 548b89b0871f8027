/*
 * Registers two AutoCAD commands: a batch purge that opens a main window, and a single-drawing
 * purge that purges the active database and prints a results report. Both first load the message
 * texts into PurgeSettingsFiles.dictInfoText, and the report reads every label it prints from that
 * dictionary. The batch command uses PurgeSettingsFiles.boolDbxLoaded to run the AEC/DBX loader
 * only while the flag is false. The single-drawing command reads its options from the settings
 * model of a DwgSettingsController.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using BelneNor.Controllers;
using BelneNor.Views;
using BelneNor.Models;
using BelneNor.Other;
using System.Resources;

namespace BelneNor
{
    public class Command
    {/// <summary>
        /// Handles Command for Batch Purge.
        /// </summary>
        [CommandMethod("DWG-PURGE-BATCH")]
        public void BatchPurge()
        {
            // The loader runs only while the flag is false, and the flag is set further down, so
            // later batch runs skip loading.
            if (!PurgeSettingsFiles.boolDbxLoaded)
            {
                LoadAECFiles();
            }

            //Setting Default Messages to be used.
            PurgeSettingsFiles.dictInfoText = XMLFunctions.getBatchInfoText();

            // The using block disposes the controller as soon as Show returns.
            using (MainController mainc = new MainController(new MainWindow()))
            {
                mainc.Show();
            }

            // The flag is set only after the window code returns, so a failure before this point
            // leaves loading to be retried.
            PurgeSettingsFiles.boolDbxLoaded = true;
        }

        /// <summary>
        /// Handles command for Single Drawing Purge.
        /// </summary>
        [CommandMethod("DWG-PURGE")]
        public void DwgPurge()
        {
            //Setting Default Messages to be used.
            PurgeSettingsFiles.dictInfoText = XMLFunctions.getBatchInfoText();

            DwgSettingsController dwgset = new DwgSettingsController();

            PurgeFunctions pgfunctions = new PurgeFunctions(Active.Database, dwgset.getMyModel(), false);

            // The same purge runs either with a progress window or directly, depending on this
            // option.
            if (dwgset.getMyModel().ShowPrWindow.IsSelected)
            {
                pgfunctions.DoWorkWithKnownLoopCount();
            }
            else
            {
                pgfunctions.ProcessPurgeItems();
            }
            
            string strintro = string.Format("\n{0} [Version: {1}, {2}]", PurgeSettingsFiles.strAppName, PurgeSettingsFiles.fvi.FileVersion, PurgeSettingsFiles.fvi.CompanyName);
            strintro = strintro + "\n------------------------------------------\n";

            // Width is the longest result key plus 5, so "Linetypes" (9) as the longest key gives
            // 14. With no results, the "" seed gives 5.
            int intMaxLen = pgfunctions.dictRslts.Keys.Aggregate("", (max, cur) => max.Length > cur.Length ? max : cur ).Length + 5;

            // The header uses the same width padded with spaces, so its separator lines up with
            // the dotted rows below.
            strintro = strintro + string.Format("{0} | {1}", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info50].PadRight(intMaxLen, ' '), PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info51]);
            strintro = strintro + "\n------------------------------------------";

            foreach (var eDict in pgfunctions.dictRslts)
            {
                if (dwgset.getMyModel().ShowSlctDRslt.IsSelected)
                {
                    // With this option set, rows whose value equals the Info12 text are left out.
                    // Otherwise every row is printed.
                    if (eDict.Value != PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info12])
                    {
                        strintro = strintro + string.Format("\n{0} | {1} : {2}", eDict.Key.PadRight(intMaxLen, '.'), PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info30], eDict.Value);
                    }
                }
                else
                {
                    strintro = strintro + string.Format("\n{0} | {1} : {2}", eDict.Key.PadRight(intMaxLen, '.'), PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info30], eDict.Value);
                }
            }

            // The xref line is appended after the loop whether or not any result rows were
            // printed.
            strintro = strintro + string.Format("\n{0} | {1}", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info19].PadRight(intMaxLen, '.'), pgfunctions.XrefPurgeInfo);

            strintro = strintro + "\n------------------------------------------\n";
            // The closing line reports a cancel with Info21, otherwise Info20 followed by "!!!".
            strintro = strintro + (pgfunctions.cancelreqstd ? PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info21] : PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info20] + "!!!");

            Active.WriteMessage(strintro);

            if (dwgset.getMyModel().ShowPopWindow.IsSelected)
            {
                Active.ShowTextWindow();
            }
        }

        /// <summary>
        /// This Function Loads all AEC Files.
        /// </summary>
        private void LoadAECFiles()
        {
            LoadDBXFiles objlodbxtemp = new LoadDBXFiles();

            objlodbxtemp.DoWorkWithKnownLoopCount();
        }
    }
}
