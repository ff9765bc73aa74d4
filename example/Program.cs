/*
 * Command-line driver that loads one case file for the named product and writes to the console
 * what the libraries report. It lists the help number for each dialog type, whether each menu form
 * is selected for printing, and the asset grid after the grid-setting component has configured it.
 * For Sozok it also runs the estate-division print. Main returns 2 when arguments are too few and
 * 0 otherwise; exceptions from parsing or loading are not caught.
 */
using System;
using System.Data;
using System.Linq;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.FendevioShared33;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Sozok33;
using Hand.Fendevio.Sozok33.Print;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Fendevio.Example
{
    /// <summary>
    /// Does the main program's part for the three libraries on one case file, and tells in plain
    /// text what they answer: Fendevio.Example.exe PRODUCT CASEFILE [left|right]
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args_)
        {
            if (args_.Length < 2)
            {
                Console.Error.WriteLine("usage: Fendevio.Example.exe PRODUCT CASEFILE [left|right]");
                return 2;
            }
            // Parsing ignores case and accepts the PROD_ aliases, so "sozok" and "PROD_SOZOKU"
            // both select Sozok. An unknown name throws.
            ProductType product = (ProductType)Enum.Parse(typeof(ProductType), args_[0], true);
            // Only Sozok gets the typed DB, so ISANBU1 and ISANBU2 merge into typed rows. Other
            // products start empty and take the file's schema.
            DataManager dm = new DataManager(product, product == ProductType.Sozok ? new DB() : new DataSet());
            dm.Load(args_[1]);

            Console.WriteLine("税理士設定ダイアログのヘルプ番号");
            foreach (LambdaHelp.ZeirishiDialogType dialog in Enum.GetValues(typeof(LambdaHelp.ZeirishiDialogType)))
            {
                Console.WriteLine("  {0}: {1}", dialog, LambdaHelp.ZeirishiDialogHelpNo(product, dialog));
            }

            Console.WriteLine("印刷に選ばれる帳票");
            // The case file must contain a MainMenu table here. Distinct lists each form ID once,
            // even when it appears under several menu groups.
            foreach (string id in dm.T.Tables["MainMenu"].Rows.Cast<DataRow>().Select(row => row["ID"].ToString()).Distinct())
            {
                Console.WriteLine("  {0}: {1}", id, FendevioShared.IsSelect(dm, id));
            }

            // SISAN1 is optional; without it the grid output is skipped.
            DataTable assets = dm.T.Tables["SISAN1"];
            if (assets != null)
            {
                ShowAssetGrid(dm, assets);
            }

            if (product == ProductType.Sozok)
            {
                // Only a lowercase "left" puts the title on the left. "right", anything else, or
                // no third argument means false.
                PrintIsanbu(dm, args_.Length > 2 && args_[2] == "left");
            }
            return 0;
        }

        /// <summary>
        /// Binds the asset table to a grid and sets it up as the asset form does.
        /// </summary>
        private static void ShowAssetGrid(DataManager dm_, DataTable assets_)
        {
            UltraGrid grid = new UltraGrid();
            grid.Name = "ultraGridSisan";
            // Binding first gives band 0 the table's columns and rows before any settings are
            // applied.
            grid.DataSource = assets_;

            GridSettingComponent gridSetting = new GridSettingComponent();
            // Entries are listed in VisiblePosition order 0 to 5. C1004 has IsUse false and no
            // position.
            gridSetting.Items.Add(new ColumnSetting { Key = "C4", Caption = "科目", VisiblePosition = 0, StrCount = 4, IsParticularSort = true, DefaultSort = SortIndicator.Ascending });
            gridSetting.Items.Add(new ColumnSetting { Key = "C9", Caption = "番号", VisiblePosition = 1, StrCount = 2, IsParticularSort = true, TextHAlign = HAlign.Right });
            gridSetting.Items.Add(new ColumnSetting { Key = "C27", Caption = "単位", VisiblePosition = 2, StrCount = 2, IsParticularSort = true });
            gridSetting.Items.Add(new ColumnSetting { Key = "C21", Caption = "取得年月", VisiblePosition = 3, StrCount = 4, IsParticularSort = true });
            gridSetting.Items.Add(new ColumnSetting { Key = "B_1", Caption = "取得日", VisiblePosition = 4, StrCount = 6, IsParticularSort = true });
            gridSetting.Items.Add(new ColumnSetting { Key = "C100", Caption = "価額", VisiblePosition = 5, StrCount = 6, TextHAlign = HAlign.Right });
            gridSetting.Items.Add(new ColumnSetting { Key = "C1004", Caption = "科目コード", IsUse = false });
            // Items and the DataManager are supplied before SetGrid, which applies the settings
            // through GridSetProc and GridSet.
            gridSetting.SetDataManager(dm_);
            gridSetting.SetGrid(grid);

            Console.WriteLine("財産の一覧 ({0})", grid.Name);
            // Every column is listed, hidden or not, with the position, width and sort state it
            // ended up with.
            foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
            {
                Console.WriteLine("  {0}: {1}, 位置 {2}, 幅 {3}, {4}, ソート {5}", column.Key, column.Header.Caption, column.Header.VisiblePosition,
                    column.Width, column.Hidden ? "非表示" : "表示", column.SortIndicator);
            }
            // Visible columns ordered by position make each row line follow the displayed column
            // order. grid.Rows already reflects any sort the settings applied.
            UltraGridColumn[] shown = grid.DisplayLayout.Bands[0].Columns.Where(column => !column.Hidden).OrderBy(column => column.Header.VisiblePosition).ToArray();
            foreach (UltraGridRow row in grid.Rows)
            {
                Console.WriteLine("  " + string.Join(" | ", shown.Select(column => row.Cells[column.Key].Text)));
            }
        }

        /// <summary>
        /// Prints the estate division to the default printer.
        /// </summary>
        private static void PrintIsanbu(DataManager dm_, bool isTitleLeft_)
        {
            PrintISANBU print = new PrintISANBU("ISANBU", dm_);
            print.IsTitleLeft = isTitleLeft_;
            // IsTitleLeft is set before SetSelectedItems, and both happen before Print, which
            // needs the collected sheets.
            print.SetSelectedItems();
            int pages = print.Print();

            Console.WriteLine("遺産分割の印刷 ({0}): {1} ページを既定のプリンタへ", print.ID, pages);
            foreach (SozokuDrawClass sheet in print.drawClasses)
            {
                // A sheet without DataRows prints as 一覧. Otherwise each block's row count is
                // shown, e.g. blocks of 3 and 5 rows print "3 行 + 5 行".
                Console.WriteLine("  {0}: {1}", sheet.ID, sheet.DataRows == null ? "一覧" : string.Join(" + ", sheet.DataRows.Select(block => block.Length + " 行")));
            }
        }
    }
}
