/*
 * Holds the drawing purge settings as plain data: a list of grouped purge options plus individual
 * Option flags for the display, scan and xref choices. Although it derives from ObservableObject,
 * none of these properties raise change notifications. Listeners only see changes made inside the
 * Option objects themselves, such as IsSelected. Every Option field starts as null until a caller
 * assigns it.
 */
using System.Collections.Generic;
using BelneNor.Other;

namespace BelneNor.Models
{
    public class DrawingPurgeSettingsModel : ObservableObject
    {
        /// <summary>
        /// This list is created empty by the constructor, so PurgeOptions is non-null until a
        /// caller assigns null through the setter.
        /// </summary>
        private List<Options<enumPurgeTags>> purgeheads;
        private Option showprwindow;
        private Option showinstatus;
        private Option showrsltslctd;
        private Option showpopwindow;
        private Option scandgnatstart;
        private Option showatinfocenter;
        private Option showatstatusbar;
        private Option showatcmdline;
        /// <summary>
        /// The three xref options are independent fields, and nothing here keeps only one of them
        /// selected.
        /// </summary>
        private Option alwayspurgexref;
        private Option neverpurgexref;
        private Option promptpurgexref;

        public DrawingPurgeSettingsModel()
        {
            purgeheads = new List<Options<enumPurgeTags>>();
        }
        public List<Options<enumPurgeTags>> PurgeOptions
        {
            get
            {
                return purgeheads;
            }
            // Replacing the list raises no PropertyChanged, so bound views keep showing the old
            // list.
            set
            {
                purgeheads = value;
            }
        }
        public Option ShowPrWindow
        {
            get { return showprwindow; }
            set { showprwindow = value; }
        }
        public Option ShowInStatus
        {
            get { return showinstatus; }
            set { showinstatus = value; }
        }
        public Option ShowSlctDRslt
        {
            get { return showrsltslctd; }
            set { showrsltslctd = value; }
        }
        public Option ShowPopWindow
        {
            get { return showpopwindow; }
            set { showpopwindow = value; }
        }
        public Option DGNScanAtStart
        {
            get { return scandgnatstart; }
            set { scandgnatstart = value; }
        }
        public Option DGNAtInfoCenter
        {
            get { return showatinfocenter; }
            set { showatinfocenter = value; }
        }
        public Option DGNAtStatusBar
        {
            get { return showatstatusbar; }
            set { showatstatusbar = value; }
        }
        public Option DGNAtCmdLine
        {
            get { return showatcmdline; }
            set { showatcmdline = value; }
        }
        public Option XrefPurgeAlways
        {
            get { return alwayspurgexref; }
            set { alwayspurgexref = value; }
        }
        public Option XrefPurgeNever
        {
            get { return neverpurgexref; }
            set { neverpurgexref = value; }
        }
        public Option XrefPurgePrompt
        {
            get { return promptpurgexref; }
            set { promptpurgexref = value; }
        }
    }
}
