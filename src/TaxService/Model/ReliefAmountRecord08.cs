/*
 * Stores one amount against RowSerial and LineNo. Amount is nullable with no initialiser, so it
 * reads null until assigned, and lifted arithmetic on it, such as 10m + null, gives null.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类ReliefAmountRecord08 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ReliefAmountRecord08
	{
		public ReliefAmountRecord08()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _je;
		public int RowSerial
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNo
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal? Amount
		{
			set{ _je=value;}
			get{return _je;}
		}
		#endregion Model

	}
}
