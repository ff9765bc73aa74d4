/*
 * Tests how PrintISANBU splits ISANBU1 and ISANBU2 rows into sheets. The first sheet is a title
 * sheet, ISANCL or ISANCR as IsTitleLeft chooses. It is followed by an ISANBU sheet with blocks of
 * 20 and 40 rows, further ISANBU_2 sheets of two 40-row blocks, and ISANBU_3 sheets for ISANBU2
 * rows. SetSelectedItems builds drawClasses, which Sheets then reads.
 */
using System.Linq;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Sozok33;
using Hand.Fendevio.Sozok33.Print;
using Xunit;

namespace Fendevio.Tests
{
    public class PrintISANBUTests
    {
        /// <summary>
        /// A Sozok case with the given numbers of ISANBU1 and ISANBU2 rows, added in reverse
        /// VIEWIDX order; column C1 holds each row's VIEWIDX as text.
        /// </summary>
        private static DataManager Case(int isanbu1Count_, int isanbu2Count_)
        {
            DB db = new DB();
            // Rows are added from the highest VIEWIDX down, so the expected ascending ranges show
            // the printer orders rows by VIEWIDX.
            for (int i = isanbu1Count_; i >= 1; i--)
            {
                db.ISANBU1.Rows.Add(i, i.ToString(), "細目", "所在", 1000m, "相続人");
            }
            for (int i = isanbu2Count_; i >= 1; i--)
            {
                db.ISANBU2.Rows.Add(i, i.ToString(), "細目", "所在", 1000m, "相続人");
            }
            return new DataManager(ProductType.Sozok, db);
        }

        private static PrintISANBU Select(DataManager dm_, bool isTitleLeft_)
        {
            PrintISANBU print = new PrintISANBU("ISANBU", dm_);
            print.IsTitleLeft = isTitleLeft_;
            // IsTitleLeft is set before SetSelectedItems, which picks the title sheet when it
            // builds drawClasses.
            print.SetSelectedItems();
            return print;
        }

        /// <summary>
        /// Each sheet as its layout id and, per block, the first and last C1 (or the count 0).
        /// </summary>
        private static string[] Sheets(PrintISANBU print_)
        {
            // A title sheet has no DataRows and shows only its id, and an empty block shows as 0.
            return print_.drawClasses.Select(sheet => sheet.ID + (sheet.DataRows == null ? "" : ":" + string.Join("|", sheet.DataRows.Select(block =>
                block.Length == 0 ? "0" : block.First()["C1"] + "-" + block.Last()["C1"])))).ToArray();
        }

        [Fact]
        public void PrintSendsEverySheetToThePrinter()
        {
            PrintISANBU print = Select(Case(70, 3), true);

            Assert.Equal("ISANCL", print.ID);
            // The 70 rows go 1-20 and 21-60 on the first sheet and 61-70 on an ISANBU_2 sheet with
            // an empty second block; the 3 ISANBU2 rows go on ISANBU_3.
            Assert.Equal(new[] { "ISANCL", "ISANBU:1-20|21-60", "ISANBU_2:61-70|0", "ISANBU_3:1-3|0" }, Sheets(print));
            // Print is expected to return 4, one for each sheet.
            Assert.Equal(4, print.Print());
        }

        [Fact]
        public void TitleOnTheRightWithTwentyRowsOrFewerGivesOneBlock()
        {
            // With the title on the right the title sheet is ISANCR, and 20 rows fill the first
            // block only, leaving the second empty.
            PrintISANBU print = Select(Case(20, 0), false);

            Assert.Equal("ISANCR", print.ID);
            Assert.Equal(new[] { "ISANCR", "ISANBU:1-20|0" }, Sheets(print));
        }

        [Fact]
        public void MoreThanTwentyRowsFillTheSecondBlock()
        {
            Assert.Equal(new[] { "ISANCL", "ISANBU:1-20|21-45" }, Sheets(Select(Case(45, 0), true)));
        }

        [Fact]
        public void MoreThanSixtyRowsGoOnFurtherSheetsOfEighty()
        {
            // 150 rows: 60 on the first sheet, then 61-100 and 101-140 on one ISANBU_2 sheet, and
            // the last 10 on another.
            Assert.Equal(new[] { "ISANCL", "ISANBU:1-20|21-60", "ISANBU_2:61-100|101-140", "ISANBU_2:141-150|0" },
                Sheets(Select(Case(150, 0), true)));
        }

        [Fact]
        public void IsanbuTwoRowsGoOnSheetsOfEighty()
        {
            // With no ISANBU1 rows the ISANBU sheet still appears with two empty blocks, and 100
            // ISANBU2 rows give 80 on one ISANBU_3 sheet and 20 on the next.
            Assert.Equal(new[] { "ISANCL", "ISANBU:0|0", "ISANBU_3:1-40|41-80", "ISANBU_3:81-100|0" },
                Sheets(Select(Case(0, 100), true)));
        }
    }
}
