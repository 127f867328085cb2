/*
 * Holds one row of account balances: two int keys, an ending balance and an opening balance. Both
 * balances are decimal?, so an unset balance is null. Nothing here checks or relates the two
 * values.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// PayableAccountDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class PayableAccountDetail
	{
		public PayableAccountDetail()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _qmzmye;
		private decimal? _nczmye;
		public int RowSerial
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal? EndingBalance
		{
			set{ _qmzmye=value;}
			get{return _qmzmye;}
		}
		public decimal? OpeningBalance
		{
			set{ _nczmye=value;}
			get{return _nczmye;}
		}
		#endregion Model

	}
}
