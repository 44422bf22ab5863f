using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util.BaseControls;
using C1.Util.Localization;
namespace Inventory.ItemMasterEdit
{
    partial class FrmHyYpxxbBrow
    {
        /// <summary>
        /// 设计器分配的组件集合
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 释放正由使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FrmHyYpxxbBrow));
            splitContainer2 = new SplitContainer();
            myPanel2 = new ZnCommon.MyControl.MyPanel();
            myTreeViewEx1 = new ZnCommon.MyControl.MyTreeViewEx();
            myC1FlexGrid1 = new ZnCommon.MyControl.MyC1FlexGrid();
            statusStrip1 = new StatusStrip();
            TxtGridTs = new ToolStripStatusLabel();
            toolStrip1 = new ToolStrip();
            ButNew = new ToolStripButton();
            ButEdit = new ToolStripButton();
            ButDel = new ToolStripButton();
            ButRkTk = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            ButGrid = new ToolStripButton();
            ButExit = new ToolStripButton();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            myC1FlexGrid2 = new ZnCommon.MyControl.MyC1FlexGrid();
            statusStrip2 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            myPanel3 = new ZnCommon.MyControl.MyPanel();
            myQuery1 = new ZnCommon.MyControl.MyQuery();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            myPanel2.SuspendLayout();
            ((ISupportInitialize)(myC1FlexGrid1)).BeginInit();
            statusStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            ((ISupportInitialize)(myC1FlexGrid2)).BeginInit();
            statusStrip2.SuspendLayout();
            myPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer2
            // 
            splitContainer2.BackColor = Color.Transparent;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.Location = new Point(3, 3);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(myPanel2);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(myC1FlexGrid1);
            splitContainer2.Panel2.Controls.Add(statusStrip1);
            splitContainer2.Size = new Size(687, 349);
            splitContainer2.SplitterDistance = 174;
            splitContainer2.TabIndex = 0;
            // 
            // myPanel2
            // 
            myPanel2.Controls.Add(myTreeViewEx1);
            myPanel2.Dock = DockStyle.Fill;
            myPanel2.Location = new Point(0, 0);
            myPanel2.Name = "myPanel2";
            myPanel2.Size = new Size(174, 349);
            myPanel2.TabIndex = 0;
            // 
            // myTreeViewEx1
            // 
            myTreeViewEx1.Dock = DockStyle.Fill;
            myTreeViewEx1.DtTreeDict = null;
            myTreeViewEx1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            myTreeViewEx1.IsSel = false;
            myTreeViewEx1.Location = new Point(0, 0);
            myTreeViewEx1.Name = "myTreeViewEx1";
            myTreeViewEx1.RunStrBmMc = null;
            myTreeViewEx1.Size = new Size(174, 349);
            myTreeViewEx1.TabIndex = 0;
            // 
            // myC1FlexGrid1
            // 
            myC1FlexGrid1.AutoClipboard = true;
            myC1FlexGrid1.BackColor = Color.White;
            myC1FlexGrid1.BorderStyle = BorderStyleEnum.Light3D;
            myC1FlexGrid1.ClipboardCopyMode = ClipboardCopyModeEnum.DataOnly;
            myC1FlexGrid1.ColumnInfo = "1,0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15";
            myC1FlexGrid1.Dock = DockStyle.Fill;
            myC1FlexGrid1.DrawMode = DrawModeEnum.OwnerDraw;
            myC1FlexGrid1.Font = new Font("宋体", 9F);
            myC1FlexGrid1.ForeColor = Color.Black;
            myC1FlexGrid1.KeyActionEnter = KeyActionEnum.MoveAcross;
            myC1FlexGrid1.KeyActionTab = KeyActionEnum.MoveDown;
            myC1FlexGrid1.Language = Language.Chinese;
            myC1FlexGrid1.Location = new Point(0, 0);
            myC1FlexGrid1.Name = "myC1FlexGrid1";
            myC1FlexGrid1.Rows.Count = 4;
            myC1FlexGrid1.Rows.DefaultSize = 20;
            myC1FlexGrid1.SelectionMode = SelectionModeEnum.Row;
            myC1FlexGrid1.Size = new Size(509, 326);
            myC1FlexGrid1.StyleInfo = resources.GetString("myC1FlexGrid1.StyleInfo");
            myC1FlexGrid1.TabIndex = 2;
            myC1FlexGrid1.OwnerDrawCell += MyC1FlexGrid1OwnerDrawCell;
            myC1FlexGrid1.AfterDataRefresh += myC1FlexGrid1_AfterDataRefresh;
            myC1FlexGrid1.MouseDoubleClick += MyC1FlexGrid1MouseDoubleClick;
            // 
            // statusStrip1
            // 
            statusStrip1.BackgroundImage = ZnHygl.Properties.Resources.tool;
            statusStrip1.BackgroundImageLayout = ImageLayout.Stretch;
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            TxtGridTs});
            statusStrip1.Location = new Point(0, 326);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(509, 23);
            statusStrip1.SizingGrip = false;
            statusStrip1.TabIndex = 1;
            statusStrip1.Text = "statusStrip1";
            // 
            // TxtGridTs
            // 
            TxtGridTs.Margin = new Padding(15, 3, 3, 3);
            TxtGridTs.Name = "TxtGridTs";
            TxtGridTs.Size = new Size(44, 17);
            TxtGridTs.Text = "筛选行";
            // 
            // toolStrip1
            // 
            toolStrip1.BackgroundImage = ZnHygl.Properties.Resources.tool;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            ButNew,
            ButEdit,
            ButDel,
            ButRkTk,
            toolStripButton3,
            ButGrid,
            ButExit});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(701, 31);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "toolStrip1";
            // 
            // ButNew
            // 
            ButNew.AutoToolTip = false;
            ButNew.Image = ZnHygl.Properties.Resources.a05896;
            ButNew.ImageTransparentColor = Color.Magenta;
            ButNew.Margin = new Padding(15, 5, 5, 5);
            ButNew.Name = "ButNew";
            ButNew.Size = new Size(68, 21);
            ButNew.Text = "新建(&A)";
            ButNew.Click += ButNewClick;
            // 
            // ButEdit
            // 
            ButEdit.AutoToolTip = false;
            ButEdit.Image = ZnHygl.Properties.Resources.jbedit;
            ButEdit.ImageTransparentColor = Color.Magenta;
            ButEdit.Margin = new Padding(5);
            ButEdit.Name = "ButEdit";
            ButEdit.Size = new Size(72, 21);
            ButEdit.Text = "编辑(&D)";
            ButEdit.Click += ButEditClick;
            // 
            // ButDel
            // 
            ButDel.AutoToolTip = false;
            ButDel.Image = ZnHygl.Properties.Resources.jbno;
            ButDel.ImageTransparentColor = Color.Magenta;
            ButDel.Margin = new Padding(5);
            ButDel.Name = "ButDel";
            ButDel.Size = new Size(69, 21);
            ButDel.Text = "删除(&L)";
            ButDel.Click += ButDelClick;
            // 
            // ButRkTk
            // 
            ButRkTk.AutoToolTip = false;
            ButRkTk.Image = ZnHygl.Properties.Resources.a07431;
            ButRkTk.ImageTransparentColor = Color.Magenta;
            ButRkTk.Margin = new Padding(5);
            ButRkTk.Name = "ButRkTk";
            ButRkTk.Size = new Size(128, 21);
            ButRkTk.Text = "出入库审核(&L)";
            ButRkTk.Click += ButRkTkClick;
            // 
            // toolStripButton3
            // 
            toolStripButton3.AutoToolTip = false;
            toolStripButton3.Image = ZnHygl.Properties.Resources.jbprint;
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Margin = new Padding(5);
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(67, 21);
            toolStripButton3.Text = "打印(&P)";
            toolStripButton3.Click += ToolStripButton3Click1;
            // 
            // ButGrid
            // 
            ButGrid.AutoToolTip = false;
            ButGrid.Image = ZnHygl.Properties.Resources.jb988;
            ButGrid.ImageTransparentColor = Color.Magenta;
            ButGrid.Margin = new Padding(5);
            ButGrid.Name = "ButGrid";
            ButGrid.Size = new Size(69, 21);
            ButGrid.Text = "列(&G)";
            ButGrid.Click += ButGridColSetClick;
            // 
            // ButExit
            // 
            ButExit.AutoToolTip = false;
            ButExit.Image = ZnHygl.Properties.Resources.exit;
            ButExit.ImageTransparentColor = Color.Magenta;
            ButExit.Margin = new Padding(5);
            ButExit.Name = "ButExit";
            ButExit.Size = new Size(67, 21);
            ButExit.Text = "关闭(&Q)";
            ButExit.Click += ButExitClick;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.ItemSize = new Size(115, 22);
            tabControl1.Location = new Point(0, 67);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(701, 385);
            tabControl1.SizeMode = TabSizeMode.Fixed;
            tabControl1.TabIndex = 6;
            tabControl1.SelectedIndexChanged += TabControl1SelectedIndexChanged;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = Color.FromArgb(223, 237, 255);
            tabPage1.Controls.Add(splitContainer2);
            tabPage1.Location = new Point(4, 26);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(693, 355);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "按箱管理";
            // 
            // tabPage2
            // 
            tabPage2.BackColor = Color.FromArgb(223, 237, 255);
            tabPage2.Controls.Add(myC1FlexGrid2);
            tabPage2.Controls.Add(statusStrip2);
            tabPage2.Location = new Point(4, 26);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(693, 360);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "按个管理";
            // 
            // myC1FlexGrid2
            //
            myC1FlexGrid2.AutoClipboard = true;
            myC1FlexGrid2.BackColor = Color.White;
            myC1FlexGrid2.BorderStyle = BorderStyleEnum.Light3D;
            myC1FlexGrid2.ClipboardCopyMode = ClipboardCopyModeEnum.DataOnly;
            myC1FlexGrid2.ColumnInfo = "1,0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15";
            myC1FlexGrid2.Dock = DockStyle.Fill;
            myC1FlexGrid2.DrawMode = DrawModeEnum.OwnerDraw;
            myC1FlexGrid2.Font = new Font("宋体", 9F);
            myC1FlexGrid2.ForeColor = Color.Black;
            myC1FlexGrid2.KeyActionEnter = KeyActionEnum.MoveAcross;
            myC1FlexGrid2.KeyActionTab = KeyActionEnum.MoveDown;
            myC1FlexGrid2.Language = Language.Chinese;
            myC1FlexGrid2.Location = new Point(3, 3);
            myC1FlexGrid2.Name = "myC1FlexGrid2";
            myC1FlexGrid2.Rows.Count = 4;
            myC1FlexGrid2.Rows.DefaultSize = 20;
            myC1FlexGrid2.SelectionMode = SelectionModeEnum.Row;
            myC1FlexGrid2.Size = new Size(687, 331);
            myC1FlexGrid2.StyleInfo = resources.GetString("myC1FlexGrid2.StyleInfo");
            myC1FlexGrid2.TabIndex = 3;
            myC1FlexGrid2.OwnerDrawCell += MyC1FlexGrid2OwnerDrawCell;
            myC1FlexGrid2.AfterDataRefresh += MyC1FlexGrid2AfterDataRefresh;
            myC1FlexGrid2.MouseDoubleClick += MyC1FlexGrid1MouseDoubleClick;
            // 
            // statusStrip2
            // 
            statusStrip2.BackgroundImage = ZnHygl.Properties.Resources.tool;
            statusStrip2.BackgroundImageLayout = ImageLayout.Stretch;
            statusStrip2.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1});
            statusStrip2.Location = new Point(3, 334);
            statusStrip2.Name = "statusStrip2";
            statusStrip2.Size = new Size(687, 23);
            statusStrip2.SizingGrip = false;
            statusStrip2.TabIndex = 4;
            statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.BackColor = Color.Transparent;
            toolStripStatusLabel1.Margin = new Padding(15, 3, 3, 3);
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(44, 17);
            toolStripStatusLabel1.Text = "筛选行";
            // 
            // myPanel3
            // 
            myPanel3.BackgroundImage = ZnHygl.Properties.Resources.tool;
            myPanel3.BackgroundImageLayout = ImageLayout.Stretch;
            myPanel3.Controls.Add(myQuery1);
            myPanel3.Dock = DockStyle.Top;
            myPanel3.Location = new Point(0, 31);
            myPanel3.Name = "myPanel3";
            myPanel3.Size = new Size(701, 36);
            myPanel3.TabIndex = 5;
            // 
            // myQuery1
            // 
            myQuery1.AutoSize = true;
            myQuery1.BackColor = Color.Transparent;
            myQuery1.BackgroundImage = ZnHygl.Properties.Resources.tool;
            myQuery1.BackgroundImageLayout = ImageLayout.Stretch;
            myQuery1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            myQuery1.Location = new Point(12, 2);
            myQuery1.MyDictFiels = null;
            myQuery1.Name = "myQuery1";
            myQuery1.Size = new Size(362, 32);
            myQuery1.StrFilter = null;
            myQuery1.TabIndex = 3;
            // 
            // FrmHyYpxxbBrow
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImage = ZnHygl.Properties.Resources.tool;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(701, 452);
            Controls.Add(tabControl1);
            Controls.Add(myPanel3);
            Controls.Add(toolStrip1);
            Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmHyYpxxbBrow";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "医药商品信息表";
            Load += FrmHyYpxxbLoad;
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.Panel2.PerformLayout();
            splitContainer2.ResumeLayout(false);
            myPanel2.ResumeLayout(false);
            ((ISupportInitialize)(myC1FlexGrid1)).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((ISupportInitialize)(myC1FlexGrid2)).EndInit();
            statusStrip2.ResumeLayout(false);
            statusStrip2.PerformLayout();
            myPanel3.ResumeLayout(false);
            myPanel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private SplitContainer splitContainer2;
        private ZnCommon.MyControl.MyPanel myPanel2;
        private ZnCommon.MyControl.MyTreeViewEx myTreeViewEx1;
        private StatusStrip statusStrip1;
        private ToolStripButton ButNew;
        private ToolStripButton ButEdit;
        private ToolStripButton ButDel;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid1;
        private ToolStrip toolStrip1;
        private ZnCommon.MyControl.MyPanel myPanel3;
        private ToolStripButton ButRkTk;
        private ToolStripStatusLabel TxtGridTs;
        private ZnCommon.MyControl.MyQuery myQuery1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton ButGrid;
        private ToolStripButton ButExit;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ZnCommon.MyControl.MyC1FlexGrid myC1FlexGrid2;
        private StatusStrip statusStrip2;
        private ToolStripStatusLabel toolStripStatusLabel1;
    }
}
