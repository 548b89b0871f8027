/*
 * Builds the tabbed main dialog from sub-controllers, docks each one's view into a tab page, and
 * shows it modally inside AutoCAD. The constructor that takes only a view creates all five
 * sub-controllers and goes with Show. The constructor that also takes a file list passes true to
 * the purge controller and skips the drawing settings controller, so it goes with
 * ShowXrefsToPurge. Both show methods rename the tabs first, then add the views, then block in
 * ShowModalDialog until the dialog closes.
 */
using BelneNor.Views;
using BelneNor.Other;
using BelneNor.Models;
using System.Collections.Generic;
using System.Windows.Forms;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace BelneNor.Controllers
{
    public class MainController : System.IDisposable
    {
        private MainWindow mainview;
        private BatchPurgeController purgecntrl;
        private BatchPurgeSettingsController purgestngscntrl;
        private DwgSettingsController dwgstngscntrl;
        private AboutPageController aboutcntrl;
        private ListofXrefsController listofxrefscntrl;
        /// <summary>
        /// This list is set only by the constructor that takes a file list, and it stays null
        /// otherwise. ShowXrefsToPurge reads it, so that method needs that constructor.
        /// </summary>
        private List<string> XrefFiles;

        /// <summary> 
        /// Konstruktor used for BelneNor Command
        /// </summary>
        public MainController(MainWindow view)
        {
            this.mainview = view;
            this.listofxrefscntrl = new ListofXrefsController();
            // The purge controller gets the same Xref list controller whose view Show later docks
            // into the fourth tab, so both share one view and model.
            this.purgecntrl = new BatchPurgeController(view, listofxrefscntrl, false);
            // The settings controller works on the purge controller's own model, so settings
            // changed on the second tab act on that same model.
            this.purgestngscntrl = new BatchPurgeSettingsController(purgecntrl.getModel());
            this.dwgstngscntrl = new DwgSettingsController();
            this.aboutcntrl = new AboutPageController();

            // Setting the form's CancelButton makes the Esc key click the purge view's close
            // button.
            view.CancelButton = purgecntrl.getMyView().getCloseBtn();
        }

        /// <summary> 
        /// Konstruktor used for JALROZA_BatchPurgeXrefs Command
        /// </summary>
        public MainController(MainWindow view, List<string> files)
        {
            this.mainview = view;
            XrefFiles = files;
            this.listofxrefscntrl = new ListofXrefsController();
            this.purgecntrl = new BatchPurgeController(view, listofxrefscntrl, true);
            this.purgestngscntrl = new BatchPurgeSettingsController(purgecntrl.getModel());
            this.aboutcntrl = new AboutPageController();

            view.CancelButton = purgecntrl.getMyView().getCloseBtn();
        }

        /// <summary> 
        /// Rename Tabpage Caption
        /// </summary>
        private void renameTabs()
        {
            // The pages are addressed by index 0 to 4, so this needs all five pages present. Both
            // show methods therefore call it before any page is removed. Info22 to Info26 name the
            // pages in order.
            mainview.getMainTabControl().TabPages[0].Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info22];
            mainview.getMainTabControl().TabPages[1].Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info23];
            mainview.getMainTabControl().TabPages[2].Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info24];
            mainview.getMainTabControl().TabPages[3].Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info25];
            mainview.getMainTabControl().TabPages[4].Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info26];
        }

        /// <summary> 
        /// Show Dialog
        /// </summary>
        public void Show()
        {
            //Rename Tabpage Titles
            renameTabs();

            // Add PurgeController.View to Tabpage1
            purgecntrl.getMyView().Dock = DockStyle.Fill;
            // Dock is set to Fill before the view is added, so the view fills the whole page.
            mainview.getMainTabControl().TabPages[0].Controls.Add(purgecntrl.getMyView());

            // Add Purge Settings View to Tabpage2
            purgestngscntrl.getMyView().Dock = DockStyle.Fill;
            mainview.getMainTabControl().TabPages[1].Controls.Add(purgestngscntrl.getMyView());

            // Add DWG Settings View to Tabpage3
            this.dwgstngscntrl.getMyView().Dock = DockStyle.Fill;
            // Show uses the drawing settings controller, which only the single-argument
            // constructor creates.
            mainview.getMainTabControl().TabPages[2].Controls.Add(dwgstngscntrl.getMyView());

            // Add List of Xrefs View to Tabpage4
            this.listofxrefscntrl.getMyView().Dock = DockStyle.Fill;
            mainview.getMainTabControl().TabPages[3].Controls.Add(listofxrefscntrl.getMyView());

            // Add About Page View to Tabpage5
            this.aboutcntrl.getView().Dock = DockStyle.Fill;
            // The About page is still at index 4 here.
            mainview.getMainTabControl().TabPages[4].Controls.Add(aboutcntrl.getView());

            // Show Dialog
            Application.ShowModalDialog(mainview);
        }

        /// <summary> 
        /// Show Information about Xrefs to Purge
        /// </summary>
        public void ShowXrefsToPurge()
        {
            // Rename TabPage Titles
            renameTabs();

            // Add PurgeController.View to Tabpage1
            purgecntrl.getMyView().Dock = DockStyle.Fill;
            mainview.getMainTabControl().TabPages[0].Controls.Add(purgecntrl.getMyView());

            // Add Purge Settings View to Tabpage2
            purgestngscntrl.getMyView().Dock = DockStyle.Fill;
            mainview.getMainTabControl().TabPages[1].Controls.Add(purgestngscntrl.getMyView());

            // Add About Page View to Tabpage5
            this.aboutcntrl.getView().Dock = DockStyle.Fill;
            // This view is added at index 4 before pages are removed. After two removals the About
            // page would sit at index 2.
            mainview.getMainTabControl().TabPages[4].Controls.Add(aboutcntrl.getView());

            // Remove TabPage 3 and 4
            mainview.getMainTabControl().TabPages.Remove(mainview.getMainTabControl().TabPages["tabPage3"]);
            mainview.getMainTabControl().TabPages.Remove(mainview.getMainTabControl().TabPages["tabPage4"]);

            // Add Files to be Purged
            this.purgecntrl.addFilestoList(XrefFiles.ToArray());

            // Deactiviate some controls
            this.purgecntrl.getMyView().getToolBarPanel().Enabled = false;
            // Turning off drag and drop and clearing the toolbar keep the file list fixed to the
            // Xref files passed in.
            this.purgecntrl.getMyView().getFilesListView().AllowDrop = false;
            // An empty ContextMenuStrip replaces the list's menu, so right-clicking shows no
            // commands.
            this.purgecntrl.getMyView().getFilesListView().ContextMenuStrip = new ContextMenuStrip();

            // Change Text on Statusbar
            this.purgecntrl.getMyView().getProgressBar().Text = string.Format("{0} {1}", XrefFiles.Count, PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info27]);
            // With 3 files this reads "Info29 text, Info28 text: 3", built from the dictionary
            // entries and the count.
            this.purgecntrl.getMyView().getStatusLabelDwgInfo().Text = string.Format("{0} {1}: {2}", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info29], PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info28], XrefFiles.Count);

            // Show Dialog
            Application.ShowModalDialog(mainview);
        }

        /// <summary> 
        /// Dispose...
        /// </summary>
        public void Dispose()
        {
            // Only the references to the main view and the purge controller are dropped. The other
            // controllers stay referenced, and nothing is disposed here.
            mainview = null;
            purgecntrl = null;
        }
    }
}
