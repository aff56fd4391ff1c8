using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs test code on one long-lived UI thread and answers the modal dialogs it opens, in turn,
    /// as a user would; returns the text each dialog showed.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // The program's own folder ends with a separator (the compare looks for Viewer3D.exe
            // by appending its name); the test domain's base directory is given without one.
            AppDomain domain = AppDomain.CurrentDomain;
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(domain);
            setup.ApplicationBase = domain.BaseDirectory.TrimEnd('/') + "/";
            var thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            if (!done.Wait(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("UI work did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Runs action on the UI thread; each modal dialog it opens gets the next answer.</summary>
        public static List<string> Answering(Action action, params Action<Form>[] answers)
        {
            List<string> shown = null;
            Run(() => shown = Answer(action, answers));
            return shown;
        }

        /// <summary>As Answering, on the calling thread, which must be the UI thread.</summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            var shown = new List<string>();
            var pending = new Queue<Action<Form>>(answers);
            // dialogs already open belong to an outer call
            var handled = new HashSet<Form>(Dialogs());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // a dialog form may be shown again (the file dialog is), so it is answered per showing
                handled.RemoveWhere(f => !f.Visible);
                foreach (Form f in Dialogs().Where(f => !handled.Contains(f)).ToList())
                {
                    handled.Add(f);
                    shown.Add(TextOf(f));
                    if (pending.Count > 0)
                        pending.Dequeue()(f);
                    else
                        f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return shown;
        }

        /// <summary>The modal dialogs showing now.</summary>
        public static IEnumerable<Form> Dialogs()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible);
        }

        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;

        /// <summary>Types text into an input box and presses OK.</summary>
        public static Action<Form> Type(string text)
        {
            return f => { All(f).OfType<TextBox>().First().Text = text; f.DialogResult = DialogResult.OK; };
        }

        /// <summary>Enters a file name in the open- or save-file dialog and presses Open or Save.</summary>
        public static Action<Form> PickFile(string path)
        {
            return f =>
            {
                All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(f).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        public static string TextOf(Form f)
        {
            FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (message != null)
                return (string)message.GetValue(f);
            Label prompt = All(f).OfType<Label>().FirstOrDefault();
            return prompt != null && prompt.Text != "" ? prompt.Text : f.Text;
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control d in All(k))
                    yield return d;
            }
        }

        public static void Click(Control form, string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }
    }
}
