using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// VatPrepaymentSettlement:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class VatPrepaymentSettlement
	{
		/// <summary>
		/// One line of the VAT prepayment settlement; each amount is nullable so blank cells stay
		/// null.
		/// </summary>
		public VatPrepaymentSettlement()
		{}
		#region Model
		private int _bxh;
		private int  _lc;
		private decimal? _xse;
		private decimal? _ysk;
		/// <summary>
		/// PrepaymentRate is stored as given, with no range check, and PrepaidTaxAmount is not
		/// computed from it and SalesAmount here.
		/// </summary>
		private decimal? _yzl;
		private decimal? _yjse;
		private decimal? _cbxse;
		private decimal? _sysl;
		private decimal? _cbse;
		/// <summary>
		/// Remarks is free text with no length limit in this class.
		/// </summary>
		private string _bz;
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
		public decimal? SalesAmount
		{
			set{ _xse=value;}
			get{return _xse;}
		}
		public decimal? ReceivedPayment
		{
			set{ _ysk=value;}
			get{return _ysk;}
		}
		public decimal? PrepaymentRate
		{
			set{ _yzl=value;}
			get{return _yzl;}
		}
		public decimal? PrepaidTaxAmount
		{
			set{ _yjse=value;}
			get{return _yjse;}
		}
		public decimal? CumulativeSales
		{
			set{ _cbxse=value;}
			get{return _cbxse;}
		}
		public decimal? SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
		}
		public decimal? CBSE
		{
			set{ _cbse=value;}
			get{return _cbse;}
		}
		public string Remarks
		{
			set{ _bz=value;}
			get{return _bz;}
		}

		#endregion Model

	}
}
