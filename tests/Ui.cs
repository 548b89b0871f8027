using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelneNor.Other;

namespace BelneNor.Tests
{
    /// <summary>
    /// Drives the real views as a user would: clicks, the message loop, modal windows and the
    /// command line output.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Clicks on this thread's message loop, so that a background worker the click starts
        /// reports back to it.
        /// </summary>
        public static void Click(Control control)
        {
            UseMessageLoop();
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the message loop of this thread until done, so that background workers report back.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int seconds = 30)
        {
            UseMessageLoop();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static void UseMessageLoop()
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
        }

        public static string Capture(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter text = new StringWriter();
            Console.SetOut(text);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return text.ToString();
        }

        /// <summary>
        /// Once a form of type T is open (a modal one shown by the code under test), runs act on it
        /// from this thread's message loop.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Sets a node of a settings file for the action, and sets it back after.
        /// </summary>
        public static void WithSetting(string key, string value, bool batchstns, Action action)
        {
            string old = XMLFunctions.getValue(key, batchstns);
            XMLFunctions.setValue(key, value, batchstns);
            try
            {
                action();
            }
            finally
            {
                XMLFunctions.setValue(key, old, batchstns);
            }
        }
    }
}
