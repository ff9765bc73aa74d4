/*
 * Tests DataManager, which holds a case: reading a single field as a number, an integer or text;
 * checking whether a form's fields or a detail table hold data; and loading a case file into a
 * typed data set. Most tests build their case in memory through CaseData. The load test instead
 * writes a DataSet to a temporary XML file and reads it back.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Sozok33;
using Xunit;

namespace Fendevio.Tests
{
    public class DataManagerTests
    {
        [Fact]
        public void FieldsReadAsNumberIntegerAndTextWithZeroAndBlankWhenMissing()
        {
            // A_T_1_1_1 is numeric and A_T_1_1_2 is text, and A_T_1_1_3 is left out so the third
            // assertion reads a key with no row.
            DataManager dm = CaseData.Create(ProductType.Hojin, "A_T_1_1_1", "12.7", "A_T_1_1_2", "特定同族会社");

            Assert.Equal(new object[] { 12.7m, 12, "12.7" }, new object[] { dm["A_T_1_1_1"].C, dm["A_T_1_1_1"].I, dm["A_T_1_1_1"].S });
            Assert.Equal(new object[] { 0m, 0, "特定同族会社" }, new object[] { dm["A_T_1_1_2"].C, dm["A_T_1_1_2"].I, dm["A_T_1_1_2"].S });
            // A missing key is expected to give 0, 0 and an empty string rather than fail.
            Assert.Equal(new object[] { 0m, 0, "" }, new object[] { dm["A_T_1_1_3"].C, dm["A_T_1_1_3"].I, dm["A_T_1_1_3"].S });
        }

        [Fact]
        public void IsExistHashDataNeedsTheConditionsAndAValueInTheNamedFieldsOrTheForm()
        {
            // The condition field F_T_1_1_1 holds "1"; F_T_1_1_2 holds "0", F_T_1_1_3 holds "x",
            // and form G holds only a zero.
            DataManager dm = CaseData.Create(ProductType.Hojin, "F_T_1_1_1", "1", "F_T_1_1_2", "0", "F_T_1_1_3", "x", "G_T_1_1_1", "0");
            Dictionary<string, string> cond = new Dictionary<string, string> { { "F_T_1_1_1", "1" } };

            Assert.True(dm.IsExistHashData("F", cond));
            // One named field with a value ("x" in F_T_1_1_3) is enough, even though the other
            // named field is "0".
            Assert.True(dm.IsExistHashData("F", cond, new List<string> { "F_T_1_1_2", "F_T_1_1_3" }));
            // Here "0" and the missing F_T_1_1_4 both count as empty, so no named field has data.
            Assert.False(dm.IsExistHashData("F", cond, new List<string> { "F_T_1_1_2", "F_T_1_1_4" }));
            // The condition asks for "2" but the field holds "1", so the form does not count even
            // though it has values.
            Assert.False(dm.IsExistHashData("F", new Dictionary<string, string> { { "F_T_1_1_1", "2" } }));
            // With no conditions, form G's only field is "0", which counts as no data.
            Assert.False(dm.IsExistHashData("G", new Dictionary<string, string>()));
        }

        [Fact]
        public void IsExistTableDataLooksAtCColumnsOrTheNamedFields()
        {
            DataManager dm = CaseData.Create(ProductType.Shotoku);
            // T1 and T2 differ only in C2, which is 0 in T1 and 3 in T2; VIEWIDX is 1 in both, so
            // it is not what makes T2 count.
            dm.AddTable("T1", new DataColumn("VIEWIDX", typeof(int)), new DataColumn("C1"), new DataColumn("C2", typeof(decimal))).Rows.Add(1, "", 0m);
            dm.AddTable("T2", new DataColumn("VIEWIDX", typeof(int)), new DataColumn("C1"), new DataColumn("C2", typeof(decimal))).Rows.Add(1, "", 3m);

            Assert.False(dm.IsExistTableData("T1"));
            Assert.True(dm.IsExistTableData("T2"));
            // Naming C1 limits the check to that column, so T2's 3 in C2 no longer counts.
            Assert.False(dm.IsExistTableData("T2", new List<string> { "C1" }));
            // A table the case does not have gives false rather than an error.
            Assert.False(dm.IsExistTableData("T3"));
        }

        [Fact]
        public void LoadMergesACaseFileIntoTheTypedDataSet()
        {
            DataSet file = new DataSet("DB");
            DataTable hash = file.Tables.Add(DataManager.HASH_TABLE);
            hash.Columns.Add("KEY");
            hash.Columns.Add("VALUE");
            hash.Rows.Add("X_A", "7");
            // The ISANBU1 schema is cloned from the typed DB so the merge matches the typed
            // table's columns.
            DataTable isanbu1 = new DB().ISANBU1.Clone();
            file.Tables.Add(isanbu1);
            // Rows are written with VIEWIDX 2 before 1, so the sorted read below shows that order
            // comes from VIEWIDX, not from file position.
            isanbu1.Rows.Add(2, "株式", "", "", 100m, "乙");
            isanbu1.Rows.Add(1, "土地", "", "", 900m, "甲");
            string fileName = Path.GetTempFileName();
            // WriteSchema stores column types with the data, so VIEWIDX and the amount stay typed
            // when read back.
            file.WriteXml(fileName, XmlWriteMode.WriteSchema);

            DataManager dm = new DataManager(ProductType.Sozok, new DB());
            dm.Load(fileName);
            File.Delete(fileName);

            // Sorting by VIEWIDX puts the row written second, with VIEWIDX 1, first.
            DB.ISANBU1Row[] rows = (dm.T as DB).ISANBU1.Select("", "VIEWIDX") as DB.ISANBU1Row[];
            Assert.Equal(new object[] { "土地", "株式" }, new[] { rows[0]["C1"], rows[1]["C1"] });
            Assert.Equal(7, dm["X_A"].I);
        }
    }
}
