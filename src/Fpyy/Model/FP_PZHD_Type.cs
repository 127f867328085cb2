/*
 * Serializable record of one invoice type's settings, made of text codes plus nullable integer
 * limits. Each property is a direct pass-through to its private field with no checks.
 */
using System;
namespace Pelbevio.eTax.Fpyy.Model
{
	/// <summary>
	/// 已核定的发票种类
	/// </summary>
	[Serializable]
	public class FP_PZHD_Type
	{
		public FP_PZHD_Type()
		{}
		#region Model
		/// <summary>
		/// Under [Serializable], binary serialization keys on these private field names, so
		/// renaming any of them changes the stored shape.
		/// </summary>
		private string _ivoicetypecode;
		private string _unit;
		/// <summary>
		/// HighestJEPer is a string while the limits below are int?, so comparing them requires
		/// parsing.
		/// </summary>
		private string _highestjeper;
		/// <summary>
		/// This is int? rather than bool, so null, 0 and any other number are all possible values.
		/// </summary>
		private int? _isagentfp;
		/// <summary>
		/// Three nullable limits follow. Null leaves a limit unset rather than zero.
		/// </summary>
		private int? _highestamountpermonth;
		private int? _highestamountpertime;
		private int? _highestholdamount;
		/// <summary>
		/// BuyMethod and OperateType are free text, and no allowed values are enforced here.
		/// </summary>
		private string _buymethod;
		private string _operatetype;
		/// <summary>
		/// IvoiceTypeCode
		/// </summary>
		public string IvoiceTypeCode
		{
			set{ _ivoicetypecode=value;}
			get{return _ivoicetypecode;}
		}
		/// <summary>
		/// Unit
		/// </summary>
		public string Unit
		{
			set{ _unit=value;}
			get{return _unit;}
		}
		/// <summary>
		/// HighestJEPer
		/// </summary>
		public string HighestJEPer
		{
			set{ _highestjeper=value;}
			get{return _highestjeper;}
		}
		/// <summary>
		/// IsAgentFp
		/// </summary>
		public int? IsAgentFp
		{
			set{ _isagentfp=value;}
			get{return _isagentfp;}
		}
		/// <summary>
		/// HighestAmountPerMonth
		/// </summary>
		public int? HighestAmountPerMonth
		{
			set{ _highestamountpermonth=value;}
			get{return _highestamountpermonth;}
		}
		/// <summary>
		/// HighestAmountPerTime
		/// </summary>
		public int? HighestAmountPerTime
		{
			set{ _highestamountpertime=value;}
			get{return _highestamountpertime;}
		}
		/// <summary>
		/// HighestHoldAmount
		/// </summary>
		public int? HighestHoldAmount
		{
			set{ _highestholdamount=value;}
			get{return _highestholdamount;}
		}
		/// <summary>
		/// BuyMethod
		/// </summary>
		public string BuyMethod
		{
			set{ _buymethod=value;}
			get{return _buymethod;}
		}
		/// <summary>
		/// OperateType
		/// </summary>
		public string OperateType
		{
			set{ _operatetype=value;}
			get{return _operatetype;}
		}
		#endregion Model

	}
}
