/*
 * Checks the plug-in's start-up: the profile section it writes, the settings paths it reads back,
 * the message shown when an opened drawing holds DGN data, and how a language chosen on the about
 * tab is stored. Sections and Property reload the profile XML on every call, so each assertion
 * sees what was last saved. Tests that move paths, swap the info-text dictionary or add a language
 * file restore the profile, dictionary and files in finally. This matters because the fixture and
 * these static settings are shared by every test class.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.AutoCAD.Windows;
using BelneNor.Controllers;
using BelneNor.Models;
using BelneNor.Other;
using Xunit;
using AcApp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace BelneNor.Tests
{
    [Collection("Plugin")]
    public class LoadTests
    {
        private readonly PluginFixture fx;

        public LoadTests(PluginFixture fixture)
        {
            fx = fixture;
        }

        /// <summary>
        /// Every section carrying the plug-in's name is returned, so the callers' Single() also
        /// asserts that the section was written only once.
        /// </summary>
        private XElement[] Sections()
        {
            return XDocument.Load(fx.Profile).Root.Elements("Section").Where(s => (string)s.Attribute("name") == "BelneNor-07").ToArray();
        }

        private string Property(string name)
        {
            // Single is used on the property as well, so a duplicate entry fails the test.
            return Sections().Single().Elements("Property").Where(p => (string)p.Attribute("name") == name).Select(p => p.Value).Single();
        }

        [Fact]
        public void InitializeWritesTheProfileSectionOnceAndReadsThePathsBack()
        {
            // Loading the fixture already initialized the plug-in on the new profile, which wrote
            // exactly these three properties in this order.
            Assert.Equal(new[] { "JALROZABatchPurgeSettings", "BelneNorSettings", "JALROZALanguage" }, Sections().Single().Elements("Property").Select(p => (string)p.Attribute("name")));
            Assert.Equal(Path.Combine(fx.Settings, "BelneNorSettings.xml"), Path.GetFullPath(Property("BelneNorSettings")));
            Assert.Equal("English", Property("JALROZALanguage"));
            Assert.Equal(Path.Combine(fx.Settings, "JALROZABatchPurgeSettings.xml"), Path.GetFullPath(PurgeSettingsFiles.fileBatchPurgeXML));
            Assert.Equal(Path.Combine(fx.Settings, "BelneNorSettings.xml"), Path.GetFullPath(PurgeSettingsFiles.fileDwgPurgeXML));
            Assert.Equal(Path.Combine(fx.Settings, "Lang", "English.xml"), Path.GetFullPath(PurgeSettingsFiles.fileLangXML));
            // Info1 is read from the English language file that the profile points to.
            Assert.Equal("Process Complete", PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info1]);

            string saved = File.ReadAllText(fx.Profile);
            string moved = Path.Combine(fx.Folder, "Moved", "BelneNorSettings.xml");
            try
            {
                XDocument profile = XDocument.Load(fx.Profile);
                // The dwg settings property is pointed at a new path, to show that a second
                // Initialize reads the value already in the profile instead of rewriting it.
                profile.Descendants("Property").Single(p => (string)p.Attribute("name") == "BelneNorSettings").Value = moved;
                profile.Save(fx.Profile);
                PurgeOnOpeningClass second = new PurgeOnOpeningClass();
                second.Initialize();
                second.Terminate();
                // There are still three properties, so the second Initialize added none.
                Assert.Equal(3, Sections().Single().Elements("Property").Count());
                Assert.Equal(moved, Property("BelneNorSettings"));
                Assert.Equal(moved, PurgeSettingsFiles.fileDwgPurgeXML);
            }
            finally
            {
                File.WriteAllText(fx.Profile, saved);
                // This reloads the static paths from the restored profile, so later tests use the
                // copied shipped settings again.
                PurgeSettingsFiles.RetrieveFromRegistry();
            }
        }

        [Fact]
        public void OpeningADrawingWithDgnDataTellsTheCountsOnTheChosenChannel()
        {
            string dwg = Drawings.Write(Path.Combine(fx.Folder, "scan.dwg"), "AC1032", Drawings.Sample);
            string plain = Drawings.Write(Path.Combine(fx.Folder, "scan-plain.dwg"), "AC1032", "3 AcDbLayerTable 0 -", "10 AcDbLayerTableRecord 3 0");
            // The expected message is the Info18 text followed by the DGN items found in
            // Drawings.Sample: two linetypes with a DGN definition and four components under
            // ACAD_DGNLINESTYLECOMP.
            string told = PurgeSettingsFiles.dictInfoText[Models.enumBatchInfoTexts.Info18] + "!!!\nDGN Linetypes: 2 \nDGN Complex Linetypes: 4";
            Func<string, string> open = path => Ui.Capture(() => fx.Host.Open(path));
            // This turns all three channels off; each inner With then turns exactly one of them
            // back on.
            string[] off = { "rdDGNFoundCommandLine=False", "rdDGNFoundStatusBar=False", "rdDGNFoundInfoCenter=False" };

            // The outer With enables the start-up scan with every channel off. Each inner With
            // adds options on top of that and restores them on exit.
            DwgPurgeTests.With(() =>
            {
                DwgPurgeTests.With(() => Assert.Equal("\n" + told + "\n", open(dwg)), "rdDGNFoundCommandLine=True");
                DwgPurgeTests.With(() =>
                {
                    // On the status-bar channel the message gets a prefix and an
                    // Environment.NewLine ending. A tray item is also added, and clicking it
                    // writes the hint to run DWG-PURGE.
                    Assert.Equal("[Status bar] " + told + Environment.NewLine, open(dwg));
                    TrayItem item = AcApp.StatusBar.TrayItems.Last();
                    Assert.True(item.Visible);
                    Assert.Equal(" run DWG-PURGE command\n", Ui.Capture(() => item.OnMouseDown()));
                }, "rdDGNFoundStatusBar=True");
                DwgPurgeTests.With(() => Assert.Equal("[Info center] Drawing Purge: " + told + Environment.NewLine, open(dwg)), "rdDGNFoundInfoCenter=True");
                // A drawing without DGN data writes nothing, even with the command-line channel
                // on.
                DwgPurgeTests.With(() => Assert.Equal("", open(plain)), "rdDGNFoundCommandLine=True");
                // Turning off the start-up scan also silences the message for the DGN drawing.
                DwgPurgeTests.With(() => Assert.Equal("", open(dwg)), "rdDGNFoundCommandLine=True", "chkScanforDGNonStart=False");
                // A language file that stops before Info18 tells nothing.
                var texts = PurgeSettingsFiles.dictInfoText;
                PurgeSettingsFiles.dictInfoText = texts.Where(t => t.Key < Models.enumBatchInfoTexts.Info18).ToDictionary(t => t.Key, t => t.Value);
                try
                {
                    DwgPurgeTests.With(() => Assert.Equal("", open(dwg)), "rdDGNFoundCommandLine=True");
                }
                finally
                {
                    // The same dictionary object is restored, so later tests see the full set of
                    // texts.
                    PurgeSettingsFiles.dictInfoText = texts;
                }
            }, new[] { "chkScanforDGNonStart=True" }.Concat(off).ToArray());
        }

        [Fact]
        public void ChoosingALanguageOnTheAboutTabKeepsItInTheProfile()
        {
            string extra = Path.Combine(fx.Settings, "Lang", "Testish.xml");
            string lang = PurgeSettingsFiles.fileLangXML;
            // Testish.xml is a copy of English.xml, so switching to it leaves every text
            // unchanged.
            File.Copy(Path.Combine(fx.Settings, "Lang", "English.xml"), extra);
            try
            {
                Assert.True(PurgeSettingsFiles.getLangFiles());
                AboutPageController about = new AboutPageController();
                ComboBox cmb = about.getView().getcmbLang();
                Assert.Equal("English", ((System.Collections.Generic.KeyValuePair<string, string>)cmb.SelectedItem).Key);
                Assert.Equal("English", Property("JALROZALanguage"));
                // Setting SelectedValue goes through the combo box's change handling, and the next
                // assertion shows that the new key is saved to the profile straight away.
                cmb.SelectedValue = PurgeSettingsFiles.dictLanguages["Testish"];
                Assert.Equal("Testish", Property("JALROZALanguage"));
                Assert.Equal(PurgeSettingsFiles.dictInfoText[enumBatchInfoTexts.Info56], about.getView().getlblLangInfo().Text);
                // Both statics are cleared, so RetrieveFromRegistry has to rebuild the language
                // name and its file path from the profile alone.
                PurgeSettingsFiles.defaultlang = PurgeSettingsFiles.fileLangXML = "";
                PurgeSettingsFiles.RetrieveFromRegistry();
                Assert.Equal("Testish", PurgeSettingsFiles.defaultlang);
                Assert.Equal(extra, Path.GetFullPath(PurgeSettingsFiles.fileLangXML));
            }
            finally
            {
                // English is put back in the profile, in memory and in the file path; the copy is
                // then deleted and the folder rescanned so that the language list no longer offers
                // Testish.
                PurgeSettingsFiles.UpdateRegistry("JALROZALanguage", "English");
                PurgeSettingsFiles.defaultlang = "English";
                PurgeSettingsFiles.fileLangXML = lang;
                File.Delete(extra);
                PurgeSettingsFiles.getLangFiles();
            }
        }
    }
}
