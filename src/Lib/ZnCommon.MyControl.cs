using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SkqExtensions;
using ZnCommon.ZnClass;
using ZnDatabaseConnection.ZnPub;

namespace ZnCommon.MyControl
{
    public class MyPanel : Panel { }

    public class MyTextBox : TextBox { }

    public class MyComboBox : ComboBox { }

    public class ButtonFrame : Button { }

    public class MyC1FlexGrid : C1FlexGrid
    {
        public string ColumnInfo { get; set; }
    }

    /// <summary>A number box: digits and a point; a sign too where <see cref="Version"/> holds "-".</summary>
    public class MyTextNumBox : TextBox
    {
        public int DecimalLength { get; set; }
        public string Version { get; set; } = "";

        /// <summary>The number shown, to <see cref="DecimalLength"/> places; 0 when empty.</summary>
        public decimal Value => Math.Round(DataConversion.GetValueDecimal(Text), DecimalLength);

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var ch = e.KeyChar;
            e.Handled = !(char.IsControl(ch) || char.IsDigit(ch) || ch == '.' || (ch == '-' && Version.Contains("-")));
            base.OnKeyPress(e);
        }
    }

    /// <summary>A tree of the codes in <see cref="DtTreeDict"/> (code in its first column, name in its second).</summary>
    public class MyTreeViewEx : UserControl
    {
        public MyTreeViewEx()
        {
            Controls.Add(MyTree);
        }

        public TreeView MyTree { get; } = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        public DataTable DtTreeDict { get; set; }
        public bool IsSel { get; set; }
        public string RunStrBmMc { get; set; }

        /// <summary>Fills <see cref="MyTree"/>: a node's Name is its code, its Text its name, under its parent code.</summary>
        public void MyGetTree()
        {
            MyTree.Nodes.Clear();
            var codes = DtTreeDict.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            var nodes = new Dictionary<string, TreeNode>();
            foreach (var row in DtTreeDict.Rows.Cast<DataRow>().OrderBy(r => r[0].ToString().Length))
            {
                var node = new TreeNode(row[1].ToString()) { Name = row[0].ToString() };
                var parent = ParentCode(codes, node.Name);
                (parent == null ? MyTree.Nodes : nodes[parent].Nodes).Add(node);
                nodes[node.Name] = node;
            }
            MyTree.ExpandAll();
        }

        /// <summary>The longest of <paramref name="codes"/> that is a proper prefix of <paramref name="code"/>; null for a root.</summary>
        internal static string ParentCode(IEnumerable<string> codes, string code)
        {
            return codes.Where(c => c.Length < code.Length && code.StartsWith(c)).OrderByDescending(c => c.Length).FirstOrDefault();
        }
    }

    /// <summary>A text box filled by a category picker: picking sets Text to "&lt;parent code&gt;.&lt;code&gt;".</summary>
    public class MyTreeViewSel : UserControl
    {
        public MyTextBox myTextBox1 = new MyTextBox { Dock = DockStyle.Fill };
        public Button ButSel = new Button { Text = "…", Dock = DockStyle.Right, Width = 24 };

        public MyTreeViewSel()
        {
            Controls.Add(myTextBox1);
            Controls.Add(ButSel);
            ButSel.Click += (sender, e) => Pick();
        }

        /// <summary>The picker shows the categories whose code starts with this; all when empty.</summary>
        public string MyLbCs { get; set; }

        public override string Text
        {
            get => myTextBox1.Text;
            set => myTextBox1.Text = value;
        }

        private void Pick()
        {
            var all = MySql.GetDataTable("select * from HyLbXp order by LbBM");
            var codes = all.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            var tree = new MyTreeViewEx { DtTreeDict = all.Clone() };
            foreach (var row in all.Rows.Cast<DataRow>().Where(r => r[0].ToString().StartsWith(MyLbCs ?? "")))
            {
                tree.DtTreeDict.ImportRow(row);
            }
            tree.MyGetTree();
            using (var dialog = SkqMess.Dialog("MyTreeViewSel", "选择类别", tree, true))
            {
                dialog.ClientSize = new Size(260, 360);
                string code = null;
                tree.MyTree.AfterSelect += (sender, e) => code = e.Node.Name;
                tree.MyTree.NodeMouseDoubleClick += (sender, e) => dialog.DialogResult = DialogResult.OK;
                if (dialog.ShowDialog() == DialogResult.OK && code != null)
                {
                    Text = MyTreeViewEx.ParentCode(codes, code) + "." + code;
                }
            }
        }
    }

    /// <summary>A query bar: narrows the rows of <see cref="MyC1FlexGrid1"/> to those whose chosen field contains the typed text.</summary>
    public class MyQuery : UserControl
    {
        private readonly ComboBox _field = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(40, 5), Width = 110 };
        private readonly TextBox _text = new TextBox { Location = new Point(160, 5), Width = 190 };
        private Dictionary<string, string> _fields;

        public MyQuery()
        {
            Controls.Add(new Label { Text = "查询", Location = new Point(4, 9), AutoSize = true });
            Controls.Add(_field);
            Controls.Add(_text);
            _field.SelectedIndexChanged += (sender, e) => Apply();
            _text.TextChanged += (sender, e) => Apply();
        }

        public C1FlexGrid MyC1FlexGrid1 { get; set; }

        /// <summary>Key: the qualified column; value: its caption.</summary>
        public Dictionary<string, string> MyDictFiels
        {
            get => _fields;
            set
            {
                _fields = value;
                _field.Items.Clear();
                if (value == null) return;
                _field.Items.AddRange(value.Values.ToArray<object>());
                _field.SelectedIndex = 0;
            }
        }

        /// <summary>The part of the grid's filter that this bar added to it.</summary>
        public string StrFilter { get; set; }

        private void Apply()
        {
            if (!(MyC1FlexGrid1?.DataSource is BindingSource source) || _field.SelectedIndex < 0) return;
            var filter = source.Filter ?? "";
            if (!string.IsNullOrEmpty(StrFilter) && filter.EndsWith(StrFilter)) filter = filter.Substring(0, filter.Length - StrFilter.Length);
            var column = _fields.Keys.ElementAt(_field.SelectedIndex).Split('.').Last();
            var text = Regex.Replace(_text.Text.Replace("'", "''"), @"[\[*%]", "[$0]");
            StrFilter = _text.Text == "" ? "" : $"{(filter == "" ? "" : " and ")}{column} like '%{text}%'";
            source.Filter = filter + StrFilter;
        }
    }
}
