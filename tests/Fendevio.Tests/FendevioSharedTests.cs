/*
 * Tests FendevioShared's per-product decision whether a form is selected for printing in a case,
 * and its helpers for detail tables: the position of the last filled row, totals over matching
 * rows, and blank rows. Cases are built through CaseData from single fields, MainMenu rows and
 * detail tables. One test changes a shared ConfigManager setting and restores it in a finally
 * block so later tests see the default.
 */
using System.Data;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.FendevioShared33;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Fendevio.Tests
{
    public class FendevioSharedTests
    {
        [Fact]
        public void IsSelectHojinReadsFieldsTheFormMenuAndDetailTables()
        {
            // Two forms get the same value 5 and a visible menu row, differing only in their menu
            // group; H05011's menu row is hidden and it has no field.
            DataManager dm = CaseData.Create(ProductType.Hojin,
                "H06580_T_1_1_1", "5", "H06120_T_1_1_1", "5", "DSOUFU_T_1_1_5", "税務署長")
                .WithMenu("H06580", "HOJIN", true)
                .WithMenu("H06120", "HIREN", true)
                .WithMenu("H05011", "HIREN", false);
            // H160101 holds one row with "有" in C1, which the H16010 assertion relies on.
            dm.AddTable("H160101", new DataColumn("VIEWIDX", typeof(int)), new DataColumn("C1")).Rows.Add(1, "有");

            // H02000 has no field or menu row here yet is expected selected for Hojin; the
            // PROD_HOJIN case below expects false for it.
            Assert.True(FendevioShared.IsSelect(dm, "H02000"));
            Assert.True(FendevioShared.IsSelect(dm, "H06580"));
            // Unlike H06580, whose menu group is HOJIN, this form's group is HIREN, and it is
            // expected not to be selected.
            Assert.False(FendevioShared.IsSelect(dm, "H06120"));
            Assert.False(FendevioShared.IsSelect(dm, "H05011"));
            Assert.True(FendevioShared.IsSelect(dm, "DSOUFU"));
            // H16010 is expected selected from the filled H160101 table; H16020 has no table in
            // the case.
            Assert.True(FendevioShared.IsSelect(dm, "H16010"));
            Assert.False(FendevioShared.IsSelect(dm, "H16020"));

            // A second case of another product, with K01000_T_1_1_20 set and different text in
            // DSOUFU_T_1_1_5.
            dm = CaseData.Create(ProductType.PROD_HOJIN, "K01000_T_1_1_20", "1", "DSOUFU_T_1_1_5", "市長");
            Assert.False(FendevioShared.IsSelect(dm, "H02000"));
            Assert.False(FendevioShared.IsSelect(dm, "DSOUFU"));
        }

        [Fact]
        public void IsSelectUchiwakeSelectsBothFormsOfAPair()
        {
            DataManager dm = CaseData.Create(ProductType.Uchiwake);
            // UKASIT1 holds 1000 in C3 while UKARIU1 holds only 0.
            dm.AddTable("UKASIT1", new DataColumn("VIEWIDX", typeof(int)), new DataColumn("C3", typeof(decimal))).Rows.Add(1, 1000m);
            dm.AddTable("UKARIU1", new DataColumn("VIEWIDX", typeof(int)), new DataColumn("C3", typeof(decimal))).Rows.Add(1, 0m);

            // UKARIB has no table of its own but is expected selected alongside UKASIT, the other
            // form of its pair.
            Assert.True(FendevioShared.IsSelect(dm, "UKARIB"));
            Assert.True(FendevioShared.IsSelect(dm, "UKASIT"));
            Assert.False(FendevioShared.IsSelect(dm, "UGENSE"));
            Assert.False(FendevioShared.IsSelect(dm, "KKIHON"));
        }

        [Fact]
        public void IsSelectShotokuReadsTheMainMenuRows()
        {
            DataManager dm = CaseData.Create(ProductType.Shotoku, "X_KKIHON_T_1_23_1", "0")
                .WithMenu("KOA210", "SHOTOKU", true)
                .WithMenu("KOB060", "SHOTOKU", false);

            // KOA211 has no menu row of its own and is expected selected alongside the visible
            // KOA210 row; KOA111 has no matching row.
            Assert.True(FendevioShared.IsSelect(dm, "KOA211"));
            Assert.False(FendevioShared.IsSelect(dm, "KOA111"));
            // A menu row that exists but is hidden does not select its form.
            Assert.False(FendevioShared.IsSelect(dm, "KOB060"));
        }

        [Fact]
        public void IsSelectShohiFallsOutOfTheSwitchForUnmetMSeriesCases()
        {
            DataManager dm = CaseData.Create(ProductType.Shohi, "K01000_T_1_1_28", "0", "M04001_T_1_1_2", "1", "M05001_T_1_1_1", "1");

            // M04001 is selected from M04001_T_1_1_2 = "1", yet M05001 with M05001_T_1_1_1 = "1"
            // is not; S31000 is selected with no field of its own.
            Assert.True(FendevioShared.IsSelect(dm, "M04001"));
            Assert.False(FendevioShared.IsSelect(dm, "M05001"));
            Assert.True(FendevioShared.IsSelect(dm, "S31000"));
        }

        [Fact]
        public void IsSelectHoteiFollowsTheSummarySettingDetailTablesAndTotals()
        {
            DataManager dm = CaseData.Create(ProductType.Hotei);
            dm.AddTable("KSITYO1", new DataColumn("C47", typeof(int)), new DataColumn("C18")).Rows.Add(1, "");
            DataTable housyu = dm.AddTable("HOUSYU1");
            for (int j = 0; j <= 5; j++)
            {
                // The loop adds C115, C125, C135, C145, C155 and C165, and the row below puts 5
                // only in C135.
                housyu.Columns.Add("C" + (115 + 10 * j), typeof(decimal));
            }
            housyu.Rows.Add(0m, 0m, 5m, 0m, 0m, 0m);
            // C1 = "2" is expected to select the TE form of DGHOTEI but not the TU form.
            dm.AddTable("DGHOTEI1", new DataColumn("C1")).Rows.Add("2");

            Assert.True(FendevioShared.IsSelect(dm, "SOKATU_C"));
            Assert.True(FendevioShared.IsSelect(dm, "HOUSYU"));
            Assert.True(FendevioShared.IsSelect(dm, "DGHOTEI_TE"));
            Assert.False(FendevioShared.IsSelect(dm, "DGHOTEI_TU"));
            Assert.False(FendevioShared.IsSelect(dm, "DGHKYJU_TE"));

            // The setting comes from a shared instance, so changing it reaches every later test
            // until reset.
            PrintOption printOption = ConfigManager.GetInstance().Setting.HoteiSetting.PrintOption;
            // Style 1 switches the summary from the SOKATU_C form to SOKATU_1.
            printOption.SokatuPrintStyle = 1;
            try
            {
                Assert.False(FendevioShared.IsSelect(dm, "SOKATU_C"));
                Assert.True(FendevioShared.IsSelect(dm, "SOKATU_1"));
            }
            finally
            {
                printOption.SokatuPrintStyle = 0;
            }
        }

        [Theory]
        [InlineData(ProductType.Genka)]
        [InlineData(ProductType.Sozok)]
        public void IsSelectIsFalseForGenkaSozokuAndNoCase(ProductType product_)
        {
            // A visible menu row still gives false for Genka and Sozok.
            Assert.False(FendevioShared.IsSelect(CaseData.Create(product_).WithMenu("GHOTEI", "HOJIN", true), "GHOTEI"));
            // A null case gives false rather than throwing.
            Assert.False(FendevioShared.IsSelect(null, "GHOTEI"));
        }

        [Fact]
        public void IsSelectMenuFindsMainMenuRowsAndIsFalseOnABadQuery()
        {
            DataManager dm = CaseData.Create(ProductType.Shotoku).WithMenu("KOB010", "SHOTOKU", true);

            Assert.True(FendevioShared.IsSelectMenu("ID = 'KOB010' AND VISIBLE = true", dm));
            Assert.False(FendevioShared.IsSelectMenu("ID = 'KOB020' AND VISIBLE = true", dm));
            // A malformed filter is expected to give false instead of an exception.
            Assert.False(FendevioShared.IsSelectMenu("ID = = 'KOB010'", dm));
        }

        /// <summary>
        /// A detail table of five rows, VIEWIDX 1 to 5 added out of order; the row of VIEWIDX 3
        /// holds "a", 10 and 1, and the row of VIEWIDX 5 holds 7 and 1 in C2 and C3.
        /// </summary>
        private static DataTable Detail()
        {
            DataTable table = new DataTable();
            table.Columns.Add("VIEWIDX", typeof(int));
            table.Columns.Add("C1", typeof(string));
            table.Columns.Add("C2", typeof(decimal));
            table.Columns.Add("C3", typeof(int));
            // Rows are added out of VIEWIDX order (5, 1, 3, 2, 4), so results cannot come from row
            // position.
            table.Rows.Add(5, "", 7m, 1);
            table.Rows.Add(1, "", 0m, 0);
            table.Rows.Add(3, "a", 10m, 1);
            table.Rows.Add(2, "", 0m, 0);
            table.Rows.Add(4, "", 0m, 0);
            return table;
        }

        [Fact]
        public void RecordCountGivesThePositionOfTheLastFilledRow()
        {
            // Filled rows have VIEWIDX 3 and 5, so all rows give 5, VIEWIDX < 5 gives 3, and
            // VIEWIDX < 3 leaves only blank rows and gives 0.
            Assert.Equal(5, FendevioShared.RecordCount(Detail(), ""));
            Assert.Equal(3, FendevioShared.RecordCount(Detail(), "VIEWIDX < 5"));
            Assert.Equal(0, FendevioShared.RecordCount(Detail(), "VIEWIDX < 3"));
        }

        [Fact]
        public void GetKeiTotalsTheMatchingRows()
        {
            // The rows with C3 = 1 have VIEWIDX 5 and 3: C2 sums 7 + 10 = 17 and C3 sums 1 + 1 =
            // 2, C1 stays blank, and VIEWIDX is set to the given 99.
            DataRow kei = FendevioShared.GetKei(Detail(), "C3 = 1", 99);
            Assert.Equal(new object[] { 99, "", 17m, 2 }, kei.ItemArray);

            // With no match the sums are zero and C1 blank, and VIEWIDX still takes the given 1.
            kei = FendevioShared.GetKei(Detail(), "C3 = 9", 1);
            Assert.Equal(new object[] { 1, "", 0m, 0 }, kei.ItemArray);
        }

        [Fact]
        public void GetRowEmptyBuildsABlankRowThatIsEmptyRowSees()
        {
            DataTable table = Detail();
            DataRow row = FendevioShared.GetRowEmpty(table);

            // The blank row's VIEWIDX is 6, one past the highest existing value, 5.
            Assert.Equal(6, row["VIEWIDX"]);
            Assert.True(FendevioShared.IsEmptyRow(row, table));
            row["C3"] = 1;
            Assert.False(FendevioShared.IsEmptyRow(row, table));
            // Rows[2] is the third row added, the one with VIEWIDX 3 and "a".
            Assert.False(FendevioShared.IsEmptyRow(table.Rows[2], table));
        }
    }
}
