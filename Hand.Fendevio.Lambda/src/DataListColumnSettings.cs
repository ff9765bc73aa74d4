using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.FendevioCommon2
{
    /// <summary>
    /// グリッドの列設定を保持し、グリッドに適用するコンポーネント.
    /// </summary>
    public abstract class DataListColumnSettings : Component
    {
        /// <summary>
        /// 設定対象のグリッド.
        /// </summary>
        protected UltraGrid grid = null;

        /// <summary>
        /// 列設定の一覧. フォームが設定します.
        /// </summary>
        public List<ColumnSetting> Items { get; private set; }

        /// <summary>
        /// 列設定の一覧を空にします.
        /// </summary>
        protected void InitializeItem()
        {
            this.Items = new List<ColumnSetting>();
        }

        /// <summary>
        /// 列設定をグリッドに適用します.
        /// </summary>
        /// <param name="grid_">設定対象のグリッド</param>
        public void SetGrid(UltraGrid grid_)
        {
            this.GridSetProc(grid_);
        }

        /// <summary>
        /// グリッドの設定方法.
        /// </summary>
        protected abstract void GridSet();

        /// <summary>
        /// グリッド設定実処理
        /// </summary>
        protected virtual void GridSetProc(UltraGrid grid_)
        {
            this.grid = grid_;
            this.GridSet();
        }
    }
}
