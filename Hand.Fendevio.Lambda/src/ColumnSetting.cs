/*
 * Plain settings for one grid column, filled in by a form and applied by DataListColumnSettings.
 * The only logic is the constructor's defaults.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// グリッドの一列の設定.
    /// </summary>
    public class ColumnSetting
    {
        /// <summary>
        /// 表示位置を持たず、使用して表示する列の設定を生成します.
        /// </summary>
        public ColumnSetting()
        {
            // -1 means "no position", since positions below 0 are left unspecified.
            this.VisiblePosition = -1;
            // A setting built with only a key is used and shown. Program's C1004 entry sets IsUse
            // false to opt out. DefaultSort stays SortIndicator.None and StrCount stays 0 unless
            // set.
            this.IsUse = true;
            this.IsDefaultVisible = true;
        }

        /// <summary>列のキー</summary>
        public string Key { get; set; }

        /// <summary>見出し</summary>
        public string Caption { get; set; }

        /// <summary>左からの表示位置. 0 未満は位置を指定しません.</summary>
        public int VisiblePosition { get; set; }

        /// <summary>既定のソート</summary>
        public SortIndicator DefaultSort { get; set; }

        /// <summary>列を使用するかどうか</summary>
        public bool IsUse { get; set; }

        /// <summary>既定で表示するかどうか</summary>
        public bool IsDefaultVisible { get; set; }

        /// <summary>テキストの横位置</summary>
        public HAlign TextHAlign { get; set; }

        /// <summary>独自ソートを使うかどうか</summary>
        public bool IsParticularSort { get; set; }

        /// <summary>列幅とする全角文字数</summary>
        public int StrCount { get; set; }
    }
}
