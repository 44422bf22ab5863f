/*
 * A dialog records a stock-in or stock return for one item row handed in by the caller. On load,
 * the code, name, unit, batch, prices and current balance are copied from that row into the
 * controls. Editing the price or the quantity recomputes the amount. Saving checks the inputs and
 * asks for confirmation. It then adds a new dp09 record and changes the caller's row in place: the
 * quantity is added to its balance, and changed prices are written back to the row and to dp09.
 */
namespace Inventory.ItemMasterEdit
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ZnCommon.MyControl;
    using ZnDatabaseConnection;
    using ZnPub = ZnDatabaseConnection.ZnPub;
    using ZnTcProc.MyClass;

    public class StockInForm : Form
    {
        private IContainer components = null;
        /// <summary>
        /// The caller's row. It is read on load, and its sl, jj and lsj are overwritten on save, so
        /// the caller sees the new values directly.
        /// </summary>
        private readonly DataRow _drMain;
        /// <summary>
        /// Fetched on the first save and reused by later saves. NewRow takes its columns from this
        /// table.
        /// </summary>
        private DataTable _dtRkJj = null;
        private readonly RunSqlCommon _runsqlcommon;
        private MyPanel myPanel1;
        private ButtonFrame ButOk;
        private ButtonFrame buttonFrame1;
        private Label TxtBm;
        private Label label1;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label3;
        private Label label4;
        private Label label9;
        private Label label34;
        private MyTextNumBox TxtSl;
        private Label label16;
        private MyTextNumBox TxtLsj;
        private Label label14;
        private MyTextNumBox TxtJj;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label TxtJe;
        private Label label13;
        private MyTextBox TxtBz;

        /// <summary>
        /// Only stores the row; nothing is read from it until the Load event.
        /// </summary>
        public StockInForm(DataRow drMain)
        {
            this._runsqlcommon = new RunSqlCommon();
            this.components = null;
            this._drMain = drMain;
            this.InitializeComponent();
        }

        private void FrmRkTkLoad(object sender, EventArgs e)
        {
            this.TxtBm.Text = this._drMain["bm"].ToString();
            this.label3.Text = this._drMain["YpMc"].ToString();
            this.label5.Text = this._drMain["JLDW"].ToString();
            this.label11.Text = this._drMain["ph"].ToString();
            this.TxtJj.Text = this._drMain["jj"].ToString();
            this.TxtLsj.Text = this._drMain["lsj"].ToString();
            this.label7.Text = this._drMain["sl"].ToString();
        }

        private void FrmRkTkShown(object sender, EventArgs e)
        {
            // Set in Shown rather than Load so that focus lands once the form is visible.
            this.TxtJj.Focus();
        }

        private void ButOkClick(object sender, EventArgs e)
        {
            string str;
            // The checks run in order: purchase price, retail price, then quantity. Only zero is
            // rejected, so a negative quantity such as -3 passes.
            if (this.TxtJj.Value == 0M)
            {
                SkqExtensions.SkqMess.Message("进价不能写 0 ?");
                this.TxtJj.Focus();
            }
            else if (this.TxtLsj.Value == 0M)
            {
                SkqExtensions.SkqMess.Message("零售价不能写 0 ?");
                this.TxtLsj.Focus();
            }
            else if (this.TxtSl.Value == 0M)
            {
                SkqExtensions.SkqMess.Message("数量不能写 0 ?");
                this.TxtSl.Focus();
            }
            else
            {
                // The sign of the quantity picks the record type, matching the hint label on the
                // form.
                str = (this.TxtSl.Value > 0M) ? "入库" : "退库";
                // If the user cancels, the form stays open with focus on the quantity.
                if (!SkqExtensions.SkqMess.MessageOKCancel($"您确认【{str}】吗?\n数量 = {this.TxtSl.Value}{this.label5.Text.Trim()}\n"))
                {
                    this.TxtSl.Focus();
                }
                else
                {
                    DataRow row;
                    if (this._dtRkJj == null)
                    {
                        this._dtRkJj = ZnCommon.ZnClass.MySql.GetDataTable("select * from dp09 where rlx ='入库' and phid = -1", "-1", "-1");
                    }
                    row = this._dtRkJj.NewRow();
                    // The date is stored as the string returned by GetDateTimeToString with
                    // argument 10.
                    row["rq"] = ZnPub.DataConversion.GetDateTimeToString(DateTime.Now, 10);
                    row["bm"] = this.TxtBm.Text.Trim();
                    row["jj"] = this.TxtJj.Text.Trim();
                    row["lsj"] = this.TxtLsj.Text.Trim();
                    // The trimmed text of the controls is stored, not their decimal Value.
                    row["sl"] = this.TxtSl.Text.Trim();
                    row["je"] = this.TxtJe.Text.Trim();
                    row["bz"] = this.TxtBz.Text.Trim();
                    row["rlx"] = str;
                    this._dtRkJj.Rows.Add(row);
                    this._runsqlcommon.RunDataAdd(row);
                    // The balance is adjusted by the signed quantity; for example, a balance of 10
                    // with a quantity of -3 becomes 7.
                    this._drMain["sl"] = ZnPub.DataConversion.GetValueDecimal(this._drMain["sl"]) + this.TxtSl.Value;
                    // Both prices are written together when either one differs, and only then.
                    if ((ZnPub.DataConversion.GetValueDecimal(this._drMain["jj"]) != this.TxtJj.Value) || (ZnPub.DataConversion.GetValueDecimal(this._drMain["lsj"]) != this.TxtLsj.Value))
                    {
                        this._drMain["jj"] = this.TxtJj.Value;
                        this._drMain["lsj"] = this.TxtLsj.Value;
                        this._runsqlcommon.ExecuteNonQuery(string.Format("update dp09 set jj = {0}, lsj= {1} where phid = -1 and Rid = {2}", this._drMain["jj"], this._drMain["lsj"], this._drMain["Fid"]));
                    }
                    // Runs after the record is added and the prices are updated, and receives the
                    // new record row.
                    HyClass.JjKcUpdate(row);
                    SkqExtensions.SkqMess.Message($"{str}成功", 1, null);
                    base.Close();
                }
            }
        }

        private void ButtonFrame1Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void TxtJjTextChanged(object sender, EventArgs e)
        {
            // Quantity changes also fire this handler. The amount is rounded to two places, e.g.
            // 2.5 × 1 gives "2.50".
            this.TxtJe.Text = decimal.Round(this.TxtJj.Value * this.TxtSl.Value, 2).ToString("n");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both TxtJj and TxtSl raise TxtJjTextChanged. Equal minimum and maximum sizes fix the
        /// window size.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(StockInForm));
            this.myPanel1 = new MyPanel();
            this.TxtBz = new MyTextBox();
            this.TxtJe = new Label();
            this.label13 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label10 = new Label();
            this.label9 = new Label();
            this.label34 = new Label();
            this.TxtSl = new MyTextNumBox();
            this.label16 = new Label();
            this.TxtLsj = new MyTextNumBox();
            this.label14 = new Label();
            this.TxtJj = new MyTextNumBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.TxtBm = new Label();
            this.label1 = new Label();
            this.buttonFrame1 = new ButtonFrame();
            this.ButOk = new ButtonFrame();
            this.myPanel1.SuspendLayout();
            base.SuspendLayout();
            this.myPanel1.BackColor = Color.Transparent;
            this.myPanel1.Controls.Add(this.TxtBz);
            this.myPanel1.Controls.Add(this.TxtJe);
            this.myPanel1.Controls.Add(this.label13);
            this.myPanel1.Controls.Add(this.label11);
            this.myPanel1.Controls.Add(this.label12);
            this.myPanel1.Controls.Add(this.label10);
            this.myPanel1.Controls.Add(this.label9);
            this.myPanel1.Controls.Add(this.label34);
            this.myPanel1.Controls.Add(this.TxtSl);
            this.myPanel1.Controls.Add(this.label16);
            this.myPanel1.Controls.Add(this.TxtLsj);
            this.myPanel1.Controls.Add(this.label14);
            this.myPanel1.Controls.Add(this.TxtJj);
            this.myPanel1.Controls.Add(this.label5);
            this.myPanel1.Controls.Add(this.label6);
            this.myPanel1.Controls.Add(this.label7);
            this.myPanel1.Controls.Add(this.label8);
            this.myPanel1.Controls.Add(this.label3);
            this.myPanel1.Controls.Add(this.label4);
            this.myPanel1.Controls.Add(this.TxtBm);
            this.myPanel1.Controls.Add(this.label1);
            this.myPanel1.Controls.Add(this.buttonFrame1);
            this.myPanel1.Controls.Add(this.ButOk);
            this.myPanel1.Dock = DockStyle.Fill;
            this.myPanel1.Location = new Point(0, 0);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new Size(413, 232);
            this.myPanel1.TabIndex = 0;
            this.TxtBz.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.TxtBz.Location = new Point(60, 0x93);
            this.TxtBz.Name = "TxtBz";
            this.TxtBz.Size = new Size(0x146, 0x17);
            this.TxtBz.TabIndex = 3;
            this.TxtJe.BorderStyle = BorderStyle.Fixed3D;
            this.TxtJe.Location = new Point(60, 0x77);
            this.TxtJe.Name = "TxtJe";
            this.TxtJe.Size = new Size(0x53, 0x15);
            this.TxtJe.TabIndex = 0x4d;
            this.TxtJe.TextAlign = ContentAlignment.MiddleCenter;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(0x19, 0x7b);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x20, 0x11);
            this.label13.TabIndex = 0x4c;
            this.label13.Text = "金额:";
            this.label11.BorderStyle = BorderStyle.Fixed3D;
            this.label11.Location = new Point(0xb5, 0x39);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x53, 0x15);
            this.label11.TabIndex = 0x4a;
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x93, 0x3d);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x20, 0x11);
            this.label12.TabIndex = 0x49;
            this.label12.Text = "批号:";
            this.label10.AutoSize = true;
            this.label10.ForeColor = SystemColors.ControlDarkDark;
            this.label10.Location = new Point(0xb1, 0x7b);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0xd4, 0x11);
            this.label10.TabIndex = 0x48;
            this.label10.Text = "正数为入库  负数 退库";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x10d, 0x5e);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x20, 0x11);
            this.label9.TabIndex = 0x47;
            this.label9.Text = "数量:";
            this.label34.AutoSize = true;
            this.label34.Location = new Point(0x19, 0x97);
            this.label34.Name = "label34";
            this.label34.Size = new Size(0x20, 0x11);
            this.label34.TabIndex = 0x45;
            this.label34.Text = "备注:";
            this.TxtSl.DecimalLength = 2;
            this.TxtSl.ForeColor = Color.Black;
            this.TxtSl.Location = new Point(0x12f, 90);
            this.TxtSl.Name = "TxtSl";
            this.TxtSl.Size = new Size(0x53, 0x17);
            this.TxtSl.TabIndex = 2;
            this.TxtSl.Text = "0";
            this.TxtSl.Version = "+-012";
            this.TxtSl.TextChanged += new EventHandler(this.TxtJjTextChanged);
            this.label16.AutoSize = true;
            this.label16.Location = new Point(0x93, 0x5e);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x20, 0x11);
            this.label16.TabIndex = 0x44;
            this.label16.Text = "零售价:";
            this.TxtLsj.DecimalLength = 4;
            this.TxtLsj.ForeColor = Color.Black;
            this.TxtLsj.Location = new Point(0xb5, 90);
            this.TxtLsj.Name = "TxtLsj";
            this.TxtLsj.Size = new Size(0x53, 0x17);
            this.TxtLsj.TabIndex = 1;
            this.TxtLsj.Text = "0.0";
            this.TxtLsj.Version = "+-012";
            this.label14.AutoSize = true;
            this.label14.Location = new Point(0x19, 0x5e);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x20, 0x11);
            this.label14.TabIndex = 0x43;
            this.label14.Text = "进价:";
            this.TxtJj.DecimalLength = 4;
            this.TxtJj.ForeColor = Color.Black;
            this.TxtJj.Location = new Point(60, 90);
            this.TxtJj.Name = "TxtJj";
            this.TxtJj.Size = new Size(0x53, 0x17);
            this.TxtJj.TabIndex = 0;
            this.TxtJj.Text = "0.0";
            this.TxtJj.Version = "+-012";
            this.TxtJj.TextChanged += new EventHandler(this.TxtJjTextChanged);
            this.label5.BorderStyle = BorderStyle.Fixed3D;
            this.label5.Location = new Point(60, 0x39);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x53, 0x15);
            this.label5.TabIndex = 10;
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x19, 0x3d);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x20, 0x11);
            this.label6.TabIndex = 9;
            this.label6.Text = "单位:";
            this.label7.BorderStyle = BorderStyle.Fixed3D;
            this.label7.Location = new Point(0x12f, 0x39);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x53, 0x15);
            this.label7.TabIndex = 8;
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x10d, 0x3d);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x20, 0x11);
            this.label8.TabIndex = 7;
            this.label8.Text = "余额:";
            this.label3.BorderStyle = BorderStyle.Fixed3D;
            this.label3.Location = new Point(0xb5, 0x18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0xcd, 0x15);
            this.label3.TabIndex = 6;
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x93, 0x1c);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x20, 0x11);
            this.label4.TabIndex = 5;
            this.label4.Text = "名称:";
            this.TxtBm.BorderStyle = BorderStyle.Fixed3D;
            this.TxtBm.Location = new Point(60, 0x18);
            this.TxtBm.Name = "TxtBm";
            this.TxtBm.Size = new Size(0x53, 0x15);
            this.TxtBm.TabIndex = 4;
            this.TxtBm.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x19, 0x1c);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x20, 0x11);
            this.label1.TabIndex = 3;
            this.label1.Text = "编码:";
            this.buttonFrame1.BackColor = Color.Transparent;
            this.buttonFrame1.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonFrame1.FlatAppearance.BorderColor = Color.FromArgb(0x65, 0x93, 0xcf);
            this.buttonFrame1.FlatStyle = FlatStyle.Flat;
            this.buttonFrame1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.buttonFrame1.Image = ZnHygl.Properties.Resources.exit;
            this.buttonFrame1.Location = new Point(0x10f, 0xbc);
            this.buttonFrame1.Name = "buttonFrame1";
            this.buttonFrame1.Size = new Size(0x55, 0x1c);
            this.buttonFrame1.TabIndex = 5;
            this.buttonFrame1.Text = "退出";
            this.buttonFrame1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonFrame1.UseVisualStyleBackColor = false;
            this.buttonFrame1.Click += new EventHandler(this.ButtonFrame1Click);
            this.ButOk.BackColor = Color.Transparent;
            this.ButOk.BackgroundImageLayout = ImageLayout.Stretch;
            this.ButOk.FlatAppearance.BorderColor = Color.FromArgb(0x65, 0x93, 0xcf);
            this.ButOk.FlatStyle = FlatStyle.Flat;
            this.ButOk.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.ButOk.Image = ZnHygl.Properties.Resources.save;
            this.ButOk.Location = new Point(0x97, 0xbc);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new Size(0x55, 0x1c);
            this.ButOk.TabIndex = 4;
            this.ButOk.Text = "保存";
            this.ButOk.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ButOk.UseVisualStyleBackColor = false;
            this.ButOk.Click += new EventHandler(this.ButOkClick);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = ZnHygl.Properties.Resources.tool;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(0x19d, 0xe8);
            base.Controls.Add(this.myPanel1);
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            base.MaximumSize = new Size(0x1ad, 0x10f);
            this.MinimizeBox = false;
            base.MinimumSize = new Size(0x1ad, 0x10f);
            base.Name = "StockInForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "入库 退库";
            base.Load += new EventHandler(this.FrmRkTkLoad);
            base.Shown += new EventHandler(this.FrmRkTkShown);
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
