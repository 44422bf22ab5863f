/*
 * Checks the browser's opening state: the tree shows the root 物料 with ZC01 beneath it and the root
 * selected, and grid 1 lists all three seeded box items with the status label counting 3 of 3.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZnCommon.MyControl;

namespace ZnHygl.Tests
{
    public class StartTests
    {
        [Fact]
        public void BrowserOpensOnTheCategoryTreeAndTheFirstCategorysItems() => Ui.Run(() =>
        {
            var form = Ui.Browser();
            var tree = Ui.Get<MyTreeViewEx>(form, "myTreeViewEx1").MyTree;
            Assert.Equal("物料", tree.Nodes[0].Text);
            Assert.Equal("ZC01", tree.Nodes[0].Nodes[0].Name);
            Assert.Same(tree.Nodes[0], tree.SelectedNode);
            var grid = Ui.Get<MyC1FlexGrid>(form, "myC1FlexGrid1");
            Assert.Equal(new[] { "00001", "00002", "00007" }, Ui.Column(grid, "BM").OrderBy(bm => bm));
            Assert.Equal("筛选行数：3 总记录数：3", Ui.Get<ToolStripStatusLabel>(form, "TxtGridTs").Text);
        });
    }
}
