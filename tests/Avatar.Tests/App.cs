using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Avatar;

namespace Avatar.Tests
{
    /// <summary>Drives the program as a user would: a fresh database, the log-in, the main window and its menus.</summary>
    static class App
    {
        /// <summary>The messages shown; each is answered with Answer.</summary>
        public static List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;

        /// <summary>What the user does with the registration dialog: close it, unless a test says otherwise.</summary>
        public static Action<FrmRegMachine> OnRegister;

        /// <summary>Runs a test on a thread of its own, with a timer that closes the registration dialog as its user would.</summary>
        public static void Run(Action test)
        {
            Exception error = null;
            OnRegister = f => f.Close();
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
                timer.Tick += (s, e) => Application.OpenForms.OfType<FrmRegMachine>().ToList().ForEach(OnRegister);
                try { test(); }
                catch (Exception e) { error = e; }
                timer.Dispose();
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
        }

        public static void Reset()
        {
            File.Delete(AHelper.DB_PATH);
            File.Delete(AHelper.INI_PATH);
            DBHelper.CreateDatabase();
            Messages.Clear();
            MT.Show = (text, buttons, icon) => { Messages.Add(text); return Answer; };
        }

        public static bool Login(string user, string password) => Login(new FrmLogin(), user, password);

        public static bool Login(FrmLogin login, string user, string password)
        {
            login.Show();
            Field<ComboBox>(login, "用户名").Text = user;
            Field<TextBox>(login, "密码").Text = password;
            Button(login, "登录").PerformClick();
            return login.DialogResult == DialogResult.OK;
        }

        /// <summary>Logs in and shows the main window as Program does, once its two default tabs are open.</summary>
        public static FrmMain Start(string user = "admin", string password = "admin")
        {
            Assert(Login(user, password));
            var main = new FrmMain();
            main.Show();
            Until(() => main.MdiChildren.Length == 2);
            return main;
        }

        /// <summary>Runs Program.Main; each tick, the log-in is answered by login, and a main window with its tabs is handed to main.</summary>
        public static void Program(Action<FrmLogin> login, Action<FrmMain> main)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f is FrmLogin || f is FrmMain m && m.MdiChildren.Length == 2));
                if (form is FrmLogin l) login(l);
                if (form is FrmMain frm) main(frm);
            };
            Avatar.Program.Main();
            timer.Dispose();
        }

        public static void Until(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > 20) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static void Assert(bool condition)
        {
            if (!condition) throw new Exception("log-in refused: " + string.Join("; ", Messages));
        }

        public static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? Items(d.DropDownItems) : new ToolStripItem[0]));

        /// <summary>The menu, status or tab strip item with this text.</summary>
        public static ToolStripItem Item(Form form, string text) => All(form).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).First(i => i.Text == text);

        public static Button Button(Control form, string text) => All(form).OfType<Button>().First(b => b.Text == text);

        /// <summary>The field beside the label with this caption.</summary>
        public static T Field<T>(Control form, string caption) where T : Control
        {
            var label = All(form).OfType<Label>().First(l => l.Text == caption);
            return (T)label.Parent.Controls[label.Parent.Controls.GetChildIndex(label) + 1];
        }

        public static DataTable Table(Form form) => (DataTable)All(form).OfType<DataGridView>().First().DataSource;

        public static T Open<T>(FrmMain main, string menu) where T : Form
        {
            Item(main, menu).PerformClick();
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }
    }
}
