using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>A fresh database made from D/default.sql in a new temporary working directory laid out as the program's folder.</summary>
    public static class Db
    {
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "retail-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "D"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "D", "default.sql"), Path.Combine(dir, "D", "default.sql"));
            Directory.CreateDirectory(Path.Combine(dir, "Resources"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources")))
                File.Copy(f, Path.Combine(dir, "Resources", Path.GetFileName(f)));
            Environment.CurrentDirectory = dir;
            return dir;
        }

        public static DataTable Q(string sql, params object[] values) { return SqlDAL.SQLTJ.SqlSelect(sql, values); }

        public static object V(string sql, params object[] values) { return Q(sql, values).Rows[0][0]; }

        /// <summary>Runs a save while its table is renamed away, so that it fails; returns what it threw.</summary>
        public static Exception Failing(string table, Action save)
        {
            SqlDAL.SQLTJ.sql_load("alter table " + table + " rename to " + table + "_off");
            try { return Xunit.Assert.ThrowsAny<Exception>(save); }
            finally { SqlDAL.SQLTJ.sql_load("alter table " + table + "_off rename to " + table); }
        }
    }

    /// <summary>
    /// Drives forms: answers message boxes (recording their text) and hands each other modal
    /// dialog to the next queued handler, from a timer on the UI thread.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;
        static readonly Queue<Action<Form>> pending = new Queue<Action<Form>>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static Timer timer;

        public static void Reset()
        {
            Messages.Clear(); pending.Clear(); Answer = DialogResult.Yes;
            if (timer == null) { timer = new Timer { Interval = 30 }; timer.Tick += Tick; timer.Start(); }
        }

        /// <summary>Queues a handler for the next modal dialog that is not a message box.</summary>
        public static void OnDialog(Action<Form> handle) { pending.Enqueue(handle); }

        static void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal || seen.Contains(f)) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    seen.Add(f);
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    DialogResult answer = Answer;
                    f.BeginInvoke(new Action(() => f.DialogResult = answer));
                }
                else if (pending.Count > 0)
                {
                    seen.Add(f);
                    Action<Form> handle = pending.Dequeue();
                    f.BeginInvoke(new Action(() => handle(f)));
                }
            }
        }

        /// <summary>Shows a form (its Load runs) and lets pending events run.</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>A private field of a form (its controls and state).</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Set(Control owner, string box, string text) { Get<Control>(owner, box).Text = text; }

        public static void Click(Form f, string button) { Get<Button>(f, button).PerformClick(); }

        public static void Tool(Form page, string button) { Get<ToolStripButton>(page, button).PerformClick(); }

        public static DataGridView Grid(Form f, string name = "dataGridView1") { return Get<DataGridView>(f, name); }

        /// <summary>Queues an answer for the next save-file dialog (Mono's): the path, then Save.</summary>
        public static void SaveAs(string path)
        {
            OnDialog(d =>
            {
                FileDialog fd = Get<FileDialog>(d, "owner");
                Get<ComboBox>(fd, "fileNameComboBox").Text = path;
                Get<Button>(fd, "openSaveButton").PerformClick();
            });
        }

        /// <summary>Runs the UI until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> done, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return done();
        }

        /// <summary>Calls a private method (an event handler) of a form.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (m != null) return m.Invoke(owner, args);
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }
    }
}
