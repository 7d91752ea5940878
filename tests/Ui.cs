using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DASACT.Tests
{
    /// <summary>
    /// One working folder for the whole run, as the program has beside it: a small context of
    /// three functions, the first-start marker, and the battery.txt that the first advisor builds
    /// from the context.
    /// </summary>
    public class WorkingFolder
    {
        public WorkingFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dasact-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            File.WriteAllText("All.txt", "Strict:J A B C D E F G H I\nMajority:K A B c d e f g h i\nProjection:L a b c d e f g h i\n");
            File.WriteAllText("isRanForTheFirstTime.dasact", "");
            UiThread.Run(() => Program.HelpForm = new HelpForm());
        }
    }

    /// <summary>
    /// The one thread that creates and drives every window of the run, as the program has one.
    /// </summary>
    public static class UiThread
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static UiThread()
        {
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            ExceptionDispatchInfo failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (failure != null)
                failure.Throw();
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<WorkingFolder> { }

    /// <summary>
    /// Answers the program's modal dialogs as a user would: each step waits for the next open form
    /// that it matches, and acts on it from inside the dialog's own message loop.
    /// </summary>
    public class DialogDriver : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly HashSet<Form> handled = new HashSet<Form>();

        public DialogDriver()
        {
            timer.Tick += (sender, e) =>
            {
                if (steps.Count == 0)
                    return;
                // The shared HelpForm is hidden, not closed, so it may be missing from OpenForms,
                // and so is the file dialog's form, which is the active one.
                Form form = Application.OpenForms.Cast<Form>().Concat(new Form[] { Program.HelpForm, Form.ActiveForm }).FirstOrDefault(f => f != null && f.Visible && !handled.Contains(f) && steps.Peek().Key(f));
                if (form == null)
                    return;
                handled.Add(form);
                // A form that is hidden may be shown again (the one shared HelpForm).
                EventHandler hidden = null;
                hidden = (s, a) => { if (!form.Visible) { handled.Remove(form); form.VisibleChanged -= hidden; } };
                form.VisibleChanged += hidden;
                Action<Form> act = steps.Dequeue().Value;
                // Posted, so that a dialog the step opens runs its loop outside this tick.
                form.BeginInvoke(new Action(() => act(form)));
            };
            timer.Start();
        }

        public DialogDriver Then<T>(Action<T> act) where T : Form
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));
            return this;
        }

        /// <summary>A message box, found by its caption.</summary>
        public DialogDriver Then(string caption, Action<Form> act)
        {
            return Then(f => f.Text == caption, act);
        }

        public DialogDriver Then(Func<Form, bool> match, Action<Form> act)
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
            return this;
        }

        public bool Done { get { return steps.Count == 0; } }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(Control root, string buttonName)
        {
            Find<Button>(root, buttonName).PerformClick();
        }

        /// <summary>Presses the button of a message box that reads as given.</summary>
        public static void Answer(Form box, string buttonText)
        {
            box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == buttonText).PerformClick();
        }
    }
}
