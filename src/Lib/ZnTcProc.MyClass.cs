using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SkqExtensions;
using ZnCommon.ZnClass;
using ZnDatabaseConnection;
using ZnDatabaseConnection.ZnPub;

namespace ZnTcProc.MyClass
{
    public static class JxcMyCommon
    {
        /// <summary>
        /// Applies the operator's rights on <paramref name="form"/>: a button whose Name is not granted is
        /// disabled; the grid is read-only unless every one of <paramref name="rights"/> is granted.
        /// </summary>
        public static void FindTsqx(string form, C1FlexGrid grid, string[] rights, ToolStripItem[] buttons)
        {
            var granted = new RunSqlCommon().Query("select Qx from CzyQx where Czy = @p0 and FormName = @p1", ZnPublicClass.StrCzy, form)
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            if (grid != null) grid.ReadOnly = !(rights ?? new string[0]).All(granted.Contains);
            foreach (var button in buttons ?? new ToolStripItem[0])
            {
                button.Enabled = granted.Contains(button.Name);
            }
        }

        /// <summary>Fills the combo with the entries of dictionary <paramref name="dict"/>.</summary>
        public static void GetDict(ComboBox combo, int dict)
        {
            combo.Items.Clear();
            foreach (DataRow row in new RunSqlCommon().Query("select ZdMc from ZdXp where ZdLb = @p0 order by ZdMc", dict).Rows)
            {
                combo.Items.Add(row[0].ToString());
            }
        }

        /// <summary>Opens an editor of dictionary <paramref name="dict"/>'s entries, then refills the combo.</summary>
        public static void SetDict(ComboBox combo, int dict)
        {
            var sql = new RunSqlCommon();
            var list = new ListBox { Dock = DockStyle.Fill };
            var entry = new TextBox { Name = "TxtEntry", Dock = DockStyle.Top };
            var add = new Button { Name = "ButAdd", Text = "添加", Dock = DockStyle.Top };
            var del = new Button { Name = "ButDel", Text = "删除", Dock = DockStyle.Bottom };
            var panel = new Panel();
            panel.Controls.AddRange(new Control[] { list, add, entry, del });
            void Reload()
            {
                GetDict(combo, dict);
                list.Items.Clear();
                list.Items.AddRange(combo.Items.Cast<object>().ToArray());
            }
            add.Click += (sender, e) =>
            {
                if (entry.Text.Trim() == "") return;
                sql.ExecuteNonQuery("insert into ZdXp (ZdLb, ZdMc) values (@p0, @p1)", dict, entry.Text.Trim());
                entry.Text = "";
                Reload();
            };
            del.Click += (sender, e) =>
            {
                if (list.SelectedItem == null) return;
                sql.ExecuteNonQuery("delete from ZdXp where ZdLb = @p0 and ZdMc = @p1", dict, list.SelectedItem);
                Reload();
            };
            Reload();
            using (var dialog = SkqMess.Dialog("SetDict", "字典维护", panel, false))
            {
                dialog.ClientSize = new Size(260, 320);
                dialog.ShowDialog();
            }
        }

        /// <summary>Reads the usage list into <paramref name="table"/> the first time and shows its names (the second field).</summary>
        public static void GetDict(ref DataTable table, string fields, ComboBox combo)
        {
            if (table == null) table = new RunSqlCommon().Query($"select {fields} from SyList order by 1");
            combo.Items.Clear();
            foreach (DataRow row in table.Rows)
            {
                combo.Items.Add(row[fields.Split(',')[1]].ToString());
            }
        }

        public static void GetHelp(string text)
        {
            SkqMess.Message(text, 1);
        }
    }

    public static class HyClass
    {
        /// <summary>Adds the movement's quantity to its item's balance and writes its cost and retail price to the item.</summary>
        public static void JjKcUpdate(DataRow movement)
        {
            new RunSqlCommon().ExecuteNonQuery("update YpxxbXp set sl = ifnull(sl, 0) + @p0, JJ = @p1, LSJ = @p2 where BM = @p3",
                DataConversion.GetValueDecimal(movement["sl"]), movement["jj"], movement["lsj"], movement["bm"]);
        }
    }
}
