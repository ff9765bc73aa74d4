using System.Data;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Fendevio.Tests
{
    /// <summary>
    /// Builds cases in memory, the way a case file fills a DataManager.
    /// </summary>
    internal static class CaseData
    {
        /// <summary>
        /// A case of the product whose single fields are the given key and value pairs.
        /// </summary>
        public static DataManager Create(ProductType product_, params string[] keyValues_)
        {
            DataManager dm = new DataManager(product_);
            DataTable hash = dm.T.Tables.Add(DataManager.HASH_TABLE);
            hash.Columns.Add("KEY", typeof(string));
            hash.Columns.Add("VALUE", typeof(string));
            for (int i = 0; i < keyValues_.Length; i += 2)
            {
                hash.Rows.Add(keyValues_[i], keyValues_[i + 1]);
            }
            return dm;
        }

        /// <summary>
        /// Adds a MainMenu row: a form id in a menu group, visible or not.
        /// </summary>
        public static DataManager WithMenu(this DataManager dm_, string id_, string menu_, bool visible_)
        {
            DataTable mainMenu = dm_.T.Tables["MainMenu"];
            if (mainMenu == null)
            {
                mainMenu = dm_.T.Tables.Add("MainMenu");
                mainMenu.Columns.Add("ID", typeof(string));
                mainMenu.Columns.Add("MENU", typeof(string));
                mainMenu.Columns.Add("VISIBLE", typeof(bool));
            }
            mainMenu.Rows.Add(id_, menu_, visible_);
            return dm_;
        }

        /// <summary>
        /// Adds a detail table with the given columns.
        /// </summary>
        public static DataTable AddTable(this DataManager dm_, string name_, params DataColumn[] columns_)
        {
            DataTable table = dm_.T.Tables.Add(name_);
            table.Columns.AddRange(columns_);
            return table;
        }
    }
}
