/*
 * Exposes the purge-settings panel's controls to other code through getter methods. The
 * constructor first lets InitializeComponent build and lay out every control. It then copies each
 * designer field into a second private field, and each getter returns one of those copies. Because
 * controls are reference types, a caller that changes a returned control, such as checking a box
 * or filling the list, changes the one shown on screen. No event handlers are attached here, so
 * Select All, Clear All and the relocate button act only through handlers that callers subscribe.
 */
using System.Windows.Forms;

namespace BelneNor.Views
{
    public partial class tabDwgPurgeSettings : UserControl
    {
        public tabDwgPurgeSettings()
        {
            InitializeComponent();

            // These assignments must follow InitializeComponent, because the designer fields are
            // still null before it runs. If they came first, each copy would stay null, since
            // nothing assigns these fields again.
            purgecheck = chkListPurgeItems;
            btnselectall = btn_SelectAll;
            btnclearall = btn_ClearAll;
            grppurgeitems = grpPurgeItems;
            rdxrefpurge = rdXrefAlwaysPurge;
            rdxrefprompt = rdXrefPromptPurge;
            rdxrefdont = rdXrefNeverPurge;
            grpxrfpurge = grpXrefOptions;
            rdshowinwindow = rdShowProgressInWindow;
            rdprgrsstatus = rdShowProgressInStatus;
            grpprgrsrslt = grpProgressResults;
            chkshowpopwindow = chkShowTextWindow;
            chkshowslctdrslt = chkShowSelectedResults;
            chkscandgn = chkScanDGNonStart;
            grpgenopt = grpGeneralOptions;
            grpscandgnoptns = grpScanDGNMsg;
            rdshowdgnstatus = rdDGNFoundStatusBar;
            rdshowdgninfo = rdDGNFoundInfoCenter;
            rdshowdgncmd = rdDGNFoundCommandLine;
            txtstngfileloc = txtDwgPurgeXMLFileLocation;
            lblstngloc = lblDwgSetngsLocation;
            btnrelocstngsfile = btnRelocateDwgStngsFile;
            tooltip = ToolTip1;
        }

        System.Windows.Forms.CheckedListBox purgecheck;

        System.Windows.Forms.Button btnselectall;

        System.Windows.Forms.Button btnclearall;

        System.Windows.Forms.GroupBox grppurgeitems;

        /// <summary>
        /// The three Xref radio buttons share grpXrefOptions as parent, so WinForms keeps at most
        /// one of them checked. The designer checks none of them, so all three start unchecked.
        /// </summary>
        System.Windows.Forms.RadioButton rdxrefpurge;

        System.Windows.Forms.RadioButton rdxrefprompt;

        System.Windows.Forms.RadioButton rdxrefdont;

        System.Windows.Forms.GroupBox grpxrfpurge;

        System.Windows.Forms.RadioButton rdshowinwindow;

        System.Windows.Forms.RadioButton rdprgrsstatus;

        System.Windows.Forms.GroupBox grpprgrsrslt;

        System.Windows.Forms.CheckBox chkshowpopwindow;

        System.Windows.Forms.CheckBox chkshowslctdrslt;

        /// <summary>
        /// Starts checked because the designer sets Checked to true, and it is the only check box
        /// or radio button on this panel that does.
        /// </summary>
        System.Windows.Forms.CheckBox chkscandgn;

        System.Windows.Forms.GroupBox grpgenopt;

        System.Windows.Forms.GroupBox grpscandgnoptns;

        /// <summary>
        /// These three radio buttons sit in grpScanDGNMsg, which is nested in grpGeneralOptions, so
        /// they form their own exclusive set apart from the other radio groups.
        /// </summary>
        System.Windows.Forms.RadioButton rdshowdgnstatus;

        System.Windows.Forms.RadioButton rdshowdgninfo;

        System.Windows.Forms.RadioButton rdshowdgncmd;

        /// <summary>
        /// The designer makes this box read-only, so the path it shows comes only from code that
        /// sets its Text through the getter.
        /// </summary>
        System.Windows.Forms.TextBox txtstngfileloc;

        System.Windows.Forms.LinkLabel lblstngloc;

        System.Windows.Forms.Button btnrelocstngsfile;

        System.Windows.Forms.ToolTip tooltip;

        /// <summary>
        /// The designer adds no items to this list, so callers must fill it with the purge items.
        /// CheckOnClick makes a single click toggle an item's check.
        /// </summary>
        public System.Windows.Forms.CheckedListBox getPurgeCheckList()
        {
            return purgecheck;
        }

        public System.Windows.Forms.Button getBtnSelectAll()
        {
            return btnselectall;
        }

        public System.Windows.Forms.Button getBtnClearAll()
        {
            return btnclearall;
        }

        public System.Windows.Forms.GroupBox getGrpPurgeItems()
        {
            return grppurgeitems;
        }

        public System.Windows.Forms.RadioButton getRdXrefPurge()
        {
            return rdxrefpurge;
        }

        public System.Windows.Forms.RadioButton getRdXrefPrompt()
        {
            return rdxrefprompt;
        }

        public System.Windows.Forms.RadioButton getRdXrefDont()
        {
            return rdxrefdont;
        }

        public System.Windows.Forms.GroupBox getGrpXrfPurge()
        {
            return grpxrfpurge;
        }

        public System.Windows.Forms.RadioButton getRdShowInWindow()
        {
            return rdshowinwindow;
        }

        public System.Windows.Forms.RadioButton getRdPurgePrgrsStatus()
        {
            return rdprgrsstatus;
        }

        public System.Windows.Forms.GroupBox getGrpPrgrsRslt()
        {
            return grpprgrsrslt;
        }

        public System.Windows.Forms.CheckBox getChkShowPopWindow()
        {
            return chkshowpopwindow;
        }

        public System.Windows.Forms.CheckBox getChkShowSlctdRslt()
        {
            return chkshowslctdrslt;
        }

        public System.Windows.Forms.CheckBox getChkScanDGN()
        {
            return chkscandgn;
        }

        public System.Windows.Forms.GroupBox getGrpGenOpt()
        {
            return grpgenopt;
        }

        public System.Windows.Forms.GroupBox getGrpScanDGNOptns()
        {
            return grpscandgnoptns;
        }

        public System.Windows.Forms.RadioButton getRdShowDGNStatus()
        {
            return rdshowdgnstatus;
        }

        public System.Windows.Forms.RadioButton getRdShowDGNInfo()
        {
            return rdshowdgninfo;
        }

        public System.Windows.Forms.RadioButton getRdShowDGNCmd()
        {
            return rdshowdgncmd;
        }

        public System.Windows.Forms.TextBox getTxtBoxStngFileLoc()
        {
            return txtstngfileloc;
        }

        public System.Windows.Forms.LinkLabel getLblStngLoc()
        {
            return lblstngloc;
        }

        public System.Windows.Forms.Button getBtnRelocateSettings()
        {
            return btnrelocstngsfile;
        }

        /// <summary>
        /// The designer assigns no tool-tip text to any control, so tips appear only after callers
        /// call SetToolTip on this instance. It belongs to the components container and is disposed
        /// with it in Dispose.
        /// </summary>
        public System.Windows.Forms.ToolTip getToolTip()
        {
            return tooltip;
        }
    }
}
