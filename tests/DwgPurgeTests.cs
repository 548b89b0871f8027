/*
 * Runs the DWG-PURGE command on written drawings and checks the text report it prints. Run opens a
 * drawing, captures what the command writes and requires the completion line. Report turns the
 * lines containing " | " into a label-to-result map, and Purge chains the two. With nests
 * Ui.WithSetting once per "key=value" pair, so a test can switch options for a single call.
 * WhileOpen polls the open forms on a timer, so that windows or message boxes raised during an
 * xref scan are handed to a callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BelneNor.Views;
using Xunit;

namespace BelneNor.Tests
{
    [Collection("Plugin")]
    public class DwgPurgeTests
    {
        private readonly PluginFixture fx;

        public DwgPurgeTests(PluginFixture fixture)
        {
            fx = fixture;
        }

        /// <summary>Runs action with nodes of the drawing settings file set ("key=value"), restoring them after.</summary>
        internal static void With(Action action, params string[] settings)
        {
            // The recursion ends when no pairs remain; each level peels off one pair, so the
            // settings apply in the order given and the action runs inside all of them.
            if (settings.Length == 0)
            {
                action();
                return;
            }
            string[] kv = settings[0].Split('=');
            Ui.WithSetting(kv[0], kv[1], false, () => With(action, settings.Skip(1).ToArray()));
        }

        /// <summary>Opens the drawing, runs DWG-PURGE and returns what it wrote.</summary>
        internal static string Run(PluginFixture fx, string dwg)
        {
            fx.Host.Open(dwg);
            string output = Ui.Capture(() => fx.Host.Run("DWG-PURGE"));
            // Every run must reach the completion line, so a command that stops early fails here
            // rather than in a later dictionary lookup.
            Assert.Contains("Purge complete!!!", output);
            return output;
        }

        /// <summary>The report rows: label to result.</summary>
        internal static Dictionary<string, string> Report(string output)
        {
            // The label is the text before the first " | " with trailing dots and spaces trimmed,
            // and the result is the rest with "Purged : " removed. For example, "Layers..... |
            // Purged : 1" becomes Layers mapped to "1". ToDictionary throws if a label repeats.
            return output.Split('\n').Where(l => l.Contains(" | ")).ToDictionary(
                l => l.Substring(0, l.IndexOf(" | ")).TrimEnd('.', ' '), l => l.Substring(l.IndexOf(" | ") + 3).Replace("Purged : ", "").Trim());
        }

        internal static Dictionary<string, string> Purge(PluginFixture fx, string dwg)
        {
            return Report(Run(fx, dwg));
        }

        /// <summary>
        /// These are the expected label=result rows for a first purge of Drawings.Sample, and their
        /// order matters because AssertRows compares them as an ordered list.
        /// </summary>
        private static readonly string[] SampleCounts =
        {
            "DGN Linetypes=1", "DGN Complex Linetypes=3", "Blocks=1", "Registered Applications=1", "Annotation Scales=not selected",
            "Layers=1", "Linetypes=1", "Dimension Styles=1", "Materials=0", "Multiline Styles=0", "Text Styles=1", "Visual Styles=0",
            "Multileader Styles=0", "Table Styles=0", "Plot Styles=0", "Groups=0", "Shapes=1", "Raster Images=0", "DWF Underlays=0",
            "PDF Underlays=0", "DGN Underlays=0", "DGN data in xrefs=Xrefs Not Checked"
        };

        private static void AssertRows(IEnumerable<string> expected, Dictionary<string, string> report)
        {
            // The "Purge Item" row is left out of the comparison.
            Assert.Equal(expected.ToList(), report.Where(r => r.Key != "Purge Item").Select(r => r.Key + "=" + r.Value).ToList());
        }

        [Fact]
        public void DwgPurgeReportsTheUnreferencedItemsThenNothing()
        {
            string dwg = Drawings.Write(Path.Combine(fx.Folder, "purge.dwg"), "AC1032", Drawings.Sample);
            string first = Run(fx, dwg);
            // With the default settings, no "Press Esc" prompt appears in the output.
            Assert.DoesNotContain("Press Esc", first);
            AssertRows(SampleCounts, Report(first));
            // A second run on the drawing that was just purged turns each count from 1 to 9 into
            // 0, for example "Layers=1" becomes "Layers=0". Text results such as "not selected"
            // stay as they are.
            AssertRows(SampleCounts.Select(r => Regex.Replace(r, "=[1-9]", "=0")), Report(Ui.Capture(() => fx.Host.Run("DWG-PURGE"))));
        }

        [Fact]
        public void SelectedResultsOnlyLeavesOutTheNotSelectedRows()
        {
            string dwg = Drawings.Write(Path.Combine(fx.Folder, "selected.dwg"), "AC1032", Drawings.Sample);
            // With the selected-results option, rows ending in "not selected" are dropped, which
            // here removes Annotation Scales only.
            With(() => AssertRows(SampleCounts.Where(r => !r.EndsWith("not selected")), Purge(fx, dwg)), "chkShowDwgPurgeRsltsSlctd=True");
        }

        [Fact]
        public void StatusLineProgressGivesTheSameCounts()
        {
            string dwg = Drawings.Write(Path.Combine(fx.Folder, "status.dwg"), "AC1032", Drawings.Sample);
            With(() =>
            {
                string output = Run(fx, dwg);
                // Moving progress to the status line puts the Esc prompt into the captured output,
                // while the counts stay the same as in SampleCounts.
                Assert.Contains("Processing Layers : Press Esc once to abort .", output);
                AssertRows(SampleCounts, Report(output));
            }, "chkShowProgressInWindow=False", "chkShowProgressInStatus=True");
        }

        [Fact]
        public void XrefLineFollowsTheXrefOption()
        {
            // dgn.dwg holds one DGN linetype together with its definition, and plain.dwg holds
            // only layer "0". Each host drawing inserts one of them into model space as the xref
            // block XR.
            string dgn = Drawings.Write(Path.Combine(fx.Folder, "xref", "dgn.dwg"), "AC1032", "4 AcDbLinetypeTable 0 -",
                "25 AcDbLinetypeTableRecord 4 DGN-Dash xdict=50", "50 AcDbDictionary 25 -", "51 AcDbLSDefinition 50 DGNLSDEF");
            Drawings.Write(Path.Combine(fx.Folder, "xref", "plain.dwg"), "AC1032", "3 AcDbLayerTable 0 -", "10 AcDbLayerTableRecord 3 0");
            // This returns the report's xref line, then "|" and a trace of what appeared. A
            // message box is logged as "message box;" and answered No. A MainWindow is logged as
            // its tab count and list view item texts, then closed.
            Func<string, string> purge = xref =>
            {
                string host = Drawings.Write(Path.Combine(fx.Folder, "xref", "host-" + xref), "AC1032", "2 AcDbBlockTable 0 -",
                    "60 AcDbBlockTableRecord 2 *Model_Space", "66 AcDbBlockTableRecord 2 XR path=" + xref, "70 AcDbBlockReference 60 - block=66");
                string shown = "";
                string line = WhileOpen(form =>
                {
                    MainWindow w = form as MainWindow;
                    if (w == null)
                    {
                        shown += "message box;";
                        form.DialogResult = DialogResult.No;
                        return;
                    }
                    shown += w.getMainTabControl().TabPages.Count + " tabs:" + string.Join(",", Descendants(w).OfType<ListView>()
                        .SelectMany(v => v.Items.Cast<ListViewItem>()).Select(i => i.Text)) + ";";
                    w.Close();
                }, () => Purge(fx, host)["DGN data in xrefs"]);
                return line + "|" + shown;
            };

            // With the default option, xrefs are not checked and nothing appears.
            Assert.Equal("Xrefs Not Checked|", purge("dgn.dwg"));
            // With the prompt option, a message box appears, and answering No gives the cancelled
            // line.
            With(() => Assert.Equal("Xref Prompt scan cancelled|message box;", purge("dgn.dwg")), "rdXrefNeverPurge=False", "rdXrefPromptPurge=True");
            With(() =>
            {
                // With the always option, the xref window opens with three tabs and lists dgn.dwg;
                // plain.dwg reports All OK and opens nothing.
                Assert.Equal("1 xrefs need purging|3 tabs:" + Path.GetFileName(dgn) + ";", purge("dgn.dwg"));
                Assert.Equal("All OK|", purge("plain.dwg"));
            }, "rdXrefNeverPurge=False", "rdXrefAlwaysPurge=True");
        }

        internal static IEnumerable<Control> Descendants(Control c)
        {
            // The walk is depth-first, yielding each control before its children; the starting
            // control itself is not included.
            return c.Controls.Cast<Control>().SelectMany(d => new[] { d }.Concat(Descendants(d)));
        }

        /// <summary>
        /// Runs body; every xref window or message box (in Mono a Form of its own) that opens
        /// meanwhile is handed to act, which must close it.
        /// </summary>
        internal static T WhileOpen<T>(Action<Form> act, Func<T> body)
        {
            // A System.Windows.Forms.Timer raises Tick through the thread's message loop, so forms
            // are handled only while body is pumping messages, for example inside a modal dialog.
            Timer timer = new Timer() { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The ToList snapshot lets act close forms without changing OpenForms while it is
                // being enumerated; only visible MainWindow and message-box forms are handed on.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && (f is MainWindow || f.GetType().Name == "MessageBoxForm")).ToList())
                {
                    act(form);
                }
            };
            timer.Start();
            try
            {
                return body();
            }
            finally
            {
                // Disposing the timer stops it even when body throws, so no form opened later is
                // passed to act.
                timer.Dispose();
            }
        }
    }
}
