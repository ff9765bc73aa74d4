/*
 * Base for inheritance printing. A subclass fills drawClasses in SetSelectedItems, and Print then
 * feeds them page by page to one PrintDocument sent to the default printer. SetSelectedItems must
 * therefore run before Print.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Sozok33.Print
{
	/// <summary>
	/// 相続の印刷. SetSelectedItems で様式 (描画クラス) を集め、Print で既定のプリンタに印刷します.
	/// </summary>
	public abstract class SozokuPrintClass
	{
		/// <summary>
		/// 印刷する描画クラス. この順に印刷します.
		/// </summary>
		protected internal List<SozokuDrawClass> drawClasses = new List<SozokuDrawClass>();

		/// <param name="id_">印刷 ID</param>
		/// <param name="dm_">申告データ</param>
		public SozokuPrintClass(string id_, DataManager dm_)
		{
			this.ID = id_;
			this.DataManager = dm_;
		}

		/// <summary>印刷 ID</summary>
		public string ID { get; set; }

		/// <summary>申告データ</summary>
		public DataManager DataManager { get; private set; }

		/// <summary>
		/// 選択された項目で印刷する様式を集めます.
		/// </summary>
		public abstract void SetSelectedItems(List<string> columnNameList_, List<int> valueList_);

		/// <summary>
		/// 印刷する様式を集めます.
		/// </summary>
		public abstract void SetSelectedItems();

		/// <summary>
		/// 描画クラスを順に、それぞれのページ数だけ既定のプリンタに印刷します.
		/// </summary>
		/// <returns>印刷したページ数</returns>
		public int Print()
		{
			// The PrintPage handler captures these counters, so they carry over between pages.
			// drawIndex picks the sheet, pageNo its page, and pageCount the total.
			int drawIndex = 0;
			int pageNo = 1;
			int pageCount = 0;
			using (PrintDocument document = new PrintDocument())
			{
				document.DocumentName = this.ID;
				document.PrintPage += (sender_, e_) =>
				{
					SozokuDrawClass drawClass = this.drawClasses[drawIndex];
					drawClass.Draw(e_.Graphics, e_.MarginBounds, pageNo);
					pageCount++;
					// For sheets with MaxPageNo 2 and 1, the pages go (0,1), (0,2), (1,1).
					// drawIndex then becomes 2, HasMorePages turns false, and Print returns 3.
					if (pageNo < drawClass.MaxPageNo)
					{
						pageNo++;
					}
					else
					{
						drawIndex++;
						pageNo = 1;
					}
					e_.HasMorePages = drawIndex < this.drawClasses.Count;
				};
				// Print blocks until every page has been handled, so pageCount is final when
				// returned.
				document.Print();
			}
			return pageCount;
		}
	}
}
