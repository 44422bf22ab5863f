/*
 * Exercises the item edit form, opened from the browser's New and Edit buttons and by
 * double-clicking a row. Each test registers a Dialogs handler under the form name FrmHyYpxxbEdit,
 * which runs on the UI thread once the modal form shows. The handler fills fields by reflection
 * and clicks buttons. A failed assertion inside it closes the form and is rethrown when the using
 * block ends. Afterwards the tests read YpxxbXp, YpxxbFw and ZdXp back through Db.Query and check
 * the browser grids.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZnCommon.MyControl;

namespace ZnHygl.Tests
{
    public class EditTests
    {
        private static T Get<T>(Form form, string field) => Ui.Get<T>(form, field);

        /// <summary>
        /// Opens the category picker from the TxtLb selector, selects the node named code and
        /// confirms. The using block rethrows a picker failure before the edit form goes on.
        /// </summary>
        private static void PickCategory(Form edit, string code)
        {
            using (new Dialogs().On("MyTreeViewSel", picker =>
            {
                var tree = Ui.All<MyTreeViewEx>(picker).Single().MyTree;
                tree.SelectedNode = tree.Nodes.Find(code, true)[0];
                Ui.Ok(picker);
            }))
            {
                Ui.Click(Get<MyTreeViewSel>(edit, "TxtLb"), "ButSel");
            }
        }

        private static void Fill(Form edit, string name, string lsj)
        {
            Get<MyTextBox>(edit, "TxtMc").Text = name;
            // Raising OnValidated by hand runs what leaving the name box runs, which fills TxtPy
            // and TxtWb from the HzPyWb rows.
            Ui.Call(Get<MyTextBox>(edit, "TxtMc"), "OnValidated", EventArgs.Empty);
            Get<MyTextNumBox>(edit, "TxtLsj").Text = lsj;
        }

        [Fact]
        public void NewOnTheBoxTabSavesIntoYpxxbXpUnderItsCategoryAndOffersTheNextCode() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            Ui.ClickNode(form, "ZC01");
            using (var dialogs = new Dialogs().On("FrmHyYpxxbEdit", edit =>
            {
                // The next code is one past the highest seeded box code, 00007.
                Assert.Equal("00008", Get<MyTextBox>(edit, "TxtBm").Text);
                Fill(edit, "阿司", "8");
                // The seed maps 阿 to a/bs and 司 to si/ng, so the upper-cased initial letters give
                // AS and BN.
                Assert.Equal("AS", Get<MyTextBox>(edit, "TxtPy").Text);
                Assert.Equal("BN", Get<MyTextBox>(edit, "TxtWb").Text);
                Get<MyComboBox>(edit, "TxtJldw").Text = "盒";
                Get<MyComboBox>(edit, "myComboBox1").SelectedItem = "耗材";
                PickCategory(edit, "ZC01");
                // The selector shows the path from the root, parent code first and child code
                // after it.
                Assert.Equal("ZC.ZC01", Get<MyTreeViewSel>(edit, "TxtLb").Text);
                // ButSaveAdd saves and keeps the form open. The code moves on to 00009 and the
                // name is cleared, while price and unit carry over.
                Ui.Click(edit, "ButSaveAdd");
                Assert.Equal("00009", Get<MyTextBox>(edit, "TxtBm").Text);
                Assert.Equal("", Get<MyTextBox>(edit, "TxtMc").Text);
                Assert.Equal("8", Get<MyTextNumBox>(edit, "TxtLsj").Text);
                Assert.Equal("盒", Get<MyComboBox>(edit, "TxtJldw").Text);
                Fill(edit, "司", "9");
                // ButSave also advances the code, to 00010, but clears the price too.
                Ui.Click(edit, "ButSave");
                Assert.Equal("00010", Get<MyTextBox>(edit, "TxtBm").Text);
                Assert.Equal("", Get<MyTextNumBox>(edit, "TxtLsj").Text);
                Ui.Click(edit, "ButExit");
            }))
            {
                Ui.Click(form, "ButNew");
            }
            var saved = Db.Query("select YpMc, YpLbBm, JLDW, LSJ, USES, YpMcSimpleSpell from YpxxbXp where BM = '00008'").Rows[0];
            // LSJ comes back as decimal 8m, and YpMcSimpleSpell holds the same AS shown in TxtPy.
            Assert.Equal(new object[] { "阿司", "ZC01", "盒", 8m, "耗材", "AS" }, saved.ItemArray);
            Assert.Equal("ZC01", Db.Query("select YpLbBm from YpxxbXp where BM = '00009'").Rows[0][0]);
            // The browser grid shows the second saved item before the category is clicked again.
            Assert.Contains("00009", Ui.Column(Ui.Get<DataGridView>(form, "myC1FlexGrid1"), "BM"));
            Ui.ClickNode(form, "ZC01");
            // Reloading ZC01 lists both new items beside the seeded 00001 and 00002.
            Assert.Equal(new[] { "00001", "00002", "00008", "00009" }, Ui.Column(Ui.Get<DataGridView>(form, "myC1FlexGrid1"), "BM").OrderBy(b => b));
        });

        [Fact]
        public void NewOnThePieceTabSavesIntoYpxxbFw() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            using (new Dialogs().On("FrmHyYpxxbEdit", edit =>
            {
                // On the piece tab the next code follows F0001, the only seeded piece code.
                Assert.Equal("F0002", Get<MyTextBox>(edit, "TxtBm").Text);
                Fill(edit, "棉签", "1");
                PickCategory(edit, "ZC01");
                Ui.Click(edit, "ButSave");
                Ui.Click(edit, "ButExit");
            }))
            {
                Ui.Click(form, "ButNew");
            }
            Assert.Equal("棉签", Db.Query("select YpMc from YpxxbFw where BM = 'F0002'").Rows[0][0]);
            // The piece item goes only to YpxxbFw; nothing with its code lands in YpxxbXp.
            Assert.Empty(Db.Query("select * from YpxxbXp where BM = 'F0002'").Rows);
            Assert.Contains("棉签", Ui.Column(Ui.Get<DataGridView>(form, "myC1FlexGrid2"), "YpMc"));
        });

        [Fact]
        public void EditShowsTheRowAndSavesChangesToTheDatabaseAndTheGrid() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            var grid = Ui.Get<DataGridView>(form, "myC1FlexGrid1");
            Ui.Select(form, "_bsYpxxbXp", "00001");
            using (new Dialogs().On("FrmHyYpxxbEdit", edit =>
            {
                Assert.Equal("阿司匹林", Get<MyTextBox>(edit, "TxtMc").Text);
                Assert.Equal("ZC.ZC01", Get<MyTreeViewSel>(edit, "TxtLb").Text);
                Assert.Equal("药品", Get<MyComboBox>(edit, "myComboBox1").Text);
                Ui.Click(edit, "ButExit");
            }))
            {
                // A double-click opens the form for the current row with the values of 00001;
                // ButExit leaves without saving.
                Ui.Call(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            }
            using (new Dialogs().On("FrmHyYpxxbEdit", edit =>
            {
                Fill(edit, "阿司匹林肠溶片", "7.5");
                Ui.Click(edit, "ButSave");
            }))
            {
                // ButEdit opens the form for the same selected row, Fid 1.
                Ui.Click(form, "ButEdit");
            }
            // The update writes the new name and the price 7.5 and keeps the category ZC01.
            Assert.Equal(new object[] { "阿司匹林肠溶片", 7.5m, "ZC01" }, Db.Query("select YpMc, LSJ, YpLbBm from YpxxbXp where Fid = 1").Rows[0].ItemArray);
            Assert.Contains("阿司匹林肠溶片", Ui.Column(grid, "YpMc"));
        });

        [Fact]
        public void EachCheckStopsTheSaveWithItsMessage() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            Ui.ClickNode(form, "ZC01");
            using (var dialogs = new Dialogs())
            {
                dialogs.On("FrmHyYpxxbEdit", edit =>
                {
                    // Each following save trips the next check in turn: empty code, missing
                    // category, missing name, then a price not above zero.
                    Get<MyTextBox>(edit, "TxtBm").Text = "";
                    Ui.Click(edit, "ButSave");
                    // 00001 already exists, yet the category message comes first, so the duplicate
                    // check runs later.
                    Get<MyTextBox>(edit, "TxtBm").Text = "00001";
                    Ui.Click(edit, "ButSave");
                    PickCategory(edit, "ZC01");
                    Ui.Click(edit, "ButSave");
                    Fill(edit, "棉签", "");
                    Ui.Click(edit, "ButSave");
                    Get<MyTextNumBox>(edit, "TxtLsj").Text = "5";
                    Get<MyComboBox>(edit, "myComboBox1").SelectedItem = "药品";
                    // With myTextNumBox2 at 5, equal to the retail price 5, and usage 药品, the save
                    // warns. The first warning is answered Cancel and the second OK, after which
                    // the duplicate code 00001 stops the save.
                    Get<MyTextNumBox>(edit, "myTextNumBox2").Text = "5";
                    dialogs.Replies.Enqueue(false);
                    Ui.Click(edit, "ButSave");
                    Ui.Click(edit, "ButSave");
                    Ui.Click(edit, "ButExit");
                });
                Ui.Click(form, "ButNew");
                // The second handler replaces the first under the same form name. Editing 00002 to
                // another row's code is refused, while keeping its own code saves 1 row.
                Ui.Select(form, "_bsYpxxbXp", "00002");
                dialogs.On("FrmHyYpxxbEdit", edit =>
                {
                    Get<MyTextBox>(edit, "TxtBm").Text = "00001";
                    Ui.Click(edit, "ButSave");
                    Get<MyTextBox>(edit, "TxtBm").Text = "00002";
                    Ui.Click(edit, "ButSave");
                });
                Ui.Click(form, "ButEdit");
                Assert.Equal(new[] { "请输入 编码 信息", "请选类别 信息", "请输入 品名 信息", "零售价格 必需 大于 0.00 !!!",
                    "药品  最低售价 大于等于零售价，仍要保存!", "药品  最低售价 大于等于零售价，仍要保存!", "编码：【00001】 已存在!",
                    "编码：【00001】 已存在!", "成功  保存 1 行记录" }, dialogs.Said);
            }
            // No check let a new row through, so the table still has its 3 seeded rows.
            Assert.Equal(3, Db.Query("select * from YpxxbXp").Rows.Count);
        });

        [Fact]
        public void UnitLabelEditsTheUnitDictionaryHelpShowsItsTextAndExitCloses() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            var dialogs = new Dialogs();
            using (dialogs.On("SetDict", editor =>
            {
                Ui.All<TextBox>(editor).Single(t => t.Name == "TxtEntry").Text = "支";
                Ui.All<Button>(editor).Single(b => b.Name == "ButAdd").PerformClick();
                Ui.Ok(editor);
            }).On("FrmHyYpxxbEdit", edit =>
            {
                // Clicking the unit label opens SetDict, whose handler adds 支 and confirms; the
                // unit box then offers 支.
                Ui.Call(Get<Label>(edit, "label11"), "OnClick", EventArgs.Empty);
                Assert.Contains("支", Get<MyComboBox>(edit, "TxtJldw").Items.Cast<string>());
                Ui.Click(edit, "ButHelp");
                Ui.Click(edit, "ButExit");
            }))
            {
                Ui.Click(form, "ButNew");
            }
            // The help text is the only message shown during the test.
            Assert.StartsWith("药品基础数据", dialogs.Said.Single());
            // The new unit is stored under the same ZdLb as the seeded 盒 and 瓶.
            Assert.Single(Db.Query("select * from ZdXp where ZdLb = 999003 and ZdMc = '支'").Rows);
        });

        [Fact]
        public void UsageListComesFromTheUsageTableAnd其他ClearsTheMarker() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            using (new Dialogs().On("FrmHyYpxxbEdit", edit =>
            {
                var usage = Get<MyComboBox>(edit, "myComboBox1");
                // The usage box offers exactly these three entries, in this order.
                Assert.Equal(new[] { "药品", "耗材", "其他" }, usage.Items.Cast<string>());
                usage.SelectedItem = "其他";
                // Choosing 其他 empties the label36 marker, and choosing 耗材 brings the asterisk
                // back.
                Assert.Equal("", Get<Label>(edit, "label36").Text);
                usage.SelectedItem = "耗材";
                Assert.Equal("*", Get<Label>(edit, "label36").Text);
                Ui.Click(edit, "ButExit");
            }))
            {
                Ui.Click(form, "ButNew");
            }
        });
    }
}
