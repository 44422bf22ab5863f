// Stand-in for the C1FlexGrid grid control (no package registry serves it): a DataGridView with only
// the members this program calls. Row 0 and column 0 are the fixed header row and column, so grid row 1
// is the first data row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Util.Localization
{
    public enum Language { Default, Chinese }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, Light3D }
}

namespace C1.Win.C1FlexGrid
{
    using C1.Util.Localization;
    using C1.Win.C1FlexGrid.Util.BaseControls;

    public enum ClipboardCopyModeEnum { None, DataOnly }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum KeyActionEnum { None, MoveDown, MoveAcross }
    public enum SelectionModeEnum { Default, Row }

    public class CellStyle
    {
        public Color ForeColor { get; set; }
    }

    public class CellStyleCollection
    {
        private readonly Dictionary<string, CellStyle> _styles = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Returns the style of that name, made the first time.</summary>
        public CellStyle Add(string name)
        {
            if (!_styles.TryGetValue(name, out var style)) _styles[name] = style = new CellStyle();
            return style;
        }

        public CellStyle this[string name] => _styles.TryGetValue(name, out var style) ? style : null;
    }

    public class RowCollection
    {
        private readonly C1FlexGrid _grid;
        internal RowCollection(C1FlexGrid grid) { _grid = grid; }
        /// <summary>
        /// Always 1 here; in C1FlexGrid the number of fixed rows can be set.
        /// </summary>
        public int Fixed => 1;

        /// <summary>The header row and the bound rows; rows come from the bound list, so a set count is not kept.</summary>
        public int Count
        {
            get => _grid.GridRows.Count + Fixed;
            // Setting the count is ignored here; in an unbound C1FlexGrid it adds or removes rows.
            set { }
        }

        public int DefaultSize
        {
            get => _grid.RowTemplate.Height;
            set => _grid.RowTemplate.Height = value;
        }
    }

    public class ColumnCollection
    {
        private readonly C1FlexGrid _grid;
        internal ColumnCollection(C1FlexGrid grid) { _grid = grid; }
        public int Fixed => 1;

        /// <summary>The column of that name, whatever its case; null when the grid has none.</summary>
        public DataGridViewColumn this[string name]
        {
            get
            {
                foreach (DataGridViewColumn col in _grid.Columns)
                    if (string.Equals(col.Name, name, StringComparison.OrdinalIgnoreCase)) return col;
                return null;
            }
        }
    }

    public class OwnerDrawCellEventArgs : EventArgs
    {
        public OwnerDrawCellEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
        public CellStyle Style { get; set; }
    }

    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    public class C1FlexGrid : DataGridView
    {
        private IBindingList _list;
        private SelectionModeEnum _selectionMode;

        public C1FlexGrid()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
        }

        public event OwnerDrawCellEventHandler OwnerDrawCell;
        public event ListChangedEventHandler AfterDataRefresh;

        /// <summary>
        /// AutoClipboard, BorderStyle, ClipboardCopyMode, the key actions, Language and StyleInfo
        /// are only stored here and have no effect, unlike in C1FlexGrid.
        /// </summary>
        public bool AutoClipboard { get; set; }
        public new BorderStyleEnum BorderStyle { get; set; }
        public new ClipboardCopyModeEnum ClipboardCopyMode { get; set; }
        public DrawModeEnum DrawMode { get; set; }
        public KeyActionEnum KeyActionEnter { get; set; }
        public KeyActionEnum KeyActionTab { get; set; }
        public Language Language { get; set; }
        public string StyleInfo { get; set; }
        public CellStyleCollection Styles { get; } = new CellStyleCollection();
        public new RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        internal DataGridViewRowCollection GridRows => base.Rows;

        public new SelectionModeEnum SelectionMode
        {
            get => _selectionMode;
            set
            {
                _selectionMode = value;
                base.SelectionMode = value == SelectionModeEnum.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
            }
        }

        /// <summary>The value in grid row <paramref name="row"/> (1 = first data row) of the named column.</summary>
        public object this[int row, string col]
        {
            // Only a getter here; C1FlexGrid's indexer can also set the cell.
            get
            {
                var column = Cols[col];
                return column == null ? null : base.Rows[row - Rows.Fixed].Cells[column.Index].Value;
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (DrawMode != DrawModeEnum.OwnerDraw || OwnerDrawCell == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var args = new OwnerDrawCellEventArgs(e.RowIndex + Rows.Fixed, e.ColumnIndex + Cols.Fixed);
            OwnerDrawCell(this, args);
            // Only the style's fore colour is used; C1FlexGrid's OwnerDrawCell event also hands
            // over the graphics and bounds so a handler can paint the cell.
            if (args.Style != null) e.CellStyle.ForeColor = args.Style.ForeColor;
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (_list != null) _list.ListChanged -= ListChanged;
            _list = DataSource as IBindingList;
            if (_list != null) _list.ListChanged += ListChanged;
            ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            AfterDataRefresh?.Invoke(this, e);
        }
    }
}
