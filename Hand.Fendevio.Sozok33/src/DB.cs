/*
 * Typed DataSet for inheritance case data, holding two estate-division tables with identical
 * columns. An abstract base table defines those columns and overrides GetRowType and
 * NewRowFromBuilder. Each subclass passes its row type and a factory, so every row the table
 * creates is that subclass's row class. Program builds a DB for Sozok, so DataManager.Load merges
 * the file's rows into these typed tables.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Sozok33
{
	/// <summary>
	/// 相続の申告データ (型付き DataSet). 遺産分割の ISANBU1 と ISANBU2 を持ちます.
	/// </summary>
	public class DB : DataSet
	{
		public DB()
		{
			this.DataSetName = "DB";
			this.ISANBU1 = new ISANBU1DataTable();
			this.ISANBU2 = new ISANBU2DataTable();
			this.Tables.Add(this.ISANBU1);
			this.Tables.Add(this.ISANBU2);
		}

		/// <summary>遺産分割 (資産1)</summary>
		public ISANBU1DataTable ISANBU1 { get; private set; }

		/// <summary>遺産分割 (資産2)</summary>
		public ISANBU2DataTable ISANBU2 { get; private set; }

		/// <summary>
		/// 遺産分割の明細テーブル. 表示順 VIEWIDX と、一行の財産とその取得者を持ち、行は型付きです.
		/// </summary>
		public abstract class ISANBUDataTable : DataTable
		{
			private readonly Type rowType;
			private readonly Func<DataRowBuilder, DataRow> newRow;

			protected ISANBUDataTable(string tableName_, Type rowType_, Func<DataRowBuilder, DataRow> newRow_) : base(tableName_)
			{
				this.rowType = rowType_;
				this.newRow = newRow_;
				// VIEWIDX does not start with "C", so DataManager.IsExistTableData without a field
				// list checks only C1 to C5 here.
				this.Columns.Add("VIEWIDX", typeof(int));
				this.Columns.Add("C1", typeof(string));		//種類
				this.Columns.Add("C2", typeof(string));		//細目
				this.Columns.Add("C3", typeof(string));		//所在場所等
				this.Columns.Add("C4", typeof(decimal));	//価額
				this.Columns.Add("C5", typeof(string));		//取得者
			}

			protected override Type GetRowType()
			{
				return this.rowType;
			}

			/// <summary>
			/// DataTable.NewRow and row loading go through NewRowFromBuilder, so the factory
			/// decides the concrete row class. GetRowType must name that same class.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder_)
			{
				return this.newRow(builder_);
			}
		}

		public class ISANBU1DataTable : ISANBUDataTable
		{
			/// <summary>
			/// The lambda reaches the internal row constructor, which only code in this assembly
			/// can call.
			/// </summary>
			public ISANBU1DataTable() : base("ISANBU1", typeof(ISANBU1Row), builder_ => new ISANBU1Row(builder_))
			{
			}
		}

		public class ISANBU2DataTable : ISANBUDataTable
		{
			public ISANBU2DataTable() : base("ISANBU2", typeof(ISANBU2Row), builder_ => new ISANBU2Row(builder_))
			{
			}
		}

		public class ISANBU1Row : DataRow
		{
			internal ISANBU1Row(DataRowBuilder builder_) : base(builder_)
			{
			}
		}

		public class ISANBU2Row : DataRow
		{
			internal ISANBU2Row(DataRowBuilder builder_) : base(builder_)
			{
			}
		}
	}
}
