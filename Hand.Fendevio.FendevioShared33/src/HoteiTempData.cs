/*
 * Answers whether the totals table of one of three forms has a row with a given submission
 * category. Each public check passes its own fixed table name to one shared lookup on the
 * DataManager's DataSet.
 */
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.FendevioShared33
{
    /// <summary>
    /// 合計表の提出区分チェック. 合計表の行は帳票 ID に "1" を付けたテーブルにあり、C1 が提出区分 ("1", "2", "3") です.
    /// </summary>
    public class HoteiTempData
    {
        /// <summary>
        /// DGHOTEI の合計表に、その提出区分の行があるかどうか.
        /// </summary>
        public static bool Gokei_Check(string kubun_, DataManager dm_)
        {
            return IsExistKubun("DGHOTEI1", kubun_, dm_);
        }

        /// <summary>
        /// DGHKYJU の合計表に、その提出区分の行があるかどうか.
        /// </summary>
        public static bool Hikju_Check(string kubun_, DataManager dm_)
        {
            return IsExistKubun("DGHKYJU1", kubun_, dm_);
        }

        /// <summary>
        /// DGHAITO の合計表に、その提出区分の行があるかどうか.
        /// </summary>
        public static bool Haito_Check(string kubun_, DataManager dm_)
        {
            return IsExistKubun("DGHAITO1", kubun_, dm_);
        }

        private static bool IsExistKubun(string tableName_, string kubun_, DataManager dm_)
        {
            DataTable table = dm_.T.Tables[tableName_];
            // A missing table yields false instead of throwing. The match is exact text, so "1"
            // does not match " 1". A DBNull C1 reads as "" and matches only an empty kubun.
            return table != null && table.Rows.Cast<DataRow>().Any(row => row["C1"].ToString() == kubun_);
        }
    }
}
