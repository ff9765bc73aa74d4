using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Sozok33.Print
{
	/// <summary>
	/// 一枚の様式. 様式は印刷ライブラリが持ち、描画もそのライブラリ (SozokPrn33.SheetPrinter.Draw) が行います.
	/// </summary>
	public class SozokuDrawClass
	{
		private readonly string printDll;

		/// <param name="id_">様式 ID</param>
		/// <param name="printdll_">印刷ライブラリのファイル名 (実行フォルダにあるもの)</param>
		/// <param name="dm_">申告データ (様式には DataRows の行を描画します)</param>
		public SozokuDrawClass(string id_, string printdll_, DataManager dm_)
		{
			this.ID = id_;
			this.printDll = printdll_;
			this.MaxPageNo = 1;
		}

		/// <summary>様式 ID</summary>
		public string ID { get; private set; }

		/// <summary>様式の欄ごとの行</summary>
		public DataRow[][] DataRows { get; set; }

		/// <summary>ページ数</summary>
		public int MaxPageNo { get; set; }

		/// <summary>
		/// 様式の pageNo_ ページ目を印刷ライブラリで描画します.
		/// </summary>
		public void Draw(Graphics g_, Rectangle bounds_, int pageNo_)
		{
			Assembly printLibrary = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, this.printDll));
			printLibrary.GetType("SozokPrn33.SheetPrinter", true).GetMethod("Draw").Invoke(null, new object[] { g_, bounds_, this.ID, this.DataRows, pageNo_ });
		}
	}
}
