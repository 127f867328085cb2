/*
 * Holds one row of an entrusted-withholding report as a mutable, serializable set of values. Each
 * private field is exposed by exactly one public property, whose getter and setter pass the value
 * through with no checks. RowSerial and LineNo are ints that default to 0, while dates and amounts
 * are nullable, so an unset value can be told apart from zero. The text fields, including the ten
 * Flag slots, default to null. Nothing in the class ties one value to another, so periods and
 * totals must be kept consistent by whatever fills the object.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 实体类EntrustedWithholdingReport 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class EntrustedWithholdingReport
	{
		/// <summary>
		/// The empty constructor leaves every field at its default: 0 for the two ints and null for
		/// every other field.
		/// </summary>
		public EntrustedWithholdingReport()
		{}
		#region Model
		/// <summary>
		/// Runtime serialization of a [Serializable] type writes these private fields by name, so
		/// renaming one breaks reading data stored before the rename, even if the property name
		/// stays the same.
		/// </summary>
		private int _bxh;
		private int _lc;
		private string _nsrsbh;
		private string _nsrmc;
		/// <summary>
		/// The two withholder period bounds are nullable, and the class does not check that the
		/// start comes before the end.
		/// </summary>
		private DateTime? _dzrskssqq;
		private DateTime? _dzrskssqz;
		private string _sshy;
		private string _sshymc;
		private string _sshydm;
		private string _zsxm;
		private string _zsxmmc;
		private string _zsxmdm;
		private string _zspm;
		private string _zspmmc;
		private string _zspmdm;
		private DateTime? _bdzrskssqq;
		private DateTime? _bdzrskssqz;
		private string _jsyj;
		/// <summary>
		/// The rate and the amounts are decimal?, so null means not supplied. Lifted arithmetic
		/// yields null if either operand is null: 100m + null is null, not 100, so code that sums
		/// rows must coalesce first.
		/// </summary>
		private decimal? _sl;
		private decimal? _dwse;
		private decimal? _ynse;
		private decimal? _yjsk;
		private decimal? _jmse;
		private decimal? _ydzse;
		private decimal? _yjdzse;
		private decimal? _dzhs;
		private string _bz;
		private string _flag1;
		private string _flag2;
		private string _flag3;
		private string _flag4;
		private string _flag5;
		private string _flag6;
		private string _flag7;
		private string _flag8;
		private string _flag9;
		private string _flag10;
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
		public string TaxpayerId
		{
			set{ _nsrsbh=value;}
			get{return _nsrsbh;}
		}
		public string TaxpayerName
		{
			set{ _nsrmc=value;}
			get{return _nsrmc;}
		}
		/// <summary>
		/// 代征人税库开始期
		/// </summary>
		public DateTime? WithholdingPeriodStart
		{
			set{ _dzrskssqq=value;}
			get{return _dzrskssqq;}
		}
		/// <summary>
		/// 代征人税库终止期
		/// </summary>
		public DateTime? WithholdingPeriodEnd
		{
			set{ _dzrskssqz=value;}
			get{return _dzrskssqz;}
		}
		/// <summary>
		/// 所属行业代码
		/// </summary>
		public string SSHY
		{
			// SSHY reads and writes _sshy, while IndustryCode uses the separate field _sshydm, so
			// setting one leaves the other unchanged.
			set{ _sshy=value;}
			get{return _sshy;}
		}
		/// <summary>
		/// 所属行业名称
		/// </summary>
		public string SSHYMC
		{
			set{ _sshymc=value;}
			get{return _sshymc;}
		}
		/// <summary>
		/// 所属行业代码
		/// </summary>
		public string IndustryCode
		{
			set{ _sshydm=value;}
			get{return _sshydm;}
		}
		/// <summary>
		/// 乙方税种（注：此值可填 代征税种代码或名称）
		/// </summary>
		public string TaxItem
		{
			set{ _zsxm=value;}
			get{return _zsxm;}
		}
		/// <summary>
		/// 税种名称（ 比如：增值税）
		/// </summary>
		public string TaxItemName
		{
			set{ _zsxmmc=value;}
			get{return _zsxmmc;}
		}
		/// <summary>
		/// 税种代码（ 比如：10101）
		/// </summary>
		public string TaxItemCode
		{
			set{ _zsxmdm=value;}
			get{return _zsxmdm;}
		}
		/// <summary>
		/// 税目（税种为消费税时，需要 界面中对应选择税目）
		/// </summary>
		public string TaxSubItem
		{
			set{ _zspm=value;}
			get{return _zspm;}
		}
		/// <summary>
		/// 税目名称（税种为消费税时，需要界面中对应选择税目）
		/// </summary>
		public string TaxSubItemName
		{
			set{ _zspmmc=value;}
			get{return _zspmmc;}
		}
		/// <summary>
		/// 税目代码（税种为消费税时，需要界面中对应选择税目）
		/// </summary>
		public string TaxSubItemCode
		{
			set{ _zspmdm=value;}
			get{return _zspmdm;}
		}
		/// <summary>
		/// 被代征人税库开始期
		/// </summary>
		public DateTime? RevisedPeriodStart
		{
			set{ _bdzrskssqq=value;}
			get{return _bdzrskssqq;}
		}
		/// <summary>
		/// 被代征人税库终止期
		/// </summary>
		public DateTime? RevisedPeriodEnd
		{
			set{ _bdzrskssqz=value;}
			get{return _bdzrskssqz;}
		}
		/// <summary>
		/// 计税依据（注：计税依据分补缴税款、和补缴费用两种，补缴税款计 税依据对应固定值： 21，补缴费用计税依据对应固定值：
		///22）
		/// </summary>
		public string BasisNote
		{
			// The setter stores any string exactly as given and does not restrict BasisNote to
			// particular values.
			set{ _jsyj=value;}
			get{return _jsyj;}
		}
		public decimal? TaxRate
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		public decimal? DWSE
		{
			set{ _dwse=value;}
			get{return _dwse;}
		}
		public decimal? YNSE
		{
			set{ _ynse=value;}
			get{return _ynse;}
		}
		public decimal? PrepaidTax
		{
			set{ _yjsk=value;}
			get{return _yjsk;}
		}
		public decimal? JMSE
		{
			set{ _jmse=value;}
			get{return _jmse;}
		}
		/// <summary>
		/// 应代征税额
		/// </summary>
		public decimal? OriginalWithheldTax
		{
			set{ _ydzse=value;}
			get{return _ydzse;}
		}
		public decimal? PrepaidWithheldTax
		{
			set{ _yjdzse=value;}
			get{return _yjdzse;}
		}
		/// <summary>
		/// WithholdingCount is stored as a decimal? rather than an int, so this class does not
		/// reject fractional values.
		/// </summary>
		public decimal? WithholdingCount
		{
			set{ _dzhs=value;}
			get{return _dzhs;}
		}
		public string Remarks
		{
			set{ _bz=value;}
			get{return _bz;}
		}
		/// <summary>
		/// Flag1 through Flag10 are text slots whose meaning this class does not fix, and they stay
		/// null until set.
		/// </summary>
		public string Flag1
		{
			set{ _flag1=value;}
			get{return _flag1;}
		}
		public string Flag2
		{
			set{ _flag2=value;}
			get{return _flag2;}
		}
		public string Flag3
		{
			set{ _flag3=value;}
			get{return _flag3;}
		}
		public string Flag4
		{
			set{ _flag4=value;}
			get{return _flag4;}
		}
		public string Flag5
		{
			set{ _flag5=value;}
			get{return _flag5;}
		}
		public string Flag6
		{
			set{ _flag6=value;}
			get{return _flag6;}
		}
		public string Flag7
		{
			set{ _flag7=value;}
			get{return _flag7;}
		}
		public string Flag8
		{
			set{ _flag8=value;}
			get{return _flag8;}
		}
		public string Flag9
		{
			set{ _flag9=value;}
			get{return _flag9;}
		}
		public string Flag10
		{
			set{ _flag10=value;}
			get{return _flag10;}
		}
		#endregion Model

	}
}
