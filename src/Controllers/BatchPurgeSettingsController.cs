/*
 * Connects the batch purge settings tab to a BatchPurgeModel that the caller supplies, so the
 * model is shared and not owned by this controller. Initialize fills the tab's three checklists,
 * three save radio buttons, version combo and text boxes from the model, and only then attaches
 * the change handlers. After that, changes flow both ways. User edits write into the model or its
 * options. Option SelectionChanged events, model PropertyChanged and DwgVersionChanged events push
 * values back to the controls, and the colour changes are also written out through
 * XMLFunctions.setValue. The constructor calls Initialize once, and getMyView hands the finished
 * tab to the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelneNor.Models;
using BelneNor.Views;
using System.Windows.Forms;
using BelneNor.Other;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using System.Diagnostics;
using System.IO;
using System.Drawing;

namespace BelneNor.Controllers
{
    public class BatchPurgeSettingsController
    {
        /// <summary>
        /// Created by the constructor and returned to the host through getMyView.
        /// </summary>
        private tabBatchPurgeSettings view;
        /// <summary>
        /// Belongs to the caller, so every write made here is seen by whoever else holds the same
        /// model.
        /// </summary>
        private BatchPurgeModel model;

        /// <summary>
        /// Only used for display: it is appended to the Info39 tooltip when the model reports an
        /// invalid suffix.
        /// </summary>
        private const string invalid = "?*<>\\/:|\"";

        public BatchPurgeSettingsController(BatchPurgeModel parentmodel)
        {
            view = new tabBatchPurgeSettings();
            model = parentmodel;
            Initialize();

        }

        private void Initialize()
        {
            // SelectionChanged is subscribed before the option is added, so a later change to
            // IsSelected from anywhere (for example Select All) moves this checklist item too.
            foreach (Options<enumPurgeTags> option in model.PurgeOptions)
            {
                option.SelectionChanged += new Options<enumPurgeTags>.MySelectionChanged(PurgeOption_SelectionChanged);
                view.getPurgeCheckList().Items.Add(option, option.IsSelected);
            }

            foreach (Options<enumMainTags> option in model.MainOptions)
            {
                view.getMainCheckList().Items.Add(option, option.IsSelected);
            }

            foreach (Options<enumBatchPurgeGeneralTags> option in model.GeneralOptions)
            {
                option.SelectionChanged += new Options<enumBatchPurgeGeneralTags>.MySelectionChanged(GeneralOption_SelectionChanged);
                if (option.MyTag == enumBatchPurgeGeneralTags.AuditDatabase)
                {
                    // On AutoCAD major version 19 or lower, the audit option gets replacement text
                    // and is added as Indeterminate. Controller_ItemCheck then keeps it at that
                    // state, so the user cannot turn it on.
                    if (Autodesk.AutoCAD.ApplicationServices.Application.Version.Major <= 19)
                    {
                        option.Text = PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info71];
                        view.getGeneralCheckList().Items.Add(option, CheckState.Indeterminate);
                    }
                    else
                        view.getGeneralCheckList().Items.Add(option, option.IsSelected);
                }
                else
                    view.getGeneralCheckList().Items.Add(option, option.IsSelected);
            }

            // Each save option is matched to its radio button by tag. An option with any other tag
            // gets no button.
            foreach (Options<enumDrawingSaveOptions> option in model.SaveOptions)
            {
                switch(option.MyTag)
                {
                    case enumDrawingSaveOptions.ReplaceDwg:
                        updateRadioBtn(view.getRdReplace(), option);
                        break;

                    case enumDrawingSaveOptions.SavetoDiffFolder:
                        updateRadioBtn(view.getRdSaveFldr(), option);
                        break;

                    case enumDrawingSaveOptions.DontSave:
                        updateRadioBtn(view.getRdDontSave(), option);
                        break;
                }
            }

            // The ItemCheck handlers are attached only after the lists are filled, so the initial
            // check states come straight from the model without running Controller_ItemCheck.
            view.getPurgeCheckList().ItemCheck += new ItemCheckEventHandler(Controller_ItemCheck<enumPurgeTags>);
            view.getMainCheckList().ItemCheck += new ItemCheckEventHandler(Controller_ItemCheck<enumMainTags>);
            view.getGeneralCheckList().ItemCheck += new ItemCheckEventHandler(Controller_ItemCheck<enumBatchPurgeGeneralTags>);

            view.getBtnSaveFldr().Click += new EventHandler(ButtonSaveFolder_Click);
            view.getBtnSelectAll().Click += new EventHandler(ButtonSelectAll_Click);
            view.getBtnClearAll().Click += new EventHandler(ButtonClearAll_Click);
            view.getBtnClrPurged().Click += new EventHandler(ButtonPurgeColor_Click);
            view.getBtnClrFailed().Click += new EventHandler(ButtonFailedColor_Click);
            view.getBtnColorReset().Click += new EventHandler(ButtonResetColor_Click);
			view.getBtnRelocateSettings().Click += new EventHandler(ButtonRelocStngFile_Click);
            view.getLblStngLoc().Click += new EventHandler(LblStngLoc_Click);

            view.getBtnClrPurged().BackColor = model.PurgeColor;
            view.getBtnClrFailed().BackColor = model.FailedColor;
            view.getTxtBoxStngFileLoc().Text = PurgeSettingsFiles.fileBatchPurgeXML;

            // The combo shows each entry's Value and reports its Key as the selected value.
            // Version_SelectedValueChanged relies on this by casting SelectedItem to
            // KeyValuePair<DwgVersion, string>.
            view.getCmbVersions().DataSource = new BindingSource(model.DwgVersions, null);
            view.getCmbVersions().DisplayMember = "Value";
            view.getCmbVersions().ValueMember = "Key";
            model.DwgVersionChanged += new BatchPurgeModel.VersionChanged(Model_DwgVersionChanged);
            model.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Model_PropertyChanged);
            // Subscribed after DataSource is set, so the combo's initial selection during binding
            // does not write into model.SaveVersion.
            view.getCmbVersions().SelectedValueChanged += new EventHandler(Version_SelectedValueChanged);
            // The save-folder text is filled before TextChanged is hooked up, so loading it does
            // not echo the same path back into the model.
            view.getTxtBoxSaveFldr().Text = model.SavetoPath;
            view.getTxtBoxSuffix().TextChanged += new EventHandler(Suffix_TextChanged);
            view.getTxtBoxSaveFldr().TextChanged += new EventHandler(SaveToFolder_TextChanged);

            // Every label, button, group and text box takes both its text and its tooltip from the
            // dialog info for its tag.
            UpdateControlText(view.getBtnClearAll(), enumBatchDialogTags.btnClearAll);
            UpdateControlText(view.getBtnSelectAll(), enumBatchDialogTags.btnSelectAll);
            UpdateControlText(view.getBtnClrPurged(), enumBatchDialogTags.btnSuccessColor);
            UpdateControlText(view.getBtnClrFailed(), enumBatchDialogTags.btnFailedColor);
            UpdateControlText(view.getBtnColorReset(), enumBatchDialogTags.btnResetColor);
            UpdateControlText(view.getBtnRelocateSettings(), enumBatchDialogTags.btnStngFile);
            UpdateControlText(view.getCmbVersions(), enumBatchDialogTags.cmbVersion);
            UpdateControlText(view.getBtnSaveFldr(), enumBatchDialogTags.btnSaveFolder);
            UpdateControlText(view.getTxtBoxSuffix(), enumBatchDialogTags.txtbxSuffix);
            UpdateControlText(view.getLblStngLoc(), enumBatchDialogTags.lblStngFile);
            UpdateControlText(view.getLblSuffix(), enumBatchDialogTags.lblSuffix);
            UpdateControlText(view.getLblVersion(), enumBatchDialogTags.lblVersion);
            UpdateControlText(view.getGrpPurge(), enumBatchDialogTags.grpPurgeItems);
            UpdateControlText(view.getGrpGenOptns(), enumBatchDialogTags.grpGenOptions);
            UpdateControlText(view.getGrpSavePurge(), enumBatchDialogTags.grpSavePurge);
        }

        /// <summary>
        /// Fetches the text and tooltip for the tag in a single lookup, applies the text to the
        /// control and registers the tooltip on the shared ToolTip.
        /// </summary>
        private void UpdateControlText(Control cntl, enumBatchDialogTags tag)
        {
            DialogTag dt = XMLFunctions.getDialogInfo(tag);
            cntl.Text = dt.Text;
            view.getToolTip().SetToolTip(cntl, dt.ToolTip);
        }

        /// <summary>
        /// When the path in the settings-location box names an existing file, Explorer opens with
        /// that file selected. Otherwise the Info36 text is shown under the box for two seconds.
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
        /// The settings file name is the settings base name plus the extension. A null result from
        /// RelocateXMLFile counts as a failed move. In that case the text box and registry stay
        /// unchanged, and the tooltip names the file for three seconds.
        /// </summary>
        private void ButtonRelocStngFile_Click(object sender, EventArgs e)
        {
            string xmlfilename = PurgeSettingsFiles.strJALROZABatchPurgeSetngsName + PurgeSettingsFiles.strfileext;
            string filepath = PurgeSettingsFiles.RelocateXMLFile(xmlfilename);
            if (filepath != null)
            {
                view.getTxtBoxStngFileLoc().Text = filepath;
                PurgeSettingsFiles.UpdateRegistry(PurgeSettingsFiles.strJALROZABatchPurgeSetngsName, filepath);
            }
            else
            {
                view.getToolTip().Show(PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info37] + xmlfilename, view.getBtnRelocateSettings(), 3000);
            }
        }

        /// <summary>
        /// Sets both colours back to fixed HTML values. The model's PropertyChanged then recolours
        /// the buttons and stores the values through Model_PropertyChanged.
        /// </summary>
        private void ButtonResetColor_Click(object sender, EventArgs e)
        {
            model.PurgeColor = ColorTranslator.FromHtml("#EFFBF2");
            model.FailedColor = ColorTranslator.FromHtml("#F6D8CE");
        }

        private void ButtonFailedColor_Click(object sender, EventArgs e)
        {
            model.FailedColor = getColor(model.FailedColor);
        }

        private void ButtonPurgeColor_Click(object sender, EventArgs e)
        {
            model.PurgeColor = getColor(model.PurgeColor);
        }

        /// <summary>
        /// Returns the colour passed in unless the user confirms the dialog with OK. So cancelling
        /// assigns the old colour to the model again instead of a new one.
        /// </summary>
        private Color getColor(Color clr)
        {
            int[] colors = new int[]
                {
                    0x00FFFFFF, 0x00FFC0C0, 0x00FFE0C0, 0x00FFFFC0, 
                    0x00C0FFC0, 0x00C0FFFF, 0x00C0C0FF, 0x00FFC0FF, 
                    0x00E0E0E0, 0x00FF8080, 0x00FFC080, 0x00FFFF80, 
                    0x0080FF80, 0x0080FFFF, 0x008080FF, 0x00FF80FF
                };
            ColorDialog Dialog = new ColorDialog();
            // The dialog is preloaded with this fixed set of custom colours.
            Dialog.CustomColors = colors;
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                clr = Dialog.Color;
            }

            return clr;
        }

        /// <summary>
        /// The path is copied on every keystroke. Any invalid-path warning comes back through the
        /// IsValidSavePath case of Model_PropertyChanged.
        /// </summary>
        private void SaveToFolder_TextChanged(object sender, EventArgs e)
        {
            model.SavetoPath = view.getTxtBoxSaveFldr().Text;
        }

        /// <summary>
        /// Copied on every keystroke, the same way as the save path. Validation feedback arrives
        /// through the IsValidSuffix case.
        /// </summary>
        private void Suffix_TextChanged(object sender, EventArgs e)
        {
            model.Suffix = view.getTxtBoxSuffix().Text;
        }

        /// <summary>
        /// Reacts only to the four property names below; all other changes are ignored.
        /// </summary>
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case "FailedColor":
                    view.getBtnClrFailed().BackColor = model.FailedColor;
                    // The colour is stored as an HTML string under its key, so a colour change is
                    // saved as soon as it is made.
                    XMLFunctions.setValue("ColorFailed", ColorTranslator.ToHtml(model.FailedColor), true); 
                    break;
                case "PurgeColor":
                    view.getBtnClrPurged().BackColor = model.PurgeColor;
                    XMLFunctions.setValue("ColorSuccess", ColorTranslator.ToHtml(model.PurgeColor), true);
                    break;
                case "IsValidSavePath":
                    // The warning and focus move happen only when the model says the path is not
                    // valid. A change back to valid shows nothing.
                    if (!model.IsValidSavePath)
                    {
                        view.getToolTip().Show(PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info38], view.getTxtBoxSaveFldr(), 2000);
                        view.getTxtBoxSaveFldr().Focus();
                    }
                    break;
                case "IsValidSuffix":
                    if (!model.IsValidSuffix)
                    {
                        view.getToolTip().Show(PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info39] + "\n" + invalid, view.getTxtBoxSuffix(), 2000);
                        view.getTxtBoxSuffix().Focus();
                    }
                    break;
            }
            
        }

        /// <summary>
        /// Changing IsSelected raises SelectionChanged, and PurgeOption_SelectionChanged updates
        /// the checklist, so only the model is touched here.
        /// </summary>
        private void ButtonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (Options<enumPurgeTags> option in model.PurgeOptions)
            {
                option.IsSelected = true;
            }
        }

        /// <summary>
        /// Same path as Select All: only the model options change, and PurgeOption_SelectionChanged
        /// unchecks each list item.
        /// </summary>
        private void ButtonClearAll_Click(object sender, EventArgs e)
        {
            foreach (Options<enumPurgeTags> option in model.PurgeOptions)
            {
                option.IsSelected = false;
            }
        }

        /// <summary>
        /// Finds the list item that carries the changed tag and sets its check to the option's
        /// current IsSelected.
        /// </summary>
        private void PurgeOption_SelectionChanged(enumPurgeTags mytag)
        {
            // First() throws if no item carries the tag; every purge option is added to the list
            // in Initialize, so a match is expected.
            Options<enumPurgeTags> option = view.getPurgeCheckList().Items.Cast<Options<enumPurgeTags>>().Where(c => c.MyTag == mytag).First();
            // SetItemChecked raises ItemCheck, so Controller_ItemCheck runs and writes the same
            // IsSelected value back to the option.
            view.getPurgeCheckList().SetItemChecked(view.getPurgeCheckList().Items.IndexOf(option), option.IsSelected); 
        }

        /// <summary>
        /// Same as the purge sync, for the general list. For the audit item held Indeterminate,
        /// SetItemChecked raises ItemCheck with CurrentValue Indeterminate, and
        /// Controller_ItemCheck keeps it Indeterminate.
        /// </summary>
        private void GeneralOption_SelectionChanged(enumBatchPurgeGeneralTags mytag)
        {
            Options<enumBatchPurgeGeneralTags> option = view.getGeneralCheckList().Items.Cast<Options<enumBatchPurgeGeneralTags>>().Where(c => c.MyTag == mytag).First();
            view.getGeneralCheckList().SetItemChecked(view.getGeneralCheckList().Items.IndexOf(option), option.IsSelected);
        }

        private void Model_DwgVersionChanged(DwgVersion mytag)
        {
            // When this changes the selection, SelectedValueChanged fires, and
            // Version_SelectedValueChanged writes the same key back into model.SaveVersion.
            view.getCmbVersions().SelectedValue = mytag;
        }

        private void Version_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Stores the Key of the chosen pair, not its displayed Value.
            model.SaveVersion = ((KeyValuePair<DwgVersion, string>)cmb.SelectedItem).Key;
        }

        private void ButtonSaveFolder_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the model, text box and radio buttons are all left as
            // they were.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                model.SavetoPath = dlg.SelectedPath;
                // Setting the text also fires SaveToFolder_TextChanged, which writes the same path
                // into the model a second time.
                view.getTxtBoxSaveFldr().Text = model.SavetoPath;
                // Checking this radio runs Btn_CheckedChanged, so choosing a folder also switches
                // the save option to saving into a different folder.
                view.getRdSaveFldr().Checked = true;
            }
        }

        /// <summary>
        /// Copies the option's text to the button and keeps the option in Tag for
        /// Btn_CheckedChanged.
        /// </summary>
        private void updateRadioBtn(RadioButton rdbtn, Options<enumDrawingSaveOptions> option)
        {
            rdbtn.Text = option.Text;
            rdbtn.Tag = option;
            // The handler is attached before Checked is set, so loading a selected option already
            // runs Btn_CheckedChanged.
            rdbtn.CheckedChanged += new EventHandler(Btn_CheckedChanged<enumDrawingSaveOptions>);
            rdbtn.Checked = option.IsSelected;
            // Records the selected option in the model directly, even when the Checked assignment
            // raised no event.
            if(option.IsSelected)
            {
                model.SaveOption = option.MyTag;
            }
        }

        /// <summary>
        /// Runs for a button being checked and for one being unchecked. In both cases it writes the
        /// button's state to its option and assigns that option's tag to model.SaveOption.
        /// </summary>
        private void Btn_CheckedChanged<T>(object sender, EventArgs e)
        {
            RadioButton rdbtn = (RadioButton)sender;
            Options<enumDrawingSaveOptions> option = (Options<enumDrawingSaveOptions>)rdbtn.Tag;
            option.IsSelected = rdbtn.Checked;
            model.SaveOption = option.MyTag;
            
        }

        public tabBatchPurgeSettings getMyView()
        {
            return view;
        }

        /// <summary>
        /// Shared by all three checklists, with T matching the option type of the list that raised
        /// the event. The item at e.Index is cast back to its option.
        /// </summary>
        private void Controller_ItemCheck<T>(object sender, ItemCheckEventArgs e)
        {
            Options<T> option = ((Options<T>)((CheckedListBox)sender).Items[e.Index]);            
            // Indeterminate is a lock: a click on such an item is cancelled by forcing NewValue
            // back to Indeterminate, and the option is held unselected. Example: on major version
            // 19, the audit item clicked to Checked stays Indeterminate and keeps IsSelected
            // false.
            if (e.CurrentValue == CheckState.Indeterminate)
            {
                option.IsSelected = false;
                e.NewValue = CheckState.Indeterminate;
            }
            else
            {
                // Only Checked and Unchecked reach the option; any other new state leaves
                // IsSelected unchanged.
                switch (e.NewValue)
                {
                    case CheckState.Checked:
                        option.IsSelected = true;
                        break;
                    case CheckState.Unchecked:
                        option.IsSelected = false;
                        break;
                }
            }
        }
    }
}
