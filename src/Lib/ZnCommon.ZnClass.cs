using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SkqExtensions;
using ZnDatabaseConnection;

namespace ZnCommon.ZnClass
{
    public static class ZnPublicClass
    {
        /// <summary>The operator, from App.config.</summary>
        public static string StrCzy;
    }

    public static class MySql
    {
        public static DataTable GetDataTable(string sql)
        {
            return new RunSqlCommon().Query(sql);
        }

        /// <summary>
        /// select <paramref name="fields"/> from <paramref name="table"/> where <paramref name="where"/>; when
        /// fields is a select statement already, that statement followed by the third argument ("-1": nothing).
        /// </summary>
        public static DataTable GetDataTable(string fields, string table, string where)
        {
            if (fields.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
            {
                return GetDataTable(where == "-1" ? fields : fields + " " + where);
            }
            return GetDataTable($"select {fields} from {table} where {where}");
        }
    }

    public static class ZnGeneral
    {
        /// <summary>Shows the rows whose <paramref name="field"/> starts with the node's code.</summary>
        public static void TreeFilter(TreeNode node, BindingSource source, string field)
        {
            source.Filter = $"{field} like '{node.Name.Replace("'", "''")}%'";
        }

        /// <summary>The highest value of <paramref name="field"/> in <paramref name="table"/>; "" when it has none.</summary>
        public static string GetMaxAdd1(string table, string field)
        {
            return Convert.ToString(MySql.GetDataTable($"select max(`{field}`) from `{table}`").Rows[0][0]);
        }

        /// <summary>Adds one to the trailing number, keeping its width ("00009" gives "00010"); text without one gets "1".</summary>
        public static string StrAdder1(string text)
        {
            var digits = Regex.Match(text, @"\d*$");
            if (digits.Length == 0) return text + "1";
            var next = (long.Parse(digits.Value) + 1).ToString().PadLeft(digits.Length, '0');
            return text.Substring(0, digits.Index) + next;
        }

        /// <summary>
        /// {pinyin initials, wubi first keys} of <paramref name="text"/> from the character-code table, which is
        /// read into <paramref name="table"/> the first time; a character not in it stays as it is.
        /// </summary>
        public static string[] StrToWbPy(ref DataTable table, string text)
        {
            if (table == null) table = MySql.GetDataTable("select Hz, Py, Wb from HzPyWb");
            var rows = table.Rows.Cast<DataRow>().ToList();
            var py = new StringBuilder();
            var wb = new StringBuilder();
            foreach (var ch in text)
            {
                var row = rows.FirstOrDefault(r => r["Hz"].ToString() == ch.ToString());
                py.Append(row == null ? ch : char.ToUpper(row["Py"].ToString()[0]));
                wb.Append(row == null ? ch : char.ToUpper(row["Wb"].ToString()[0]));
            }
            return new[] { py.ToString(), wb.ToString() };
        }

        /// <summary>Prints the grid's visible columns and rows to the default printer, under its form's title at <paramref name="size"/> points.</summary>
        public static void MyPrint(C1FlexGrid grid, int size)
        {
            var cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var rows = ((DataGridView)grid).Rows.Cast<DataGridViewRow>().Where(r => r.Visible).ToList();
            var title = grid.FindForm()?.Text ?? "";
            var next = 0;
            using (var doc = new PrintDocument { DocumentName = title, DefaultPageSettings = { Landscape = true } })
            using (var titleFont = new Font(grid.Font.FontFamily, size))
            {
                void DrawLine(Graphics g, IEnumerable<string> texts, float x, float y, float width)
                {
                    foreach (var whole in texts)
                    {
                        // Cut to the column's width: a layout rectangle or clip prints nothing under Mono.
                        var text = whole;
                        while (text.Length > 0 && g.MeasureString(text, grid.Font).Width > width) text = text.Remove(text.Length - 1);
                        g.DrawString(text, grid.Font, Brushes.Black, x, y);
                        x += width;
                    }
                }

                doc.PrintPage += (sender, e) =>
                {
                    var area = e.MarginBounds;
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        // Mono gives the margins in hundredths of an inch but draws on the page in points.
                        area = Rectangle.Round(new RectangleF(area.X * 0.72f, area.Y * 0.72f, area.Width * 0.72f, area.Height * 0.72f));
                    }
                    var width = (float)area.Width / Math.Max(1, cols.Count);
                    var height = grid.Font.GetHeight(e.Graphics) + 4;
                    float y = area.Top;
                    e.Graphics.DrawString(title, titleFont, Brushes.Black, area.Left, y);
                    y += titleFont.GetHeight(e.Graphics) * 1.5f;
                    DrawLine(e.Graphics, cols.Select(c => c.HeaderText), area.Left, y, width);
                    for (y += height; next < rows.Count && y + height <= area.Bottom; y += height, next++)
                    {
                        DrawLine(e.Graphics, cols.Select(c => Convert.ToString(rows[next].Cells[c.Index].FormattedValue)), area.Left, y, width);
                    }
                    e.HasMorePages = next < rows.Count;
                };
                doc.Print();
            }
        }
    }

