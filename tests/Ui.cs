using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PelteVio.Tests
{
    // Runs every test body on one UI thread, as the program runs on its own, with the settings
    // kept in a folder of the tests and a fresh working folder each run.
    static class Ui
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static Ui()
        {
            string data = Path.Combine(Path.GetTempPath(), "peltevio-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ServerStandIn.PORT);
            // The thread reads a local: Ui's own fields wait for this constructor to end.
            BlockingCollection<Action> actions = queue;
            Thread thread = new Thread(() => { foreach (Action a in actions.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Run(() => Lang.init(0));
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
                throw new Exception(error.ToString(), error);
        }

        // Resets the saved settings and makes an empty working folder.
        public static string Fresh()
        {
            Properties.Settings.Default.Reset();
            string dir = Path.Combine(Path.GetTempPath(), "peltevio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }

        // The main window as Program.Main makes it, shown.
        public static MainForm Main()
        {
            MainForm form = new MainForm();
            form.Show();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo m = (owner as Type ?? owner.GetType()).GetMethod(name,
                BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            try { return m.Invoke(owner is Type ? null : owner, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        // Runs a handler with its EventArgs, as its button or menu item calls it.
        public static void Click(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static void Set(Form form, string control, string text)
        {
            form.Controls.Find(control, true)[0].Text = text;
        }

        public static void Press(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }
    }

    // Answers the modal windows opened while it lives: a message box is read and closed; any
    // other dialog goes to the next answer given.
    class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Queue<Action<Form>> answers;
        private readonly List<Form> seen = new List<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Interval = 50;
            timer.Tick += tick;
            timer.Start();
        }

        private void tick(object sender, EventArgs e)
        {
            foreach (Form form in new List<Form>(OpenForms()))
            {
                if (!form.Modal || !form.Visible || seen.Contains(form))
                    continue;
                seen.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else if (answers.Count > 0)
                    answers.Dequeue()(form);
                else
                    form.Close();
            }
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        public string Text
        {
            get { return string.Join("\n", Messages); }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
