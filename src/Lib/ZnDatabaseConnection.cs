using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace ZnDatabaseConnection
{
    /// <summary>
    /// Reads and writes the program's MariaDB database. Each table read is named after the table its
    /// FROM reads, so that its rows can be saved back there.
    /// </summary>
    public class RunSqlCommon
    {
        /// <summary>Set at start from App.config.</summary>
        public static string ConnectionString;

        private static readonly Dictionary<string, DataTable> Shapes = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

        public DataTable GetDataTableSql(string sql, string name)
        {
            return Query(sql);
        }

        /// <summary>Runs <paramref name="sql"/> with its values bound as @p0, @p1, ….</summary>
        public DataTable Query(string sql, params object[] values)
        {
            var match = Regex.Match(sql, @"\bfrom\s+`?(\w+)", RegexOptions.IgnoreCase);
            var table = new DataTable(match.Success ? match.Groups[1].Value : "");
            using (var conn = Open())
            using (var cmd = Command(conn, sql, values))
            using (var adapter = new MySqlDataAdapter(cmd))
            {
                adapter.Fill(table);
            }
            return table;
        }

        public int ExecuteNonQuery(string sql, params object[] values)
        {
            using (var conn = Open())
            using (var cmd = Command(conn, sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts the row's columns that its table has, the auto id and empty values left to the database;
        /// returns the new id.
        /// </summary>
        public long RunDataAdd(DataRow row)
        {
            var cols = Columns(row).Where(c => !(bool)c["auto"]).Select(c => (string)c["Field"]).Where(c => row[c] != DBNull.Value).ToList();
            var sql = $"insert into `{row.Table.TableName}` ({string.Join(",", cols.Select(c => $"`{c}`"))}) values ({string.Join(",", cols.Select((c, i) => "@p" + i))})";
            using (var conn = Open())
            using (var cmd = Command(conn, sql, cols.Select(c => row[c]).ToArray()))
            {
                cmd.ExecuteNonQuery();
                return cmd.LastInsertedId;
            }
        }

        /// <summary>Updates the row's columns that its table has, by its table's key.</summary>
        public int RunDataEdit(DataRow row)
        {
            var shape = Columns(row).ToList();
            var key = shape.First(c => (string)c["Key"] == "PRI")["Field"].ToString();
            var cols = shape.Select(c => (string)c["Field"]).Where(c => c != key).ToList();
            var sql = $"update `{row.Table.TableName}` set {string.Join(",", cols.Select((c, i) => $"`{c}`=@p{i}"))} where `{key}`=@p{cols.Count}";
            return ExecuteNonQuery(sql, cols.Select(c => row[c]).Concat(new[] { row[key] }).ToArray());
        }

        public int RunDataDel(string table, string where)
        {
            return ExecuteNonQuery($"delete from {table} {where}");
        }

        /// <summary>The columns of the row's table in the database that the row also has.</summary>
        private IEnumerable<DataRow> Columns(DataRow row)
        {
            var name = row.Table.TableName;
            if (!Shapes.TryGetValue(name, out var shape))
            {
                shape = Query($"show columns from `{name}`");
                shape.Columns.Add("auto", typeof(bool), "Extra like '%auto_increment%'");
                Shapes[name] = shape;
            }
            return shape.Rows.Cast<DataRow>().Where(c => row.Table.Columns.Contains((string)c["Field"]));
        }

        private static MySqlConnection Open()
        {
            var conn = new MySqlConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        private static MySqlCommand Command(MySqlConnection conn, string sql, object[] values)
        {
            var cmd = new MySqlCommand(sql, conn);
            for (var i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }
    }
}

namespace ZnDatabaseConnection.ZnPub
{
    public static class DataConversion
    {
        /// <summary>DBNull, empty or unreadable values read as false.</summary>
        public static bool GetValueBool(object value)
        {
            if (value is bool b) return b;
            var text = Convert.ToString(value, CultureInfo.InvariantCulture)?.Trim() ?? "";
            if (bool.TryParse(text, out b)) return b;
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var d) && d != 0;
        }

        /// <summary>DBNull, empty or unreadable values read as 0.</summary>
        public static decimal GetValueDecimal(object value)
        {
            if (value == null || value == DBNull.Value) return 0;
            if (value is IConvertible && !(value is string)) return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var d) ? d : 0;
        }

        /// <summary>The first <paramref name="length"/> characters of "yyyy-MM-dd HH:mm:ss": 10 gives the date alone.</summary>
        public static string GetDateTimeToString(DateTime date, int length)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture).Substring(0, length);
        }
    }
}
