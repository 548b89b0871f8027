/*
 * Builds the About tab and keeps it in step with the shared settings. It fills the version label,
 * binds the language combo box to the language dictionary, and wires the help-label and
 * language-change handlers. A language change is written to the registry and to the shared
 * language fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using BelneNor.Views;
using BelneNor.Models;
using BelneNor.Other;

namespace BelneNor.Controllers
{
    public class AboutPageController
    {
        private const string strmyinfo = "Jordan Sample";
        private const string strmymail = "jordan.sample@mail.example";

        private tabAbout view;
        private AboutPageModel model;

        public AboutPageController()
        {
            view = new tabAbout();
            model = new AboutPageModel();
            Initialize();
        }
        void Initialize()
        {
            // The label text is five newline-separated parts: the application name, file version,
            // company name, and the author and email constants.
            view.getlblVersion().Text = string.Format("{0}\nVersion: {1}\n{2}\n{3}\nemail: {4}", PurgeSettingsFiles.strAppName,
                PurgeSettingsFiles.fvi.FileVersion, PurgeSettingsFiles.fvi.CompanyName, strmyinfo, strmymail);
            // Each combo item is a KeyValuePair<string, string>, so the key is shown and the value
            // is used as SelectedValue.
            view.getcmbLang().DataSource = new BindingSource(PurgeSettingsFiles.dictLanguages, null);
            view.getcmbLang().DisplayMember = "Key";
            view.getcmbLang().ValueMember = "Value";
            // The current language is preselected before the handler is attached on the next line,
            // so this assignment does not trigger a registry write.
            view.getcmbLang().SelectedValue = PurgeSettingsFiles.dictLanguages[PurgeSettingsFiles.defaultlang];
            view.getcmbLang().SelectedValueChanged += new EventHandler(cmbLanguage_SelectedValueChanged);
            view.getlblHelp().Click += new EventHandler(LblHelp_Click);
        }
        void LblHelp_Click(object sender, EventArgs e)
        {
            // The help address is handed to Process.Start when the label is clicked.
            System.Diagnostics.Process.Start (new ProcessStartInfo(@"https://help.example/dwg-purge/localization"));
        }
        
        void cmbLanguage_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Choosing the language that is already the default does nothing. defaultlang is
            // updated last, so the next comparison uses the newly chosen language.
            if (((KeyValuePair<string, string>)cmb.SelectedItem).Value!=PurgeSettingsFiles.dictLanguages[PurgeSettingsFiles.defaultlang]) 
            {
                PurgeSettingsFiles.UpdateRegistry(PurgeSettingsFiles.strJALROZALangFileName, ((KeyValuePair<string, string>)cmb.SelectedItem).Key);
                PurgeSettingsFiles.fileLangXML = ((KeyValuePair<string, string>)cmb.SelectedItem).Value;
                view.getlblLangInfo().Text =  PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info56];
                PurgeSettingsFiles.defaultlang = ((KeyValuePair<string, string>)cmb.SelectedItem).Key;
            }
        }
        public tabAbout getView()
        {
            // Return the view
            return view;
        }

        public AboutPageModel getModel()
        {
            // Return the model
            return model;
        }
    }
}
