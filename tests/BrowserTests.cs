/*
 * Drives the item browser against the seeded test database. Each test resets the data through
 * Ui.Run, opens the browser, and acts on its private fields and protected handlers by reflection.
 * It then checks the grids, status labels, database rows and the messages that Dialogs recorded.
 * Grid 1 holds YpxxbXp rows and grid 2 holds YpxxbFw rows; the second page of tabControl1 brings
 * grid 2 forward. Confirmation boxes are answered from the Replies queue, with OK when it is
 * empty.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZnCommon.MyControl;

namespace ZnHygl.Tests
{
    public class BrowserTests
    {
        private static MyC1FlexGrid Grid(Form form, int n) => Ui.Get<MyC1FlexGrid>(form, "myC1FlexGrid" + n);

        [Fact]
        public void ClickingACategoryShowsItsItemsAndItsSubCategories() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            Ui.ClickNode(form, "ZC01");
            // ZC01 owns the seeded items 00001 and 00002, and row order is not fixed, so the codes
            // are sorted before comparing.
            Assert.Equal(new[] { "00001", "00002" }, Ui.Column(Grid(form, 1), "BM").OrderBy(bm => bm));
            Ui.ClickNode(form, "ZC");
            // ZC has only 00007 of its own, so 3 rows mean the parent also lists the items of its
            // child ZC01.
            Assert.Equal(3, Ui.Column(Grid(form, 1), "BM").Length);
        });

        [Fact]
        public void QueryBarNarrowsTheVisibleTabsGridWithinTheCategoryAndCountsFollow() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            var query = Ui.Get<MyQuery>(form, "myQuery1");
            var text = Ui.All<TextBox>(query).Single();
            // With 物料名称 chosen, typing filters YpMc at once, with no button press.
            Ui.All<ComboBox>(query).Single().SelectedItem = "物料名称";
            Ui.ClickNode(form, "ZC01");
            text.Text = "碘";
            Assert.Equal(new[] { "碘伏" }, Ui.Column(Grid(form, 1), "YpMc"));
            // The label counts the filtered rows against all 3 rows of YpxxbXp, not only the 2
            // under ZC01.
            Assert.Equal("筛选行数：1 总记录数：3", Ui.Get<ToolStripStatusLabel>(form, "TxtGridTs").Text);
            text.Text = "";
            Assert.Equal(new[] { "00001", "00002" }, Ui.Column(Grid(form, 1), "BM").OrderBy(bm => bm));

            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            // 纱布 exists only in the first grid, so nothing matches here; the filter acts on the
            // visible tab alone.
            text.Text = "纱";
            Assert.Empty(Ui.Column(Grid(form, 2), "YpMc"));
            // The second tab reports its counts in a label of its own, here 0 of its 1 row.
            Assert.Equal("筛选行数：0 总记录数：1", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            text.Text = "片";
            Assert.Equal(new[] { "阿司匹林片" }, Ui.Column(Grid(form, 2), "YpMc"));
        });

        [Fact]
        public void RowsWhoseJybzIsFalseAreDrawnRedOnBothGrids() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            // 00002 is seeded with Jybz 0 and F0001 with Jybz NULL, so both are expected red,
            // while every other row keeps the untouched Color.Empty.
            foreach (var (grid, red) in new[] { (Grid(form, 1), "00002"), (Grid(form, 2), "F0001") })
            {
                var bm = Ui.Column(grid, "BM");
                for (var row = 0; row < bm.Length; row++)
                {
                    var style = new DataGridViewCellStyle();
                    // Calls the protected handler directly with column index 1 and a fresh style,
                    // so the assertion sees only what the handler wrote.
                    Ui.Call(grid, "OnCellFormatting", new DataGridViewCellFormattingEventArgs(1, row, null, typeof(string), style));
                    Assert.Equal(bm[row] == red ? Color.Red : Color.Empty, style.ForeColor);
                }
            }
        });

        [Fact]
        public void DeleteRemovesTheSelectedRowOfEachTabFromItsOwnTable() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            using (var dialogs = new Dialogs())
            {
                Ui.Select(form, "_bsYpxxbXp", "00002");
                // The first confirmation is answered Cancel, so nothing is deleted and the table
                // keeps its 3 rows.
                dialogs.Replies.Enqueue(false);
                Ui.Click(form, "ButDel");
                Assert.Equal(3, Db.Query("select * from YpxxbXp").Rows.Count);

                // Replies is now empty, so the confirmation and the success message are both
                // answered OK.
                Ui.Click(form, "ButDel");
                Assert.Empty(Db.Query("select * from YpxxbXp where BM = '00002'").Rows);
                Assert.DoesNotContain("00002", Ui.Column(Grid(form, 1), "BM"));

                Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
                // Deletes F0001 from YpxxbFw; YpxxbXp must stay at the 2 rows left after the first
                // deletion.
                Ui.Click(form, "ButDel");
                Assert.Empty(Db.Query("select * from YpxxbFw").Rows);
                Assert.Empty(Ui.Column(Grid(form, 2), "BM"));
                Assert.Equal(2, Db.Query("select * from YpxxbXp").Rows.Count);

                // With grid 2 empty the confirmation still shows, and 请选择一行 follows instead of a
                // deletion.
                Ui.Click(form, "ButDel");
                Assert.Equal(new[] { "请确定是否要删除？", "请确定是否要删除？", "已成功删除", "请确定是否要删除？", "已成功删除", "请确定是否要删除？", "请选择一行" },
                    dialogs.Said);
            }
        });

        [Fact]
        public void UntickedColumnsStayHiddenAfterARestartAndJybzComesBackAs检疫() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            using (new Dialogs().On("ButGridColSet", dialog =>
            {
                var list = Ui.All<CheckedListBox>(dialog).Single();
                list.SetItemChecked(list.Items.IndexOf("Barcode"), false);
                list.SetItemChecked(list.Items.IndexOf("Jybz"), false);
                Ui.Ok(dialog);
            }))
            {
                Ui.Click(form, "ButGrid");
            }
            // Barcode disappears, but Jybz stays, shown under the header 检疫.
            Assert.Null(Grid(form, 1).Cols["Barcode"]);
            Assert.Equal("检疫", Grid(form, 1).Cols["Jybz"].HeaderText);
            form.Close();
            // A new browser keeps Barcode hidden, so the choice outlives the closed form.
            var again = Ui.Browser();
            Assert.Null(Grid(again, 1).Cols["Barcode"]);
            Assert.NotNull(Grid(again, 1).Cols["YpMc"]);
        });

        [Fact]
        public void PrintSendsTheVisibleGridToTheDefaultPrinter() => Ui.Run(() =>
        {
            // Output is sought as a new PDF in the user's PDF folder, so the default printer is
            // expected to write there.
            var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(dir);
            var before = Directory.GetFiles(dir);
            var form = Ui.Browser();
            Ui.Click(form, "toolStripButton3");
            var text = "";
            // Polls every 500 ms for at most 60 tries, about 30 seconds, and rereads the first new
            // file each time until 碘伏 appears, since the file may still be growing.
            for (var i = 0; i < 60 && !text.Contains("碘伏"); i++)
            {
                Thread.Sleep(500);
                var pdf = Directory.GetFiles(dir, "*.pdf").Except(before).FirstOrDefault();
                if (pdf == null) continue;
                // pdftotext with - as its output writes the text to standard output, which is read
                // whole before waiting for exit.
                var run = Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf}\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                text = run.StandardOutput.ReadToEnd();
                run.WaitForExit();
            }
            // At start the root is selected, so the printout must include 00007 from ZC as well.
            Assert.Contains("医药商品信息表", text);
            Assert.Contains("碘伏", text);
            Assert.Contains("00007", text);
        });

        [Fact]
        public void WithoutARightItsButtonIsDisabledAndWithout不跳过生产品种TheBoxGridIsReadOnly() => Ui.Run(() =>
        {
            // Both rights rows are removed before the browser opens, so it loads without them.
            Db.Query("delete from CzyQx where Qx in ('ButDel', '不跳过生产品种')");
            var form = Ui.Browser();
            Assert.False(Ui.Get<ToolStripButton>(form, "ButDel").Enabled);
            Assert.True(Ui.Get<ToolStripButton>(form, "ButNew").Enabled);
            // Without 不跳过生产品种 only grid 1 turns read-only; grid 2 stays editable.
            Assert.True(Grid(form, 1).ReadOnly);
            Assert.False(Grid(form, 2).ReadOnly);
        });

        [Fact]
        public void CloseClosesTheWindow() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            Ui.Click(form, "ButExit");
            Assert.True(form.IsDisposed);
        });
    }
}
