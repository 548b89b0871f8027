/*
 * Hooks into AutoCAD load and unload. Initialize prepares the registry settings and the language
 * texts, then subscribes to document creation, and Terminate removes that subscription. For each
 * new document, the DGN purge settings are loaded into a fresh controller and PurgeFunctions
 * helper. When scan-at-start is selected, the DGN items are counted, and if any are found, a
 * message is passed to ShowDGNFoundMessage. UserChoice records which of three places that message
 * should go to.
 */
using System;
using System.Collections.Generic;
using BelneNor.Models;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace BelneNor.Other
{
    public partial class PurgeOnOpeningClass : IExtensionApplication
    {
        enum enumDGNFoundMessage
        {
            DGNFoundCommandLine,
            DGNFoundInfoCenter,
            DGNFoundStatusBar
        }
        Controllers.DwgSettingsController cntrl;
        PurgeFunctions purgefunctions;

        /// <summary>
        /// Defaults to InfoCenter until the first new document sets it from the settings.
        /// </summary>
        enumDGNFoundMessage UserChoice = enumDGNFoundMessage.DGNFoundInfoCenter;

        public void Initialize()
        {
            // Set before AddToRegistry so that a newly created registry section stores English;
            // RetrieveFromRegistry then replaces this with the stored value.
            PurgeSettingsFiles.defaultlang = "English";

            // write paths to registry
            PurgeSettingsFiles.AddToRegistry();

            // read paths from registry
            PurgeSettingsFiles.RetrieveFromRegistry();

            // get all language xml files
            if (PurgeSettingsFiles.getLangFiles())
            {
                // read language xml file and save language tags in global dictionary
                PurgeSettingsFiles.dictInfoText = XMLFunctions.getBatchInfoText();

                // subscribe to new document created event to start the scanning process
                Application.DocumentManager.DocumentCreated -= DocumentManager_DocumentCreated;
                // Removing first keeps the handler attached only once even if Initialize runs
                // again. Without a Lang folder, no handler is attached and dictInfoText stays
                // empty.
                Application.DocumentManager.DocumentCreated += DocumentManager_DocumentCreated;
            }
        }

        /// <summary>
        /// Upper-cases the LOCALE system variable and looks it up in langslist; returns English
        /// when there is no match or when reading the variable throws.
        /// </summary>
        private string getDefaultLangfromLocale()
        {
            string lang = "English";

            try
            {
                string locale = Application.GetSystemVariable("LOCALE").ToString();
                locale = locale.ToUpper();

                if (PurgeSettingsFiles.langslist.ContainsKey(locale))
                {
                    lang = PurgeSettingsFiles.langslist[locale];
                }
            }
            catch
            {
            }

            return lang;
        }

        private Dictionary<string, string> createlanglist()
        {
            return new Dictionary<string, string>()
            {
                {"CHS", "Chinese Sim"},
                {"CHT", "Chinese Trad"},
                {"CSY", "Czech"},
                {"DEU", "German"},
                {"ENU", "English"},
                {"ESP", "Spanish"},
                {"FRA", "French"},
                {"HUN", "Hungarian"},
                {"ITA", "Italian"},
                {"JPN", "Japanese"},
                {"KOR", "Korean"},
                {"PLK", "Polish"},
                {"PTB", "Portuguese"},
                {"RUS", "русский"}
            };
         }

        private void DocumentManager_DocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            // read DGN Purge settings from xml file
            cntrl = new BelneNor.Controllers.DwgSettingsController();

            purgefunctions = new PurgeFunctions(Active.Database, cntrl.getMyModel(), true);

            UserChoice = setUserChoice();

            if (cntrl.getMyModel().DGNScanAtStart.IsSelected)
            {
                List<KeyValuePair<string, int>> ls = purgefunctions.getDGNPurgeCount();

                // Assumes the count list has at least two entries; a message is due when either of
                // the first two counts is positive.
                if(ls[0].Value > 0 || ls[1].Value > 0)
                {
                    // dictInfoText lacks Info18 when the language file failed to load, and then
                    // no message is told.
                    if (PurgeSettingsFiles.dictInfoText.ContainsKey(enumBatchInfoTexts.Info18))
                    {
                        // Example: counts (A, 3) and (B, 0) with Info18 text T give T!!! then A: 3
                        // then B: 0 on separate lines.
                        ShowDGNFoundMessage(String.Format("{4}!!!\n{0}: {1} \n{2}: {3}", ls[0].Key, ls[0].Value, ls[1].Key, ls[1].Value, PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info18]) );                        
                    }
                }
            }
        }

        private enumDGNFoundMessage setUserChoice()
        {
            // Command line wins over status bar when both are selected; when neither is selected,
            // InfoCenter is used.
            if (cntrl.getMyModel().DGNAtCmdLine.IsSelected)
            {
                return enumDGNFoundMessage.DGNFoundCommandLine;
            }
            else if (cntrl.getMyModel().DGNAtStatusBar.IsSelected)
            {
                return enumDGNFoundMessage.DGNFoundStatusBar;
            }
            else
            {
                return enumDGNFoundMessage.DGNFoundInfoCenter;
            }
        }

        public void Terminate()
        {
            Application.DocumentManager.DocumentCreated -= DocumentManager_DocumentCreated;           
        }

        static void Itm_MouseDown(object sender, Autodesk.AutoCAD.Windows.StatusBarMouseDownEventArgs e)
        {
            Active.WriteMessage( " run DWG-PURGE command\n");
        }
    }

}
