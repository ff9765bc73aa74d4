/*
 * Serves fixed lookup lists from the FixedList.txt resource embedded in this assembly. The first
 * call parses the whole resource into a static dictionary. Every call then copies the rows of one
 * list into a new array. dm_ and condition_ play no part in the result.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// 固定リスト. リストはライブラリに埋め込んだ FixedList.txt (リスト名、表示文字列、コードのタブ区切り) にあります.
    /// </summary>
    public class ListManager
    {
        /// <summary>
        /// リスト名ごとの、表示文字列とコードの行.
        /// </summary>
        private static Dictionary<string, List<string[]>> lists = null;

        /// <summary>
        /// 固定リストを [行, 0 = 表示文字列 / 1 = コード] で返します. ないリストは 0 行です.
        /// </summary>
        /// <param name="dm_">申告データ (固定リストでは使いません)</param>
        /// <param name="listName_">リスト名</param>
        /// <param name="condition_">絞り込み条件 (固定リストでは使いません)</param>
        public static string[,] GetList(DataManager dm_, string listName_, string condition_)
        {
            if (lists == null)
            {
                // The resource name must match exactly. Otherwise GetManifestResourceStream
                // returns null and the StreamReader constructor throws.
                using (StreamReader reader = new StreamReader(typeof(ListManager).Assembly.GetManifestResourceStream("FixedList.txt")))
                {
                    // Splitting on \n and trimming \r accepts both LF and CRLF files. Lines
                    // without exactly three tab fields are dropped. Rows keep file order within a
                    // list, e.g. "L\tText\t01" adds {"Text", "01"} to list L.
                    lists = reader.ReadToEnd().Split('\n')
                        .Select(line => line.TrimEnd('\r').Split('\t'))
                        .Where(fields => fields.Length == 3)
                        .GroupBy(fields => fields[0])
                        .ToDictionary(group => group.Key, group => group.Select(fields => new[] { fields[1], fields[2] }).ToList());
                }
            }
            List<string[]> items;
            if (!lists.TryGetValue(listName_, out items))
            {
                // An unknown list name gives a 0-by-2 array, not null.
                items = new List<string[]>();
            }
            // Copying into a fresh array keeps callers from altering the cached rows.
            string[,] listArray = new string[items.Count, 2];
            for (int i = 0; i < items.Count; i++)
            {
                listArray[i, 0] = items[i][0];
                listArray[i, 1] = items[i][1];
            }
            return listArray;
        }
    }
}
