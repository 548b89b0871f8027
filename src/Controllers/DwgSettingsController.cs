/*
 * Builds the drawing purge settings tab together with a DrawingPurgeSettingsModel that this
 * controller creates and owns. Initialize reads each purge tag and each drawing option through
 * XMLFunctions, puts them into both the model and the controls, and wires the change handlers.
 * Every change the user makes afterwards is written back at once, through XMLFunctions.setTags or
 * setValue with the false argument. The host gets the tab and the model through getMyView and
 * getMyModel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BelneNor.Views;
using BelneNor.Models;
using BelneNor.Other;
using System.Diagnostics;
using System.IO;



namespace BelneNor.Controllers
{
    public class DwgSettingsController
    {
        private tabDwgPurgeSettings view;
        /// <summary>
        /// Unlike the batch controller, this model is created here and exposed through getMyModel.
        /// </summary>
        private DrawingPurgeSettingsModel model;
        public DwgSettingsController()
		{
            view = new tabDwgPurgeSettings();
			model = new DrawingPurgeSettingsModel();
            Initialize();
		}
        
        public tabDwgPurgeSettings getMyView()
        {
            return view;
        }

        public DrawingPurgeSettingsModel getMyModel()
        {
            return model;
        }

        private void Initialize()
        {
            // Each purge option is subscribed, shown and stored in the model. The model and the
            // list hold the same option objects, so Select All and Clear All, which walk the
            // model, also move the list.
            foreach (Options<enumPurgeTags> mysettings in XMLFunctions.getTags<enumPurgeTags>(false))
			{
				mysettings.SelectionChanged += new Options<enumPurgeTags>.MySelectionChanged(options_SelectionChanged);
				view.getPurgeCheckList().Items.Add(mysettings, mysettings.IsSelected);
				model.PurgeOptions.Add(mysettings);				
			}
            
            // Each option is read, stored on the model, then bound. Binding attaches the change
            // handler before setting Checked, so a stored selected value can be written straight
            // back when it is loaded.
            model.XrefPurgeAlways = XMLFunctions.getInfo(enumDwgPurgeOptions.rdXrefAlwaysPurge, false);
            updateRadioBtn(view.getRdXrefPurge(), model.XrefPurgeAlways);
            model.XrefPurgeNever = XMLFunctions.getInfo(enumDwgPurgeOptions.rdXrefNeverPurge, false);
            updateRadioBtn(view.getRdXrefDont(), model.XrefPurgeNever);
            model.XrefPurgePrompt = XMLFunctions.getInfo(enumDwgPurgeOptions.rdXrefPromptPurge, false);
            updateRadioBtn(view.getRdXrefPrompt(), model.XrefPurgePrompt);
            model.ShowPrWindow = XMLFunctions.getInfo(enumDwgPurgeOptions.chkShowProgressInWindow, false);
            updateRadioBtn(view.getRdShowInWindow(), model.ShowPrWindow);
            model.ShowInStatus = XMLFunctions.getInfo(enumDwgPurgeOptions.chkShowProgressInStatus, false);
            updateRadioBtn(view.getRdPurgePrgrsStatus(), model.ShowInStatus);
            model.ShowPopWindow = XMLFunctions.getInfo(enumDwgPurgeOptions.chkShowTextWindow, false);
            updateChkBox(view.getChkShowPopWindow(), model.ShowPopWindow);
            model.ShowSlctDRslt = XMLFunctions.getInfo(enumDwgPurgeOptions.chkShowDwgPurgeRsltsSlctd, false);
            updateChkBox(view.getChkShowSlctdRslt(), model.ShowSlctDRslt);


            model.DGNScanAtStart = XMLFunctions.getInfo(enumDwgPurgeOptions.chkScanforDGNonStart, false);
            updateChkBox(view.getChkScanDGN(), model.DGNScanAtStart);
            model.DGNAtCmdLine = XMLFunctions.getInfo(enumDwgPurgeOptions.rdDGNFoundCommandLine, false);
            updateRadioBtn(view.getRdShowDGNCmd(), model.DGNAtCmdLine);
            model.DGNAtInfoCenter = XMLFunctions.getInfo(enumDwgPurgeOptions.rdDGNFoundInfoCenter, false);
            updateRadioBtn(view.getRdShowDGNInfo(), model.DGNAtInfoCenter);
            model.DGNAtStatusBar = XMLFunctions.getInfo(enumDwgPurgeOptions.rdDGNFoundStatusBar, false);
            updateRadioBtn(view.getRdShowDGNStatus(), model.DGNAtStatusBar);

            view.getBtnRelocateSettings().Click += new EventHandler(ButtonRelocStngFile_Click);
            view.getLblStngLoc().Click += new EventHandler(LblStngLoc_Click);
            view.getTxtBoxStngFileLoc().Text = PurgeSettingsFiles.fileDwgPurgeXML;
            view.getBtnSelectAll().Click += new EventHandler(BtnSelectAll_Click);
            view.getBtnClearAll().Click += new EventHandler(BtnClearAll_Click);
            // Attached after the list is filled, so the initial check states do not run the
            // handler.
            view.getPurgeCheckList().ItemCheck += new ItemCheckEventHandler(DwgSettingsController_ItemCheck<enumPurgeTags>);

            UpdateControlText(view.getBtnClearAll(), enumBatchDialogTags.btnClearAll);
            UpdateControlText(view.getBtnSelectAll(), enumBatchDialogTags.btnSelectAll);
            UpdateControlText(view.getBtnRelocateSettings(), enumBatchDialogTags.btnStngFile);
            UpdateControlText(view.getLblStngLoc(), enumBatchDialogTags.lblStngFile);
            UpdateControlText(view.getGrpXrfPurge(), enumBatchDialogTags.grpXrefOptions);
            UpdateControlText(view.getGrpPrgrsRslt(), enumBatchDialogTags.grpPrgrsRslts);
            UpdateControlText(view.getGrpPurgeItems(), enumBatchDialogTags.grpPurgeItems);
            UpdateControlText(view.getGrpGenOpt(), enumBatchDialogTags.grpGenOptions);
            UpdateControlText(view.getGrpScanDGNOptns(), enumBatchDialogTags.grpScanDGNMsg);
		}

        /// <summary>
        /// Same as in the batch settings controller: the text and tooltip both come from the dialog
        /// info for the tag.
        /// </summary>
        private void UpdateControlText(Control cntl, enumBatchDialogTags tag)
        {
            DialogTag dt = XMLFunctions.getDialogInfo(tag);
            cntl.Text = dt.Text;
            view.getToolTip().SetToolTip(cntl, dt.ToolTip);
        }

        /// <summary>
        /// Opens Explorer with the settings file selected when it exists. Otherwise it shows the
        /// Info36 text for two seconds.
        /// </summary>
        void LblStngLoc_Click(object sender, EventArgs e)
        {
            if (File.Exists(view.getTxtBoxStngFileLoc().Text))
            {
                Process.Start(new ProcessStartInfo("explorer.exe", "/select, " + view.getTxtBoxStngFileLoc().Text));
            }
            else
            {
                view.getToolTip().Show(PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info36], view.getTxtBoxStngFileLoc(), 2000);
            }

        }

        /// <summary>
        /// Maps Checked and Unchecked onto IsSelected. There is no Indeterminate lock here, unlike
        /// the batch controller.
        /// </summary>
        private void DwgSettingsController_ItemCheck<T>(object sender, ItemCheckEventArgs e)
        {
            Options<T> option = ((Options<T>)((CheckedListBox)sender).Items[e.Index]);
            switch (e.NewValue)
            {
                case CheckState.Unchecked:                    
                    option.IsSelected = false;
                    break;
                case CheckState.Checked:                    
                    option.IsSelected = true;                    
                    break;                
            }            
        }

        /// <summary>
        /// Clearing IsSelected raises SelectionChanged, and options_SelectionChanged unchecks each
        /// item and stores the tag.
        /// </summary>
        private void BtnClearAll_Click(object sender, EventArgs e)
		{
			foreach (Options<enumPurgeTags> option in model.PurgeOptions)
			{
				option.IsSelected = false;
			}
		}

		private void BtnSelectAll_Click(object sender, EventArgs e)
		{
			foreach (Options<enumPurgeTags> option in model.PurgeOptions)
			{
				option.IsSelected = true;
			}
		}

        /// <summary>
        /// Same relocation flow as the batch controller, using the drawing settings base name.
        /// Failure is shown for four seconds.
        /// </summary>
        private void ButtonRelocStngFile_Click(object sender, EventArgs e)
        {
            string xmlfilename = PurgeSettingsFiles.strAVVADWGPurgeSetngsName + PurgeSettingsFiles.strfileext;
            string filepath = PurgeSettingsFiles.RelocateXMLFile(xmlfilename);
            if (filepath != null)
            {
                view.getTxtBoxStngFileLoc().Text = filepath;
                PurgeSettingsFiles.UpdateRegistry(PurgeSettingsFiles.strAVVADWGPurgeSetngsName, filepath);

            }
            else
            {

                view.getToolTip().Show(PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info37] + xmlfilename, view.getBtnRelocateSettings(), 4000);

            }
        }

        /// <summary>
        /// Syncs the list item for the changed tag and then stores the tag's new state.
        /// </summary>
        private void options_SelectionChanged(enumPurgeTags mytag)
		{
			Options<enumPurgeTags> option = view.getPurgeCheckList().Items.Cast<Options<enumPurgeTags>>().Where(c => c.MyTag == mytag).First();
			view.getPurgeCheckList().SetItemChecked(view.getPurgeCheckList().Items.IndexOf(option), option.IsSelected);
            // Because this runs for every option change, Select All and Clear All store each purge
            // tag one at a time.
            XMLFunctions.setTags(mytag, option.IsSelected, false);
		}

        /// <summary>
        /// Text, the option in Tag, the tooltip and the handler are set before Checked, so the
        /// handler sees the initial value.
        /// </summary>
        private void updateRadioBtn(RadioButton rdbtn, Option option)
        {
            rdbtn.Text = option.Text;
            rdbtn.Tag = option;
            view.getToolTip().SetToolTip(rdbtn, option.ToolTip);
            rdbtn.CheckedChanged += new EventHandler(Rdbtn_CheckedChanged);
            rdbtn.Checked = option.IsSelected;
        }

        /// <summary>
        /// Mirrors updateRadioBtn for check boxes and routes changes to Chkbox_CheckedChanged.
        /// </summary>
        private void updateChkBox(CheckBox chkbox, Option option)
        {
            chkbox.Text = option.Text;
            chkbox.Tag = option;
            view.getToolTip().SetToolTip(chkbox, option.ToolTip);
            chkbox.CheckedChanged += new EventHandler(Chkbox_CheckedChanged);
            chkbox.Checked = option.IsSelected;
        }

        void Chkbox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbx = (CheckBox)sender;
            Option option = (Option)chkbx.Tag;
            option.IsSelected = chkbx.Checked;
            // Stored under the option tag's name as the bool's text, "True" or "False".
            XMLFunctions.setValue(option.MyTag.ToString(), option.IsSelected.ToString(), false);
            // Only the DGN-scan box has a side effect: it enables or disables the group holding
            // the DGN message choices.
            if (option.MyTag == enumDwgPurgeOptions.chkScanforDGNonStart)
            {
                view.getGrpScanDGNOptns().Enabled = option.IsSelected;
            }
        }

        /// <summary>
        /// Runs for a radio turning on and for one turning off. Each change stores that button's
        /// option under its tag name.
        /// </summary>
        private void Rdbtn_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdbtn = (RadioButton)sender;
            Option option = (Option)rdbtn.Tag;
            option.IsSelected = rdbtn.Checked;
            XMLFunctions.setValue(option.MyTag.ToString(), option.IsSelected.ToString(), false);
        }




    }
}
