/*
 * Holds one income statement row: two int keys and two amounts. The amounts are decimal?, so null
 * rather than 0 marks an unset value, and callers must handle null.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// IncomeStatement:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class IncomeStatement
	{
		public IncomeStatement()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal? _bqje;
		private decimal? _snje;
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
		public decimal? CurrentPeriodAmount
		{
			set{ _bqje=value;}
			get{return _bqje;}
		}
		public decimal? SNJE
		{
			set{ _snje=value;}
			get{return _snje;}
		}
		#endregion Model

	}
}
