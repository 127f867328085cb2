/*
 * Holds one line of a donation expense tax adjustment schedule: a project name, seven nullable
 * amounts and eight free-text remarks, all stored as plain fields with no calculation between
 * them.
 */
using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// 捐赠支出纳税调整明细表
	/// </summary>
	[Serializable]
	public class TS_SDSAN2017_A105070
	{
		/// <summary>
		/// The empty constructor leaves every amount and remark null and RowNumber and LineNumber
		/// at 0.
		/// </summary>
		public TS_SDSAN2017_A105070()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xmmc;
		/// <summary>
		/// The amounts are independent nullable values, and neither the increase nor the decrease
		/// adjustment is derived: ZZJE 100 with SSJE 80 still leaves NSTZJE null until a caller
		/// sets it.
		/// </summary>
		private decimal? _zzje;
		private decimal? _yqndjzkkcdjze;
		private decimal? _assgdjsdkcxe;
		private decimal? _ssje;
		private decimal? _nstzje;
		private decimal? _nstjje;
		private decimal? _kjzyhndkcdjze;
		/// <summary>
		/// Eight spare string fields, exposed as Remark1 to Remark8, each null until assigned and
		/// unchecked in length or content.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		private string _by6;
		private string _by7;
		private string _by8;
		/// <summary>
		/// 报表行号
		/// </summary>
		public int RowNumber
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 列次
		/// </summary>
		public int LineNumber
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 捐赠项目
		/// </summary>
		public string ProjectName
		{
			set{ _xmmc=value;}
			get{return _xmmc;}
		}
		/// <summary>
		/// 账载金额
		/// </summary>
		public decimal? ZZJE
		{
			set{ _zzje=value;}
			get{return _zzje;}
		}
		/// <summary>
		/// 以前年度结转扣除的捐赠额
		/// </summary>
		public decimal? PriorYearCarryForward
		{
			set{ _yqndjzkkcdjze=value;}
			get{return _yqndjzkkcdjze;}
		}
		/// <summary>
		/// 按税收规定计算的扣除限额
		/// </summary>
		public decimal? ExcessDeductibleAmount
		{
			set{ _assgdjsdkcxe=value;}
			get{return _assgdjsdkcxe;}
		}
		/// <summary>
		/// 税收金额
		/// </summary>
		public decimal? SSJE
		{
			set{ _ssje=value;}
			get{return _ssje;}
		}
		/// <summary>
		/// 纳税调增金额
		/// </summary>
		public decimal? NSTZJE
		{
			set{ _nstzje=value;}
			get{return _nstzje;}
		}
		/// <summary>
		/// 纳税调减金额
		/// </summary>
		public decimal? NSTJJE
		{
			set{ _nstjje=value;}
			get{return _nstjje;}
		}
		/// <summary>
		/// 按税收规定可结转以后年度扣除的捐赠额
		/// </summary>
		public decimal? CurrentYearDeductibleBalance
		{
			set{ _kjzyhndkcdjze=value;}
			get{return _kjzyhndkcdjze;}
		}
		/// <summary>
		/// Remark properties pass values straight to their own fields; setting one never affects
		/// another.
		/// </summary>
		public string Remark1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string Remark2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string Remark3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public string Remark4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		public string Remark5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		public string Remark6
		{
			set{ _by6=value;}
			get{return _by6;}
		}
		public string Remark7
		{
			set{ _by7=value;}
			get{return _by7;}
		}
		public string Remark8
		{
			set{ _by8=value;}
			get{return _by8;}
		}

        #endregion
    }
}
