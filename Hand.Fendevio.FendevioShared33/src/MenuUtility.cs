using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// 帳票メニュー. メニューは申告データの MainMenu テーブル (ID, VISIBLE, MENU) です.
    /// </summary>
    public class MenuUtility
    {
        /// <summary>
        /// 帳票がメニューグループ (HOJIN, HIREN, TIHOU など) に表示されているかどうか.
        /// </summary>
        /// <param name="dm_">データモジュール</param>
        /// <param name="formId_">帳票 ID</param>
        /// <param name="menu_">メニューグループ</param>
        public static bool IsFormSelected(DataManager dm_, string formId_, string menu_)
        {
            DataTable mainMenu = dm_.T.Tables["MainMenu"];
            return mainMenu != null && mainMenu.Rows.Cast<DataRow>().Any(row =>
                row["ID"].ToString() == formId_ && row["MENU"].ToString() == menu_ && true.Equals(row["VISIBLE"]));
        }
    }
}
