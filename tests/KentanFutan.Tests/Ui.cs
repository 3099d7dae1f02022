namespace KentanFutan.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using KentanFutan.Class.Singleton.Table;
    using KentanFutan.Class.Static;
    using KentanFutan.Window.MainFrm;

    /// <summary>
    /// Drives the program's own forms under Xvfb: a fresh database, the main screen as Program.Main opens it,
    /// and the modal dialogs (message boxes included) answered in the order they open.
    /// </summary>
    internal static class Ui
    {
        internal static readonly string RunDir = AppDomain.CurrentDomain.BaseDirectory;

        static Ui()
        {
            // The batch files run through the cmd.exe stand-in in <repo>/stubs/cmd.
            DirectoryInfo dir = new DirectoryInfo(RunDir);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs", "cmd"))) { dir = dir.Parent; }
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir.FullName, "stubs", "cmd") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>Closes every form, drops the singletons and the database: the next use writes the template again.</summary>
        internal static void FreshDatabase()
        {
            // As Program.Main sets it.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ja-JP");
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray()) { f.Dispose(); }
            SClsUtil.DisposeSingleton();
            File.Delete(Path.Combine(RunDir, "KentanFutan.db"));
            // As at a new start of the program: the table classes keep their rows in static fields.
            foreach (Type type in typeof(STClsTblSysInfo).Assembly.GetTypes().Where(t => t.Namespace == typeof(STClsTblSysInfo).Namespace))
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Where(x => !x.IsLiteral && !x.IsInitOnly))
                {
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                }
            }
            SessionProperty.SetLoginPasswordFlag(false);
            SessionProperty.SetNonConfirmFlag(false);
            SessionProperty.SetBeforeGamenId(null);
        }

        /// <summary>A fresh database with an institution registered, and the main screen shown, logged in.</summary>
        internal static MainFrm StartLoggedIn()
        {
            FreshDatabase();
            STClsTblSysInfo.GetInstance().UpdateSysInfo("1", "1311234569", "0", "テスト医院");
            STClsTblSysInfo.GetInstance().GetReInfomation();
            SessionProperty.SetLoginPasswordFlag(true);
            MainFrm main = new MainFrm();
            Run(main.Show);
            return main;
        }

        /// <summary>
        /// Runs the action, then pumps messages until every answer was used. Each modal form that opens is handed to
        /// the next answer; the texts of the message boxes shown are returned.
        /// </summary>
        internal static List<string> Run(Action action, params Action<Form>[] answers)
        {
            List<string> shown = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> handled = new HashSet<Form>();
            List<string> unexpected = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Modal || !f.Visible || handled.Contains(f)) { continue; }
                    handled.Add(f);
                    string text = MessageText(f);
                    if (text != null) { shown.Add(text); }
                    // A dialog nobody expected is closed and reported when the action is over.
                    Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : x => { unexpected.Add(text ?? x.Name); x.Close(); };
                    f.BeginInvoke(new Action(() => answer(f)));
                }
            };
            timer.Start();
            try
            {
                action();
                DateTime end = DateTime.Now.AddSeconds(30);
                while (queue.Count > 0 && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                for (int i = 0; i < 10; i++) { Application.DoEvents(); }
            }
            finally
            {
                timer.Dispose();
            }
            if (unexpected.Count > 0) { throw new InvalidOperationException("No answer for: " + string.Join(" / ", unexpected)); }
            if (queue.Count > 0) { throw new TimeoutException("Dialogs not shown: " + queue.Count + "; messages: " + string.Join(" / ", shown)); }
            return shown;
        }

        /// <summary>The text of a message box, or null for another form.</summary>
        internal static string MessageText(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(f);
        }

        internal static void Yes(Form f) { f.DialogResult = DialogResult.Yes; }

        internal static void No(Form f) { f.DialogResult = DialogResult.No; }

        internal static void Ok(Form f) { f.DialogResult = DialogResult.OK; }

        /// <summary>The named control of the form.</summary>
        internal static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the named button the way the user does.</summary>
        internal static void Click(Control root, string name)
        {
            Get<Button>(root, name).PerformClick();
        }

        /// <summary>The open form of the given screen id (Form.Name).</summary>
        internal static Form Screen(string name)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Name == name && !f.IsDisposed);
        }
    }
}
