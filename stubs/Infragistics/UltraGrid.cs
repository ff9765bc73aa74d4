// Stand-in for the Infragistics UltraGrid, which no package registry serves. It holds only the
// members that the suite calls: a DataTable bound as DataSource becomes band 0's columns and the
// grid's rows, and setting a column's SortIndicator re-sorts the rows. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Horizontal alignment of a cell's text.
    /// </summary>
    public enum HAlign
    {
        Default,
        Left,
        Center,
        Right
    }

    /// <summary>
    /// Cell appearance of a column.
    /// </summary>
    public class Appearance
    {
        public HAlign TextHAlign { get; set; }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Sort state of a column.
    /// </summary>
    public enum SortIndicator
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>
    /// Which rows an automatic width is measured over.
    /// </summary>
    public enum PerformAutoSizeType
    {
        AllRowsInBand
    }

    /// <summary>
    /// A grid whose DataSource is a DataTable.
    /// </summary>
    public class UltraGrid : Control
    {
        private object dataSource;

        public UltraGrid()
        {
            this.DisplayLayout = new UltraGridLayout();
            this.Rows = new List<UltraGridRow>();
        }

        public UltraGridLayout DisplayLayout { get; private set; }

        /// <summary>
        /// The grid's rows, in their displayed order.
        /// </summary>
        public List<UltraGridRow> Rows { get; private set; }

        /// <summary>
        /// A DataTable: its columns become band 0's columns and its rows the grid's rows.
        /// </summary>
        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                this.DisplayLayout.Bands.Clear();
                this.Rows.Clear();
                DataTable table = value as DataTable;
                if (table == null)
                {
                    return;
                }
                UltraGridBand band = new UltraGridBand();
                foreach (DataColumn dataColumn in table.Columns)
                {
                    UltraGridColumn column = new UltraGridColumn(this, dataColumn.ColumnName);
                    column.Header.VisiblePosition = band.Columns.Count;
                    band.Columns.Add(column);
                }
                this.DisplayLayout.Bands.Add(band);
                foreach (DataRow dataRow in table.Rows)
                {
                    UltraGridRow row = new UltraGridRow();
                    foreach (UltraGridColumn column in band.Columns)
                    {
                        row.Cells.Add(new UltraGridCell(row, column, dataRow[column.Key]));
                    }
                    this.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Holds back painting; the stand-in paints nothing, so there is nothing to hold.
        /// </summary>
        public void BeginUpdate()
        {
        }

        /// <summary>
        /// Resumes painting; see BeginUpdate.
        /// </summary>
        public void EndUpdate()
        {
        }

        /// <summary>
        /// Re-sorts the rows by one column, keeping the order of rows that compare equal.
        /// </summary>
        internal void SortRows(UltraGridColumn column_)
        {
            int sign = column_.SortIndicator == SortIndicator.Descending ? -1 : 1;
            Comparison<UltraGridRow> compare;
            if (column_.SortComparer != null)
            {
                compare = (x, y) => sign * column_.SortComparer.Compare(x.Cells[column_.Key], y.Cells[column_.Key]);
            }
            else
            {
                compare = (x, y) => sign * Comparer.Default.Compare(ValueOf(x.Cells[column_.Key]), ValueOf(y.Cells[column_.Key]));
            }
            List<UltraGridRow> sorted = this.Rows.OrderBy(row => row, Comparer<UltraGridRow>.Create(compare)).ToList();
            this.Rows.Clear();
            this.Rows.AddRange(sorted);
        }

        private static object ValueOf(UltraGridCell cell_)
        {
            return cell_.Value is DBNull ? null : cell_.Value;
        }
    }

    /// <summary>
    /// The grid's layout.
    /// </summary>
    public class UltraGridLayout
    {
        public UltraGridLayout()
        {
            this.Bands = new List<UltraGridBand>();
        }

        public List<UltraGridBand> Bands { get; private set; }
    }

    /// <summary>
    /// A band, holding its columns.
    /// </summary>
    public class UltraGridBand
    {
        public UltraGridBand()
        {
            this.Columns = new ColumnsCollection();
        }

        public ColumnsCollection Columns { get; private set; }
    }

    /// <summary>
    /// A band's columns, found by key.
    /// </summary>
    public class ColumnsCollection : KeyedCollection<string, UltraGridColumn>
    {
        protected override string GetKeyForItem(UltraGridColumn item_)
        {
            return item_.Key;
        }
    }

    /// <summary>
    /// A column header.
    /// </summary>
    public class ColumnHeader
    {
        public string Caption { get; set; }

        public int VisiblePosition { get; set; }
    }

    /// <summary>
    /// A column of band 0.
    /// </summary>
    public class UltraGridColumn
    {
        private readonly UltraGrid grid;
        private SortIndicator sortIndicator;

        internal UltraGridColumn(UltraGrid grid_, string key_)
        {
            this.grid = grid_;
            this.Key = key_;
            this.Header = new ColumnHeader { Caption = key_ };
            this.CellAppearance = new Appearance();
        }

        public string Key { get; private set; }

        public bool Hidden { get; set; }

        public ColumnHeader Header { get; private set; }

        public Appearance CellAppearance { get; private set; }

        public IComparer SortComparer { get; set; }

        public int Width { get; set; }

        /// <summary>
        /// Setting Ascending or Descending re-sorts the grid's rows by this column.
        /// </summary>
        public SortIndicator SortIndicator
        {
            get { return this.sortIndicator; }
            set
            {
                this.sortIndicator = value;
                if (value != SortIndicator.None)
                {
                    this.grid.SortRows(this);
                }
            }
        }

        /// <summary>
        /// The width of the widest cell text of this column in the grid's font, and of the
        /// caption when includeHeader_ is set.
        /// </summary>
        public int CalculateAutoResizeWidth(PerformAutoSizeType type_, bool includeHeader_)
        {
            IEnumerable<string> texts = this.grid.Rows.Select(row => row.Cells[this.Key].Text);
            if (includeHeader_)
            {
                texts = texts.Concat(new[] { this.Header.Caption });
            }
            using (Graphics g = this.grid.CreateGraphics())
            {
                return texts.Select(text => (int)Math.Ceiling(g.MeasureString(text, this.grid.Font).Width)).DefaultIfEmpty(0).Max();
            }
        }
    }

    /// <summary>
    /// A row of the grid.
    /// </summary>
    public class UltraGridRow
    {
        internal UltraGridRow()
        {
            this.Cells = new CellsCollection();
        }

        public CellsCollection Cells { get; private set; }
    }

    /// <summary>
    /// A row's cells, found by column key.
    /// </summary>
    public class CellsCollection : KeyedCollection<string, UltraGridCell>
    {
        protected override string GetKeyForItem(UltraGridCell item_)
        {
            return item_.Column.Key;
        }
    }

    /// <summary>
    /// A cell, holding its row's value for its column.
    /// </summary>
    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row_, UltraGridColumn column_, object value_)
        {
            this.Row = row_;
            this.Column = column_;
            this.Value = value_;
        }

        public UltraGridRow Row { get; private set; }

        public UltraGridColumn Column { get; private set; }

        public object Value { get; private set; }

        public string Text
        {
            get { return Convert.ToString(this.Value); }
        }
    }
}
