using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display and Application.OpenForms, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlibabaRank.Tests
{
    /// <summary>
    /// The helpers of the tests: a frmMain shown behind its expiry check and reached through its
    /// controls, and the message boxes and dialogs that a job opens, read and closed.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Shows a frmMain whose Load handler, and so the expiry check, is taken off.
        /// </summary>
        public static frmMain ShowBehindExpiry()
        {
            frmMain form = new frmMain();
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "frmMain_Load");
            form.Show();
            return form;
        }

        /// <summary>
        /// A private field of a form, such as one of its controls.
        /// </summary>
        public static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Types a keyword and presses 添加.
        /// </summary>
        public static void Add(frmMain form, string key)
        {
            Get<TextBox>(form, "txtKeyWord").Text = key;
            Get<Button>(form, "btnAddKeyword").PerformClick();
        }

        /// <summary>
        /// Lets this thread's forms run until the condition holds, or 30 seconds have passed.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 30000)
                Application.DoEvents();
        }

        /// <summary>
        /// Runs a job on this thread. Each message box that opens meanwhile is read ("caption: text")
        /// and closed; any other modal form goes to answer.
        /// </summary>
        public static List<string> Run(Action job, Action<Form> answer = null)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        shown.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.Close();
                    }
                    else if (f.Modal && answer != null)
                        answer(f);
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }
    }
}
