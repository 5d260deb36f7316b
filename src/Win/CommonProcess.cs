/*
 * Shared helpers for forms. One writes a value into the named column of each grid inside a title
 * bar. The other loads input-control styles from an XML file next to the executable and keeps the
 * rows whose StylesCode matches.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ZENLEREX.Win.Frm
{
	/// <summary>
	/// 公共处理
	/// </summary>
	public class CommonProcess
	{
		/// <summary>
		/// 将数据写入标题栏浏览行中同名的字段
		/// </summary>
		public void BrowseRowData(Control titleBar, string fieldName, string text)
		{
			foreach (Control control in titleBar.Controls)
			{
				DataGridView browseRow = control as DataGridView;
				// Only the first row is written, so any grid that has the column must already hold
				// a row.
				if (browseRow != null && browseRow.Columns.Contains(fieldName))
					browseRow.Rows[0].Cells[fieldName].Value = text;
			}
		}

		/// <summary>
		/// 读取样式代码对应的录入控件样式（InputControlsStyles.xml）
		/// </summary>
		public static DataRow[] InputControlsStyles(string stylesCode)
		{
			DataSet styles = new DataSet();
			styles.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InputControlsStyles.xml"));
			// The file is read again on every call, and an unknown code gives an empty array
			// rather than an error.
			return Array.FindAll(styles.Tables[0].Select(), style => style["StylesCode"].ToString() == stylesCode);
		}
	}
}
