/*
 * Holds one amount row keyed by RowSerial and LineNo. Amount is decimal? with no initialiser, so
 * it stays null until assigned, unlike rows whose amount starts at 0.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类ReliefAmountRecord01SY 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class ReliefAmountRecord01SY
	{
		public ReliefAmountRecord01SY()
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
