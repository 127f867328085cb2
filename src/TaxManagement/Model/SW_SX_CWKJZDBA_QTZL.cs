/*
 * Serializable pair of string values, qtzlmc and bz, each stored and returned unchanged through a
 * lower-case property; both stay null until assigned.
 */
using System;
namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SW_SX_CWKJZDBA_QTZL:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class AccountingOtherDocument
	{
		public AccountingOtherDocument()
		{}
		#region Model
		private string _qtzlmc;
		private string _bz;
		public string qtzlmc
		{
			set{ _qtzlmc=value;}
			get{return _qtzlmc;}
		}
		public string bz
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		#endregion Model

	}
}
