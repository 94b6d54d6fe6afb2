/*
 * Reads spreadsheet contents into DataTables and defines DBListItem, a data-contract holder of an
 * integer value, a name and a level. ExcelHelper has two independent reading paths. The OLE DB
 * path checks that the file exists and builds an ACE connection string in GetExcelConnection,
 * lists worksheet names from the provider schema in GetExcelWorkSheets, and loads one named sheet
 * in GetExcelData, or the first listed sheet when no name is given. The NPOI path in
 * Excel2DataTable opens the workbook directly and reads the first sheet as text.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace ZalbeRio.Common
{
    [System.Runtime.Serialization.DataContract]
    public class DBListItem
    {
        /// <summary>
        /// Backing fields for the three serialized properties.
        /// </summary>
        private int Value1;
        private string Name1;
        private int Level1;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DBListItem(int value, string name, int level = 0)
        {
            Value = value;
            Name = name;
            Level = level;
        }

        [System.Runtime.Serialization.DataMember]
        public int Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Value1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { Value1 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Name1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { Name1 = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int Level
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Level1; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { Level1 = value; }
        }
    }
}

namespace ZalbeRio.Common
{
	public class ExcelHelper
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataTable GetExcelData(string astrFileName)
		{
			// Uses the first distinct name in schema order; an empty workbook makes
			// GetExcelWorkSheets return null, so the indexing throws.
			string iConnectString = this.GetExcelWorkSheets(astrFileName)[0].ToString();
			return this.GetExcelData(astrFileName, iConnectString);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Collections.ArrayList GetExcelWorkSheets(string strFilePath)
		{
			System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
			OleDbConnection oleDbConnection = new OleDbConnection(this.GetExcelConnection(strFilePath));
			oleDbConnection.Open();
			// The Tables schema yields one row per worksheet or named range, with the sheet name
			// in TABLE_NAME.
			object oleDbSchemaTable = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
			if (oleDbSchemaTable == null)
			{
				throw new System.Exception("GetExcelWorkSheets: 获取Excel工作页失败");
			}
			System.Collections.IEnumerator enumerator = ((DataTable)oleDbSchemaTable).Rows.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					DataRow dataRow = (DataRow)enumerator.Current;
					string text = dataRow["TABLE_NAME"].ToString();
					int num = text.IndexOf('$');
					if (num > 0)
					{
						text = text.Substring(0, num);
					}
					if (text[0] == '\'')
					{
						if (text[text.Length - 1] == '\'')
						{
							text = text.Substring(1, text.Length - 2);
						}
						else
						{
							text = text.Substring(1, text.Length - 1);
						}
					}
					// Entries that reduce to the same name are kept only once, in first-seen
					// order.
					if (!arrayList.Contains(text))
					{
						arrayList.Add(text);
					}
				}
			}
			finally
			{
				// This mirrors foreach cleanup, disposing the enumerator only if it implements
				// IDisposable.
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			oleDbConnection.Close();
			// Returns null rather than an empty list, so callers must handle null.
			if (arrayList.Count == 0)
			{
				return null;
			}
			return arrayList;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataTable GetExcelData(string FilePath, string WorkSheetName)
		{
			DataTable result = new DataTable();
			OleDbConnection oleDbConnection = new OleDbConnection(this.GetExcelConnection(FilePath));
			// A null name becomes empty and any ']' is stripped so the name cannot close the
			// bracketed identifier; "$" is then appended so the query addresses the whole sheet.
			string sheetName = (WorkSheetName ?? string.Empty).Replace("]", string.Empty);
			OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter("SELECT * FROM [" + sheetName + "$]", oleDbConnection);
			oleDbConnection.Open();
			// FillSchema runs before Fill so the column definitions come from the provider before
			// the rows are loaded.
			oleDbDataAdapter.FillSchema(result, SchemaType.Mapped);
			oleDbDataAdapter.Fill(result);
			oleDbConnection.Close();
			// The table is named with the caller's unmodified sheet name.
			result.TableName = WorkSheetName;
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetExcelConnection(string strFilePath)
		{
			if (!File.Exists(strFilePath))
			{
				throw new System.Exception("要转换的Excel文件不存在！");
			}
			// HDR=yes makes the first row the column names, and IMEX=1 reads mixed-type columns as
			// text.
			return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + strFilePath + ";Extended Properties=\"Excel 12.0; HDR=yes; IMEX=1;\"";
		}
		/// <summary>
		/// 用NPOI读取Excel（.xls/.xlsx）第一个工作表：第一行为列名，其余非空行为数据（都读成文本）
		/// </summary>
		public DataTable Excel2DataTable(string strFilePath)
		{
			if (!File.Exists(strFilePath))
			{
				throw new System.Exception("要转换的Excel文件不存在！");
			}
			NPOI.SS.UserModel.IWorkbook workbook;
			// FileShare.ReadWrite allows reading a file that is open elsewhere; the stream is
			// closed once Create has loaded the workbook.
			using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				workbook = NPOI.SS.UserModel.WorkbookFactory.Create(fs);
			}
			NPOI.SS.UserModel.ISheet sheet = workbook.GetSheetAt(0);
			NPOI.SS.UserModel.DataFormatter formatter = new NPOI.SS.UserModel.DataFormatter();
			DataTable result = new DataTable(sheet.SheetName);
			// The first physical row is the header; if it is absent, the returned table has no
			// columns.
			NPOI.SS.UserModel.IRow header = sheet.GetRow(sheet.FirstRowNum);
			if (header == null)
			{
				return result;
			}
			// A blank or repeated header gets a name built from its 1-based position; for example,
			// a second "Name" in column 2 becomes "列2".
			for (int i = 0; i < header.LastCellNum; i++)
			{
				string name = formatter.FormatCellValue(header.GetCell(i)).Trim();
				if (name.Length == 0 || result.Columns.Contains(name))
				{
					name = "列" + (i + 1);
				}
				result.Columns.Add(name, typeof(string));
			}
			// Absent rows are skipped, and cells beyond the header width are never read.
			for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
			{
				NPOI.SS.UserModel.IRow row = sheet.GetRow(r);
				if (row == null)
				{
					continue;
				}
				DataRow dataRow = result.NewRow();
				bool hasValue = false;
				for (int i = 0; i < result.Columns.Count; i++)
				{
					// Each value is the cell's formatted display text, trimmed, and is stored as a
					// string.
					string value = formatter.FormatCellValue(row.GetCell(i)).Trim();
					dataRow[i] = value;
					hasValue = hasValue || value.Length > 0;
				}
				// Rows whose cells are all empty after trimming are dropped.
				if (hasValue)
				{
					result.Rows.Add(dataRow);
				}
			}
			return result;
		}
	}
}
