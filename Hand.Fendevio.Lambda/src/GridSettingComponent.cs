/*
 * Sets up the columns of an UltraGrid's first band from this component's list of ColumnSetting
 * items: captions, visibility, default sorts, text alignment, widths and display order.
 * GridSetProc is the entry point and stores the grid, then GridSet runs in four passes. It
 * collects the settings per column key, hides and unsorts every column, reapplies each setting,
 * then sets display positions and finally the default sorts. Columns flagged for a particular sort
 * get a ParticularSortComparer. That comparer orders cells by companion code cells, lookup-list
 * positions, integers or era-dated text, using the DataManager given through SetDataManager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Collections.Generic;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// Reads its settings from the Items collection and writes to the grid field, both of which
    /// come from DataListColumnSettings; GridSet works only on Bands[0].
    /// </summary>
    public class GridSettingComponent : DataListColumnSettings
    {
        /// <summary>
        /// Null until SetDataManager is called; each ParticularSortComparer copies the reference it
        /// finds here when GridSet creates it, and hands it on to ListManager.GetList.
        /// </summary>
        private DataManager dM = null;

        private System.ComponentModel.IContainer components = null;

        public GridSettingComponent()
        {
            InitializeComponent();

            InitializeItem();
        }
        public GridSettingComponent(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets the container dispose this component along with
            // it.
            container.Add(this);

            InitializeComponent();

            this.InitializeItem();
        }
        /// <summary>
        /// Call this before the grid is set up, because comparers already created keep the
        /// DataManager they were built with.
        /// </summary>
        public void SetDataManager(DataManager dataManager_)
        {
            this.dM = dataManager_;
        }
        // グリッドの設定方法
        protected override void GridSet()
        {
            // A grid with no bands has nothing to configure, and every later pass indexes
            // Bands[0].
            if (this.grid.DisplayLayout.Bands.Count < 1)
            {
                return;
            }

            // Updates and layout are suspended across all passes and resumed in the finally block,
            // even when a pass throws.
            this.grid.BeginUpdate();
            this.grid.SuspendLayout();

            try
            {
                // Every band column key is entered first with a null value, so the lookup in the
                // third pass always finds a key, and null there means the column has no usable
                // setting.
                Dictionary<string, ColumnSetting> columnDefines = new Dictionary<string, ColumnSetting>();    //列名ごとの列設定を格納
                SortedDictionary<int,string> viewColumnNames = new SortedDictionary<int,string>();            //表示項目のインデックスを格納

                // まずはColumnDefinesのキーを取得.
                foreach (UltraGridColumn column in this.grid.DisplayLayout.Bands[0].Columns)
                {
                    columnDefines.Add(column.Key, null);
                }

                // ColumnDefineクラスにデータを格納.
                foreach (ColumnSetting columnDefine in this.Items)
                {
                    // A second setting with the same VisiblePosition makes SortedDictionary.Add
                    // throw. That is swallowed here, so its column is still set up but gets no
                    // position. A Key that is not in the band is added to columnDefines, and the
                    // positioning loop below then throws on it.
                    try
                    {
                        // A setting is kept only if it has a display position or a default sort;
                        // one with VisiblePosition below 0 and SortIndicator.None leaves its
                        // column hidden.
                        if (columnDefine.VisiblePosition >= 0 || columnDefine.DefaultSort != SortIndicator.None)
                        {
                            columnDefines[columnDefine.Key] = columnDefine;
                        }
                        if (columnDefine.VisiblePosition >= 0)
                        {
                            viewColumnNames.Add(columnDefine.VisiblePosition, columnDefine.Key);
                        }
                    }
                    catch (Exception)
                    {
                        //続行
                    }
                }

                // Resetting every column to hidden and unsorted means only columns that a kept
                // setting turns on will show.
                foreach (UltraGridColumn column in this.grid.DisplayLayout.Bands[0].Columns)
                {
                    // 非表示にします.
                    if (column.Hidden == false)
                    {
                        column.Hidden = true;
                    }
                    
                    // ソート状況もクリア
                    if (column.SortIndicator != SortIndicator.None)
                    {
                        column.SortIndicator = SortIndicator.None;
                    }
                }

                //グリッドグラフィックオブジェクト
                Graphics g = this.grid.CreateGraphics(); 
                //グリッドフォント
                Font fnt = this.grid.Font; 

                foreach (UltraGridColumn column in this.grid.DisplayLayout.Bands[0].Columns)
                {
                    // Columns whose value is null stay hidden and unsorted from the reset pass.
                    ColumnSetting columnDefine = columnDefines[column.Key];

                    // 表示対象列を設定する.
                    if (columnDefine != null)
                    {
                        // キャプションを表示にします.
                        if (column.Header.Caption != columnDefine.Caption)
                        {
                            column.Header.Caption = columnDefine.Caption;
                        }
                        
                        // 表示にするかどうか設定します.
                        if (columnDefine.IsUse == false)
                        {
                            //非表示
                            column.Header.VisiblePosition = -1;
                            // The reset pass already hid this column and this branch never unhides
                            // it, so only its caption and default sort take effect.
                            if (column.SortIndicator != columnDefine.DefaultSort)
                            {
                                column.SortIndicator = columnDefine.DefaultSort;
                            }
                        }
                        else
                        {
                            //非表示
                            if (column.Hidden == columnDefine.IsDefaultVisible)
                            {
                                // Hidden ends up as the inverse of IsDefaultVisible; the check
                                // only skips writing a value that is already correct.
                                column.Hidden = !columnDefine.IsDefaultVisible;
                            }

                            // 非表示にします.
                            if (column.Hidden == true)
                            {
                                // The entry in viewColumnNames still assigns a position to this
                                // column later, but Hidden stays true, so it remains out of view.
                                column.Header.VisiblePosition = -1;
                            }

                            // デフォルトソートを設定します.
                            if (column.SortIndicator != columnDefine.DefaultSort)
                            {
                                column.SortIndicator = columnDefine.DefaultSort;
                            }

                            // 表示するかどうか設定します.
                            if (column.Hidden == false)
                            {        
                                // テキスト位置を設定します.
                                if (column.CellAppearance.TextHAlign != columnDefine.TextHAlign)
                                {                                
                                    column.CellAppearance.TextHAlign = columnDefine.TextHAlign;
                                }
                                // 独自ソートを実装します.
                                if (columnDefine.IsParticularSort)
                                {
                                    // The comparer is bound to this grid and column, so its
                                    // Compare can pick its rule from the grid name and column key.
                                    column.SortComparer = new ParticularSortComparer(this.grid, column, this.dM);
                                }

                                //列幅の自動調整

                                //表記の幅
                                column.Width = 1;
                                // The header width is the measured width of StrCount copies of 'あ'
                                // in the grid font, truncated to int; for example, StrCount 4
                                // measures "ああああ".
                                column.Width = (int)g.MeasureString(new string('あ',columnDefine.StrCount), fnt).Width;

                                //入力の幅
                                int w2 = column.CalculateAutoResizeWidth(PerformAutoSizeType.AllRowsInBand, true) + 5;
                                // The larger of the two widths wins, so content that needs more
                                // room than the StrCount width widens the column by the auto-size
                                // result plus 5 pixels.
                                if (column.Width < w2)
                                {
                                    column.Width = w2;
                                }
                            }
                        }
                    }
                }
                // The Graphics from CreateGraphics is only needed for the measuring above.
                g.Dispose();

                // 表示位置を調整します  // 項番でソートされた状態だと、途中表示かつソートになるのでそれを回避する.
                foreach (KeyValuePair<int, string> viewColumn in viewColumnNames)
                {
                    // SortedDictionary enumerates in ascending key order, so settings with
                    // positions 2, 0 and 1 are applied as 0, 1, 2, and each assignment lands after
                    // the lower ones.
                    this.grid.DisplayLayout.Bands[0].Columns[viewColumn.Value].Header.VisiblePosition = viewColumn.Key;
                }
                // ソートは、後でソートするようにします.
                foreach (ColumnSetting columnDefine in this.Items)
                {
                    if (columnDefine.DefaultSort != SortIndicator.None)
                    {
                        // Sorting comes last, after positions are final, and it also applies to
                        // settings whose IsUse is false.
                        this.grid.DisplayLayout.Bands[0].Columns[columnDefine.Key].SortIndicator = columnDefine.DefaultSort;
                    }
                }
            }
            finally
            {
                this.grid.ResumeLayout();
                this.grid.EndUpdate();
            }
        }


        /// <summary>
        /// グリッド設定実処理
        /// </summary>
        protected override void GridSetProc(Infragistics.Win.UltraWinGrid.UltraGrid grid_)
        {
            // Any exception from GridSet is swallowed, so changes made before the failure stay on
            // the grid.
            try
            {
                // The field is overwritten before the null check, so passing null also clears the
                // previously stored grid.
                this.grid = grid_;

                if (this.grid == null)
                {
                    return;
                }

                // グリッドを設定する.
                this.GridSet();
            }
            catch (Exception)
            {
                //何もしない
            }
        }

        /// <summary>
        /// リソースのクリーンアップを行います。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the grid and DataManager are not
            // owned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        #region InitializeComponent

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion

        /// <summary>
        /// ソートを特殊な方法にする場合に利用するクラス.
        /// </summary>
        protected class ParticularSortComparer : IComparer
        {
            /// <summary>
            /// Used only for its Name, which decides whether any special ordering applies at all.
            /// </summary>
            private UltraGrid grid;
            /// <summary>
            /// Its Key selects the comparison rule in Compare.
            /// </summary>
            private UltraGridColumn sortColumn;
            private DataManager dM = null;

                /// <summary>
                /// 指定されたグリッド、指定された列に対して排他的にソートするクラスを生成します.
                /// </summary>
                /// <param name="grid_"></param>
                /// <param name="column_"></param>
                internal ParticularSortComparer(UltraGrid grid_, UltraGridColumn column_, DataManager dM_)
                {
                    this.grid = grid_;
                    this.sortColumn = column_;
                    this.dM = dM_;
                }

                #region IComparerインターフェイスの実装
	            /// <summary>
	            /// Expects both arguments to be UltraGridCell and returns negative, zero or
	            /// positive; on any grid other than "ultraGridSisan", and for keys matched by no
	            /// case, it returns 0, so the cells count as equal.
	            /// </summary>
	            public int Compare(object x_, object y_)
	            {
		            // 返却結果用
		            int returnCode = 0;
                    string x = "";
                    string y = "";
                    int i1 = -1;
                    int i2 = -1;

                    string str1 = (x_ as UltraGridCell).Text;
                    string str2 = (y_ as UltraGridCell).Text;

                    if (this.grid.Name == "ultraGridSisan")
                    {
                        switch (this.sortColumn.Key)
                        {
                            // Each of these cases orders a display column by the integer in a
                            // companion cell of the same row; for example, column C4 compares the
                            // C1004 texts, and "7" sorts before "12" even though a string compare
                            // would put "12" first.
                            case "C4": //科目コードソート
                                // Empty or non-numeric companion text counts as 0, so such rows
                                // sort first.
                                int.TryParse((x_ as UltraGridCell).Row.Cells["C1004"].Text, out i1);
                                int.TryParse((y_ as UltraGridCell).Row.Cells["C1004"].Text, out i2);
                                returnCode = i1.CompareTo(i2);
                                break;
                            case "C5": //科目内訳コードソート
                                int.TryParse((x_ as UltraGridCell).Row.Cells["C1005"].Text, out i1);
                                int.TryParse((y_ as UltraGridCell).Row.Cells["C1005"].Text, out i2);
                                returnCode = i1.CompareTo(i2);
                                break;
                            case "C8": //科目ソート
                                int.TryParse((x_ as UltraGridCell).Row.Cells["C1008"].Text, out i1);
                                int.TryParse((y_ as UltraGridCell).Row.Cells["C1008"].Text, out i2);
                                returnCode = i1.CompareTo(i2);
                                break;
                            case "C309":  //該当科目コードソート
                                int.TryParse((x_ as UltraGridCell).Row.Cells["C310"].Text, out i1);
                                int.TryParse((y_ as UltraGridCell).Row.Cells["C310"].Text, out i2);
                                returnCode = i1.CompareTo(i2);
                                break;
                            case "C233":  //振替科目コードソート
                                int.TryParse((x_ as UltraGridCell).Row.Cells["C234"].Text, out i1);
                                int.TryParse((y_ as UltraGridCell).Row.Cells["C234"].Text, out i2);
                                returnCode = i1.CompareTo(i2);
                                break;
                            case "C236":  //仕訳相手科目ソート
                                int.TryParse((x_ as UltraGridCell).Row.Cells["C237"].Text, out i1);
                                int.TryParse((y_ as UltraGridCell).Row.Cells["C237"].Text, out i2);
                                returnCode = i1.CompareTo(i2);
                                break;
                            case "C9":   //内訳項目ソート
                                // The text is left-padded with '0' to 5 characters before a
                                // string compare, so "12" becomes "00012". Text longer
                                // than 5 characters gives a negative count, and new string throws.
                                x = str1;
                                x = new string('0', 5 - x.Length) + x;
                                y = str2;
                                y = new string('0', 5 - y.Length) + y;
                                returnCode = x.CompareTo(y);
                                break;
                            case "C27":  //単位ソート
                            case "C29":
                                // Both texts are ranked by their row index in the TANI_LIST list,
                                // so the order follows that list rather than the alphabet.
                                i1 = GetListNo("TANI_LIST", str1);
                                i2 = GetListNo("TANI_LIST", str2);
                                returnCode = i1.CompareTo(i2);
                                break;
                            case "C244":  //単位ソート
                                // The same list ranking as above, using the SKOTEI_D_1_C244 list.
                                i1 = GetListNo("SKOTEI_D_1_C244", str1);
                                i2 = GetListNo("SKOTEI_D_1_C244", str2);
                                returnCode = i1.CompareTo(i2);
                                break;
                            case "C21": //年月ソート
                            case "C30":
                            case "C85":
                            case "C91":
                            case "C106":
                            case "C307":
                                // These columns compare the cell Value as an integer, not the
                                // displayed Text.
                                i1 = Convert.ToInt32((x_ as UltraGridCell).Value);
                                i2 = Convert.ToInt32((y_ as UltraGridCell).Value);
                                returnCode = i1.CompareTo(i2);
                                break;
                                
                            default:
                                // Any key containing "B_" anywhere is treated as an era-dated text
                                // column; other keys fall through with 0.
                                if (this.sortColumn.Key.IndexOf("B_") >= 0)
                                {
                                    DateTime dt1 = GetDateTime(str1);
                                    DateTime dt2 = GetDateTime(str2);
                                    returnCode = dt1.CompareTo(dt2);
                                }
                                break;
                        }
                    }
		            return returnCode;
	            }
                /// <summary>
                /// Reads a fixed layout of at least 9 characters: character 0 is the era passed to
                /// Utility.GengoNo, characters 1–2 are the year, 4–5 the month and 7–8 the day, and
                /// characters 3 and 6 are skipped.
                /// </summary>
                private DateTime GetDateTime(string warekiString_)
                {
                    try
                    {
                        // Short or empty text becomes DateTime.MinValue, so it comes first in an
                        // ascending sort.
                        if (warekiString_.Length < 9)
                        {
                            return DateTime.MinValue;
                        }
                        // 和暦→西暦に変換できる数値を求める
                        int gengo = Utility.GengoNo(warekiString_.Substring(0, 1));
                        int yy = Convert.ToInt32(warekiString_.Substring(1, 2));
                        int mm = Convert.ToInt32(warekiString_.Substring(4, 2));
                        int dd = Convert.ToInt32(warekiString_.Substring(7, 2));

                        return Utility.WarekiToDateTime(gengo, yy, mm, dd);
                    }
                    catch (System.Exception)
                    {
                        // Non-numeric parts, or a failure in either Utility call, also give
                        // MinValue, so such text sorts together with short text.
                        return DateTime.MinValue;
                    }
	            }
                /// <summary>
                /// Returns the row index of text_ in column 0 of the named list; for example, text
                /// matching the third row gives 2.
                /// </summary>
                private int GetListNo(string fieldNo_,string text_ )
                {
                    //固定リストから検索し、リストのもの以外に
                    //入力された加算固定部分は、0を返却

                    //取得したコードがリストに含まれるか判定し
                    //0 ~ n を返却する
                    string[,] listArray = ListManager.GetList(dM, fieldNo_, "");

                    // Length / 2 counts rows on the basis that the list array has two columns.
                    for (int i = 0; i < listArray.Length / 2; i++)
                    {
                        if (listArray[i, 0] == text_)
                        {
                            return i;
                        }
                    }
                    // Text not found in the list ranks as 0, the same as the first list entry, so
                    // the two tie.
                    return 0;
                }
                #endregion
            }
        }
}
