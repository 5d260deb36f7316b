using System;

namespace ZENLEREX.Win.Common
{
	/// <summary>
	/// 全局变量
	/// </summary>
	public class StaticVariable
	{
		/// <summary>
		/// 当前日期时间
		/// </summary>
		public static DateTime NewDateTime
		{
			get { return DateTime.Now; }
		}
	}
}
