/*
 * Holds one schedule record entirely as strings, including the period bounds, the declaration date
 * and the amount in DeductibleSalesAmount. Nothing here parses or validates them. A caller that
 * sums amounts or compares periods must convert the text itself and handle null, empty or
 * malformed values.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// VatDeductionSchedule:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class VatDeductionSchedule
	{
       public VatDeductionSchedule()
		{}
		#region Model
		/// <summary>
		/// Backing fields use upper-case names, unlike the lower-case fields of the other models.
		/// Each property maps to exactly one of them.
		/// </summary>
		private string _XH;
		private string _NSRSBH;
		private string _NSRMC;
		private string _SKSSQQ;
		private string _SKSSQZ;
		private string _SBRQ;
		private string _SWDKWDBDCJXSE;
		private string _SWJGDM;
		private string _SSDS;
		private string _ZGSWJG;
		private string _YJBZ;
		/// <summary>
		/// SequenceNumber is a string here, so ordering by it is textual: "10" sorts before "9"
		/// unless callers convert it first.
		/// </summary>
		public string SequenceNumber
		{
			set{ _XH=value;}
			get{return _XH;}
		}
		public string TaxpayerIdentifier
		{
			set{ _NSRSBH=value;}
			get{return _NSRSBH;}
		}
		public string TaxpayerName
		{
			set{ _NSRMC=value;}
			get{return _NSRMC;}
		}
		public string TaxPeriodStart
		{
			set{ _SKSSQQ=value;}
			get{return _SKSSQQ;}
		}
		public string TaxPeriodEnd
		{
			set{ _SKSSQZ=value;}
			get{return _SKSSQZ;}
		}
		public string DeclarationDate
		{
			set{ _SBRQ=value;}
			get{return _SBRQ;}
		}
		public string DeductibleSalesAmount
		{
			set{ _SWDKWDBDCJXSE=value;}
			get{return _SWDKWDBDCJXSE;}
		}
		public string TaxAuthorityCode
		{
			set{ _SWJGDM=value;}
			get{return _SWJGDM;}
		}
		public string RegionalTaxCode
		{
			set{ _SSDS=value;}
			get{return _SSDS;}
		}
		public string SuperiorTaxAuthority
		{
			set{ _ZGSWJG=value;}
			get{return _ZGSWJG;}
		}
		public string MonthlyRemark
		{
			set{ _YJBZ=value;}
			get{return _YJBZ;}
		}
		#endregion Model

	}
}
