// Stand-in for the application server, which this client only calls: it runs the query
// operation objects by code against a small data file, BorrowData.xml, beside it.
using System;
using System.Data;
using System.IO;

namespace ZENLEREX.Server
{
	public class AppServer
	{
		/// <summary>
		/// 运行查询操作对象，条件为以 ; 分隔的 Name=Value
		/// </summary>
		public static DataSet Query(string operationObjectCode, string queryCondition)
		{
			if (operationObjectCode != "BM_AlertExpire_Query")
				throw new NotSupportedException(operationObjectCode);
			DateTime currDate = DateTime.MinValue;
			foreach (string pair in queryCondition.Split(';'))
				if (pair.StartsWith("CurrDate="))
					currDate = DateTime.Parse(pair.Substring("CurrDate=".Length));

			DataSet data = new DataSet();
			data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BorrowData.xml"));
			DataSet result = new DataSet();
			DataTable table = result.Tables.Add("ReturnTable");
			table.Columns.Add("ItemName");
			table.Columns.Add("Borrower");
			table.Columns.Add("DueDate");
			table.Columns.Add("OverdueDays", typeof(int));
			foreach (DataRow row in data.Tables[0].Rows)
			{
				DateTime dueDate = DateTime.Parse(row["DueDate"].ToString());
				if (row["ReturnDate"] == DBNull.Value && dueDate < currDate.Date)
					table.Rows.Add(row["ItemName"], row["Borrower"], row["DueDate"], (currDate.Date - dueDate).Days);
			}
			return result;
		}
	}
}
