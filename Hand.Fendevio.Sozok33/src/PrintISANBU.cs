/*
 * Builds the ordered list of draw objects for an asset printout. A title sheet comes first, with
 * its layout chosen by IsTitleLeft, which must be set before SetSelectedItems runs. Next come the
 * ISANBU1 rows sorted by VIEWIDX: a first sheet holds 20 plus 40 rows, and continuation sheets
 * hold 40 plus 40. Last come the ISANBU2 rows at 40 plus 40 per sheet. Each sheet's draw object
 * gets two row arrays and MaxPageNo 1.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Sozok33.Print;
using System;
using System.Collections.Generic;

namespace Hand.Fendevio.Sozok33
{
	internal class PrintISANBU : SozokuPrintClass
	{
		//印刷位置
		public bool IsTitleLeft { get; set; } //左か右か

		#region Constructor

		public PrintISANBU(string id_, DataManager dm_) : base(id_, dm_)
		{
		}

		#endregion Constructor

		public override void SetSelectedItems(List<string> columnNameList_, List<int> valueList_)
		{
			// The column and value lists are ignored, and both overloads build the same output.
			SetSelectedItems();
		}

		public override void SetSelectedItems()
		{
			// ID is overwritten so that it matches the chosen title layout.
			if (IsTitleLeft)
			{
				drawClasses.Add(new SozokuDrawClass("ISANCL", "SozokPrn33.dll", DataManager));	//一覧表示
				ID = "ISANCL";
			}
			else
			{
				drawClasses.Add(new SozokuDrawClass("ISANCR", "SozokPrn33.dll", DataManager));	//一覧表示
				ID = "ISANCR";
			}

			//資産1
			//1枚目20+40 以降80
			DB.ISANBU1Row[] isanbu1s = (DataManager.T as DB).ISANBU1.Select("", "VIEWIDX") as DB.ISANBU1Row[];
			int rowISANBU1CNT = isanbu1s.Length;

			SozokuDrawClass ISANBU1 = new SozokuDrawClass("ISANBU", "SozokPrn33.dll", DataManager);
			ISANBU1.DataRows = new System.Data.DataRow[2][];
			// With 75 rows, the first array holds 20 rows and the second holds min(55, 40) = 40,
			// leaving 15 rows for continuation sheets.
			ISANBU1.DataRows[0] = new System.Data.DataRow[Math.Min(rowISANBU1CNT, 20)];
			ISANBU1.DataRows[1] = new System.Data.DataRow[Math.Max(0, Math.Min(rowISANBU1CNT - 20, 40))];
			if (rowISANBU1CNT <= 20)
			{
				// The allocated array is replaced by the whole result here, and that result has at
				// most 20 rows.
				ISANBU1.DataRows[0] = isanbu1s;
			}
			else
			{
				Array.Copy(isanbu1s, ISANBU1.DataRows[0], 20);
			}
			// When there are 20 rows or fewer, the copy length is 0.
			Array.Copy(isanbu1s, Math.Min(rowISANBU1CNT, 20), ISANBU1.DataRows[1], 0, Math.Max(0, Math.Min(rowISANBU1CNT - 20, 40)));

			ISANBU1.MaxPageNo = 1;
			drawClasses.Add(ISANBU1);

			// Counts the continuation sheets for rows past the first 60. With 75 rows,
			// ceiling(15/80) = 1. With 60 rows or fewer, the ceiling is 0 and the loop is skipped.
			int rowISANBU1Print = (int)Math.Ceiling((rowISANBU1CNT - 60) / 80.0);
			for (int i = 0; i < rowISANBU1Print; i++)
			{
				int rowISANBU = 0;
				int rowISANBU2 = 0;
				int offsetISANBU2 = 0;

				int offsetISANBU = 60 + (i * 80);
				rowISANBU = Math.Min(rowISANBU1CNT - offsetISANBU, 40);
				// The second half is filled only when the first half is full. With 150 rows, the
				// sheet takes rows 60–99 and then min(50, 40) = 40 rows starting at 100.
				if (rowISANBU == 40)
				{
					rowISANBU2 = Math.Min(rowISANBU1CNT - offsetISANBU - 40, 40);
					if (rowISANBU2 > 0)
					{
						offsetISANBU2 = offsetISANBU + 40;
					}
				}

				SozokuDrawClass ISANBU1_2 = new SozokuDrawClass("ISANBU_2", "SozokPrn33.dll", DataManager);
				ISANBU1_2.DataRows = new System.Data.DataRow[2][];
				ISANBU1_2.DataRows[0] = new System.Data.DataRow[rowISANBU];
				Array.Copy(isanbu1s, offsetISANBU, ISANBU1_2.DataRows[0], 0, rowISANBU);
				ISANBU1_2.DataRows[1] = new System.Data.DataRow[rowISANBU2];
				if (rowISANBU2 > 0)
				{
					Array.Copy(isanbu1s, offsetISANBU2, ISANBU1_2.DataRows[1], 0, rowISANBU2);
				}

				ISANBU1_2.MaxPageNo = 1;
				drawClasses.Add(ISANBU1_2);
			}

			//資産2
			DB.ISANBU2Row[] isanbu2s = (DataManager.T as DB).ISANBU2.Select("", "VIEWIDX") as DB.ISANBU2Row[];

			int rowISANBU2CNT = isanbu2s.Length;

			// There is no special first sheet here. With 85 rows, the result is 2 sheets: 40 plus
			// 40, then 5 plus 0.
			int rowISANBU2Print = (int)Math.Ceiling(rowISANBU2CNT / 80.0);
			for (int i = 0; i < rowISANBU2Print; i++)
			{
				int rowISANBU = 0;
				int rowISANBU2 = 0;
				int offsetISANBU2 = 0;

				int offsetISANBU = i * 80;
				rowISANBU = Math.Min(rowISANBU2CNT - offsetISANBU, 40);
				if (rowISANBU == 40)
				{
					rowISANBU2 = Math.Min(rowISANBU2CNT - offsetISANBU - 40, 40);
					if (rowISANBU2 > 0)
					{
						offsetISANBU2 = offsetISANBU + 40;
					}
				}

				SozokuDrawClass ISANBU2_3 = new SozokuDrawClass("ISANBU_3", "SozokPrn33.dll", DataManager);
				ISANBU2_3.DataRows = new System.Data.DataRow[2][];
				ISANBU2_3.DataRows[0] = new System.Data.DataRow[rowISANBU];
				Array.Copy(isanbu2s, offsetISANBU, ISANBU2_3.DataRows[0], 0, rowISANBU);
				ISANBU2_3.DataRows[1] = new System.Data.DataRow[rowISANBU2];
				if (rowISANBU2 > 0)
				{
					Array.Copy(isanbu2s, offsetISANBU2, ISANBU2_3.DataRows[1], 0, rowISANBU2);
				}

				ISANBU2_3.MaxPageNo = 1;
				drawClasses.Add(ISANBU2_3);
			}
		}

		/// <summary>
		/// The nested class only forwards its constructor arguments to SozokuDrawClass.
		/// </summary>
		private class DrawISANBU : SozokuDrawClass
		{
			public DrawISANBU(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
			{
			}
		}
	}
}
