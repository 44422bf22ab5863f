/*
 * Lists product records on two tabs. The first tab shows YpxxbXp rows joined to their HyLbXp
 * category and narrowed by the category tree; the second shows YpxxbFw rows joined to their
 * YpxxbXp parent. Load builds the tree from HyLbXp and then calls ButRefClick, which fetches both
 * tables and hands them to RefGrid. RefGrid binds each table to its grid through its own
 * BindingSource and adds the Jybz column and style. Every toolbar action checks
 * tabControl1.SelectedIndex to choose which table, binding source and grid it works on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SkqExtensions;
using WeifenLuo.WinFormsUI.Docking;
using ZnCommon.MyControl;
using ZnCommon.ZnClass;
using ZnDatabaseConnection;
using ZnDatabaseConnection.ZnPub;
using ZnTcProc.MyClass;
using C1.Util.Localization;
using DataTable = System.Data.DataTable;

namespace Inventory.ItemMasterEdit
{
    public partial class FrmHyYpxxbBrow : DockContent
    {
        #region 变量
        private readonly RunSqlCommon _runsqlcommon = new RunSqlCommon();
        /// <summary>
        /// Rows for the first tab, including the category code and name columns from the join; each
        /// ButRefClick call replaces it.
        /// </summary>
        private DataTable _dtYpxxbXp;
        /// <summary>
        /// Binding source of the first grid; the tree filter and the current-row lookups for edit,
        /// delete and stock review all go through it, so its Count is the filtered row count.
        /// </summary>
        private readonly BindingSource _bsYpxxbXp = new BindingSource();
        /// <summary>
        /// Category table, kept as the tree's DtTreeDict source.
        /// </summary>
        private DataTable _dtLb;
        /// <summary>
        /// Rows for the second tab, paired with _bsYpxxbFw in the same way the first tab's table is
        /// paired with _bsYpxxbXp.
        /// </summary>
        private DataTable _dtYpxxbFw;
        private readonly BindingSource _bsYpxxbFw = new BindingSource();
        #endregion

        public FrmHyYpxxbBrow()
        {
            InitializeComponent();
            // The tree click handler is attached here because the designer wires no tree events.
            myTreeViewEx1.MyTree.MouseClick += MyTree_MouseClick;
        }
        private void FrmHyYpxxbLoad(object sender, EventArgs e)
        {
            myQuery1.MyC1FlexGrid1 = myC1FlexGrid1;
            // Maps qualified column expressions to the captions the query bar offers; the query
            // bar starts on the first grid because tab 0 is selected at load.
            myQuery1.MyDictFiels = new System.Collections.Generic.Dictionary<string, string>
                                       {
                                           {"YPXXB_XP.Code", "YpFid"},
                                           {"YPXXB_XP.Barcode", "条码"},
                                           {"YPXXB_XP.YpMc", "物料名称"},
                                           {"YPXXB_XP.YpMcSimpleSpell", "简码"},
                                           {"YPXXB_XP.YpLb", "规格/型号"},
                                           {"YPXXB_XP.QyMc", "生产厂家"}
                                       };
            // Categories are loaded before MyGetTree, since the tree is built from DtTreeDict.
            _dtLb = MySql.GetDataTable("select * from HyLbXp order by LbBM ");
            
            myTreeViewEx1.DtTreeDict = _dtLb;
            myTreeViewEx1.MyGetTree();
            // Runs last so that the tree already has nodes for ButRefClick to select.
            ButRefClick();
        }
        #region 刷新数据
        private void ButRefClick()
        {
            // The left join keeps products with no category, whose LbBM and LbMc are DBNull;
            // ordering by LbBM groups rows by category.
            _dtYpxxbXp = _runsqlcommon.GetDataTableSql("select YpxxbXp.*,hylbxp.LbBM,hylbxp.LbMc from YpxxbXp left join hylbxp on YpxxbXp.YpLbBm = hylbxp.LbBM order by LbBM ", "");
            _dtYpxxbXp.TableName = "YpxxbXp";
            foreach (
                DataRow dr in _dtYpxxbXp.Rows)
            {
                // Overwrites Code with the category name in the local table only; nothing here
                // writes it back to the database.
                dr["Code"] = dr["LbMc"];
            }
            // With an empty tree, no node is selected and no category filter is applied.
            if (myTreeViewEx1.MyTree.Nodes.Count > 0)
            {
                myTreeViewEx1.MyTree.SelectedNode = myTreeViewEx1.MyTree.Nodes[0];
                ZnGeneral.TreeFilter(myTreeViewEx1.MyTree.SelectedNode, _bsYpxxbXp, "YpLbBm");
            }

            // Piece rows, each joined to its parent product by YpFid = Fid and ordered by parent,
            // then by FwDj.
            _dtYpxxbFw = MySql.GetDataTable("select YpxxbFw.*,YpxxbXp.Code,YpxxbXp.Barcode,YpxxbXp.YpMc from YpxxbFw ", "YpxxbXp",
                "left join YpxxbXp on YpxxbFw.YpFid = YpxxbXp.Fid order by YpFid,FwDj ");
            _dtYpxxbFw.TableName = "YpxxbFw";
            foreach (
                DataRow dr in _dtYpxxbXp.Rows)
            {
                dr["Code"] = dr["LbMc"];
            }
            _bsYpxxbFw.DataSource = _dtYpxxbFw;
            MyC1GridClass.GetC1FlexGrid(myC1FlexGrid1, _bsYpxxbFw, "YpxxbXp", new string[] { }, "1,0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15");
            RefGrid();
        }
        #endregion
        #region 刷新grid
        private void RefGrid()
        {
            // ButGridColSetClick calls this again after the column dialog, so the steps below
            // check before adding columns.
            _bsYpxxbXp.DataSource = _dtYpxxbXp;
            MyC1GridClass.GetC1FlexGrid(myC1FlexGrid1, _bsYpxxbXp, "YpxxbXp", new string[] { }, "1,0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15");
            _bsYpxxbFw.DataSource = _dtYpxxbFw;
            MyC1GridClass.GetC1FlexGrid(myC1FlexGrid2, _bsYpxxbFw, "YpxxbXp", new string[] { }, "1,0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15");
            // Cols[name] is null when the grid has no such column, so each check avoids a null
            // reference.
            if (myC1FlexGrid2.Cols["Code"] != null) myC1FlexGrid2.Cols["Code"].Visible = false;
            if (myC1FlexGrid2.Cols["Fid"] != null) myC1FlexGrid2.Cols["Fid"].Visible = false;
            if (myC1FlexGrid1.Cols["Jybz"] == null)
            {
                MyC1GridClass.ColumnAddC1FlexGrid(myC1FlexGrid1, _bsYpxxbXp, true,
                                                  "Jybz", "检疫", 0, "40", "");
            }
            if (myC1FlexGrid2.Cols["Jybz"] == null)
            {
                MyC1GridClass.ColumnAddC1FlexGrid(myC1FlexGrid2, _bsYpxxbFw, true,
                                                  "Jybz", "检疫", 0, "40", "");
            }
            // Red style read by the owner-draw handlers; DrawMode must be OwnerDraw or
            // OwnerDrawCell never fires.
            var stype = myC1FlexGrid1.Styles.Add("Jybz");
            stype.ForeColor = System.Drawing.Color.Red;
            myC1FlexGrid1.DrawMode = DrawModeEnum.OwnerDraw;
            var stype1 = myC1FlexGrid2.Styles.Add("Jybz");
            stype1.ForeColor = System.Drawing.Color.Red;
            myC1FlexGrid2.DrawMode = DrawModeEnum.OwnerDraw;
            JxcMyCommon.FindTsqx("FrmHyYpxxb", myC1FlexGrid1, new[] { "不跳过生产品种" }, null);
            JxcMyCommon.FindTsqx("FrmHyYpxxbBrow", null, null,
                                 new[] { ButNew, ButEdit, ButDel, toolStripButton3 });
        }
        #endregion
        #region 关闭
        private void ButExitClick(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region 列设置
        private void ButGridColSetClick(object sender, EventArgs e)
        {
            // The grids are rebuilt only when the dialog returns OK.
            if (MyC1GridClass.ButGridColSet("YpxxbXp", myC1FlexGrid1, "1,0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15") == DialogResult.OK)
            {
                RefGrid();
            }
        }
        #endregion
        #region 打印
        private void ToolStripButton3Click1(object sender, EventArgs e)
        {
            // Prints the active tab's grid: index 0 prints the first grid, and any other index
            // prints the second.
            if (tabControl1.SelectedIndex == 0)
            {
                ZnGeneral.MyPrint(myC1FlexGrid1, 18);
            }
            else
            {
                ZnGeneral.MyPrint(myC1FlexGrid2, 18);
            }
        }
        #endregion
        #region 新建
        private void ButNewClick(object sender, EventArgs e)
        {
            DataRow dr;
            if (tabControl1.SelectedIndex == 0)
            {
                // NewRow gives a detached row with the table's columns for the edit form to fill;
                // the row is not added to _dtYpxxbXp here.
                dr = _dtYpxxbXp.NewRow();
                var tvn = myTreeViewEx1.MyTree.SelectedNode;
                if (tvn == null)
                {
                    SkqMess.Message("请选择一个树节点");
                }
                else
                {
                    // The node's Name holds the category code that the tree filter matches against
                    // YpLbBm, and its Text holds the caption.
                    dr["YpLbBm"] = tvn.Name;
                    dr["LbMc"] = tvn.Text;
                }
            }
            else
            {
                dr = _dtYpxxbFw.NewRow();
                // Rows created on the second tab get a fixed Code value.
                dr["Code"] = "按个管理";
            }
            var frm = new FrmHyYpxxbEdit(dr, "ADD");
            frm.ShowDialog();
            frm.Dispose();
        }
        #endregion
        #region 编辑
        private void ButEditClick(object sender, EventArgs e)
        {
            // The row comes from the active tab's binding source, so the editor receives the same
            // DataRow that the grid shows.
            DataRowView dr;
            if (tabControl1.SelectedIndex == 0)
            {
                dr = _bsYpxxbXp.Current as DataRowView;
            }
            else
            {
                dr = _bsYpxxbFw.Current as DataRowView;
            }
            // Current is null when the binding source has no rows, for example when a filter
            // leaves none.
            if (dr != null)
            {
                var frm = new FrmHyYpxxbEdit(dr.Row, "UPD");
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                SkqMess.Message("请选择一行");
            }
        }
        #endregion
        #region 删除
        private void ButDelClick(object sender, EventArgs e)
        {
            // Cancelling returns before anything is touched, so both the database and the table
            // stay unchanged.
            if (!SkqMess.MessageOKCancel("请确定是否要删除？"))
            {
                return;
            }
            if (tabControl1.SelectedIndex == 0)
            {
                var dr = _bsYpxxbXp.Current as DataRowView;
                if (dr != null)
                {
                    // The row is removed from the database first and then from the local table, so
                    // the grid always follows what was deleted; single quotes in Fid are doubled
                    // to keep the where clause valid.
                    _runsqlcommon.RunDataDel("YpxxbXp", string.Format("where Fid = '{0}' ", Convert.ToString(dr["Fid"]).Replace("'", "''")));
                    _dtYpxxbXp.Rows.Remove(dr.Row);
                    _bsYpxxbXp.EndEdit();
                    SkqMess.Message("已成功删除", 1, null);
                }
                else
                {
                    SkqMess.Message("请选择一行");
                }
            }
            else
            {
                var dr = _bsYpxxbFw.Current as DataRowView;
                if (dr != null)
                {
                    // The piece tab deletes from its own table, by the selected row's own Fid.
                    _runsqlcommon.RunDataDel("YpxxbFw", string.Format("where Fid = '{0}' ", Convert.ToString(dr["Fid"]).Replace("'", "''")));
                    _dtYpxxbFw.Rows.Remove(dr.Row);
                    _bsYpxxbFw.EndEdit();
                    SkqMess.Message("已成功删除", 1, null);
                }
                else
                {
                    SkqMess.Message("请选择一行");
                }
            }
        }
        #endregion
        #region 表格双击
        private void MyC1FlexGrid1MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Both grids route double-clicks here; ButEditClick picks its row by the active tab,
            // not by sender.
            ButEditClick(sender, e);
        }
        #endregion
        #region 选择类别
        private void MyTree_MouseClick(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null for a click on empty space, which leaves the current
            // selection and filter unchanged.
            var point = new System.Drawing.Point(e.X, e.Y);
            // 获取鼠标单击选中的节点
            var myNode = myTreeViewEx1.MyTree.GetNodeAt(point);
            if (myNode != null)
            {
                // 设置单击的节点为当前选中节点
                myTreeViewEx1.MyTree.SelectedNode = myNode;
                // The node that was clicked becomes both the selection and the filter source.
                ZnGeneral.TreeFilter(myNode, _bsYpxxbXp, "YpLbBm");
            }
        }
        #endregion
        #region YPXXB1
        private void myC1FlexGrid1_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            // The first number is the filtered count and the second the table total; for example,
            // 15 of 120 rows passing the filter shows 15 and 120.
            TxtGridTs.Text = string.Format("筛选行数：{0} 总记录数：{1}", _bsYpxxbXp.Count, _dtYpxxbXp.Rows.Count);
        }
        #endregion
        #region YPXXB2
        private void MyC1FlexGrid2AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            // Same counts for the second tab, taken from its binding source and table.
            toolStripStatusLabel1.Text = string.Format("筛选行数：{0} 总记录数：{1}", _bsYpxxbFw.Count, _dtYpxxbFw.Rows.Count);
        }
        #endregion
        #region 出入库审核
        private void ButRkTkClick(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                var drr = _bsYpxxbXp.Current as DataRowView;
                if (drr != null)
                {
                    // The stock dialog receives the selected product's DataRow.
                    var frm = new StockInForm(drr.Row);
                    frm.ShowDialog();
                    frm.Dispose();
                    // Commits any pending edit on the current item after the dialog closes.
                    _bsYpxxbXp.EndEdit();
                }
                else
                {
                    SkqMess.Message("请先选择物料！");
                }
            }
            else
            {
                // On the second tab, only a message is shown and no dialog opens.
                SkqMess.Message("规格物料不允许出入库！");
            }
        }
        #endregion
        #region 设置查询位置
        private void TabControl1SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // Points the query bar at the grid on the visible tab, so its filter applies to
                // what the user sees.
                myQuery1.MyC1FlexGrid1 = myC1FlexGrid1;
            }
            else
            {
                myQuery1.MyC1FlexGrid1 = myC1FlexGrid2;
            }
        }
        #endregion

        private void MyC1FlexGrid1OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Header rows and fixed columns are skipped, so only data cells are recoloured.
            if (e.Row < myC1FlexGrid1.Rows.Fixed ||
                e.Col < myC1FlexGrid1.Cols.Fixed) return;

            // When GetValueBool returns false for a row's Jybz, every data cell in that row uses
            // the red Jybz style; otherwise the default style stays.
            if (!DataConversion.GetValueBool(myC1FlexGrid1[e.Row, "Jybz"]))
            {
                e.Style = myC1FlexGrid1.Styles["Jybz"];
            }
        }

        private void MyC1FlexGrid2OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Same rule for the second grid, using its own Jybz column and style.
            if (e.Row < myC1FlexGrid2.Rows.Fixed ||
                e.Col < myC1FlexGrid2.Cols.Fixed) return;

            if (!DataConversion.GetValueBool(myC1FlexGrid2[e.Row, "Jybz"]))
            {
                e.Style = myC1FlexGrid2.Styles["Jybz"];
            }
        }
    }
}
