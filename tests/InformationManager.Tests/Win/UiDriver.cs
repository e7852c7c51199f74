using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace InformationManager.Tests.Win
{
    /// <summary>
    /// Runs window code on a UI thread of its own and answers the modal dialogs it opens, as a user
    /// would: a timer on that thread waits for the expected dialog and acts on it.
    /// </summary>
    internal static class UiDriver
    {
        public static void Run(Action body)
        {
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    PostToThisThread();
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(60000), "a dialog stayed open");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts every completion (e.g. of the progress
        /// dialog's BackgroundWorker) to one control, made on the first thread of the process that
        /// created a control. In the program that is its UI thread; here it is some earlier test's
        /// thread, so the control is made anew on this one.
        /// </summary>
        internal static void PostToThisThread()
        {
            FieldInfo field = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
            if (field != null)
            {
                Control control = new Control();
                IntPtr handle = control.Handle;
                field.SetValue(null, control);
            }
        }

        /// <summary>
        /// When a visible form of type T opens on this thread and ready(form) holds, act(form) runs
        /// once.
        /// </summary>
        public static void When<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            WhenForm(f => f is T && (ready == null || ready((T)f)), f => act((T)f));
        }

        /// <summary>
        /// When a message box opens, its caption and text are handed to the check and the button
        /// with that text is clicked.
        /// </summary>
        public static void WhenMessageBox(string button, Action<string, string> check = null)
        {
            WhenForm(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                if (check != null)
                {
                    check(f.Text, MessageText(f));
                }
                Find<Button>(f, b => b.Text == button).PerformClick();
            });
        }

        private static void WhenForm(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
                Form form = open.FirstOrDefault(match);
                // A dialog under an open message box waits until the box is answered.
                bool boxOnTop = open.Any(f => f.GetType().Name == "MessageBoxForm" && f != form);
                if (form != null && !boxOnTop)
                {
                    timer.Stop();
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        private static string MessageText(Form messageBox)
        {
            FieldInfo field = messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field != null ? field.GetValue(messageBox) as string : "";
        }

        /// <summary>
        /// The first control of that type below the parent that matches.
        /// </summary>
        public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && (match == null || match((T)c)))
                {
                    return (T)c;
                }
                T found = Find(c, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// A control or component the designer keeps in a private field.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Lets the message loop of this thread run until the condition holds (or, without
        /// mustBeDone, for the time given).
        /// </summary>
        public static void Pump(Func<bool> done, int timeoutMs = 20000, bool mustBeDone = true)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            if (mustBeDone)
            {
                Assert.True(done(), "timed out");
            }
        }
    }
}