    public static class MyC1GridClass
    {
        /// <summary>
        /// Binds the grid to <paramref name="source"/> with the columns of the layout saved for
        /// <paramref name="key"/>, else of <paramref name="columnInfo"/> ("1,0,1,2,…": the fixed columns, then
        /// the indexes of the data columns shown, in order).
        /// </summary>
        public static void GetC1FlexGrid(C1FlexGrid grid, BindingSource source, string key, string[] hidden, string columnInfo)
        {
            grid.DataSource = null;
            grid.Columns.Clear();
            var props = ((ITypedList)source).GetItemProperties(null);
            foreach (var index in Layout(key, columnInfo).Where(i => i < props.Count))
            {
                AddColumn(grid, props[index], props[index].Name, !hidden.Contains(props[index].Name));
            }
            grid.DataSource = source;
        }

        /// <summary>Adds a column bound to <paramref name="field"/>, headed <paramref name="caption"/>.</summary>
        public static void ColumnAddC1FlexGrid(C1FlexGrid grid, BindingSource source, bool visible, string field, string caption, int position, string width, string format)
        {
            var prop = ((ITypedList)source).GetItemProperties(null).Find(field, true);
            AddColumn(grid, prop, caption, visible).Width = int.Parse(width);
        }

        /// <summary>A check box per data column; OK saves the ticked ones as the layout for <paramref name="key"/>.</summary>
        public static DialogResult ButGridColSet(string key, C1FlexGrid grid, string columnInfo)
        {
            var shown = Layout(key, columnInfo).ToList();
            var list = new CheckedListBox { CheckOnClick = true };
            foreach (PropertyDescriptor prop in ((ITypedList)grid.DataSource).GetItemProperties(null))
            {
                list.Items.Add(prop.Name, shown.Contains(list.Items.Count));
            }
            using (var dialog = SkqMess.Dialog("ButGridColSet", "列设置", list, true))
            {
                dialog.ClientSize = new Size(260, 420);
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    new RunSqlCommon().ExecuteNonQuery("replace into GridLayout (GridKey, ColumnInfo) values (@p0, @p1)",
                        key, "1," + string.Join(",", list.CheckedIndices.Cast<int>()));
                }
                return result;
            }
        }

        private static IEnumerable<int> Layout(string key, string columnInfo)
        {
            var saved = new RunSqlCommon().Query("select ColumnInfo from GridLayout where GridKey = @p0", key);
            var info = saved.Rows.Count > 0 ? saved.Rows[0][0].ToString() : columnInfo;
            return info.Split(',').Skip(1).Select(int.Parse);
        }

        private static DataGridViewColumn AddColumn(C1FlexGrid grid, PropertyDescriptor prop, string caption, bool visible)
        {
            var col = prop.PropertyType == typeof(bool) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            col.Name = col.DataPropertyName = prop.Name;
            col.HeaderText = caption;
            col.Visible = visible;
            grid.Columns.Add(col);
            return col;
        }
    }
}
