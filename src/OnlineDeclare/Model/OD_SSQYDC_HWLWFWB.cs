/*
 * Holds one row of figures as a plain serializable object, with no computation, validation or
 * cross-field rule among its members. Each property reads or writes exactly one private field, so
 * callers fill an instance field by field and read the same values back. The int and decimal
 * fields start at zero and the string fields start at null, so an unset numeric cell cannot be
 * told apart from an entered zero.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SSQYDC_HWLWFWB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SSQYDC_HWLWFWB
	{
		/// <summary>
		/// Leaves every field at its default, so nothing has to be set before the properties are
		/// used; being public and parameterless, it also lets code that builds instances by
		/// reflection create one.
		/// </summary>
		public OD_SSQYDC_HWLWFWB()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are plain ints with no range check; zero, negative or duplicate values are
		/// stored as given, and any use of them as keys is left to callers.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// A decimal keeps the scale it is given, so 1.50m and 1.5m compare equal yet can print
		/// differently; nothing here rounds or fixes the number of places.
		/// </summary>
		private decimal _agdslsejsdyjsfse27;
		private decimal _bnajyzsbfjsdynse21;
		private decimal _bnazcgdjmdxfse29;
		private decimal _bnazcgdjmdzyse34;
		private decimal _bnckhwlwfwxse10;
		private decimal _bnckhwmzxfsdxse24;
		/// <summary>
		/// The numeric suffixes are part of the identifiers only; no code in this class orders,
		/// groups or checks the fields by them.
		/// </summary>
		private decimal _bncpcl2;
		private decimal _bncppjxsjg7;
		private decimal _bncpxl3;
		private decimal _bnjzzysdxse31;
		private decimal _bnmcpkcl6;
		private decimal _bnnxhwjzxfsdxse22;
		private decimal _bnnxhwjzzzsdxse8;
		private decimal _bnnxhwmzxfsdxse23;
		private decimal _bnnxhwmzzzsdxse9;
		private decimal _bnsycktmszcdfwxse13;
		private decimal _bnsymszcckhwlwfwxse15;
		private decimal _bnsytmszcckhwxse11;
		private decimal _bnsytmszccklwxse12;
		private decimal _bnsyzszcckhwlwfwxse14;
		private decimal _bnxxse16;
		private decimal _bnyjxfse30;
		private decimal _bnyjzyse36;
		private decimal _bnywghwtjgxfpykcdxfse28;
		/// <summary>
		/// These three strings accept null, empty or any length, with no trimming or format check.
		/// </summary>
		private string _hwlwfwdm;
		private string _hwlwfwmc;
		private string _jldw;
		/// <summary>
		/// Under [Serializable] binary serialization the private field names, not the property
		/// names, identify each stored value, so renaming a field stops older serialized data from
		/// filling it.
		/// </summary>
		private decimal _lsyqsjzsl35;
		private decimal _nccpkcl1;
		private decimal _qzckcpxl5;
		private decimal _qznxcpxl4;
		private decimal _qzsy17sldxxse17;
		private decimal _sy11sldxxse19;
		private decimal _sy13sldxxse18;
		private decimal _sy6sldxxse20;
		private decimal _xfsdwse25;
		private decimal _xfssl26;
		private decimal _xsmljyml39;
		private decimal _xssrjejysr37;
		private decimal _zyscjjzblsl33;
		private decimal _zyscljzdesl32;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			// Setters assign with no checks and raise no change notification, so anything bound to
			// these properties must read them again after a write.
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			// Getters return the stored value directly, with no side effects, so repeated reads
			// give the same result until a setter runs.
			get{return _lc;}
		}
		/// <summary>
		/// AGDSLSEJSDYJSFSE27
		/// </summary>
		public decimal AGDSLSEJSDYJSFSE27
		{
			// A decimal is sixteen bytes and its writes are not atomic, so an instance written on
			// one thread while read on another needs locking outside this class.
			set{ _agdslsejsdyjsfse27=value;}
			get{return _agdslsejsdyjsfse27;}
		}
		/// <summary>
		/// BNAJYZSBFJSDYNSE21
		/// </summary>
		public decimal BNAJYZSBFJSDYNSE21
		{
			set{ _bnajyzsbfjsdynse21=value;}
			get{return _bnajyzsbfjsdynse21;}
		}
		/// <summary>
		/// BNAZCGDJMDXFSE29
		/// </summary>
		public decimal BNAZCGDJMDXFSE29
		{
			set{ _bnazcgdjmdxfse29=value;}
			get{return _bnazcgdjmdxfse29;}
		}
		/// <summary>
		/// BNAZCGDJMDZYSE34
		/// </summary>
		public decimal BNAZCGDJMDZYSE34
		{
			set{ _bnazcgdjmdzyse34=value;}
			get{return _bnazcgdjmdzyse34;}
		}
		/// <summary>
		/// BNCKHWLWFWXSE10
		/// </summary>
		public decimal BNCKHWLWFWXSE10
		{
			set{ _bnckhwlwfwxse10=value;}
			get{return _bnckhwlwfwxse10;}
		}
		/// <summary>
		/// BNCKHWMZXFSDXSE24
		/// </summary>
		public decimal BNCKHWMZXFSDXSE24
		{
			set{ _bnckhwmzxfsdxse24=value;}
			get{return _bnckhwmzxfsdxse24;}
		}
		/// <summary>
		/// BNCPCL2
		/// </summary>
		public decimal BNCPCL2
		{
			// Negative values are stored like any other; sign rules, if any, live in the code that
			// fills or reads this row.
			set{ _bncpcl2=value;}
			get{return _bncpcl2;}
		}
		/// <summary>
		/// BNCPPJXSJG7
		/// </summary>
		public decimal BNCPPJXSJG7
		{
			set{ _bncppjxsjg7=value;}
			get{return _bncppjxsjg7;}
		}
		/// <summary>
		/// BNCPXL3
		/// </summary>
		public decimal BNCPXL3
		{
			set{ _bncpxl3=value;}
			get{return _bncpxl3;}
		}
		/// <summary>
		/// BNJZZYSDXSE31
		/// </summary>
		public decimal BNJZZYSDXSE31
		{
			set{ _bnjzzysdxse31=value;}
			get{return _bnjzzysdxse31;}
		}
		/// <summary>
		/// BNMCPKCL6
		/// </summary>
		public decimal BNMCPKCL6
		{
			set{ _bnmcpkcl6=value;}
			get{return _bnmcpkcl6;}
		}
		/// <summary>
		/// BNNXHWJZXFSDXSE22
		/// </summary>
		public decimal BNNXHWJZXFSDXSE22
		{
			set{ _bnnxhwjzxfsdxse22=value;}
			get{return _bnnxhwjzxfsdxse22;}
		}
		/// <summary>
		/// BNNXHWJZZZSDXSE8
		/// </summary>
		public decimal BNNXHWJZZZSDXSE8
		{
			set{ _bnnxhwjzzzsdxse8=value;}
			get{return _bnnxhwjzzzsdxse8;}
		}
		/// <summary>
		/// BNNXHWMZXFSDXSE23
		/// </summary>
		public decimal BNNXHWMZXFSDXSE23
		{
			set{ _bnnxhwmzxfsdxse23=value;}
			get{return _bnnxhwmzxfsdxse23;}
		}
		/// <summary>
		/// BNNXHWMZZZSDXSE9
		/// </summary>
		public decimal BNNXHWMZZZSDXSE9
		{
			set{ _bnnxhwmzzzsdxse9=value;}
			get{return _bnnxhwmzzzsdxse9;}
		}
		/// <summary>
		/// BNSYCKTMSZCDFWXSE13
		/// </summary>
		public decimal BNSYCKTMSZCDFWXSE13
		{
			set{ _bnsycktmszcdfwxse13=value;}
			get{return _bnsycktmszcdfwxse13;}
		}
		/// <summary>
		/// BNSYMSZCCKHWLWFWXSE15
		/// </summary>
		public decimal BNSYMSZCCKHWLWFWXSE15
		{
			set{ _bnsymszcckhwlwfwxse15=value;}
			get{return _bnsymszcckhwlwfwxse15;}
		}
		/// <summary>
		/// BNSYTMSZCCKHWXSE11
		/// </summary>
		public decimal BNSYTMSZCCKHWXSE11
		{
			set{ _bnsytmszcckhwxse11=value;}
			get{return _bnsytmszcckhwxse11;}
		}
		/// <summary>
		/// BNSYTMSZCCKLWXSE12
		/// </summary>
		public decimal BNSYTMSZCCKLWXSE12
		{
			set{ _bnsytmszccklwxse12=value;}
			get{return _bnsytmszccklwxse12;}
		}
		/// <summary>
		/// BNSYZSZCCKHWLWFWXSE14
		/// </summary>
		public decimal BNSYZSZCCKHWLWFWXSE14
		{
			set{ _bnsyzszcckhwlwfwxse14=value;}
			get{return _bnsyzszcckhwlwfwxse14;}
		}
		/// <summary>
		/// BNXXSE16
		/// </summary>
		public decimal BNXXSE16
		{
			set{ _bnxxse16=value;}
			get{return _bnxxse16;}
		}
		/// <summary>
		/// BNYJXFSE30
		/// </summary>
		public decimal BNYJXFSE30
		{
			set{ _bnyjxfse30=value;}
			get{return _bnyjxfse30;}
		}
		/// <summary>
		/// BNYJZYSE36
		/// </summary>
		public decimal BNYJZYSE36
		{
			set{ _bnyjzyse36=value;}
			get{return _bnyjzyse36;}
		}
		/// <summary>
		/// BNYWGHWTJGXFPYKCDXFSE28
		/// </summary>
		public decimal BNYWGHWTJGXFPYKCDXFSE28
		{
			set{ _bnywghwtjgxfpykcdxfse28=value;}
			get{return _bnywghwtjgxfpykcdxfse28;}
		}
		/// <summary>
		/// HWLWFWDM
		/// </summary>
		public string HWLWFWDM
		{
			// HWLWFWDM and HWLWFWMC are stored separately, and nothing here keeps the two
			// consistent with each other.
			set{ _hwlwfwdm=value;}
			get{return _hwlwfwdm;}
		}
		/// <summary>
		/// HWLWFWMC
		/// </summary>
		public string HWLWFWMC
		{
			set{ _hwlwfwmc=value;}
			get{return _hwlwfwmc;}
		}
		/// <summary>
		/// JLDW
		/// </summary>
		public string JLDW
		{
			// No decimal field is converted or checked against JLDW or against any other field.
			set{ _jldw=value;}
			get{return _jldw;}
		}
		/// <summary>
		/// LSYQSJZSL35
		/// </summary>
		public decimal LSYQSJZSL35
		{
			// Values such as LSYQSJZSL35 are held as entered; nothing here limits them to a range
			// such as 0 to 1 or 0 to 100.
			set{ _lsyqsjzsl35=value;}
			get{return _lsyqsjzsl35;}
		}
		/// <summary>
		/// NCCPKCL1
		/// </summary>
		public decimal NCCPKCL1
		{
			set{ _nccpkcl1=value;}
			get{return _nccpkcl1;}
		}
		/// <summary>
		/// QZCKCPXL5
		/// </summary>
		public decimal QZCKCPXL5
		{
			set{ _qzckcpxl5=value;}
			get{return _qzckcpxl5;}
		}
		/// <summary>
		/// QZNXCPXL4
		/// </summary>
		public decimal QZNXCPXL4
		{
			set{ _qznxcpxl4=value;}
			get{return _qznxcpxl4;}
		}
		/// <summary>
		/// QZSY17SLDXXSE17
		/// </summary>
		public decimal QZSY17SLDXXSE17
		{
			set{ _qzsy17sldxxse17=value;}
			get{return _qzsy17sldxxse17;}
		}
		/// <summary>
		/// SY11SLDXXSE19
		/// </summary>
		public decimal SY11SLDXXSE19
		{
			set{ _sy11sldxxse19=value;}
			get{return _sy11sldxxse19;}
		}
		/// <summary>
		/// SY13SLDXXSE18
		/// </summary>
		public decimal SY13SLDXXSE18
		{
			set{ _sy13sldxxse18=value;}
			get{return _sy13sldxxse18;}
		}
		/// <summary>
		/// SY6SLDXXSE20
		/// </summary>
		public decimal SY6SLDXXSE20
		{
			set{ _sy6sldxxse20=value;}
			get{return _sy6sldxxse20;}
		}
		/// <summary>
		/// XFSDWSE25
		/// </summary>
		public decimal XFSDWSE25
		{
			set{ _xfsdwse25=value;}
			get{return _xfsdwse25;}
		}
		/// <summary>
		/// XFSSL26
		/// </summary>
		public decimal XFSSL26
		{
			set{ _xfssl26=value;}
			get{return _xfssl26;}
		}
		/// <summary>
		/// XSMLJYML39
		/// </summary>
		public decimal XSMLJYML39
		{
			// Totals are not derived from the other fields here, so changing one amount never
			// updates another.
			set{ _xsmljyml39=value;}
			get{return _xsmljyml39;}
		}
		/// <summary>
		/// XSSRJEJYSR37
		/// </summary>
		public decimal XSSRJEJYSR37
		{
			set{ _xssrjejysr37=value;}
			get{return _xssrjejysr37;}
		}
		/// <summary>
		/// ZYSCJJZBLSL33
		/// </summary>
		public decimal ZYSCJJZBLSL33
		{
			set{ _zyscjjzblsl33=value;}
			get{return _zyscjjzblsl33;}
		}
		/// <summary>
		/// ZYSCLJZDESL32
		/// </summary>
		public decimal ZYSCLJZDESL32
		{
			// Decimal arithmetic that callers do on these values throws OverflowException beyond
			// about 7.9e28; the property only stores whatever result it is given.
			set{ _zyscljzdesl32=value;}
			get{return _zyscljzdesl32;}
		}
		#endregion Model

	}
}
