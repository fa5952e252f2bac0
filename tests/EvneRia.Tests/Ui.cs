using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvneRia;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvneRia.Tests
{
    /// <summary>
    /// Runs each window test on a thread of its own, as the program's UI thread, and answers the
    /// modal dialogs the program opens: each message box is recorded (title and text) and closed,
    /// and the password dialog gets Password typed and OK clicked.
    /// </summary>
    internal class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Titles = new List<string>();
        public string Password;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        // One UI thread for all the tests, as the program has: Mono's WinForms posts every
        // SynchronizationContext callback to the thread that first used it.
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly Thread uiThread = StartUiThread();

        private static Thread StartUiThread()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
                done.Set();
            });
            if (!done.Wait(120000))
            {
                throw new TimeoutException("The UI thread is stuck.");
            }
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        public Ui()
        {
            timer.Interval = 20;
            timer.Tick += (sender, e) => AnswerDialogs();
            timer.Start();
        }

        private void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
            {
                if (form.GetType() == typeof(Form))
                {
                    Titles.Add(form.Text);
                    Messages.Add(form.Controls.OfType<Label>().Single().Text);
                    form.Close();
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    Titles.Add(form.Text);
                    form.Close();
                }
                else if (form is PWForm)
                {
                    form.Controls.OfType<TextBox>().Single().Text = Password;
                    form.Controls.OfType<Button>().Single().PerformClick();
                }
            }
        }

        /// <summary>Processes window messages until done() holds, or fails after a timeout.</summary>
        public static void PumpUntil(Func<bool> done, int timeoutMs = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    throw new TimeoutException("The window did not get there in time.");
                }
                Application.DoEvents();
                Thread.Sleep(2);
            }
        }

        public static spComForm ComForm()
        {
            return Application.OpenForms.OfType<spComForm>().SingleOrDefault();
        }

        public void Dispose()
        {
            timer.Dispose();
            // Closing (not only disposing) lets the comm dialog reset the shared state it keeps.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Close();
            }
        }
    }
}
