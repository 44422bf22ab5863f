/*
 * Supplies the plumbing the UI tests share. Db rebuilds a MySQL database from schema.sql and a
 * small seed before each test. Ui runs the test body on an STA thread, opens the browser, and
 * reaches private fields and protected handlers by reflection. Dialogs polls the open forms from a
 * timer on that thread, answering message boxes and handing other modal forms to test code. Tests
 * run one at a time because they share the database and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Inventory.ItemMasterEdit;
using MySqlConnector;
using Xunit;
using ZnDatabaseConnection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZnHygl.Tests
{
    /// <summary>The test database: the schema, two categories (a root and a child), three box items and a piece item.</summary>
    public static class Db
    {
        public static void Reset()
        {
            Program.Init();
            // The database name is emptied so the script can drop and recreate znhygl_test even
            // before it exists. schema.sql is read from the test output folder.
            var server = new MySqlConnectionStringBuilder(RunSqlCommon.ConnectionString) { Database = "" };
            using (var conn = new MySqlConnection(server.ConnectionString))
            {
                conn.Open();
                new MySqlCommand("drop database if exists znhygl_test; create database znhygl_test; use znhygl_test;"
                    + File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")) + @"
                    insert into HyLbXp values ('ZC', '物料'), ('ZC01', '药品');
                    insert into YpxxbXp (Fid, YpMc, YpLbBm, Jybz, BM, JLDW, JJ, LSJ, sl, USES, PAR_SA, PAR_CODE) values
                      (1, '阿司匹林', 'ZC01', 1, '00001', '盒', '2.5', 5, 10, '药品', 'ZC', 'ZC01'),
                      (2, '碘伏', 'ZC01', 0, '00002', '瓶', '3', 6, 4, '耗材', 'ZC', 'ZC01'), (3, '纱布', 'ZC', 1, '00007', '包', '1', 2, 0, '', '', '');
                    insert into YpxxbFw (Fid, YpFid, FwDj, YpMc, YpLbBm, Jybz, BM, LSJ) values (1, 1, 0.5, '阿司匹林片', 'ZC01', NULL, 'F0001', 0.5);
                    insert into ZdXp values (999003, '盒'), (999003, '瓶');
                    insert into HzPyWb values ('阿', 'a', 'bs'), ('司', 'si', 'ng');", conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs through the program's own RunSqlCommon, passing values as parameters.
        /// </summary>
        public static DataTable Query(string sql, params object[] values) => new RunSqlCommon().Query(sql, values);
    }

    public static class Ui
    {
        /// <summary>Runs <paramref name="body"/> on a thread of its own, as the program's UI thread, after resetting the database.</summary>
        public static void Run(Action body)
        {
            Db.Reset();
            Exception error = null;
            // The exception is kept for the calling thread, and every open form is disposed so
            // none lingers into the next test.
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally { foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose(); }
            });
            // WinForms controls and modal dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the process alive if the join times out.
            thread.IsBackground = true;
            thread.Start();
            // An unanswered modal dialog blocks the body for good; the one-minute limit turns that
            // into a failure.
            if (!thread.Join(TimeSpan.FromMinutes(1))) throw new TimeoutException("the form still waits, likely on a dialog");
            // The original exception becomes the inner one, so its stack trace is kept.
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>The browser, loaded as the program loads it.</summary>
        public static FrmHyYpxxbBrow Browser()
        {
            var form = new FrmHyYpxxbBrow();
            form.Show();
            // Processes the messages queued by Show, so the form's loading work is done before the
            // test looks at it.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Looks the field up by name on the runtime type; a wrong name makes GetField return null
        /// and the call throw NullReferenceException.
        /// </summary>
        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        public static void Click(object owner, string field)
        {
            var item = Get<object>(owner, field);
            // Anything that is not a tool strip item must be a Button, or the cast throws.
            if (item is ToolStripItem tool) tool.PerformClick();
            else ((Button)item).PerformClick();
        }

        public static void ClickNode(Form form, string code)
        {
            var tree = Get<ZnCommon.MyControl.MyTreeViewEx>(form, "myTreeViewEx1").MyTree;
            // Takes the first node named code anywhere in the tree and clicks 2 pixels inside its
            // left edge at half its height. For example, bounds at (20, 16) with height 16 give
            // (22, 24).
            var at = tree.Nodes.Find(code, true)[0].Bounds;
            Call(tree, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, at.X + 2, at.Y + at.Height / 2, 0));
        }

        public static void Select(Form form, string source, string bm)
        {
            var bs = Get<BindingSource>(form, source);
            // Find gives the index of the first row whose BM equals bm.
            bs.Position = bs.Find("BM", bm);
        }

        public static void Ok(Form dialog) => All<Button>(dialog).Single(b => b.Name == "ButOk").PerformClick();

        /// <summary>
        /// Reaches only non-public instance methods, such as the protected OnXxx handlers.
        /// </summary>
        public static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>
        /// Walks depth-first, yielding each match before the matches among its children.
        /// </summary>
        public static IEnumerable<T> All<T>(Control root) where T : Control =>
            root.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(All<T>(c)));

        public static string[] Column(DataGridView grid, string name) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
    }

    /// <summary>
    /// Answers the dialogs opened while it lives: each message is recorded in <see cref="Said"/> and answered
    /// from <see cref="Replies"/> (OK when empty); any other form goes to the handler named after it.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Said = new List<string>();
        /// <summary>
        /// true answers OK and false answers Cancel; one entry is taken per message box.
        /// </summary>
        public readonly Queue<bool> Replies = new Queue<bool>();
        private readonly Dictionary<string, Action<Form>> _handlers = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Forms already open when this instance is made are never touched, and each later form is
        /// handled only once.
        /// </summary>
        private readonly HashSet<Form> _seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        private Exception _error;
        /// <summary>
        /// A WinForms timer ticks on the thread that created it whenever that thread pumps
        /// messages, including inside a modal ShowDialog loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs()
        {
            _timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && _seen.Add(f)).ToList())
                {
                    // A form named SkqMess is treated as a message box: its first label holds the
                    // text, and ButOk or ButCancel answers it.
                    if (form.Name == "SkqMess")
                    {
                        Said.Add(Ui.All<Label>(form).First().Text);
                        var button = Replies.Count == 0 || Replies.Dequeue() ? "ButOk" : "ButCancel";
                        // BeginInvoke posts the click so it runs after this tick handler returns.
                        form.BeginInvoke((Action)(() => Ui.All<Button>(form).First(b => b.Name == button).PerformClick()));
                    }
                    else if (_handlers.TryGetValue(form.Name, out var handler))
                    {
                        form.BeginInvoke((Action)(() =>
                        {
                            try { handler(form); }
                            catch (Exception error) { _error = _error ?? error; form.Close(); }
                        }));
                    }
                }
            };
            _timer.Start();
        }

        public Dialogs On(string name, Action<Form> handler)
        {
            // A later registration for the same name replaces the earlier one; returning this
            // allows chaining.
            _handlers[name] = handler;
            return this;
        }

        /// <summary>Stops answering; a handler's failure is thrown here.</summary>
        public void Dispose()
        {
            // The timer stops first, so no dialog is answered after this point.
            _timer.Dispose();
            if (_error != null) throw new Exception("in a dialog: " + _error.Message, _error);
        }
    }
}
