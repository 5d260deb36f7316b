/*
 * Starts the application with the overdue-return alert list as its main window.
 */
using System;
using System.Windows.Forms;

namespace ZENLEREX.Client.BM
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			BM_AlertExpireList list = new BM_AlertExpireList();
			list.Text = "超期返还预警";
			Application.Run(list);
		}
	}
}
