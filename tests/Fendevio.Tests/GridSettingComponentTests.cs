/*
 * Tests GridSettingComponent, which applies a list of ColumnSetting items to band 0 of an
 * UltraGrid: captions, hidden columns, visible positions, alignment, widths and a default sort. It
 * also covers the particular sort that asset columns get on the grid named ultraGridSisan and not
 * on other grids. The last test checks the help topic numbers that LambdaHelp.ZeirishiDialogHelpNo
 * gives for each product and dialog.
 */
using System.Data;
using System.Linq;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Fendevio.Tests
{
    public class GridSettingComponentTests
    {
        /// <summary>
        /// The grid's name is set because the particular sort acts on ultraGridSisan and leaves
        /// ultraGridList in its order.
        /// </summary>
        private static UltraGrid Grid(string name_, DataTable table_)
        {
            UltraGrid grid = new UltraGrid();
            grid.Name = name_;
            grid.DataSource = table_;
            return grid;
        }

        private static string[] Column(UltraGrid grid_, string key_)
        {
            // Reads cell text in the grid's current row order, so it shows the effect of a sort.
            return grid_.Rows.Select(row => row.Cells[key_].Text).ToArray();
        }

        [Fact]
        public void SetGridConfiguresBandZeroFromItems()
        {
            DataTable table = new DataTable();
            table.Columns.Add("C1", typeof(string));
            table.Columns.Add("C2", typeof(int));
            table.Columns.Add("C3", typeof(int));
            table.Columns.Add("C4", typeof(string));
            table.Rows.Add("短", 1, 2, "x");
            // A short and a very long C1 value let the width assertion show that C1 follows its
            // widest cell.
            table.Rows.Add("長い長い長い長い長い名前", 2, 1, "y");
            UltraGrid grid = Grid("ultraGridList", table);

            GridSettingComponent component = new GridSettingComponent();
            // C1 asks for position 1 and C2 for position 0, so the positions swap; C1's StrCount
            // of 1 is smaller than its widest cell.
            component.Items.Add(new ColumnSetting { Key = "C1", Caption = "名称", VisiblePosition = 1, StrCount = 1, TextHAlign = HAlign.Left });
            component.Items.Add(new ColumnSetting { Key = "C2", Caption = "金額", VisiblePosition = 0, StrCount = 10, TextHAlign = HAlign.Right });
            // C3 is not used but still has a default sort, and C4 gets no item at all.
            component.Items.Add(new ColumnSetting { Key = "C3", Caption = "順", IsUse = false, DefaultSort = SortIndicator.Ascending });
            component.SetGrid(grid);

            ColumnsCollection columns = grid.DisplayLayout.Bands[0].Columns;
            // C4 has no item, so its caption stays its column key.
            Assert.Equal(new[] { "名称", "金額", "順", "C4" }, columns.Select(column => column.Header.Caption));
            // C3 is hidden because IsUse is false, and C4, which has no item, is expected hidden
            // as well.
            Assert.Equal(new[] { false, false, true, true }, columns.Select(column => column.Hidden));
            // The unused C3 is expected to have position -1.
            Assert.Equal(new[] { 1, 0, -1 }, columns.Take(3).Select(column => column.Header.VisiblePosition));
            Assert.Equal(new[] { HAlign.Left, HAlign.Right }, columns.Take(2).Select(column => column.CellAppearance.TextHAlign).ToArray());
            // The unused C3 still sorts the rows.
            Assert.Equal(SortIndicator.Ascending, columns["C3"].SortIndicator);
            // Rows were added with C3 = 2 then 1, so "1", "2" shows the ascending default sort
            // took effect.
            Assert.Equal(new[] { "1", "2" }, Column(grid, "C3"));
            // C1 is as wide as its widest cell, C2 as its ten full-width characters.
            Assert.Equal(columns["C1"].CalculateAutoResizeWidth(PerformAutoSizeType.AllRowsInBand, true) + 5, columns["C1"].Width);
            Assert.True(columns["C2"].Width > columns["C2"].CalculateAutoResizeWidth(PerformAutoSizeType.AllRowsInBand, true) + 5);
        }

        [Theory]
        [InlineData("C4", "2,1,3")]
        [InlineData("C9", "2,1,3")]
        [InlineData("C27", "2,1,3")]
        [InlineData("C244", "3,1,2")]
        [InlineData("C21", "3,2,1")]
        [InlineData("B_1", "3,2,1")]
        public void ParticularSortOrdersAssetColumnsByTheirRule(string key_, string expectedIds_)
        {
            // For C4 the expected 2,1,3 follows the codes in C1004 (9, 10, 100) read as numbers,
            // and for C9 the values 9, 12, 100 give 2,1,3 where text order would give 3,1,2; C21
            // sorts 202312, 202401, 202403 as 3,2,1.
            Assert.Equal(expectedIds_, string.Join(",", SortAssets("ultraGridSisan", key_)));
        }

        [Fact]
        public void ParticularSortPutsAnEmptyCodeFirst()
        {
            // The fourth asset's empty code in C1004 puts it before codes 9, 10 and 100.
            Assert.Equal("4,2,1,3", string.Join(",", SortAssets("ultraGridSisan", "C4", "")));
        }

        [Fact]
        public void ParticularSortKeepsTheOrderOnAnotherGrid()
        {
            // On a grid with another name the same column leaves the rows as added.
            Assert.Equal(new[] { "1", "2", "3" }, SortAssets("ultraGridList", "C4"));
        }

        /// <summary>
        /// Sets a particular sort on one column of an asset grid, then sorts by it as a click on
        /// its header does, and gives the row ids in their new order. A code given in extraCode_
        /// adds a fourth asset with that code.
        /// </summary>
        private static string[] SortAssets(string gridName_, string key_, string extraCode_ = null)
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "ID", "C4", "C1004", "C9", "C27", "C244", "B_1" })
            {
                table.Columns.Add(column, typeof(string));
            }
            // C21 is typed as int while the other columns hold text, including numbers stored as
            // text in C1004 and C9.
            table.Columns.Add("C21", typeof(int));
            table.Rows.Add("1", "現金", "10", "12", "株", "個", "令06年01月01日", 202403);
            table.Rows.Add("2", "預金", "9", "9", "㎡", "式", "平31年04月30日", 202401);
            table.Rows.Add("3", "土地", "100", "100", "台", "台", "昭64年01月07日", 202312);
            if (extraCode_ != null)
            {
                // The extra asset puts extraCode_ into C1004, the code column the C4 sort follows.
                table.Rows.Add("4", "家屋", extraCode_, "1", "株", "個", "令01年05月01日", 201905);
            }
            UltraGrid grid = Grid(gridName_, table);

            GridSettingComponent component = new GridSettingComponent();
            // VisiblePosition 0 and IsParticularSort are set on the one column under test.
            component.Items.Add(new ColumnSetting { Key = key_, Caption = key_, VisiblePosition = 0, IsParticularSort = true });
            // The component is given a Sozok case before the grid is set.
            component.SetDataManager(new DataManager(ProductType.Sozok));
            component.SetGrid(grid);

            // Setting the indicator sorts the rows, as a click on the header does.
            grid.DisplayLayout.Bands[0].Columns[key_].SortIndicator = SortIndicator.Ascending;
            return Column(grid, "ID");
        }

        [Theory]
        [InlineData(ProductType.Hojin, LambdaHelp.ZeirishiDialogType.税理士情報エクスポート, 105)]
        [InlineData(ProductType.Uchiwake, LambdaHelp.ZeirishiDialogType.税理士情報マスター登録, 129)]
        [InlineData(ProductType.Shohi, LambdaHelp.ZeirishiDialogType.税理士情報インポート選択, 52)]
        [InlineData(ProductType.Shotoku, LambdaHelp.ZeirishiDialogType.税理士基本情報一括変更, 83)]
        [InlineData(ProductType.PROD_SOZOKU, LambdaHelp.ZeirishiDialogType.税理士情報マスター, 148)]
        [InlineData(ProductType.Genka, LambdaHelp.ZeirishiDialogType.税理士情報インポート選択, 87)]
        [InlineData(ProductType.Genka, LambdaHelp.ZeirishiDialogType.税理士情報マスター, 84)]
        [InlineData(ProductType.Hotei, LambdaHelp.ZeirishiDialogType.税理士情報インポートファイル指定, 80)]
        public void ZeirishiDialogHelpNoGivesEachProductsTopic(ProductType product_, LambdaHelp.ZeirishiDialogType dialog_, int expected_)
        {
            // Genka appears with two dialogs and gives 87 and 84, so the number depends on the
            // dialog as well as the product.
            Assert.Equal(expected_, LambdaHelp.ZeirishiDialogHelpNo(product_, dialog_));
        }
    }
}
