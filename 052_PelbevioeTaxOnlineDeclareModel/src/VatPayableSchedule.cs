using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// VatPayableSchedule:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class VatPayableSchedule
	{
		/// <summary>
		/// One row of the VAT payable schedule, keyed by SerialNumber and LineNumber.
		/// </summary>
		public VatPayableSchedule()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		/// <summary>
		/// Amounts here are plain decimal, not nullable, so an unset cell reads as zero and cannot
		/// be told apart from an entered zero.
		/// </summary>
		private decimal _bqyjzzs;
		private decimal _bqyjzzsh;
		private decimal _bqqjzzs;
		private decimal _bnljjnzzs;
		public int SerialNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public decimal CurrentPeriodVatPayable
		{
			set{ _bqyjzzs=value;}
			get{return _bqyjzzs;}
		}
		public decimal CurrentPeriodVatPaid
		{
			set{ _bqyjzzsh=value;}
			get{return _bqyjzzsh;}
		}
		public decimal PriorPeriodVatPayable
		{
			set{ _bqqjzzs=value;}
			get{return _bqqjzzs;}
		}
		public decimal CumulativeVatPayable
		{
			set{ _bnljjnzzs=value;}
			get{return _bnljjnzzs;}
		}

		#endregion Model

	}
}
