/*
 * Checks the stock-in form that ButRkTk opens for the selected box item. On success the form
 * records a movement row in dp09 and raises the item's balance. It refuses bad input, an empty
 * selection and piece items, each with its own message. Messages are captured in Dialogs.Said and
 * confirmations answered from Replies.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZnCommon.MyControl;

namespace ZnHygl.Tests
{
    public class StockTests
    {
        [Fact]
        public void StockInSavesTheMovementAndGrowsTheBalanceInTheGridAndTheDatabase() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            Ui.Select(form, "_bsYpxxbXp", "00001");
            using (var dialogs = new Dialogs())
            {
                dialogs.On("StockInForm", stock =>
                {
                    // The labels show the code, name and unit of 00001 and its seeded sl of 10.
                    Assert.Equal(new[] { "00001", "阿司匹林", "盒", "10.00" },
                        new[] { "TxtBm", "label3", "label5", "label7" }.Select(l => Ui.Get<Label>(stock, l).Text));
                    // A negative quantity asks to confirm a 退库; the queued false answers Cancel,
                    // so nothing is saved.
                    Ui.Get<MyTextNumBox>(stock, "TxtSl").Text = "-2";
                    dialogs.Replies.Enqueue(false);
                    Ui.Click(stock, "ButOk");
                    Ui.Get<MyTextNumBox>(stock, "TxtSl").Text = "3";
                    // The amount is quantity times cost price: 3 × 2.5 = 7.50.
                    Assert.Equal("7.50", Ui.Get<Label>(stock, "TxtJe").Text);
                    Ui.Get<MyTextNumBox>(stock, "TxtLsj").Text = "6";
                    Ui.Click(stock, "ButOk");
                });
                Ui.Click(form, "ButRkTk");
                Assert.Equal(new[] { "您确认【退库】吗?\n数量 = -2盒\n", "您确认【入库】吗?\n数量 = 3盒\n", "入库成功" }, dialogs.Said);
            }
            var movement = Db.Query("select bm, jj, lsj, sl, je, rlx, phid from dp09").Rows.Cast<System.Data.DataRow>().Single();
            // The movement keeps the new retail price 6, the amount 7.5 and phid -1.
            Assert.Equal(new object[] { "00001", 2.5m, 6m, 3m, 7.5m, "入库", -1 }, movement.ItemArray);
            // The balance grows from 10 to 13, and the item's LSJ takes the new price 6.
            Assert.Equal(new object[] { 13m, 6m }, Db.Query("select sl, LSJ from YpxxbXp where BM = '00001'").Rows[0].ItemArray);
            Ui.Select(form, "_bsYpxxbXp", "00001");
            // After reselecting, the bound row shows the new balance 13.
            Assert.Equal(13m, ((System.Data.DataRowView)Ui.Get<BindingSource>(form, "_bsYpxxbXp").Current)["sl"]);
        });

        [Fact]
        public void ZeroCostPriceOrQuantityStopTheSaveAndPieceItemsOrNoRowAreRefused() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            Ui.Select(form, "_bsYpxxbXp", "00002");
            using (var dialogs = new Dialogs().On("StockInForm", stock =>
            {
                // Each zero is submitted to draw its message and then replaced by a valid value.
                // The last OK fails on the quantity, which was never filled.
                foreach (var (box, value) in new[] { ("TxtJj", "0"), ("TxtJj", "3"), ("TxtLsj", "0"), ("TxtLsj", "6") })
                {
                    Ui.Get<MyTextNumBox>(stock, box).Text = value;
                    if (value == "0") Ui.Click(stock, "ButOk");
                }
                Ui.Click(stock, "ButOk");
                Ui.Click(stock, "buttonFrame1");
            }))
            {
                Ui.Click(form, "ButRkTk");
                // A filter that matches nothing leaves no current row.
                Ui.All<TextBox>(Ui.Get<MyQuery>(form, "myQuery1")).Single().Text = "no such item";
                Ui.Click(form, "ButRkTk");
                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Ui.Click(form, "ButRkTk");
                Assert.Equal(new[] { "进价不能写 0 ?", "零售价不能写 0 ?", "数量不能写 0 ?", "请先选择物料！", "规格物料不允许出入库！" }, dialogs.Said);
            }
            // None of the refused attempts wrote a movement.
            Assert.Empty(Db.Query("select * from dp09").Rows);
        });
    }
}
