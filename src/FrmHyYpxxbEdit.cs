/*
 * A docking WinForms editor that adds or changes one row of a DataTable handed in by the caller,
 * using a mode string of "ADD" or another value. Load fills the combo lists, shows the category
 * and either seeds a new code or copies the row into the controls. A save runs CheckCf to
 * validate, TextToDr to copy the controls into the row, and UpDataorw to build a one-row copy that
 * RunSqlCommon saves. In ADD mode the form stays open and resets for the next entry; in any other
 * mode it saves in place and closes. _strLb, read once from the row's YpLbBm, picks between the
 * "ZC" branch and the branch that uses the PAR_SA and PAR_CODE columns.
 */
namespace Inventory.ItemMasterEdit
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using SkqExtensions;
    using WeifenLuo.WinFormsUI.Docking;
    using ZnCommon.MyControl;
    using ZnCommon.ZnClass;
    using ZnDatabaseConnection;
    using ZnDatabaseConnection.ZnPub;
    using ZnHygl.Properties;
    using ZnTcProc.MyClass;

    public class FrmHyYpxxbEdit : DockContent
    {
        /// <summary>
        /// The caller's table; new rows are added to it, and its TableName drives the max-code
        /// lookup, the duplicate query and the save target.
        /// </summary>
        private readonly DataTable _dtZb;
        /// <summary>
        /// Passed by reference to ZnGeneral.StrToWbPy on each name change, so whatever that call
        /// stores in it persists for the form's lifetime.
        /// </summary>
        private DataTable _dtPywb;
        /// <summary>
        /// In edit mode the row passed in; in ADD mode it is replaced on each save by the newly
        /// added row.
        /// </summary>
        private DataRow _drZb;
        private DataTable _dtSyList;
        private readonly string _strAe;
        /// <summary>
        /// Upper-cased, so "zc" in the data also takes the ZC branch.
        /// </summary>
        private readonly string _strLb;
        private readonly RunSqlCommon _runsqlcommon = new RunSqlCommon();

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton ButExit;
        private ToolStripButton ButSave;
        private ToolStripButton ButHelp;
        private MyPanel myPanel2;
        private MyTextBox TxtWb;
        private Label label7;
        private MyTextBox TxtPy;
        private Label label5;
        private MyTextBox TxtMc;
        private Label label4;
        private MyTextBox TxtTm;
        private Label label1;
        private MyTextBox TxtBm;
        private Label label11;
        private MyTextBox TxtZb;
        private MyComboBox TxtJldw;
        private Label label28;
        private Label label27;
        private Label label26;
        private Label label16;
        private MyTextNumBox TxtLsj;
        private Label label14;
        private MyTextNumBox TxtJj;
        private CheckBox TxtQy;
        private MyTreeViewSel TxtLb;
        private ToolStripButton ButSaveAdd;
        private Label label36;
        private Label label35;
        private Label label33;
        private MyTextNumBox myTextNumBox1;
        private Label label34;
        private MyTextNumBox myTextNumBox2;
        private Label label32;
        private MyComboBox myComboBox1;

        /// <summary>
        /// drZb must belong to a table and have a YpLbBm column; fields are set before
        /// InitializeComponent builds the controls.
        /// </summary>
        public FrmHyYpxxbEdit(DataRow drZb, string strAe)
        {
            _dtZb = drZb.Table;
            _drZb = drZb;
            _strAe = strAe;
            _strLb = drZb["YpLbBm"].ToString().ToUpper();
            InitializeComponent();
        }

        //窗体Load事件
        private void FrmHyYpxxbEditLoad(object sender, EventArgs e)
        {
            //用途Combo
            JxcMyCommon.GetDict(ref _dtSyList, @"Sy_BM,Sy_Name,Sy_LB", myComboBox1);

            //用树表显示所属类别
            if (_strLb == @"ZC")
            {
                // For ZC the picker button is hidden, so the category cannot be changed.
                TxtLb.ButSel.Visible = false;
                this.Text = @"ZC";
            }
            else
            {
                TxtLb.MyLbCs = @"ZC";
                this.Text = @"增 品";
            }

            //计量单位
            JxcMyCommon.GetDict(TxtJldw, 999003);
            if (_strAe == "ADD")
            {
                // In add mode the code starts from the current maximum BM, and TextEmpty then
                // increments it by one before the form is shown.
                TxtBm.Text = ZnGeneral.GetMaxAdd1(_dtZb.TableName, "BM");
                if (_strLb == "ZC")
                {
                    TxtLb.Text = "ZC";
                }
                else
                {
                    // The category is shown as "PAR_SA.PAR_CODE", for example "A.01"; CheckCf and
                    // TextToDr later split this text on '.'.
                    TxtLb.Text = _drZb["PAR_SA"]?.ToString() + @"." + _drZb["PAR_CODE"]?.ToString();
                }
                // Passing 0 clears unit and prices as well as the other fields.
                TextEmpty(0);
                this.Text = this.Text + @"加 药品信息";
            }
            else
            {
                TextValue(_drZb);
                this.Text = this.Text + @"修改 药品信息";
                ButSave.Text = @"保 存 变 更";
                ButSaveAdd.Visible = false;
            }
        }
        //控件取空白
        private void TextEmpty(int i)
        {
            // A blank code is incremented and then left-padded with zeros to five characters; a
            // non-blank code is only incremented.
            if (string.IsNullOrEmpty(TxtBm.Text.Trim()))
            {
                TxtBm.Text = ZnGeneral.StrAdder1(TxtBm.Text).PadLeft(5, '0');
            }
            else
            {
                TxtBm.Text = ZnGeneral.StrAdder1(TxtBm.Text);
            }
            TxtTm.Text = "";
            TxtMc.Text = "";
            TxtPy.Text = "";
            TxtWb.Text = "";
            TxtZb.Text = "";
            // New entries start with the box checked.
            TxtQy.Checked = true;
            // Only 0 (plain Save and Load) clears unit and prices; Save-and-continue passes 1 so
            // the next entry keeps them.
            if (i == 0)
            {
                TxtJldw.Text = "";
                TxtJj.Text = "";
                TxtLsj.Text = "";
            }
            TxtBm.Focus();
        }
        //将行对象值显示到编辑控件上
        private void TextValue(DataRow drv)
        {
            TxtBm.Text = drv["BM"].ToString();
            TxtTm.Text = drv["Barcode"].ToString();
            TxtMc.Text = drv["YpMc"].ToString();
            TxtJldw.Text = drv["JLDW"].ToString();
            TxtJj.Text = drv["JJ"].ToString();
            TxtLsj.Text = drv["LSJ"].ToString();

            if (_strLb == "ZC")
            {
                TxtLb.Text = "ZC";
            }
            else
            {
                // Reads _drZb rather than drv; in the only call they are the same row.
                TxtLb.Text = _drZb["PAR_SA"]?.ToString() + @"." + _drZb["PAR_CODE"]?.ToString();
            }

            TxtPy.Text = drv["YpMcSimpleSpell"].ToString();
            TxtWb.Text = drv["WBDM"].ToString();
            TxtZb.Text = drv["ZDY1"].ToString();
            // ZYBZ goes through GetValueBool rather than a direct cast.
            TxtQy.Checked = DataConversion.GetValueBool(drv["ZYBZ"]);
            myComboBox1.Text = drv["USES"].ToString();
            myTextNumBox2.Text = drv["MIN_AMT"].ToString();
            myTextNumBox1.Text = drv["MAX_AMT"].ToString();
        }
        //数据DataRow对象赋值
        private void TextToDr(DataRow dr)
        {
            dr["BM"] = TxtBm.Text.Trim();
            dr["Barcode"] = TxtTm.Text.Trim();
            dr["YpMc"] = TxtMc.Text.Trim();
            dr["JLDW"] = TxtJldw.Text.Trim();
            dr["JJ"] = TxtJj.Text.Trim();
            dr["LSJ"] = TxtLsj.Text.Trim();
            // Keeps the part before the first dot, so "A.01" gives "A"; outside ZC, UpDataorw
            // later overwrites this with PAR_CODE.
            dr["YpLbBm"] = TxtLb.Text.Split('.')[0];

            dr["YpMcSimpleSpell"] = TxtPy.Text.Trim();
            dr["WBDM"] = TxtWb.Text.Trim();
            dr["ZDY1"] = TxtZb.Text.Trim();
            dr["ZYBZ"] = TxtQy.Checked;
            if (_strLb != @"ZC")
            {
                dr["PAR_SA"] = TxtLb.Text.Split('.')[0];
                // Indexing [1] needs a dot in the category text, or it throws.
                dr["PAR_CODE"] = TxtLb.Text.Split('.')[1];
            }
            dr["USES"] = myComboBox1.Text;
            // MIN_AMT comes from myTextNumBox2 and MAX_AMT from myTextNumBox1, matching TextValue.
            dr["MIN_AMT"] = myTextNumBox2.Value;
            dr["MAX_AMT"] = myTextNumBox1.Value;
        }
        private void FrmHyYpxxbEdit_Shown(object sender, EventArgs e)
        {
            TxtBm.Focus();
        }
        //保存
        private void ButSave_Click(object sender, EventArgs e)
        {
            DataSave(0);
        }
        //保存继续
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            DataSave(1);
        }
        /// <summary>
        /// i is 0 from Save and 1 from Save-and-continue, and is only used by TextEmpty after an
        /// add.
        /// </summary>
        private void DataSave(int i)
        {
            // CheckCf returns true to block the save, after focusing the offending control.
            if (CheckCf()) return;
            if (_strAe == "ADD")
            {
                _drZb = _dtZb.NewRow();
                TextToDr(_drZb);
                // The row is added to the caller's table before saving, so it appears in the
                // caller's view whether or not the save succeeds.
                _dtZb.Rows.Add(_drZb);
                // The Fid returned by the insert is written back to the shown row.
                _drZb["Fid"] = _runsqlcommon.RunDataAdd(UpDataorw(ref _drZb));
                SkqMess.Message("成功  保存 1 行记录", 1);
                TextEmpty(i);
            }
            else
            {
                TextToDr(_drZb);
                _runsqlcommon.RunDataEdit(UpDataorw(ref _drZb));
                SkqMess.Message("成功  保存 1 行记录", 1);
                // Edits close the form after one save; adds stay open for the next entry.
                Close();
            }
        }
        private DataRow UpDataorw(ref DataRow drUp)
        {
            // Outside the ZC branch the category is the picked code (PAR_CODE); it is written on the
            // live row before the copy is taken, so the saved and the shown row agree.
            if (_strLb != @"ZC")
            {
                drUp["YpLbBm"] = _drZb["PAR_CODE"];
            }
            // Clone copies only the schema, and ImportRow adds the single row, so Rows[0] is that
            // copy.
            DataTable dtXg = _dtZb.Clone();
            dtXg.ImportRow(_drZb);
            // Outside the ZC branch the copy drops PAR_SA, PAR_CODE and ZT, so only the remaining
            // columns reach the save into the row's own table.
            if (_strLb != @"ZC")
            {
                dtXg.Columns.Remove("PAR_SA");
                dtXg.Columns.Remove("PAR_CODE");
                dtXg.Columns.Remove("ZT");
            }
            // The copy carries the source table's name for the save call.
            dtXg.TableName = _dtZb.TableName;
            return dtXg.Rows[0];
        }
        private bool CheckCf()
        {
            if (string.IsNullOrEmpty(TxtBm.Text.Trim()))
            {
                SkqMess.Message("请输入 编码 信息");
                TxtBm.Focus();
                return true;
            }
            string[] strllb = TxtLb.Text.Split('.');
            // Split returns at least one element, so this rejects empty text or text starting with
            // a dot, such as ".01".
            if (strllb.Length < 1 || string.IsNullOrEmpty(strllb[0]))
            {
                SkqMess.Message("请选类别 信息");
                TxtLb.myTextBox1.Focus();
                return true;
            }
            if (string.IsNullOrEmpty(TxtMc.Text.Trim()))
            {
                SkqMess.Message("请输入 品名 信息");
                TxtMc.Focus();
                return true;
            }
            // Zero and negative retail prices are rejected.
            if (TxtLsj.Value <= 0)
            {
                SkqMess.Message("零售价格 必需 大于 0.00 !!!");
                TxtLsj.Focus();
                return true;
            }

            // Applies only when the use is "药品"; an equal minimum price also triggers the prompt.
            if (myComboBox1.Text == "药品" && myTextNumBox2.Value >= TxtLsj.Value)
            {
                myTextNumBox2.Focus();
                // Cancel stops the save; OK goes on to the code-uniqueness check below.
                if (!SkqMess.MessageOKCancel("药品  最低售价 大于等于零售价，仍要保存!")) return true;
            }

            // Single quotes are doubled because the code is placed inside a quoted filter string.
            string strBm = TxtBm.Text.Trim().Replace("'", "''");
            string strw = $@"BM='{strBm}'";
            // When editing, the item's own row (same Fid) is excluded so saving an unchanged
            // code does not report a duplicate.
            if (_strAe == "UPD")
            {
                string strIndex = Convert.ToString(_drZb["Fid"]).Replace("'", "''");
                strw += $@" AND Fid<>'{strIndex}'";
            }
            // Fetches Fid for rows of the same table that match the filter; any row found means
            // the code is taken.
            DataTable dttm = MySql.GetDataTable("Fid", _dtZb.TableName, strw);

            if (dttm.Rows.Count > 0)
            {
                SkqMess.Message($@"编码：【{TxtBm.Text.Trim()}】 已存在!");
                TxtBm.Focus();
                return true;
            }
            return false;
        }
        //帮助按钮
        private void ButHelp_Click(object sender, EventArgs e)
        {
            string strtag = @"药品基础数据，带***号的项目为系统必填项目！";
            strtag += @"\r\\r\";
            // The help text is passed to GetHelp.
            JxcMyCommon.GetHelp(strtag);
        }

        //退出编辑
        private void ButExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        //名称汉语拼音及五笔
        private void TxtMc_Validated(object sender, EventArgs e)
        {
            // Runs when focus leaves the name box, overwriting any manual edits: index 0 fills
            // TxtPy and index 1 fills TxtWb.
            string[] strllorg = ZnGeneral.StrToWbPy(ref _dtPywb, TxtMc.Text.Trim());
            TxtPy.Text = strllorg[0];
            TxtWb.Text = strllorg[1];
        }
        //计量单位标签单击事件
        private void label11_Click(object sender, EventArgs e)
        {
            // Uses the same dictionary number, 999003, that GetDict used to fill the unit combo at
            // load.
            JxcMyCommon.SetDict(TxtJldw, 999003);
        }
        private void myComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the marker beside the minimum-price box: "*" for two choices, blank for "其他";
            // any other text leaves it unchanged.
            if (myComboBox1.Text == @"其他")
            {
                label36.Text = @"";
            }
            else if (myComboBox1.Text == @"耗材")
            {
                label36.Text = @"*";
            }
            else if (myComboBox1.Text == @"药品")
            {
                label36.Text = @"*";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout, with equal minimum and maximum sizes, and wires the Load,
        /// Shown, click, validation and selection handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHyYpxxbEdit));
            myPanel2 = new MyPanel();
            label36 = new Label();
            label35 = new Label();
            label33 = new Label();
            myTextNumBox1 = new MyTextNumBox();
            label34 = new Label();
            myTextNumBox2 = new MyTextNumBox();
            label32 = new Label();
            myComboBox1 = new MyComboBox();
            TxtLb = new MyTreeViewSel();
            TxtQy = new CheckBox();
            label28 = new Label();
            label27 = new Label();
            label26 = new Label();
            label16 = new Label();
            TxtLsj = new MyTextNumBox();
            label14 = new Label();
            TxtJj = new MyTextNumBox();
            TxtJldw = new MyComboBox();
            label11 = new Label();
            TxtZb = new MyTextBox();
            TxtWb = new MyTextBox();
            label7 = new Label();
            TxtPy = new MyTextBox();
            label5 = new Label();
            TxtMc = new MyTextBox();
            label4 = new Label();
            TxtTm = new MyTextBox();
            label1 = new Label();
            TxtBm = new MyTextBox();
            toolStrip1 = new ToolStrip();
            ButSave = new ToolStripButton();
            ButSaveAdd = new ToolStripButton();
            ButHelp = new ToolStripButton();
            ButExit = new ToolStripButton();
            myPanel2.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            //
            // myPanel2
            //
            myPanel2.BackColor = Color.Transparent;
            myPanel2.Controls.Add(label36);
            myPanel2.Controls.Add(label35);
            myPanel2.Controls.Add(label33);
            myPanel2.Controls.Add(myTextNumBox1);
            myPanel2.Controls.Add(label34);
            myPanel2.Controls.Add(myTextNumBox2);
            myPanel2.Controls.Add(label32);
            myPanel2.Controls.Add(myComboBox1);
            myPanel2.Controls.Add(TxtLb);
            myPanel2.Controls.Add(TxtQy);
            myPanel2.Controls.Add(label28);
            myPanel2.Controls.Add(label27);
            myPanel2.Controls.Add(label26);
            myPanel2.Controls.Add(label16);
            myPanel2.Controls.Add(TxtLsj);
            myPanel2.Controls.Add(label14);
            myPanel2.Controls.Add(TxtJj);
            myPanel2.Controls.Add(TxtJldw);
            myPanel2.Controls.Add(label11);
            myPanel2.Controls.Add(TxtZb);
            myPanel2.Controls.Add(TxtWb);
            myPanel2.Controls.Add(label7);
            myPanel2.Controls.Add(TxtPy);
            myPanel2.Controls.Add(label5);
            myPanel2.Controls.Add(TxtMc);
            myPanel2.Controls.Add(label4);
            myPanel2.Controls.Add(TxtTm);
            myPanel2.Controls.Add(label1);
            myPanel2.Controls.Add(TxtBm);
            myPanel2.Controls.Add(toolStrip1);
            myPanel2.Dock = DockStyle.Fill;
            myPanel2.Location = new Point(0, 0);
            myPanel2.Name = "myPanel2";
            myPanel2.Size = new Size(537, 213);
            myPanel2.TabIndex = 5;
            //
            // label36
            //
            label36.AutoSize = true;
            label36.Location = new Point(327, 143);
            label36.Name = "label36";
            label36.Size = new Size(17, 12);
            label36.TabIndex = 68;
            label36.Text = "*";
            //
            // label35
            //
            label35.AutoSize = true;
            label35.Location = new Point(488, 143);
            label35.Name = "label35";
            label35.Size = new Size(17, 12);
            label35.TabIndex = 67;
            label35.Text = "*";
            //
            // label33
            //
            label33.AutoSize = true;
            label33.Location = new Point(349, 143);
            label33.Name = "label33";
            label33.Size = new Size(53, 12);
            label33.TabIndex = 66;
            label33.Text = "";
            //
            // myTextNumBox1
            //
            myTextNumBox1.DecimalLength = 2;
            myTextNumBox1.ForeColor = Color.Black;
            myTextNumBox1.Location = new Point(407, 139);
            myTextNumBox1.Name = "myTextNumBox1";
            myTextNumBox1.Size = new Size(76, 21);
            myTextNumBox1.TabIndex = 9;
            myTextNumBox1.Text = "";
            myTextNumBox1.Version = "";
            //
            // label34
            //
            label34.AutoSize = true;
            label34.Location = new Point(186, 143);
            label34.Name = "label34";
            label34.Size = new Size(53, 12);
            label34.TabIndex = 63;
            label34.Text = "";
            //
            // myTextNumBox2
            //
            myTextNumBox2.DecimalLength = 2;
            myTextNumBox2.ForeColor = Color.Black;
            myTextNumBox2.Location = new Point(244, 139);
            myTextNumBox2.Name = "myTextNumBox2";
            myTextNumBox2.Size = new Size(77, 21);
            myTextNumBox2.TabIndex = 8;
            myTextNumBox2.Text = "";
            myTextNumBox2.Version = "";
            //
            // label32
            //
            label32.AutoSize = true;
            label32.Location = new Point(23, 143);
            label32.Name = "label32";
            label32.Size = new Size(53, 12);
            label32.TabIndex = 62;
            label32.Text = "";
            //
            // myComboBox1
            //
            myComboBox1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            myComboBox1.AutoCompleteSource = AutoCompleteSource.ListItems;
            myComboBox1.DropDownHeight = 300;
            myComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            myComboBox1.FormattingEnabled = true;
            myComboBox1.IntegralHeight = false;
            myComboBox1.Location = new Point(81, 139);
            myComboBox1.Name = "myComboBox1";
            myComboBox1.Size = new Size(100, 20);
            myComboBox1.TabIndex = 7;
            myComboBox1.SelectedIndexChanged += new EventHandler(myComboBox1_SelectedIndexChanged);
            //
            // TxtLb
            //
            TxtLb.BackColor = Color.Transparent;
            TxtLb.Location = new Point(407, 52);
            TxtLb.MyLbCs = null;
            TxtLb.Name = "TxtLb";
            TxtLb.Size = new Size(99, 21);
            TxtLb.TabIndex = 2;
            //
            // TxtQy
            //
            TxtQy.AutoSize = true;
            TxtQy.CheckAlign = ContentAlignment.MiddleRight;
            TxtQy.Location = new Point(349, 112);
            TxtQy.Name = "TxtQy";
            TxtQy.Size = new Size(72, 16);
            TxtQy.TabIndex = 13;
            TxtQy.Text = "";
            TxtQy.UseVisualStyleBackColor = true;
            //
            // label28
            //
            label28.AutoSize = true;
            label28.Location = new Point(349, 171);
            label28.Name = "label28";
            label28.Size = new Size(53, 12);
            label28.TabIndex = 55;
            label28.Text = "";
            //
            // label27
            //
            label27.AutoSize = true;
            label27.Location = new Point(186, 171);
            label27.Name = "label27";
            label27.Size = new Size(53, 12);
            label27.TabIndex = 54;
            label27.Text = "";
            //
            // label26
            //
            label26.AutoSize = true;
            label26.Location = new Point(23, 171);
            label26.Name = "label26";
            label26.Size = new Size(53, 12);
            label26.TabIndex = 53;
            label26.Text = "";
            //
            // label16
            //
            label16.AutoSize = true;
            label16.Location = new Point(186, 114);
            label16.Name = "label16";
            label16.Size = new Size(53, 12);
            label16.TabIndex = 34;
            label16.Text = "";
            //
            // TxtLsj
            //
            TxtLsj.DecimalLength = 4;
            TxtLsj.ForeColor = Color.Black;
            TxtLsj.Location = new Point(244, 110);
            TxtLsj.Name = "TxtLsj";
            TxtLsj.Size = new Size(100, 21);
            TxtLsj.TabIndex = 6;
            TxtLsj.Text = "";
            TxtLsj.Version = "";
            //
            // label14
            //
            label14.AutoSize = true;
            label14.Location = new Point(23, 114);
            label14.Name = "label14";
            label14.Size = new Size(53, 12);
            label14.TabIndex = 30;
            label14.Text = "";
            //
            // TxtJj
            //
            TxtJj.DecimalLength = 4;
            TxtJj.ForeColor = Color.Black;
            TxtJj.Location = new Point(81, 110);
            TxtJj.Name = "TxtJj";
            TxtJj.Size = new Size(100, 21);
            TxtJj.TabIndex = 5;
            TxtJj.Text = "";
            TxtJj.Version = "";
            //
            // TxtJldw
            //
            TxtJldw.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            TxtJldw.AutoCompleteSource = AutoCompleteSource.ListItems;
            TxtJldw.DropDownHeight = 300;
            TxtJldw.FormattingEnabled = true;
            TxtJldw.IntegralHeight = false;
            TxtJldw.Location = new Point(407, 81);
            TxtJldw.Name = "TxtJldw";
            TxtJldw.Size = new Size(100, 20);
            TxtJldw.TabIndex = 4;
            //
            // label11
            //
            label11.AutoSize = true;
            label11.ForeColor = Color.Blue;
            label11.Location = new Point(349, 85);
            label11.Name = "label11";
            label11.Size = new Size(53, 12);
            label11.TabIndex = 22;
            label11.Text = "";
            label11.Click += new EventHandler(label11_Click);
            //
            // TxtZb
            //
            TxtZb.Location = new Point(407, 167);
            TxtZb.Name = "TxtZb";
            TxtZb.Size = new Size(100, 21);
            TxtZb.TabIndex = 12;
            //
            // TxtWb
            //
            TxtWb.Location = new Point(244, 167);
            TxtWb.Name = "TxtWb";
            TxtWb.Size = new Size(100, 21);
            TxtWb.TabIndex = 11;
            //
            // label7
            //
            label7.AutoSize = true;
            label7.Location = new Point(349, 56);
            label7.Name = "label7";
            label7.Size = new Size(53, 12);
            label7.TabIndex = 14;
            label7.Text = "";
            //
            // TxtPy
            //
            TxtPy.Location = new Point(81, 167);
            TxtPy.Name = "TxtPy";
            TxtPy.Size = new Size(100, 21);
            TxtPy.TabIndex = 10;
            //
            // label5
            //
            label5.AutoSize = true;
            label5.Location = new Point(23, 85);
            label5.Name = "label5";
            label5.Size = new Size(53, 12);
            label5.TabIndex = 10;
            label5.Text = "";
            //
            // TxtMc
            //
            TxtMc.Location = new Point(81, 81);
            TxtMc.Name = "TxtMc";
            TxtMc.Size = new Size(262, 21);
            TxtMc.TabIndex = 3;
            TxtMc.Validated += new EventHandler(TxtMc_Validated);
            //
            // label4
            //
            label4.AutoSize = true;
            label4.Location = new Point(186, 56);
            label4.Name = "label4";
            label4.Size = new Size(53, 12);
            label4.TabIndex = 8;
            label4.Text = "";
            //
            // TxtTm
            //
            TxtTm.Location = new Point(244, 52);
            TxtTm.Name = "TxtTm";
            TxtTm.Size = new Size(100, 21);
            TxtTm.TabIndex = 1;
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(23, 56);
            label1.Name = "label1";
            label1.Size = new Size(53, 12);
            label1.TabIndex = 2;
            label1.Text = "";
            //
            // TxtBm
            //
            TxtBm.Location = new Point(81, 52);
            TxtBm.Name = "TxtBm";
            TxtBm.Size = new Size(100, 21);
            TxtBm.TabIndex = 0;
            //
            // toolStrip1
            //
            toolStrip1.BackgroundImage = Resources.tool;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { ButSave, ButSaveAdd, ButHelp, ButExit });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(537, 31);
            toolStrip1.TabIndex = 14;
            toolStrip1.Text = "toolStrip1";
            //
            // ButSave
            //
            ButSave.AutoToolTip = false;
            ButSave.Image = Resources.save;
            ButSave.ImageTransparentColor = Color.Magenta;
            ButSave.Margin = new Padding(15, 5, 5, 5);
            ButSave.Name = "ButSave";
            ButSave.Size = new Size(91, 21);
            ButSave.Text = "";
            ButSave.Click += new EventHandler(ButSave_Click);
            //
            // ButSaveAdd
            //
            ButSaveAdd.AutoToolTip = false;
            ButSaveAdd.Image = Resources.b1936;
            ButSaveAdd.ImageTransparentColor = Color.Magenta;
            ButSaveAdd.Margin = new Padding(5);
            ButSaveAdd.Name = "ButSaveAdd";
            ButSaveAdd.Size = new Size(116, 21);
            ButSaveAdd.Text = "";
            ButSaveAdd.Click += new EventHandler(toolStripButton1_Click);
            //
            // ButHelp
            //
            ButHelp.AccessibleRole = AccessibleRole.None;
            ButHelp.Image = Resources.jbhelp;
            ButHelp.ImageTransparentColor = Color.Magenta;
            ButHelp.Margin = new Padding(5);
            ButHelp.Name = "ButHelp";
            ButHelp.Size = new Size(69, 21);
            ButHelp.Text = "";
            ButHelp.Click += new EventHandler(ButHelp_Click);
            //
            // ButExit
            //
            ButExit.AutoToolTip = false;
            ButExit.Image = Resources.exit;
            ButExit.ImageTransparentColor = Color.Magenta;
            ButExit.Margin = new Padding(5);
            ButExit.Name = "ButExit";
            ButExit.Size = new Size(67, 21);
            ButExit.Text = "";
            ButExit.Click += new EventHandler(ButExit_Click);
            //
            // FrmHyYpxxbEdit
            //
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImage = Resources.tool;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(537, 213);
            Controls.Add(myPanel2);
            Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MaximumSize = new Size(553, 251);
            MinimizeBox = false;
            MinimumSize = new Size(553, 251);
            Name = "FrmHyYpxxbEdit";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "";
            Load += new EventHandler(FrmHyYpxxbEditLoad);
            Shown += new EventHandler(FrmHyYpxxbEdit_Shown);
            myPanel2.ResumeLayout(false);
            myPanel2.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
